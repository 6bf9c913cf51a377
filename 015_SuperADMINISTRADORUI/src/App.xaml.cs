/*
 * Sets up the Silverlight application shell and its error handling. On startup it puts a
 * UserControlContainer in as the root visual and switches it to MenuBaseDatos. Several methods
 * later read the first child of that container's Grid to tell whether the Principal screen is
 * showing. Unhandled exceptions are marked handled and passed through the dispatcher to
 * ReportErrorToDOM, which calls EnviarMensajeError and then LogError. EnviarMensajeError shows one
 * alert at a time, turns off busy indicators and tries Principal.Reconectar. LogError posts the
 * text to the server. On exit, if Principal is showing, FinalizarSesion may open an exit page for
 * the user's id.
 */
using System;
using System.Diagnostics;
using System.Net.Browser;
using System.ServiceModel;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.EditorHTML;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.Autentificacion;
using SuperADMINISTRADOR.UI.Home;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Windows.Controls.DataVisualization.Charting;

using SuperADMINISTRADOR.UI.Ventas;

namespace SuperADMINISTRADOR.UI
{
    public partial class App : Application
    {
        public bool ImprimirInterno {
            get { return _imprimirInterno; }
            set { _imprimirInterno = value; }
        }
        bool _imprimirInterno = false;
        /// <summary>
        /// When true (the default), EnviarMensajeError shows an alert box. When false it only turns
        /// off busy indicators and resets _errorAbierto.
        /// </summary>
        public bool MostrarEror
        {
            get { return _mostrarEror; }
            set { _mostrarEror = value; }
        }
        bool _mostrarEror = true;
        /// <summary>
        /// True while an error alert is on screen, so later exceptions don't stack more alerts. It
        /// is cleared in the alert's callback.
        /// </summary>
        bool _errorAbierto = false;

        #region Eventos
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The root must stay a UserControlContainer, because EsPantallaPrincipal,
            // FinalizarSesion and EnviarMensajeError all cast RootVisual to it and read
            // Children[0] of its Grid content.
            this.RootVisual = new UserControlContainer();
            ((UserControlContainer)this.RootVisual).SwitchControl(new MenuBaseDatos());
        }

        private void Application_Exit(object sender, EventArgs e)
        {
            // FinalizarSesion casts the first child to Principal, so it runs only when that screen
            // is current. From MenuBaseDatos, exit does nothing.
            if (EsPantallaPrincipal())
            {
                FinalizarSesion();
            }            
        }

        /// <summary>
        /// Builds a BasicHttpBinding with 30-minute open, close, send and receive timeouts, UTF-8
        /// text and buffered transfer. The caller's security mode is applied unchanged.
        /// </summary>
        private BasicHttpBinding obtenerBasicHttpBinding(BasicHttpSecurityMode typeSecurity)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.Name = "ValidarSesionEndpoint";
            binding.CloseTimeout = new TimeSpan(0, 30, 0);
            binding.OpenTimeout = new TimeSpan(0, 30, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 30, 0);
            binding.SendTimeout = new TimeSpan(0, 30, 0);
            // 65536 bytes is 64 KB. A message larger than MaxReceivedMessageSize is rejected by
            // WCF.
            binding.MaxBufferSize = 65536;
            binding.MaxReceivedMessageSize = 65536;
            binding.TextEncoding = Encoding.UTF8;
            
            //2.-Definimos que el transfer mode sea de tipo Buffered
            binding.TransferMode = TransferMode.Buffered;
            
            //Definimos si se usara el protocolo HTTP o HTTPS
            binding.Security.Mode = typeSecurity;

