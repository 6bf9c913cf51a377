/*
 * Loads, edits and saves the SMTP and recipient settings used for inventory notification emails.
 * The Loaded handler wires the preset combo and the buttons, then requests the stored
 * configuration and fills the fields when it arrives. Choosing a saved SMTP preset copies its
 * values into the fields. Typing a new name in the combo and pressing Enter offers to save the
 * current fields as a preset under that name, through PickupConfiguracionSMTP and then
 * GuardarPredefinidoSMTP. Accept posts every field to the server and closes the popup when the
 * response arrives.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Controller;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using VelleLio.Base.Security;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupConfigCorreoArticulosFaltantes : Popup
    {

        public PopupConfigCorreoArticulosFaltantes()
        {
            InitializeComponent();

            // Wiring and the first server request wait for Loaded, so they run only after the
            // named controls in the markup exist.
            this.Loaded += this.PopupConfiguracionCorreoActividad_Loaded;



        }

        /// <summary>
        /// Attaches the combo and button handlers, starts the asynchronous load of the saved
        /// configuration, and sets the help page only when a PopupBase host is present.
        /// </summary>
        void PopupConfiguracionCorreoActividad_Loaded(object sender, RoutedEventArgs e)
        {


            cboServidorSMTPVenta.ElementoSeleccionado += new EventHandler(cboServidorSMTPVenta_ElementoSeleccionado);
            cboServidorSMTPVenta.ComboText_KeyUp += new EventHandler<System.Windows.Input.KeyEventArgs>(cboServidorSMTPVenta_ComboText_KeyUp);


            // Cancel closes the popup without sending anything, so edits since the last load are
            // dropped.
            btnCancelar.Boton_Click += (s, a) => this.Close();

            btnAceptar.Boton_Click += (s, a) => Guardar();

            // The request returns at once, and the fields stay empty until its response fills them
            // in ObtenerConfiguracion.
            ObtenerConfiguracion();

            if (this.PopupBase != null)
            {
                this.PopupBase.AyudaPagina = "Ayuda04-01-6Inventarios-ConfiguracionNotificaciones.htm";
            }
        }

        #region cbo de Servidor SMTP Predeterminados

        /// <summary>
        /// Offers to save a preset only when Enter is pressed with non-empty text that matches no
        /// item's Nombre. For example, with items "A" and "B", typing "B" does nothing, while
        /// typing "C" asks for confirmation.
        /// </summary>
        void cboServidorSMTPVenta_ComboText_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            bool existe; ;
            ComboText _cbo = (ComboText)sender;

            if (e.Key == System.Windows.Input.Key.Enter && _cbo.Text != "")
            {
                existe = false;
                // Items are read through dynamic, so each one needs a Nombre member. The match is
                // exact string equality, and the loop checks every item even after a match.
                foreach (dynamic item in cboServidorSMTPVenta.ItemsSource)
                    if (item.Nombre == _cbo.Text)
                        existe = true;

                if (!existe)
                {
                    CajaAlerta.Mostrar("¿Desea Guardar el Predefinido: \"" + _cbo.Text + "\"?",
                        enumTipoAlerta.Confirmacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo,
                        new EventHandler(delegate(object s, EventArgs a)
                        {
                            // The alert passes the pressed button as the sender, and only Si goes
                            // on to build and save the preset.
                            if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                            {
                                ConfiguracionSMTP _entityLocal = PickupConfiguracionSMTP(_cbo);
                                GuardarPredefinidoSMTP(_entityLocal, (ss, aa) =>
                                {
                                    // After a successful save the combo is reloaded so the new
                                    // preset can be listed. Its text is then cleared, and focus
                                    // returns to it once that reload finishes.
                                    cboServidorSMTPVenta.Recargar();

                                    _cbo.Recargar("", (sss, aaa) =>
                                    {
                                        _cbo.Foco(100);
                                    });
                                });
                            }
                        })
                    );
                }
            }
        }

        void cboServidorSMTPVenta_ElementoSeleccionado(object sender, EventArgs e)
        {

            // A SelectedId of 0 means no preset is chosen, so no request is sent.
            if (cboServidorSMTPVenta.SelectedId != 0)
            {

                ObtenerPredefinidoSMTP(cboServidorSMTPVenta.SelectedId, (s, a) =>
                {
                    // Copies the retrieved preset into the fields. Setting ValorAnterior to the
                    // same values as Text makes the loaded data the fields' previous value.
                    ConfiguracionSMTP _entityObtenida = (ConfiguracionSMTP)s;
                    txtServidorSMTP.Text = _entityObtenida.Servidor;
                    txtServidorSMTP.ValorAnterior = _entityObtenida.Servidor;
                    txtPuertoSMTP.Text = _entityObtenida.Puerto.ToString();
                    txtPuertoSMTP.ValorAnterior = _entityObtenida.Puerto;
                    chkUtilizaSSL.IsChecked = _entityObtenida.SSL;
                    txtUsuario.Text = _entityObtenida.Usuario;
                    txtUsuario.ValorAnterior = _entityObtenida.Usuario;
                    txtContraseña.Text = _entityObtenida.Contrasena;
                    txtContraseña.ValorAnterior = _entityObtenida.Contrasena;
                    txtCorreoElectronico.Text = _entityObtenida.Correo;
                    txtCorreoElectronico.ValorAnterior = _entityObtenida.Correo;
                });
            }
        }

        #endregion

        /// <summary>
        /// Sends the form to the server. The port goes as raw text. The user and password are
        /// Base64-encoded, and ObtenerConfiguracion decodes them the same way when reading. The
        /// recipient list is read straight from its textbox.
        /// </summary>
        private void Guardar()
        {
            busy.IsBusy = true;
            string servidorSMTP = string.Empty;
            string puertoSMTP = string.Empty;
            bool utilizaSSL = false;
            string usuario = string.Empty;
            string contrasena = string.Empty;
            string correo = string.Empty;
            servidorSMTP = txtServidorSMTP.Text;
            puertoSMTP = txtPuertoSMTP.Text;
            utilizaSSL = chkUtilizaSSL.IsChecked;
            usuario = txtUsuario.Text;
            contrasena = txtContraseña.Text;
            correo = txtCorreoElectronico.Text;

            new AjaxRequest
            {
                Uri = "Inventarios/GuardarConfiguracionNotificaciones",
                Params =  new Dictionary<string, object> { { "servidorSMTP", servidorSMTP }, { "puertoSMTP", puertoSMTP }, { "utilizaSSL", utilizaSSL }, { "usuario",  EncryptionHelper.Base64Encode(usuario) }, { "contrasena", EncryptionHelper.Base64Encode(contrasena) }, { "correo", correo }, {"correoaEnviar", txtCorreosAEnviar.Text }},
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The popup closes on any response, whether the request failed or not.
                    this.Close();
                }
            }.Request();

        }

        /// <summary>
        /// Posts the preset id and deserializes the reply into a ConfiguracionSMTP, which it passes
        /// to the callback as the sender. On a transport error the callback is never called.
        /// </summary>
        private void ObtenerPredefinidoSMTP(int idPredefinido, EventHandler _callback)
        {

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/ObtenerPredefinidoSMTP";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("idPredefinido", idPredefinido);
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa)
            {
                if (aa.Error == null && _callback != null)
                {
                    ConfiguracionSMTP _entidadLocal = (ConfiguracionSMTP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionSMTP), aa.Result);
                    _callback(_entidadLocal, new EventArgs());
                }
            });
            ajax.Request();
        }

        /// <summary>
        /// Builds a preset from the combo text as its name and from the current field values. The
        /// password is copied as plain text, with no encoding.
        /// </summary>
        private ConfiguracionSMTP PickupConfiguracionSMTP(ComboText _cbo)
        {
            ConfiguracionSMTP _entidadLocal = new ConfiguracionSMTP();

            _entidadLocal.Nombre = _cbo.Text;
            _entidadLocal.Servidor = txtServidorSMTP.Text;
            // An empty port is written back into the textbox as "0", so the preset stores Puerto
            // 0. Non-numeric text makes Convert.ToInt32 throw a FormatException.
            txtPuertoSMTP.Text = (txtPuertoSMTP.Text == "" ? "0" : txtPuertoSMTP.Text);
            _entidadLocal.Puerto = Convert.ToInt32(txtPuertoSMTP.Text);
            _entidadLocal.SSL = chkUtilizaSSL.IsChecked;
            _entidadLocal.Usuario = txtUsuario.Text;
            _entidadLocal.Contrasena = txtContraseña.Text;
            _entidadLocal.Correo = txtCorreoElectronico.Text;

            return _entidadLocal;
        }

        /// <summary>
        /// Serializes the preset to JSON and Base64-encodes it into the single strEntity parameter.
        /// The callback runs only when the request has no error, with an empty string as its
        /// sender.
        /// </summary>
        private void GuardarPredefinidoSMTP(ConfiguracionSMTP _entityLocal, EventHandler _callback)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/GuardarActualizarPredefinidoSMTP";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("strEntity", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_entityLocal)));
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa)
            {
                if (aa.Error == null && _callback != null)
                {
                    _callback("", new EventArgs());
                }
            });
            ajax.Request();
        }


        /// <summary>
        /// The busy indicator, set at the start, is cleared on any response. An empty result leaves
        /// every field and the focus unchanged.
        /// </summary>
        private void ObtenerConfiguracion()
        {

            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Inventarios/ObtenerConfiguracionNotificaciones",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;

                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ConfiguracionNotificacionInventario _entidadLocal = (ConfiguracionNotificacionInventario)JsonManager.ConvertJsonToObject(typeof(ConfiguracionNotificacionInventario), a.Result);

                        if (_entidadLocal != null)
                        {
                            txtServidorSMTP.Text = _entidadLocal.ServidorSMTP;
                            txtPuertoSMTP.Text = _entidadLocal.PuertoSMTP.ToString();
                            chkUtilizaSSL.IsChecked = _entidadLocal.UtilizaSSL;
                            // The user and password arrive Base64-encoded, mirroring how Guardar
                            // sends them.
                            txtUsuario.Text = Security.Base64Decode(_entidadLocal.Usuario);
                            txtContraseña.Text = Security.Base64Decode(_entidadLocal.Contrasena);
                            txtCorreoElectronico.Text = _entidadLocal.Correo;
                            txtCorreosAEnviar.Text = _entidadLocal.CorreosAEnviar;
                        }

                        // Focus moves to Accept whenever a result came back, even if it
                        // deserialized to null.
                        btnAceptar.Foco(100);
                    }
                }
            }.Request();
        }

    }
}
