/*
 * Shows a popup that turns one article quantity into inventory movement detail lines, one for each
 * origin/destination row the user ticks. The user looks up an article by its key, and two chained
 * server calls fill in the article id, its last cost and its available stock. A separate request
 * fills the grid with origin/destination rows for the chosen type. Generation reads those stored
 * values together with the form's combos and splits the quantity over the ticked rows, either
 * evenly or by each row's associated quantity. It hands the list to the CerroVentana subscriber
 * and closes, so the article lookup must finish before generating.
 */
using System;
using System.Linq; 
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupDispersiondeDetallesInventarioPorDestino : Popup
    {
        /// <summary>
        /// Display values for company, branch and date, copied into the header text boxes on
        /// Loaded; the company and branch strings are also what
        /// ObtenerParametrosdeControlParaElArticulo sends to the server.
        /// </summary>
        private string _idEmpresa;
        private string _idSucursal;
        private string _fecha;
        /// <summary>
        /// Numeric company, branch and user ids; the lookups send the first two as request
        /// parameters, and the user id is stamped on every generated detail line.
        /// </summary>
        private Int32 _pIdEmpresa;
        private Int32 _pIdSucursal;
        private Int32 _pIdUsuario;
        /// <summary>
        /// Available stock returned by ObtenerExistenciayCostoFinal; it stays 0 until that response
        /// arrives, so until then any positive quantity fails the Enter check in
        /// txtCantidad_CajaTexto_KeyDown.
        /// </summary>
        private decimal _pExistencia;
        /// <summary>
        /// Last unit cost from the same response; each generated line uses it as both purchase and
        /// sale unit cost and multiplies it by the line quantity to get the amounts.
        /// </summary>
        private decimal _pCosto;
        /// <summary>
        /// Quantity to spread over the selected rows, parsed from txtCantidad; generation refuses
        /// to run while it is 0.
        /// </summary>
        private decimal _pCantidad;
        /// <summary>
        /// Id of the article found by BuscarArticuloCapturado; 0 means no article has been accepted
        /// yet, and generation then shows the missing-information alert.
        /// </summary>
        private Int64 _idArticulo;
        private bool _buscandoArticulo;


        /// <summary>
        /// Raised once before the popup closes; the sender is the generated
        /// ListaMovimientoInventarioDetalle, or null when the user cancels or no line was produced.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupDispersiondeDetallesInventarioPorDestino(string idEmpresa, string idSucursal, string fecha,
             int pIdEmpresa, int pIdSucursal, int pIdUsuario, string cadenaMascara)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupPopupDispersiondeDetallesInventarioPorDestino_Loaded);

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _pIdEmpresa = pIdEmpresa;
            _pIdSucursal = pIdSucursal;
            _pIdUsuario = pIdUsuario;
            _fecha = fecha;

            // Loads the origin/destination list at once, using whatever type cboTipoOrigenDestino
            // holds at construction, before Loaded has run.
            ObtenerListaParametrosdeControlParaElArticulo();

            // Cancel tells the subscriber that nothing was produced by passing a null sender, then
            // closes.
            btnCancelar.Boton_Click += (s, a) =>
                                           {
                                               if (CerroVentana != null)
                                               {
                                                   CerroVentana(null, new EventArgs());
                                               }
                                               Close();
                                           };


            btnGenerarDispersion.Boton_Click += new EventHandler(btnGenerarDispersion_Boton_Click);
            // Generation is bound to the button's left-mouse-down event; the Boton_Click handler
            // attached just above has an empty body.
            btnGenerarDispersion.MouseLeftButtonDown += new MouseButtonEventHandler(btnGenerarDispersion_MouseLeftButtonDown);

            cboTipoOrigenDestino.ElementoSeleccionado += new EventHandler(cboTipoOrigenDestino_ElementoSeleccionado);
            cboAsignarA.ElementoSeleccionado += new EventHandler(cboAsignarA_ElementoSeleccionado);

            chkEsTipoNomina.SelectedChange += new EventHandler(chkEsTipoNomina_SelectedChange);
            // Both the click and the selection-change events of the payroll checkbox run the same
            // code, so the forced settings apply however the check state changes.
            chkEsTipoNomina.Click += new EventHandler(chkEsTipoNomina_Click);

            ServiciosBusquedaGenerica busquedaGenericaArticuloServicio = new ServiciosBusquedaGenerica();


            // F4 opens the generic article search on the Clave field. Enter rewrites the typed key
            // through the mask, in both the value and the text, and then looks the article up.
            txtClaveArticulo.CajaTexto_KeyDown += (s, a) =>
                                                     {
                                                         if (a.Key == Key.F4)
                                                         {
                                                             busquedaGenericaArticuloServicio.FiltrarBusqueda(a.Key,
                                                                typeof(ArticuloServicio), txtClaveArticulo, false, (ss, aa) => { }, "Clave");
                                                         }

                                                         if (a.Key == Key.Enter)
                                                         {
                                                             txtClaveArticulo.Valor = ServiciosArticulo.ArmarClaveFromMascara(
                                                                 txtClaveArticulo.Valor.ToString(), cadenaMascara);
                                                             txtClaveArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(
                                                                 txtClaveArticulo.Valor.ToString(), cadenaMascara);

                                                             BuscarArticuloCapturado();
                                                         }
                                                     };
            txtClaveArticulo.CajaTexto_SeleccionListaCatalogo += new EventHandler(txtClaveArticulo_CajaTexto_SeleccionListaCatalogo);

            chkSeleccionarTodos.Click += new EventHandler(chkSeleccionarTodos_Click);

            txtCantidad.LostFocus += new RoutedEventHandler(txtCantidad_LostFocus);
            txtCantidad.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCantidad_CajaTexto_KeyDown);
        }

        /// <summary>
        /// Checking payroll mode forces Asignar A to option 2 (O/D Alterno) and clears and hides
        /// the group alternate combo. Unchecking changes nothing.
        /// </summary>
        private void chkEsTipoNomina_Click(object sender, EventArgs e)
        {
            if (chkEsTipoNomina.IsChecked)
            {
                cboAsignarA.SelectedId = 2;
                cboAlternoGrupal.SelectedId = 0;
                cboAlternoGrupal.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void chkEsTipoNomina_SelectedChange(object sender, EventArgs e)
        {
            if (chkEsTipoNomina.IsChecked)
            {
                cboAsignarA.SelectedId = 2;
                cboAlternoGrupal.SelectedId = 0;
                cboAlternoGrupal.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Only option 1 (Origen/Destino) shows the group alternate combo. Any other choice hides
        /// it and resets it to 0, so a hidden value is never carried into generation.
        /// </summary>
        private void cboAsignarA_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboAsignarA.SelectedId == 1)
            {
                cboAlternoGrupal.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                cboAlternoGrupal.Visibility = System.Windows.Visibility.Collapsed;
                cboAlternoGrupal.SelectedId = 0;
            }
        }

        /// <summary>
        /// Reloads the grid for the new type, but only when a real type (id above 0) is selected.
        /// </summary>
        private void cboTipoOrigenDestino_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboTipoOrigenDestino.SelectedId > 0)
            {
                ObtenerListaParametrosdeControlParaElArticulo();
            }
        }

        private void txtCantidad_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // An empty quantity counts as 0, while text that is not a number makes decimal.Parse
            // throw. For example, with stock 5 and quantity 8 the alert appears and focus returns
            // to the quantity box; otherwise focus moves to the grid.
            if (e.Key == Key.Enter)
            {
                string cantidad = txtCantidad.Valor.ToString();
                decimal pCantidadCapturada = 0;
                if (!string.IsNullOrEmpty(cantidad))
                {
                    pCantidadCapturada = decimal.Parse(cantidad);
                }

                if (pCantidadCapturada > _pExistencia)
                {
                    string mensajeAlerta = "No hay existencia [" + _pExistencia.ToString("#,###,###.##") +
                                           "] suficiente para dar salida a la cantidad Capturada [" +
                                           pCantidadCapturada.ToString("#,###,###.##") + "]";
                    CajaAlerta.Mostrar(mensajeAlerta, enumTipoAlerta.Cuidado, enumTipoSecuenciaBotones.Aceptar,
                                       (ss, aa) => { txtCantidad.Foco(10); });
                }
                else
                {
                    gridCapturaMaxMinPtoRe.Foco(150);
                }
            }
        }

        private void txtCantidad_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Sets or clears Seleccionado on every grid row and reassigns FuenteDatos so the grid
        /// redraws with the new check state. The counter then shows the full row count or 0.
        /// </summary>
        private void chkSeleccionarTodos_Click(object sender, EventArgs e)
        {
            if (chkSeleccionarTodos.IsChecked)
            {
                ListaOrigenDestino data = gridCapturaMaxMinPtoRe.ObtenerListaDatos();

                foreach (OrigenDestino item in data)
                {
                    item.Seleccionado = true;
                }

                gridCapturaMaxMinPtoRe.FuenteDatos = data;

                txtTotalSeleccionados.Text = data.Count.ToString();
            }
            else
            {
                ListaOrigenDestino data = gridCapturaMaxMinPtoRe.ObtenerListaDatos();

                foreach (OrigenDestino item in data)
                {
                    item.Seleccionado = false;
                }
                gridCapturaMaxMinPtoRe.FuenteDatos = data;
                txtTotalSeleccionados.Text = "0";
            }
        }

        /// <summary>
        /// The catalog selection passes an object array as sender; the search itself reads the key
        /// already placed in txtClaveArticulo.
        /// </summary>
        private void txtClaveArticulo_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
            object[] param = (object[])sender;
            string pBuscandoPor = param[1].ToString();

            BuscarArticuloCapturado();
        }




        #region EventosGridDetalles

        private void btnGenerarDispersion_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Builds one MovimientoInventarioDetalle for each ticked row. It passes the list to
            // CerroVentana and closes, or stops on an alert when validation fails.
            ListaMovimientoInventarioDetalle listaDetallesTempo = new ListaMovimientoInventarioDetalle();

            ListaOrigenDestino data = gridCapturaMaxMinPtoRe.ObtenerListaDatos();
            // Sum of CantidadAsociada over the ticked rows; payroll mode uses it as the
            // denominator for each row's share.
            decimal pTotalOperacionConta = 0;

            if (gridCapturaMaxMinPtoRe.ObtenerTotalRegistros() > 0)
            {
                foreach (OrigenDestino origDest in data)
                {
                    if (origDest.Seleccionado)
                    {
                        pTotalOperacionConta = pTotalOperacionConta + origDest.CantidadAsociada;
                    }
                }
            }
            // Reads the quantity from the Text property here, while the Enter handler reads Valor.
            string cantidad = txtCantidad.Text;
            if (!string.IsNullOrEmpty(cantidad))
            {
                _pCantidad = decimal.Parse(cantidad);
            }

            // When Asignar A is Origen/Destino, a group alternate is required; this check runs
            // before the other fields are validated.
            if (cboAsignarA.SelectedId == 1 && cboAlternoGrupal.SelectedId == 0)
            {
                string mensajeAlerta = "Si selecciona Asignar a [Origen/Destino] debe indicar Alterno, favor de verificar";
                CajaAlerta.Mostrar(mensajeAlerta, enumTipoAlerta.Cuidado, enumTipoSecuenciaBotones.Aceptar,
                                   (ss, aa) => { cboAlternoGrupal.Foco(100); });
            }
            else
            {
                // Requires an inventory account, an entry/exit concept, an accepted article and a
                // non-zero quantity; without them the missing-information alert focuses the
                // account combo.
                if (cboCuentadeInventario.SelectedId != 0 && cboConceptoES.SelectedId != 0 &&
                    _idArticulo != 0 && _pCantidad != 0)
                {
                    int secuencia = 0;

                    int pConteodeLasCheckeadas = data.Where(p => p.Seleccionado == true).Count();

                    // Default even split: a quantity of 10 over 4 ticked rows gives 2.5 per row.
                    // With nothing ticked the share is 0 and the loop adds no lines.
                    decimal cantidadEntreLasCheckeadas = pConteodeLasCheckeadas > 0 ? _pCantidad/pConteodeLasCheckeadas : 0;

                    if (gridCapturaMaxMinPtoRe.ObtenerTotalRegistros() > 0)
                    {
                        foreach (OrigenDestino origDest in data)
                        {
                            if (origDest.Seleccionado)
                            {
                                MovimientoInventarioDetalle dispersionMovInv = new MovimientoInventarioDetalle();

                                dispersionMovInv.ArticuloServicio = new ArticuloDTO() { Id = _idArticulo, Clave = txtClaveArticulo.Text, Nombre = txtNombreArticulo.Text };

                                // In payroll mode each row gets a share proportional to its
                                // associated quantity. For example, with rows of 3 and 1 (total 4)
                                // and quantity 10, the rows get 10×3/4 = 7.5 and 10×1/4 = 2.5.
                                if (chkEsTipoNomina.IsChecked && pTotalOperacionConta > 0)
                                {
                                    decimal porcAyudar = origDest.CantidadAsociada/pTotalOperacionConta;
                                    cantidadEntreLasCheckeadas = _pCantidad*porcAyudar;
                                }

                                dispersionMovInv.CantidadCompra = cantidadEntreLasCheckeadas;
                                dispersionMovInv.CantidadVenta = cantidadEntreLasCheckeadas;
                                // Every generated line is marked "A" in CargoAbono, and its
                                // ImporteAbono equals its Importe.
                                dispersionMovInv.CargoAbono = "A";
                                // The combo's text is parsed as an integer key, so a non-numeric
                                // text makes int.Parse throw; the name comes from the combo's
                                // right-hand label.
                                dispersionMovInv.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = cboConceptoES.SelectedId, Clave = int.Parse(cboConceptoES.Text), Nombre = cboConceptoES.EtiquetaDerecha.ToString()};
                                dispersionMovInv.CostoUnitarioCompra = _pCosto;
                                dispersionMovInv.CostoUnitarioVenta = _pCosto;
                                dispersionMovInv.CuentaInventario = new CuentaInventario() {Id = cboCuentadeInventario.SelectedId, Clave = int.Parse(cboCuentadeInventario.Text), Nombre = cboCuentadeInventario.EtiquetaDerecha.ToString() };
                                dispersionMovInv.FactorConversion = 1;
                                // The date comes from the movement date box; the time is built by
                                // joining that text with a time string taken from DateTime.Today.
                                dispersionMovInv.Fecha = Convert.ToDateTime(txtFechaMovimiento.Text);
                                dispersionMovInv.Hora = Convert.ToDateTime(txtFechaMovimiento.Text + " " + DateTime.Today.ToString("hh:MM:ss"));
                                // Amount is quantity times last cost. For example, 2.5 units at
                                // cost 40 gives 100.
                                dispersionMovInv.ImporteAbono = cantidadEntreLasCheckeadas*_pCosto;
                                dispersionMovInv.Importe = cantidadEntreLasCheckeadas*_pCosto;
                                dispersionMovInv.MovimientoAutomatico = false;
                                dispersionMovInv.MovimientoInventario = new MovimientoInventario();
                                dispersionMovInv.Orden = secuencia;
                                // Payroll mode or option 2 places the row in the alternate slot
                                // with no main origin/destination. Option 1 makes the row the main
                                // origin/destination and adds the group alternate as an
                                // OrigenDestino carrying only its Id. Any other Asignar A value
                                // sets neither slot.
                                if (chkEsTipoNomina.IsChecked || cboAsignarA.SelectedId == 2)
                                {
                                    dispersionMovInv.OrigenDestino = null;
                                    dispersionMovInv.OrigenDestinoAlterno = origDest;
                                    dispersionMovInv.ObservacionOrigenDestinoAlterno = txtReferenciaPorDetalle.Text;
                                }
                                else if (cboAsignarA.SelectedId == 1)
                                {
                                    if (cboAlternoGrupal.SelectedId > 0)
                                    {
                                        dispersionMovInv.OrigenDestino = origDest;
                                        dispersionMovInv.OrigenDestinoAlterno = new OrigenDestino() {Id = cboAlternoGrupal.SelectedId
                                        };
                                        dispersionMovInv.ObservacionOrigenDestino = txtReferenciaPorDetalle.Text;
                                    }
                                    else
                                    {
                                        dispersionMovInv.OrigenDestino = origDest;
                                        dispersionMovInv.OrigenDestinoAlterno = null;
                                        dispersionMovInv.ObservacionOrigenDestino = txtReferenciaPorDetalle.Text;
                                    }
                                }
                                // The per-detail reference text goes both into Referencia and into
                                // the observation field of whichever slot was filled above.
                                dispersionMovInv.Referencia = txtReferenciaPorDetalle.Text;
                                dispersionMovInv.Usuario = new UsuarioDTO() {Id = _pIdUsuario};
                                // The activity is attached only when one is selected; otherwise
                                // the property is left as the new object has it.
                                if (cboActividad.SelectedId > 0)
                                {
                                    dispersionMovInv.Actividad = new ActividadesPorMovimiento() { Id = cboActividad.SelectedId };
                                }
                                listaDetallesTempo.Add(dispersionMovInv);
                                secuencia++;
                            }
                        }
                    }

                    // A non-empty list goes to the subscriber as the event sender. The fallthrough
                    // below, reached when no row was ticked, reports null instead, so the caller
                    // can tell the two apart.
                    if (listaDetallesTempo.Count > 0)
                    {
                        if (CerroVentana != null)
                        {
                            CerroVentana(listaDetallesTempo, new EventArgs());
                        }
                        Close();

                        return;
                    }

                    if (CerroVentana != null)
                    {
                        CerroVentana(null, new EventArgs());
                    }
                    Close();
                }
                else
                {
                    string mensajeAlerta = "Falta indicar Información, favor de verificar";
                    CajaAlerta.Mostrar(mensajeAlerta, enumTipoAlerta.Cuidado, enumTipoSecuenciaBotones.Aceptar,
                                       (ss, aa) => { cboCuentadeInventario.Foco(100); });
                }
            }
        }

        private void btnGenerarDispersion_Boton_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Runs once the visual tree exists: it copies the header values, wires the grid and fills
        /// the Asignar A combo.
        /// </summary>
        private void PopupPopupDispersiondeDetallesInventarioPorDestino_Loaded(object sender, RoutedEventArgs e)
        {
            txtFechaMovimiento.Text = _fecha;
            txtEmpresa.Text = _idEmpresa;
            txtSucursal.Text = _idSucursal;
            InicializarAP();
            cargarCombos();
        }

        private void InicializarAP()
        {
            // Sets the entity and list types the capture grid uses for its rows; the handlers here
            // cast ObtenerListaDatos and ItemSeleccionado results to those types.
            gridCapturaMaxMinPtoRe.TipoEntidadCaptura = typeof(OrigenDestino);
            gridCapturaMaxMinPtoRe.TipoEntidadCapturaLista = typeof(ListaOrigenDestino);

            gridCapturaMaxMinPtoRe.HipervinculoColumnaClic += new EventHandler(gridCapturaMaxMinPtoRe_HipervinculoColumnaClic);
            gridCapturaMaxMinPtoRe.FinEdicionCelda += new EventHandler(gridCapturaMaxMinPtoRe_FinEdicionCelda);
            gridCapturaMaxMinPtoRe.TerminoEdicionRenglon += new EventHandler(gridCapturaMaxMinPtoRe_TerminoEdicionRenglon);
            gridCapturaMaxMinPtoRe.InicioEdicion += new EventHandler(gridCapturaMaxMinPtoRe_InicioEdicion);
            gridCapturaMaxMinPtoRe.CeldaCheckClic += new EventHandler(gridCapturaMaxMinPtoRe_CeldaCheckClic);
        }

        #region EventosGridMaxMnPtoRe
        /// <summary>
        /// Recounts the ticked rows after any checkbox cell click so the counter tracks single-row
        /// changes as well as select-all.
        /// </summary>
        void gridCapturaMaxMinPtoRe_CeldaCheckClic(object sender, EventArgs e)
        {
            ListaOrigenDestino data = gridCapturaMaxMinPtoRe.ObtenerListaDatos();
            int conteodeLasCheckeadas = data.Where(p => p.Seleccionado == true).Count();
            txtTotalSeleccionados.Text = conteodeLasCheckeadas.ToString();
        }
        void gridCapturaMaxMinPtoRe_InicioEdicion(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a row edit ends, the selected-row counter is recomputed from the grid data.
        /// </summary>
        void gridCapturaMaxMinPtoRe_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            ObtenerItemSeleccionado();

            ListaOrigenDestino data = gridCapturaMaxMinPtoRe.ObtenerListaDatos();
            int conteodeLasCheckeadas = data.Where(p => p.Seleccionado == true).Count();
            txtTotalSeleccionados.Text = conteodeLasCheckeadas.ToString();
        }

        /// <summary>
        /// Casts the grid's current item to OrigenDestino.
        /// </summary>
        OrigenDestino ObtenerItemSeleccionado()
        {
            return (OrigenDestino)gridCapturaMaxMinPtoRe.ItemSeleccionado;
        }

        void gridCapturaMaxMinPtoRe_FinEdicionCelda(object sender, EventArgs e)
        {
            // The grid passes an object array as sender whose second element is the edited column
            // index and whose first is the editing element.
            object[] celdaEditada = (object[])sender;
            int numColumn = int.Parse(celdaEditada[1].ToString());

            TerminaEdicionCeldaCalificadores(sender);
        }

        void gridCapturaMaxMinPtoRe_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            int columnaSeleccionada = (int)sender;
        }
        #endregion

        /// <summary>
        /// Acts only on column "0", and only when its editor is a ComboText, which it casts.
        /// </summary>
        private void TerminaEdicionCeldaCalificadores(object sender)
        {
            object[] celdaEditada = (object[])sender;

            string cols = celdaEditada[1].ToString();
            if (cols == "0")
            {
                var txt = (UIElement)celdaEditada[0];

                if (txt.GetType().Equals(typeof (ComboText)))
                {
                    var combo = (ComboText) txt;
                }
            }
        }

        void ObtenerListaParametrosdeControlParaElArticulo()
        {
            // Requests origin/destination rows for the company, branch and selected type. The busy
            // indicator stays on until the response handler clears it.
            busy_PopupDispersiondeDetallesInventarioPorDestino.IsBusy = true;

            Dictionary<string, object> pParams = new Dictionary<string, object>();
            pParams.Add("idEmpresa", _pIdEmpresa);
            pParams.Add("idSucursal", _pIdSucursal);
            pParams.Add("idTipoOD", cboTipoOrigenDestino.SelectedId);

            AjaxRequest peticionDetalle = new AjaxRequest()
                                              {
                                                  Uri = "Inventarios/ObtenerListadeOrigenesyDestinos",
                                                  Params = pParams,
                                                  AjaxResponse = (s, a) =>
                                                                     {
                                                                         busy_PopupDispersiondeDetallesInventarioPorDestino.IsBusy = false;

                                                                         ListaOrigenDestino nueva = new ListaOrigenDestino();

                                                                         ListaOrigenDestino detallesOrigenesDestinos =
                                                                             (ListaOrigenDestino)JsonManager.ConvertJsonToObject(typeof(ListaOrigenDestino), a.Result);

                                                                         // A null response only clears the busy indicator. An
                                                                         // empty list replaces the grid contents and sets the
                                                                         // counter to "0". Otherwise, rows flagged NoMostrar
                                                                         // are dropped, the grid is reinitialised and then
                                                                         // given the filtered list, and the counter shows the
                                                                         // remaining rows.
                                                                         if (detallesOrigenesDestinos != null)
                                                                         {
                                                                             if (detallesOrigenesDestinos.Count > 0)
                                                                             {


                                                                                 foreach (OrigenDestino origenDestino in detallesOrigenesDestinos)
                                                                                 {
                                                                                     if (origenDestino.NoMostrar == false)
                                                                                     {
                                                                                         nueva.Add(origenDestino);
                                                                                     }
                                                                                 }

                                                                                 txtTotalRegistros.Text = nueva.Count.ToString();

                                                                                 gridCapturaMaxMinPtoRe.IniciarGrid(true, false, null);
                                                                                 gridCapturaMaxMinPtoRe.FuenteDatos = nueva;
                                                                             }
                                                                             else
                                                                             {
                                                                                 gridCapturaMaxMinPtoRe.FuenteDatos = detallesOrigenesDestinos;
                                                                                 txtTotalRegistros.Text = "0";
                                                                             }
                                                                         }
                                                                     }
                                              }; peticionDetalle.Request(null);
        }

        /// <summary>
        /// Loads the article's control parameters for the company and branch into the same grid. It
        /// sends the string display ids rather than the numeric ones, and the counter shows the
        /// number of rows returned.
        /// </summary>
        void ObtenerParametrosdeControlParaElArticulo()
        {
            busy_PopupDispersiondeDetallesInventarioPorDestino.IsBusy = true;

            Dictionary<string, object> pParams = new Dictionary<string, object>();
            pParams.Add("idEmpresa", _idEmpresa);
            pParams.Add("idSucursal", _idSucursal);
            pParams.Add("idArticulo", _idArticulo);

            AjaxRequest peticionDetalle = new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerParametrosMAXMINPRoPorArticuloSucursal",
                Params = pParams,
                AjaxResponse = (s, a) =>
                {
                    busy_PopupDispersiondeDetallesInventarioPorDestino.IsBusy = false;

                    ListaOrigenDestino propArticulos =
                        (ListaOrigenDestino)JsonManager.ConvertJsonToObject(typeof(ListaOrigenDestino), a.Result);

                    gridCapturaMaxMinPtoRe.FuenteDatos = propArticulos;
                    txtTotalRegistros.Text = propArticulos.Count.ToString();
                }
            }; peticionDetalle.Request(null);
        }

        private void CalcularMargen()
        {
        }

        /// <summary>
        /// Looks the article up by the key in txtClaveArticulo for the numeric company and branch,
        /// with client 0 and no transfer. On success it chains a second request for stock and cost,
        /// so the fields generation depends on fill in two asynchronous steps.
        /// </summary>
        void BuscarArticuloCapturado()
        {
            _buscandoArticulo = true;

            busy_PopupDispersiondeDetallesInventarioPorDestino.IsBusy = true;

            Dictionary<string, object> pParams = new Dictionary<string, object>();
            pParams.Add("clave", txtClaveArticulo.Text);
            pParams.Add("empresa", _pIdEmpresa);
            pParams.Add("sucursal", _pIdSucursal);
            pParams.Add("idCliente", 0);
            pParams.Add("esTraspaso", false);

            AjaxRequest peticionDetalle = new AjaxRequest()
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                Params = pParams,
                AjaxResponse = (s, a) =>
                {
                    // An empty response string ends the handler without touching the form.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ArticuloDTO Articulo = (ArticuloDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result);

                        if (Articulo != null)
                        {
                            // An article whose Baja field is set is rejected with an error alert;
                            // _idArticulo keeps its previous value.
                            if (Articulo.InformacionGenerica.Baja != null)
                            {
                                busy_PopupDispersiondeDetallesInventarioPorDestino.IsBusy = false;

                                string mensajeAlerta = "El Artículo/Servicio [" + Articulo.Clave + "] capturado esta dado de BAJA y no puede ser utilizado en esta captura.";
                                CajaAlerta.Mostrar(mensajeAlerta, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                                                   (ar, sw) => { _buscandoArticulo = false; });
                            }
                            else
                            {
                                _buscandoArticulo = false;

                                txtNombreArticulo.Text = Articulo.Nombre;
                                // Stores the article id that generation requires, then asks for
                                // stock and cost.
                                _idArticulo = Articulo.Id;

                                int pEmpresa = _pIdEmpresa;
                                int pSucursal = _pIdSucursal;
                                // The stock query uses the inventory account selected at lookup
                                // time, so choosing the account afterwards does not refresh the
                                // stock or cost.
                                int idCuentaInventario = cboCuentadeInventario.SelectedId;

                                busy_PopupDispersiondeDetallesInventarioPorDestino.IsBusy = true;

                                AjaxRequest peticionExistenciaTodasLasSucursales = new AjaxRequest()
                                {
                                    Uri = "Inventarios/ObtenerExistenciayCostoFinal",
                                    Params = new Dictionary<string, object>() 
                                { 
                                    { "idEmpresa", pEmpresa},
                                    { "idSucursal", pSucursal},
                                    { "idCuentaInventario", idCuentaInventario},
                                    { "idArticulo", Articulo.Id},
                                    { "consultarCantidadProceso", false},


                                },
                                    AjaxResponse = (ss, aa) =>
                                    {
                                        if (aa.Error == null)
                                        {
                                            IList<string> result = (List<string>)JsonManager.ConvertJsonToObject(typeof(List<string>), aa.Result);

                                            if (result.Count > 0)
                                            {
                                                // The response list holds the last cost first and
                                                // the available stock second; both are parsed as
                                                // decimals, and the stock is shown with up to four
                                                // decimals.
                                                _pCosto = decimal.Parse(result[0]); //ultimoCosto

                                                _pExistencia = decimal.Parse(result[1]); //cantidadDisponible
                                                txtExistencia.Text = _pExistencia.ToString("#,###,###.####");

                                                // Re-reads any quantity already typed so _pCantidad
                                                // matches the box once the article is known.
                                                string cantidad = txtCantidad.Text;
                                                if (!string.IsNullOrEmpty(cantidad))
                                                {
                                                    _pCantidad = decimal.Parse(cantidad);
                                                }

                                                busy_PopupDispersiondeDetallesInventarioPorDestino.IsBusy = false;
                                            }
                                        }
                                        else
                                        {
                                            // On a request error, cost and stock drop to 0, so any
                                            // positive quantity then fails the stock check.
                                            _pCosto = 0;
                                            _pExistencia = 0;
                                        }

                                    }
                                }; peticionExistenciaTodasLasSucursales.Request(null);

                                // Focus moves to the quantity box as soon as the stock request is
                                // sent, without waiting for its reply.
                                txtCantidad.Foco(100);
                                busy_PopupDispersiondeDetallesInventarioPorDestino.IsBusy = false;
                            }
                        }
                        else
                        {
                            busy_PopupDispersiondeDetallesInventarioPorDestino.IsBusy = false;

                            // A response that deserializes to null means the key does not exist;
                            // after the alert, focus returns to the key box.
                            string mensajeAlerta = "El Artículo/Servicio [" + txtClaveArticulo.Text + "] capturado No Existe.";
                            CajaAlerta.Mostrar(mensajeAlerta, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                                               (ar, sw) => { _buscandoArticulo = false; txtClaveArticulo.Foco(10);});
                        }
                    }

                }
            }; peticionDetalle.Request(null);
            _buscandoArticulo = false;
        }


        /// <summary>
        /// Fills Asignar A with two fixed options. The Ids 1 (Origen/Destino) and 2 (O/D Alterno)
        /// are the values the payroll, visibility and generation code compare against.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica listaTipoAsignarA = new ListaConsultaGenerica();

            listaTipoAsignarA = new ListaConsultaGenerica();
            listaTipoAsignarA.Add(new ConsultaGenerica() { Id = 1, Clave = "1", Nombre = "Origen/Destino", ClaveNombre = "Origen/Destino" });
            listaTipoAsignarA.Add(new ConsultaGenerica() { Id = 2, Clave = "2", Nombre = "O/D Alterno", ClaveNombre = "O/D Alterno" });

            cboAsignarA.ItemsSource = listaTipoAsignarA;
        }
    }
}
