using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.ViewModels;

using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class DiariodeVentas
    {
        /// <summary>
        /// Set at the end of the first Loaded run so the setup there runs once, even if Loaded is
        /// raised again for the same instance.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Looks up the enclosing PaginaBase on every access through
        /// AdministradorPersistencia.ObtenerPadre rather than caching it; the result can be null
        /// when no such ancestor exists, which is why the Loaded handler tests it before wiring
        /// buttons.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase) AdministradorPersistencia.ObtenerPadre (typeof (PaginaBase), this, ""); }
        }

        /// <summary>
        /// Isolated-storage file holding the JSON of the last bound rptDiariodeVentas; Imprimir
        /// writes it after each server reply and CargarUltimoTeclado reads it on load.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "DiariosNetas_rptDiarioVentas.txt";
        /// <summary>
        ///     Constructor
        /// </summary>
        public DiariodeVentas()
        {
            // Must run before any handler below is attached, because it creates the named controls
            // the rest of the constructor uses.
            InitializeComponent ();

            _loaded = false;

            // Work that needs the host page, the toolbar and the server is deferred to the Loaded
            // handler; only event wiring happens in the constructor.
            this.Loaded += DiariodeVentas_Loaded;

            // One printing-services instance captured by the lambdas below; it builds the
            // narrowing where text for the Sucursal, Serie, Vendedor, Trabajador and
            // UsuarioElabora searches.
            ServiciosImpresionGenerica _serviciosimpresion = new ServiciosImpresionGenerica ();

            // One search service shared by every filter box; each handler passes it the pressed
            // key, the entity type to look up and the box that receives the choice.
            ServiciosBusquedaGenerica _busqueda = new ServiciosBusquedaGenerica ();

            // Re-evaluates the category box's visibility when focus moves on from it, using the
            // same contenido rule as the Loaded handler.
            txtFiltroCategoria.OnControlAdelante += txtFiltroCategoria_OnControlAdelante;
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(Empresa), txtFiltroEmpresa);
            txtFiltroProyecto.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(Proyecto), txtFiltroProyecto);
            txtFiltroTipoNotaCredito.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda(a.Key, typeof(TipoNotaCredito), txtFiltroTipoNotaCredito);
            txtVehiculo.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(Vehiculo), txtVehiculo);
            // The line search passes extra arguments and a fixed where clause, so only lines with
            // NumeroNivel = 1 are offered.
            txtFiltroLinea.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(Linea), txtFiltroLinea, true, null, "LineaImpresion", 1,
                                           " where obj.NumeroNivel = 1 ");
            txtFiltroDepartamento.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda(a.Key, typeof(DepartamentoCliente), txtFiltroDepartamento);

            // Sucursal lookups are narrowed to the chosen empresa: the filter built from
            // txtFiltroEmpresa names the report field Venta.Empresa.Clave, and the Replace changes
            // it to obj.Empresa.Clave so it fits the search query's alias.
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                string _campoTabla;
                string _campoFiltro;

                // Rebuilt on every key press so the narrowing reflects whatever the empresa box
                // holds at that moment.
                IList<object> _controlesFiltros = new List<object>();
                _controlesFiltros.Add (txtFiltroEmpresa);

                // Only the first out value is used; _campoFiltro is discarded here.
                _serviciosimpresion.ObtenerFiltros (out _campoTabla, out _campoFiltro, "rptDiarioCompras", "", "",
                                                    _controlesFiltros);
                _campoTabla = _campoTabla.Replace ("Venta.Empresa.Clave", "obj.Empresa.Clave");

                // The rewritten where text goes in as the last argument, with "Clave" and 0 as the
                // other extra arguments.
                _busqueda.FiltrarBusqueda (
                    a.Key, typeof(Sucursal), txtFiltroSucursal, true, null,
                    "Clave", 0, _campoTabla);
            };

            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante);
            // Serie lookups are narrowed by both empresa and sucursal, so two report field paths
            // are rewritten to the obj alias before the search runs.
            txtFiltroSerie.CajaTexto_KeyDown += (s, a) =>
            {
                string _campoTabla;
                string _campoFiltro;

                IList<object> _controlesFiltros = new List<object>();
                _controlesFiltros.Add (txtFiltroEmpresa);
                _controlesFiltros.Add (txtFiltroSucursal);

                _serviciosimpresion.ObtenerFiltros (out _campoTabla, out _campoFiltro, "rptDiarioCompras", "", "",
                                                    _controlesFiltros);
                _campoTabla = _campoTabla.Replace ("Venta.Empresa.Clave", "obj.Empresa.Clave");
                _campoTabla = _campoTabla.Replace ("Venta.Sucursal.Clave", "obj.Sucursal.Clave");

                // Unlike the other searches this passes false and an empty callback instead of
                // true and null, with "Serie" as the field argument.
                _busqueda.FiltrarBusqueda (
                    a.Key, typeof(SerieFolioDocumento), txtFiltroSerie, false, (aa, ss) => { }, "Serie", 0, _campoTabla);
            };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(Cliente), txtFiltroCliente);
            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(Moneda), txtFiltroMoneda);
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(CategoriaArticulo), txtFiltroCategoria);
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(CuentaVenta), txtFiltroCuenta);
            txtFiltroAtendio.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(Usuario), txtFiltroAtendio);
            txtFiltroGrupoTipoCliente.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(GrupoTipo), txtFiltroGrupoTipoCliente);
            txtFiltroClaseArticulo.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(ClaseArticulo), txtFiltroClaseArticulo);
            // Both date boxes fall back to today when left empty, so Imprimir can read
            // Fecha.Value.
            cfFechaDesde.LostFocus += new RoutedEventHandler (cfFechaDesde_LostFocus);
            cfFechaHasta.LostFocus += new RoutedEventHandler (cfFechaHasta_LostFocus);
            // The two red-invoice check boxes exclude each other; their click handlers are below.
            SoloFacturasCanceRojo.Click += SoloFacturasCanceRojo_Click;
            chkNoMostrarFacturasEnrojo.Click += chkNoMostrarFacturasEnrojo_Click;
            // Menor, Igual and Mayor act as one radio group choosing the comparison applied to the
            // total filter in Imprimir.
            chkMenor.Click += chkMenor_Click;
            chkIgual.Click += chkIgual_Click;
            chkMayor.Click += chkMayor_Click;
            // Anticipo options exclude each other but may both be off.
            chkSinAticipos.Click += chkSinAticipos_Click;
            chkSoloAnticipos.Click += chkSoloAnticipos_Click;

            // Collector lookup is limited by a fixed clause to users with EsCobrador = 1.
            txtCobrador.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(Usuario), txtCobrador, true, null, "Clave", 0,
                                           " where obj.EsCobrador = 1 ");

            // Seller lookup: the sucursal box's PropiedadFiltroReporte is widened for this one
            // call to two paths joined by "|", so the sucursal choice can match either
            // Venta.Sucursal.Clave or SucursalPertenece.Clave.
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) =>
            {
                string _campoTabla;
                string _campoFiltro;

                IList<object> _controlesFiltros = new List<object>();

                // Set before ObtenerFiltros because that call reads the box's
                // PropiedadFiltroReporte to decide which field paths the built text names.
                txtFiltroSucursal.PropiedadFiltroReporte = "Venta.Sucursal.Clave|SucursalPertenece.Clave";
                _controlesFiltros.Add (txtFiltroSucursal);
                _serviciosimpresion.ObtenerFiltros (out _campoTabla, out _campoFiltro, "rptDiarioCompras", "", "",
                                                    _controlesFiltros);
                // Turns "where" into "and" so the sucursal text can be appended after the fixed "
                // where obj.EsVendedor = 1 " condition; both paths are then moved to the obj
                // alias.
                _campoTabla = _campoTabla.Replace ("where", "and");
                _campoTabla = _campoTabla.Replace ("Venta.Sucursal.Clave", "obj.Sucursal.Clave");
                _campoTabla = _campoTabla.Replace ("SucursalPertenece.Clave", "obj.SucursalPertenece.Clave");

                _busqueda.FiltrarBusqueda (a.Key, typeof(Usuario), txtFiltroVendedor, true, null, "Clave", 0,
                                           " where obj.EsVendedor = 1 " + _campoTabla);

                // Restores the single path, so later filter building, including Imprimir which
                // also lists txtFiltroSucursal, sees only Venta.Sucursal.Clave again.
                txtFiltroSucursal.PropiedadFiltroReporte = "Venta.Sucursal.Clave";
            };

            // Worker lookup follows the seller pattern, with EsTrabajador = 1 as the fixed
            // condition and the same widen, build, rewrite, restore order.
            txtFiltroTrabajador.CajaTexto_KeyDown += (s, a) =>
            {
                string _campoTabla;
                string _campoFiltro;

                IList<object> _controlesFiltros = new List<object>();
                txtFiltroSucursal.PropiedadFiltroReporte = "Venta.Sucursal.Clave|SucursalPertenece.Clave";
                _controlesFiltros.Add (txtFiltroSucursal);

                _serviciosimpresion.ObtenerFiltros (out _campoTabla, out _campoFiltro, "rptDiarioCompras", "", "",
                                                    _controlesFiltros);
                _campoTabla = _campoTabla.Replace ("where", "and");
                _campoTabla = _campoTabla.Replace ("Venta.Sucursal.Clave", "obj.Sucursal.Clave");
                _campoTabla = _campoTabla.Replace ("SucursalPertenece.Clave", "obj.SucursalPertenece.Clave");

                _busqueda.FiltrarBusqueda (
                    a.Key, typeof(Usuario), txtFiltroTrabajador, true, null, "Clave", 0,
                    " where obj.EsTrabajador = 1" + _campoTabla);

                txtFiltroSucursal.PropiedadFiltroReporte = "Venta.Sucursal.Clave";
            };

            // Same sucursal widening as the seller lookup, but with no fixed condition and no
            // "where" to "and" rewrite: the rewritten sucursal text is passed as the whole where
            // clause.
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) =>
            {
                string _campoTabla;
                string _campoFiltro;

                IList<object> _controlesFiltros = new List<object>();
                txtFiltroSucursal.PropiedadFiltroReporte = "Venta.Sucursal.Clave|SucursalPertenece.Clave";
                _controlesFiltros.Add (txtFiltroSucursal);

                _serviciosimpresion.ObtenerFiltros (out _campoTabla, out _campoFiltro, "rptDiarioCompras", "", "",
                                                    _controlesFiltros);
                _campoTabla = _campoTabla.Replace ("Venta.Sucursal.Clave", "obj.Sucursal.Clave");
                _campoTabla = _campoTabla.Replace ("SucursalPertenece.Clave", "obj.SucursalPertenece.Clave");

                _busqueda.FiltrarBusqueda (a.Key, typeof (Usuario), txtFiltroUsuarioElabora, true, null, "Clave", 0,
                                           _campoTabla);
                txtFiltroSucursal.PropiedadFiltroReporte = "Venta.Sucursal.Clave";
            };
            // Client-group lookup has no narrowing filter.
            txtFiltroGrupoCliente.CajaTexto_KeyDown += (s, a) =>
                _busqueda.FiltrarBusqueda (a.Key, typeof(Grupo), txtFiltroGrupoCliente);
        }

        /// <summary>
        /// Set by Imprimir and sent as a parameter; true only when the seller box holds a single
        /// value.
        /// </summary>
        bool impNomVendedor;
        /// <summary>
        /// Checking this clears the other anticipo box; unchecking leaves the other alone, so
        /// neither or one is on, never both.
        /// </summary>
        void chkSoloAnticipos_Click (object sender, EventArgs e)
        {
            if (chkSoloAnticipos.IsChecked)
                chkSinAticipos.IsChecked = false;
        }

        void chkSinAticipos_Click (object sender, EventArgs e)
        {
            if (chkSinAticipos.IsChecked)            
                chkSoloAnticipos.IsChecked = false;            
        }
        
        /// <summary>
        /// Each of the three comparison handlers sets its own box on and the other two off, so
        /// after any click exactly one is checked; clicking an already checked box keeps it
        /// checked.
        /// </summary>
        void chkMayor_Click(object sender, EventArgs e)
        {
            chkMenor.IsChecked = false;
            chkIgual.IsChecked = false;
            chkMayor.IsChecked = true;
        }

        void chkMenor_Click(object sender, EventArgs e)
        {
            chkMenor.IsChecked = true;
            chkIgual.IsChecked = false;
            chkMayor.IsChecked = false;
        }

        void chkIgual_Click (object sender, EventArgs e)
        {
            chkMenor.IsChecked = false;
            chkIgual.IsChecked = true;
            chkMayor.IsChecked = false;
        }

        /// <summary>
        /// Evento click de check box SoloFacturasCanceRojo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SoloFacturasCanceRojo_Click(object sender, EventArgs e)
        {
            // Clears the opposite option because Imprimir would otherwise append both Total < 0
            // and Total >= 0.
            if (chkNoMostrarFacturasEnrojo.IsChecked)
                chkNoMostrarFacturasEnrojo.IsChecked = false;
        }

        /// <summary>
        /// Fetches six global settings in one request; the names are sent comma-separated and the
        /// reply is read by position, so the order of names here must match the indexes 0 to 5 in
        /// the response handler.
        /// </summary>
        private void BuscarOpcionesEspeciales(EventHandler cb)
        {
            new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalEspecifica",
                Params = new Dictionary<string, object>
                {
                    {
                        "campo",
                        "DiversosVentaDiariaSubtotalConDesc,"
                        + "DiversosVentaDiariaUsaColumnaDesc,"
                        + "DiversosVentaNoModPredefinidos,"
                        + "DiversosVentaMostrarDetAnticipo,"
                        + "DiversosVentaDiariaUsaColumnaUtil,"
                        + "DiversosVentaDiarioFechaDelDia"
                    }
                },
                AjaxResponse = (s, a) =>
                {
                    // The reply is a JSON string of space-separated booleans; for "True False
                    // False True False True" this sets _subtotalDescuento true, _usarColumnaDesc
                    // false, _noModPredefinidos false, _mostrarDetAnticipo true,
                    // _usaColumnaUtililidad false and _siempreFechaDeldia true.
                    var _ = (string)JsonManager.ConvertJsonToObject(typeof(string), a.Result);
                    // bool.Parse accepts either case but throws on any other text, and a reply
                    // with fewer than six tokens throws on the index; in both cases the callback
                    // below is not reached.
                    _subtotalDescuento = bool.Parse(_.Split(' ')[0].ToString());
                    _usarColumnaDesc = bool.Parse(_.Split(' ')[1].ToString());
                    _noModPredefinidos = bool.Parse(_.Split(' ')[2].ToString());
                    _mostrarDetAnticipo = bool.Parse(_.Split(' ')[3].ToString());
                    _usaColumnaUtililidad = bool.Parse(_.Split(' ')[4].ToString());
                    _siempreFechaDeldia = bool.Parse(_.Split(' ')[5].ToString());

                    // The callback runs only after all six fields are set, so CargarUltimoTeclado
                    // can already read _siempreFechaDeldia.
                    cb(null, new EventArgs());
                }
            }.Request();
        }
        /// <summary>
        /// Mirror of SoloFacturasCanceRojo_Click: only one of the two red-invoice options can be
        /// on.
        /// </summary>
        private void chkNoMostrarFacturasEnrojo_Click(object sender, EventArgs e)
        {
            if (SoloFacturasCanceRojo.IsChecked)
                SoloFacturasCanceRojo.IsChecked = false;
        }

        #region M E T O D O S

        /// <summary>
        /// These six settings are false until BuscarOpcionesEspeciales gets its reply; Imprimir
        /// sends _subtotalDescuento, _usarColumnaDesc and _usaColumnaUtililidad and reads
        /// _noModPredefinidos, and CargarUltimoTeclado reads _siempreFechaDeldia.
        /// </summary>
        private Boolean _subtotalDescuento;
        private Boolean _usarColumnaDesc;
        private Boolean _noModPredefinidos;
        private Boolean _mostrarDetAnticipo;
        private Boolean _usaColumnaUtililidad;
        private Boolean _siempreFechaDeldia;

        /// <summary>
        /// Runs the one-time setup: host buttons, combos and defaults, focus order, preset control,
        /// toolbar, then the asynchronous settings fetch that ends by restoring the last
        /// parameters.
        /// </summary>
        private void DiariodeVentas_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded == false)
            {
                #region B O T O N E S

                if (PaginaBase != null)
                {
                    // Print comes from the host page's button; the configuration button opens a
                    // new popup on each click.
                    PaginaBase.btnImprimir_onClick += (s, a) => Imprimir ();
                    PaginaBase.ObtenerBarraBotones ().btnConfiguracion_onClick +=
                        (s, a) => new PopupConfiguracionDiarioDeVentas ().Show ();
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Diario de Ventas";
                    PaginaBase.AyudaPagina = @"Ayuda02-13Ventas-Diario-Ventas.htm";
                }

                #endregion

                // Fills every combo and the default dates before anything below reads
                // cboContenido.SelectedId.
                CargarDatosIniciales ();

                // Puts the class-of-article box between the account and payroll boxes in the
                // keyboard navigation chain.
                txtFiltroClaseArticulo.ControlAnterior = txtFiltroCuenta;
                txtFiltroCuenta.ControlSiguiente = txtFiltroClaseArticulo;
                txtFiltroClaseArticulo.ControlSiguiente = txtFiltroNomina;

                // Category filter is shown only for contenido 1, 3, 5 and 6; the same rule appears
                // in seleccionComboContenido, txtFiltroCategoria_OnControlAdelante and Imprimir,
                // which adds the category filter only for those ids, so a change must be made in
                // all four places.
                if ((cboContenido.SelectedId == 5) || (cboContenido.SelectedId == 6) || (cboContenido.SelectedId == 1)
                    || (cboContenido.SelectedId == 3))
                    txtFiltroCategoria.Visibility = Visibility.Visible;
                else
                    txtFiltroCategoria.Visibility = Visibility.Collapsed;

                txtNombreReporte.Foco ();

                #region C O M B O S  Y  E V E N T O S
                
                // The preset control reads and writes presets of type rptDiariodeVentas bound to
                // LayoutRoot_Fuente under the "DiarioVenta" screen name.
                ctrlPredefinidoImp.NombrePantalla = "DiarioVenta";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof (rptDiariodeVentas);
                // After a preset loads, the contenido rules run first because
                // seleccionComboContenido rebuilds the ordering list; only then is OrdenadoPor
                // selected from the loaded object, so reversing these steps would lose the
                // selection.
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) =>
                {
                    seleccionComboContenido ();
                    cboOrdenadoDespuesPor.SelectedId = ((rptDiariodeVentas)LayoutRoot_Fuente.DataContext).OrdenadoPor;
                    seleccionComboOrdenadoDespuesPor ();
                    cboTercerOrdenado.SelectedId = ((rptDiariodeVentas)LayoutRoot_Fuente.DataContext).TercerPor;

                    // Falls back to contenido 1 when the preset left the combo blank.
                    if (cboContenido.Text == "")
                        cboContenido.SelectedId = 1;

                };
                ctrlPredefinidoImp.ControlSiguiente = cfFechaDesde;

                #endregion

                // Marks setup done before the asynchronous settings request, so a second Loaded
                // while it is pending does not repeat the wiring.
                _loaded = true;

                // Shows the host toolbar, hiding its print button and showing its save button.
                var _ = PaginaBase.ObtenerBarraBotones ();
                _.Visibility = System.Windows.Visibility.Visible;
                _.MostrarBoton (enumTipoBoton.Impresion, false);
                _.MostrarBoton (enumTipoBoton.Grabar, true);

                // The settings request is asynchronous: CargarUltimoTeclado runs only in its
                // reply, while the next line runs at once against the ordering chosen by
                // CargarDatosIniciales.
                BuscarOpcionesEspeciales ((ss, aa) => CargarUltimoTeclado ());
                seleccionComboOrdenadoDespuesPor();
                
            }
        }

        /// <summary>
        /// Blocks a second print while a request is pending; it is cleared only inside the two
        /// response callbacks, so if no reply arrives printing stays blocked.
        /// </summary>
        bool imprimiendo;
        private void Imprimir()
        {
            // Nothing happens unless ValidarControles accepts the controls under the busy
            // indicator.
            if (Tools.ValidarControles (busy_diario_de_ventas))
            {
                // Ensures a contenido id exists, since _opciones below casts the selected item.
                if ((cboContenido.SelectedItem == null) || (cboContenido.Text == ""))
                    cboContenido.SelectedId = 1;

                if (!imprimiendo)
                {
                    imprimiendo = true;

                    string _strWhere = string.Empty;
                    string _strWhere1 = string.Empty;
                    string _strWhere2 = string.Empty;

                    // Each listed control adds its condition to the text ObtenerFiltros builds;
                    // some are added only when they carry a value or apply to the chosen
                    // contenido.
                    IList<object> _controlesFiltros = new List<object> ();
                    _controlesFiltros.Add (txtFiltroEmpresa);
                    _controlesFiltros.Add (txtFiltroSucursal);
                    _controlesFiltros.Add (txtFiltroTipoComprobante);
                    _controlesFiltros.Add (txtFiltroSerie);
                    _controlesFiltros.Add (txtFiltroFolio);
                    _controlesFiltros.Add (txtFiltroTipoNotaCredito);
                    _controlesFiltros.Add (cboEstadoSAT);
                    _controlesFiltros.Add (txtFiltroClaseArticulo);
                    _controlesFiltros.Add (cboMetodoPago);
                    _controlesFiltros.Add (txtFiltroCliente);
                    _controlesFiltros.Add (txtFiltroMoneda);
                    _controlesFiltros.Add (cboCondicionPago);
                    _controlesFiltros.Add (txtFiltroVendedor);
                    _controlesFiltros.Add (txtFiltroCuenta);
                    _controlesFiltros.Add (txtClienteCabecera);
                    _controlesFiltros.Add (txtFiltroTrabajador);
                    // The ticket check box contributes only when checked, so an unchecked box adds
                    // nothing rather than a negated condition.
                    if (chkNoFacturaTicket.IsChecked)
                        _controlesFiltros.Add (chkNoFacturaTicket);
                    _controlesFiltros.Add (txtCobrador);
                    _controlesFiltros.Add (txtFiltroUsuarioElabora);
                    _controlesFiltros.Add (txtFiltroAtendio);
                    _controlesFiltros.Add (txtFiltroNomina);
                    _controlesFiltros.Add (cboClienteNomina);
                    _controlesFiltros.Add (txtFiltroGrupoCliente);
                    _controlesFiltros.Add (txtFiltroGrupoTipoCliente);
                    _controlesFiltros.Add (txtFiltroProyecto);

                    // An empty total box is left out, so no total condition exists for the
                    // Menor/Mayor rewrite further down.
                    if (!string.IsNullOrEmpty (txtFiltroTotal.Text))
                        _controlesFiltros.Add (txtFiltroTotal);

                    // Seller name is printed only for a single seller: "V01" gives true, "V01,V02"
                    // or "V01-V05" give false, and an empty box gives false.
                    if (!string.IsNullOrEmpty (txtFiltroVendedor.Text))
                    {
                        if (((txtFiltroVendedor.Text.Split (',').Length == 1)) &&
                            ((txtFiltroVendedor.Text.Split ('-').Length == 1)))
                            impNomVendedor = true;
                        else
                            impNomVendedor = false;
                    }
                    else
                        impNomVendedor = false;

                    _controlesFiltros.Add (cboResguardo);
                    if ((cboContenido.SelectedId == 5) || (cboContenido.SelectedId == 6) ||
                        (cboContenido.SelectedId == 1) || (cboContenido.SelectedId == 3))
                        _controlesFiltros.Add (txtFiltroCategoria);

                    ServiciosImpresionGenerica _serviciosimpresion = new ServiciosImpresionGenerica ();
                    //Obtener filtros y where para SQL
                    _serviciosimpresion.ObtenerFiltros (out _strWhere, out _strWhere1, "rptDiarioVentas", "", "",
                                                        _controlesFiltros,
                                                        true, "vd");

                    // ObtenerFiltros writes combo choices as their display texts; these Replace
                    // calls turn each text into a real condition, so they must match the Clave
                    // strings in cargarCombos exactly, spacing included. For example
                    // "vd.Venta.TipoFormaPago = 'Pago en parcialidades o diferido'" becomes
                    // "vd.Venta.TipoFormaPago = 2 ".
                    _strWhere = _strWhere.Replace ("vd.ClienteConNomina = Todos", " 1=1 ");
                    _strWhere = _strWhere.Replace ("vd.ClienteConNomina = 'Clientes con número de nomina'", " ((vd.Venta.Cliente.CodigoNomina is not null) and (vd.Venta.Cliente.CodigoNomina != '')) ");
                    _strWhere = _strWhere.Replace ("vd.ClienteConNomina = 'Clientes sin número de nomina'", " ((vd.Venta.Cliente.CodigoNomina is null) or (vd.Venta.Cliente.CodigoNomina = '')) ");                    
                    _strWhere = _strWhere.Replace ("vd.Venta.Estado = 'Vigentes'", " (vd.Venta.Estado = 1 or (Total > 0 and vd.Venta.Estado = 1)) ");
                    _strWhere = _strWhere.Replace ("vd.Venta.Estado = 'Cancelados'", "vd.Venta.Estado = 0 ");
                    _strWhere = _strWhere.Replace ("vd.Venta.Estado = 'Cancelados SAT'", "vd.Venta.Estado = 0 ");
                    _strWhere = _strWhere.Replace ("vd.Venta.Estado = 'Emitidos SAT'", "1=1");
                    _strWhere = _strWhere.Replace ("vd.Venta.TipoFormaPago = 'Pago en una sola exhibición'", "vd.Venta.TipoFormaPago = 1 ");
                    _strWhere = _strWhere.Replace ("vd.Venta.TipoFormaPago = 'Pago en parcialidades o diferido'", "vd.Venta.TipoFormaPago = 2 ");
                    _strWhere = _strWhere.Replace ("vd.Venta.TipoFormaPago = 'Todos'", "1 = 1");
                    _strWhere = _strWhere.Replace ("where  ( vd.Venta.Estado = 'Todos') and ", "where ");
                    _strWhere = _strWhere.Replace ("where  ( vd.Venta.Estado = 'Todos')", "");
                    _strWhere = _strWhere.Replace ("and  ( vd.Venta.Estado = 'Todos')", "");
                    _strWhere = _strWhere.Replace ("'Todos'", "3");
                    // Drops the "vd." prefix that the builder adds to the ca alias, so the
                    // condition refers to ca.Clave directly.
                    _strWhere = _strWhere.Replace ("vd.ca.Clave", "ca.Clave");
                    _strWhere = _strWhere.Replace ("vd.Venta.EsVentaGlobal = True", "vd.Venta.EsVentaGlobal = False");
                    
                    _strWhere = _strWhere.Replace ("vd.Venta.EsResguardo = 'Solo Resguardos'", "vd.Venta.EsResguardo = 1");
                    _strWhere = _strWhere.Replace ("vd.Venta.EsResguardo = 'Sin Resguardos'", "isnull(vd.Venta.EsResguardo,0) = 0");
                    _strWhere = _strWhere.Replace ("vd.Venta.EsResguardo = 3", "");

                    #region Restricción Cliente

                    // The name condition is appended only when a where clause already exists,
                    // which is why it starts with " and"; single quotes are doubled so the typed
                    // name stays inside the SQL literal, and it matches either c.Nombre or
                    // dirFact.Nombre anywhere in the text.
                    if (!string.IsNullOrEmpty (txtFiltroClienteNombre.Text) && !string.IsNullOrEmpty (_strWhere))
                    {
                        string _nombreCliente = txtFiltroClienteNombre.Text.Replace ("'", "''");
                        _strWhere += " and (c.Nombre like  '%" + _nombreCliente + "%' or dirFact.Nombre like '%" + _nombreCliente + "%') ";
                    }
                        
                    #endregion
                    
                    #region Total

                    // The builder writes the total as an equality; the chosen comparison replaces
                    // the operator. With "500" and Menor checked, "vd.Venta.Total = 500" becomes
                    // "vd.Venta.Total < 500"; with Igual the equality is kept.
                    if ( chkMenor.IsChecked  )
                          _strWhere = _strWhere.Replace ("vd.Venta.Total = " + txtFiltroTotal.Text, "vd.Venta.Total < " + txtFiltroTotal.Text);

                    if ( chkMayor.IsChecked   )
                        _strWhere = _strWhere.Replace ("vd.Venta.Total = " + txtFiltroTotal.Text, "vd.Venta.Total > " + txtFiltroTotal.Text);

                    #endregion

                    _strWhere2 = _strWhere.Replace ("vd.Venta.Estado = 'Vigentes'", " (vd.Venta.Estado = 1 or (Total > 0 and vd.Venta.Estado = 0)) ");
                    _strWhere2 = _strWhere.Replace ("vd.Venta.Estado = 'Cancelados'", "vd.Venta.Estado = 0 and Total <= 0 ");
                    _strWhere2 = _strWhere.Replace ("vd.Venta.EsVentaGlobal = True", "vd.Venta.EsVentaGlobal = False");
                    _strWhere2 = _strWhere.Replace ("where  ( vd.Venta.Estado = 'Todos')", "");
                    _strWhere2 = _strWhere.Replace ("and  ( vd.Venta.Estado = 'Todos')", "");
                    _strWhere2 = _strWhere.Replace ("'Todos'", "3");
                    _strWhere2 = _strWhere.Replace ("vd.Venta.EsResguardo = 'Solo Resguardos'", "vd.Venta.EsResguardo = 1");
                    _strWhere2 = _strWhere.Replace ("vd.Venta.EsResguardo = 'Sin Resguardos'", "isnull(vd.Venta.EsResguardo,0) = 0");
                    _strWhere2 = _strWhere.Replace ("vd.Venta.EsResguardo = 3", "");

                    #region S O L O  F A C T U R A S  C A N C E L A D A S  E N  R O J O
                    // Each red-invoice option appends its condition to both strings, opening with
                    // "where" when a string is empty and "and" otherwise.
                    if (SoloFacturasCanceRojo.IsChecked)
                    {
                        if (_strWhere == "")
                            _strWhere += " where vd.Venta.Estado = 0 and Total <0 ";
                        else
                            _strWhere += " and vd.Venta.Estado = 0 and Total <0 ";

                        if (_strWhere2 == "")
                            _strWhere2 += " where vd.Venta.Estado = 0 and Total <0 ";
                        else
                            _strWhere2 += " and vd.Venta.Estado = 0 and Total <0 ";
                    }

                    if (chkNoMostrarFacturasEnrojo.IsChecked)
                    {
                        if (_strWhere == "")
                            _strWhere += " where  Total >= 0 ";
                        else
                            _strWhere += " and  Total >= 0 ";

                        if (_strWhere2 == "")
                            _strWhere2 += " where  Total >= 0 ";
                        else
                            _strWhere2 += " and  Total >= 0 ";
                    }
                    #endregion
                   

                    // The report title is sent in upper case.
                    string _nombreReporte = txtNombreReporte.Text.ToUpper ();
                    // The selected items are cast to ConsultaGenerica, so each combo needs a
                    // selection here; contenido was defaulted above and the ordering combos are
                    // set by CargarOrdenadoDespuesPor.
                    string _opciones = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString ();

                    string _primeroOrdenadoPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString ();
                    string _despuesOrdenadoPor = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id.ToString ();

                    // Ids 1 to 5 and 7 map to their own digits and 6 maps to the column expression
                    // " vd.Venta.Cliente.Clave "; ids with no case, such as 10 or 16, pass through
                    // as their id text.
                    if (!string.IsNullOrEmpty (_despuesOrdenadoPor))
                    {
                        switch (int.Parse (_despuesOrdenadoPor))
                        {
                            case 1:
                                _despuesOrdenadoPor = "1";
                                break;
                            case 2:
                                _despuesOrdenadoPor = "2";
                                break;
                            case 3:
                                _despuesOrdenadoPor = "3";
                                break;
                            case 4:
                                _despuesOrdenadoPor = "4";
                                break;
                            case 5:
                                _despuesOrdenadoPor = "5";
                                break;
                            case 6:
                                _despuesOrdenadoPor = " vd.Venta.Cliente.Clave ";
                                break;
                            case 7:
                                _despuesOrdenadoPor = "7";
                                break;
                        }
                    }

                    // Check box states travel as "True" or "False" text.
                    string _chkEmpresa = chkEmpresa.IsChecked.ToString ();
                    string _chkSucursal = chkSucursal.IsChecked.ToString ();
                    string _chkTipoComp = chkTipoComp.IsChecked.ToString ();
                    // The date-range text is sent in the _campoOrdenadoPor slot and, for contenido
                    // 14 and 15, stored as RangoFechas on the bound object.
                    string _campoOrdenadoPor = _serviciosimpresion.ObtenerRangoFechas (
                        cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                    // The array is positional with no names, so inserting or reordering values
                    // changes what every later slot carries; dates use "yyyy/MM/dd", where "/" is
                    // the culture's date separator in .NET custom formats, and Fecha.Value throws
                    // if a date is still empty.
                    var _parametros = new[]
                                      {
                                          _nombreReporte,
                                          cfFechaDesde.Fecha.Value.ToString ("yyyy/MM/dd"),
                                          cfFechaHasta.Fecha.Value.ToString ("yyyy/MM/dd"),
                                          _opciones,
                                          _primeroOrdenadoPor,
                                          _despuesOrdenadoPor,
                                          _chkEmpresa,
                                          _chkSucursal,
                                          _strWhere,
                                          _strWhere2,
                                          _campoOrdenadoPor,
                                          // Cadena de Conexion
                                          "",
                                          _chkTipoComp,
                                          "false",// Tabla Auxiliar
                                          txtFiltroLinea.Text, SoloFacturasCanceRojo.IsChecked.ToString (),
                                          chkNoMostrarFacturasEnrojo.IsChecked.ToString (),
                                          _subtotalDescuento.ToString (),
                                          _usarColumnaDesc.ToString(),
                                          chkMostrarNC.IsChecked.ToString(),
                                          cboTercerOrdenado.SelectedId.ToString(),
                                          chkMonedaNacional.IsChecked.ToString(),
                                          chkSinAcumulado.IsChecked.ToString(),
                                          chkMenor.IsChecked.ToString(),
                                          chkIgual.IsChecked.ToString(),
                                          chkMayor.IsChecked.ToString(),
                                          chkSinAticipos.IsChecked.ToString(),
                                          chkSoloAnticipos.IsChecked.ToString(),
                                          chkMostrarCompOrigen.IsChecked.ToString(),
                                          chkMostrarTotalKilos.IsChecked.ToString(),
                                          impNomVendedor.ToString(),
                                          _usaColumnaUtililidad.ToString(),
                                          cboResguardo.SelectedId.ToString(),
                                          chkSinArticulosAnticipos.IsChecked.ToString(), 
                                          chkRequisicionOC.IsChecked.ToString(),
                                          cboEstadoSAT.SelectedId.ToString(),
                                          txtFiltroDepartamento.Text,
                                          chkSoloFacturaGlobal.IsChecked.ToString(),
                                          chkSinFacturaGlobal.IsChecked.ToString()

                                      };
                    // Turned back off in whichever response callback runs.
                    busy_diario_de_ventas.IsBusy = true;

                    // Contenido 14 and 15 take a separate path that posts the whole bound object,
                    // with the date range and where clause set on it, as Base64-encoded JSON, and
                    // returns before the positional array is used.
                    if ((cboContenido.SelectedId == 14) || (cboContenido.SelectedId == 15))
                    {
                        var _obj =
                            (rptDiariodeVentas) LayoutRoot_Fuente.DataContext;
                        _obj.RangoFechas = _campoOrdenadoPor;
                        _obj.StrWhere = _strWhere;


                        new AjaxRequest {
                            Uri = "Ventas/GuardarParametrosDiarioVentasGrupoCliente",
                            Params = new Dictionary<string, object>
                                     {
                                         {"obj", Security.Base64Encode (JsonManager.ConvertObjectToJSON (_obj))}
                                     },
                            AjaxResponse = (s,a) =>
                                           {
                                               // On reply: hide busy, open the report viewer, save
                                               // the object for next time, update the selected
                                               // preset, reload the ordering list and allow
                                               // printing again.
                                               busy_diario_de_ventas.IsBusy = false;
                                               Tools.AbrirVisualizadorReporte (true);
                                               IsolatedStorage.GrabarArchivo (
                                                   JsonManager.ConvertObjectToJSON (_obj),
                                                   _nombreArchivoUltimosTecleados);
                                               // This path updates a selected preset without
                                               // checking _noModPredefinidos.
                                               if (ctrlPredefinidoImp.SelectedId > 0)
                                                   ctrlPredefinidoImp.ActualizarPredefinido ();
                                               // Rebuilds the ordering list and reselects
                                               // OrdenadoPor from the DataContext.
                                               CargarOrdenadoDespuesPor ();
                                               imprimiendo = false;
                                           }
                        }.Request ();

                        return;
                    }
                    // All other contenido ids post the positional array.
                    new AjaxRequest
                    {
                        Uri = "Ventas/GuardarParametrosDiarioVentasSL",
                        Params = new Dictionary<string, object>
                                 {
                                     {"parametrosSL", _parametros}
                                 },
                        AjaxResponse = (s, a) =>
                        {
                            busy_diario_de_ventas.IsBusy = false;
                            Tools.AbrirVisualizadorReporte (true);
                            var _obj1 =
                                (rptDiariodeVentas) LayoutRoot_Fuente.DataContext;
                            // Persists the bound DataContext object, not the array just sent, so
                            // the next CargarUltimoTeclado restores form values rather than built
                            // SQL.
                            IsolatedStorage.GrabarArchivo (JsonManager.ConvertObjectToJSON (_obj1),
                                                           _nombreArchivoUltimosTecleados);
                            // The preset is overwritten only when a preset is selected and the
                            // _noModPredefinidos setting is off.
                            if (!_noModPredefinidos && ctrlPredefinidoImp.SelectedId > 0)
                                ctrlPredefinidoImp.ActualizarPredefinido ();
                            CargarOrdenadoDespuesPor ();
                            imprimiendo = false;
                        }
                    }.Request ();
                }
            }
        }

        /// <summary>
        /// Default state: combos filled, both dates today, the default title and ordering id 1 in
        /// both ordering combos; CargarUltimoTeclado calls it again when no saved parameters can be
        /// used.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos ();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "DIARIO DE VENTAS";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }

        /// <summary>
        /// Fills each combo from an in-code list; Ids need not follow list order, and the code
        /// elsewhere tests the Ids while the Clave texts are what ObtenerFiltros writes into the
        /// filter.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica _lista = new ListaConsultaGenerica ();

            //Ordenado Por
            _lista = new ListaConsultaGenerica ();
            _lista.Add (new ConsultaGenerica
                        {
                            Id = 1,
                            Clave = "Empresa - Sucursal",
                            Nombre = "Empresa - Sucursal",
                            ClaveNombre = "Empresa - Sucursal"
                        });
            _lista.Add (new ConsultaGenerica
                        {
                            Id = 2,
                            Clave = "Ninguno",
                            Nombre = "Ninguno",
                            ClaveNombre = "Ninguno"
                        });
            // Only two first-level orderings exist, with ids 1 and 2.
            cboOrdenadoPrimeroPor.ItemsSource = _lista;
            _lista = new ListaConsultaGenerica ();

            _lista.Add (new ConsultaGenerica
                        {
                            Id = 1,
                            Clave = "Vigentes",
                            Nombre = "Vigentes",
                            ClaveNombre = "Vigentes"
                        });

            _lista.Add (new ConsultaGenerica
                        {
                            Id = 5,
                            Clave = "Emitidos SAT",
                            Nombre = "Emitidos SAT",
                            ClaveNombre = "Emitidos SAT"
                        });

            _lista.Add (new ConsultaGenerica
                        {
                            Id = 2,
                            Clave = "Cancelados",
                            Nombre = "Cancelados",
                            ClaveNombre = "Cancelados"
                        });

            _lista.Add (new ConsultaGenerica
            {
                Id = 4,
                Clave = "Cancelados SAT",
                Nombre = "Cancelados SAT",
                ClaveNombre = "Cancelados SAT"
            });

            _lista.Add (new ConsultaGenerica
                        {
                            Id = 3,
                            Clave = "Todos",
                            Nombre = "Todos",
                            ClaveNombre = "Todos"
                        });
            cboEstadoSAT.ItemsSource = _lista;

            _lista = new ListaConsultaGenerica ();

            // The payment-method texts match the TipoFormaPago replacements in Imprimir, which
            // turn them into 1, 2 or an always-true clause.
            _lista.Add (new ConsultaGenerica
            {
                Id = 1,
                Clave = "Pago en una sola exhibición",
                Nombre = "Pago en una sola exhibición",
                ClaveNombre = "Pago en una sola exhibición"
            });

            _lista.Add (new ConsultaGenerica
            {
                Id = 2,
                Clave = "Pago en parcialidades o diferido",
                Nombre = "Pago en parcialidades o diferido",
                ClaveNombre = "Pago en parcialidades o diferido"
            });

            _lista.Add (new ConsultaGenerica
            {
                Id = 3,
                Clave = "Todos",
                Nombre = "Todos",
                ClaveNombre = "Todos"
            });

            cboMetodoPago.ItemsSource = _lista;

            _lista = new ListaConsultaGenerica ();

            // The payroll texts match the ClienteConNomina replacements in Imprimir, which test
            // CodigoNomina for being present or absent.
            _lista.Add (new ConsultaGenerica
            {
                Id = 1,
                Clave = "Clientes con número de nomina",
                Nombre = "Clientes con número de nomina",
                ClaveNombre = "Clientes con número de nomina"
            });

            _lista.Add (new ConsultaGenerica
            {
                Id = 2,
                Clave = "Clientes sin número de nomina",
                Nombre = "Clientes sin número de nomina",
                ClaveNombre = "Clientes sin número de nomina"
            });

            cboClienteNomina.ItemsSource = _lista;

            _lista = new ListaConsultaGenerica();

            // Resguardo choices become EsResguardo = 1, a null-as-zero test, or no condition in
            // Imprimir.
            _lista.Add (new ConsultaGenerica
            {
                Id = 1,
                Clave = "Solo Resguardos",
                Nombre = "Solo Resguardos",
                ClaveNombre = "Solo Resguardos"
            });

            _lista.Add (new ConsultaGenerica
            {
                Id = 2,
                Clave = "Sin Resguardos",
                Nombre = "Sin Resguardos",
                ClaveNombre = "Sin Resguardos"
            });

            _lista.Add (new ConsultaGenerica
            {
                Id = 3,
                Clave = "Todos",
                Nombre = "Todos",
                ClaveNombre = "Todos"
            });

            cboResguardo.ItemsSource = _lista;

            _lista = new ListaConsultaGenerica ();

            // Contenido ids used here are 1, 3, 5, 6, 7, 8, 9, 12, 13, 14, 15 and 17; the layout
            // rules elsewhere test these ids, not list positions.
            _lista.Add (new ConsultaGenerica {
                Id = 1,
                Clave = "A detalle",
                Nombre = "A detalle",
                ClaveNombre = "A detalle"
            });
            _lista.Add (new ConsultaGenerica
            {
                Id = 3,
                Clave = "A totales",
                Nombre = "A totales",
                ClaveNombre = "A totales"
            });
            _lista.Add (new ConsultaGenerica
            {
                Id = 5,
                Clave = "A totales por Categoría",
                Nombre = "A totales por Categoría",
                ClaveNombre = "A totales por Categoría"
            });
            _lista.Add (new ConsultaGenerica
            {
                Id = 6,
                Clave = "A detalle por Categoría",
                Nombre = "A detalle por Categoría",
                ClaveNombre = "A detalle por Categoría"
            });
            _lista.Add (new ConsultaGenerica
            {
                Id = 7,
                Clave = "A detalle por día",
                Nombre = "A detalle por día",
                ClaveNombre = "A detalle por día"
            });
            _lista.Add (new ConsultaGenerica
            {
                Id = 8,
                Clave = "A totales por día",
                Nombre = "A totales por día",
                ClaveNombre = "A totales por día"
            });
            _lista.Add(new ConsultaGenerica
            {
                Id = 9,
                Clave = "A totales por día de Tipo Comprobante",
                Nombre = "A totales por día de Tipo Comprobante",
                ClaveNombre = "A totales por día de Tipo Comprobante"
            });
            
            _lista.Add(new ConsultaGenerica {
                Id = 12,
                Clave = "A totales por Cotización",
                Nombre = "A totales por Cotización",
                ClaveNombre = "A totales por Cotización"
            });
            _lista.Add(new ConsultaGenerica {
                Id = 13,
                Clave = "A detalle por Cotizacion",
                Nombre = "A detalle por Cotización",
                ClaveNombre = "A detalle por Cotización"
            });
            _lista.Add(new ConsultaGenerica
            {
                Id = 14,
                Clave = "A totales por Grupo de Cliente",
                Nombre = "A totales por Grupo de Cliente",
                ClaveNombre = "A totales por Grupo de Cliente"
            });
            _lista.Add(new ConsultaGenerica
            {
                Id = 15,
                Clave = "A detalle por Grupo de Cliente",
                Nombre = "A detalle por Grupo de Cliente",
                ClaveNombre = "A detalle por Grupo de Cliente"
            });
            _lista.Add (new ConsultaGenerica {
                Id = 17,
                Clave = "A totales anualizado",
                Nombre = "A totales anualizado",
                ClaveNombre = "A totales anualizado"
            });

            cboContenido.ItemsSource = _lista;

            // The first item is selected before the handlers below are attached, so this initial
            // selection does not reach seleccionComboContenido through them.
            cboContenido.SeleccionarPrimerItem();
            // Both selection events run the same handler, which rebuilds the ordering list each
            // time it runs.
            cboContenido.ElementoSeleccionado +=
                (s, a) => seleccionComboContenido ();
            cboContenido.CambioSelccion +=
                (s, a) => seleccionComboContenido ();

            // Changing the second ordering toggles the line filter.
            cboOrdenadoDespuesPor.ElementoSeleccionado +=
                (s, a) => seleccionComboOrdenadoDespuesPor ();

            _lista = new ListaConsultaGenerica();
            // Third ordering: ascending amount (1), descending amount (2) or none (3); its id is
            // sent as is.
            _lista.Add(new ConsultaGenerica
            {
                Id = 1,
                Clave = "Importe (menor a mayor)",
                Nombre = "Importe (menor a mayor)",
                ClaveNombre = "Importe (menor a mayor)"
            });
            _lista.Add(new ConsultaGenerica
            {
                Id = 2,
                Clave = "Importe (mayor a menor)",
                Nombre = "Importe (mayor a menor)",
                ClaveNombre = "Importe (mayor a menor)"
            });
            _lista.Add(new ConsultaGenerica
            {
                Id = 3,
                Clave = "Ninguno",
                Nombre = "Ninguno",
                ClaveNombre = "Ninguno"
            });
             cboTercerOrdenado.ItemsSource = _lista;
            // Builds the second ordering list for the contenido just selected.
            CargarOrdenadoDespuesPor ();
        }

        /// <summary>
        /// Line filter is shown only for orderings 8, 11 and 12; its text is still sent to the
        /// server by Imprimir when hidden.
        /// </summary>
        private void seleccionComboOrdenadoDespuesPor()
        {
            if (((cboOrdenadoDespuesPor.SelectedId == 8)
                || (cboOrdenadoDespuesPor.SelectedId == 11)
                || (cboOrdenadoDespuesPor.SelectedId == 12)))
                txtFiltroLinea.Visibility = Visibility.Visible;
            else
                txtFiltroLinea.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Applies the layout rules for the chosen contenido: 7 and 8 lock the second ordering to
        /// its first item, 12 and 13 clear and disable the voucher-type filter, the category rule
        /// is reapplied, and the ordering list is rebuilt last.
        /// </summary>
        private void seleccionComboContenido()
        {
            if ((cboContenido.SelectedId == 8) || (cboContenido.SelectedId == 7)) {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
                cboOrdenadoDespuesPor.Habilitar = false;
            }
            else
                cboOrdenadoDespuesPor.Habilitar = true;

            if ((cboContenido.SelectedId == 12) || (cboContenido.SelectedId == 13)) {
                txtFiltroTipoComprobante.Text = "";
                txtFiltroTipoComprobante.Habilitar = false;
            }
            else
                txtFiltroTipoComprobante.Habilitar = true;

            if ((cboContenido.SelectedId == 5) || (cboContenido.SelectedId == 6) || (cboContenido.SelectedId == 1)
                || (cboContenido.SelectedId == 3))
                txtFiltroCategoria.Visibility = Visibility.Visible;
            else
                txtFiltroCategoria.Visibility = Visibility.Collapsed;

            CargarOrdenadoDespuesPor ();
        }

        /// <summary>
        /// Builds the second-ordering list for the current contenido and then tries to reselect the
        /// ordering stored on the bound object.
        /// </summary>
        private void CargarOrdenadoDespuesPor()
        {
            ListaConsultaGenerica _lista = new ListaConsultaGenerica ();

            // Contenido 5 and 6 omit ids 1 and 7, so their list starts at "Contado - Crédito" (id
            // 2).
            if ((cboContenido.SelectedId != 5) && (cboContenido.SelectedId != 6))
            {
                _lista.Add (new ConsultaGenerica
                             {
                                 Id = 1,
                                 Clave = "Tipo Comprobante - Fecha Emision - Serie - Folio - Estado SAT",
                                 Nombre = "Tipo Comprobante - Fecha Emision - Serie - Folio - Estado SAT",
                                 ClaveNombre = "Tipo Comprobante - Fecha Emision - Serie - Folio - Estado SAT"
                             });
                _lista.Add (new ConsultaGenerica
                             {
                                 Id = 7,
                                 Clave = "Tipo Comprobante - Serie - Folio - Fecha Emision - Estado SAT",
                                 Nombre = "Tipo Comprobante - Serie - Folio - Fecha Emision - Estado SAT",
                                 ClaveNombre = "Tipo Comprobante - Serie - Folio - Fecha Emision - Estado SAT"
                             });
            }
            _lista.Add (new ConsultaGenerica
                         {
                             Id = 2,
                             Clave = "Contado - Crédito",
                             Nombre = "Contado - Crédito",
                             ClaveNombre = "Contado - Crédito"
                         });
            _lista.Add (new ConsultaGenerica
                         {
                             Id = 3,
                             Clave = "Vendedor - Contado - Crédito",
                             Nombre = "Vendedor - Contado - Crédito",
                             ClaveNombre = "Vendedor - Contado - Crédito"
                         });
            _lista.Add (new ConsultaGenerica
            {
                Id = 4,
                Clave = "Trabajador - Contado - Crédito",
                Nombre = "Trabajador - Contado - Crédito",
                ClaveNombre = "Trabajador - Contado - Crédito"
            });
            _lista.Add (new ConsultaGenerica
            {
                Id = 5,
                Clave = "Usuario Elabora - Contado - Crédito",
                Nombre = "Usuario Elabora - Contado - Crédito",
                ClaveNombre = "Usuario Elabora - Contado - Crédito"
            });
            _lista.Add (new ConsultaGenerica
                         {
                             Id = 6,
                             Clave = "Cliente",
                             Nombre = "Cliente",
                             ClaveNombre = "Cliente"
                         });
            _lista.Add (new ConsultaGenerica
                         {
                             Id = 8,
                             Clave = "Vendedor - Linea Mayor",
                             Nombre = "Vendedor - Linea Mayor",
                             ClaveNombre = "Vendedor - Linea Mayor"
                         });
            _lista.Add (new ConsultaGenerica
                         {
                             Id = 9,
                             Clave = "Vendedor - Grupo ó Familia del Cliente",
                             Nombre = "Vendedor - Grupo ó Familia del Cliente",
                             ClaveNombre = "Vendedor - Grupo ó Familia del Cliente"
                         });
            _lista.Add (new ConsultaGenerica
                         {
                             Id = 10,
                             Clave = "Vendedor",
                             Nombre = "Vendedor",
                             ClaveNombre = "Vendedor"
                         });
            _lista.Add (new ConsultaGenerica
                         {
                             Id = 11,
                             Clave = "Cliente - Linea Mayor",
                             Nombre = "Cliente - Linea Mayor",
                             ClaveNombre = "Cliente - Linea Mayor"
                         });
            _lista.Add (new ConsultaGenerica
                         {
                             Id = 12,
                             Clave = "Linea Mayor",
                             Nombre = "Linea Mayor",
                             ClaveNombre = "Linea Mayor"
                         });
            _lista.Add (new ConsultaGenerica
                         {
                             Id = 13,
                             Clave = "Grupo Tipo ó Familia del Cliente - Grupo ó Familia del Cliente",
                             Nombre = "Grupo Tipo ó Familia del Cliente - Grupo ó Familia del Cliente",
                             ClaveNombre = "Grupo Tipo ó Familia del Cliente - Grupo ó Familia del Cliente"
                         });
            _lista.Add (new ConsultaGenerica
                         {
                             Id = 14,
                             Clave = "Cuenta de Venta",
                             Nombre = "Cuenta de Venta",
                             ClaveNombre = "Cuenta de Venta"
                         });
            _lista.Add (new ConsultaGenerica
            {
                Id = 15,
                Clave = "Cliente - Departamento",
                Nombre = "Cliente - Departamento",
                ClaveNombre = "Cliente - Departamento"
            });
            _lista.Add (new ConsultaGenerica
            {
                Id = 16,
                Clave = "Departamento - Cliente",
                Nombre = "Departamento - Cliente",
                ClaveNombre = "Departamento - Cliente"
            });
             
            // Contenido 14 and 15 replace the whole list with the single group-of-client ordering
            // from ObtenerListaGrupoCliente.
            if ((cboContenido.SelectedId == 14) || (cboContenido.SelectedId == 15))
                _lista = ObtenerListaGrupoCliente ();

            // Contenido 16 and 17 reduce the list to ids 1 and 2 only.
            if ((cboContenido.SelectedId == 16) || (cboContenido.SelectedId == 17))
            {
                _lista.Clear();
                _lista.Add (new ConsultaGenerica
                             {
                                 Id = 1,
                                 Clave = "Tipo Comprobante - Fecha Emision - Serie - Folio - Estado SAT",
                                 Nombre = "Tipo Comprobante - Fecha Emision - Serie - Folio - Estado SAT",
                                 ClaveNombre = "Tipo Comprobante - Fecha Emision - Serie - Folio - Estado SAT"
                             });
                _lista.Add (new ConsultaGenerica
                             {
                                 Id = 2,
                                 Clave = "Contado - Crédito",
                                 Nombre = "Contado - Crédito",
                                 ClaveNombre = "Contado - Crédito"
                             }
                    );
            }
            cboOrdenadoDespuesPor.ItemsSource = _lista;
            // Until CargarUltimoTeclado sets it, the DataContext may be null or another type, so
            // the cast throws and the first item is selected instead.
            try
            {
                cboOrdenadoDespuesPor.SelectedId =
                    ((rptDiariodeVentas) LayoutRoot_Fuente.DataContext).OrdenadoPor;
            } catch
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem ();
            }
          
            // For contenido 7 and 8 the list always contains id 1, so both statements leave id 1
            // selected whatever the bound object held.
            if ((cboContenido.SelectedId == 8) || (cboContenido.SelectedId == 7))
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem ();
                cboOrdenadoDespuesPor.SelectedId = 1;
            }
        }

        /// <summary>
        /// Returns a one-item list with id 1, used for the group-of-client layouts.
        /// </summary>
        private ListaConsultaGenerica ObtenerListaGrupoCliente()
        {
            ListaConsultaGenerica _lista = new ListaConsultaGenerica ();

            var _elemento =
                "Tipo Comprobante - Fecha Emision - Grupo Tipo - Grupo Cliente - Serie - Folio";

            _lista.Add (new ConsultaGenerica
                         {
                             Id = 1,
                             Clave = _elemento,
                             Nombre = _elemento,
                             ClaveNombre = _elemento
                         });

            return _lista;
        }

        /// <summary>
        /// Restores the last parameters saved by Imprimir: a non-empty file is read and
        /// deserialized; an empty file or one that fails to deserialize gives a fresh object with
        /// today's dates, order 1 and the default title, and the form defaults are reset.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string _ultimosTecleados = IsolatedStorage.LeerArchivo (_nombreArchivoUltimosTecleados);
            rptDiariodeVentas _UltimoObj = new rptDiariodeVentas ();

            if (_ultimosTecleados != "")
            {
                try
                {
                    _UltimoObj = (rptDiariodeVentas)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas),
                                                                                     IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                    // With the always-today setting on, the restored dates are replaced by today
                    // while every other saved value is kept.
                    if (_siempreFechaDeldia)
                        _UltimoObj.FechaInicio = _UltimoObj.FechaFin = DateTime.Today;            

                }
                catch
                {
                    _UltimoObj.FechaInicio = DateTime.Now;
                    _UltimoObj.FechaFin = DateTime.Now;
                    _UltimoObj.Orden = 1;
                    _UltimoObj.OrdenadoPor = 1;
                    _UltimoObj.NombreReporte = "DIARIO DE VENTAS";
                    _UltimoObj.SaltoEmpresa = false;
                    _UltimoObj.SaltoSucursal = false;
                    CargarDatosIniciales ();
                }
            }
            else
            {
                _UltimoObj.FechaInicio = DateTime.Now;
                _UltimoObj.FechaFin = DateTime.Now;
                _UltimoObj.Orden = 1;
                _UltimoObj.OrdenadoPor = 1;
                _UltimoObj.NombreReporte = "DIARIO DE VENTAS";
                _UltimoObj.SaltoEmpresa = false;
                _UltimoObj.SaltoSucursal = false;
                CargarDatosIniciales ();
            }

            // Binding happens after the object is complete, so the form shows either the restored
            // or the default values.
            LayoutRoot_Fuente.DataContext = _UltimoObj;

            if (cboContenido.Text == "")
                cboContenido.SelectedId = 1;

            // Rebuilds the ordering list now that the DataContext holds a rptDiariodeVentas, so
            // its OrdenadoPor can be reselected.
            CargarOrdenadoDespuesPor ();
        }

        #region Empresa

        /// <summary>
        /// Unchecking empresa also unchecks sucursal; together with chkSucursal_Click this keeps
        /// sucursal checked only while empresa is checked.
        /// </summary>
        private void chkEmpresa_Click(object sender, EventArgs e)
        {
            if (!(((CajaCheck) sender).IsChecked))
                chkSucursal.IsChecked = false;
        }

        #endregion

        #region Sucursal

        /// <summary>
        /// Checking sucursal also checks empresa.
        /// </summary>
        private void chkSucursal_Click(object sender, EventArgs e)
        {
            if (((CajaCheck) sender).IsChecked)
                chkEmpresa.IsChecked = true;
        }

        #endregion Sucursal

        #region Categoria

        /// <summary>
        /// Same contenido rule as the Loaded handler: the category box stays visible only for 1, 3,
        /// 5 and 6.
        /// </summary>
        private void txtFiltroCategoria_OnControlAdelante(object sender, EventArgs e)
        {
            if ((cboContenido.SelectedId == 5) || (cboContenido.SelectedId == 6) || (cboContenido.SelectedId == 1)
                || (cboContenido.SelectedId == 3))
                txtFiltroCategoria.Visibility = Visibility.Visible;
            else
                txtFiltroCategoria.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// An empty end date becomes today's date without time, so the print parameters always have
        /// a value.
        /// </summary>
        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaHasta.Fecha == null)
                cfFechaHasta.Fecha = DateTime.Now.Date;
        }

        /// <summary>
        /// Same fallback for the start date.
        /// </summary>
        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha == null)
                cfFechaDesde.Fecha = DateTime.Now.Date;

        }

        #endregion

        #endregion
    }
}
