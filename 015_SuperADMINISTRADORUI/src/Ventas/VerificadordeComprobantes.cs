/*
 * Builds and sends the parameters for a comprobante verifier report, serving both purchases (Tipo
 * 2) and sales (any other Tipo) from one page. The constructor wires lookup searches onto the
 * filter boxes. The first Loaded hooks the host page's print button, fills the combos and restores
 * the last used parameters from isolated storage as the data context of LayoutRoot_Fuente. On
 * print, combo ids become ordering expressions and the filter controls become a filter string.
 * Everything is packed into a positional string array and posted. When the response arrives, the
 * report viewer opens and the data context is written back to the same storage file. The fields
 * Tipo, _loaded, Imprimiendo and _mascaraCapturaClave carry state between these steps.
 */
namespace SuperADMINISTRADOR.UI.Ventas {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using SuperADMINISTRADOR.UI.ViewModels;

    public partial class VerificadordeComprobantes : VelleLio.Silverlight.Controls.PaginaBase {

        #region "Inicializar Pagina Base"

        /// <summary>
        /// Walks up from this control to the nearest PaginaBase ancestor on every read. It can come
        /// back null, which is why Loaded checks it before hooking the print button or setting
        /// titles.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase {

            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
        }

        #endregion

        #region "Variables "

        /// <summary>
        /// 2 selects the purchase behaviour everywhere. Most other checks treat any other value as
        /// sales, but cargarCombos tests for exactly 1 when adding the payment-term orderings. So a
        /// value that is neither 1 nor 2 gets the sales lists plus the Vehículo ordering item.
        /// </summary>
        private int Tipo;
        /// <summary>
        /// True while a print request is outstanding, so repeated clicks do not post again. The
        /// response handler clears it.
        /// </summary>
        private bool Imprimiendo;
        /// <summary>
        /// Starts as a fresh bar and is replaced in Loaded by the host page's bar when a PaginaBase
        /// ancestor is found.
        /// </summary>
        VelleLio.Silverlight.Controls.BarraBotones _br = new VelleLio.Silverlight.Controls.BarraBotones();
        /// <summary>
        /// Guards the Loaded setup from running twice. It is set only by a one-shot 1800 ms timer
        /// at the end of that setup. The same flag gates txtFiltroLineas' forward move to txtGrupo.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Isolated storage file holding the last used report parameters as JSON. It is read by
        /// CargarUltimoTeclado and rewritten after each print response.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VerificadorComprobantes_rptVerificadorComprobantes.txt";
        /// <summary>
        /// Empty until the asynchronous mask request in Loaded calls back. Until then,
        /// txtFiltroArticulo_LostFocus formats keys with an empty mask.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;

        #endregion

        #region MetodosyFunciones

        /// <summary>
        /// Tipo is stored before any handler runs. The lambdas below read this.Tipo when a key is
        /// pressed, not when they are wired, so they follow its value at that moment.
        /// </summary>
        public VerificadordeComprobantes(int tipo) {
            this.InitializeComponent();
            this.Tipo = tipo;
            _loaded = false;
            this.txtVehiculo.Visibility = Visibility.Collapsed;
            // These filters get explicit tab positions 21 to 29, which places them after the rest
            // of the page in keyboard order.
            txtFiltroUsuarioElabora.TabIndex = 21;
            txtFiltroProveedor.TabIndex = 22;
            txtFiltroCuenta.TabIndex = 23;
            txtFiltroOrdenCompra.TabIndex = 24;
            txtFiltroFechaOrdenCompra.TabIndex = 25;
            txtFiltroDestinatario.TabIndex = 26;
            txtFiltroOperador.TabIndex = 27;
            txtFiltroTractor.TabIndex = 28;
            txtFiltroRemolque.TabIndex = 29;


            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // One search service instance is captured by every lookup lambda below.
            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();

            this.Loaded += new RoutedEventHandler(VerificadordeComprobantes_Loaded);
            this.cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);

