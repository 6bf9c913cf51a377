/*
 * Loads, edits and saves the SMTP settings and two extra addresses (cotizaciones, tareas) used for
 * CRM activity mail, working through server requests issued by AjaxRequest. When the popup is
 * loaded it wires the control events and asks the server for the stored configuration, which fills
 * the text boxes. Choosing a stored SMTP preset in the combo copies it into the fields, and
 * pressing Enter on a name that is not in the list offers to save the current fields as a new
 * preset. The test link checks the required fields and sends a test message through the server,
 * while the _enviando flag ignores further clicks until the reply arrives. Accept posts every
 * field, with user and password Base64-encoded, and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Base.Security;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupConfiguracionCorreoActividad : Popup
    {
        #region Parametros
        /// <summary>
        /// Company and branch ids from the constructor; of the requests here, only the test mail
        /// request sends them.
        /// </summary>
        private int _idSucursal;
        private int _idEmpresa;
        /// <summary>
        /// True while a test mail is pending. It is set by the test link and cleared either on any
        /// validation failure or when the server reply arrives.
        /// </summary>
        private bool _enviando;
        #endregion

        #region Constructores
        public PopupConfiguracionCorreoActividad(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            // Event wiring and the first server request are deferred to Loaded, so they run once
            // the controls exist.
            this.Loaded += new RoutedEventHandler(PopupConfiguracionCorreoActividad_Loaded);
        }
        #endregion

        #region Eventos
        void PopupConfiguracionCorreoActividad_Loaded(object sender, RoutedEventArgs e)
        {   
            cboServidorSMTPVenta.ElementoSeleccionado += new EventHandler(cboServidorSMTPVenta_ElementoSeleccionado);
            hbProbarCorreo.Click += new RoutedEventHandler(hbProbarCorreo_Click);
            cboServidorSMTPVenta.ComboText_KeyUp += cboServidorSMTPVenta_ComboText_KeyUp;
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            btnAceptar.Boton_Click += (s, a) => { this.Guardar(); };
            ObtenerConfiguracion();
        }

        private void cboServidorSMTPVenta_ComboText_KeyUp(object sender, KeyEventArgs e)
        {
            ComboText _cbo = (ComboText)sender;
            // Only Enter with non-empty text starts the preset check; other keys are left to the
            // combo.
            if (e.Key == System.Windows.Input.Key.Enter && _cbo.Text != "")
            {
                bool _existe = false;
                // Linear scan comparing each item's Nombre through dynamic, so items must expose a
                // Nombre member at run time. The comparison is exact and case-sensitive: with an
                // item "Gmail", typing "gmail" counts as new.
                foreach (object _item in cboServidorSMTPVenta.ItemsSource)
                {
                    if ((_item as dynamic).Nombre == _cbo.Text)
                    {
                        _existe = true;
                    }
                }
                if (!_existe)
                {
                    string strMsg = "¿Desea Guardar el Predefinido: \"" + _cbo.Text + "\"?";
                    CajaAlerta.Mostrar(strMsg, enumTipoAlerta.Preguntar, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                    {
                        // The alert callback passes the pressed button as sender.
                        if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                        {
                            // Captures the current fields under the typed name; as a side effect,
                            // an empty port box is set to "0".
                            ConfiguracionSMTP _predefinidoCapturado = PickupConfiguracionSMTP(_cbo);

                            this.GuardarPredefinidoSMTP(_predefinidoCapturado, (sss, aaa) =>
                            {
                                // After the save reply the combo list is reloaded so the new
                                // preset shows, then the typed text is cleared and focus returned
                                // with a 100 argument.
                                cboServidorSMTPVenta.Recargar();
                                _cbo.Recargar("", (ssss, aaaa) => { _cbo.Foco(100); });
                            });
                        }
                    });
                }
            }
        }

        void hbProbarCorreo_Click(object sender, RoutedEventArgs e)
        {
            // Re-entry guard: a click while a test is pending does nothing.
            if (_enviando)
            {
                return;
            }

            // Set before validation; EnviodeCorreodePrueba clears it on every path that does not
            // send.
            _enviando = true;
            this.EnviodeCorreodePrueba();
        }

        void cboServidorSMTPVenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            int _id = cboServidorSMTPVenta.SelectedId;
            // An id of 0 means no stored preset is selected, and the fields are left untouched.
            if (_id != 0)
            {
                this.ObtenerPredefinidoSMTP(_id, new EventHandler((s, a) =>
                {
                    SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP _pred = (SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP)s;

                    // ValorAnterior is set to the same value as Text on every text box; the SSL
                    // checkbox has no such pair.
                    txtServidorSMTP.Text = _pred.Servidor;
                    txtServidorSMTP.ValorAnterior = _pred.Servidor;
                    txtPuertoSMTP.Text = _pred.Puerto.ToString();
                    txtPuertoSMTP.ValorAnterior = _pred.Puerto;
                    chkUtilizaSSL.IsChecked = _pred.SSL;
                    txtUsuario.Text = _pred.Usuario;
                    txtUsuario.ValorAnterior = _pred.Usuario;
                    txtContraseña.Text = _pred.Contrasena;
                    txtContraseña.ValorAnterior = _pred.Contrasena;
                    txtCorreoElectronico.Text = _pred.Correo;
                    txtCorreoElectronico.ValorAnterior = _pred.Correo;
                }));
            }
        }
        #endregion

        #region Metodos
        private void Guardar()
        {
            // Busy is switched on here; the reply handler below only closes the popup.
            this.busy.IsBusy = true;
            #region variables
            string _servidorSMTP = string.Empty;
            string _puertoSMTP = string.Empty;
            bool _valorCheckSSL = false;
            string _usuario = string.Empty;
            string _contrasena = string.Empty;
            string _correo = string.Empty;
            #endregion

            //Caja de texto antes convertidos a variables
            _servidorSMTP = this.txtServidorSMTP.Text;
            _puertoSMTP = this.txtPuertoSMTP.Text;
            _valorCheckSSL = this.chkUtilizaSSL.IsChecked;
            _usuario = this.txtUsuario.Text;
            _contrasena = this.txtContraseña.Text;
            _correo = this.txtCorreoElectronico.Text;

            // Port is sent as raw text without a numeric check; user and password are
            // Base64-encoded, matching the decoding in ObtenerConfiguracion.
            AjaxRequest _ajx = new AjaxRequest()
            {
                Uri = "Crm/GuardarConfiguracionCorreoActividades"
                ,Params = new Dictionary<string, object>()
                {
                    {"servidorSMTP", _servidorSMTP }
                    ,{"puertoSMTP" , _puertoSMTP }
                    ,{"utilizaSSL" , _valorCheckSSL }
                    ,{"usuario", EncryptionHelper.Base64Encode(_usuario) }
                    ,{"contrasena", EncryptionHelper.Base64Encode(_contrasena) }
                    ,{"correo", _correo }
                    ,{"correoCotizaciones", this.txtCorreoCotizaciones.Text }
                    ,{"correoTareas", this.txtCorreoTareas.Text }
                }
                ,AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    // Closes on any reply, without reading its result.
                    this.Close();
                })
            };
            _ajx.Request(null);
        }

        private void ObtenerPredefinidoSMTP(int idPredefinido, EventHandler _callback)
        {
            AjaxRequest _ajax = new AjaxRequest();
            _ajax.Uri = "Configuracion/ObtenerPredefinidoSMTP";
            _ajax.Params = new Dictionary<string, object>();
            _ajax.Params.Add("idPredefinido", idPredefinido);
            _ajax.AjaxResponse += new UploadStringCompletedEventHandler((ss, aa) =>
            {
                // The callback runs only when the request had no error, receiving the deserialized
                // preset as sender; on error nothing is shown and the fields stay as they were.
                if(aa.Error == null && _callback != null)
                {
                    ConfiguracionSMTP _result = (ConfiguracionSMTP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionSMTP), aa.Result);
			        _callback(_result, new EventArgs());
                }
            });
            _ajax.Request();
        }

        private void EnviodeCorreodePrueba()
        {
            string _correoDestinatario;
            // The test recipient is the configured sender address itself.
            _correoDestinatario = this.txtCorreoElectronico.Text;

            // Required fields are checked in a fixed order (server, port, user, password, email).
            // The first empty one shows its TextoObligatorio message and gets focus after OK.
            if (string.IsNullOrEmpty(this.txtServidorSMTP.Text))
            {
                _enviando = false;
                CajaAlerta.Mostrar(this.txtServidorSMTP.TextoObligatorio, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.txtServidorSMTP.Foco(); });
            }
            else if (string.IsNullOrEmpty(this.txtPuertoSMTP.Text))
            {
                _enviando = false;
                CajaAlerta.Mostrar(this.txtPuertoSMTP.TextoObligatorio, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.txtPuertoSMTP.Foco(); });
            }
            else if (string.IsNullOrEmpty(this.txtUsuario.Text))
            {
                _enviando = false;
                CajaAlerta.Mostrar(this.txtUsuario.TextoObligatorio, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.txtUsuario.Foco(); });
            }
            else if (string.IsNullOrEmpty(this.txtContraseña.Text))
            {
                _enviando = false;
                CajaAlerta.Mostrar(this.txtContraseña.TextoObligatorio, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.txtContraseña.Foco(); });
            }
            else if (string.IsNullOrEmpty(this.txtCorreoElectronico.Text))
            {
                _enviando = false;
                CajaAlerta.Mostrar(this.txtCorreoElectronico.TextoObligatorio, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.txtCorreoElectronico.Foco(); });
            }
            else
            {
                // Only reached when all five fields are non-empty.
                this.EnviarCorreo(_correoDestinatario);
            }    
        }

        private void EnviarCorreo(string correoDestinatario)
        {
            // Switched off again in the reply handler below.
            this.busy.IsBusy = true;
            #region variables
            string _servidorSMTP = string.Empty;
            string _puertoSMTP = string.Empty;
            bool _valorCheckSSL = false;
            string _usuario = string.Empty;
            string _contrasena = string.Empty;
            string _correo = string.Empty;
            #endregion

            //caja de texto antes convertidos a variables
            _servidorSMTP = this.txtServidorSMTP.Text;
            _puertoSMTP = this.txtPuertoSMTP.Text;
            _valorCheckSSL = this.chkUtilizaSSL.IsChecked;
            _usuario = this.txtUsuario.Text;
            _contrasena = this.txtContraseña.Text;
            _correo = this.txtCorreoElectronico.Text;

            AjaxRequest _ajaxRequest = new AjaxRequest();
            _ajaxRequest.Uri = "Configuracion/EnviarCorreodePrueba";
            _ajaxRequest.Params = new Dictionary<string, object>()
            {
                {"servidorSMTP" , _servidorSMTP },
                {"puertoSMTP" , _puertoSMTP},
                {"utilizaSSL" , _valorCheckSSL},
                {"usuario",   EncryptionHelper.Base64Encode(_usuario)},
                {"contrasena",   EncryptionHelper.Base64Encode(_contrasena)},
                {"correo", _correo},
                {"destinatario", correoDestinatario },
                {"idEmp", this._idEmpresa },
                {"idSuc", this._idSucursal }
            };
            // The handler clears busy and _enviando before looking at success, so the link is
            // usable again whatever the outcome.
            _ajaxRequest.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                this.busy.IsBusy = false;
                _enviando = false;
                // A failed test shows the server's message and stops there.
                if (!_result.success)
                {
                    CajaAlerta.Mostrar(_result.message, enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => 
                    { 
                    });
                    return;
                }

                // Success is reported with the same Stop alert type as failure.
                CajaAlerta.Mostrar("Prueba de envío CORRECTA.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                });
            });

            // Unlike the other requests in this popup, this one is passed this.RequestManager.
            _ajaxRequest.Request(null, this.RequestManager);
        }

        private ConfiguracionSMTP PickupConfiguracionSMTP(ComboText _cbo)
        {
            ConfiguracionSMTP entitySMTP = new ConfiguracionSMTP();
            entitySMTP.Nombre = _cbo.Text;
            entitySMTP.Servidor = this.txtServidorSMTP.Text;
            // An empty port becomes "0" in the box itself before conversion, so "" gives 0 and
            // "587" gives 587. Non-numeric text such as "abc" makes Convert.ToInt32 throw
            // FormatException.
            this.txtPuertoSMTP.Text = this.txtPuertoSMTP.Text == "" ? "0" : this.txtPuertoSMTP.Text;
            entitySMTP.Puerto = Convert.ToInt32(this.txtPuertoSMTP.Text);
            entitySMTP.SSL = this.chkUtilizaSSL.IsChecked;
            entitySMTP.Usuario = this.txtUsuario.Text;
            entitySMTP.Contrasena = this.txtContraseña.Text;
            entitySMTP.Correo = this.txtCorreoElectronico.Text;
            return entitySMTP;
        }

        private void GuardarPredefinidoSMTP(ConfiguracionSMTP _entityLocal, EventHandler _callback)
        {
            AjaxRequest _ajax = new AjaxRequest();
            _ajax.Uri = "Configuracion/GuardarActualizarPredefinidoSMTP";
            _ajax.Params = new Dictionary<string, object>();
            // The whole entity, password included, is serialized to JSON and then Base64-encoded
            // into the single strEntity parameter.
            _ajax.Params.Add("strEntity", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_entityLocal)));
            _ajax.AjaxResponse += new UploadStringCompletedEventHandler((ss, aa) =>
            {
                if (aa.Error == null && _callback != null)
                {
                    // Completion is signalled with an empty string as sender; callers ignore it.
                    _callback("", new EventArgs());
                }
            });
            _ajax.Request();
        }

        private void ObtenerConfiguracion()
        {
            this.busy.IsBusy = true;

            AjaxRequest _ajax = new AjaxRequest();
            _ajax.Uri = "Crm/ObtenerConfiguracionCorreoActividades";
            _ajax.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
            {
                this.busy.IsBusy = false;
                // An empty reply means no stored configuration. Busy has already been cleared, the
                // fields stay as they are and focus is not moved.
                if(!string.IsNullOrEmpty(a.Result))
                {
                    ConfiguracionCorreoActividadCRM _cfg = (ConfiguracionCorreoActividadCRM)JsonManager.ConvertJsonToObject(typeof(ConfiguracionCorreoActividadCRM), a.Result);
     
                    if(_cfg != null)
                    {
                        this.txtServidorSMTP.Text = _cfg.ServidorSMTP;
                        // PuertoSMTP is numeric on the server object and is converted to text for
                        // the box.
                        this.txtPuertoSMTP.Text = _cfg.PuertoSMTP.ToString();
                        this.chkUtilizaSSL.IsChecked = _cfg.UtilizaSSL;
                        // User and password arrive Base64-encoded and are decoded here, the
                        // reverse of the encoding Guardar applies.
                        this.txtUsuario.Text = Security.Base64Decode(_cfg.Usuario);
                        this.txtContraseña.Text = Security.Base64Decode(_cfg.Contrasena);
                        this.txtCorreoElectronico.Text = _cfg.Correo;
                        this.txtCorreoCotizaciones.Text = _cfg.CorreoCotizacionesSinRealizar;
                        this.txtCorreoTareas.Text = _cfg.CorreoTareasSinRealizar;

                    }

                    // Focus moves to Accept after a non-empty reply, even if deserialization
                    // produced null.
                    this.btnAceptar.Foco(100);
                }
            });
            _ajax.Request();
        }
        #endregion
    }
}
