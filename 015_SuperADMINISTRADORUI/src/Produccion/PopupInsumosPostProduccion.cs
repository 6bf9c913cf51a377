/*
 * Runs a popup that captures two production lists, raw inputs and finished product, in two
 * editable grids, along with three inventory settings shown in text boxes. On load it wires the
 * grid events, requests the article key mask and the three settings, and asks the server for the
 * stored list, which it splits between the two grids by TipoProductoProduccion. When column 0 of
 * either grid is edited, the key is formatted with the mask and looked up on the server, and the
 * article found fills the row; the flags _buscandoArticulo and _EsBuscarArticuloLostFocus stop
 * that lookup from firing twice for one edit. Saving merges both grids, tags each row with its
 * type, posts the result, and then separately posts the three settings; the response to either
 * request can close the popup. On close the parent is notified through CerroVentana.
 */
namespace SuperADMINISTRADOR.UI.Produccion
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class PopupInsumosPostProduccion : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Set to true as soon as Guardar is clicked, before any save result is known; the Closed
        /// handler reads it to decide whether the parent receives the captured list or null.
        /// </summary>
        bool _fueAceptar;
        /// <summary>
        /// True while an article lookup is running, so TerminaEdicionCelda and
        /// TerminaEdicionCeldaPT do not start a second one. It is cleared by the lookup response,
        /// by the alert callbacks, or by a one-second timer, whichever comes first.
        /// </summary>
        bool _buscandoArticulo;
        /// <summary>
        /// Guards GuardarProduccionListaInsumos against overlapping saves; it stays true until the
        /// save request answers or the empty-list path resets it.
        /// </summary>
        bool _saving;
        /// <summary>
        /// Company and branch ids passed to every server request and to the branch-stock popup.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;

        string _folioNumero = string.Empty;
        string _turnoFolio = string.Empty;

        SuperADMINISTRADOR.UI.Core.PostProduccion _postProduccionActual = new SuperADMINISTRADOR.UI.Core.PostProduccion();
        SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos _listaInsumos = new SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos();

        /// <summary>
        /// Key mask fetched on load and applied by ArmarClaveFromMascara before each article
        /// lookup; a lookup made before the fetch answers uses this initial value.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;

        string _cuentaInventarioMateriasPrimas = string.Empty;
        string _cuentaInventarioProductoTerminado = string.Empty;
        string _articuloProductoTerminado = string.Empty;

        /// <summary>
        /// Set to false by FinEdicionCelda or Escape on column 0 so that the lost-focus handler
        /// that follows skips its own lookup; that handler always sets it back to true.
        /// </summary>
        bool _EsBuscarArticuloLostFocus = true;

        /// <summary>
        /// Isolated-storage file name deleted after a successful save.
        /// </summary>
        string _nombreArchivoUltimaCaptura = "01CapMovtosInv_is.txt";

        /// <summary>
        /// Evento que se lanza al cerrar la ventana para notificar a su padre
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Stores the company and branch for later requests; grid setup and server calls are
        /// deferred to the Loaded handler, and closing is routed to the Closed handler.
        /// </summary>
        public PopupInsumosPostProduccion(int idEmpresa, int idSucursal)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            this.Loaded += new System.Windows.RoutedEventHandler(PopupInsumosPostProduccion_Loaded);
            this.Closed += new EventHandler(PopupInsumosPostProduccion_Closed);
        }

        void PopupInsumosPostProduccion_Closed(object sender, EventArgs e)
        {
            // Raised only when a parent has subscribed.
            if (CerroVentana != null)
            {
                // opcionalmente construir un objeto para enviar al padre
                var obj = new SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos();

                // Retornamos la lista de insumos capturados
                if (_fueAceptar)
                {
                    // The captured list is passed as the event's sender rather than in EventArgs,
                    // so the parent has to cast sender to get it.
                    obj = this.gridProduccionInsumos.ObtenerListaDatos();
                    CerroVentana(obj, new EventArgs());
                }
                else
                {
                    // A null sender tells the parent the popup closed without Guardar having been
                    // clicked.
                    CerroVentana(null, new EventArgs());
                }
            }
        }

        void PopupInsumosPostProduccion_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both grids work on ProduccionInsumos rows in ListaProduccionInsumos lists; the load
            // and save code casts FuenteDatos to that list type, so these settings must match.
            gridProduccionInsumos.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ProduccionInsumos);
            gridProduccionInsumos.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos);

            // eventos
            this.gridProduccionInsumos.EditorKeyDown += this.gridProduccionInsumos_EditorKeyDown;
            this.gridProduccionInsumos.DespuesEliminarRegistro += this.gridProduccionInsumos_DespuesEliminarRegistro;
            this.gridProduccionInsumos.FinEdicionCelda += this.gridProduccionInsumos_FinEdicionCelda;
            this.gridProduccionInsumos.InicioEdicion += this.gridProduccionInsumos_InicioEdicion;
            this.gridProduccionInsumos.FinEdicionRenglon += this.gridProduccionInsumos_FinEdicionRenglon;
            this.gridProduccionInsumos.CeldaLostFocus += new EventHandler(gridProduccionInsumos_CeldaLostFocus);
            this.gridProduccionInsumos.TerminoEdicionRenglon += new EventHandler(gridProduccionInsumos_TerminoEdicionRenglon);


            // When _listaInsumos has entries it is bound as the data source; otherwise the grid
            // gets a fresh empty list so it never starts with a null source.
            if (_listaInsumos.Count > 0)
            {
                gridProduccionInsumos.FuenteDatos = _listaInsumos;
            }
            else
            {
                gridProduccionInsumos.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos();
            }

            gridProductoTerminado.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.ProduccionInsumos);
            gridProductoTerminado.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos);

            // eventos
            this.gridProductoTerminado.EditorKeyDown += this.gridProductoTerminado_EditorKeyDown;
            this.gridProductoTerminado.DespuesEliminarRegistro += this.gridProductoTerminado_DespuesEliminarRegistro;
            this.gridProductoTerminado.FinEdicionCelda += this.gridProductoTerminado_FinEdicionCelda;
            this.gridProductoTerminado.InicioEdicion += this.gridProductoTerminado_InicioEdicion;
            this.gridProductoTerminado.FinEdicionRenglon += this.gridProductoTerminado_FinEdicionRenglon;
            this.gridProductoTerminado.CeldaLostFocus += new EventHandler(gridProductoTerminado_CeldaLostFocus);
            this.gridProductoTerminado.TerminoEdicionRenglon += new EventHandler(gridProductoTerminado_TerminoEdicionRenglon);


            // Same choice as for the inputs grid, using the same _listaInsumos instance when it is
            // not empty.
            if (_listaInsumos.Count > 0)
            {
                gridProductoTerminado.FuenteDatos = _listaInsumos;
            }
            else
            {
                gridProductoTerminado.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos();
            }

            // Runs before the server list arrives; ObtenerListadeInsumosParaReporte recalculates
            // once the list loads.
            CalcularTotales();

            // obtenemos el valor de la mascara de captura de clave de articulo
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                // The mask comes back as the callback's sender and is converted to text.
                _mascaraCapturaClave = send.ToString();
            });

            //consultamos la cuenta de inventario asignada para Materias Primas Posproduccion
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo("ProduccionCuentaParaMateriasPrimas", (send, args) =>
            {
                // Only a non-empty value overwrites the field and the text box; otherwise both
                // keep their previous contents.
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _cuentaInventarioMateriasPrimas = send == null ? "" : send.ToString();
                    this.txtCuentaparaMateriasPrimas.Text = _cuentaInventarioMateriasPrimas;
                }
            });

            // Same pattern for the finished-product inventory account.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo("ProduccionCuentaparaProductoTerminado", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _cuentaInventarioProductoTerminado = send == null ? "" : send.ToString();
                    this.txtCuentaparaProductoTerminado.Text = _cuentaInventarioProductoTerminado;
                }
            });

            //consultamos el articulo que estan capturando
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo("ProduccionArticuloparaProductoTerminado", (send, args) =>
            {
                // Same pattern for the finished-product article setting.
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _articuloProductoTerminado = send == null ? "" : send.ToString();
                    this.txtArticuloparaProductoTerminado.Text = _articuloProductoTerminado;
                }
            });

            // The save handler is attached here, at load time, so Guardar has no effect before the
            // popup has loaded.
            this.btnGuardar.MouseLeftButtonDown += this.btnGuardar_MouseLeftButtonDown;

            // The response to this request replaces the data sources assigned above.
            ObtenerListadeInsumosParaReporte();
        }

        private void btnSalir_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void btnGuardar_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // guardamos la informacion capturada...
            _fueAceptar = true;
            // The list is saved first and the settings second; the two requests are independent,
            // and the response to either one can close the popup.
            GuardarProduccionListaInsumos();

            this.GrabarCuentaInventarioMateriasPrimas();
        }

        private void gridProduccionInsumos_InicioEdicion(object sender, EventArgs e)
        {

        }

        void gridProduccionInsumos_FinEdicionRenglon(object sender, EventArgs e)
        {
            // usamos este tiempo para esperara que llene la descripcion de la celda tipo movto
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(0, (se, ar) =>
            {
                // The zero-delay one-shot timer moves the recount until after the current edit has
                // been processed.
                CalcularTotales();
            });
        }

        void gridProduccionInsumos_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            // Deleting a row changes the row count, so the total is recalculated right away.
            CalcularTotales();
        }

        void gridProduccionInsumos_FinEdicionCelda(object sender, EventArgs e)
        {
            // For this grid's cell events, sender is an object array holding the editor control at
            // index 0 and the column index at index 1.
            if (int.Parse((((object[])(sender))[1]).ToString()) == 0)
            {
                // Marks the column-0 edit as already handled so that the following lost-focus
                // event does not repeat the lookup.
                _EsBuscarArticuloLostFocus = false;
            }

            TerminaEdicionCelda(sender);
        }

        private void gridProduccionInsumos_EditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // For key events, sender is the column index boxed as an int.
            int columna = (int)sender;
            if (e.Key.Equals(System.Windows.Input.Key.F2))
            {
                switch (columna)
                {
                    // F2 on the key column opens the generic article search attached to that
                    // column's text box.
                    case 0:
                        // Lanzamos la busqueda
                        new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica().FiltrarBusqueda(e.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), (VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(columna), false, (sendi, argi) =>
                        {
                            // Only a non-null pick is applied; the chosen key is written into the
                            // cell, and the full lookup runs only if that key is not blank.
                            if (sendi != null)
                            {
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(columna)).Text = ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)sendi).Clave;
                                if (!string.IsNullOrEmpty(((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(columna)).Text.Trim()))
                                {
                                    BuscarArticuloCapturado();
                                }
                            }
                        }, "Clave", 0, "", false, "", "");
                        break;

                    case 3:
                        // F2 on column 3 opens branch stock for the selected row's article, so the
                        // row must already have an ArticuloServicio assigned.
                        var catExistxSuc = new SuperADMINISTRADOR.UI.Compras.PopupExistenciaSucursales(_idEmpresa, ObtenerItemSeleccionado().ArticuloServicio.Clave);
                        // When the stock popup closes, focus returns to the column-2 combo.
                        catExistxSuc.Closed += (s, a) =>
                            {
                                (((VelleLio.Silverlight.Controls.ComboText)gridProduccionInsumos.ObtenerControlColumna(2))).Foco(0);
                            };
                        catExistxSuc.Show();
                        break;
                }
            }

            if (e.Key.Equals(System.Windows.Input.Key.Escape))
            {
                // Escape on column 0 abandons the key, so the lost-focus lookup is suppressed
                // once.
                if (columna == 0) { _EsBuscarArticuloLostFocus = false; }
            }
        }

        private void gridProduccionInsumos_CeldaLostFocus(object sender, EventArgs e)
        {
            // Column index taken from the same object-array sender used by FinEdicionCelda.
            int columna = int.Parse((((object[])(sender))[1]).ToString());

            // A lookup on lost focus runs only when no FinEdicionCelda or Escape on column 0 came
            // just before it.
            if (columna == 0 && _EsBuscarArticuloLostFocus)
            {
                TerminaEdicionCelda(sender);
            }

            // Reset on every lost focus, so the suppression lasts for one event only.
            _EsBuscarArticuloLostFocus = true;
        }

        private void gridProduccionInsumos_TerminoEdicionRenglon(object sender, EventArgs e)
        {

        }

        private void gridProductoTerminado_InicioEdicion(object sender, EventArgs e)
        {
        }

        void gridProductoTerminado_FinEdicionRenglon(object sender, EventArgs e)
        {
            // usamos este tiempo para esperara que llene la descripcion de la celda tipo movto
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(0, (se, ar) =>
            {
                CalcularTotalesPT();
            });
        }

        /// <summary>
        /// Recounts after a delete in the finished-product grid.
        /// </summary>
        void gridProductoTerminado_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            CalcularTotales();
        }

        void gridProductoTerminado_FinEdicionCelda(object sender, EventArgs e)
        {
            // Same column-0 suppression as in the inputs grid, using the shared flag.
            if (int.Parse((((object[])(sender))[1]).ToString()) == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }

            // Routed to the finished-product version of cell completion.
            TerminaEdicionCeldaPT(sender);
        }

        private void gridProductoTerminado_EditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Mirrors the inputs grid's key handling, but works on gridProductoTerminado and its
            // selected row.
            int columna = (int)sender;
            if (e.Key.Equals(System.Windows.Input.Key.F2))
            {
                switch (columna)
                {
                    case 0:
                        // Lanzamos la busqueda
                        new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica().FiltrarBusqueda(e.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), (VelleLio.Silverlight.Controls.CajaTexto)gridProductoTerminado.ObtenerControlColumna(columna), false, (sendi, argi) =>
                        {
                            if (sendi != null)
                            {
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridProductoTerminado.ObtenerControlColumna(columna)).Text = ((SuperADMINISTRADOR.UI.Core.ArticuloServicio)sendi).Clave;
                                if (!string.IsNullOrEmpty(((VelleLio.Silverlight.Controls.CajaTexto)gridProductoTerminado.ObtenerControlColumna(columna)).Text.Trim()))
                                {
                                    BuscarArticuloCapturadoPT();
                                }
                            }
                        }, "Clave", 0, "", false, "", "");
                        break;

                    case 3:
                        // Requires the selected finished-product row to have an article before F2
                        // is pressed on column 3.
                        var catExistxSuc = new SuperADMINISTRADOR.UI.Compras.PopupExistenciaSucursales(_idEmpresa, ObtenerItemSeleccionadoPT().ArticuloServicio.Clave);
                        catExistxSuc.Closed += (s, a) =>
                        {
                            (((VelleLio.Silverlight.Controls.ComboText)gridProductoTerminado.ObtenerControlColumna(2))).Foco(0);
                        };
                        catExistxSuc.Show();
                        break;
                }
            }

            if (e.Key.Equals(System.Windows.Input.Key.Escape))
            {
                // Escape on column 0 suppresses the next lost-focus lookup.
                if (columna == 0) { _EsBuscarArticuloLostFocus = false; }
            }
        }

        private void gridProductoTerminado_CeldaLostFocus(object sender, EventArgs e)
        {
            int columna = int.Parse((((object[])(sender))[1]).ToString());

            // Uses the same _EsBuscarArticuloLostFocus flag as the inputs grid, since the two
            // grids share it.
            if (columna == 0 && _EsBuscarArticuloLostFocus)
            {
                TerminaEdicionCeldaPT(sender);
            }

            _EsBuscarArticuloLostFocus = true;
        }

        private void gridProductoTerminado_TerminoEdicionRenglon(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Finishes a cell edit in the inputs grid: column 0 triggers the article lookup, and
        /// column 5 validates and copies the order number from column 2.
        /// </summary>
        void TerminaEdicionCelda(object sender)
        {
            // si la columna no es el control en donde se puede buscar el articulo 
            // entonces no habilitamos la lectura de enter en la clave del articulo.
            if ((((object[])(sender))[1]).ToString() == "0" && _buscandoArticulo == false)
            {
                // Runs only when no lookup is already in progress.
                BuscarArticuloCapturado();
            }

            // Column 5 is where the order number in column 2 gets checked and copied to the row.
            if ((((object[])(sender))[1]).ToString() == "5")
            {

                var obj = (System.Windows.UIElement)((object[])(sender))[0];

                // Acts only when the editor is exactly a CajaTexto; any other control type is
                // ignored.
                if (obj.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto)))
                {
                    var txt = (VelleLio.Silverlight.Controls.CajaTexto)obj;

                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        // A blank column-5 value is normalized to "0".
                        txt.Text = "0";
                    }

                    // An order of "0" or blank in column 2 is rejected with an alert.
                    if (((VelleLio.Silverlight.Controls.CajaTexto)this.gridProduccionInsumos.ObtenerControlColumna(2)).Text == "0" ||
                        ((VelleLio.Silverlight.Controls.CajaTexto)this.gridProduccionInsumos.ObtenerControlColumna(2)).Text == "")
                    {
                        // Editing is held as cancelled until the alert is acknowledged, then focus
                        // goes back to column 2 and editing is allowed again. The alert does not
                        // stop this method, so the lines below still run.
                        gridProduccionInsumos.CancelarEdicion = true;
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de Capturar un numero de Orden", VelleLio.Silverlight.Controls.enumTipoAlerta.Aceptar, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno,
                            (Ass, see) =>
                            {
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(2)).Foco(100);
                                gridProduccionInsumos.CancelarEdicion = false;
                            });
                    }


                    // A blank column 2 parses as 0; for text "12" the order is 12. Text that is
                    // not an integer makes int.Parse throw a FormatException.
                    int orden = int.Parse(string.IsNullOrEmpty(((VelleLio.Silverlight.Controls.CajaTexto)this.gridProduccionInsumos.ObtenerControlColumna(2)).Text) ? "0" : ((VelleLio.Silverlight.Controls.CajaTexto)this.gridProduccionInsumos.ObtenerControlColumna(2)).Text);

                    // The same parsed number is stored in both Orden and Clave of the selected
                    // row; with "12" both become 12.
                    ObtenerItemSeleccionado().Orden = orden;
                    ObtenerItemSeleccionado().Clave = orden;
                }
            }
        }

        /// <summary>
        /// Shows the number of rows in the inputs grid. When the list is empty the box keeps
        /// whatever text it had before.
        /// </summary>
        private void CalcularTotales()
        {
            if (gridProduccionInsumos.FuenteDatos != null)
            {
                SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos lstMovtosArticulo = (SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos)gridProduccionInsumos.ObtenerListaDatos();

                // Total Registros
                if (lstMovtosArticulo.Count > 0)
                {
                    txtTotalRegistros.Text = lstMovtosArticulo.Count.ToString();
                }
            }
        }

        private SuperADMINISTRADOR.UI.Core.ProduccionInsumos ObtenerItemSeleccionado()
        {
            // Casts the grid's selected item; any caller dereferencing the result depends on a row
            // being selected.
            return (SuperADMINISTRADOR.UI.Core.ProduccionInsumos)gridProduccionInsumos.ItemSeleccionado;
        }

        /// <summary>
        /// Finishes a cell edit in the finished-product grid: column 0 triggers the article lookup,
        /// and column 2 copies the chosen inventory account into the row.
        /// </summary>
        void TerminaEdicionCeldaPT(object sender)
        {
            // si la columna no es el control en donde se puede buscar el articulo 
            // entonces no habilitamos la lectura de enter en la clave del articulo.
            if ((((object[])(sender))[1]).ToString() == "0" && _buscandoArticulo == false)
            {
                // Runs only when the shared _buscandoArticulo flag shows no lookup in progress.
                BuscarArticuloCapturadoPT();
            }

            // asignamos la cuneta de inventario con base en la descripcion de la misma
            if ((((object[])(sender))[1]).ToString() == "2")
            {
                // The column-2 editor has to be a ComboText for the account to be copied.
                var obj = (System.Windows.UIElement)((object[])(sender))[0];
                if (obj.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                {
                    var cb = (VelleLio.Silverlight.Controls.ComboText)obj;
                    if (cb.SelectedItem != null)
                    {
                        // A selected item whose runtime type is plain System.Object is treated as
                        // the placeholder and skipped.
                        if (((System.Object)cb.SelectedItem).GetType().ToString() != "System.Object") // si no es dummy
                        {
                            // An account object is created only when the row has none, using the
                            // Id read by reflection from the combo item; an existing account keeps
                            // its Id.
                            if (((SuperADMINISTRADOR.UI.Core.ProduccionInsumos)this.gridProductoTerminado.ItemSeleccionado).CuentaInventario == null)
                            {
                                ((SuperADMINISTRADOR.UI.Core.ProduccionInsumos)this.gridProductoTerminado.ItemSeleccionado).CuentaInventario = new SuperADMINISTRADOR.UI.Core.CuentaInventario(
                                    int.Parse(VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Id", cb.SelectedItem, false).ToString()));
                            }
                            ((SuperADMINISTRADOR.UI.Core.ProduccionInsumos)this.gridProductoTerminado.ItemSeleccionado).CuentaInventario.Clave = int.Parse(VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Clave", cb.SelectedItem, false).ToString());
                            ((SuperADMINISTRADOR.UI.Core.ProduccionInsumos)this.gridProductoTerminado.ItemSeleccionado).CuentaInventario.Nombre = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", cb.SelectedItem, false).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts the rows of gridProduccionInsumos and writes to txtTotalRegistros, the same
        /// source and box that CalcularTotales uses.
        /// </summary>
        void CalcularTotalesPT()
        {
            if (gridProduccionInsumos.FuenteDatos != null)
            {
                SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos lstMovtosArticulo = (SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos)gridProduccionInsumos.ObtenerListaDatos();

                // Total Registros
                if (lstMovtosArticulo.Count > 0)
                {
                    txtTotalRegistros.Text = lstMovtosArticulo.Count.ToString();
                }
            }
        }

        private SuperADMINISTRADOR.UI.Core.ProduccionInsumos ObtenerItemSeleccionadoPT()
        {
            // Casts the finished-product grid's selected item.
            return (SuperADMINISTRADOR.UI.Core.ProduccionInsumos)gridProductoTerminado.ItemSeleccionado;
        }

        /// <summary>
        /// Merges both grids into one list, tags each row with its production type, and posts it as
        /// JSON.
        /// </summary>
        private void GuardarProduccionListaInsumos()
        {
            // The inputs grid is disabled before the guard check and is re-enabled only on the
            // empty-list path below.
            this.gridProduccionInsumos.IsEnabled = false;

            // A second click while a save is running is ignored.
            if (_saving == false)
            {
                _saving = true;
                busy_CapturaProductoTerminadoPostProduccion.IsBusy = true;

                // Both data sources are cast to the list type assigned on load.
                var listaInsumos = (SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos)gridProduccionInsumos.FuenteDatos;

                var listaProTer = (SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos)gridProductoTerminado.FuenteDatos;

                var listaGeneral = new SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos();

                foreach (var insumo in listaInsumos)
                {
                    // The type is set on the row objects themselves, so the grids' own rows carry
                    // the tag after this loop.
                    insumo.TipoProductoProduccion = SuperADMINISTRADOR.UI.Core.enumTipoProductoProduccion.Insumos; // Insumos = 1
                    listaGeneral.Add(insumo);
                }

                foreach (var insumo in listaProTer)
                {
                    insumo.TipoProductoProduccion = SuperADMINISTRADOR.UI.Core.enumTipoProductoProduccion.ProductoTerminado; // Producto Terminado = 3
                    listaGeneral.Add(insumo);
                }

                // The request is sent only when at least one row exists across both grids.
                if (listaGeneral.Count > 0)
                {
                    var solicitud = new VelleLio.Silverlight.Base.AjaxRequest()
                    {
                        // Ruta invocacion
                        Uri = "Produccion/SaveProduccionInsumosSL",

                        // Parametros
                        Params = new Dictionary<string, object> { { "listaInsumos", VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(listaGeneral) } },

                        AjaxResponse = (send, ar) =>
                        {
                            // A non-empty response counts as success: the saved-capture file is
                            // deleted, the busy state and _saving are cleared, and the popup
                            // closes.
                            if (!string.IsNullOrEmpty(ar.Result))
                            {
                                VelleLio.Silverlight.Base.IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                                busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                                _saving = false;
                                this.Close();
                            }
                            else
                            {
                                // An empty response shows an alert; busy and _saving are cleared
                                // only once the alert is acknowledged.
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No se pudo guardar/actualizar la lista de Insumos e Control", VelleLio.Silverlight.Controls.enumTipoAlerta.Aceptar, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno,
                                    (dd, tt) =>
                                    {
                                        busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                                        _saving = false;
                                    });
                            }
                        }
                    };

                    solicitud.Request();
                }
                else
                {
                    // With nothing to save, everything that was locked above is released, and no
                    // request is sent.
                    this.gridProduccionInsumos.IsEnabled = true;
                    _saving = false;
                    busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Looks up the article typed in column 0 of the inputs grid and fills the name, the key
        /// and the selected row from the server's answer.
        /// </summary>
        private void BuscarArticuloCapturado()
        {
            // Raised before anything else so that cell-end events arriving meanwhile do not start
            // a second lookup.
            _buscandoArticulo = true;

            // eliminamos espacios al campo de clave
            ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Text = ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Text.Trim();

            // A blank key just clears the flag and returns.
            if (((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Text != "")
            {
                // Key "0" is rejected with an alert; any other key is formatted with the mask and
                // sent to the server.
                if (((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Text != "0" &&
                    ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Text != "")
                {
                    ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Text, _mascaraCapturaClave);

                    // Busy is shown for the duration of the request and cleared in every response
                    // path.
                    busy_CapturaProductoTerminadoPostProduccion.IsBusy = true;
                    var solicitud = new VelleLio.Silverlight.Base.AjaxRequest()
                    {
                        // Ruta invocacion
                        Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",

                        // Parametros
                        Params = new Dictionary<string, object>
                        {
                            { "clave", ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Text },
                            { "empresa", _idEmpresa },
                            { "sucursal", _idSucursal },
                            { "idCliente", 0 },
                            { "esTraspaso", false }
                        },

                        AjaxResponse = (send, ar) =>
                        {
                            // A non-empty response is deserialized as an ArticuloDTO; an empty one
                            // means the key was not found.
                            if (!string.IsNullOrEmpty(ar.Result))
                            {
                                var obj = (SuperADMINISTRADOR.UI.Core.ArticuloDTO)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ArticuloDTO), ar.Result);
                                // The server's key replaces the typed one in column 0, and the
                                // selected row gets the article and its name.
                                if (obj != null)
                                {
                                    ((VelleLio.Silverlight.Controls.Etiqueta)gridProduccionInsumos.ObtenerControlColumna(1)).Text = obj.Nombre;
                                    ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Text = obj.Clave;

                                    ObtenerItemSeleccionado().ArticuloServicio = obj;
                                    ObtenerItemSeleccionado().Nombre = obj.Nombre;

                                    string existencia = "";
                                    if (!string.IsNullOrEmpty(existencia))
                                    {
                                        decimal.Parse(existencia);
                                    }
                                }

                                ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(2)).Foco(0);
                                // Focus moves to column 2 and the flag is cleared whether or not
                                // the deserialized article was null.
                                _buscandoArticulo = false;
                                busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                            }
                            else
                            {
                                // For a key that was not found, focus returns to column 0 after
                                // the alert, and only then is the flag cleared.
                                busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                                // toco alerta
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("La Clave del Artículo/Servicio no existe o no es válida..", VelleLio.Silverlight.Controls.enumTipoAlerta.NoPermitirCaracteres, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno,
                                     (alerta, sw) =>
                                     {
                                         ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Foco(100);
                                         _buscandoArticulo = false;
                                     });
                            }
                        }
                    };

                    // The request is asynchronous, so the method returns before any response
                    // arrives.
                    solicitud.Request();

                    // Forzar Bandera
                    int interval = 1000;
                    // The flag is cleared after one second whether or not the server has answered,
                    // so a slow request cannot block later lookups.
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(interval, (snd, argu) =>
                    {
                        _buscandoArticulo = false;
                    });
                }
                else
                {
                    // With the "0" key the text is not blank, so this invalid-key alert is shown.
                    if (((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Text != "")
                    {
                        busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                        // toco alerta
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("La Clave capturada del Artículo/Servicio no es válida.", VelleLio.Silverlight.Controls.enumTipoAlerta.NoPermitirCaracteres, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno,
                            (ar, sw) =>
                            {
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Foco(100);
                                _buscandoArticulo = false;
                            });
                    }
                    else
                    {
                        busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                        ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(1)).IsEnabled = false;
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe capturar una clave de Artículo/Servicio.", VelleLio.Silverlight.Controls.enumTipoAlerta.NoPermitirCaracteres, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno,
                            (ar, sw) =>
                            {
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).IsEnabled = true;
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridProduccionInsumos.ObtenerControlColumna(0)).Foco(100);
                                _buscandoArticulo = false;
                            });
                    }
                }
            }
            else
            {
                // Reached when the trimmed key is blank.
                _buscandoArticulo = false;
            }
        }

        /// <summary>
        /// Same lookup for the finished-product grid; after a match, focus goes to that grid's
        /// column-2 combo instead of a text box.
        /// </summary>
        private void BuscarArticuloCapturadoPT()
        {
            // Shares the _buscandoArticulo flag with the inputs grid, so a lookup in one grid
            // blocks lookups in the other.
            _buscandoArticulo = true;

            // eliminamos espacios al campo de clave
            ((VelleLio.Silverlight.Controls.CajaTexto)this.gridProductoTerminado.ObtenerControlColumna(0)).Text = ((VelleLio.Silverlight.Controls.CajaTexto)this.gridProductoTerminado.ObtenerControlColumna(0)).Text.Trim();
            if (((VelleLio.Silverlight.Controls.CajaTexto)this.gridProductoTerminado.ObtenerControlColumna(0)).Text != "")
            {
                if (((VelleLio.Silverlight.Controls.CajaTexto)this.gridProductoTerminado.ObtenerControlColumna(0)).Text != "0" &&
                    ((VelleLio.Silverlight.Controls.CajaTexto)this.gridProductoTerminado.ObtenerControlColumna(0)).Text != "")
                {
                    ((VelleLio.Silverlight.Controls.CajaTexto)this.gridProductoTerminado.ObtenerControlColumna(0)).Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(((VelleLio.Silverlight.Controls.CajaTexto)this.gridProductoTerminado.ObtenerControlColumna(0)).Text, _mascaraCapturaClave);

                    busy_CapturaProductoTerminadoPostProduccion.IsBusy = true;
                    var solicitud = new VelleLio.Silverlight.Base.AjaxRequest()
                    {
                        // Ruta invocacion
                        Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",

                        // Parametros
                        Params = new Dictionary<string, object>
                        {
                            { "clave", ((VelleLio.Silverlight.Controls.CajaTexto)this.gridProductoTerminado.ObtenerControlColumna(0)).Text },
                            { "empresa", _idEmpresa },
                            { "sucursal", _idSucursal },
                            { "idCliente", 0 },
                            { "esTraspaso", false }
                        },

                        AjaxResponse = (send, ar) =>
                        {
                            if (!string.IsNullOrEmpty(ar.Result))
                            {
                                var obj = (SuperADMINISTRADOR.UI.Core.ArticuloDTO)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ArticuloDTO), ar.Result);
                                if (obj != null)
                                {
                                    ((VelleLio.Silverlight.Controls.Etiqueta)this.gridProductoTerminado.ObtenerControlColumna(1)).Text = obj.Nombre;
                                    ((VelleLio.Silverlight.Controls.CajaTexto)gridProductoTerminado.ObtenerControlColumna(0)).Text = obj.Clave;

                                    ObtenerItemSeleccionadoPT().ArticuloServicio = obj;
                                    ObtenerItemSeleccionadoPT().Nombre = obj.Nombre;

                                    string existencia = "";
                                    if (!string.IsNullOrEmpty(existencia))
                                    {
                                        decimal.Parse(existencia);
                                    }
                                }

                                ((VelleLio.Silverlight.Controls.ComboText)this.gridProductoTerminado.ObtenerControlColumna(2)).Foco(0);
                                // Flag and busy state are cleared once the response has been
                                // applied.
                                _buscandoArticulo = false;
                                busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                            }
                            else
                            {
                                busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                                // toco alerta
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("La Clave del Artículo/Servicio no existe o no es válida..", VelleLio.Silverlight.Controls.enumTipoAlerta.NoPermitirCaracteres, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno,
                                     (alerta, sw) =>
                                     {
                                         ((VelleLio.Silverlight.Controls.CajaTexto)gridProductoTerminado.ObtenerControlColumna(0)).Foco(100);
                                         _buscandoArticulo = false;
                                     });
                            }
                        }
                    };

                    solicitud.Request();

                    // Forzar Bandera
                    int interval = 1000;
                    // The same one-second fallback that clears the flag in the inputs lookup.
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(interval, (snd, argu) =>
                    {
                        _buscandoArticulo = false;
                    });
                }
                else
                {
                    if (((VelleLio.Silverlight.Controls.CajaTexto)gridProductoTerminado.ObtenerControlColumna(0)).Text != "")
                    {
                        busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                        // toco alerta
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("La Clave capturada del Artículo/Servicio no es válida.", VelleLio.Silverlight.Controls.enumTipoAlerta.NoPermitirCaracteres, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno,
                            (ar, sw) =>
                            {
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridProductoTerminado.ObtenerControlColumna(0)).Foco(100);
                                _buscandoArticulo = false;
                            });
                    }
                    else
                    {
                        busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                        ((VelleLio.Silverlight.Controls.CajaTexto)gridProductoTerminado.ObtenerControlColumna(1)).IsEnabled = false;
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe capturar una clave de Artículo/Servicio.", VelleLio.Silverlight.Controls.enumTipoAlerta.NoPermitirCaracteres, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno,
                            (ar, sw) =>
                            {
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridProductoTerminado.ObtenerControlColumna(0)).IsEnabled = true;
                                ((VelleLio.Silverlight.Controls.CajaTexto)gridProductoTerminado.ObtenerControlColumna(0)).Foco(100);
                                _buscandoArticulo = false;
                            });
                    }
                }
            }
            else
            {
                _buscandoArticulo = false;
            }
        }

        /// <summary>
        /// Loads the stored production list and splits it between the two grids by
        /// TipoProductoProduccion.
        /// </summary>
        private void ObtenerListadeInsumosParaReporte()
        {
            busy_CapturaProductoTerminadoPostProduccion.IsBusy = true;
            var solicitud = new VelleLio.Silverlight.Base.AjaxRequest()
            {
                // Ruta invocacion
                Uri = "Produccion/ObtenerListaProduccionInsumos",

                AjaxResponse = (send, ar) =>
                {
                    // A null, empty or "[]" response counts as no data.
                    if (!string.IsNullOrEmpty(ar.Result) && ar.Result!="[]")
                    {
                        // The full list is deserialized once, then filtered twice.
                        var lstInsumos = (SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos), ar.Result);
                        var lstInsumosDos = new List<SuperADMINISTRADOR.UI.Core.ProduccionInsumos>();

                        //Insumos
                        lstInsumosDos = (from p in lstInsumos
                                         where p.TipoProductoProduccion == SuperADMINISTRADOR.UI.Core.enumTipoProductoProduccion.Insumos
                                         select p).Cast<SuperADMINISTRADOR.UI.Core.ProduccionInsumos>().ToList();

                        // The filtered rows are copied into a ListaProduccionInsumos because both
                        // grids and the save code cast their sources to that type.
                        SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos lstInsumosFinal = new SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos();

                        foreach (var obj in lstInsumosDos)
                        {
                            lstInsumosFinal.Add(obj);
                        }

                        gridProduccionInsumos.FuenteDatos = lstInsumosFinal;

                        // Recounted only after the inputs grid has been given its new source.
                        CalcularTotales();

                        //Producto Terminado
                        lstInsumosDos = (from p in lstInsumos
                                         where p.TipoProductoProduccion == SuperADMINISTRADOR.UI.Core.enumTipoProductoProduccion.ProductoTerminado
                                         select p).Cast<SuperADMINISTRADOR.UI.Core.ProduccionInsumos>().ToList();

                        lstInsumosFinal = new SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos();

                        foreach (var obj in lstInsumosDos)
                        {
                            lstInsumosFinal.Add(obj);
                        }

                        // Rows whose type is neither Insumos nor ProductoTerminado end up in
                        // neither grid.
                        gridProductoTerminado.FuenteDatos = lstInsumosFinal;

                        busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                    }
                    else
                    {
                        // With no data only the inputs grid is reset; the finished-product grid
                        // keeps the source assigned on load.
                        gridProduccionInsumos.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaProduccionInsumos();
                        busy_CapturaProductoTerminadoPostProduccion.IsBusy = false;
                        _buscandoArticulo = false;
                    }
                }
            };

            solicitud.Request();
        }

        /// <summary>
        /// Saves the two account settings and the finished-product article as company- and
        /// branch-scoped configuration entries, then closes the popup.
        /// </summary>
        private void GrabarCuentaInventarioMateriasPrimas()
        {
            var diversos = new SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal();

            // Campo is read by reflection from a PropiedadFiltroReporte property, and Valor comes
            // from the control's Valor.
            diversos.Add(new SuperADMINISTRADOR.UI.Core.ConfiguracionGlobal()
            {
                Campo = this.txtCuentaparaMateriasPrimas.GetType().GetProperty("PropiedadFiltroReporte").GetValue(this.txtCuentaparaMateriasPrimas, null).ToString(),
                Valor = this.txtCuentaparaMateriasPrimas.Valor,
                Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = _idEmpresa },
                Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO() { Id = _idSucursal },
            });

            // The PropertyInfo is taken from the type of txtCuentaparaMateriasPrimas but read on
            // another control, which requires both controls to be instances of a type that
            // declares that property.
            diversos.Add(new SuperADMINISTRADOR.UI.Core.ConfiguracionGlobal()
            {
                Campo = this.txtCuentaparaMateriasPrimas.GetType().GetProperty("PropiedadFiltroReporte").GetValue(this.txtCuentaparaProductoTerminado, null).ToString(),
                Valor = this.txtCuentaparaProductoTerminado.Valor,
                Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = _idEmpresa },
                Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO() { Id = _idSucursal },
            });

            // Same reflective read applied to the article text box.
            diversos.Add(new SuperADMINISTRADOR.UI.Core.ConfiguracionGlobal()
            {
                Campo = this.txtCuentaparaMateriasPrimas.GetType().GetProperty("PropiedadFiltroReporte").GetValue(this.txtArticuloparaProductoTerminado, null).ToString(),
                Valor = this.txtArticuloparaProductoTerminado.Valor,
                Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = _idEmpresa },
                Sucursal = new SuperADMINISTRADOR.UI.Core.SucursalDTO() { Id = _idSucursal },
            });

            var request = new VelleLio.Silverlight.Base.AjaxRequest()
            {

                // Ruta invocacion
                Uri = "Configuracion/GuardarDiversosSL",

                // Parametros
                Params = new Dictionary<string, object> { 
                    { "diversos", VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(diversos) }, 
                    { "bGuardarEmpresaSucursal", true },
                    { "idEmp", _idEmpresa },
                    { "idSuc", _idSucursal } 
                }
            };

            request.AjaxResponse += (s, a) =>
            {
                // The popup closes on any response, without checking the result.
                this.Close();
            };

            request.Request();
        }
    }
}
