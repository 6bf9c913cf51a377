/*
 * Shows a chat room in a popup, with a board listing the room's messages and a text box for
 * sending new ones. On load, the board is drawn from the room passed in. A polling loop then
 * fetches the current room from the server every half second and redraws the board. Sending builds
 * a ChatMessage from the room and the connected user, posts it as Base64-encoded JSON, and
 * replaces the room with the server's reply. Closing the popup sends a leaving notice through the
 * same send path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Eventos_Delegados;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Home;

using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using System.Linq;
using System.ComponentModel;
using System.Text;



namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class EnviarMensajeUsuario : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Each server reply, from polling or sending, replaces this room wholesale, and
        /// ActualizaPizarra always renders from it.
        /// </summary>
        private ChatRoom _chatRoom;
        private Principal _paginaPrincipal;

        public EnviarMensajeUsuario(ChatRoom Room, Principal paginaPrincipal)
        {
            InitializeComponent();

            _chatRoom = Room;

            _paginaPrincipal = paginaPrincipal;

            this.Loaded += EnviarMensajeUsuario_Loaded;
            this.btnEnviar.Boton_Click += new EventHandler(btnEnviar_Boton_Click);
            // Every key-down in the message box is marked handled, so only the key-up handler
            // below reacts to keys.
            this.txtMensaje.CajaTexto_KeyDown+= (sender, e) => {e.Handled = true; };
            this.txtMensaje.CajaTexto_KeyUp += new EventHandler<KeyEventArgs>(txtMensaje_CajaTexto_KeyUp);
            this.Closing += new EventHandler<CancelEventArgs>(EnviarMensajeUsuario_Closing);
             
        }


        void EnviarMensajeUsuario_Loaded(object sender, RoutedEventArgs e)
        {
            ActualizaPizarra();
            verificaMensajes();
            this.txtMensaje.Focus();
        }
      

        private void verificaMensajes()
        {

            AjaxRequest ajx = new AjaxRequest();
            ajx.Params = new Dictionary<String, object>();
            ajx.Params.Add("idChatRoom", _chatRoom.Id);

            ajx.Uri = "Home/VerificaChatRoom";
            ajx.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {

                    _chatRoom = (ChatRoom)(JsonManager.ConvertJsonToObject(typeof(ChatRoom), a.Result));
                    ActualizaPizarra();

                }

                // Scheduled whether or not the request failed, so polling continues after errors.
                // Each cycle starts only after the previous response arrives, so poll requests
                // never overlap.
                Tools.TimerUnaSolaVez(500 , (ss, aa) => { verificaMensajes(); });
            };
            ajx.Request();
        }

        private void txtMensaje_CajaTexto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                enviarMensaje(sender.ToString());
            }

        }



        private void btnEnviar_Boton_Click(object sender, EventArgs e)
        {
            enviarMensaje(this.txtMensaje.Text);


        }

        private void enviarMensaje(string mensaje, bool cerrar = false)
        {

            ChatMessage cm = new ChatMessage()
            {
                Message = mensaje,
                IdChatRoom = _chatRoom.Id,
                User = _chatRoom.Users.Where(u => u.Id == (_paginaPrincipal.DatosConexion.idUsuario)).ToList()[0]


            };



            AjaxRequest ajx = new AjaxRequest();
            ajx.Params = new Dictionary<String, object>();
            ajx.Params.Add("mensaje", Security.Base64Encode(JsonManager.ConvertObjectToJSON(cm)));
            ajx.Uri = cerrar ? "Home/EnviaMensajeChat" : "Home/SalirDeChatRoom";
            ajx.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {

                    this.txtMensaje.Text = "";
                    // The box disabled at the end of this method is re-enabled here, only when the
                    // reply carries no error.
                    this.txtMensaje.Habilitar = true;
                    this.txtMensaje.Focus();     
               

                   
                    _chatRoom = (ChatRoom)(JsonManager.ConvertJsonToObject(typeof(ChatRoom), a.Result));
                    ActualizaPizarra();
                    
                }


            };
            ajx.Request();
            // Runs right after the request is issued, so the box stays locked while the reply is
            // pending.
            this.txtMensaje.Habilitar  = false;
        }

        private void ActualizaPizarra()
        {
            StringBuilder sbChat = new StringBuilder();

            // Sorting by Date makes the board independent of message order in the reply. Messages
            // with no User print without a name prefix.
            foreach (ChatMessage m in _chatRoom.Messages.OrderBy(m => m.Date).ToList())
            {

                if (m.User != null)
                {
                    sbChat.Append(m.User.Nombre + ": ");
                }



                sbChat.Append(m.Message);
                sbChat.Append("\r\n");
            }

            this.txtPizarra.Text = sbChat.ToString();
            // Puts the caret after the last line so the newest message is in view.
            this.txtPizarra.SelectionStart = this.txtPizarra.Text.Length;


        }


        void EnviarMensajeUsuario_Closing(object sender, CancelEventArgs e)
        {
            // Sent on every close. The Closing event is not cancelled, so the popup closes without
            // waiting for the reply.
            enviarMensaje("El Usuario ha Salido de la Conversación.");
        }






    }

  
}
