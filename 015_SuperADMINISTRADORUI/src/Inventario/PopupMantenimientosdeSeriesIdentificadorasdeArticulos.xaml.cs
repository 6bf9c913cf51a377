/*
 * Loads the identified series for one company, branch and article from
 * "Inventarios/ObtenerSeriesDisponibles" and shows them in an editable grid. Saving posts the
 * grid's rows to "Inventarios/GuardarActualizarListadeSeries". Pressing Enter, running the F2
 * search or picking from the catalog in txtArticuloClave all lead to
 * CargadeSeriesResgitradosPorEmpresaSucursalArticulo. That method reads the company and branch
 * from the two combos, which also feed the article catalog. The Grabar and Cancelar handlers set
 * _fueAceptar and _cerrandoConlaCruz. The Closed handler reads these flags, with _esSoloConsulta,
 * to choose what it passes through CerrarListaSeriesdeArticulos.
 */
namespace SuperADMINISTRADOR.UI.Inventario
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Servicios;
    public partial class PopupMantenimientosdeSeriesIdentificadorasdeArticulos
    {
        /// <summary>
        /// Raised only from the Closed handler, and only when it has a subscriber; the sender is
        /// either a ListaArticuloIdentificado or null.
        /// </summary>
        public event EventHandler CerrarListaSeriesdeArticulos;
        private const int _gridColumnaCuentaInventario = 0;
        /// <summary>
        /// Holds the article key last loaded; the export file name and the fieldset captions use
        /// it.
        /// </summary>
        private string ClaveArticulo = string.Empty;
        private string _otrosArticulos = string.Empty;
        private string _claveArticulo = string.Empty;
        /// <summary>
        /// Starts as true, so any close that does not pass through Grabar counts as a cancel in the
        /// Closed handler.
        /// </summary>
        private bool _cerrandoConlaCruz = true;
        private int IdEmpresa;
        private int IdSucursal;
        /// <summary>
        /// Reset to 0 on every load and sent as claveCuentaInventario.
        /// </summary>
        private int ClaveCuentaInventario;
        /// <summary>
        /// Set only by Grabar; the Closed handler reports data only when it is true.
        /// </summary>
        private bool _fueAceptar;
        /// <summary>
        /// When true, the Closed handler returns the selected row instead of the grid list.
        /// </summary>
        private bool _esSoloConsulta;
        /// <summary>
        /// Collects each row the grid hands over after deleting it.
        /// </summary>
        private List<ArticuloIdentificado> ListaSeriesEliminar = new List<ArticuloIdentificado>();
        /// <summary>
        /// Becomes true inside the F2 search callback; while it is true, further F2 presses skip
        /// starting a search.
        /// </summary>
        bool buscandoArt = false;
        /// <summary>
        /// True from a catalog selection until the load response arrives, so the Enter key that
        /// confirms the catalog choice does not start a second load.
        /// </summary>
        bool _buscando = false;

        /// <summary>
        /// Inicializar componentes
        /// </summary>
        public PopupMantenimientosdeSeriesIdentificadorasdeArticulos(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            this.IdEmpresa = idEmpresa;
            this.IdSucursal = idSucursal;
            this.Loaded += this.PopupMantenimientosdeSeriesIdentificadorasdeArticulos_Loaded;
            // FormComplete applies the constructor's company and branch to the combos and loads
            // the article catalog.
            this.PopupBase.RequestManager.FormComplete += this.RequestManager_FormComplete;
            //Carga las series del articulo al presionar enter, F2 o seleccionar del catalogo
            this.txtArticuloClave.CajaTexto_KeyDown += this.txtArticuloClave_CajaTexto_KeyDown;
            this.txtArticuloClave.CajaTexto_SeleccionListaCatalogo += this.txtArticuloClave_CajaTexto_SeleccionListaCatalogo;

            this.btnExportarXls.MouseLeftButtonDown += this.btnExportarXls_MouseLeftButtonDown;
            this.btnCancelar.MouseLeftButtonDown += this.btnCancelar_MouseLeftButtonDown;
            this.btnGrabar.MouseLeftButtonDown += this.btnGrabar_MouseLeftButtonDown;
            //Rejillas
            this.gridSeriesdeArticulosInventario.RenglonClic += this.gridSeriesdeArticulosInventario_RenglonClic;
            this.Closed += this.PopupMantenimientosdeSeriesIdentificadorasdeArticulos_Closed;
            this.Closing += this.PopupMantenimientosdeSeriesIdentificadorasdeArticulos_Closing;
            this.gridSeriesdeArticulosInventario.FinEdicionCelda += this.gridSeriesdeArticulosInventario_FinEdicionCelda;
            this.gridSeriesdeArticulosInventario.InicioEdicion += this.gridSeriesdeArticulosInventario_InicioEdicion;
            this.gridSeriesdeArticulosInventario.FinEdicionRenglon += this.gridSeriesdeArticulosInventario_FinEdicionRenglon;
            this.gridSeriesdeArticulosInventario.EditorKeyDown += this.gridSeriesdeArticulosInventario_EditorKeyDown;
            // Deleting is enabled so that AntesEliminarRegistro can intercept it, show a notice
            // and reload from the server.
            gridSeriesdeArticulosInventario.PuedeEliminarRenglon = true;
            this.gridSeriesdeArticulosInventario.AntesEliminarRegistro += this.gridSeriesdeArticulosInventario_AntesEliminarRegistro;
            this.gridSeriesdeArticulosInventario.DespuesEliminarRegistro += this.gridSeriesdeArticulosInventario_DespuesEliminarRegistro;
        }

        void txtArticuloClave_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
            _buscando = true;
            // The sender is an object array whose element 1 holds the chosen key; the load method
            // still re-reads txtArticuloClave.Valor.
            ClaveArticulo = txtArticuloClave.Text = ((object[])sender)[1].ToString();
            CargadeSeriesResgitradosPorEmpresaSucursalArticulo();
        }

        void gridSeriesdeArticulosInventario_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            // The sender is the deleted ArticuloIdentificado row.
            ListaSeriesEliminar.Add((ArticuloIdentificado)sender);
        }

        void gridSeriesdeArticulosInventario_AntesEliminarRegistro(object sender, EventArgs e)
        {
            // On Aceptar, the series are reloaded with the same balance filter as
            // chkSoloSeriesConSaldo, so the grid is refilled from the server.
            CajaAlerta.Mostrar("La opción de eliminar no esta pormitida en este pantalla",
                   enumTipoAlerta.Aviso,
                   enumTipoSecuenciaBotones.Aceptar,
                   (s, a) =>
                   {
                       if (chkSoloSeriesConSaldo.IsChecked == true)
                           CargadeSeriesResgitradosPorEmpresaSucursalArticulo(true);
                       else
                           CargadeSeriesResgitradosPorEmpresaSucursalArticulo();
                   },
                   "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
        }

        void btnGrabar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marked before Close so the Closed handler knows the window was accepted.
            _fueAceptar = true;
            // ObtenerListaDatos is called only when the grid has a data source; otherwise the list
            // is null and the loop runs over an empty list.
            var ListaSeries = gridSeriesdeArticulosInventario.FuenteDatos != null
                ? (ListaArticuloIdentificado)gridSeriesdeArticulosInventario.ObtenerListaDatos()
                : null;
            // Rows with no company, branch or article get them from the current combos and text
            // box, so every row sent carries all three.
            foreach (var item in ListaSeries ?? new ListaArticuloIdentificado())
            {
                if (item.Empresa == null)
                    item.Empresa = new EmpresaDTO { Id = cboEmpresas.SelectedId };

                if (item.Sucursal == null)
                    item.Sucursal = new SucursalDTO { Id = cboSucursales.SelectedId };

                if (item.ArticuloServicio == null)
                    item.ArticuloServicio = new ArticuloDTO { Clave = txtArticuloClave.Text };
            }
            if (ListaSeries != null)
            {
                if (ListaSeries.Count > 0)
                {
                    // The save request is issued and the window closes right away; the response
                    // handler does nothing and nothing waits for it.
                    new AjaxRequest
                    {
                        Uri = "Inventarios/GuardarActualizarListadeSeries",
                        Params = new Dictionary<string, object> { { "lista", JsonManager.ConvertObjectToJSON(ListaSeries) } },
                        AjaxResponse = (s, a) => { }
                    }.Request(null, null);

                    // Every branch clears _cerrandoConlaCruz before closing, so the Closed handler
                    // treats a Grabar close as accepted even when there was nothing to save.
                    _cerrandoConlaCruz = false;
                    Close();
                }
                else
                {
                    _cerrandoConlaCruz = false;
                    Close();
                }
            }
            else
            {
                _cerrandoConlaCruz = false;
                Close();
            }
        }

        void btnCancelar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Cancel keeps the close-button meaning, so the Closed handler passes null.
            _cerrandoConlaCruz = true;
            Close();
        }

        /// <summary>
        /// RequestManager_FormComplete
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Runs once the form is ready: the combos and the article catalog take the ids from
            // the constructor, the busy indicator is cleared and focus goes to the company combo.
            cboEmpresas.SelectedId = IdEmpresa;
            cboSucursales.SelectedId = IdSucursal;
            this.txtArticuloClave.IdEmpresa = this.IdEmpresa;
            this.txtArticuloClave.IdSucursal = this.IdSucursal;
            this.txtArticuloClave.CargarCatalogo();
            busy_pagos_comprobante.IsBusy = false;
            cboEmpresas.Foco(100);
        }

        /// <summary>
        /// txtArticuloClave_CajaTexto_KeyDown
        /// </summary>
        void txtArticuloClave_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            //Busca un Articulo cuando da enter 
            if (e.Key == Key.Enter)
            {
                // A load starts only when the catalog dropdown is closed and no catalog-triggered
                // load is still pending.
                if (txtArticuloClave.IsOpen == false && _buscando == false)
                {
                    ClaveArticulo = txtArticuloClave.Valor.ToString();
                    CargadeSeriesResgitradosPorEmpresaSucursalArticulo();
                }
            }
            else if (e.Key == Key.F2)
            {
                if (buscandoArt == false)
                {
                    // Opens the generic search for ArticuloServicio bound to txtArticuloClave. Its
                    // callback sets buscandoArt, then after a one-shot 1500 timer reads Valor and
                    // loads the series.
                    var servicioBusquedaArticulos = new ServiciosBusquedaGenerica();
                    servicioBusquedaArticulos.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), txtArticuloClave, buscandoArt, (ss, aa) =>
                    {
                        buscandoArt = true;
                        Tools.TimerUnaSolaVez(1500, (aaa, sss) =>
                        {
                            ClaveArticulo = txtArticuloClave.Valor.ToString();
                            CargadeSeriesResgitradosPorEmpresaSucursalArticulo();
                        });
                    });
                }
            }
        }

        /// <summary>
        /// No handling on Closing; the close is never cancelled here.
        /// </summary>
        void PopupMantenimientosdeSeriesIdentificadorasdeArticulos_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        void btnExportarXls_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Exports only when the grid has a data source with at least one row; otherwise an
            // alert is shown and focus returns to the export button.
            if (gridSeriesdeArticulosInventario.FuenteDatos != null
                && ((ListaArticuloIdentificado)gridSeriesdeArticulosInventario.FuenteDatos).Count > 0)
            {
                // hh is the 12-hour clock, so 15:05:09 gives "030509". For key A1 the name starts
                // "SeriesdeArticulos de Inventario del Producto [ A1 ] Al " followed by ddMMyyyy,
                // "-" and that time.
                var nombreArchivo = "SeriesdeArticulos de Inventario del Producto [ " + ClaveArticulo + " ] Al "
                    + System.DateTime.Now.ToString("ddMMyyyy") + "-" + System.DateTime.Now.ToString("hhmmss");
                gridSeriesdeArticulosInventario.Exportar(nombreArchivo);
            }
            else
            {
                CajaAlerta.Mostrar("No hay SeriesdeArticulos que exportar",
                                  enumTipoAlerta.Aviso,
                                  enumTipoSecuenciaBotones.Aceptar,
                                 (se, ar) => { this.btnExportarXls.Foco(); },
                                  "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
            }
        }

        void gridSeriesdeArticulosInventario_RenglonClic(object sender, EventArgs e)
        {
        }

        void gridSeriesdeArticulosInventario_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Refreshes the record count after each row edit.
            CalcularTotales();
        }

        void gridSeriesdeArticulosInventario_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // The grid passes the editor's column index as the sender.
            int columna = (int)sender;
            if (e.Key.Equals(Key.F9))
            {
                switch (columna)
                {
                    // F9 in column 6 ends the row edit and recounts. If the selected index has
                    // reached the total number of records, focus moves to Grabar.
                    case 6:
                        var totalRegistros = gridSeriesdeArticulosInventario.ObtenerTotalRegistros();
                        var registroactual = gridSeriesdeArticulosInventario.IndiceSeleccionado;

                        if (registroactual >= totalRegistros)
                        {
                            btnGrabar.Foco();
                        }
                        gridSeriesdeArticulosInventario.FinalizarEdicionRenglon(true);
                        CalcularTotales();
                        break;
                }
            }
        }


        void gridSeriesdeArticulosInventario_InicioEdicion(object sender, EventArgs e)
        {
            ((ComboText)gridSeriesdeArticulosInventario.ObtenerControlColumna(0)).Foco();
            CalcularTotales();
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // SelectedId 0 means no company. The branches are reloaded with the filter
            // "entidad.Empresa.Id=<id>". If no branch ends up selected, the stored IdSucursal is
            // tried; if that still gives 0, the first branch is selected and focused.
            if (cboEmpresas.SelectedId != 0)
            {
                IdEmpresa = cboEmpresas.SelectedId;
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, new EventHandler((s, a) =>
                {
                    if (cboSucursales.SelectedId == 0)
                    {
                        cboSucursales.SelectedId = this.IdSucursal;
                        if (cboSucursales.SelectedId == 0)
                        {
                            cboSucursales.Foco(10);
                            cboSucursales.SeleccionarPrimerItem();
                        }
                    }
                }));
            }
        }

        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Points the article catalog at the chosen company and branch and reloads it, so
            // article keys match the current pair.
            if (cboSucursales.SelectedId != 0)
            {
                IdSucursal = cboSucursales.SelectedId;
                this.txtArticuloClave.IdEmpresa = this.cboEmpresas.SelectedId;
                this.txtArticuloClave.IdSucursal = this.cboSucursales.SelectedId;
                this.txtArticuloClave.CargarCatalogo();
            }
        }

        void gridSeriesdeArticulosInventario_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCelda(sender);
        }

        void PopupMantenimientosdeSeriesIdentificadorasdeArticulos_Closed(object sender, EventArgs e)
        {
            // Only these two lists exist; a cancel, a missing selection or a close-button close in
            // query mode passes null as the sender.
            var listaSeries = new ListaArticuloIdentificado();
            var lista = new ListaArticuloIdentificado();
            if (CerrarListaSeriesdeArticulos != null)
            {
                // In edit mode only _fueAceptar matters. In query mode a Grabar close passes the
                // selected row wrapped in a list.
                if (_esSoloConsulta == false)
                {
                    if (_fueAceptar == true)
                    {
                        if (gridSeriesdeArticulosInventario.FuenteDatos != null)
                            listaSeries = gridSeriesdeArticulosInventario.ObtenerListaDatos();
                        foreach (var item in listaSeries)
                        {

                        }

                        CerrarListaSeriesdeArticulos(lista, new EventArgs());
                    }
                    else
                    {
                        CerrarListaSeriesdeArticulos(null, new EventArgs());
                    }
                }
                else
                {
                    if (_cerrandoConlaCruz == false)
                    {
                        var seriesArticuloSeleccionado = ObtenerItemSeleccionado();

                        if (seriesArticuloSeleccionado != null)
                        {
                            lista.Add(seriesArticuloSeleccionado);
                            CerrarListaSeriesdeArticulos(lista, new EventArgs());
                        }
                        else
                        {
                            CerrarListaSeriesdeArticulos(null, new EventArgs());
                        }
                    }
                    else
                    {
                        CerrarListaSeriesdeArticulos(null, new EventArgs());
                    }
                }
            }
        }

        void PopupMantenimientosdeSeriesIdentificadorasdeArticulos_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Re-applies the stored ids on load, clears the busy indicator, and makes the branch
            // combo follow the company combo in focus order.
            cboSucursales.SelectedId = IdSucursal;
            cboEmpresas.SelectedId = IdEmpresa;

            busy_pagos_comprobante.IsBusy = false;
            this.cboEmpresas.ControlSiguiente = this.cboSucursales;
            // The help page is set only when PopupBase is present.
            if (PopupBase != null)
                this.PopupBase.AyudaPagina = "Ayuda04-19Inventarios-MantenimientoSeriesArticulos.htm";
        }

        private void CargadeSeriesResgitradosPorEmpresaSucursalArticulo(bool soloConSaldo = false)
        {
            // Reads the company, branch and article from the controls on every call, so callers
            // pass only the balance filter.
            IdEmpresa = cboEmpresas.SelectedId;
            IdSucursal = cboSucursales.SelectedId;
            ClaveCuentaInventario = 0;
            ClaveArticulo = txtArticuloClave.Valor.ToString();

            FieldSetArticulo.Etiqueta = "Cargando Series registrados del Artículo [ " +
                (ClaveArticulo) + " ] ";
            // soloConSaldo true sends tipoSaldo 2; otherwise 1 is sent.
            var tipoSaldo = 1;
            if (soloConSaldo)
                tipoSaldo = 2;
            new AjaxRequest
            {
                Uri = "Inventarios/ObtenerSeriesDisponibles",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa", IdEmpresa},
                    {"idSucursal", IdSucursal},
                    {"claveCuentaInventario", ClaveCuentaInventario},
                    {"claveArticulo", ClaveArticulo},
                    {"tipoSaldo", tipoSaldo}
                },
                AjaxResponse = (s, a) =>
                {
                    // Clearing _buscando lets Enter start loads again.
                    _buscando = false;
                    // The capture types are set before any data is bound, on every response.
                    gridSeriesdeArticulosInventario.TipoEntidadCaptura =
                        typeof(ArticuloIdentificado);
                    gridSeriesdeArticulosInventario.TipoEntidadCapturaLista =
                        typeof(ListaArticuloIdentificado);

                    // An empty response leaves the grid, the count and the "Cargando" caption as
                    // they were.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var listaSeries = new ListaArticuloIdentificado();

                        listaSeries = (ListaArticuloIdentificado)JsonManager.ConvertJsonToObject(
                            typeof(ListaArticuloIdentificado), a.Result);
                        // With rows, the legends are hidden, the grid is bound, the count is shown
                        // and editing starts at position 1.
                        if (listaSeries.Count > 0)
                        {
                            this.lblLeyenda.Visibility = Visibility.Collapsed;
                            this.lblLeyendados.Visibility = Visibility.Collapsed;
                            FieldSetArticulo.Etiqueta = "Series registrados del Articulo [ " +
                                  (ClaveArticulo) + " ] ";
                            gridSeriesdeArticulosInventario.FuenteDatos = listaSeries;
                            txtTotalRegistros.Text = listaSeries.Count.ToString();
                            gridSeriesdeArticulosInventario.IniciarEdicion(1);
                        }
                        else
                        {
                            // With zero rows the grid keeps its previous data source; the legends
                            // are shown and focus goes to Grabar.
                            FieldSetArticulo.Etiqueta = "No hay Series registrados del Articulo [ " +
                               (ClaveArticulo) + " ] ";
                            this.lblLeyenda.Visibility = Visibility.Visible;
                            this.lblLeyendados.Visibility = Visibility.Visible;
                            btnGrabar.Foco();
                        }
                    }
                }
            }.Request(null, null);
        }


        private void TerminaEdicionCelda(object sender)
        {
            #region Columna Combo Cuenta Inventario
            // The sender is an object array holding the editor control and the column index as
            // text. Column "0" is the inventory-account combo; items whose runtime type is exactly
            // System.Object are skipped.
            if (((object[])sender)[1].ToString() == "0")
            {
                var obj = (UIElement)((object[])sender)[0];
                if (obj.GetType().Equals(typeof(ComboText)))
                {
                    var cboTipoCuentaInventario = (ComboText)obj;
                    if (cboTipoCuentaInventario.SelectedItem != null)
                        if (cboTipoCuentaInventario.SelectedItem.GetType().ToString() != "System.Object")
                        {
                            // When the row has a MovimientoInventarioDetalle, the account is
                            // created there if missing and its Id and Clave are overwritten.
                            // Otherwise the row's own account is set only if it has none, and
                            // FechaEntrada is stamped.
                            if (ObtenerItemSeleccionado().MovimientoInventarioDetalle != null)
                            {
                                if (ObtenerItemSeleccionado().MovimientoInventarioDetalle.CuentaInventario == null)
                                {
                                    // Id and Clave are read by property name from the combo item
                                    // and parsed with Int32.Parse.
                                    ObtenerItemSeleccionado().MovimientoInventarioDetalle.CuentaInventario = new CuentaInventario(Int32.Parse(Tools.ObtenerValorPropiedad("Id", cboTipoCuentaInventario.SelectedItem, false).ToString()));
                                    ObtenerItemSeleccionado().MovimientoInventarioDetalle.CuentaInventario.Clave = Int32.Parse(Tools.ObtenerValorPropiedad("Clave", cboTipoCuentaInventario.SelectedItem, false).ToString());
                                }
                                ObtenerItemSeleccionado().MovimientoInventarioDetalle.CuentaInventario.Id = Int32.Parse(Tools.ObtenerValorPropiedad("Id", cboTipoCuentaInventario.SelectedItem, false).ToString());
                                ObtenerItemSeleccionado().MovimientoInventarioDetalle.CuentaInventario.Clave = Int32.Parse(Tools.ObtenerValorPropiedad("Clave", cboTipoCuentaInventario.SelectedItem, false).ToString());
                            }
                            else if (ObtenerItemSeleccionado().CuentaInventario == null)
                            {
                                ObtenerItemSeleccionado().CuentaInventario = new CuentaInventario(Int32.Parse(Tools.ObtenerValorPropiedad("Id", cboTipoCuentaInventario.SelectedItem, false).ToString()));
                                ObtenerItemSeleccionado().CuentaInventario.Clave = Int32.Parse(Tools.ObtenerValorPropiedad("Clave", cboTipoCuentaInventario.SelectedItem, false).ToString());
                                ObtenerItemSeleccionado().FechaEntrada = DateTime.Now;
                            }
                        }
                }
            }
            #endregion

            #region Columna Costo Promedio
            // Column 5: an empty editor becomes "0" before recounting.
            if (((object[])sender)[1].ToString() == "5")//Columna de CostoPromedio
            {
                var obj = (UIElement)((object[])sender)[0];
                if (obj.GetType().Equals(typeof(CajaTexto)))
                {
                    var txtCambio = (CajaTexto)obj;

                    if (String.IsNullOrEmpty(txtCambio.Text))
                    {
                        txtCambio.Text = "0";
                    }
                    CalcularTotales();
                }
            }
            #endregion

            #region Columna Cantidad Absorber
            // Column 6: an empty editor becomes "0". The detail's article is filled from the
            // trimmed text box if absent, and focus moves to Grabar once the selected index
            // reaches the record total.
            if (((object[])sender)[1].ToString() == "6")//Columna de CantidadAbsorver
            {
                var obj = (UIElement)((object[])sender)[0];
                if (obj.GetType().Equals(typeof(CajaTexto)))
                {
                    var txtCantidadAbsorber = (CajaTexto)obj;

                    if (String.IsNullOrEmpty(txtCantidadAbsorber.Text))
                    {
                        txtCantidadAbsorber.Text = "0";
                    }
                    if (ObtenerItemSeleccionado().MovimientoInventarioDetalle.ArticuloServicio == null)
                        ObtenerItemSeleccionado().MovimientoInventarioDetalle.ArticuloServicio =
                            new ArticuloDTO { Clave = txtArticuloClave.Text.Trim() };

                    CalcularTotales();
                    var totalRegistros = gridSeriesdeArticulosInventario.ObtenerTotalRegistros();
                    var registroactual = gridSeriesdeArticulosInventario.IndiceSeleccionado;

                    if (registroactual >= totalRegistros)
                    {
                        btnGrabar.Foco();
                    }
                }
            }
            #endregion
        }

        private void CalcularTotales()
        {
            // The count is written only when the grid list has rows; with zero rows the previous
            // text stays.
            if (gridSeriesdeArticulosInventario.FuenteDatos != null)
            {
                var Lista = (ListaArticuloIdentificado)gridSeriesdeArticulosInventario.ObtenerListaDatos();

                if (Lista.Count > 0)
                {
                    txtTotalRegistros.Text = Lista.Count.ToString();
                }
            }
        }

        private ArticuloIdentificado ObtenerItemSeleccionado()
        {
            // Casts the grid's selected item; gives null when nothing is selected.
            return (ArticuloIdentificado)gridSeriesdeArticulosInventario.ItemSeleccionado;
        }

        private void txtTotalCantidadUltimoMovimiento_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void chkSoloSeriesConSaldo_Click(object sender, EventArgs e)
        {
            // Toggling the checkbox reloads the current article with the matching balance filter.
            if (chkSoloSeriesConSaldo.IsChecked == true)
                CargadeSeriesResgitradosPorEmpresaSucursalArticulo(true);
            else
                CargadeSeriesResgitradosPorEmpresaSucursalArticulo();
        }
    }
}
