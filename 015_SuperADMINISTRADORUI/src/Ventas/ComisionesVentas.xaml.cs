/*
 * A sales-commission report page: the user fills in filter boxes, dates and ordering combos, and
 * these are bound to an rptComisionesVentas object that is the form's data context. On first load
 * the combos are filled and the last parameters used are restored from isolated storage. Printing
 * gathers the filter controls into a where clause and posts the serialized parameters to the
 * server. When the response arrives, the page saves the parameters for next time and, on success,
 * opens a window with the decoded commission list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Ventas.Comisiones;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class ComisionesVentas : PaginaBase
    {
        /// <summary>
        /// Guards against overlapping requests: set when MetodoImprimir starts a request and
        /// cleared only inside its response handler, so further print presses do nothing while one
        /// is pending.
        /// </summary>
        bool _imprimiendo;
        /// <summary>
        /// Makes the Loaded handler's setup run only the first time, so the handlers it attaches to
        /// the parent page and toolbar are not added twice.
        /// </summary>
        bool _loaded;
        Principal _principal;
        /// <summary>
        /// The same file name is read in CargarUltimosTecleados and written after each server
        /// response, so both sides see the same saved parameters.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "ComisionesVentas_rptComisionesVentas.txt";

        public ComisionesVentas(Principal principal)
        {
            InitializeComponent();

            _imprimiendo = false;
            // A single search-service instance is captured by every filter-box lambda below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            _principal = principal;

            //Al finalizar la carga de la página
            _loaded = false;
            this.Loaded += new RoutedEventHandler(ComisionesVentas_Loaded);

            #region Cajas de texto
            // Each filter box passes its key presses to the generic search with its own entity
            // type and the column "Clave"; only the serie box uses "Serie", false and a handler
            // that does nothing.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave"); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave"); };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante, true, null, "Clave"); };
            txtFiltroSerie.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), txtFiltroSerie, false, new EventHandler((aa, ss) => { return; }), "Serie"); };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave"); };
            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda, true, null, "Clave"); };
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true, null, "Clave"); };
            txtFiltroTrabajador.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroTrabajador, true, null, "Clave"); };
            txtFiltroCategoriaArticulo.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoriaArticulo, true, null, "Clave"); };
            txtFiltroTipoArticulo.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(TipoArticulo), txtFiltroTipoArticulo, true, null, "Clave"); };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true, null, "Clave"); };
            // Moving forward out of the last filter box prints, just as the print button does.
            txtFiltroUsuarioElabora.OnControlAdelante += new EventHandler((s, a) => { MetodoImprimir(); });
            #endregion

            #region Ckecks
            // The focus chain runs chkEmpresa, chkSucursal, txtFiltroEmpresa. With the two click
            // handlers, chkSucursal is never left checked while chkEmpresa is unchecked.
            chkEmpresa.ControlSiguiente = chkSucursal;
            chkEmpresa.Click += new EventHandler((s, a) =>
            {
                if (!chkEmpresa.IsChecked)
                    chkSucursal.IsChecked = false;
            });

            chkSucursal.ControlSiguiente = txtFiltroEmpresa;
            chkSucursal.Click += new EventHandler((s, a) =>
            {
                if (chkSucursal.IsChecked)
                    chkEmpresa.IsChecked = true;
            });
            #endregion

            cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);
            
            // Both date pickers re-check the range after every selection.
            cfFechaDesde.FechaSeleccionada += new EventHandler((s, a) => 
            {
                ValidaFechas();
            });
            
            cfFechaHasta.FechaSeleccionada += new EventHandler((s, a) => 
            {
                ValidaFechas();
            });
        }

        /// <summary>
        /// Keeps the range ordered by moving only the end date up to the start date. For example, a
        /// start of the 10th with an end of the 5th sets the end to the 10th. If either date is
        /// null, nothing changes.
        /// </summary>
        private void ValidaFechas()
        {
            if (cfFechaDesde.Fecha != null && cfFechaHasta.Fecha != null)
            {
                if (cfFechaDesde.Fecha.Value > cfFechaHasta.Fecha.Value)
                {
                    cfFechaHasta.Fecha = cfFechaDesde.Fecha.Value;
                }
            }
        }

        private void ComisionesVentas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                //Carga de combos
                CargarCombos();
                CargarUltimosTecleados();

                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "Comisiones Ventas";
                PaginaBase.AyudaPagina = "Ayuda02-06-2Ventas-EntregaComisionesXVtaDevengada.htm";

                // Every toolbar button is hidden and only Configuracion is shown. Without that
                // permission, the whole bar is collapsed.
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, _principal.PermisosUsuario.VerConfiguracion);
                PaginaBase.ObtenerBarraBotones().Visibility = _principal.PermisosUsuario.VerConfiguracion ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler((s, a) =>
                {
                    ComisionesVentasConfiguracion ven = new ComisionesVentasConfiguracion();
                    ven.Show();
                });

                // The preset-print control gets the screen name, the data-bound root and the
                // report type it works with.
                ctrlPredefinidoImp.NombrePantalla = "ComisionesVentas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptComisionesVentas);

                txtNombreReporte.Foco(150);
                _loaded = true;
            }
        }

        private void CargarUltimosTecleados()
        {
            //Leemos que datos fueron grabados
            string resultado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            //Desirializamos los datos si se extrajo algo que no sea null
            rptComisionesVentas _rpt = new rptComisionesVentas() { NombreReporte = "COMISIONES VENTAS", FechaInicio = DateTime.Now, FechaFin = DateTime.Now, Contenido = 1, Orden = 1, OrdenadoPor = 1, OrdenadoPor2 = 2, EstadoSAT = 3 };
            LayoutRoot_Fuente.DataContext = _rpt;

            if (resultado.Trim() != "")
            {
                _rpt = (rptComisionesVentas)JsonManager.ConvertJsonToObject(typeof(rptComisionesVentas), resultado);

                if (_rpt != null)
                {
                    // OrdenadoPor2 has no item with id 0, so a stored 0 becomes 2, "Ninguno".
                    if (_rpt.OrdenadoPor2 == 0)
                        _rpt.OrdenadoPor2 = 2;

                    LayoutRoot_Fuente.DataContext = _rpt;

                    //Para actualizar la opción de despues por
                    cboContenido_ElementoSeleccionado(null, new EventArgs());
                }
            }
        }

        /// <summary>
        /// These ids are the values kept in the report object's fields. cboContenido 3 and
        /// cboEstadoSAT 3 are given special handling in the methods below.
        /// </summary>
        private void CargarCombos()
        {
            AgregarItemCombo(cboContenido, 1, "A totales");
            AgregarItemCombo(cboContenido, 2, "A detalle");
            AgregarItemCombo(cboContenido, 3, "Cantidad Vendida");

            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Vendedor - Tipo Artículo");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Trabajador - Tipo Artículo");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 3, "Supervisor - Tipo Artículo");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 4, "Vendedor - Serie/Folio");

            AgregarItemCombo(cboOrdenadoDespuesPor, 1, "Empresa - Sucursal - Contado - Crédito");
            AgregarItemCombo(cboOrdenadoDespuesPor, 2, "Contado - Crédito");
            
            AgregarItemCombo(cboDespuesPor2, 1, "Supervisor");
            AgregarItemCombo(cboDespuesPor2, 2, "Ninguno");

            AgregarItemCombo(cboEstadoSAT, 1, "Vigentes");
            AgregarItemCombo(cboEstadoSAT, 2, "Cancelados");
            AgregarItemCombo(cboEstadoSAT, 3, "Todos");
        }

        /// <summary>
        /// Quantity mode (3) disables the second ordering combo. Every call also resets that combo
        /// to 2, "Ninguno", including the call made right after saved parameters are restored.
        /// </summary>
        private void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboDespuesPor2.IsEnabled = cboContenido.SelectedId != 3;
            cboDespuesPor2.SelectedId = 2;

            // The selected id is saved, and the list is cleared so AgregarItemCombo builds a new
            // one. Ids 1 and 2 are re-added with mode-dependent labels, and the previous selection
            // is restored by id. For example, in mode 3 id 1 reads "Empresa - Sucursal" and id 2
            // reads "Ninguno".
            int _id = cboOrdenadoDespuesPor.SelectedId;
            cboOrdenadoDespuesPor.ItemsSource = null;
            AgregarItemCombo(cboOrdenadoDespuesPor, 1, cboContenido.SelectedId != 3 ? "Empresa - Sucursal - Contado - Crédito" : "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoDespuesPor, 2, cboContenido.SelectedId != 3 ? "Contado - Crédito" : "Ninguno");
            cboOrdenadoDespuesPor.SelectedId = _id;
        }

        /// <summary>
        /// The list is created on the first add. Id is the value used for selection, and the same
        /// text fills Clave, Nombre and ClaveNombre. Ids are not checked for repeats.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                string filtros = string.Empty, nombrefiltros = string.Empty, _alias = string.Empty, _orderBy = string.Empty;
                IList<object> txtFiltros = new List<object>();

                txtFiltros.Add(txtFiltroEmpresa);
                txtFiltros.Add(txtFiltroSucursal);
                txtFiltros.Add(txtFiltroTipoComprobante);
                txtFiltros.Add(txtFiltroSerie);
                txtFiltros.Add(txtFiltroFolio);
                if (cboEstadoSAT.SelectedId != 3)
                    txtFiltros.Add(cboEstadoSAT);
                txtFiltros.Add(txtFiltroCliente);
                txtFiltros.Add(txtFiltroNivelSocioEconomico);
                txtFiltros.Add(txtFiltroMoneda);
                txtFiltros.Add(txtFiltroVendedor);
                txtFiltros.Add(txtFiltroTrabajador);
                txtFiltros.Add(txtFiltroCategoriaArticulo);
                txtFiltros.Add(txtFiltroTipoArticulo);
                txtFiltros.Add(txtFiltroUsuarioElabora);

                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                // The where clause is built from the listed controls in the order they were added,
                // using the alias "vd".
                sig.ObtenerFiltros(out filtros, out nombrefiltros, "rptComisionesVentas", string.Empty, string.Empty, txtFiltros, true, "vd", string.Empty, false, 0, string.Empty, false, false, false);
                // The replacements match the exact text ObtenerFiltros writes for the state
                // combo's labels. If that text differs, the label condition stays in the clause
                // unchanged.
                filtros = filtros.Replace(@"vd.Venta.Estado = 'Vigentes'", " (vd.Venta.Estado = 1 or (TotalComprobante > 0 and vd.Venta.Estado = 1)) ");
                filtros = filtros.Replace(@"vd.Venta.Estado = 'Cancelados'", @"vd.Venta.Estado = 0 ");

                // This is the same object the form is bound to, so the user's edits are already in
                // it. StrWhere and RangoFechas are added before it is serialized.
                rptComisionesVentas _rpt = (rptComisionesVentas)LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = filtros;
                _rpt.RangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                busy_comisiones_ventas.IsBusy = true;
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Ventas/GuardarParametrosComisionesVentas";
                ajax.Params = new Dictionary<string, object>() { { "objParametros", JsonManager.ConvertObjectToJSON(_rpt) } };

                // Runs for every response: it clears the guard, stops the busy indicator and opens
                // the report viewer before looking at the result.
                ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    _imprimiendo = false;
                    busy_comisiones_ventas.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                    // The parameters are saved before success is checked, so the next load
                    // restores them even when the server reports failure.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);

                    ServerResult ob = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // On success, the message holds Base64-encoded JSON for the commission list,
                    // which is shown in a new window. On failure, nothing further is shown.
                    if (ob.success)
                    {
                        string resultado = Security.Base64Decode(ob.message);
                        ListaComisionVenta l = (ListaComisionVenta)JsonManager.ConvertJsonToObject(typeof(ListaComisionVenta), resultado);
                        ComisionesVentasGenerar _generar = new ComisionesVentasGenerar(l);
                        _generar.Show();
                    }
                });
                // The request is sent only after the response handler is attached.
                ajax.Request();
            }
        }

        /// <summary>
        /// Replacing the principal later does not affect the toolbar, because its permissions are
        /// read only during the first Loaded.
        /// </summary>
        public Principal Principal { get { return _principal; } set { _principal = value; } }
        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia on every access. The
        /// result is not cached.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
    }
}
