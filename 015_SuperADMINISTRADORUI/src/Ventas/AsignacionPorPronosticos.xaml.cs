/*
 * Runs a sales screen that shows how one article's forecast is assigned across branches, and asks
 * the server for transfer reports or transfer requests. Loaded wires every handler once. The
 * RequestManager's FormComplete then selects the session's company and the projection for the
 * current month, and fetches the user's permissions, which may check the consolidated box. Typing
 * or searching an article key resolves the article and calls CargarAsignacionPorModeloyPronostico.
 * That method and GenerarSolicitudesdeTraspaso build the same parameter set from the combos and
 * check boxes. Their reply either opens the report viewer or fills the grid, the "Bin" boxes and
 * the totals row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class AsignacionPorPronosticos : PaginaBase
    {
        #region Atributos

        /// <summary>
        /// Set back to false whenever an article is chosen, cleared or the projection combo
        /// changes; no code here reads it.
        /// </summary>
        private bool _esNavegacion;
        /// <summary>
        /// Filled from the first pipe-separated field of the permission reply in
        /// ObtenerPermisoUsuario.
        /// </summary>
        private bool _tienePermiso;
        /// <summary>
        /// Filled from the fourth pipe-separated field of the permission reply. When true,
        /// chkConsolidado is checked on Loaded and after FormComplete, and a checked box makes both
        /// requests send an empty idSucursal instead of "0".
        /// </summary>
        private bool _consolidado;

        #endregion

        #region Propiedades

        /// <summary>
        /// Found through AdministradorPersistencia.ObtenerPadre on every access; nothing is cached,
        /// so it only resolves once this control has a PaginaBase ancestor.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// Resolved the same way as PaginaBase. It supplies the session's connection data (company,
        /// branch, user) and opens other screens.
        /// </summary>
        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        /// <summary>
        /// Taken from the parent page on each access.
        /// </summary>
        private BarraBotones Barra
        {
            get { return PaginaBase.ObtenerBarraBotones(); }
        }

        private ListaModelodeAsignacionPorPronostico _listaAcumuladosPorModelo = new ListaModelodeAsignacionPorPronostico();
        /// <summary>
        /// Replaced by the parsed reply each time either request returns article rows.
        /// </summary>
        private ListaModelodeAsignacionPorPronostico _listaAsignacionesPorModelo = new ListaModelodeAsignacionPorPronostico();
        private ListaArticuloServicio _listaArticulosNavegar = new ListaArticuloServicio();
        /// <summary>
        /// Guards the one-time wiring in the Loaded handler. Loaded can fire again when the page
        /// re-enters the visual tree, and without this flag every handler would be subscribed again
        /// and run twice per event.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Starts empty and is filled by the asynchronous ObtenerMascaraCapturaClave callback. Any
        /// key formatted before that reply arrives is built with the empty mask.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;

        #endregion

        #region Constructor y eventos autogenerados

        /// <summary>
        /// Set to true when a navigation key is pressed in the article box; nothing here reads it
        /// back.
        /// </summary>
        private bool _CliPro;
        /// <summary>
        /// Holds the current article's Id, set by the generic search callback or by
        /// BuscarArticuloServicio. It is reset to 0 when a typed key finds no article.
        /// </summary>
        private long _idArticuloActual;
        private int _posicionActual;


        /// <summary>
        /// Only setup that needs no parent page is done here. Everything that goes through
        /// PaginaBase, Principal or the button bar waits for Loaded, when those ancestors can be
        /// found.
        /// </summary>
        public AsignacionPorPronosticos()
        {
            InitializeComponent();

            //Genericos
            cboProyecciones.NombreEntidad = "ProyeccionesParaPronosticos";
            txtFiltroArticulo.Etiqueta = "Artículo/Servicio";
            this.Loaded += new RoutedEventHandler(AsignacionPorPronosticos_Loaded);
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Runs on every Loaded. Only the consolidated check is reapplied each time; the handler
        /// wiring inside the _cargo guard happens on the first call only.
        /// </summary>
        void AsignacionPorPronosticos_Loaded(object sender, RoutedEventArgs e)
        {
            // _consolidado keeps its value between loads, so a reloaded page shows the
            // consolidated state again.
            if (_consolidado == true)
            {
                chkConsolidado.IsChecked = _consolidado;
            }

            if (!_cargo)
            {
                // The help page and the hidden print button are set up once per page instance.
                this.PaginaBase.AyudaPagina = "Ayuda02-37Ventas-ModeloDeAsignacion.htm";

                this.MostrarBotonImprimir = false;

                //Eventos Grid
                grdProyecciones.RenglonClic += new EventHandler(grdProyecciones_RenglonClic);
                // Tells the grid which entity and list types its rows use, so ObtenerListaDatos
                // and FuenteDatos work with ListaModelodeAsignacionPorPronostico.
                grdProyecciones.TipoEntidadCaptura = typeof(ModelodeAsignacionPorPronostico);
                grdProyecciones.TipoEntidadCapturaLista = typeof(ListaModelodeAsignacionPorPronostico);
                grdProyecciones.ImagenCeldaClic += new EventHandler(grdProyecciones_ImagenCeldaClic);

                //Botones Secundarios
                btnEnviar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                // Each secondary button marks its press as handled so the press does not bubble to
                // parent elements. The action itself runs on the button release.
                btnEnviar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviar_MouseLeftButtonUp);

                btnRegenerarSaldos.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnRegenerarSaldos.MouseLeftButtonUp += new MouseButtonEventHandler(btnRegenerarSaldos_MouseLeftButtonUp);

                btnGenerarReporteTraspasos.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnGenerarReporteTraspasos.MouseLeftButtonUp += new MouseButtonEventHandler(btnGenerarReporteTraspasos_MouseLeftButtonUp); ;

                btnGenerarSolicituddeTraspasos.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnGenerarSolicituddeTraspasos.MouseLeftButtonUp += new MouseButtonEventHandler(btnGenerarSolicituddeTraspasos_MouseLeftButtonUp);

                btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler(btnExportar_MouseLeftButtonUp);

                //Eventos Combo
                cboEmpresas.Hipervinculo_onClick += (s, a) =>
                {
                    // The company combo's hyperlink opens the Empresas screen through the main
                    // shell.
                    Principal.AbrirPantalla("Empresas", null, null, "", false, true);
                };
                cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

                // On first load, if a projection is already selected and the article box has text,
                // the data is loaded straight away; either way focus goes to the projection combo.
                if (cboProyecciones.SelectedId != 0)
                {
                    if (!string.IsNullOrEmpty(txtFiltroArticulo.Text.Trim()))
                    {
                        CargarAsignacionPorModeloyPronostico();
                    }
                    cboProyecciones.Foco(0);
                }

                cboProyecciones.Hipervinculo_onClick += (s, a) =>
                {

                };

                cboProyecciones.ElementoSeleccionado += new EventHandler(cboProyecciones_ElementoSeleccionado);

                //Eventos TextBox y Boton Navegacion
                txtFiltroArticulo.Hipervinculo_onClick += (s, a) =>
                {
                    Principal.AbrirPantalla("Artículos/Servicios", null, null, "", false, true);
                };

                // Asks for the key mask asynchronously. The callback's sender is the mask, which
                // is then stored for ArmarClaveFromMascara.
                ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler((send, args) => {
                    this._mascaraCapturaClave = send.ToString();
                }));

                // Hides all eight coloured buttons of the shared bar; this page uses its own
                // secondary buttons instead.
                BarraBotones barra = this.PaginaBase.ObtenerBarraBotones();

                barra.MostrarBoton(enumTipoBoton.Amarillo, false);
                barra.MostrarBoton(enumTipoBoton.Verde, false);
                barra.MostrarBoton(enumTipoBoton.Azul, false);
                barra.MostrarBoton(enumTipoBoton.Rojo, false);
                barra.MostrarBoton(enumTipoBoton.Gris, false);
                barra.MostrarBoton(enumTipoBoton.Café, false);
                barra.MostrarBoton(enumTipoBoton.Cian, false);
                barra.MostrarBoton(enumTipoBoton.Naranja, false);

                barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);

                this.MostrarBotonImprimir = false;
                this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                // The shared bar's navigation and the form-complete notice are hooked here.
                // FormComplete drives the first company and projection selection.
                barra.Navegacion += new EventHandler(barra_Navegacion);
                this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);


                this.txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFiltroArticulo_CajaTexto_KeyDown);
                // A second handler on the same projection combo event. Both
                // cboProyecciones_ElementoSeleccionado and this one run, in the order they were
                // subscribed.
                this.cboProyecciones.ElementoSeleccionado += new EventHandler(cboCuenta_ElementoSeleccionado);
                // Keeps the export button's tooltip in step with the selected tab.
                this.tcProyeccionesdeVentasCalculos.SelectionChanged += new SelectionChangedEventHandler(tcProyeccionesdeVentasCalculos_SelectionChanged);
                this.PaginaBase.Titulo = "Consulta y/o Impresión";


            }

            // Set after the guarded block, so later Loaded events skip all the wiring above.
            _cargo = true;

        }

        private void btnGenerarSolicituddeTraspasos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // esTodos=true skips the article check. generarSolicitudTraspaso=true is sent to the
            // server as generarListadoTraspaso.
            GenerarSolicitudesdeTraspaso(true, true);
        }

        private void btnGenerarReporteTraspasos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // esTodos=true sends an empty article and turns the request into a report: on success
            // the report viewer opens instead of filling the grid. true is sent as
            // generarListadoTraspaso.
            CargarAsignacionPorModeloyPronostico(true, true);
        }

        private void btnRegenerarSaldos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The same all-articles report path as the transfer report, but generarListadoTraspaso
            // is sent as false.
            CargarAsignacionPorModeloyPronostico(true, false);
        }

        /// <summary>
        /// After a projection is picked, focus moves to the article key box.
        /// </summary>
        private void cboProyecciones_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboProyecciones.SelectedId != 0)
            {
                if (!string.IsNullOrEmpty(txtFiltroArticulo.Text.Trim()))
                {
                }
            }
            txtFiltroArticulo.Foco(10);
        }

        private void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Acts on the selected tab. Tab 0 exports the grid's current rows to a file whose
            // title ends with the article key as typed.
            switch (tcProyeccionesdeVentasCalculos.SelectedIndex)
            {
                case 0://Pronosticos
                    grdProyecciones.Exportar("Listado de Proyecciones " + txtFiltroArticulo.Text);
                    break;
                case 1://Acumulados
                    ListaModelodeAsignacionPorPronostico listaAcumuladosPorModelo = grdProyecciones.ObtenerListaDatos();
                    foreach (ModelodeAsignacionPorPronostico item in listaAcumuladosPorModelo)
                    {
                        if (item.Id == cboProyecciones.SelectedId)
                        {
                            break;
                        }
                    }
                    break;
                case 2://CaluclosyProyecciones
                    ListaModelodeAsignacionPorPronostico listaAsignacionesPorModelo = grdProyecciones.ObtenerListaDatos();
                    foreach (ModelodeAsignacionPorPronostico item in listaAsignacionesPorModelo)
                    {
                        if (item.Id == cboProyecciones.SelectedId)
                        {
                            break;
                        }
                    }
                    break;

                default:break;
            }
        }

        private void tcProyeccionesdeVentasCalculos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Indexes 0 to 3 each set their own tooltip; any other index leaves the previous
            // tooltip in place.
            switch (tcProyeccionesdeVentasCalculos.SelectedIndex)
            {
                case 0:
                    ToolTipService.SetToolTip(btnExportar, "Exportar los Pronosticos a Excel");
                    break;
                case 1:
                    ToolTipService.SetToolTip(btnExportar, string.Format("Exportar los Acumulados a Excel"));
                    break;
                case 2:
                    ToolTipService.SetToolTip(btnExportar, "Exportar Calculos y Proyecciones a Excel");
                    break;
                case 3:
                    ToolTipService.SetToolTip(btnExportar, "Exportar Proyecciones a Excel");
                    break;
                default:
                    break;
            }
        }
        private void grdProyecciones_RenglonClic(object sender, EventArgs e)
        {
            int posicion = (int)sender;
            if (posicion == 2)
            {
                int renglon = grdProyecciones.IndiceSeleccionado;
            }
        }

        void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Printing first requires an article key. With an empty box, an info alert is shown and
        /// focus returns to the box once the user accepts it.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {

            if (txtFiltroArticulo.Text == "")
            {
                CajaAlerta.Mostrar("Debe Seleccionar un Artículo.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, new EventHandler((aa, ss) =>
                {
                    txtFiltroArticulo.Foco(0);
                }), "");
            }
        }

        void barra_Navegacion(object sender, EventArgs e)
        {
            enumTipoBusquedaEntidad tipoBusqueda = (enumTipoBusquedaEntidad)sender;
        }

        private void txtFecha_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Tab) || e.Key.Equals(Key.F4))
            {
            }

            if (e.Key.Equals(Key.Enter))
            {
            }
        }

        /// <summary>
        /// Despite its name, this handler is attached to the projection combo.
        /// </summary>
        void cboCuenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            _esNavegacion = false;
        }

        /// <summary>
        /// Two paths run on each key press. The generic search handles the key against
        /// ArticuloServicio by "Clave" and reports a chosen entity, or null, through its callback.
        /// A navigation-next key also starts a delayed lookup of the typed key.
        /// </summary>
        private void txtFiltroArticulo_CajaTexto_KeyDown(object a, KeyEventArgs e)
        {
            string mensajeClaveInvalida = string.Format("Debe de indicar una clave de Artículo válida.");
            ServiciosBusquedaGenerica _ctrlBusquedaGenerica = new ServiciosBusquedaGenerica();
            _ctrlBusquedaGenerica.FiltrarBusqueda(
                e.Key,
                typeof(ArticuloServicio), 
                txtFiltroArticulo,
                false,
                new EventHandler(delegate(object s, EventArgs args)
                {
                    // A non-null sender is the chosen article. Its Id is parsed as Int32 and
                    // widened to long, so a non-numeric Id throws FormatException and a value
                    // beyond the int range throws OverflowException.
                    if (s != null)
                    {
                        _idArticuloActual = Int32.Parse(Tools.ObtenerValorPropiedad("Id", s).ToString());
                        String nombrearticulo = (Tools.ObtenerValorPropiedad("Nombre", s).ToString());
                        this.lblNombreArticulo.Text = nombrearticulo;
                        _esNavegacion = false;
                        // Loads the assignment for the chosen article and then switches to tab
                        // index 1.
                        CargarAsignacionPorModeloyPronostico();
                        tcProyeccionesdeVentasCalculos.SelectedIndex = 1;
                    }
                    else
                    {
                        // A null sender means nothing was chosen: the key and name are cleared and
                        // focus returns to the box.
                        this.txtFiltroArticulo.Text = "";
                        this.lblNombreArticulo.Text = "";
                        this.txtFiltroArticulo.Foco(100);
                        _esNavegacion = false;
                    }
                }),
                "Clave", 0);

            // On a navigation-next key, the text box's own navigation is cancelled. The key is
            // rebuilt from the raw Valor and the mask after a one-shot 300 ms timer, then looked
            // up on the server.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                this._CliPro = true;
                this._esNavegacion = false;
                this.txtFiltroArticulo.CancelarNavegacion = true;
                int time = 300;
                Tools.TimerUnaSolaVez(time, (x, xx) =>
                {
                    // ArmarClaveFromMascara formats the raw value with _mascaraCapturaClave. If
                    // the mask reply has not arrived yet, the mask used is the empty string.
                    this.txtFiltroArticulo.Text =
                        ServiciosArticulo.ArmarClaveFromMascara(this.txtFiltroArticulo.Valor.ToString(),
                                                                this._mascaraCapturaClave);
                    // When the formatted key is empty, the timer callback ends with no lookup and
                    // no alert.
                    if (!string.IsNullOrEmpty(this.txtFiltroArticulo.Text))
                    {
                        if (!string.IsNullOrEmpty(this.txtFiltroArticulo.Text))
                        {
                            // The callback passed in does nothing. BuscarArticuloServicio itself
                            // sets the name and Id and loads the data when the key is found.
                            EventHandler cb = new EventHandler((qq, ww) => { });
                            BuscarArticuloServicio(false, false, cb);
                            return;
                        }

                        string mensaje = mensajeClaveInvalida;

                        CajaAlerta.Mostrar(mensaje,
                              enumTipoAlerta.Info,
                              enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                              {
                                  this.txtFiltroArticulo.Foco(0);
                              }), "");
                    }
                });
            }
        }

        /// <summary>
        /// Runs when the parent page's requests finish, which is when the combos' lists are
        /// available.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The company always starts as the session's company from the connection data.
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;

            // Preselects the projection whose Extra text holds today's month and year, written as
            // "month year" with one space. The first match wins and stops the loop; with no match,
            // the current selection is kept.
            if (cboProyecciones.ItemsSource != null && ((ListaConsultaGenerica)cboProyecciones.ItemsSource).Count > 0)
            {
                var registrosProyeccionesPorMes = ((ListaConsultaGenerica)cboProyecciones.ItemsSource).Count;
                int mesActual = DateTime.Today.Month;
                int annioActual = DateTime.Today.Year;
                int IdActual = 0;
                int mesProvisional;
                int annioProvisional;

                foreach (ConsultaGenerica registroComboProyecciones in (ListaConsultaGenerica)cboProyecciones.ItemsSource)
                {
                    if (!string.IsNullOrEmpty(registroComboProyecciones.Extra))
                    {
                        // int.Parse throws on non-numeric parts, and Split(' ')[1] throws
                        // IndexOutOfRangeException when Extra has no space.
                        mesProvisional = int.Parse(((string)registroComboProyecciones.Extra).Split(' ')[0]);
                        annioProvisional = int.Parse(((string)registroComboProyecciones.Extra).Split(' ')[1]);
                        if ((mesProvisional == mesActual) && (annioProvisional == annioActual))
                        {
                            IdActual = registroComboProyecciones.Id;
                            cboProyecciones.SelectedId = IdActual;
                            break;
                        }
                    }
                }
            }

            // The permission request runs after the projection preselection. Its callback checks
            // the consolidated box when the fourth field of the reply is true.
            ObtenerPermisoUsuario(new EventHandler((x, y) => {
                if (_consolidado == true)
                {
                    chkConsolidado.IsChecked = _consolidado;
                }
            }));
        }

        void grdAcumuladosVenta_ImagenCeldaClic(object sender, EventArgs e)
        {
        }
        private void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboEmpresas.CancelarNavegacion = true;
            if (cboEmpresas.ValorAnterior.ToString() != cboEmpresas.Text)
            {
            }
        }

        private void grdProyecciones_ImagenCeldaClic(object sender, EventArgs e)
        {
            int idedinamica = int.Parse(((object[])sender)[0].ToString());
        }

        private void ColocarTotalesAuxiliares(ListaArticuloCosteo lista)
        {
            decimal _sumacargo = lista.Sum(p => p.CantidadCargo);
            decimal _sumacargo2 = lista.Sum(p => p.CantidadAbono);
        }

        /// <summary>
        /// Posts the user Id to the permission endpoint. The reply is pipe-separated: field 0 must
        /// be a Boolean string and goes to _tienePermiso, field 3 goes to _consolidado. A reply
        /// with fewer than four fields throws IndexOutOfRangeException. The callback is invoked
        /// with a null sender, only after both fields have parsed.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            AjaxRequest indicesRequest = new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>
                    {
                        {"idUsuario", Principal.DatosConexion.idUsuario}
                    },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    var response = a.Result.Split('|');
                    _tienePermiso = Boolean.Parse(response[0]);
                    _consolidado = Boolean.Parse(response[3]);
                    callback.Invoke(null, new EventArgs());
                })
            };
            indicesRequest.Request();
        }

        private void ObtenerRutasReportes(EventHandler cb)
        {
        }

        /// <summary>
        /// Requests the global configuration for the selected company with branch 0. It scans the
        /// returned pairs for two named fields; when a field appears more than once, the last value
        /// wins. The callback's sender is an object array of { message, name }, with empty strings
        /// for any field that was absent.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(EventHandler cb)
        {
            string mensaje = "";
            string aNombreDe = "";

            AjaxRequest indicesRequest = new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>
                {
                    {"idEmp", cboEmpresas.SelectedId},
                    {"idSuc", 0}
                },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    var response = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                    foreach (ConfiguracionGlobal claves in response)
                    {
                        if (claves.Campo == "DiversosAsignacionPorPronosticosHTML")
                            mensaje = claves.Valor;
                        if (claves.Campo == "DiversosAsignacionPorPronosticosANombreDe")
                            aNombreDe = claves.Valor;
                    }
                    cb.Invoke(new object[] { mensaje, aNombreDe }, new EventArgs());
                })
            };
            indicesRequest.Request();
        }

        /// <summary>
        /// Looks up the article whose key is in the box, for the selected company and the session's
        /// branch. Only those three values reach the request; the method's parameters do not. On a
        /// non-empty reply the article's name and Id are shown and stored, and the assignment is
        /// loaded. On an empty reply the stored Id is reset to 0 and an error alert is shown.
        /// </summary>
        private void BuscarArticuloServicio(bool esNavegacion = false, bool esLoaded = false, EventHandler cb = null, bool CliPro = false)
        {
            string mensaje = string.Format("No existe el Artículo indicado.");

            AjaxRequest indicesRequest = new AjaxRequest
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL",
                Params = new Dictionary<string, object>
                {
                    {"clave", txtFiltroArticulo.Valor},
                    {"empresa", cboEmpresas.SelectedId},
                    {"sucursal", Principal ._datosConexion.idSucursal}
                },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        Type tipoEntidad = typeof(ArticuloServicio);
                        object articulo = JsonManager.ConvertJsonToObject(tipoEntidad, a.Result);

                        // The Id is parsed as Int32 before being stored in the long field, so the
                        // int range applies here too.
                        int id = int.Parse(Tools.ObtenerValorPropiedad("Id", articulo).ToString());
                        string nombre = (Tools.ObtenerValorPropiedad("Nombre", articulo).ToString());
                        lblNombreArticulo.Text = nombre;

                        _idArticuloActual = id;
                        CargarAsignacionPorModeloyPronostico();
                    }
                    else
                    {
                        // The busy indicator is cleared on this path because no load follows it.
                        busy_estado_cuenta.IsBusy = false;

                        _idArticuloActual = 0;
                        lblNombreArticulo.Text = string.Empty;

                        CajaAlerta.Mostrar(mensaje,
                              enumTipoAlerta.Error,
                              enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                              {
                                  // After the alert is accepted, the text and ValorAnterior are
                                  // both emptied and focus returns, so the box is left as if
                                  // nothing had been typed.
                                  txtFiltroArticulo.Text = "";
                                  this.txtFiltroArticulo.ValorAnterior = "";
                                  this.txtFiltroArticulo.Foco(0);
                              }), "");
                    }
                })
            };
            indicesRequest.Request();
        }


        private void cargarCombos()
        {
        }

        /// <param name="esTodos">Indica si es todos</param>
        private void GenerarSolicitudesdeTraspaso(bool esTodos = false, bool generarSolicitudTraspaso = false)
        {
            // Posts the same parameters as CargarAsignacionPorModeloyPronostico, but to the
            // transfer-request endpoint; branch-only filtering is sent as soloFaltantes. The
            // article key goes out exactly as typed, even when esTodos is true. A reply for an
            // empty key opens the report viewer. A reply for an article key is parsed and shown
            // the same way as a normal load.
            string _idEmpresa;
            string _idSucursal;
            string _idArticulo;
            string _calcular;
            string _esParaConsolidar;

            int _anioActual = 0;
            int _mesActual = 0;

            // The warning only applies when a single article is expected. Both callers in this
            // file pass esTodos=true.
            if (!esTodos && string.IsNullOrEmpty(txtFiltroArticulo.Text))
            {
                CajaAlerta.Mostrar("Debe indicar un Articulo/Producto", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Aceptar, new EventHandler((aa, ss) =>
                {
                    txtFiltroArticulo.Foco(10);
                }), "");
            }

            _idEmpresa = cboEmpresas.SelectedId.ToString();
            _idSucursal = "0";
            _idArticulo = txtFiltroArticulo.Text;

            // chkCalcular's state is sent as lower-case text, so a checked box becomes "true".
            _calcular = chkCalcular.IsChecked.ToString().ToLower();
            _esParaConsolidar = "False";

            ListaModelodeAsignacionPorPronostico lista = grdProyecciones.ObtenerListaDatos();
            int _idModelo = cboProyecciones.SelectedId;

            foreach (ModelodeAsignacionPorPronostico itemDePolizaObtenido in lista)
            {
                if (itemDePolizaObtenido.Id == _idModelo)
                {
                    break;
                }
            }

            // The busy indicator stays on until the reply arrives; the response handler clears it
            // whether or not the call failed.
            busy_estado_cuenta.IsBusy = true;

            AjaxRequest _airequest = new AjaxRequest
                                                   {
                Uri = "Ventas/GenerarSolicitudesdeTraspasosPorAsignacion",
                Params = new Dictionary<string, object>
                                                                 {
                                                                     {"idEmpresa", _idEmpresa},
                                                                     {"idSucursal", this.chkConsolidado.IsChecked ? "" :_idSucursal},
                                                                     {"numPeriodo", cboProyecciones.SelectedId },
                                                                     {"annio", _anioActual},
                                                                     {"mes", _mesActual},
                                                                     {"articulo", _idArticulo},
                                                                     {"calcular", _calcular},
                                                                     {"esParaConsolidar", _esParaConsolidar},
                                                                     {"generarListadoTraspaso", generarSolicitudTraspaso},
                                                                     {"paraSurtir", chkSurtir.IsChecked},
                                                                     { "soloFaltantes", chkSoloFaltantes.IsChecked},
                                                                     {"sucursalAGenerar", cboSucursales.SelectedId}
                                                                 }
            };

            _airequest.AjaxResponse += (s, a) =>
            {
                busy_estado_cuenta.IsBusy = false;
                // On a failed call only the busy indicator is cleared; the screen keeps what it
                // showed before.
                if (a.Error == null)
                {
                    // An empty article key means the server produced a report, so the viewer is
                    // opened instead of parsing rows.
                    if (string.IsNullOrEmpty(_idArticulo))
                    {
                        VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    }
                    else
                    {
                        var response = (ListaModelodeAsignacionPorPronostico)JsonManager.ConvertJsonToObject(typeof(ListaModelodeAsignacionPorPronostico), a.Result);
                        var datosdetablas = new ListaModelodeAsignacionPorPronostico();
                        _listaAsignacionesPorModelo = response;

                        decimal _existencia = 0;
                        decimal _transito = 0;
                        decimal _pronostico = 0;
                        decimal _faltante = 0;
                        decimal _centrodepronosticofantasma = 0;

                        if (response.Count > 0)
                        {
                            _existencia = response.Sum(p => p.Existencia);
                            _transito = response.Sum(p => p.Transito);

                            response.Sum(p => p.PedidosDedamanda);
                            _pronostico = response.Sum(p => p.Pronostico);

                            _faltante = response.Sum(p => p.Faltante);

                            foreach (var itemdecentrodepronostico in response)
                            {
                                // A row with a null Sucursal carries the figures shown in the
                                // "Bin" boxes. Every other row goes to the grid. If several rows
                                // have a null Sucursal, the last one decides the boxes and the
                                // pronostico that is later subtracted.
                                if (itemdecentrodepronostico.Sucursal == null)
                                {
                                    txtExistenciaBin.Text = itemdecentrodepronostico.Existencia.ToString("#,###,##0.00");
                                    txtTransitoBin.Text = itemdecentrodepronostico.Transito.ToString("#,###,##0.00");
                                    txtDemandaPedidosBin.Text = itemdecentrodepronostico.PedidosDedamanda.ToString("#,###,##0.00");
                                    txtPronosticosBin.Text = itemdecentrodepronostico.Pronostico.ToString("#,###,##0.00");
                                    _centrodepronosticofantasma = itemdecentrodepronostico.Pronostico;
                                    txtFaltanteBin.Text = itemdecentrodepronostico.Faltante.ToString("#,###,##0.00");
                                    txtClaseBin.Text = itemdecentrodepronostico.Clasificacion;
                                    txtCoberturaBin.Text = itemdecentrodepronostico.Cobertura.ToString("#,###,##0.00");
                                }
                                else
                                {
                                    datosdetablas.Add(itemdecentrodepronostico);
                                }
                            }
                            grdProyecciones.FuenteDatos = datosdetablas;

                            var cobertura = datosdetablas.Sum(p => p.Cobertura);
                            var asignacion = datosdetablas.Sum(p => p.Asignacion);
                            var porcentaje = datosdetablas.Sum(p => p.Porcentaje);
                            var asignadoreal = datosdetablas.Sum(p => p.AsignadoReal);
                            var pedidos = datosdetablas.Sum(p => p.PedidosDedamanda);

                            txtNumeroRegistros.Text = response.Count.ToString();
                            txtTotalExistencia.Text = _existencia.ToString("#,###,##0.00");
                            txtTotalTransito.Text = _transito.ToString("#,###,##0.00");
                            txtTotalPedidosDemanda.Text = pedidos.ToString("#,###,##0.00");
                            // The forecast total leaves out the null-branch row. For example, row
                            // forecasts of 100 (null branch), 60 and 40 sum to 200, and 200 - 100
                            // shows 100.
                            txtTotalPronostico.Text = (_pronostico - _centrodepronosticofantasma).ToString("#,###,##0.00");
                            txtTotalFaltante.Text = _faltante.ToString("#,###,##0.00");
                            txtTotalCobertura.Text = cobertura.ToString("#,###,##0.00");
                            txtTotalAsignacion.Text = asignacion.ToString("#,###,##0.00");
                            txtTotalPorcentaje.Text = porcentaje.ToString("#,###,##0.00");
                            txtTotalAsignacionReal.Text = asignadoreal.ToString("#,###,##0.00");
                            grdProyecciones.Foco(1000);
                            grdProyecciones.SeleccionarRenglon(1);
                        }
                        else
                        {
                            grdProyecciones.FuenteDatos = null;
                            txtExistenciaBin.Text = "";
                            txtTransitoBin.Text = "";
                            txtDemandaPedidosBin.Text = "";
                            txtPronosticosBin.Text = "";
                            txtFaltanteBin.Text = "";
                            txtClaseBin.Text = "";
                            txtCoberturaBin.Text = "";

                            txtNumeroRegistros.Text = "";
                            txtTotalExistencia.Text = "";
                            txtTotalTransito.Text = "";
                            txtTotalPedidosDemanda.Text = "";
                            txtTotalPronostico.Text = "";
                            txtTotalFaltante.Text = "";
                            txtTotalCobertura.Text = "";
                            txtTotalAsignacion.Text = "";
                            txtTotalPorcentaje.Text = "";
                            txtTotalAsignacionReal.Text = "";
                        }
                    }
                }
            };

            _airequest.Request();
        }

        /// <summary>
        /// Main loader for one article, or for all articles when esTodos is true. It checks the
        /// key, builds the parameters from the combos and check boxes, and posts them. The reply
        /// either opens the report viewer or is split into the null-branch row and the grid rows,
        /// and the totals are written to the footer boxes.
        /// </summary>
        private void CargarAsignacionPorModeloyPronostico(bool esTodos = false, bool generarListadoTraspaso = false)
        {
            string _idEmpresa;
            string _idSucursal;
            string _idArticulo;
            string _calcular;
            string _esParaConsolidar;

            // Without an article key and with esTodos false, a warning is shown, focus returns to
            // the box, and nothing is requested.
            if (!esTodos && string.IsNullOrEmpty(txtFiltroArticulo.Text))
            {
                CajaAlerta.Mostrar("Debe indicar un Articulo/Producto", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Aceptar, new EventHandler((aa, ss) =>
                {
                    txtFiltroArticulo.Foco(10);
                }), "");

                return;
            }

            int _anioActual = 0;
            int _mesActual = 0;

            // The company Id is sent as text; the branch is the fixed text "0" unless the
            // consolidated box is checked.
            _idEmpresa = cboEmpresas.SelectedId.ToString();
            _idSucursal = "0";
            _idArticulo = txtFiltroArticulo.Text;

            _calcular = chkCalcular.IsChecked.ToString().ToLower();
            _esParaConsolidar = "False";

            ListaModelodeAsignacionPorPronostico lista = grdProyecciones.ObtenerListaDatos();
            int _idModelo = cboProyecciones.SelectedId;

            foreach (ModelodeAsignacionPorPronostico itemDePolizaObtenido in lista)
            {
                if (itemDePolizaObtenido.Id == _idModelo)
                {
                    break;
                }
            }

            busy_estado_cuenta.IsBusy = true;

            AjaxRequest _airequest = new AjaxRequest
            {
                Uri = "Ventas/ObtenerAsignacionPorModeloyPronostico",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa", _idEmpresa},
                    {"idSucursal", this.chkConsolidado.IsChecked ? "" :_idSucursal},
                    {"numPeriodo", cboProyecciones.SelectedId},
                    {"annio", _anioActual},
                    {"mes", _mesActual},
                    {"articulo", esTodos?"":_idArticulo},
                    {"calcular", _calcular},
                    {"esParaConsolidar", _esParaConsolidar},
                    {"generarListadoTraspaso", generarListadoTraspaso},
                    {"paraSurtir", chkSurtir.IsChecked},
                    { "soloTraspasos", chkSoloFaltantes.IsChecked},
                    {"sucursalAGenerar", cboSucursales.SelectedId}
                }
            };

            _airequest.AjaxResponse += (s, a) =>
            {
                busy_estado_cuenta.IsBusy = false;
                if (a.Error == null)
                {
                    // A report is expected either when esTodos is true or when the key is empty.
                    // In both cases the viewer opens and the grid is left untouched.
                    if (string.IsNullOrEmpty(_idArticulo) || esTodos == true)
                    {
                        VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    }
                    else
                    {
                        var response = (ListaModelodeAsignacionPorPronostico)JsonManager.ConvertJsonToObject(typeof(ListaModelodeAsignacionPorPronostico), a.Result);
                        var datosdetablas = new ListaModelodeAsignacionPorPronostico();
                        // The parsed reply, including the null-branch row, is kept in
                        // _listaAsignacionesPorModelo. The grid receives only the rows that have a
                        // branch.
                        _listaAsignacionesPorModelo = response;

                        decimal _existencia = 0;
                        decimal _transito = 0;
                        decimal _pronostico = 0;
                        decimal _faltante = 0;
                        decimal _centrodepronosticofantasma = 0;

                        if (response.Count > 0)
                        {
                            // Existencia, Transito and Faltante totals are taken over every row,
                            // null-branch row included. Pedidos, Cobertura, Asignacion, Porcentaje
                            // and AsignadoReal totals are taken over the grid rows only.
                            _existencia = response.Sum(p => p.Existencia);
                            _transito = response.Sum(p => p.Transito);

                            response.Sum(p => p.PedidosDedamanda);
                            _pronostico = response.Sum(p => p.Pronostico);

                            _faltante = response.Sum(p => p.Faltante);

                            foreach (var itemdecentrodepronostico in response)
                            {
                                // Same split as in GenerarSolicitudesdeTraspaso: the null-branch
                                // row fills the "Bin" boxes and its pronostico is remembered for
                                // the footer.
                                if (itemdecentrodepronostico.Sucursal == null)
                                {
                                    txtExistenciaBin.Text = itemdecentrodepronostico.Existencia.ToString("#,###,##0.00");
                                    txtTransitoBin.Text = itemdecentrodepronostico.Transito.ToString("#,###,##0.00");
                                    txtDemandaPedidosBin.Text = itemdecentrodepronostico.PedidosDedamanda.ToString("#,###,##0.00");
                                    txtPronosticosBin.Text = itemdecentrodepronostico.Pronostico.ToString("#,###,##0.00");
                                    _centrodepronosticofantasma = itemdecentrodepronostico.Pronostico;
                                    txtFaltanteBin.Text = itemdecentrodepronostico.Faltante.ToString("#,###,##0.00");
                                    txtClaseBin.Text = itemdecentrodepronostico.Clasificacion;
                                    txtCoberturaBin.Text = itemdecentrodepronostico.Cobertura.ToString("#,###,##0.00");
                                }
                                else
                                {
                                    datosdetablas.Add(itemdecentrodepronostico);
                                }
                            }
                            grdProyecciones.FuenteDatos = datosdetablas;

                            var cobertura = datosdetablas.Sum(p => p.Cobertura);
                            var asignacion = datosdetablas.Sum(p => p.Asignacion);
                            var porcentaje = datosdetablas.Sum(p => p.Porcentaje);
                            var asignadoreal = datosdetablas.Sum(p => p.AsignadoReal);
                            var pedidos = datosdetablas.Sum(p => p.PedidosDedamanda);

                            // The row count includes the null-branch row. One null-branch row plus
                            // five branches shows 6 while the grid holds 5 rows.
                            txtNumeroRegistros.Text = response.Count.ToString();
                            txtTotalExistencia.Text = _existencia.ToString("#,###,##0.00");
                            txtTotalTransito.Text = _transito.ToString("#,###,##0.00");
                            txtTotalPedidosDemanda.Text = pedidos.ToString("#,###,##0.00");
                            // Forecast total minus the null-branch forecast. For example, 250 in
                            // total with 90 on the null-branch row shows 160.
                            txtTotalPronostico.Text =  (_pronostico - _centrodepronosticofantasma).ToString("#,###,##0.00");

                            
                            txtTotalFaltante.Text = _faltante.ToString("#,###,##0.00");
                            txtTotalCobertura.Text = cobertura.ToString("#,###,##0.00");
                            txtTotalAsignacion.Text = asignacion.ToString("#,###,##0.00");
                            txtTotalPorcentaje.Text = porcentaje.ToString("#,###,##0.00");
                            txtTotalAsignacionReal.Text = asignadoreal.ToString("#,###,##0.00");
                            // After the data is bound, focus moves to the grid and row 1 is
                            // selected.
                            grdProyecciones.Foco(1000);
                            grdProyecciones.SeleccionarRenglon(1);
                        }
                        else
                        {
                            // An empty reply unbinds the grid and blanks every "Bin" box and
                            // footer total, so no figures from a previous article are left on
                            // screen.
                            grdProyecciones.FuenteDatos = null;
                            txtExistenciaBin.Text = "";
                            txtTransitoBin.Text = "";
                            txtDemandaPedidosBin.Text = "";
                            txtPronosticosBin.Text = "";
                            txtFaltanteBin.Text = "";
                            txtClaseBin.Text = "";
                            txtCoberturaBin.Text = "";

                            txtNumeroRegistros.Text = "";
                            txtTotalExistencia.Text = "";
                            txtTotalTransito.Text = "";
                            txtTotalPedidosDemanda.Text = "";
                            txtTotalPronostico.Text = "";
                            txtTotalFaltante.Text = "";
                            txtTotalCobertura.Text = "";
                            txtTotalAsignacion.Text = "";
                            txtTotalPorcentaje.Text = "";
                            txtTotalAsignacionReal.Text = "";
                        }
                    }
                }
            };

            _airequest.Request();
        }

        /// <summary>
        /// Posts the company, branch, inventory account and article to the active-purchases
        /// endpoint. The busy indicator is on while the call runs and is turned off when the reply
        /// arrives, whether or not it failed.
        /// </summary>
        private void CargarExistenciaSegunTipoCosteo(int idEmpresa, int idSucursal, int idCuentaInventario,
                                                     long idArticulo)
        {
            busy_estado_cuenta.IsBusy = true;

            AjaxRequest indicesRequest = new AjaxRequest
                                             {
                                                 Uri = "Inventarios/ObtenerListaComprasActivas",
                                                 Params = new Dictionary<string, object>
                                                              {
                                                                  {"idEmpresa", idEmpresa},
                                                                  {"idSucursal", idSucursal},
                                                                  {"idCuentaInventario", idCuentaInventario},
                                                                  {"idArticulo", idArticulo}
                                                              }
                                             };
            indicesRequest.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                                                                {
                                                                    busy_estado_cuenta.IsBusy = false;
                                                                    if (a.Error == null)
                                                                    {
                                                                        // The reply is parsed as ListaArticuloCosteo, and
                                                                        // its active charge quantities and purchase amounts
                                                                        // are summed.
                                                                        var response = (ListaArticuloCosteo)JsonManager.ConvertJsonToObject(typeof(ListaArticuloCosteo), a.Result);
                                                                        decimal cargosactivos = response.Sum(c => c.CantidadCargoActivo);
                                                                        var importetotal = response.Sum(c => c.ImporteCompra);
                                                                    }
                                                                });
            indicesRequest.Request();
        }

        private void ColocarTotalesAcumuladosMensuales(ListaModelodeAsignacionPorPronostico lista)
        {
        }

        #endregion

        #region Eventos Click

        /// <summary>
        /// When the key box loses focus, its raw value is rewritten with the key mask, so the box
        /// shows the formatted key. Before the mask reply arrives, the empty mask is used.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            this.txtFiltroArticulo.Text =
                   ServiciosArticulo.ArmarClaveFromMascara(this.txtFiltroArticulo.Valor.ToString(), this._mascaraCapturaClave);
        }

        #endregion 

        /// <summary>
        /// Opens a generic catalog window for branch supply priorities, with four columns defined
        /// below, and shows it at once.
        /// </summary>
        private void lblPrioridaddeSurtimiento_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico ctrl = new ctrlCatalogoGenerico();
            ctrl.Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuArtículosServicios.png", UriKind.Relative)) };
            ctrl.Titulo = "Prioridad de Surtido por Sucursal (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ctrl.CampoOrdenar = "Clave";
            ctrl.Width = 574;
            ctrl.EtiquetaClave = "Prioridad de Surtido por Sucursal";
            ctrl.EtiquetaTotales = "Prioridad de Surtido por Sucursales";
            ctrl.TituloReporte = "Prioridad de Surtido por Sucursal";
            ctrl.TipoEntidad = typeof(PrioridaddeSurtido);
            ctrl.TipoEntidadLista = typeof(ListaPrioridaddeSurtido);
            ctrlCatalogoGenerico catalogo = ctrl;
            {
                ListaColumnaGrid _listaColumnaGrid = new ListaColumnaGrid();
                // Clave is required, unique, free text of up to 2 characters. Nombre is required,
                // unique text of up to 20 characters.
                _listaColumnaGrid.Add(new ColumnaGrid { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.CajaTexto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.TextoAbierto, PropiedadMapeo = "Clave" });
                _listaColumnaGrid.Add(new ColumnaGrid { Unico = true, Encabezado = "Nombre", TipoEditor = enumTipoEditor.CajaTexto, EsObligatorio = true, Longitud = 20, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.Texto, Width = 270, PropiedadMapeo = "Nombre" });
                // The branch column edits Sucursal.Id through a combo that loads itself, and
                // displays Sucursal.Nombre.
                _listaColumnaGrid.Add(new ColumnaGrid{
                                    TextoAyuda = "Sucursal para asignar la prioridad capturada.",
                                    EsObligatorio = true,
                                    TextoObligatorio = "Debe de indicar la Sucursal.", 
                                    PropiedadMapeo = "Sucursal.Id",
                                    Width = 120, 
                                    Encabezado = "Sucursal", 
                                    Entidad = "Sucursal",
                                    TipoEditor = enumTipoEditor.ComboText,  
                                    AutoCargarCombo = true,
                                    CamporMostrarPropiedad = "Nombre",
                                    Render = "Sucursal.Nombre", 
                                    PropiedadesExtras = "Nombre", 
                                    Longitud = 30, 
                                    TipoDato = enumTipoDato.Texto});
                // Prioridad is an optional unique integer of up to 2 digits, so values run from 0
                // to 99 at most.
                _listaColumnaGrid.Add(new ColumnaGrid { Unico = true, Encabezado = "Prioridad", TipoEditor = enumTipoEditor.CajaTexto, EsObligatorio = false, Longitud = 2, TextoObligatorio = "Debe de indicar el valor de la Prioridad asignada a la sucursal captuarada.", TipoDato = enumTipoDato.Entero,Width=80, PropiedadMapeo = "Prioridad" });
                catalogo.Columnas = _listaColumnaGrid;

                catalogo.Show();
            }
        }
    }
}
