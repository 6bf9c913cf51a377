/*
 * Emails sales vouchers from a popup, either when the user presses Aceptar or when a caller calls
 * EnviarCorreoComprobantes without showing the window. EnviarCorreoComprobantes chooses the route:
 * schema 60 or 70 goes through EnviarCfdCfdi, which registers the voucher on the server and then
 * chains into EnviarCorreo; schema 10 or 50 goes to EnviarCBB; with no voucher id, prepared ids
 * and a search type go straight to EnviarCorreo. The _esLoaded flag decides whether the recipient
 * comes from the text box or from the constructor value. Each request sets the shared busy
 * indicator, and on success the caller's callback runs before the popup closes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteEnvioCorreo : Popup
    {
        /// <summary>
        /// Raised only after a successful Fiscal/EnviarComprobantes send, with the boxed value true
        /// as sender. Cancelling never raises it, and neither does the CBB route.
        /// </summary>
        public event EventHandler CerroVentana;
        /// <summary>
        /// Addresses supplied by the caller. They fill the text box on load, and they are the
        /// recipient when the popup was never loaded.
        /// </summary>
        private string _correos = string.Empty;
        private long _idComprobante;
        private int _esquema;
        private string _ids;
        /// <summary>
        /// When false, a failed fiscal send shows no alert and only invokes the caller's callback.
        /// </summary>
        private bool _enviarError = true;
        /// <summary>
        /// Set by the Loaded handler. Until then sends ignore txtCorreo and skip the empty-address
        /// check.
        /// </summary>
        private bool _esLoaded;
        /// <summary>
        /// Search type sent to the server; EnviarCfdCfdi overwrites it with "Emitido" before
        /// chaining.
        /// </summary>
        private string _tipoBusqueda;
        /// <summary>
        /// Fallback email body, used when the editor is hidden or returns empty HTML.
        /// </summary>
        private string _cuerpoCorreoEnviar = "";
        private Principal _principal;
        /// <summary>
        /// Kept in a field because the asynchronous response handlers read it after
        /// EnviarCorreoComprobantes has already returned.
        /// </summary>
        private bool _enviarConfirmacion = true;
        private bool _editarCorreo;
        /// <summary>
        /// When true, a successful fiscal send closes the popup without showing the success alert.
        /// </summary>
        private bool _tieneEgresoAnticipo;

        public PopupComprobanteEnvioCorreo(string correos = "", long idComprobante = 0, int esquema = 0, string ids = "", string tipoBusqueda = "", Principal principal = null, bool editarCorreo = false, bool enviarError = true, string cuerpoCorreoEnviar = "", bool tieneEgresoAnticipo = false)
        {
            InitializeComponent();
            _correos = correos;
            _idComprobante = idComprobante;
            _esquema = esquema;
            _ids = ids;
            _tipoBusqueda = tipoBusqueda;
            _enviarError = enviarError;
            _principal = principal;
            _tieneEgresoAnticipo = tieneEgresoAnticipo;
            _cuerpoCorreoEnviar = cuerpoCorreoEnviar;
            this.Loaded += new RoutedEventHandler(PopupComprobanteEnvioCorreo_Loaded);

            _editarCorreo = editarCorreo;

            // Editing mode reveals the body editor and enlarges the popup to height 280, with the
            // second layout row fixed at 150 so the editor has room.
            if (editarCorreo)
            {
                ctrlEditor.Visibility = Visibility.Visible;
                this.Height = 280;
                this.LayoutRoot.RowDefinitions[1].Height = new System.Windows.GridLength(150);
                this.LayoutRoot.UpdateLayout();
                this.UpdateLayout();
            }

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
        }

        private void PopupComprobanteEnvioCorreo_Loaded(object sender, RoutedEventArgs e)
        {
            // Marks the popup as shown, so later sends read and validate txtCorreo instead of
            // _correos.
            _esLoaded = true;
            txtCorreo.Text = _correos;
            txtCorreo.Foco(700);
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            EnviarCorreoComprobantes();
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void EnviarCorreoComprobantes(EventHandler cb = null, bool enviarConfirmacion = true)
        {
            // The empty-address warning applies only once the popup is loaded. A caller sending
            // without showing it relies on _correos, which is not checked here.
            if (string.IsNullOrEmpty(txtCorreo.Text) && _esLoaded)
            {
                CajaAlerta.Mostrar("Debe indicar al menos una cuenta de correo electrónico", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.OK, (s, a) =>
                {
                    txtCorreo.Foco();
                });
                return;
            }
            _enviarConfirmacion = enviarConfirmacion;
            // Routing example: id 500 with schema 60 takes the two-step CFD/CFDI path and schema
            // 10 takes CBB, while another schema such as 20 sends nothing. Without an id, both
            // _ids and _tipoBusqueda must be non-empty.
            if (_idComprobante > 0)
            {
                if (_esquema.Equals(70) || _esquema.Equals(60))
                {
                    EnviarCfdCfdi(cb);
                }
                else if (_esquema.Equals(50) || _esquema.Equals(10))
                {
                    EnviarCBB(cb);
                }
            }
            else if (_ids != "" && _tipoBusqueda != "")
            {
                EnviarCorreo(cb);
            }
        }

        /// <summary>
        /// Posts the sale id and recipient to Ventas/EnviarComprobanteCBB in a single request. On
        /// success the callback runs, then the popup closes, with or without a confirmation alert.
        /// On failure the server message is shown and the popup stays open for correction.
        /// </summary>
        private void EnviarCBB(EventHandler cb = null)
        {
            string cuentaCorreo = string.Empty;
            if (_esLoaded)
            {
                cuentaCorreo = txtCorreo.Text;
            }
            else
            {
                cuentaCorreo = _correos;
            }
            busy_enviar_comprobante.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/EnviarComprobanteCBB",
                Params = new Dictionary<string, object>{
			    {"idVenta", _idComprobante },
                 {"para", cuentaCorreo }
			},
                AjaxResponse = (s, a) =>
                {
                    busy_enviar_comprobante.IsBusy = false;
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    
                    if (resultado.success)
                    {
                        if (cb != null)
                        {
                            cb(null, new EventArgs());
                        }

                        if (_enviarConfirmacion)
                        {
                            CajaAlerta.Mostrar("El Comprobante se envió a la dirección de Correo Electrónico proporcionada.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.OK, (ss, aa) =>
                            {
                                this.Close();
                            });
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.OK, (ss, aa) =>
                        {
                            txtCorreo.Foco();
                        });
                    }
                }
            }.Request(busy_enviar_comprobante);
        }

        /// <summary>
        /// First step of the CFD/CFDI route: it registers the voucher under search type "Emitido",
        /// then hands control to EnviarCorreo. The busy flag stays on across the chained call and
        /// is cleared by EnviarCorreo's handler. Only a failure here clears it directly.
        /// </summary>
        private void EnviarCfdCfdi(EventHandler cb = null)
        {
            busy_enviar_comprobante.IsBusy = true;
            new AjaxRequest
                {
                    Uri = "Ventas/GuardarParametrosCFDSL",
                    Params = new Dictionary<string, object>{
			    {"id", _idComprobante },
			    {"tipoBusqueda", "Emitido" }
			},
                    AjaxResponse = (s, a) =>
                    {
                        ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (resultado.success)
                        {
                            // Ids passed to the constructor take precedence; otherwise the
                            // server's reply message becomes the id list.
                            if (string.IsNullOrEmpty(_ids))
                            {
                                _ids = resultado.message;
                            }
                            _tipoBusqueda = "Emitido";
                            EnviarCorreo(cb);
                        }
                        else
                        {
                            busy_enviar_comprobante.IsBusy = false;
                            CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.OK, (ss, aa) =>
                            {
                                txtCorreo.Foco();
                            });
                        }
                    }
                }.Request(busy_enviar_comprobante);
        }

        /// <summary>
        /// Sends the vouchers named by _ids through Fiscal/EnviarComprobantes, unpackaged
        /// (bEmpaquetar false), with an optional HTML body.
        /// </summary>
        private void EnviarCorreo(EventHandler cb = null)
        {
            string cuentaCorreo = string.Empty;
            if (_esLoaded)
            {
                cuentaCorreo = txtCorreo.Text;
            }
            else
            {
                cuentaCorreo = _correos;
            }

            // Body precedence: editor HTML when the editor is visible; if that is hidden or empty,
            // the constructor body; otherwise an empty string.
            string mensaje = ctrlEditor.Visibility== Visibility.Visible  ? ctrlEditor.ObtenerHTML():"";

            if (string.IsNullOrEmpty(mensaje))
            {
                if (!string.IsNullOrEmpty(_cuerpoCorreoEnviar))
                {
                    mensaje = _cuerpoCorreoEnviar;
                }
            }

            // Encodes four characters as text tokens, so "<p>A & B+1</p>" becomes
            // "_menor_p_mayor_A _amp_ B_mas_1_menor_/p_mayor_". No token contains any of the four
            // characters, so the replacement order does not change the result.
            if (!string.IsNullOrEmpty(mensaje))
            {
                mensaje = mensaje.Replace("&", "_amp_").Replace("+", "_mas_").Replace("<", "_menor_").Replace(">", "_mayor_");
            }
            busy_enviar_comprobante.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Fiscal/EnviarComprobantes",
                Params = new Dictionary<string, object>{
			    {"ids", _ids },
			    {"tipoBusqueda", _tipoBusqueda },
                {"cuentaCorreo", cuentaCorreo },
                {"bEmpaquetar", false },
                {"mensajeCorreo", mensaje }
			},
                AjaxResponse = (sen, arg) =>
                {
                    busy_enviar_comprobante.IsBusy = false;
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), arg.Result);

                    if (resultado.success)
                    {
                        // The callback fires on success before closing. It also fires on failure,
                        // after the user's choice or at once, with identical arguments, so it does
                        // not tell the caller which outcome occurred.
                        if (cb != null)
                        {
                            cb(null, new EventArgs());
                        }

                        if (_enviarConfirmacion)
                        {
                            // The editor is collapsed before the alert is shown or the popup
                            // closes.
                            if (ctrlEditor.Visibility == Visibility.Visible)
                                ctrlEditor.Visibility = Visibility.Collapsed;

                            if (!_tieneEgresoAnticipo)
                            {
                                CajaAlerta.Mostrar("El Comprobante Fiscal Digital se envió a la dirección de Correo Electrónico proporcionada.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.OK, (ss, aa) =>
                                {
                                    this.Close();
                                });
                            }
                            else
                            {
                                this.Close();
                            }
                        }
                        else
                        {
                            this.Close();
                        }

                        // Raised right after Close runs or the alert is shown, so listeners hear
                        // of success before the user dismisses the message.
                        if (CerroVentana != null)
                            CerroVentana(true, new EventArgs());
                    }
                    else
                    {
                        if (ctrlEditor.Visibility == Visibility.Visible)
                            ctrlEditor.Visibility = Visibility.Collapsed;

                        // The question alert offers two paths. The Aceptar button only refocuses
                        // the address box. The other button closes the popup and opens the
                        // "Diversos" screen when a Principal was supplied; otherwise it also
                        // refocuses.
                        if (_enviarError)
                        {
                            CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error,
                                enumTipoSecuenciaBotones.Pregunta_Si_No, (ss, aa) =>
                            {
                                // The alert callback receives the pressed button as its sender.
                                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                                {
                                    txtCorreo.Foco(1);
                                }
                                else
                                {
                                    if (_principal != null)
                                    {
                                        this.Close();
                                        _principal.AbrirPantalla("Diversos");
                                    }
                                    else
                                    {
                                        txtCorreo.Foco(1);
                                    }
                                }
                                // Runs whichever button was chosen, so the caller is notified
                                // after the user answers.
                                if (cb != null)
                                {
                                    cb(null, new EventArgs());
                                }
                            },"", "Aceptar, revisar mas tarde", "_Si", "_No", "Ir a Configuración de la Cuenta");
                        }
                        else
                        {
                            // Silent mode: no alert is shown, the popup stays open, and only the
                            // callback learns of the failure.
                            if (cb != null)
                            {
                                cb(null, new EventArgs());
                            }
                        }
                    }
                }
            }.Request(busy_enviar_comprobante);
        }

        /// <summary>
        /// Same flow and body encoding as EnviarCorreo, but it sends ids as 0 instead of _ids. It
        /// reads _enviarConfirmacion as last set by EnviarCorreoComprobantes, which is true by
        /// default. No button in this popup calls it.
        /// </summary>
        public void EnviarCorreoPresupuestos(EventHandler cb = null)
        {
            string cuentaCorreo = string.Empty;
            if (_esLoaded)
            {
                cuentaCorreo = txtCorreo.Text;
            }
            else
            {
                cuentaCorreo = _correos;
            }

            string mensaje = ctrlEditor.Visibility == Visibility.Visible ? ctrlEditor.ObtenerHTML() : "";

            if (string.IsNullOrEmpty(mensaje))
            {
                if (!string.IsNullOrEmpty(_cuerpoCorreoEnviar))
                {
                    mensaje = _cuerpoCorreoEnviar;
                }
            }

            if (!string.IsNullOrEmpty(mensaje))
            {
                mensaje = mensaje.Replace("&", "_amp_").Replace("+", "_mas_").Replace("<", "_menor_").Replace(">", "_mayor_");
            }
            busy_enviar_comprobante.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Fiscal/EnviarComprobantes",
                Params = new Dictionary<string, object>{
			    {"ids", 0 },
			    {"tipoBusqueda", _tipoBusqueda },
                {"cuentaCorreo", cuentaCorreo },
                {"bEmpaquetar", false },
                {"mensajeCorreo", mensaje }
			},
                AjaxResponse = (sen, arg) =>
                {
                    busy_enviar_comprobante.IsBusy = false;
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), arg.Result);

                    if (resultado.success)
                    {
                        if (cb != null)
                        {
                            cb(null, new EventArgs());
                        }

                        if (_enviarConfirmacion)
                        {
                            if (ctrlEditor.Visibility == Visibility.Visible)
                                ctrlEditor.Visibility = Visibility.Collapsed;

                            if (!_tieneEgresoAnticipo)
                            {
                                CajaAlerta.Mostrar("El Comprobante Fiscal Digital se envió a la dirección de Correo Electrónico proporcionada.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.OK, (ss, aa) =>
                                {
                                    this.Close();
                                });
                            }
                            else
                            {
                                this.Close();
                            }
                        }
                        else
                        {
                            this.Close();
                        }

                        if (CerroVentana != null)
                            CerroVentana(true, new EventArgs());
                    }
                    else
                    {
                        if (ctrlEditor.Visibility == Visibility.Visible)
                            ctrlEditor.Visibility = Visibility.Collapsed;

                        if (_enviarError)
                        {
                            CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error,
                                enumTipoSecuenciaBotones.Pregunta_Si_No, (ss, aa) =>
                                {
                                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                                    {
                                        txtCorreo.Foco(1);
                                    }
                                    else
                                    {
                                        if (_principal != null)
                                        {
                                            this.Close();
                                            _principal.AbrirPantalla("Diversos");
                                        }
                                        else
                                        {
                                            txtCorreo.Foco(1);
                                        }
                                    }
                                    if (cb != null)
                                    {
                                        cb(null, new EventArgs());
                                    }
                                }, "", "Aceptar, revisar mas tarde", "_Si", "_No", "Ir a Configuración de la Cuenta");
                        }
                        else
                        {
                            if (cb != null)
                            {
                                cb(null, new EventArgs());
                            }
                        }
                    }
                }
            }.Request(busy_enviar_comprobante);
        }
    }
}
