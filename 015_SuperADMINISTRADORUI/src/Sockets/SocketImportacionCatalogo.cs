/*
 * Connects the base socket client on port 4505 and re-raises each non-blank received message as
 * ReciveMessage, with the message text passed as the sender.
 */
using System;
using System.Windows.Threading;

namespace SuperADMINISTRADOR.UI.Sockets {
    public class SocketImportacionCatalogo : SocketClienteBase {
        public event EventHandler ReciveMessage;
        public SocketImportacionCatalogo(Dispatcher dispatcher) : base(dispatcher, 4505) {
            MensajeRecibido += new EventHandler(SocketImportacionCatalogo_MensajeRecibido);
        }

        void SocketImportacionCatalogo_MensajeRecibido(object sender, EventArgs e) {
            // The base class hands the received text over as the sender object, so ToString
            // recovers it, and whitespace-only messages stop here.
            string _Mensaje = sender.ToString();
            if (_Mensaje.Trim() != "") {
                string[] ver = _Mensaje.Split('|');
                if (ver.Length > 0) {
                    if (ReciveMessage != null) {
                        ReciveMessage(_Mensaje, new EventArgs());
                    }
                }
            }
        }
    }
}
