/*
 * Runs a page that either generates physical-inventory count differences or applies global
 * inventory adjustments for a chosen company, branch and inventory account. On its first load it
 * sets up the host page, reads two company settings and the user's permissions through async
 * calls, and restores the last entered form values from isolated storage. Both action buttons set
 * a shared mode flag and call one routine, which validates the selection, starts reading progress
 * from a socket for the session and posts the parameters to the server. Progress messages move a
 * bar until they report completion. The server reply is shown in an alert, can open the capture
 * verifier with the folios taken from the reply, and the form values are saved again for the next
 * visit.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using System;
using SuperADMINISTRADOR.UI.Servicios.Consultas;
using Lite.Library;
using System.Net;
namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class AplicarAjustesInventarioFisicoGlobal : PaginaBase
    {

        #region Propiedades Locales
        /// <summary>
        /// Each of these three properties asks AdministradorPersistencia for a parent of the given
        /// type on every access, so nothing is cached. PaginaPrincipal and PPrincipal make the same
        /// lookup for Principal. Callers below check PaginaBase for null before using it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "")); }
        }
        private Principal PaginaPrincipal
        {
            get { return ((Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "")); }
        }
        private Principal PPrincipal
        {
            get { return ((Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "")); }
        }
        #endregion
        /// <summary>
        /// Set at the end of the first Loaded run, so the setup block runs only once even if Loaded
        /// fires again.
        /// </summary>
        private bool _cargoForma;
        /// <summary>
        /// Mode flag shared by both buttons: true for a differences run, false for applying
        /// adjustments. LeerSocket and the server reply read it to pick their texts and to decide
        /// whether the verifier opens.
        /// </summary>
        private bool _esGeneracionDiferencias = false;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Replaced by the host page's button bar during the first load.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Filled from field 7 of the permission reply. When true, the apply button is collapsed.
        /// </summary>
        private bool _noPuedeAplicarAjustes;
        private bool _otrasOpciones;
        /// <summary>
        /// Isolated-storage file that holds the form's DataContext as JSON between visits.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "AAIFG_rptAplicar.txt";
        /// <summary>
        /// Company setting. When it is true the apply button starts disabled, and only a
        /// differences run enables it again.
        /// </summary>
        private bool _aplicarSoloSiGeneranDiferencias = false;
        /// <summary>
        /// Filled asynchronously on load from ObtenerMascaraCapturaClave.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;

        /// <summary>
        /// Company setting. When it is true, a run is refused while the category filter is empty.
        /// </summary>
        private bool _filtrosObligatorios = false;
        bool _procesando = false;
        /// <summary>
        /// Makes sure the completion alert and the socket shutdown are scheduled once, even when
        /// several messages report the final percentage.
        /// </summary>
        private bool mensajeEnviado;

        SuperADMINISTRADOR.UI.Sockets.SocketRegeneracionKardex _socket;
        /// <summary>
        /// Keeps the requested company and branch so they can be applied when the form finishes
        /// loading. Wires company selection to reload the branches, and key presses in the category
        /// box to a generic CategoriaArticulo search keyed on Clave.
        /// </summary>
        public AplicarAjustesInventarioFisicoGlobal(int idEmpresa, int idSucursal)
        {
          
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(AplicarAjustesInventarioFisicoGlobal_Loaded);
            var sbg = new ServiciosBusquedaGenerica();
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            txtFiltroCategoriaArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoriaArticulo, true, null, "Clave", 0, string.Empty, false, "", "", null);
            };
        }

        /// <summary>
        /// Runs when the host page's request manager reports the form complete; it is subscribed at
        /// the end of the first Loaded run. It selects the constructor's company, reloads the
        /// branches for it, then selects the constructor's branch.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.SelectedId = _idEmpresa;
            // Company id 0 means nothing is selected, so the branch reload is skipped.
            if(cboEmpresa.SelectedId != 0)
                cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), new EventHandler((ss, aa) => { }));
            cboSucursal.SelectedId = _idSucursal;
        }

        /// <summary>
        /// A filter such as entidad.Empresa.Id=5 limits the branch combo to company 5. With no
        /// company selected, the branch list is left as it is.
        /// </summary>
        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboEmpresa.SelectedId != 0)
                cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), new EventHandler((ss, aa) =>
                {
                }));
        }
        /// <summary>
        /// Función para cargar la página al principio
        /// </summary>
        private void AplicarAjustesInventarioFisicoGlobal_Loaded(object sender, RoutedEventArgs e)
        {

            // Button bar taken from the page that hosts the start-date field. The permission
            // callback below uses it to show the other-options button.
            BarraBotones barra = ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.cfFechaDesde, "")).ObtenerBarraBotones();
         

            if (!_cargoForma)
            {
                if (PaginaBase != null) { PaginaBase.MostrarBotonImprimir = false; PaginaBase.MostrarRegistros = false; }
                if (PaginaBase != null)
                {
                    PaginaBase.EsCatalogo = false;

                    _br = PaginaBase.ObtenerBarraBotones();

                    // Hidden here, and shown again only if the permission reply allows it.
                    _br.MostrarBoton(enumTipoBoton._OtrasOpciones, false);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Aplicación Global de Ajustes.";
                } 
                int idempresa = PaginaPrincipal._datosConexion.idEmpresa;
                int idsucursal = PaginaPrincipal.DatosConexion.idSucursal;
                string campovalor = "DiversosInventariosActivarAplicaralGenerarDiferenciasInventarioFisicoGlobal";
                ServiciosArticulo.ObtenerValorXCampo(idempresa, idsucursal, campovalor, new EventHandler((send, args) =>
                {
                    if (send != null && send.ToString() != "")
                    {
                        // Convert.ToBoolean accepts only True or False text, in any letter case,
                        // and throws on anything else. An empty reply leaves the button as it is.
                        _aplicarSoloSiGeneranDiferencias = Convert.ToBoolean(send.ToString());

                        if (_aplicarSoloSiGeneranDiferencias == true)
                            btnAplicarAjustes.IsEnabled = false;
                        else
                           btnAplicarAjustes.IsEnabled = true;
                    }
                }), false);
                
                // The callback runs after both permission flags are parsed, so the button
                // visibility is set from fresh values.
                ObtenerPermisoUsuario(new EventHandler((aa, rr) =>
                {
                

                    if (_otrasOpciones)
                    {
                        barra.MostrarBoton(enumTipoBoton._OtrasOpciones, _otrasOpciones);
                    }

                    // This sets Visibility, which is separate from the IsEnabled state set by the
                    // company setting above. Either one can stop the apply action.
                    NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
                }));
                if (PaginaBase != null) { PaginaBase.AyudaPagina = "Ayuda04-07-1Inventarios-Aplicacion-Global-Captura-Inventario-Fisico.htm"; }

                ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler((send, args) =>
                {
                    _mascaraCapturaClave = send.ToString();
                }));


                var idEmpresa = PaginaPrincipal._datosConexion.idEmpresa;
                var idSucursal = PaginaPrincipal._datosConexion.idSucursal;
                 campovalor = "DiversosInventarioFiltrosObligaAplicacionGlobal";
                ServiciosArticulo.ObtenerValorXCampo(idEmpresa, idSucursal, campovalor, new EventHandler((send, args) =>
                {
                    // An empty value keeps the category filter optional.
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        _filtrosObligatorios = Convert.ToBoolean(send.ToString());
                    }
                }), true);



                // Defaults are set first. CargarUltimoTeclado then replaces the form's DataContext
                // with the saved values or the default ones.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                cfFechaDesde.Foco(100);

                _cargoForma = true;

                // Unhooked so later Loaded events do not repeat the setup.
                this.Loaded -= AplicarAjustesInventarioFisicoGlobal_Loaded;

                chkAjustarSoloLoCapturado.Click += new EventHandler(chkAjustarSoloLoCapturado_Click);

                // Subscribed last, so the company and branch passed to the constructor are applied
                // once the host's requests finish.
                this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            }
        }
        private void chkAjustarSoloLoCapturado_Click(object sender, EventArgs e)
        {
            var ajustarSoloCapturado = chkAjustarSoloLoCapturado.IsChecked;
        }

        /// <summary>
        /// Runs in differences mode. The reply handler can then open the verifier and enable the
        /// apply button.
        /// </summary>
        void btnReporteDiferencias_Boton_Click(object sender, EventArgs e)
        {
            _esGeneracionDiferencias = true;
            EjecutarAccionController();
        }

        /// <summary>
        /// Runs in apply mode through the same routine. Only the mode flag differs between the two
        /// buttons.
        /// </summary>
        void btnAplicarAjustes_Boton_Click(object sender, EventArgs e)
        {
            _esGeneracionDiferencias = false;
            EjecutarAccionController();
        }

        /// <summary>
        /// Shows the progress bar with a starting text that depends on the mode, then reads socket
        /// messages for the given session. Each message is JSON text that arrives in sender.
        /// </summary>
        private void LeerSocket(string sessionId)
        {
            string _mensaje = "Iniciando Aplicación de Inventario Fisico...";
            if (_esGeneracionDiferencias)
                _mensaje = "Iniciando Generación de Diferencias de Inventario Fisico...";
            else
                _mensaje = "Iniciando Aplicación Global de Inventario Fisico...";

            barraRegeneracion.MensajeProgreso = _mensaje;
            barraRegeneracion.ValorProgreso = 0;
            // The busy indicator is turned off because the progress bar takes its place while the
            // run is going on.
            busy_AplicarAjustesInventarioFisicoGlobal.IsBusy = false;

            barraRegeneracion.Visibility = Visibility.Visible;

            var socketCompleto = new SuperADMINISTRADOR.UI.Sockets.SocketService();

            socketCompleto.IniciarLecturaSocket(sessionId, new EventHandler((sender, a) =>
            {
                if (!string.IsNullOrEmpty(sender.ToString()))
                {

                    try
                    {
                        busy_AplicarAjustesInventarioFisicoGlobal.IsBusy = false;
                        string json = sender.ToString();

                        // Each parsed message replaces the bar's text and value. A percentage of
                        // 100 or more counts as completion.
                        var message = (SocketMessage)JsonManager.ConvertJsonToObject(typeof(SocketMessage), json);
                        barraRegeneracion.MensajeProgreso = message.Message;
                        barraRegeneracion.ValorProgreso = message.Porcentage;

                        if (message.Porcentage >= 100)
                        {
                            if (!mensajeEnviado)
                            {
                                mensajeEnviado = true;

                                // After a one-shot 100 ms timer, it picks the finishing text by
                                // mode, stops the socket and shows the alert. Accepting the alert
                                // stops it again and collapses the bar.
                                Tools.TimerUnaSolaVez(100, new EventHandler((send, argu) =>
                                {
                                    _mensaje = "Aplicación Global de Inventario Físico terminada correctamente";
                                    if (_esGeneracionDiferencias)
                                        _mensaje = "Generación de Diferencias en Conteos terminada correctamente";
                                    else
                                        _mensaje = "Aplicación Global de Inventario Físico terminada correctamente";


                                    var _socket = new SuperADMINISTRADOR.UI.Sockets.SocketService();

                                    _socket.DetenerSocket();

                                    if (this._socket != null)
                                        this._socket.Desconectar();

                                    CajaAlerta.Mostrar(_mensaje, enumTipoAlerta._Notificacion, enumTipoSecuenciaBotones._Aceptar, new EventHandler((sen, asr) =>
                                    {
                                        _socket = new SuperADMINISTRADOR.UI.Sockets.SocketService();

                                        _socket.DetenerSocket();

                                        if (this._socket != null)
                                            this._socket.Desconectar();

                                        barraRegeneracion.Visibility = Visibility.Collapsed;
                                    }), "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);

                                }));

                            }
                            _procesando = false;
                        }
                    }
                    catch
                    {
                        // Any failure while parsing or applying a message stops the socket and
                        // collapses the bar, so the page is not left showing stale progress.
                        var _socket = new SuperADMINISTRADOR.UI.Sockets.SocketService();

                        _socket.DetenerSocket();

                        if (this._socket != null)
                            this._socket.Desconectar();

                        barraRegeneracion.Visibility = Visibility.Collapsed;
                    }
                }
            }));
        }

        /// <summary>
        /// Handles progress sent as plain text in the form message|percent. For example,
        /// Procesando|45 shows Procesando at 45. Text without a separator, or with a percent that
        /// is not a number, is ignored.
        /// </summary>
        void _socket_ReciveMessage(object sender, EventArgs e)
        {
            try
            {
                if (sender.ToString().Trim() != "")
                {
                    var datos = sender.ToString().Split('|');

                    if (datos.Length > 1)
                    {
                        int porcnt = 0;

                        if (int.TryParse(datos[1], out porcnt))
                        {
                            barraRegeneracion.MensajeProgreso = datos[0];
                            barraRegeneracion.ValorProgreso = porcnt;

                            // Completion here needs a value above 100. A value of exactly 100 only
                            // updates the bar.
                            if (porcnt > 100)
                            {
                                if (!mensajeEnviado)
                                {
                                    mensajeEnviado = true;

                                    Tools.TimerUnaSolaVez(100, new EventHandler((send, argu) =>
                                    {
                                        var _socket = new SuperADMINISTRADOR.UI.Sockets.SocketService();

                                        _socket.DetenerSocket();

                                        if (this._socket != null)
                                            this._socket.Desconectar();

                                        barraRegeneracion.Visibility = Visibility.Collapsed;
                                    }));


                                }

                                _procesando = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                // On any failure the socket is stopped and the bar is hidden.
                var _socket = new SuperADMINISTRADOR.UI.Sockets.SocketService();

                _socket.DetenerSocket();

                if (this._socket != null)
                    this._socket.Desconectar();

                barraRegeneracion.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Validates the selection, starts socket progress, posts the parameters to
        /// Inventarios/AplicarAjusteGlobaldeInventarioFisicoSL and handles the reply. Both buttons
        /// call it, and the mode comes from _esGeneracionDiferencias.
        /// </summary>
        private void EjecutarAccionController()
        {
            var todoListo = true;
            var Controller = new ServiciosImpresionGenerica();
            string tipo = "Reporte";
            string archivoCorrespondientes = "False";
            string soloContados = "False";

            // Going through the short date string and back drops the time, so both dates fall at
            // midnight.
            var fi = Convert.ToDateTime(cfFechaDesde.Fecha.Value.ToShortDateString());
            var ff = Convert.ToDateTime(cfFechaHasta.Fecha.Value.ToShortDateString());

            if (cboEmpresa.SelectedId == 0)
            {
                if (todoListo)
                {
                    CajaAlerta.Mostrar("Debe de Indicar la Empresa", enumTipoAlerta._Error, enumTipoSecuenciaBotones._Aceptar, null, string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    todoListo = false;
                }
            }
            if (cboSucursal.SelectedId == 0)
            {
                if (todoListo)
                {
                    CajaAlerta.Mostrar("Debe de Indicar la Sucursal", enumTipoAlerta._Error, enumTipoSecuenciaBotones._Aceptar, null, string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    todoListo = false;
                }
            }
            if (cboCuentaInventario.SelectedId == 0)
            {
                if (todoListo)
                {
                    CajaAlerta.Mostrar("Debe de Indicar la Cuenta de Inventario", enumTipoAlerta._Error, enumTipoSecuenciaBotones._Aceptar, null, string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    todoListo = false;
                    cboCuentaInventario.Foco(1000);
                }
            }

            if (_filtrosObligatorios == true && string.IsNullOrEmpty(txtFiltroCategoriaArticulo.Text))
            {
                CajaAlerta.Mostrar("Debe de Indicar las categorias a Generar Diferencias y/o Aplicar Ajustes", enumTipoAlerta._Error, enumTipoSecuenciaBotones._Aceptar, null, string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                todoListo = false;
                txtFiltroCategoriaArticulo.Foco(1000);
            }
            // Socket reading starts before the request is sent, so progress for this session is
            // picked up while the server works.
            if (todoListo)
            {
                LeerSocket(PaginaPrincipal._datosConexion.SessionId);


                barraRegeneracion.ValorProgreso = 0;
                barraRegeneracion.Visibility = Visibility.Visible;

                if (_esGeneracionDiferencias)
                    barraRegeneracion.TituloProgreso = "Generando Diferencias...";
                else
                    barraRegeneracion.TituloProgreso = "Aplicación Global de Inventario Físico...";
            }

            var rangoFechas = Controller.ObtenerRangoFechas(fi, ff);
            var fechaActual = Controller.ObtenerRangoFechas(DateTime.Now, DateTime.Now);

            // Positional array that the server action reads in this order: the report type joined
            // with the date range, the start date twice, company, branch and account ids, the
            // only-captured checkbox, a literal false, archivoCorrespondientes, soloContados
            // twice, the mode flag and the category filter text.
            string[] parametrosSL = { tipo + rangoFechas, cfFechaDesde.Fecha.Value.ToShortDateString(), cfFechaDesde.Fecha.Value.ToShortDateString(), cboEmpresa.SelectedId.ToString(), cboSucursal.SelectedId.ToString(), cboCuentaInventario.SelectedId.ToString(), chkAjustarSoloLoCapturado.IsChecked.ToString(), "false", archivoCorrespondientes, soloContados, soloContados, _esGeneracionDiferencias.ToString(), txtFiltroCategoriaArticulo.Text};
            if (todoListo)
            {
                new VelleLio.Silverlight.Base.AjaxRequest()
                {
                    Uri = "Inventarios/AplicarAjusteGlobaldeInventarioFisicoSL",
                    Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } },
                    AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                    {
                        // When the server answers, the busy state, socket and progress bar are
                        // shut down before the result is shown.
                        busy_AplicarAjustesInventarioFisicoGlobal.IsBusy = false;

                        new SuperADMINISTRADOR.UI.Sockets.SocketService().DetenerSocket();

                        if (_socket != null)
                            _socket.Desconectar();
                 
                        barraRegeneracion.Visibility = Visibility.Collapsed;

                        // Backslashes are removed from the reply and each _saltoLinea marker
                        // becomes a line break before the alert shows it.
                        CajaAlerta.Mostrar(a.Result.Replace(@"\", "").Replace(@"_saltoLinea",
                          "\n"), enumTipoAlerta._Notificacion, enumTipoSecuenciaBotones._Aceptar, new EventHandler((sas, are) =>
                          {
                              
                              //Abrir el verificador de capturas de inventario para aplicar los ajustes y solo mostrar los faltantes

                              if (_esGeneracionDiferencias && a.Result.StartsWith("Se generaron diferencias del Invent"))
                              {
                                  // Takes six characters after each folio label. The first label
                                  // is 23 characters long, so i + 24 also skips the space after
                                  // it. The second label, with its trailing space, is 30
                                  // characters long. Two folios end up joined as, for example,
                                  // 000123,000124. A label found at index 0 or not found at all is
                                  // skipped.
                                  var extraido = "";
                                  var i = a.Result.IndexOf("CAPTURADO con el Folio:");
                                  if (i > 0)
                                      extraido = a.Result.Substring(i + 24, 6);

                                  i = a.Result.IndexOf("Lo NO CAPTURADO con el Folio: ");
                                  if (i > 0)
                                      extraido = extraido + "," + a.Result.Substring(i + 30, 6);

                                  // The verifier gets pipe-separated text: company, branch,
                                  // account, start date and the extracted folios.
                                  var Parametros = cboEmpresa.Text + "|" + cboSucursal.Text + "|" + cboCuentaInventario.Text + "|" + cfFechaDesde.Fecha.Value.ToShortDateString() + "|" + extraido;
                                  PPrincipal.AbrirPantalla("Verificador de Capturas de Inventarios Físico", null, null, Parametros, false, true, null, 0, 1, false, 0);
                                  btnAplicarAjustes.IsEnabled = true;   //Se habilita el botón si viene de un Diferencias
                              }
                                  
                              var _socket = new SuperADMINISTRADOR.UI.Sockets.SocketService();

                              _socket.DetenerSocket();

                              if (this._socket != null)
                                  this._socket.Desconectar();

                          }), "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                        // Saves the form's current values after every reply, so
                        // CargarUltimoTeclado restores them on the next visit.
                        rptAplicarAjustesInventarioFisicoGlobal cr = (rptAplicarAjustesInventarioFisicoGlobal)LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(cr), _nombreArchivoUltimosTecleados);
                    })

                }.Request();
            }
        }


        /// <summary>
        /// Clears the only-captured checkbox and enables both date fields. The combos are left as
        /// the page defines them.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            chkAjustarSoloLoCapturado.IsChecked = false;
            cfFechaDesde.Habilitar = true;
            cfFechaHasta.Habilitar = true;
        }

        private void cargarCombos()
        {
            var consulta = new ListaConsultaGenerica();
        }
        /// <summary>
        /// Restores the saved form values when the file has content. Otherwise it builds defaults
        /// for the current month. The chosen object becomes the DataContext that the fields bind
        /// to.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string ultimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            var cr = new rptAplicarAjustesInventarioFisicoGlobal();
            if (ultimoTeclado != "")
            {
                cr = (rptAplicarAjustesInventarioFisicoGlobal)JsonManager.ConvertJsonToObject(typeof(rptAplicarAjustesInventarioFisicoGlobal), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // The range runs from day 1 to the month's last day, taken from Tools.DiasXMes. In
                // a 30-day month, FechaFin is day 30.
                cr.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                cr.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                cr.Contenido = 1;
                cr.OrdenadoPor1 = 1;
                cr.OrdenadoPor2 = 1;
                cr.Orden = 1;
                cr.NombreReporte = "DIFERENCIAS POR AJUSTE DE INVENTARIO FÍSICO GLOBAL";
                cr.SaltoEmpresa = false;
                cr.SaltoSucursal = false;
                cr.AcumuladoMensual = false;
                CargarDatosIniciales();
            }
            LayoutRoot_Fuente.DataContext = cr;
        }

        /// <summary>
        /// Asks the server for the user's option permissions, then runs the callback so the caller
        /// can update buttons.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>
                        {
                            { "idUsuario", PaginaPrincipal.DatosConexion.idUsuario}
                        },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    // The reply is pipe-separated and must have at least eight fields, with index
                    // 0 and index 7 holding true or false. Otherwise the split indexing or
                    // bool.Parse throws.
                    string[] retorno = a.Result.Split('|');
                    _otrasOpciones = bool.Parse(retorno[0]);
                    _noPuedeAplicarAjustes = bool.Parse(retorno[7]);
                    callback.Invoke(null, new EventArgs());

                })
            }.Request();
        }

        /// <summary>
        /// Collapses the apply button when the user cannot apply adjustments, and shows it
        /// otherwise.
        /// </summary>
        private void NoPuedeAplicarAjustes(bool noPuede)
        {
            if (noPuede)
            {
                btnAplicarAjustes.Visibility = Visibility.Collapsed;
            }
            else
            {
                btnAplicarAjustes.Visibility = Visibility.Visible;
            }
        }

        #region Métodos para el combo de Empresas y Sucursales

        private void cboEmpresa_ElementoSeleccionado_1(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
