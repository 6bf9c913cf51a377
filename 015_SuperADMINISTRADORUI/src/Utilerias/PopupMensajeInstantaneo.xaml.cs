/*
 * Shows an instant-message popup between two users and keeps the transcript in isolated storage,
 * in a file named from both user ids. When the popup loads, it reads the stored transcript into
 * txtMensajes and then asks the server for both display names. That reply clears the busy
 * indicator, appends any opening message and sets the title. Pressing Enter in txtEnviar posts the
 * typed text; only after the server answers is the line added to the transcript and the whole
 * transcript written back to storage.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class PopupMensajeInstantaneo : Popup
    {
        #region Variables

         /// <summary>
         /// Sender and receiver ids are sent to the server on every request and also form the
         /// conversation file name.
         /// </summary>
         int _idUsuarioEnvia = 0;
         int _idUsuarioRecibe = 0;
        int _idConversacion = 0;
        string _usuarioEnviar = "";
        /// <summary>
        /// The opening message passed to the constructor is held back until the sender's display
        /// name is known.
        /// </summary>
        string _mensaje = "";
        string nombreUsuarioRecibe = "";
        string nombreUSuarioEnvia = "";

            #endregion

        #region Propiedades

        public int IdConversacion
        {
            get{ return _idConversacion;}
            set{_idConversacion = value;}
        }

        #endregion

        #region "Constructores"

        public PopupMensajeInstantaneo(string usuarioEnviar, int idUsuarioEnvia, int idUsuarioRecibe, string mensaje)
        {
            InitializeComponent();

            _idUsuarioEnvia = idUsuarioEnvia;
            _idUsuarioRecibe = idUsuarioRecibe;
            _usuarioEnviar = usuarioEnviar;
            _mensaje = mensaje;

            this.Loaded += PopupMensajeInstantaneo_Loaded;
        }

        #endregion

        #region "Eventos"

        void PopupMensajeInstantaneo_Loaded(object sender, RoutedEventArgs e)
        {
            // The busy indicator stays on until the names reply arrives, because lines cannot be
            // prefixed with a name before then.
            busy_mensajeria.IsBusy = true;
            txtEnviar.KeyUp += txtEnviar_KeyUp;
            ObtenerConversacionAnterior();
            ObtenerNombresUsuarios();
        }

        void txtEnviar_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter, caught on key release, sends whatever text the input box currently holds.
            if ( e.Key.Equals( Key.Enter) ){

                EnviarMensajeUsuario(txtEnviar.Text, _idUsuarioEnvia, _idUsuarioRecibe);
            }
        }
        #endregion
        #region Metodos

        void ObtenerConversacionAnterior()
        {
            var conversacion = "";

            conversacion = IsolatedStorage.LeerArchivo(ObtenerNombreArchivoConversacion());

            txtMensajes.Text =  conversacion;

        }

        public void AgregarMensaje(string mensaje, bool esRecepcion)
        {

            // Received lines get the other user's name and sent lines get the local user's name,
            // both in the form "Name: text".
            if (esRecepcion)
            {
                mensaje = nombreUsuarioRecibe + ": " + mensaje;
            }
            else
            {
                mensaje = nombreUSuarioEnvia + ": " + mensaje;
            }

            // A newline is added only when text already exists, so the transcript does not start
            // with a blank line.
            if (!string.IsNullOrEmpty(txtMensajes.Text))
            {
                txtMensajes.Text  +=  "\n" + mensaje;
            }
            else{
                txtMensajes.Text  +=  mensaje ;
            }

            // The input box is cleared for received messages as well as sent ones.
            txtEnviar.Text = "";

            DoScroll();

        }
        void DoScroll() {

            // This runs after every change to the transcript and leaves the selection spanning the
            // whole text.
            txtMensajes.SelectionLength = 0;
            txtMensajes.SelectionLength = txtMensajes.Text.Length;
        }

        void GrabarConversacion()
        {
           // The old file is deleted first and then the full text box contents are written, so the
           // file is replaced rather than appended to.
           IsolatedStorage.BorrarArchivo(ObtenerNombreArchivoConversacion())   ;
           IsolatedStorage.GrabarArchivo(txtMensajes.Text, ObtenerNombreArchivoConversacion());
        }

        string ObtenerNombreArchivoConversacion(){
            // The ids are joined with no separator; for example, sender 5 and receiver 12 give
            // conversacion_512.txt.
            return string.Format("conversacion_{0}{1}.txt", _idUsuarioEnvia,  _idUsuarioRecibe);
        }
        void ObtenerNombresUsuarios()
        {

            new AjaxRequest
            {
                Uri = "Utilerias/ObtenerNombresUsuarios",
                Params = new System.Collections.Generic.Dictionary<string, object>{
                    {"idUsuarioEnvia", _idUsuarioEnvia},
                    {"idUsuarioRecibe", _idUsuarioRecibe},
                
                },
                AjaxResponse = (s, a) =>
                {
                    busy_mensajeria.IsBusy = false;

                    // The reply is split on '|' as "senderName|receiverName"; for example, "A|B"
                    // makes A the sender and B the receiver.
                    nombreUSuarioEnvia = a.Result.Split('|')[0];
                    nombreUsuarioRecibe = a.Result.Split('|')[1];
                    // The opening message is prefixed only when present, then appended to whatever
                    // transcript was loaded from storage.
                    if (!string.IsNullOrEmpty(_mensaje))
                    {
                        _mensaje = nombreUSuarioEnvia + ": " + _mensaje;
                    }
                    txtMensajes.Text += _mensaje;
                    DoScroll();
                    base.Titulo = string.Format("Conversando con {0}", nombreUsuarioRecibe);
                    txtEnviar.Foco(1000);
                }
            }.Request();
        }

        void EnviarMensajeUsuario(string mensaje, int idUsuarioEnvia, int idUsuarioRecibe)
        {

            new AjaxRequest
            {
                Uri = "Utilerias/EnviarMensajeInstantaneo",
                Params = new System.Collections.Generic.Dictionary<string, object>{
                    {"mensaje", mensaje.Replace("|","").Replace("&","_ampersam_")},
                    {"idUsuarioEnvia", _idUsuarioEnvia},
                    {"idUsuarioRecibe", _idUsuarioRecibe}
                },
                AjaxResponse = (s, a) =>
                {
                    // The line is shown and the transcript saved only inside the response
                    // callback, after the server has replied.
                    AgregarMensaje(mensaje, false);
                    GrabarConversacion();
                }
            }.Request();
        }

        #endregion


    }
}
