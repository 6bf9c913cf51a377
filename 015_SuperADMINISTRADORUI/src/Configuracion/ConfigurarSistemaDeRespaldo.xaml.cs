/*
 * Configures the offline-sales backup system from one page. On load it fetches the saved settings
 * and the last catalog-update log from the app's backend. From there it can validate and save the
 * settings, or post a connection test straight to the server address typed in the URL box. It can
 * also start one of two long server jobs while progress text streams in over a socket keyed by the
 * session id. Handlers are wired once, guarded by _cargo, and all requests share the busy
 * indicator. The two job buttons are switched on and off together.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Sockets;
using SuperADMINISTRADOR.UI.Core;
namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class ConfigurarSistemaDeRespaldo : PaginaBase
    {
        /// <summary>
        /// Guards the Loaded handler, which runs every time the page enters the visual tree.
        /// Without it, each re-entry would attach the click handlers again and every click would
        /// run its action more than once.
        /// </summary>
        private Boolean _cargo = false;
        /// <summary>
        /// Looks up the enclosing PaginaBase by type on every read. It supplies the title, help
        /// page, record counter and the shared button bar.
        /// </summary>
        private PaginaBase Pbase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        /// <summary>
        /// Host shell found by type on every read. It provides the session id for the progress
        /// socket and the exit call after the offline upload.
        /// </summary>
        Home.Principal Principal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }

        public ConfigurarSistemaDeRespaldo()
        {
            InitializeComponent();
            // Parent-dependent setup waits for Loaded, because Pbase and Principal search upward
            // from this control, which is not yet attached while the constructor runs.
            Loaded += new RoutedEventHandler(ConfigurarSistemaDeRespaldo_Loaded);
        }

        void ConfigurarSistemaDeRespaldo_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo) return;
            _cargo = true;
            Pbase.AyudaPagina = "Ayuda01-07-1Configuracion-VentasSinInternet.htm";

            Pbase.Titulo = "Configurar sistema de ventas sin internet";
            // All buttons are hidden first, then only Save is shown, so this page exposes no print
            // or new-record action.
            Pbase.ObtenerBarraBotones().OcultarTodosLosBotones();
            Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Grabar, true);
            Pbase.ObtenerBarraBotones().btnGrabar_onClick += new EventHandler(ConfigurarSistemaDeRespaldo_btnGrabar_onClick);
            Pbase.OcultarImprimir();
            Pbase.OcultarNuevo();
            this.Pbase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            this.btnProbarConexion.Boton_Click += new EventHandler(btnProbarConexion_Boton_Click);
            this.btnSincroniza.Boton_Click += new EventHandler(btnSincroniza_Boton_Click);
            this.btnActualiza.Boton_Click += new EventHandler(btnActualiza_Boton_Click);
            // Both requests run at the same time and share one busy flag, so whichever response
            // arrives first clears the indicator.
            this.ObtenerConfiguracion();
            this.ObtenerUltimaActualizacion();
        }
        void ConfigurarSistemaDeRespaldo_btnGrabar_onClick(object sender, EventArgs e)
        {
            // Checks run in the order file, URL, hour, branch name. The first empty field shows an
            // alert and stops the save, so the request below is sent only when all four have text.
            if (String.IsNullOrEmpty(this.txtArchivo.Text))
            {
                CajaAlerta.Mostrar("Debe de asignar el nombre del archivo de base de datos (.config)",
                            enumTipoAlerta.Error, enumTipoSecuenciaBotones.SoloUnBoton,
                            delegate(object s, EventArgs a) { btnProbarConexion.Foco(50); });
                return;
            }
            if (String.IsNullOrEmpty(this.txtUrl.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la URL de servidor.",
                            enumTipoAlerta.Error, enumTipoSecuenciaBotones.SoloUnBoton,
                            delegate(object s, EventArgs a) { txtUrl.Foco(5); });
                return;
            }
            if (String.IsNullOrEmpty(this.txtHora.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Hora en que el sistema actualizará sus catálogos.",
                            enumTipoAlerta.Error, enumTipoSecuenciaBotones.SoloUnBoton,
                            delegate(object s, EventArgs a) { txtHora.Foco(5); });
                return;
            }
            if (String.IsNullOrEmpty(this.txtNombreSucursal.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el nombre de la sucursal.",
                            enumTipoAlerta.Error, enumTipoSecuenciaBotones.SoloUnBoton,
                            delegate(object s, EventArgs a) { txtNombreSucursal.Foco(5); });
                return;
            }

            // The button bar is disabled while the save is in flight so Save cannot be pressed
            // twice. It is re-enabled in the response handler.
            busy.IsBusy = true;
            this.Pbase.ObtenerBarraBotones().IsEnabled = false;
            new AjaxRequest
            {
                Uri = "Configuracion/GuardarConfiguracionSistemaDeRespaldo",
                Params = new Dictionary<String, Object> 
                        {
                            { "urlServidor", this.txtUrl.Text },
                            { "hora", this.txtHora.Text },
                            { "descargoConfiguroPrimeraVez", true },
                            { "currentDatabase", this.txtArchivo.Text },
                            { "nombresucursal", this.txtNombreSucursal.Text }
                        },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // Runs on any completion without reading a.Result. It restores the bar, clears
                    // its modified state and enables both job buttons.
                    busy.IsBusy = false;
                    this.Pbase.ObtenerBarraBotones().IsEnabled = true;
                    this.Pbase.ObtenerBarraBotones().ModificarBarra(false);
                    btnActualiza.IsEnabled = btnSincroniza.IsEnabled = true;
                }
            }.Request();
        }

        void btnActualiza_Boton_Click(object sender, EventArgs e)
        {
            // Shows the progress panel and disables both job buttons, so the catalog job and the
            // offline upload cannot be started while either is running.
            this.gridActualiza.Visibility = this.bdrActualiza.Visibility = System.Windows.Visibility.Visible;
            txtProceso.Text = "";
            btnSincroniza.IsEnabled = btnActualiza.IsEnabled = false;
            // Listening starts before the request is sent, so messages the server pushes during
            // the job reach txtProceso while the request is still pending.
            this.LeerSocket(this.Principal._datosConexion.SessionId);
            new AjaxRequest
            {
                Uri = "Configuracion/SincronizarCatalogos",
                Params = new Dictionary<String, Object> 
                        {
                            { "url", this.txtUrl.Text },
                            { "currentDataBase", this.txtArchivo.Text },
                            { "nombreSucursal", this.txtNombreSucursal.Text }
                        },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    //Cerrar socket
                    new SocketService().DetenerSocket();
                    // The UI is reset before the result is parsed, so the progress panel closes
                    // whatever the outcome.
                    busy.IsBusy = false;
                    btnSincroniza.IsEnabled = btnActualiza.IsEnabled = true;
                    this.gridActualiza.Visibility = this.bdrActualiza.Visibility = System.Windows.Visibility.Collapsed;
                    txtProceso.Text = "";
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Called on both outcomes, before the alert, so the summary box is re-read
                    // from the server after every run.
                    ObtenerUltimaActualizacion();
                    if (result.success)
                    {
                        CajaAlerta.Mostrar("Se obtuvieron los catálogos correctamente",
                                    enumTipoAlerta.Information, enumTipoSecuenciaBotones.SoloUnBoton,
                                    delegate(object ss, EventArgs aa) { tabConfiguracion.IsSelected = true; });
                    }
                    else
                    {
                        CajaAlerta.Mostrar(result.message,
                                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.SoloUnBoton,
                                    delegate(object ss, EventArgs aa) { tabConfiguracion.IsSelected = true; });
                    }
                }
            }.Request();
        }

        void btnSincroniza_Boton_Click(object sender, EventArgs e)
        {
            this.txtProceso.Text = "";
            btnSincroniza.IsEnabled = btnActualiza.IsEnabled = false;
            this.gridActualiza.Visibility = this.bdrActualiza.Visibility = System.Windows.Visibility.Visible;
            this.LeerSocket(this.Principal._datosConexion.SessionId);
            new AjaxRequest
            {
                // Sends no parameters.
                Uri = "Configuracion/ActualizarClientesComprobantesOffline",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    btnSincroniza.IsEnabled = btnActualiza.IsEnabled = true;
                    this.gridActualiza.Visibility = this.bdrActualiza.Visibility = System.Windows.Visibility.Collapsed;
                    this.txtProceso.Text = "";
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!result.success)
                    {
                        CajaAlerta.Mostrar(result.message,
                                    enumTipoAlerta.Information, enumTipoSecuenciaBotones.SoloUnBoton, null);
                    }
                    // The exit call runs after success and after failure. On failure the alert is
                    // shown first with no callback, so the exit does not wait for the alert to be
                    // dismissed.
                    Principal.SalirSistema();
                }
            }.Request();
        }

        /// <summary>
        /// Uses a plain WebClient built from the text in txtUrl instead of AjaxRequest, so the test
        /// post goes to the typed address itself.
        /// </summary>
        void btnProbarConexion_Boton_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the URL is needed for the test, unlike saving, which needs all four fields.
                if (String.IsNullOrEmpty(this.txtUrl.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la URL del servidor.",
                            enumTipoAlerta.Warning, enumTipoSecuenciaBotones.SoloUnBoton,
                            delegate(object s, EventArgs a) { txtUrl.Foco(50); });
                    return;
                }

                busy.IsBusy = true;
                var webClient = new WebClient();
                webClient.Headers["Content-type"] = "application/x-www-form-urlencoded";
                var url = new Uri(string.Format(this.txtUrl.Text + "Configuracion/ProbarConexion"));
                webClient.UploadStringCompleted += delegate(object ss, UploadStringCompletedEventArgs aa)
                {
                    busy.IsBusy = false;
                    // Error is tested first because reading Result when Error is set throws, and
                    // the short-circuit avoids that read. Only a transport error or the exact body
                    // "{successServer:false}" counts as failure; any other body is reported as a
                    // correct connection.
                    if (aa.Error != null || aa.Result == "{successServer:false}")
                    {
                        CajaAlerta.Mostrar("Conexión fallida",
                            enumTipoAlerta.Information, enumTipoSecuenciaBotones.SoloUnBoton, null);
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Conexión correcta",
                            enumTipoAlerta.Information, enumTipoSecuenciaBotones.SoloUnBoton, null);
                    }

                };
                // Posts an empty form body asynchronously, and the delegate above handles the
                // reply.
                webClient.UploadStringAsync(url, "POST", "");
            }
            catch (Exception ex)
            {
                CajaAlerta.Mostrar(ex.Message,
                        enumTipoAlerta.Warning, enumTipoSecuenciaBotones.SoloUnBoton, null);
            }
        }

        /// <summary>
        /// Each pushed message arrives as the callback's sender. Empty messages are skipped, so the
        /// last non-empty progress text stays on screen.
        /// </summary>
        private void LeerSocket(string sessionId)
        {
            new SocketService().IniciarLecturaSocket(sessionId, delegate(object sender, EventArgs a)
            {
                if (!String.IsNullOrEmpty(sender.ToString()))
                {
                    this.txtProceso.Text = sender.ToString();
                }
            });
        }

        /// <summary>
        /// Formats the latest log entry as a multi-line summary. For example, an entry with Estatus
        /// true shows "Estado: OK" and false shows "Estado: ERROR". An empty response shows the
        /// no-history message instead.
        /// </summary>
        private void ObtenerUltimaActualizacion()
        {
            this.busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Configuracion/ObtenerUltimaActualizacionCatalogos",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    if (!String.IsNullOrEmpty(a.Result))
                    {
                        var result = (BitacoraActualizacionSistemaRespaldo)JsonManager.ConvertJsonToObject(typeof(BitacoraActualizacionSistemaRespaldo), a.Result);
                        String msg = "Última actualización: \n";
                        msg += "Fecha: " + result.FechaActualizacion.ToString("dd/MM/yyyy HH:mm:ss") + "\n";
                        msg += "Estado: " + (result.Estatus ? "OK" : "ERROR") + "\n";
                        // Appends Tiempo through its default ToString, with no custom format.
                        msg += "Tiempo tardó: " + result.Tiempo.ToString() + "\n";
                        msg += "Observaciones: " + result.Mensaje;
                        this.txtUltimaActualizacion.Text = msg;
                    }
                    else
                    {
                        this.txtUltimaActualizacion.Text = "Última actualización: No se encontró histórico.";
                    }
                }
            }.Request();
        }
        /// <summary>
        /// An empty response means nothing is saved yet. The fields stay blank, the job buttons are
        /// not enabled here and focus goes to the URL. Otherwise the four fields are filled from
        /// the stored settings and both job buttons are enabled.
        /// </summary>
        private void ObtenerConfiguracion()
        {
            this.busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Configuracion/ObtenerConfiguracionSistemaDeRespaldo",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    if (String.IsNullOrEmpty(a.Result))
                    {
                        txtUrl.Foco(50);
                    }
                    else
                    {
                        ConfiguracionSistemaDeRespaldo con = (ConfiguracionSistemaDeRespaldo)JsonManager.ConvertJsonToObject(typeof(ConfiguracionSistemaDeRespaldo), a.Result);
                        txtArchivo.Text = con.CurrentDataBase;
                        // Enabling happens only when settings exist, since both jobs send or
                        // depend on the stored server URL and database file.
                        btnSincroniza.IsEnabled = btnActualiza.IsEnabled = true;
                        txtHora.Text = con.HoraActualizarCatalogos;
                        txtUrl.Text = con.UrlServidor;
                        txtNombreSucursal.Text = con.NombreSucursal;
                        txtUrl.Foco(50);
                    }
                }
            }.Request();
        }
    }
}
