/*
 * Loads the accounts-receivable payment-reception configuration from the server into the form's
 * data context, lets the user edit it, and posts it back as JSON when accepted. Choosing a
 * predefined SMTP server fills the mail fields from the server, and a link sends a test email
 * built from whatever is currently typed in those fields. Every server call goes through
 * AjaxRequest with a response callback, so results arrive later and the busy indicator is switched
 * on and off around them. The constructor attaches all handlers first and starts the configuration
 * load last; that load's response is what clears the busy state set at construction.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar.RecepcionPagos
{
    public partial class PopupConfigRecepcionPagos : Popup
    {
        #region Constructores

        public PopupConfigRecepcionPagos()
        {
            InitializeComponent();
            // Busy stays on until the response in ObtenerConfiguraciones turns it off.
            busy.IsBusy = true;

            btnCancelar.Boton_Click += (s, a) => { Close(); };
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            hbProbarCorreo.Click += hbProbarCorreo_Click;

            // One search helper serves both lookup boxes; each key press filters by the entity
            // type passed with it.
            var sbg = new ServiciosBusquedaGenerica();

            cboServidorSMTPVenta.ElementoSeleccionado += cboServidorSMTPVenta_ElementoSeleccionado;

            txtCuenta.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtCuenta);

            txtConcepto.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ConceptoCargoAbonoCuentaPorCobrar), txtConcepto);


            // The form has no data context until this request's response sets one, so fields bound
            // to LayoutRoot_Fuente stay empty until then.
            ObtenerConfiguraciones();
        }

        #endregion Constructores

        #region Correo 

        private void hbProbarCorreo_Click(object sender, RoutedEventArgs e)
        {
            EnviodeCorreodePrueba();
        }

        private void cboServidorSMTPVenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            // An id of 0 counts as no selection and leaves every mail field as it is.
            if (cboServidorSMTPVenta.SelectedId != 0)
                ObtenerPredefinidoSMTP(cboServidorSMTPVenta.SelectedId, (s, a) =>
                {
                    // The callback receives the deserialized configuration as its sender argument,
                    // which is why it is cast here.
                    var config = (ConfiguracionSMTP)(s);
                    txtServidorSMTP.Text = config.Servidor;
                    // Each value goes to both Text and ValorAnterior, so the control's previous
                    // value matches what was just loaded.
                    txtServidorSMTP.ValorAnterior = config.Servidor;
                    txtPuertoSMTP.Text = config.Puerto.ToString();
                    txtPuertoSMTP.ValorAnterior = config.Puerto;
                    chkUtilizaSSL.IsChecked = config.SSL;
                    txtUsuario.Text = config.Usuario;
                    txtUsuario.ValorAnterior = config.Usuario;
                    txtContraseña.Text = config.Contrasena;
                    txtContraseña.ValorAnterior = config.Contrasena;
                    txtCorreoElectronico.Text = config.Correo;
                    txtCorreoElectronico.ValorAnterior = config.Correo;
                    txtDestinatario.Text = config.Destinatario;
                    txtDestinatario.ValorAnterior = config.Destinatario;
                });
        }

        /// <summary>
        /// Asks the server for one predefined SMTP configuration by id and passes the deserialized
        /// ConfiguracionSMTP to the callback. If the response carries an error, or no callback was
        /// given, nothing happens and the form keeps its current values.
        /// </summary>
        private void ObtenerPredefinidoSMTP(int idPredefinido, EventHandler _callback)
        {
            var peticion = new AjaxRequest();
            peticion.Uri = "Configuracion/ObtenerPredefinidoSMTP";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("idPredefinido", idPredefinido);
            peticion.AjaxResponse += (ss, aa) =>
            {
                if (aa.Error == null)
                {
                    if (_callback != null)
                    {
                        var valores = (ConfiguracionSMTP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionSMTP), aa.Result);
                        _callback(valores, new EventArgs());
                    }
                }
            };
            peticion.Request(null, null);
        }

        #endregion Correo

        #region Botones

        /// <summary>
        /// Serializes whatever object is bound to LayoutRoot_Fuente, so edits made through the
        /// bindings are what get saved. The response handler closes the popup without inspecting
        /// the result, so busy is never switched back off here.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            busy.IsBusy = true;

            var peticion = new AjaxRequest();
            peticion.Uri = "CuentasPorCobrar/GuardarConfiguracionRecepcionPagos";

            peticion.Params = new Dictionary<string, object>
            {
                { "json", JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext) }
            };

            peticion.AjaxResponse = (s, a) =>
            {
                Close();
            };

            peticion.Request(null, null);

        }

        #endregion Botones

        #region Metodos

        /// <summary>
        /// A non-empty result is deserialized into a ConfiguracionRecepcionPagos; an empty one
        /// yields a new default instance, so the bindings always get an object to work against.
        /// </summary>
        private void ObtenerConfiguraciones()
        {
            // Configuraciones de cuentas por cobrar
            var peticion = new AjaxRequest();
            peticion.Uri = "CuentasPorCobrar/ObtenerConfiguracionRecepcionPagos";
            peticion.AjaxResponse = (s, a) =>
            {
                // Busy is cleared before the result is examined, so it ends on both branches.
                busy.IsBusy = false;
                if (!string.IsNullOrEmpty(a.Result))
                {
                    var configRecpPagos = (ConfiguracionRecepcionPagos)JsonManager.ConvertJsonToObject(typeof(ConfiguracionRecepcionPagos), a.Result);
                    LayoutRoot_Fuente.DataContext = configRecpPagos;
                }
                else
                {
                    LayoutRoot_Fuente.DataContext = new ConfiguracionRecepcionPagos();
                }

                // Focus moves to Accept with a delay of 50 in Foco's units, once the data context
                // is in place.
                btnAceptar.Foco(50);
            };

            peticion.Request(null, null);
        }

        /// <summary>
        /// Checks the fields in a fixed order: server, port, user, password, sender address. The
        /// first empty one shows its own required-field text, gets focus when the alert closes, and
        /// stops the test. The recipient is optional: when empty, the user is asked, and the sender
        /// address is used as recipient instead.
        /// </summary>
        private void EnviodeCorreodePrueba()
        {
            string correoDestinatario = "";

            correoDestinatario = txtDestinatario.Text; 

            if (string.IsNullOrEmpty(txtServidorSMTP.Text))
            {
                CajaAlerta.Mostrar(txtServidorSMTP.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtServidorSMTP.Foco(); });
                return;
            }

            if (string.IsNullOrEmpty(txtPuertoSMTP.Text))
            {
                CajaAlerta.Mostrar(txtPuertoSMTP.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtPuertoSMTP.Foco(); });
                return;
            }

            if (string.IsNullOrEmpty(txtUsuario.Text))
            {
                CajaAlerta.Mostrar(txtUsuario.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtUsuario.Foco(); });
                return;
            }

            if (string.IsNullOrEmpty(txtContraseña.Text))
            {
                CajaAlerta.Mostrar(txtContraseña.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtContraseña.Foco(); });
                return;
            }

            if (string.IsNullOrEmpty(txtCorreoElectronico.Text))
            {
                CajaAlerta.Mostrar(txtCorreoElectronico.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtCorreoElectronico.Foco(); });
                return;
            }

            if (string.IsNullOrEmpty(correoDestinatario))
            {
                CajaAlerta.Mostrar("No se capturo correo en el Destinatario. \nPara efectos de verificar configuración se utilizará el mismo que se capturó en Correo Electrónico.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                {
                    // Only an alert answer whose text is "Aceptar" goes on with the test; any
                    // other answer drops it with nothing sent.
                    if (s.ToString() == "Aceptar")
                    {
                        correoDestinatario = txtCorreoElectronico.Text;
                        EnviarCorreo(correoDestinatario);
                    }
                });
            }
            else
            {
                EnviarCorreo(correoDestinatario);
            }
        }

        /// <summary>
        /// Reads the values directly from the controls rather than from the bound configuration, so
        /// the test uses what is on screen even if it has not been saved.
        /// </summary>
        private void EnviarCorreo(string correoDestinatario)
        {
            busy.IsBusy = true;
            string ServidorSMTP = string.Empty;
            string PuertoSMTP = string.Empty;
            bool usaSSL = false;
            string usuario = string.Empty;
            string contrasena = string.Empty;
            string correo = string.Empty;

            ServidorSMTP = txtServidorSMTP.Text;
            PuertoSMTP = txtPuertoSMTP.Text;
            // The nullable IsChecked is cast to bool, so the checkbox is expected to hold true or
            // false here.
            usaSSL = (bool)chkUtilizaSSL.IsChecked;
            usuario = txtUsuario.Text;
            contrasena = txtContraseña.Text;
            correo = txtCorreoElectronico.Text;

            EnviarCorreoPrueba(correoDestinatario, ServidorSMTP, PuertoSMTP, usaSSL, usuario, contrasena, correo);
        }

        /// <summary>
        /// Port is sent as the raw text typed, user and password are Base64-encoded, and company
        /// and branch ids are sent as 0.
        /// </summary>
        private void EnviarCorreoPrueba(string correoDestinatario, string ServidorSMTP, string PuertoSMTP, bool usaSSL, string usuario, string contrasena, string correo)
        {

            var peticion = new AjaxRequest();
            peticion.Uri = "Configuracion/EnviarCorreodePrueba";

            peticion.Params = new Dictionary<string, object>
            {
                { "servidorSMTP", ServidorSMTP },
                { "puertoSMTP", PuertoSMTP },
                { "utilizaSSL", usaSSL },
                { "usuario", VelleLio.Base.Security.EncryptionHelper.Base64Encode(usuario) },
                { "contrasena", VelleLio.Base.Security.EncryptionHelper.Base64Encode(contrasena) },
                { "correo", correo },
                { "destinatario", correoDestinatario },
                { "idEmp", 0 },
                { "idSuc", 0 }
            };

            peticion.AjaxResponse += (s, a) =>
            {

                // The reply is read as a ServerResult; success false shows the server's message,
                // success true shows the confirmation text, and dismissing either alert clears
                // busy again.
                var respuestaServidor = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                busy.IsBusy = false;
                if (!respuestaServidor.success)
                {
                    CajaAlerta.Mostrar(respuestaServidor.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { busy.IsBusy = false; });
                    return;
                }
                else
                {
                    CajaAlerta.Mostrar("Prueba de envío CORRECTA.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { busy.IsBusy = false; });
                }
            };

            // Unlike the other requests in this popup, this one passes RequestManager.
            peticion.Request(null, RequestManager);
            // Busy is set again after the request starts and stays on until the response handler
            // clears it.
            busy.IsBusy = true;
        }

        #endregion Metodos
    }
}