            return binding;
        }

        private void FinalizarSesion()
        {
            // Both reads assume Children[0] is a Principal; otherwise the cast throws. That is why
            // Application_Exit checks EsPantallaPrincipal first.
            int idUsuario = ((SuperADMINISTRADOR.UI.Home.Principal)((Grid)((UserControlContainer)Application.Current.RootVisual).Content).Children[0])._datosConexion.idUsuario;
            bool esBotonSalir = ((Home.Principal)((Grid)((UserControlContainer)Application.Current.RootVisual).Content).Children[0]).PermisosUsuario.EsBotonSalir;

            //se esBotonSalir es false (Si se debe mostrar la pagina exit.aspx debe de ser seteadoel boton salir en false)
            if (!esBotonSalir)
            {
                // The user id is appended as a query string. For example, id 7 gives
                // "exitSA.aspx?idUsuario=7" after the server base from Tools.ServerUri().
                string url = Tools.ServerUri() + "exitSA.aspx";
                url = url +  "?idUsuario=" + idUsuario;
                // The page is opened by evaluating window.open in the hosting page's JavaScript.
                string Script = "window.open('" + url + "');";
                HtmlPage.Window.Eval(Script);
            }
        }

        //indica si es la pantalla principal
        private bool EsPantallaPrincipal()
        {
            // Only the runtime type name is compared, so any type named "Principal" counts. An
            // empty grid makes Children[0] throw.
            return ((Grid)((UserControlContainer)Application.Current.RootVisual).Content).Children[0].GetType().Name != "Principal" ? false : true;
        }
        #endregion

        public void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                // The message text and the stack trace built from the exception are joined into
                // one string.
                StackTrace ss = new StackTrace(e.ExceptionObject);
                string errorMsg = e.ExceptionObject.Message + ss.ToString();
                // Double quotes become single quotes and each CRLF becomes the two characters
                // backslash and n. For example, Bad "x" followed by CRLF becomes Bad 'x'\n on one
                // line.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                string pantalla = "Excepción en SuperADMINISTRADOR.UI";
                // If anything in the try throws, the catch calls EnviarMensajeError again so the
                // user is still told. _errorAbierto keeps a second alert from appearing if the
                // first is already open.
                EnviarMensajeError();                
                LogError(errorMsg, pantalla);
            }
            catch (Exception)
            {
                EnviarMensajeError();
            }
        }

        void EnviarMensajeError()
        {
            if (MostrarEror)
            {
                if (!_errorAbierto)
                {
                    // The flag is set before the alert opens, so errors raised while it is open
                    // add no new alert. It is reset only when the alert's callback runs.
                    _errorAbierto = true;
                    string msg = "Excepción no controlada, clic en Aceptar para cerrar.";
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(msg, enumTipoAlerta.Error, enumTipoSecuenciaBotones.OkCancel, (object s, EventArgs a) =>
                        {

                            // After the user answers, every BusyIndicator that ObtenerHijos
                            // returns is switched off, freeing screens left locked by a pending
                            // call.
                            cerrarBussy(Tools.ObtenerHijos(Application.Current.RootVisual, true));
                            _errorAbierto = false;
                        });
                }
            }
            else
            {
                // With alerts turned off, busy indicators are cleared at once.
                cerrarBussy(Tools.ObtenerHijos(Application.Current.RootVisual, true));
                _errorAbierto = false;
            }
            //intentar reconectar
            try
            {
                // Reconnection is attempted only when Principal is showing. Any exception here is
                // swallowed so it cannot raise another unhandled exception.
                if (((Grid)((UserControlContainer)(App.Current.RootVisual)).Content).Children[0].GetType().Name == "Principal")
                {
                    ((SuperADMINISTRADOR.UI.Home.Principal)((Grid)((UserControlContainer)(App.Current.RootVisual)).Content).Children[0]).Reconectar();
                }
            }
            catch { }
        }

        /// <summary>
        /// OfType skips every element that is not a BusyIndicator, and each remaining one gets
        /// IsBusy set to false.
        /// </summary>
        void cerrarBussy(IEnumerable<DependencyObject> _listaHijos)
        {
            // Todos los busyIndicator que tengan cajas los ocultamos si es error destructivo            
            foreach (BusyIndicator b in _listaHijos.OfType<BusyIndicator>().ToList())
            {
                b.IsBusy = false;
            }
        }

        public static void LogError(string errorMsg, string pantalla)
        {            
            // Each ampersand is replaced with the marker _ampersam_ before the text goes into the
            // request parameters. For example, "a & b" is sent as "a _ampersam_ b".
            errorMsg = errorMsg.Replace("&", "_ampersam_");
            
            // The request is started with null for both arguments. Nothing here waits for or reads
            // its result.
            new AjaxRequest()
            {
                Uri = "Config/SilverLightUILogError",
                Params = new Dictionary<string, object>
                    {
                        { "pantalla", pantalla },
                        { "error",errorMsg }
                    }
            }.Request(null, null);
        }

        #region Exceptions
        //###################### MANEJO DE EXCEPCIONES
        // En este evento manejaremos el error
        private void Application_UnhandledException(object sender,
ApplicationUnhandledExceptionEventArgs e)
        {
            // Mostrar un mensaje de error mas amigable
            e.Handled = true;

            //Ejecutamos el metodo al dispachador de Silverlight y realizar el reporte del erorr
            Deployment.Current.Dispatcher.BeginInvoke(delegate
            {
                // Reportar el exception con DOM
                ReportErrorToDOM(e);
            });
        }
        #endregion

        
    }
}
