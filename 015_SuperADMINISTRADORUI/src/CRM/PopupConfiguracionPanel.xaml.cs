/*
 * Shows a popup that loads the global panel configuration from the server, lets the user edit it
 * and saves it back. It also manages SMTP settings in three ways. Picking a saved preset fills the
 * SMTP fields. Typing a new preset name and pressing Enter offers to save the current fields under
 * that name. A link sends a test message. Every server call goes through AjaxRequest, with the
 * result handled in an AjaxResponse callback, and a busy indicator covers loading, saving and
 * testing. The configuration object lives in LayoutRoot_Fuente.DataContext: ObtenerConfiguracion
 * sets it and GuardarConfiguracion reads it back by casting, so saving relies on the load having
 * bound that object first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Printing;
using SuperADMINISTRADOR.UI.CRM;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupConfiguracionPanel : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Company and branch ids from the constructor; only EnviarCorreo sends them to the server,
        /// as idEmp and idSuc.
        /// </summary>
        int _idSucursal;
        int _idEmpresa;


        /// <summary>
        /// Stores the ids and defers all event wiring and data loading to the Loaded event.
        /// </summary>
        public PopupConfiguracionPanel(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            this.Loaded += new RoutedEventHandler(PopupConfiguracionPanel_Loaded);
        }

        void PopupConfiguracionPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Busy stays on until the ObtenerConfiguracion response lowers it.
            busy_configuracion.IsBusy = true;
            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            // One search helper instance serves both text boxes; each keystroke is filtered
            // against a different entity type per box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtCuenta, true); };
            txtConcepto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ConceptoCargoAbonoCuentaPorCobrar), txtConcepto, true); };

            cboServidorSMTPVenta.ElementoSeleccionado += new EventHandler(cboServidorSMTPVenta_ElementoSeleccionado);
            hbProbarCorreo.Click += new RoutedEventHandler(hbProbarCorreo_Click);
            cboServidorSMTPVenta.ComboText_KeyUp += new EventHandler<System.Windows.Input.KeyEventArgs>(cboServidorSMTPVenta_ComboText_KeyUp);

            // Load runs last, so every handler is attached before any data arrives.
            ObtenerConfiguracion();
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Busy is raised here and not lowered on this path; the popup closes when the save
            // response arrives.
            busy_configuracion.IsBusy = true;
            GuardarConfiguracion();
        }

        /// <summary>
        /// Enter in the preset combo text offers to save the current SMTP fields as a new preset,
        /// but only when the typed name is new; other keys and an empty text do nothing.
        /// </summary>
        void cboServidorSMTPVenta_ComboText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ComboText _cbo = (ComboText)sender;
                
                if (_cbo.Text != "")
                {
                    //Verificamos si el predefinido existe
                    bool _existePredefinido = false;
                    // Compares the typed text with each item's Nombre through dynamic binding; any
                    // match sets the flag, so an exact duplicate name never prompts. The
                    // comparison is case-sensitive, so "Gmail" and "gmail" count as different
                    // names.
                    foreach (dynamic _datos in cboServidorSMTPVenta.ItemsSource)
                    {
                        if (_datos.Nombre == _cbo.Text)
                        {
                            _existePredefinido = true;
                        }
                    }

                    if (!_existePredefinido)
                    {
                        CajaAlerta.Mostrar("¿Desea Guardar el Predefinido: \"" + _cbo.Text + "\"?",
                            enumTipoAlerta.Confirmacion,
                            enumTipoSecuenciaBotones.AceptarCancelar,
                            new EventHandler((s, a) =>
                            {
                                // The alert passes the pressed button as the sender; only Aceptar
                                // continues to the save.
                                if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Aceptar)
                                {
                                    //Obtenemos los datos para guardar
                                    ConfiguracionSMTP _entityLocal = PickupConfiguracionSMTP(_cbo);
                                    // After the server confirms, the preset list is reloaded, then
                                    // the combo text is reloaded, and its completion callback puts
                                    // focus back on the combo.
                                    GuardarPredefinidoSMTP(_entityLocal, new EventHandler((sss, aaa) => {
                                        cboServidorSMTPVenta.Recargar("", null, null, "0");
                                        _cbo.Recargar("", new EventHandler((ssss, aaaa) => {
                                            _cbo.Foco(100);
                                        }), null, "0");
                                    }));
                                }
                            }));
                    }
                }
            }
        }

        /// <summary>
        /// Serializes the preset to JSON, Base64-encodes it and posts it as strEntity. The callback
        /// runs only when the response has no Error, so a failed save leaves the combo unchanged
        /// and shows no message.
        /// </summary>
        private void GuardarPredefinidoSMTP(ConfiguracionSMTP _entityLocal, EventHandler _callback)
        {
            AjaxRequest _request = new AjaxRequest();
            _request.Uri = "Configuracion/GuardarActualizarPredefinidoSMTP";
            _request.Params = new System.Collections.Generic.Dictionary<string, object>()
            {
                {"strEntity", VelleLio.Silverlight.Base.Security.Base64Encode(JsonManager.ConvertObjectToJSON(_entityLocal)) }
            };

            _request.AjaxResponse += (ss, aa) =>
            {
                if (aa.Error == null)
                {
                    if (_callback != null)
                        _callback("", new EventArgs());
                }
            };

            _request.Request();
        }

        /// <summary>
        /// Builds a preset from the current form fields, using the combo text as its name.
        /// </summary>
        private ConfiguracionSMTP PickupConfiguracionSMTP(ComboText _cbo)
        {
            ConfiguracionSMTP _entityLocal = new ConfiguracionSMTP();

            _entityLocal.Nombre = _cbo.Text;
            _entityLocal.Servidor = txtServidorSMTP.Text;
            // An empty port box is written back as "0" before conversion, so the form shows 0
            // afterwards. Non-numeric text makes Convert.ToInt32 throw a FormatException.
            txtPuertoSMTP.Text = txtPuertoSMTP.Text == "" ? "0" : txtPuertoSMTP.Text;
            _entityLocal.Puerto = Convert.ToInt32(txtPuertoSMTP.Text);
            _entityLocal.SSL = chkUtilizaSSL.IsChecked;
            _entityLocal.Usuario = txtUsuario.Text;
            _entityLocal.Contrasena = txtContraseña.Text;
            _entityLocal.Correo = txtCorreoElectronico.Text;
            return _entityLocal;
        }

        /// <summary>
        /// True while a test message is being validated or sent; clicks during that time are
        /// ignored. It is cleared by EnviodeCorreodePrueba when a check fails and by the
        /// EnviarCorreo response.
        /// </summary>
        private bool _enviando;
        void hbProbarCorreo_Click(object sender, RoutedEventArgs e)
        {
            if (_enviando)
                return;

            _enviando = true;
            EnviodeCorreodePrueba();
        }

        private void EnviodeCorreodePrueba()
        {
            // The recipient is the account's own address, so the test mail goes from and to the
            // same address.
            string _correoDestinatario = txtCorreoElectronico.Text;
            // Cleared first so that any failed check below leaves the link usable again; only the
            // final else branch sets it back.
            _enviando = false;

            // Fields are checked in the order server, port, user, password, email. The first empty
            // one shows its TextoObligatorio message and gets focus when the alert closes, and no
            // request is sent.
            if (string.IsNullOrEmpty(txtServidorSMTP.Text))
            {
                CajaAlerta.Mostrar(txtServidorSMTP.TextoObligatorio,
                    enumTipoAlerta.Alerta,
                    enumTipoSecuenciaBotones.Aceptar,
                    new EventHandler((s, a) =>
                    {
                        txtServidorSMTP.Foco();
                    })
                );
            }
            else if (string.IsNullOrEmpty(txtPuertoSMTP.Text))
            {
                CajaAlerta.Mostrar(txtPuertoSMTP.TextoObligatorio,
                    enumTipoAlerta.Alerta,
                    enumTipoSecuenciaBotones.Aceptar,
                    new EventHandler((s, a) =>
                    {
                        txtPuertoSMTP.Foco();
                    })
                );
            }
            else if (string.IsNullOrEmpty(txtUsuario.Text))
            {
                CajaAlerta.Mostrar(txtUsuario.TextoObligatorio,
                    enumTipoAlerta.Alerta,
                    enumTipoSecuenciaBotones.Aceptar,
                    new EventHandler((s, a) =>
                    {
                        txtUsuario.Foco();
                    })
                );
            }
            else if (string.IsNullOrEmpty(txtContraseña.Text))
            {
                CajaAlerta.Mostrar(txtContraseña.TextoObligatorio,
                    enumTipoAlerta.Alerta,
                    enumTipoSecuenciaBotones.Aceptar,
                    new EventHandler((s, a) =>
                    {
                        txtContraseña.Foco();
                    })
                );
            }
            else if (string.IsNullOrEmpty(txtCorreoElectronico.Text))
            {
                CajaAlerta.Mostrar(txtCorreoElectronico.TextoObligatorio,
                    enumTipoAlerta.Alerta,
                    enumTipoSecuenciaBotones.Aceptar,
                    new EventHandler((s, a) =>
                    {
                        txtCorreoElectronico.Foco();
                    })
                );
            }
            else
            {
                _enviando = true;
                EnviarCorreo(_correoDestinatario);
            }
        }

        /// <summary>
        /// Posts the values currently in the form, not the stored configuration, to the test
        /// endpoint. The port is sent as raw text, and the user and password are Base64-encoded the
        /// same way GuardarConfiguracion encodes them.
        /// </summary>
        private void EnviarCorreo(string correoDestinatario)
        {
            busy_configuracion.IsBusy = true;
            string _servidorSMTP = string.Empty; 
            string _puertoSMTP = string.Empty; 
            bool _utilizaSSL = false; 
            string _usuario = string.Empty; 
            string _contrasena = string.Empty; 
            string _correoEmpresa = string.Empty;

            _servidorSMTP = txtServidorSMTP.Text;
            _puertoSMTP = txtPuertoSMTP.Text;
            _utilizaSSL = chkUtilizaSSL.IsChecked;
            _usuario = txtUsuario.Text;
            _contrasena = txtContraseña.Text;
            _correoEmpresa = txtCorreoElectronico.Text;

            AjaxRequest _request = new AjaxRequest();
            _request.Uri = "Configuracion/EnviarCorreodePrueba";

            _request.Params = new Dictionary<string, object>() 
            { {"servidorSMTP", _servidorSMTP }
            , {"puertoSMTP", _puertoSMTP }
            , {"utilizaSSL", _utilizaSSL }
            , {"usuario",  VelleLio.Base.Security.EncryptionHelper.Base64Encode(_usuario) }
            , {"contrasena",  VelleLio.Base.Security.EncryptionHelper.Base64Encode(_contrasena) }
            , {"correo", _correoEmpresa }
            , {"destinatario", correoDestinatario }
            , { "idEmp", _idEmpresa }
            , { "idSuc", _idSucursal }
            };

            // The reply is always deserialized as ServerResult. Busy and _enviando are cleared
            // before the alert, which shows either the server's message on failure or a fixed
            // success text.
            _request.AjaxResponse += (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                busy_configuracion.IsBusy = false;
                _enviando = false;

                if (!result.success)
                {
                    CajaAlerta.Mostrar(result.message,
                                        enumTipoAlerta.Mensaje,
                                        enumTipoSecuenciaBotones.Aceptar,
                                        new EventHandler((ss, aa) =>
                                        {
                                        }));
                }
                else {
                    CajaAlerta.Mostrar("Prueba de envío CORRECTA.",
                                        enumTipoAlerta.Mensaje,
                                        enumTipoSecuenciaBotones.Aceptar,
                                        new EventHandler((ss, aa) =>
                                        {
                                        }));
                }
            };

            // Unlike the other requests in this class, this one is sent through RequestManager.
            _request.Request(null, RequestManager);
        }

        /// <summary>
        /// SelectedId 0 is treated as no preset chosen and is ignored.
        /// </summary>
        void cboServidorSMTPVenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboServidorSMTPVenta.SelectedId != 0)
            {
                int _idPredefinido = cboServidorSMTPVenta.SelectedId;
                ObtenerPredefinidoSMTP(_idPredefinido, new EventHandler((s, a) =>
                {
                    // ObtenerPredefinidoSMTP passes the deserialized preset as the sender.
                    ConfiguracionSMTP _entity = (ConfiguracionSMTP)s;

                    txtServidorSMTP.Text = _entity.Servidor;
                    // Each box gets its ValorAnterior set to the same loaded value as its Text.
                    // The port's ValorAnterior receives the int, while its Text receives the
                    // string form; the SSL checkbox has no ValorAnterior.
                    txtServidorSMTP.ValorAnterior = _entity.Servidor;
                    txtPuertoSMTP.Text = _entity.Puerto.ToString();
                    txtPuertoSMTP.ValorAnterior = _entity.Puerto;
                    chkUtilizaSSL.IsChecked = _entity.SSL;
                    txtUsuario.Text = _entity.Usuario;
                    txtUsuario.ValorAnterior = _entity.Usuario;
                    txtContraseña.Text = _entity.Contrasena;
                    txtContraseña.ValorAnterior = _entity.Contrasena;
                    txtCorreoElectronico.Text = _entity.Correo;
                    txtCorreoElectronico.ValorAnterior = _entity.Correo;

                }));
            }
        }

        /// <summary>
        /// Fetches one preset by id and deserializes it before calling back. On Error the callback
        /// is skipped, so the form keeps its previous values.
        /// </summary>
        private void ObtenerPredefinidoSMTP(int idPredefinido, EventHandler _callback)
        {
            AjaxRequest _request = new AjaxRequest();
            _request.Uri = "Configuracion/ObtenerPredefinidoSMTP";
            _request.Params = new System.Collections.Generic.Dictionary<string, object>()
            {
                {"idPredefinido", idPredefinido }
            };

            _request.AjaxResponse += (ss, aa) =>
            {
                if (aa.Error == null)
                {
                    if (_callback != null)
                    {
                        ConfiguracionSMTP _entity = (ConfiguracionSMTP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionSMTP), aa.Result);
                        _callback(_entity, new EventArgs());
                    }
                }
            };

            _request.Request();
        }

        /// <summary>
        /// Combines the SMTP form fields and the bound configuration object into one save request.
        /// </summary>
        private void GuardarConfiguracion()
        {
            string _servidorSMTP = string.Empty; ;
            string _puertoSMTP = string.Empty; ;
            bool _utilizaSSL = false; ;
            string _usuario = string.Empty; ;
            string _contrasena = string.Empty; ;
            string _correoEmpresa = string.Empty;

            _servidorSMTP = txtServidorSMTP.Text;
            _puertoSMTP = txtPuertoSMTP.Text;
            _utilizaSSL = chkUtilizaSSL.IsChecked;
            _usuario = txtUsuario.Text;
            _contrasena = txtContraseña.Text;
            _correoEmpresa = txtCorreoElectronico.Text;

            busy_configuracion.IsBusy = true;

            VelleLio.Silverlight.Base.AjaxRequest _request = new VelleLio.Silverlight.Base.AjaxRequest();
        
            _request.Uri = "Crm/GuardarConfiguracionPanelGlobal";

            // Each configuration value is read by casting LayoutRoot_Fuente.DataContext to
            // ConfiguracionPanelInformacionGlobal. The predefined-emails and dashboard
            // voucher-type boxes are sent as typed text, and user and password are Base64-encoded.
            _request.Params = new Dictionary<string, object>() { 
            { "cuentas", ((ConfiguracionPanelInformacionGlobal)this.LayoutRoot_Fuente.DataContext).CuentasCXC },
            { "cuentasCXP", ((ConfiguracionPanelInformacionGlobal)this.LayoutRoot_Fuente.DataContext).CuentasCXP },
            { "conceptos", ((ConfiguracionPanelInformacionGlobal)this.LayoutRoot_Fuente.DataContext).ConceptosCXC },
            { "diasVencidos", ((ConfiguracionPanelInformacionGlobal)this.LayoutRoot_Fuente.DataContext).DiasVencidos },
            { "importe", ((ConfiguracionPanelInformacionGlobal)this.LayoutRoot_Fuente.DataContext).ImporteVencido },
            { "comprobantesCompra", ((ConfiguracionPanelInformacionGlobal)this.LayoutRoot_Fuente.DataContext).ComprobantesCompra},
            { "vendedoresExcluir", ((ConfiguracionPanelInformacionGlobal)this.LayoutRoot_Fuente.DataContext).VendedoresExcluir},
            { "comprobantesCombustible", ((ConfiguracionPanelInformacionGlobal)this.LayoutRoot_Fuente.DataContext).ComprobantesCombustible },
            { "servidorSMTP", _servidorSMTP }, 
            { "puertoSMTP", _puertoSMTP }, 
            { "utilizaSSL", _utilizaSSL }, 
            { "usuario", VelleLio.Base.Security.EncryptionHelper.Base64Encode(_usuario) }, 
            { "contrasena", VelleLio.Base.Security.EncryptionHelper.Base64Encode(_contrasena) }, 
            { "correo", _correoEmpresa },
            { "correosPredefinidos", txtCorreosPredefinidos.Text },
            { "tiposComprobantesTablero", txtTiposComprobantesTablero.Text}
            };

            // The popup closes as soon as any response arrives; the reply's content is not
            // inspected.
            _request.AjaxResponse += (s, a) =>
            {
                this.Close();
            };

            _request.Request();
        }

        /// <summary>
        /// Loads the panel configuration and binds it to LayoutRoot_Fuente. An empty reply binds a
        /// new ConfiguracionPanelInformacionGlobal instead, so a later save still finds an object
        /// of that type to cast.
        /// </summary>
        private void ObtenerConfiguracion()
        {
            VelleLio.Silverlight.Base.AjaxRequest _request = new VelleLio.Silverlight.Base.AjaxRequest();
            _request.Uri = "Crm/ObtenerConfiguracionPanelGlobal";

            _request.AjaxResponse += (s, a) =>
            {
                busy_configuracion.IsBusy = false;
                if (!string.IsNullOrEmpty(a.Result))
                {
                    ConfiguracionPanelInformacionGlobal o = (ConfiguracionPanelInformacionGlobal)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPanelInformacionGlobal), a.Result);

                    this.LayoutRoot_Fuente.DataContext = o;
                }
                else {
                    this.LayoutRoot_Fuente.DataContext = new ConfiguracionPanelInformacionGlobal();
                }

                // Focus moves to the accept button once data is bound, whichever branch ran.
                btnAceptar.Foco(50);
            };

            _request.Request();
        }
    }
}
