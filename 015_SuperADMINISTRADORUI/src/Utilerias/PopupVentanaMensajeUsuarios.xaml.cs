/*
 * Collects a message in a text box and sends it to the server for users, closing the popup once
 * the server answers. The constructor only stores the optional BaseDatos. The Loaded handler wires
 * the buttons and focuses the box. Aceptar checks the text and calls EnviarMensaje, which builds
 * the request. When a BaseDatos was given, a re-encoded copy of it is attached and a different
 * endpoint is used.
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

namespace SuperADMINISTRADOR.UI.Utilerias
{
	public partial class PopupVentanaMensajeUsuarios : VelleLio.Silverlight.Controls.Popup
	{
        /// <summary>
        /// May be null. Null selects the plain endpoint and leaves the baseDatos parameter out of
        /// the request.
        /// </summary>
        BaseDatos _baseDatos = null;


        public PopupVentanaMensajeUsuarios(BaseDatos baseDatos)
		{
			InitializeComponent();
            _baseDatos = baseDatos;
            this.Loaded += PopupVentanaMensajeUsuarios_Loaded;
		}

        void PopupVentanaMensajeUsuarios_Loaded(object sender, RoutedEventArgs e)
        {
            this.btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            this.btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
            
            this.txtMensaje.Foco(1000);
        }
                

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty text is thrown as an exception so the catch below shows it and returns
                // focus to the box. Whitespace-only text passes this check. Any exception raised
                // while building the request is shown the same way.
                if (string.IsNullOrEmpty(this.txtMensaje.Text))
                    throw new Exception("Debe de indicar el mensaje.");

                this.EnviarMensaje(this.txtMensaje.Text);
            }
            catch (Exception x)
            {
                CajaAlerta.Mostrar(x.Message, enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    this.txtMensaje.Foco(0);
                });
            }
        }

        void EnviarMensaje(string mensaje)
        {
            string baseDatos = "";

            Dictionary<string, object> parametros = new Dictionary<string,object>();
            // Every ampersand becomes the literal "_replace", so "A & B" is sent as "A _replace
            // B".
            parametros.Add("mensaje", mensaje.Replace("&","_replace"));

            if(_baseDatos != null)
            {
                // Deserializing the serialized object yields a separate instance, so the
                // assignments below leave _baseDatos itself unchanged.
                BaseDatos b = (BaseDatos)JsonManager.ConvertJsonToObject(typeof(BaseDatos), JsonManager.ConvertObjectToJSON(_baseDatos));

                b.NombreBaseDatos = b.nombre;
                // The login and password are Base64-decoded into the capitalized properties. The
                // whole object is then serialized to JSON and Base64-encoded as a single string.
                b.Login = Security.Base64Decode(b.login);
                b.Password = Security.Base64Decode(b.password);

                baseDatos = Security.Base64Encode(JsonManager.ConvertObjectToJSON(b));

                parametros.Add("baseDatos", baseDatos);
            }
            

            AjaxRequest req = new AjaxRequest();
            req.Uri = _baseDatos == null ? "Control/EnviarMensajeUsuarios" : "Control/EnviarMensajeUsuariosSL";
            req.Params = parametros;

            // The result is not inspected: any response shows the sent notice, and the popup
            // closes when that alert is dismissed.
            req.AjaxResponse = (s, a) =>
            {
                CajaAlerta.Mostrar("El mensaje ha sido enviado a los Usuarios.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    this.Close();
                });
            };

            req.Request();
        }
    }
}
