/*
 * Shows and edits the customs import records (InformacionAduanera rows) of one article in a chosen
 * company and branch. An article key typed with Enter, or picked with F2, is formatted with the
 * capture mask fetched at load. A server request then fills the grid and the totals boxes. Cell
 * edits change the selected row's quantities and existence, and rows deleted from the grid collect
 * in a list until Grabar posts the saved and deleted rows and closes. On close, the result handed
 * to CerrarListaInformacionAduanal subscribers depends on the consult-mode, accepted and
 * closed-by-cross flags.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupMantenimientoABCPedimentos : Popup
    {
        #region Variables

        /// <summary>
        /// Column indexes passed to ObtenerControlColumna and compared with the column index the
        /// grid reports in its edit events, so they must match the grid's column layout; the
        /// existence column is used as a literal 7 in TerminaEdicionCelda.
        /// </summary>
        private const int _gridColumnaEntradas = 5;
        private const int _gridColumnaSalidas = 6;
        private const int _gridColumnaCuentaInventario = 0;

        /// <summary>
        /// Seeded from the constructor, replaced by combo selections, and re-read from the combos
        /// on every pedimento load.
        /// </summary>
        private int IdEmpresa = 0;
        private int IdSucursal = 0;
        /// <summary>
        /// Reset to 0 at the start of every load and sent as the claveCuentaInventario parameter.
        /// </summary>
        private int ClaveCuentaInventario = 0;

        /// <summary>
        /// Holds the mask-formatted article key; it appears in the fieldset label and in the export
        /// file name.
        /// </summary>
        private string ClaveArticulo = string.Empty;
        private string _otrosArticulos = string.Empty;
        private string _claveArticulo = string.Empty;

        /// <summary>
        /// Set only by Grabar; the Closed handler returns rows in edit mode only when this is true,
        /// otherwise it returns null.
        /// </summary>
        private bool _fueAceptar = false;
        /// <summary>
        /// When true, loading hides the entries column, turns off grid editing and hides the entry
        /// and exit totals, and closing returns only the selected row.
        /// </summary>
        private bool _esSoloConsulta = false;
        /// <summary>
        /// Starts true, so any close not done through Grabar counts as a cancel; Grabar clears it
        /// before calling Close.
        /// </summary>
        private bool _cerrandoConlaCruz = true;

        /// <summary>
        /// Assigned asynchronously by the callback started in Loaded; a key formatted before that
        /// callback runs uses the initial value.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Quantity that the load callback spreads across the returned rows when
        /// _seleccionarAutomatico is true.
        /// </summary>
        private decimal _cantidadACapturar = 0;
        private bool _seleccionarAutomatico = false;

        /// <summary>
        /// Backing delegate for the explicit CerrarListaInformacionAduanal event; invoked only from
        /// the Closed handler, with the result list (or null) as sender.
        /// </summary>
        private EventHandler _cerrarListaInformacionAduanal;

        /// <summary>
        /// Entities removed from the grid accumulate here until Grabar sends them to the deletion
        /// endpoint; nothing in this class clears the list.
        /// </summary>
        List<InformacionAduanera> ListaPedimentosEliminar = new List<InformacionAduanera>();
        #endregion

        public PopupMantenimientoABCPedimentos(int idEmpresa, int idSucursal)
        {
            // InitializeComponent must run first, because every named control wired below is
            // created by it.
            InitializeComponent();
            this.IdEmpresa = idEmpresa;
            this.IdSucursal = idSucursal;

            Loaded += PopupMantenimientoABCPedimentos_Loaded;
            // FormComplete comes from the shared request manager; its handler restores the combo
            // selections from the ids passed to the constructor.
            PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;

            txtArticuloClave.CajaTexto_KeyDown += txtArticuloClave_CajaTexto_KeyDown;

            btnExportarXls.MouseLeftButtonDown += btnExportarXls_MouseLeftButtonDown;
            btnCancelar.MouseLeftButtonDown += btnCancelar_MouseLeftButtonDown;
            btnGrabar.MouseLeftButtonDown += btnGrabar_MouseLeftButtonDown;
            gridInformacionAduanalInventario.RenglonClic += gridInformacionAduanalInventario_RenglonClic;

            Closed += PopupMantenimientoABCPedimentos_Closed;
            Closing += PopupMantenimientoABCPedimentos_Closing;
            gridInformacionAduanalInventario.FinEdicionCelda += gridInformacionAduanalInventario_FinEdicionCelda;

            gridInformacionAduanalInventario.InicioEdicion += gridInformacionAduanalInventario_InicioEdicion;
            gridInformacionAduanalInventario.FinEdicionRenglon += gridInformacionAduanalInventario_FinEdicionRenglon;
            gridInformacionAduanalInventario.EditorKeyDown += gridInformacionAduanalInventario_EditorKeyDown;
            // Enables row deletion; the after-delete handler records each removed entity for the
            // deletion request.
            gridInformacionAduanalInventario.PuedeEliminarRenglon = true;
            gridInformacionAduanalInventario.AntesEliminarRegistro += gridInformacionAduanalInventario_AntesEliminarRegistro;
            gridInformacionAduanalInventario.DespuesEliminarRegistro += gridInformacionAduanalInventario_DespuesEliminarRegistro;
        }

        void gridInformacionAduanalInventario_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            // The grid passes the removed row as sender, and the cast assumes each grid row is an
            // InformacionAduanera.
            ListaPedimentosEliminar.Add((InformacionAduanera)sender);
        }

        void gridInformacionAduanalInventario_AntesEliminarRegistro(object sender, EventArgs e)
        {
            
        }

        private void btnGrabar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Must be set before Close, because the Closed handler reads it to decide whether to
            // return grid rows.
            _fueAceptar = true;

            ListaInformacionAduanera lista = new ListaInformacionAduanera();
            // With no data source the list becomes null and the popup closes without sending
            // either request.
            if (gridInformacionAduanalInventario.FuenteDatos != null)
            {
                lista = (ListaInformacionAduanera)this.gridInformacionAduanalInventario.ObtenerListaDatos();
            }
            else
            {
                lista = null;
            }

            
            if (lista == null)
            {
                // Clearing the flag marks the close as accepted, which matters for consult mode in
                // the Closed handler.
                _cerrandoConlaCruz = false;
                Close();
                return;
            }

            // An empty grid closes without any request, so rows already collected for deletion are
            // not sent in that case.
            if (lista.Count <= 0)
            {
                _cerrandoConlaCruz = false;
                Close();
                return;
            }

            //Guardamos
            var req = new AjaxRequest
            {   
                Uri = "Inventarios/GuardarActualizarListadePedimentos",
                Params = new Dictionary<string, object> 
                      { 
                        { "lista" ,    JsonManager.ConvertObjectToJSON(lista) }
                      },
                AjaxResponse = (s, a) =>
                {
                }
            };
            // The save and delete requests are issued one after the other with empty response
            // handlers, and Close runs right after both are issued, without waiting for either
            // response.
            req.Request();

            //Eliminamos
            var req1 = new AjaxRequest
            {
                Uri = "Inventarios/EliminarListadePedimentos",
                Params = new Dictionary<string, object> 
                      { 
                        { "lista" ,    JsonManager.ConvertObjectToJSON(ListaPedimentosEliminar) }
                      },
                AjaxResponse = (s, a) =>
                {
                }
            };
            // The whole accumulated deletion list is serialized, including when it is empty.
            req1.Request();
            _cerrandoConlaCruz = false;
            Close();
        }

        private void btnCancelar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the close as a cancel; _fueAceptar stays false, so the Closed handler passes
            // null in both modes.
            _cerrandoConlaCruz = true;
            Close();
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Runs when the request manager reports the form complete; it selects the stored
            // company, focuses it, then selects the stored branch.
            cboEmpresas.SelectedId = this.IdEmpresa;
            cboEmpresas.Foco();

            cboSucursales.SelectedId = this.IdSucursal;
        }

        /// <summary>
        /// Set to true the first time an F2 search callback fires; nothing in this class resets it,
        /// so afterwards F2 no longer opens the search.
        /// </summary>
        bool buscandoArt = false;
        private void txtArticuloClave_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter formats the typed key with the capture mask, writes the result back to
                // both Text and Valor, and then reloads the grid for that key.
                ClaveArticulo = this.txtArticuloClave.Valor.ToString();

                string valor = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(this.txtArticuloClave.Valor.ToString(), this._mascaraCapturaClave);
                this.txtArticuloClave.Text = valor;
                this.txtArticuloClave.Valor = valor;
                ClaveArticulo = this.txtArticuloClave.Valor.ToString();

                CargadePedimentosResgitradosPorEmpresaSucursalArticulo();
            }


            if (e.Key == Key.F2)
            {
                if (buscandoArt == false)
                {
                    // Opens the generic ArticuloServicio search bound to the key box; its callback
                    // waits 1500 ms on a one-shot timer before reading Valor, formatting it and
                    // loading the pedimentos.
                    new ServiciosBusquedaGenerica()
                    .FiltrarBusqueda(e.Key, typeof(ArticuloServicio), txtArticuloClave, false, (ss, aa) =>
                    {
                        buscandoArt = true;
                        Tools.TimerUnaSolaVez(1500, (aaa, sss) =>
                        {
                            ClaveArticulo = this.txtArticuloClave.Valor.ToString();

                            string valor = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(this.txtArticuloClave.Valor.ToString(), this._mascaraCapturaClave);
                            this.txtArticuloClave.Text = valor;
                            this.txtArticuloClave.Valor = valor;
                            ClaveArticulo = this.txtArticuloClave.Valor.ToString();

                            CargadePedimentosResgitradosPorEmpresaSucursalArticulo();

                        });
                    });
                }
            }
        }

        private void PopupMantenimientoABCPedimentos_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void btnExportarXls_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string nombreDoc;
            // Exports only when the data source holds at least one row; otherwise an error alert
            // is shown.
            if (this.gridInformacionAduanalInventario.FuenteDatos != null && ((ListaInformacionAduanera)this.gridInformacionAduanalInventario.FuenteDatos).Count > 0)
            {
                // The name joins the article key, the date as ddMMyyyy and the time as hhmmss; hh
                // is the 12-hour clock, so a morning time and the same afternoon time give the
                // same digits.
                nombreDoc = "InformacionAduanal de Inventario del Producto [ " + (this.ClaveArticulo) + " ] Al " + System.DateTime.Now.ToString("ddMMyyyy") + "-" + System.DateTime.Now.ToString("hhmmss");
                this.gridInformacionAduanalInventario.Exportar(nombreDoc);
            }
            else
            {
                CajaAlerta.Mostrar("No hay InformacionAduanal que exportar",
                       VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
                       enumTipoSecuenciaBotones.Aceptar,
                       (se, ar) =>
                       {
                           // Returns focus to the export button once the alert is accepted.
                           this.btnExportarXls.Foco();
                       });
            }
        }

        #region Evento Recarga Grid
        private void gridInformacionAduanalInventario_RenglonClic(object sender, EventArgs e)
        {
            
            
        }

        private void gridInformacionAduanalInventario_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Recomputes the four totals from the grid rows each time a row edit ends.
            this.CalcularTotales();
        }

        private void gridInformacionAduanalInventario_EditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // For this event the grid passes the edited column index, boxed, as sender.
            int indiceColumna = (int)sender;

            if (e.Key.Equals(Key.F9))
            {
                switch (indiceColumna)
                {
                    // F9 in the exits cell copies the selected row's Existencia into it (an
                    // existence of 12.5 writes "12.5"), commits the row and recomputes totals.
                    case _gridColumnaSalidas://Salidas
                        ((CajaTexto)this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaSalidas)).Text = this.ObtenerItemSeleccionado().Existencia.ToString();
                        int registros = this.gridInformacionAduanalInventario.ObtenerTotalRegistros();
                        int indice = this.gridInformacionAduanalInventario.IndiceSeleccionado;
                        // When the selected index is at or beyond the record count, focus moves to
                        // Grabar as the next stop.
                        if (indice >= registros)
                        {
                            btnGrabar.Foco();
                        }
                        this.gridInformacionAduanalInventario.FinalizarEdicionRenglon(true);
                        CalcularTotales();
                        break;
                }
            }
        }

        private void gridInformacionAduanalInventario_InicioEdicion(object sender, EventArgs e)
        {
            // An entries cell that is empty or "0" sends focus to the inventory account column;
            // otherwise focus goes straight to the exits cell.
            if (((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaEntradas))).Text == "" || ((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaEntradas))).Text == "0")
            {
                this.CalcularTotales();
                ((ComboText)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaCuentaInventario))).Foco();
                return;
            }

            ((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaSalidas))).Foco();
            this.CalcularTotales();
        }

        #endregion

        #region  Eventos y Propiedades
        /// <summary>
        /// Subscribers receive a ListaInformacionAduanera or null as the sender; the Closed handler
        /// does nothing when there are no subscribers.
        /// </summary>
        public event EventHandler CerrarListaInformacionAduanal
        {
            add
            {
                _cerrarListaInformacionAduanal += value;
            }
            remove
            {
                _cerrarListaInformacionAduanal -= value;
            }
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // A zero id is ignored, so IdEmpresa keeps its last value.
            if (cboEmpresas.SelectedId != 0)
            {
                IdEmpresa = cboEmpresas.SelectedId;
                // Reloads branches filtered by the company id expression; after the reload, when
                // no branch is selected, it tries the stored IdSucursal and falls back to the
                // first item.
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, (s, a) =>
                {
                    if (cboSucursales.SelectedId == 0)
                    {
                        cboSucursales.SelectedId = this.IdSucursal;

                        if (cboSucursales.SelectedId == 0)
                            cboSucursales.SeleccionarPrimerItem();
                    }
                });
            }
        }

        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // A zero id is ignored, so IdSucursal keeps the last valid branch.
            if (cboSucursales.SelectedId != 0)
            {
                IdSucursal = cboSucursales.SelectedId;
            }
        }

        #endregion

        #region Metodos

        private void gridInformacionAduanalInventario_FinEdicionCelda(object sender, EventArgs e)
        {
            // Forwards the grid's sender, which TerminaEdicionCelda reads as an object array
            // holding the editor control and the column index.
            TerminaEdicionCelda(sender);
        }

        private void PopupMantenimientoABCPedimentos_Closed(object sender, EventArgs e)
        {
            ListaInformacionAduanera lstOriginal = new ListaInformacionAduanera();
            ListaInformacionAduanera lstFinal = new ListaInformacionAduanera();
            // Builds the value handed to CerrarListaInformacionAduanal; when nothing subscribes,
            // closing has no result.
            if (_cerrarListaInformacionAduanal != null)
            {
                if (!_esSoloConsulta)
                {//Movimiento por Cantidad
                    // In edit mode an accepted close returns only the rows with a current
                    // movement; for example, rows with 3, 0 and 2 give a list of two rows whose
                    // CantidadUltimoMovimiento becomes 3 and 2.
                    if (_fueAceptar)
                    {
                        if (this.gridInformacionAduanalInventario.FuenteDatos != null)
                        {
                            lstOriginal = (ListaInformacionAduanera)this.gridInformacionAduanalInventario.ObtenerListaDatos();
                        }

                        foreach (InformacionAduanera item in lstOriginal)
                        {
                            if (item.CantidadMovimientoActual > 0)
                            {
                                // The grid's own row objects are changed in place and passed on;
                                // they are not copied.
                                item.CantidadUltimoMovimiento = item.CantidadMovimientoActual;
                                lstFinal.Add(item);
                            }
                        }
                        _cerrarListaInformacionAduanal(lstFinal, new EventArgs());
                    }
                    else
                    {//Cancelada
                        _cerrarListaInformacionAduanal(null, new EventArgs());
                    }
                }
                else
                {
                    // In consult mode only a close through Grabar returns the selected row; a null
                    // selection or a cancel passes null.
                    if (!_cerrandoConlaCruz)//Seleccionar Registro(s) de InformacionAduanal
                    {
                        InformacionAduanera obj = ObtenerItemSeleccionado();

                        if (obj != null)
                        {
                            lstFinal.Add(obj);
                            _cerrarListaInformacionAduanal(lstFinal, new EventArgs());
                        }
                        else
                        {
                            _cerrarListaInformacionAduanal(null, new EventArgs());
                        }

                    }
                    else
                    {
                        _cerrarListaInformacionAduanal(null, new EventArgs());
                    }
                }
            }
        }

        private void PopupMantenimientoABCPedimentos_Loaded(object sender, RoutedEventArgs e)
        {
            // The mask arrives through a callback, so formatting a key right after load can run
            // before it is set.
            ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) => { _mascaraCapturaClave = send.ToString(); });

            if (PopupBase != null)
                PopupBase.AyudaPagina = "Ayuda04-05Inventarios-MantenimientoPedimento.htm";
        }

        /// <summary>
        /// Always queries with the ids currently selected in the combos and the key box value; a
        /// tipoSaldo of 1 requests all pedimentos and 2 only those with a balance.
        /// </summary>
        private void CargadePedimentosResgitradosPorEmpresaSucursalArticulo(bool soloConSaldo = false)
        {
            IdEmpresa = this.cboEmpresas.SelectedId;
            IdSucursal = this.cboSucursales.SelectedId;
            ClaveCuentaInventario = 0;

            ClaveArticulo =  this.txtArticuloClave.Valor.ToString();

            this.FieldSetArticulo.Etiqueta = "Cargando Pedimentos registrados del Artículo [ " + ClaveArticulo + " ] ";

            // Consult mode hides the entries column by setting its width to 0, makes the grid
            // read-only and collapses the entry and exit totals.
            if (_esSoloConsulta)
            {/*Útilizado cuando se consulta/Salidas de Inventario*/
                this.gridInformacionAduanalInventario.Columnas[_gridColumnaEntradas].Width = 0;
                this.gridInformacionAduanalInventario.EsEditor = false;

                this.txtTotalSalidas.Visibility = System.Windows.Visibility.Collapsed;
                this.txtTotalEntradas.Visibility = System.Windows.Visibility.Collapsed;

                if (ClaveCuentaInventario.ToString() != "0")
                {
                    this.Titulo = "Pedimentos registrados en la Cuenta de inventarios [" + ClaveCuentaInventario.ToString() + "]";
                }
            }

            int TipoSaldo = 1; /*1: Todos 2: Pedimentos con Saldo*/
            if (soloConSaldo == true)
            {
                TipoSaldo = 2;
            }

            var req = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerPedimentosDisponibles",
                Params = new Dictionary<string, object> 
                      { 
                        {"idEmpresa" ,    IdEmpresa},
                        {"idSucursal" ,    IdSucursal},
                        {"claveCuentaInventario" , ClaveCuentaInventario },
                        {"claveArticulo" , ClaveArticulo },
                        {"tipoSaldo" , TipoSaldo},
                      },
                AjaxResponse = (s, a) =>
                {
                    decimal totalExistencia = 0;
                    decimal totalSalidas = 0;
                    decimal totalEntradas = 0;

                    // Set on every response, including empty ones, before any data source is
                    // assigned.
                    this.gridInformacionAduanalInventario.TipoEntidadCaptura = typeof(InformacionAduanera);
                    this.gridInformacionAduanalInventario.TipoEntidadCapturaLista = typeof(ListaInformacionAduanera);

                    // An empty result is treated like an empty list: the legend labels show and
                    // focus moves to Grabar.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ListaInformacionAduanera lst = new ListaInformacionAduanera();
                        lst = (ListaInformacionAduanera)JsonManager.ConvertJsonToObject(typeof(ListaInformacionAduanera), a.Result);

                        if (lst.Count > 0)
                        {
                            this.FieldSetArticulo.Etiqueta = "Pedimentos registrados del Articulo [ " + ClaveArticulo + " ] ";

                            // Walks the rows in the order the server returned them, taking each
                            // row's existence until the requested quantity is covered; for a
                            // request of 10 over existences 4, 3 and 8 the rows get 4, 3 and 3.
                            if (_seleccionarAutomatico)
                            {

                                decimal _calculoCantidadSeleccionar = _cantidadACapturar;
                                foreach (InformacionAduanera item in lst)
                                {
                                    if (item.Existencia >= _calculoCantidadSeleccionar)
                                    {
                                        item.CantidadMovimientoActual = _calculoCantidadSeleccionar;
                                        _calculoCantidadSeleccionar = 0;
                                        break;
                                    }
                                    else
                                    {
                                        item.CantidadMovimientoActual = item.Existencia;
                                        _calculoCantidadSeleccionar = _calculoCantidadSeleccionar - item.Existencia;
                                    }
                                }
                                // Quantity still left after every row shows an alert; for example,
                                // 10 requested over existences 4 and 3 leaves 3 uncovered, but the
                                // partial assignment is kept.
                                if (_calculoCantidadSeleccionar > 0)
                                {
                                    CajaAlerta.Mostrar("No hay existencia suficiente para la salida indicada.",
                                  VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
                                  enumTipoSecuenciaBotones.Aceptar);
                                }

                                // Reads the grid's current data source, which is replaced on the
                                // next lines; the totals boxes are then rewritten from lst.
                                CalcularTotales();
                            }


                            this.gridInformacionAduanalInventario.FuenteDatos = lst;

                            
                            // "#,##0.00####" shows between two and six decimals with group
                            // separators, so 1234.5 appears as "1,234.50".
                            totalEntradas = lst.Sum(p => p.CantidadEntrada);
                            this.txtTotalEntradas.Text = totalEntradas.ToString("#,##0.00####");


                            totalSalidas = lst.Sum(p => p.CantidadSalida);
                            this.txtTotalSalidas.Text = totalSalidas.ToString("#,##0.00####");

                            
                            totalExistencia = lst.Sum(p=> p.Existencia);
                            this.txtTotalExistencia.Text = totalExistencia.ToString("#,##0.00####");

                            this.txtTotalRegistros.Text = lst.Count.ToString();
                        }
                        else
                        {
                            this.FieldSetArticulo.Etiqueta = "Pedimentos registrados del Articulo [ " + ClaveArticulo + " ] ";
                            this.lblLeyenda.Visibility = System.Windows.Visibility.Visible;
                            this.lblLeyendados.Visibility = System.Windows.Visibility.Visible;
                            btnGrabar.Foco();
                        }
                    }
                    else
                    {
                        this.FieldSetArticulo.Etiqueta = "Pedimentos registrados del Articulo [ " + ClaveArticulo + " ] ";
                        this.lblLeyenda.Visibility = System.Windows.Visibility.Visible;
                        this.lblLeyendados.Visibility = System.Windows.Visibility.Visible;
                        btnGrabar.Foco();
                    }
                }
            };
            req.Request();
        }

        private void TerminaEdicionCelda(object sender)
        {
            // The column index inside the sender array is compared as text against each column
            // constant.
            if (((object[])sender)[1].ToString() == _gridColumnaCuentaInventario.ToString())//0
            {
                System.Windows.UIElement htmlCurrentControl = ((object[])sender)[0] as System.Windows.UIElement;

                if (htmlCurrentControl.GetType().Equals(typeof(ComboText)))
                {
                    ComboText cbo = (ComboText)htmlCurrentControl;

                    // Skips an empty selection and placeholder items whose runtime type is plain
                    // System.Object.
                    if (cbo.SelectedItem != null && cbo.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        if (this.ObtenerItemSeleccionado().CuentaInventario == null)
                        {
                            // A row with no account gets a new CuentaInventario; the Id and Clave
                            // of the chosen item are read by property name and parsed as int, so
                            // non-numeric values throw.
                            this.ObtenerItemSeleccionado().CuentaInventario = new CuentaInventario(int.Parse(Tools.ObtenerValorPropiedad("Id", cbo.SelectedItem, false).ToString()));
                            this.ObtenerItemSeleccionado().CuentaInventario.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cbo.SelectedItem, false).ToString());
                        }

                        this.ObtenerItemSeleccionado().CuentaInventario.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", cbo.SelectedItem, false).ToString());
                        this.ObtenerItemSeleccionado().CuentaInventario.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cbo.SelectedItem, false).ToString());
                    }

                }


            }

            if (((object[])sender)[1].ToString() == _gridColumnaEntradas.ToString())//5
            {
                System.Windows.UIElement htmlCurrentControl = ((object[])sender)[0] as System.Windows.UIElement;

                if (htmlCurrentControl.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)htmlCurrentControl;
                    // An empty cell is turned into "0" so the decimal.Parse below receives text;
                    // any other non-numeric text makes decimal.Parse throw.
                    if (string.IsNullOrEmpty(txt.Text))
                        txt.Text = "0";

                    decimal entradas = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaEntradas))).Text) ? "0" : ((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaEntradas))).Text);

                    // A zero or negative entry raises CancelarEdicion and shows an alert whose
                    // callback refocuses the cell and lowers the flag again; the code after this
                    // block still runs.
                    if (entradas <= 0)
                    {
                        this.gridInformacionAduanalInventario.CancelarEdicion = true;

                        CajaAlerta.Mostrar("La Cantidad de Entrada debe ser mayor que cero",
                           VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
                           enumTipoSecuenciaBotones.Aceptar,
                           (Ass, see) =>
                           {
                               ((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaEntradas))).Foco(100);
                               this.gridInformacionAduanalInventario.CancelarEdicion = false;
                           });

                    }
                    this.ObtenerItemSeleccionado().CantidadUltimoMovimiento = entradas;
                    // Existence is the entry minus the row's stored exits; an entry of 10 with
                    // exits of 4 gives 6, shown in column 7 as "6.00".
                    this.ObtenerItemSeleccionado().Existencia = entradas - this.ObtenerItemSeleccionado().CantidadSalida;

                    ((Etiqueta)(this.gridInformacionAduanalInventario.ObtenerControlColumna(7))).Text = this.ObtenerItemSeleccionado().Existencia.ToString("#,###,##0.00");
                    CalcularTotales();
                }
            }

            if (((object[])sender)[1].ToString() == _gridColumnaSalidas.ToString())//6
            {
                System.Windows.UIElement htmlCurrentControl = ((object[])sender)[0] as System.Windows.UIElement;

                if (htmlCurrentControl.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)htmlCurrentControl;

                    if (string.IsNullOrEmpty(txt.Text))
                        txt.Text = "0";


                    decimal salidas = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaSalidas))).Text) ? "0" : ((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaSalidas))).Text);
                    decimal entradas = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaEntradas))).Text) ? "0" : ((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaEntradas))).Text);

                    // The exit is checked against the row's stored CantidadEntrada; when it is
                    // larger, the alert callback puts the row's Existencia back into the cell and
                    // lowers CancelarEdicion.
                    if (ObtenerItemSeleccionado().CantidadEntrada < salidas)
                    {
                        this.gridInformacionAduanalInventario.CancelarEdicion = true;

                        CajaAlerta.Mostrar("La Cantidad indicada es mayor que la existencia disponible",
                           VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
                           enumTipoSecuenciaBotones.Aceptar,
                           (Ass, see) =>
                           {
                               ((CajaTexto)(this.gridInformacionAduanalInventario.ObtenerControlColumna(_gridColumnaSalidas))).Foco(100);
                               txt.Text = ObtenerItemSeleccionado().Existencia.ToString();
                               this.gridInformacionAduanalInventario.CancelarEdicion = false;
                           });

                    }

                    this.ObtenerItemSeleccionado().CantidadUltimoMovimiento = salidas;
                    // Both values come from the cell texts, so entries of 10 and exits of 3 give
                    // an existence of 7.
                    this.ObtenerItemSeleccionado().Existencia = entradas - salidas;

                    // Company, branch and article are filled only when missing, from the current
                    // combos and the trimmed key text, so the saved row carries its context.
                    if (ObtenerItemSeleccionado().Empresa == null)
                    {
                        this.ObtenerItemSeleccionado().Empresa = new EmpresaDTO { Id = this.cboEmpresas.SelectedId };
                    }

                    if (ObtenerItemSeleccionado().Sucursal == null)
                    {
                        this.ObtenerItemSeleccionado().Sucursal = new SucursalDTO { Id = this.cboSucursales.SelectedId };
                    }

                    if (ObtenerItemSeleccionado().ArticuloServicio == null)
                    {
                        this.ObtenerItemSeleccionado().ArticuloServicio = new ArticuloDTO { Clave = this.txtArticuloClave.Text.Trim() };
                    }

                    CalcularTotales();


                    var registros = this.gridInformacionAduanalInventario.ObtenerTotalRegistros();
                    var indice = this.gridInformacionAduanalInventario.IndiceSeleccionado;
                    // Focus moves to Grabar when the selected index has reached the record count.
                    if (indice >= registros)
                    {
                        btnGrabar.Foco();
                    }
                }
            }

        }

        private void CalcularTotales()
        {
            // With no data source or no rows, the totals boxes keep whatever text they had.
            if (this.gridInformacionAduanalInventario.FuenteDatos != null)
            {
                var lst = (ListaInformacionAduanera)this.gridInformacionAduanalInventario.ObtenerListaDatos();
                if (lst.Count > 0)
                {
                    this.txtTotalRegistros.Text = lst.Count.ToString();
                    this.txtTotalExistencia.Text = lst.Sum(p => p.Existencia).ToString("#,###,##0.00####");

                    this.txtTotalSalidas.Text = lst.Sum(p => p.CantidadSalida).ToString("#,###,##0.00####");
                    this.txtTotalEntradas.Text = lst.Sum(p => p.CantidadEntrada).ToString("#,###,##0.00####");
                }
            }
        }

        private InformacionAduanera ObtenerItemSeleccionado()
        {
            // Returns the grid's selected row cast to InformacionAduanera, or null when nothing is
            // selected, as the Closed handler expects.
            return (InformacionAduanera)this.gridInformacionAduanalInventario.ItemSeleccionado;
        }

        #endregion

        private void txtTotalCantidadUltimoMovimiento_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #region WorkFlow

        private void chkSoloPedimentosConSaldo_Click(object sender, EventArgs e)
        {
            // Reloads with tipoSaldo 2 when checked and 1 when unchecked, using the current combos
            // and key.
            if (chkSoloPedimentosConSaldo.IsChecked)
            {
                CargadePedimentosResgitradosPorEmpresaSucursalArticulo(true);
            }
            else
            {
                CargadePedimentosResgitradosPorEmpresaSucursalArticulo();
            }
        }
        #endregion

    }
}