            // Each lookup passes the pressed key, the entity type to search and the box to fill to
            // FiltrarBusqueda, which runs the search for that box.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal);
            // Purchases search purchase comprobante types; sales search sales types. The same
            // split is used for series, client/supplier and account below.
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => {
                if (this.Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoComprobanteCompra), txtFiltroTipoComprobante);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoComprobanteVenta), txtFiltroTipoComprobante);
            };
            txtFiltroSerie.CajaTexto_KeyDown += (s, a) => {
                if (this.Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.SerieFolioComprobanteCompra), txtFiltroSerie, false, (aa, ss) => { return; }, "Serie");
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.SerieFolioDocumento), txtFiltroSerie, false, (aa, ss) => { return; }, "Serie");
            };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => {
                if (this.Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroCliente);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Cliente), txtFiltroCliente);
            };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => {
                if (this.Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaCompra), txtFiltroCuenta);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaVenta), txtFiltroCuenta);
            };

            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Moneda), txtFiltroMoneda);
            txtVehiculo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Vehiculo), txtVehiculo);
            // Vendedor, Trabajador and Cobrador all search Usuario, each narrowed by its own flag
            // through the extra where clause passed as the last argument.
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroVendedor, true, null, "Clave", 0, " where obj.EsVendedor = 1");
            txtFiltroTrabajador.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroTrabajador, true, null, "Clave", 0, " where obj.EsTrabajador = 1");
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtFiltroArticulo);
            txtFiltroCuentaInventario.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaInventario), txtFiltroCuentaInventario);
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroUsuarioElabora);
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroProveedor, true, null, "Clave", 0);            
            

            //Datos de Carta Porte
            txtFiltroTractor.CajaTexto_KeyDown += (s, a) => {
                if (this.Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CategoriaArticulo), txtFiltroTractor);                
            };
            txtFiltroRemolque.CajaTexto_KeyDown += (s, a) => {
                if (this.Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoArticulo), txtFiltroRemolque);                
            };
            txtFiltroOperador.CajaTexto_KeyDown += (s, a) => {
                if(this.Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.OrigenDestino), txtFiltroOperador);               
            };
            txtCobrador.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtCobrador, true, null, "Clave", 0, " where obj.EsCobrador = 1 ");

            //Productos y servicios
            txtFiltroLineas.TipoNivel = SuperADMINISTRADOR.UI.Core.enumTipoNivel.Linea;
            txtFiltroLineas.ControlSiguiente = txtGrupo;
            // Before the 1800 ms timer sets _loaded, moving forward out of the lines filter does
            // not push focus to txtGrupo.
            txtFiltroLineas.AntesControlAdelante += (s, a) => {
                if(_loaded)
                    txtGrupo.Focus();
            };
        }

        private void VerificadordeComprobantes_Loaded(object sender, RoutedEventArgs e) {
            // Runs the setup once. Later Loaded events find _loaded already true and do nothing.
            if (!_loaded) {
                if (this.PaginaBase != null) {
                    _br = this.PaginaBase.ObtenerBarraBotones();
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    // Date checks run on losing focus. Desde silently pushes Hasta forward, while
                    // Hasta raises an alert.
                    this.cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);

                    this.cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);

                    this.PaginaBase.EsCatalogo = false;
                    // Sales help page and title are the default. The purchase branch overrides
                    // both and also routes txtFacturaProveedor's next control to the origin
                    // comprobante type.
                    this.PaginaBase.AyudaPagina = "Ayuda02-22Ventas-Verificador-Comprobantes-Ventas.htm";
                    if (this.Tipo == 2) {
                        this.PaginaBase.Titulo = "Verificador de Comprobantes de Compras";
                        this.PaginaBase.AyudaPagina = "Ayuda05-08Compras-Verificador-Compras.htm";
                        txtFacturaProveedor.ControlSiguiente = txtFiltroTipoComprobanteOrigen;
                    }
                    else
                        this.PaginaBase.Titulo = "Verificador de Comprobantes de Ventas";

                }
                // The mask arrives asynchronously. The callback's sender carries it and is stored
                // as text for the article key formatting on lost focus.
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) => {
                    _mascaraCapturaClave = send.ToString();
                });
                // Combos must be filled first. CargarUltimoTeclado ends by calling
                // FuncionContenidoSeleccionado, which reads cboContenido.SelectedId.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                this.txtNombreReporte.Foco(400);

                // Predefined print settings are stored under a per-Tipo screen name and typed by
                // the matching report class.
                ctrlPredefinidoImp.NombrePantalla = this.Tipo == 2 ? "VerificadorComprobantesCompras" : "VerificadorComprobantesVentas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = this.Tipo == 2 ? typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorComprobantesCompras) : typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorComprobantesVentas);
                // The lines filter text is not part of the bound fields. It is copied into
                // LineasFiltro before a predefined is saved and copied back after one is loaded or
                // when the lines control finishes loading.
                ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) => (LayoutRoot_Fuente.DataContext as dynamic).LineasFiltro = txtFiltroLineas.Text;
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) => txtFiltroLineas.Text = (LayoutRoot_Fuente.DataContext as dynamic).LineasFiltro;

                txtFiltroLineas.TerminoCargar += (s, a) => txtFiltroLineas.Text = (LayoutRoot_Fuente.DataContext as dynamic).LineasFiltro;
                // One-shot timer that marks setup complete 1800 ms later and enables the guarded
                // focus move.
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1800, (eee, sss) => _loaded = true);
            }
        }

        /// <summary>
        /// Sets both dates to now and picks id 1 in all three combos. Every list built in
        /// cargarCombos contains an item with id 1.
        /// </summary>
        private void CargarDatosIniciales() {
            cargarCombos();
            this.cfFechaDesde.Fecha = DateTime.Now;
            this.cfFechaHasta.Fecha = DateTime.Now;
            if (this.Tipo == 2)
                txtNombreReporte.Text = "VERIFICADOR COMPROBANTES COMPRAS";
            else
                txtNombreReporte.Text = "VERIFICADOR COMPROBANTES VENTAS";

            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }

        /// <summary>
        /// Fills the combos with fixed items keyed by Id. The selected Id is what print sends, so
        /// changing an Id changes the report parameter. Content ids 1 to 3 are shared. Purchases
        /// add 4 to 6 and sales add 6 to 8, so id 6 means raw material reception for purchases but
        /// Carta Porte for sales, and FuncionContenidoSeleccionado reacts differently to each.
        /// </summary>
        private void cargarCombos() {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica l = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "A detalle con Artículos", Nombre = "A detalle con Artículos", ClaveNombre = "A detalle con Artículos" });
            l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "A Totales por Comprobante", Nombre = "A Totales por Comprobante", ClaveNombre = "A Totales por Comprobante" });
            l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });

            if (this.Tipo == 2) {
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 4, Clave = "A piso de venta", Nombre = "A piso de venta", ClaveNombre = "A piso de venta" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 5, Clave = "Gerencial", Nombre = "Gerencial", ClaveNombre = "Gerencial" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 6, Clave = "Recepción Materia Prima", Nombre = "Recepción Materia Prima", ClaveNombre = "Recepción Materia Prima" });
            }
            else {
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 6, Clave = "Carta Porte", Nombre = "Carta Porte", ClaveNombre = "Carta Porte" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 7, Clave = "Resumido", Nombre = "Resumido", ClaveNombre = "Resumido" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 8, Clave = "Totales por Artículo/sucursal", Nombre = "Totales por Artículo/sucursal", ClaveNombre = "Totales por Artículo/sucursal" });
            }
            this.cboContenido.ItemsSource = l;

            // Only id 1 has meaning on print: it becomes the empresa-sucursal expression. Any
            // other id is sent as "ninguno".
            l = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });

            this.cboOrdenadoPrimeroPor.ItemsSource = l;

            // Ids are not added in order. Type-specific ones come first, then 2 (Fecha) and 6
            // (Artículo/Servicio) for both. Print translates 1, 2, 3, 4, 6, 7, 8 and 11. Ids 5, 9,
            // 10, 12 and 13 are sent as their plain number, so Trabajador travels as "5".
            l = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            if (this.Tipo == 2) {
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Tipo Comprobante - Serie - Folio - Estado", Nombre = "Tipo Comprobante - Serie - Folio - Estado", ClaveNombre = "Tipo Comprobante - Serie - Folio - Estado" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "Proveedor", Nombre = "Proveedor", ClaveNombre = "Proveedor" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 4, Clave = "Comprador", Nombre = "Comprador", ClaveNombre = "Comprador" });
            }
            else {
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Tipo Comprobante - Serie - Folio - Estado SAT", Nombre = "Tipo Comprobante - Serie - Folio - Estado SAT", ClaveNombre = "Tipo Comprobante - Serie - Folio - Estado SAT" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "Cliente", Nombre = "Cliente", ClaveNombre = "Cliente" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 4, Clave = "Vendedor", Nombre = "Vendedor", ClaveNombre = "Vendedor" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 5, Clave = "Trabajador", Nombre = "Trabajador", ClaveNombre = "Trabajador" });
            }
            l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Fecha", Nombre = "Fecha", ClaveNombre = "Fecha" });
            l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 6, Clave = "Artículo/Servicio", Nombre = "Artículo/Servicio", ClaveNombre = "Artículo/Servicio" });

            // Only exactly 1 gets the payment-term and grouping orderings. Every other Tipo gets
            // Vehículo as id 7, which print turns into the vehicle key for purchases.
            if (this.Tipo == 1) {
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 7, Clave = "Contado - Crédito", Nombre = "Contado - Crédito", ClaveNombre = "Contado - Crédito" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 8, Clave = "Vendedor - Contado - Crédito", Nombre = "Vendedor - Contado - Crédito", ClaveNombre = "Vendedor - Contado - Crédito" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 9, Clave = "Trabajador - Contado - Crédito", Nombre = "Trabajador - Contado - Crédito", ClaveNombre = "Trabajador - Contado - Crédito" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 10, Clave = "Usuario Elabora - Contado - Crédito", Nombre = "Usuario Elabora - Contado - Crédito", ClaveNombre = "Usuario Elabora - Contado - Crédito" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 12, Clave = "Grupo de Cliente o Familia", Nombre = "Grupo de Cliente o Familia", ClaveNombre = "Grupo de Cliente o Familia" });
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 13, Clave = "Grupo Tipo de Cliente o Familia", Nombre = "Grupo Tipo de Cliente o Familia", ClaveNombre = "Grupo Tipo de Cliente o Familia" });
            }
            else {
                l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 7, Clave = "Vehículo", Nombre = "Vehículo", ClaveNombre = "Vehículo" });
            }

            this.cboOrdenadoDespuesPor.ItemsSource = l;

            // The state filter carries text values. The generated filter compares Estado to these
            // words, and print rewrites them into numeric comparisons.
            l = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            l.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            this.cboEstadoSAT.ItemsSource = l;
        }

        /// <summary>
        /// Restores the last parameters as an instance of the report class for the current Tipo. If
        /// the file is empty or its JSON fails to convert, defaults are used. The defaults are the
        /// current month from day 1 to its last day (day 30 in a 30-day month), content, ordering
        /// and order 1, the Tipo's report name, no page breaks and five empty line filters.
        /// </summary>
        private void CargarUltimoTeclado() {
            string texto = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type t = this.Tipo == 2 ? typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorComprobantesCompras) : typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorComprobantesVentas);
            dynamic objetoNuevo = Activator.CreateInstance(t);

            if (texto != "")
            {
                try
                {
                    objetoNuevo = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(t, VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch { 
                    objetoNuevo = Activator.CreateInstance(t);
                    objetoNuevo.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    objetoNuevo.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, VelleLio.Silverlight.Base.Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                    objetoNuevo.Contenido = 1;
                    objetoNuevo.OrdenadoPor = 1;
                    objetoNuevo.Orden = 1;
                    objetoNuevo.NombreReporte = this.Tipo == 2 ? "VERIFICADOR COMPROBANTES COMPRAS" : "VERIFICADOR COMPROBANTES VENTAS";
                    objetoNuevo.SaltoEmpresa = false;
                    objetoNuevo.SaltoSucursal = false;
                    objetoNuevo.LineasFiltro = new List<string>() { "", "", "", "", "" };
                }
            }
            else
            {
                objetoNuevo.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                objetoNuevo.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, VelleLio.Silverlight.Base.Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                objetoNuevo.Contenido = 1;
                objetoNuevo.OrdenadoPor = 1;
                objetoNuevo.Orden = 1;
                objetoNuevo.NombreReporte = this.Tipo == 2 ? "VERIFICADOR COMPROBANTES COMPRAS" : "VERIFICADOR COMPROBANTES VENTAS";
                objetoNuevo.SaltoEmpresa = false;
                objetoNuevo.SaltoSucursal = false;
                objetoNuevo.LineasFiltro = new List<string>() { "", "", "", "", "" };
            }

            // A stored minimum date is turned into null so the order date filter shows empty
            // instead of year 1.
            if (objetoNuevo.FechaOrdenCompra != null)
            {
                if (((DateTime?)objetoNuevo.FechaOrdenCompra).Value == DateTime.MinValue)
                    objetoNuevo.FechaOrdenCompra = null;
            }

            // Older or partial JSON may lack LineasFiltro, so it gets the same five empty entries
            // as the defaults.
            if (objetoNuevo.LineasFiltro == null)
                objetoNuevo.LineasFiltro = new List<string>() { "", "", "", "", "" };

            // Binding happens last, then the content-dependent enabling or visibility is applied
            // to match the restored content.
            this.LayoutRoot_Fuente.DataContext = objetoNuevo;
            FuncionContenidoSeleccionado();
        }

        #endregion

        #region "Autocompletados"

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e) {
            // Rewrites the typed article key through the capture mask fetched in Loaded. If the
            // mask has not arrived yet, an empty mask is used.
            txtFiltroArticulo.Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        private void txtFiltroCuenta_Loaded(object sender, RoutedEventArgs e) {

        }
        #endregion

        #region FuncionesTipoCombo

        private void cboContenido_ElementoSeleccionado(object sender, EventArgs e) {
            FuncionContenidoSeleccionado();
        }

        /// <summary>
        /// For purchases, content 5 or 4 renames the report and anything else resets the name. This
        /// overwrites a restored name. Content 6 disables nine filters and every other content
        /// enables them again. For sales only the Carta Porte fields change.
        /// </summary>
        private void FuncionContenidoSeleccionado() {
            if (this.Tipo == 2) {
                if (this.cboContenido.SelectedId == 5)
                    txtNombreReporte.Text = "VERIFICADOR GERENCIAL";
                else if (this.cboContenido.SelectedId == 4)
                    txtNombreReporte.Text = "VERIFICADOR PISO DE VENTA";
                else
                    txtNombreReporte.Text = "VERIFICADOR COMPROBANTES COMPRAS";

                bool hab = (this.cboContenido.SelectedId == 6 ? false : true);

                txtFiltroMoneda.Habilitar = hab;
                txtFiltroVendedor.Habilitar = hab;
                txtFiltroTrabajador.Habilitar = hab;
                txtFiltroSubtotal.Habilitar = hab;
                txtFiltroCuentaInventario.Habilitar = hab;
                txtFiltroUsuarioElabora.Habilitar = hab;
                txtFiltroOperador.Habilitar = hab;
                txtFiltroTipoComprobanteOrigen.Habilitar = hab;
                txtFiltroCuenta.Habilitar = hab;
            }
            else {
                CambiarCartaPorte();
            }
        }

        private void CambiarCartaPorte() {
            // The four carta porte boxes are visible only for content id 6 and collapsed for every
            // other id.
            System.Windows.Visibility vis = cboContenido.SelectedId == 6 ? Visibility.Visible : Visibility.Collapsed;
            this.txtFiltroDestinatario.Visibility = vis;
            this.txtFiltroOperador.Visibility = vis;
            this.txtFiltroTractor.Visibility = vis;
            this.txtFiltroRemolque.Visibility = vis;
        }        

        #endregion

        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            // Nullable comparison: if either date is empty the test is false and no alert appears.
            // On an alert, closing it returns focus to Hasta.
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("La fecha hasta no puede ser menor a la fecha desde."
                                                                                   , VelleLio.Silverlight.Controls.enumTipoAlerta.Validación
                                                                                   , VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar
                                                                                   , (aa, ss) =>
                                                                                   {
                                                                                       cfFechaHasta.Foco(0);
                                                                                   });
            }
        }

        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {

                // Instead of warning, Hasta is moved up to match. For example, Desde on the 10th
                // with Hasta on the 5th sets Hasta to the 10th.
                if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
                {
                    cfFechaHasta.Fecha = cfFechaDesde.Fecha;
                }
        }

        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {

            // Guarantees a second ordering before its SelectedItem is cast below.
            if (cboOrdenadoDespuesPor.SelectedItem == null)
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();

            string nombre = txtNombreReporte.Text.ToUpper();
            string contenido = "";
            string ordenadoPrimero, ordenadoDespues;
            // Everything below needs a content choice. Without one, only the alert at the end
            // runs.
            if (cboContenido.SelectedItem != null)
            {
                int aa = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboContenido.SelectedItem).Id;
                contenido = aa.ToString();
                int bb = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                ordenadoPrimero = bb.ToString();

                if (this.Tipo == 2)
                {
                    // Becomes a key expression joining empresa and sucursal with '*'. The alias
                    // prefix cd or vd matches the alias later passed to ObtenerFiltros.
                    if (ordenadoPrimero == "1") ordenadoPrimero = "cd.Compra.Empresa.Clave*cd.Compra.Sucursal.Clave";
                    else ordenadoPrimero = "ninguno";
                }
                else
                {
                    if (ordenadoPrimero == "1") ordenadoPrimero = "vd.Venta.Empresa.Clave*vd.Venta.Sucursal.Clave";
                    else ordenadoPrimero = "ninguno";
                }


                int cc = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id;
                ordenadoDespues = cc.ToString();

                if (!String.IsNullOrEmpty(ordenadoDespues))
                {
                    int val = int.Parse(ordenadoDespues);

                    // Ids 2, 3, 4, 6 and 7 become property paths, with the purchase path replacing
                    // the sales one when Tipo is 2. For example, Fecha (id 2) in purchases is sent
                    // as " cd.Compra.FechaEmision ". Ids 1, 8 and 11 stay numeric codes, and
                    // unlisted ids keep their number.
                    switch (val)
                    {
                        case 1:
                            ordenadoDespues = "1";
                            break;
                        case 2:
                            ordenadoDespues = " vd.Venta.FechaEmision ";
                            if (this.Tipo == 2)
                                ordenadoDespues = " cd.Compra.FechaEmision ";
                            break;
                        case 3:
                            ordenadoDespues = " vd.Venta.Cliente.Clave ";
                            if (this.Tipo == 2)
                                ordenadoDespues = " cd.Compra.Proveedor.Clave ";
                            break;
                        case 4:
                            ordenadoDespues = " vd.Venta.Vendedor.Clave ";
                            if (this.Tipo == 2)
                                ordenadoDespues = " cd.Compra.Comprador.Clave ";
                            break;
                        case 6:
                            ordenadoDespues = " vd.Articulo.Clave ";
                            if (this.Tipo == 2)
                                ordenadoDespues = " cd.Articulo.Clave ";
                            break;
                        case 7:
                            ordenadoDespues = " vd.Venta.CuentaVenta.PagoA ";
                            if (this.Tipo == 2)
                                ordenadoDespues = " cd.Compra.Vehiculo.Clave ";
                            break;
                        case 8:
                            ordenadoDespues = "8";
                            break;
                        case 11:
                            ordenadoDespues = "11";
                            break;
                    }
                }
                // ObtenerFiltros builds the where text from these controls. The common ones come
                // first and each Tipo branch appends its own before the call.
                List<object> listaControles;
                listaControles = new List<object>();
                listaControles.Add(this.txtFiltroEmpresa);
                listaControles.Add(this.txtFiltroSucursal);
                listaControles.Add(this.txtFiltroTipoComprobante);
                listaControles.Add(this.txtFiltroSerie);
                listaControles.Add(this.txtFiltroFolio);
                listaControles.Add(this.cboEstadoSAT);
                listaControles.Add(this.txtFiltroCliente);
                listaControles.Add(this.txtFiltroMoneda);
                listaControles.Add(this.txtFiltroVendedor);
                listaControles.Add(this.txtFiltroArticulo);
                listaControles.Add(this.txtFiltroSubtotal);
                listaControles.Add(this.txtFiltroCuentaInventario);
                listaControles.Add(this.txtFiltroCuenta);
                listaControles.Add(this.txtFiltroOperador);
                listaControles.Add(this.txtFiltroTractor);
                listaControles.Add(this.txtFiltroRemolque);
                listaControles.Add(txtFiltroLineas);
                listaControles.Add(txtCategoriaArticulo);

                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                string filtroControles;
                string filtroPorTipoEntidad;
                if (this.Tipo == 2)
                {
                    listaControles.Add(this.txtFacturaProveedor);
                    listaControles.Add(this.txtFiltroTipoComprobanteOrigen);
                    listaControles.Add(this.txtFiltroSerieOrigen);
                    listaControles.Add(this.txtFiltroFolioOrigen);
                    listaControles.Add(this.txtVehiculo);
                    SuperADMINISTRADOR.UI.Core.VentaDetalle Venta = new SuperADMINISTRADOR.UI.Core.VentaDetalle();
                    ServiciosImpresionGenerica sig2 = new ServiciosImpresionGenerica();
                    // The lines filter path is set just before ObtenerFiltros so the generated
                    // condition uses it.
                    txtFiltroLineas.PropiedadFiltroReporte = "Articulo.Linea";
                    sig.ObtenerFiltros(out filtroControles, out filtroPorTipoEntidad, "Compr aDetalle", "", "", listaControles, true, "cd", "", true, 0, "", false, false, false);
                    filtroControles = filtroControles.Replace("cd.Compra.Estado = 'Vigentes'", " (cd.Compra.Estado = 1) ");
                    filtroControles = filtroControles.Replace("cd.Compra.Estado = 'Cancelados'", "cd.Compra.Estado = 0 ");
                    filtroControles = filtroControles.Replace("where  (cd.Compra.Estado = 'Todos')", "");
                    filtroControles = filtroControles.Replace("and  (cd.Compra.Estado = 'Todos')", "");

                }
                else
                {
                    listaControles.Add(this.txtGrupo);
                    listaControles.Add(this.txtTipoGrupo);
                    listaControles.Add(this.txtFiltroTrabajador);
                    listaControles.Add(this.txtFiltroProveedor);
                    listaControles.Add(this.txtFiltroUsuarioElabora);
                    listaControles.Add(this.txtFiltroOrdenCompra);
                    listaControles.Add(this.txtFiltroFechaOrdenCompra);
                    listaControles.Add(this.txtFiltroDestinatario);
                    listaControles.Add(this.txtCobrador);
                    SuperADMINISTRADOR.UI.Core.VentaDetalle Venta = new SuperADMINISTRADOR.UI.Core.VentaDetalle();
                    ServiciosImpresionGenerica sig2 = new ServiciosImpresionGenerica();
                    txtFiltroLineas.PropiedadFiltroReporte = "linea";
                    // Sales filters use the vd alias. Afterwards, any "vd.linea." prefix is
                    // stripped to "linea.".
                    sig.ObtenerFiltros(out filtroControles, out filtroPorTipoEntidad, "VentaDetalle", "", "", listaControles, true, "vd", "", true, 0, "", false, false, false);
                    filtroControles = filtroControles.Replace("vd.Compra.Estado = 'Vigentes'", " (vd.Venta.Estado = 1) ");
                    filtroControles = filtroControles.Replace("vd.Compra.Estado = 'Cancelados'", "vd.Venta.Estado = 0 ");
                    filtroControles = filtroControles.Replace("where  (vd.Compra.Estado = 'Todos')", "");
                    filtroControles = filtroControles.Replace("and  ( vd.Compra.Estado = 'Todos')", "");
                    filtroControles = filtroControles.Replace("vd.linea.", "linea.");
                }

                filtroControles = filtroControles.Replace("( cd.Compra.Estado = 'Todos')", " 1=1 ");
                // Excluded keys are comma separated. The clause opens with where on an empty
                // filter or continues with and. Each key has single quotes doubled and is quoted.
                // For example, A1,B'2 gives " vd.Articulo.Clave not in ('A1','B''2')". The
                // trailing comma is cut before the closing parenthesis.
                if (!string.IsNullOrEmpty(this.txtExcluirArticulos.Text))
                {
                    if (string.IsNullOrEmpty(filtroControles))
                        filtroControles += " where ";
                    else
                        filtroControles += " and ";

                    string[] articulos = this.txtExcluirArticulos.Text.Split(',');
                    if (articulos.Count() > 0)
                    {
                        filtroControles += " vd.Articulo.Clave not in (";
                        for (int i = 0; i < articulos.Count(); i++)
                        {
                            filtroControles += "'" + articulos[i].Replace("'", "''") + "',";
                        }
                        filtroControles = filtroControles.Substring(0, filtroControles.Length - 1);
                        filtroControles += ")";
                    }
                    else
                        filtroControles += " vd.Articulo.Clave not in ('" + this.txtExcluirArticulos.Text.Replace("'", "''") + "')";
                }
                // Check states travel as bool.ToString text, that is "True" or "False".
                bool b = this.chkEmpresa.IsChecked;
                string Empresa = b.ToString();
                bool c = this.chkSucursal.IsChecked;
                string Sucursal = c.ToString();
                string rango = sig.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha);
                // The entries carry no names, so position is their meaning. Adding or reordering
                // one shifts every later parameter. Dates go as yyyy/MM/dd. The entry after the
                // MDAR flag is "true" only when an article filter is typed.
                string[] parametrosSL = new string[] 
                {
                    nombre,this.cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"),this.cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),contenido,ordenadoPrimero,ordenadoDespues,Empresa,Sucursal,filtroControles,"",rango,"","false",this.chkInformacionCartera.IsChecked.ToString(),this.chkMonedaNacional.IsChecked.ToString(),this.chkMostrarTotalKilos.IsChecked.ToString(),chkMDAR.IsChecked.ToString(), string.IsNullOrEmpty(this.txtFiltroArticulo.Text)?"false":"true", chkDescripcionCompleta.IsChecked.ToString(), chkMostrarComprobantesSinCopiar.IsChecked.ToString(),chkSoloNoInventariable.IsChecked.ToString()
                };
                
                busy_verificador_comprobantes_ventas.IsBusy = true;
                // Only one request is posted while Imprimiendo is set. The flag is cleared when
                // the response arrives.
                if (!Imprimiendo)
                {
                    Imprimiendo = true;
                    VelleLio.Silverlight.Base.AjaxRequest peticion = new VelleLio.Silverlight.Base.AjaxRequest();
                    peticion.Uri = "Ventas/GuardarParametrosVerificadorDocumentosVentasSL";
                    peticion.Params = new Dictionary<string, dynamic>() { { "parametrosSL", parametrosSL } };
                    // On response, the busy indicator is cleared and the report viewer opens. The
                    // current lines text is copied into the data context, which is then saved as
                    // JSON to the file CargarUltimoTeclado reads, so the next visit starts from
                    // these parameters.
                    peticion.AjaxResponse += (s, a) =>
                    {
                        Imprimiendo = false;
                        busy_verificador_comprobantes_ventas.IsBusy = false;
                        VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                        if(Tipo == 2) {
                            var dataContext = ((SuperADMINISTRADOR.UI.Core.rptVerificadorComprobantesCompras)LayoutRoot_Fuente.DataContext);
                            dataContext.LineasFiltro = txtFiltroLineas.Text;
                            VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(dataContext), _nombreArchivoUltimosTecleados);
                            
                        }
                        else {
                            var dataContext = ((SuperADMINISTRADOR.UI.Core.rptVerificadorComprobantesVentas)LayoutRoot_Fuente.DataContext);
                            dataContext.LineasFiltro = txtFiltroLineas.Text;
                            VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(dataContext), _nombreArchivoUltimosTecleados);                            
                        }
                    };
                    peticion.Request();
                }
            }
            else
            {
                // Reached only when no content is selected. Closing the alert returns focus to the
                // content combo.
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar un contenido."
                                                                                    , VelleLio.Silverlight.Controls.enumTipoAlerta.Validación
                                                                                    , VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar
                                                                                    , (ss, ee) =>
                                                                                    {
                                                                                        cboContenido.Foco(1);
                                                                                    });
            }

        }

        private void txtGrupo_Loaded(object sender, RoutedEventArgs e) {

        }

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e) {
        }
    }
}
