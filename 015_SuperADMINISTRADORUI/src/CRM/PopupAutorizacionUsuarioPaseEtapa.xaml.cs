namespace SuperADMINISTRADOR.UI.CRM
{
    using System;
    using System.Windows;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using SuperADMINISTRADOR.UI.Core;
    using System.Collections.Generic;

    /// <summary>
    /// Clase de tipo Popup que muestra la pantalla que pregunta la contraseña
    /// del usuario para hacer un pase de etapas.
    /// </summary>
    public partial class PopupAutorizacionUsuarioPaseEtapa : Popup
    {
        bool _esAceptar = false;
        private int _idUsuario = 0;
        /// <summary>
        /// Evento creado para cerrar el popup.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Controlador del evento que se ejecuta cuando se cierra 
        /// la ventana de autorización de pase de etapas.
        /// </summary>
        private void PopupAutorizacionUsuarioPaseEtapa_Closed(object sender, EventArgs e)
        {
            this.CerroVentana(_esAceptar, new EventArgs());
        }

        /// <summary>
        /// Constructor de la clase. Inicializa los componentes visuales e 
        /// inicializa los controles de la pantalla para trabajar.
        /// </summary>
        /// <param name="idUsuario"></param>
        public PopupAutorizacionUsuarioPaseEtapa(int idUsuario)
        {
            InitializeComponent();
            _idUsuario = idUsuario;
            this.Loaded += new RoutedEventHandler(PopupAutorizacionUsuarioPaseEtapa_Loaded);
            Closed += new EventHandler(PopupAutorizacionUsuarioPaseEtapa_Closed);
        }

        /// <summary>
        /// Evento que se ejecuta cuando se carga la ventana de autorización de
        /// pase de etapas por usuario.
        /// </summary>
        private void PopupAutorizacionUsuarioPaseEtapa_Loaded(object sender, RoutedEventArgs e)
        {
            txtContrasena.Foco();
            txtContrasena.OnControlAdelante += (s, ev) =>
            {
                if (!string.IsNullOrEmpty(this.txtContrasena.Text))
                {
                    this.txtContrasena.IsEnabled = false;
                    new AjaxRequest
                    {
                        Uri = "Configuracion/ValidarContrasenaUsuario",
                        Params = new Dictionary<string, object>
                        {
                            { "idUsuario", _idUsuario },
                            { "contrasena", MD5.GetMd5String(this.txtContrasena.Text) }
                        },
                        AjaxResponse = (ss, aa) =>
                        {
                            this.txtContrasena.IsEnabled = true;
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                            _esAceptar = result.success;
                            if (_esAceptar)
                            {
                                this.Close();
                            }
                            else
                            {
                                CajaAlerta.Mostrar("La contraseña no coincide, por favor verifique",
                                    default(enumTipoAlerta), enumTipoSecuenciaBotones.AceptarCancelar,
                                    (s1, a1) =>
                                    {
                                        this.txtContrasena.Text = "";
                                        this.txtContrasena.Foco(150);
                                    }
                                );
                            }
                        }
                    }.Request();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe de indicar la contraseña.",
                        default(enumTipoAlerta), enumTipoSecuenciaBotones.AceptarCancelar,
                        (ss1, aa1) =>
                        {
                            this.txtContrasena.Text = "";
                            this.txtContrasena.Foco(150);
                        }
                    );
                }
            };
        }
    }
}
