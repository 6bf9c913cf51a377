/*
 * Socket client on port 4510 that re-raises each received message as the ReciveMessage event,
 * passing the message text as sender.
 */
using System;
using System.Net.Sockets;
using System.Windows.Threading;

namespace SuperADMINISTRADOR.UI.Sockets
{
    public class SocketDescargaSAT : SocketClienteBase
    {
        public event EventHandler ReciveMessage;

        public SocketDescargaSAT(Dispatcher dispatcher): base(dispatcher, 4510)
        {
            this.MensajeRecibido += SocketDescargaSAT_MensajeRecibido;
        }

        void SocketDescargaSAT_MensajeRecibido(object sender, EventArgs e)
        {
            // The base class passes the received message as sender, and it is turned into its
            // string form here.
            string valor = sender.ToString();

            if (this.ReciveMessage != null)
                this.ReciveMessage(valor, new EventArgs());
        }
    }
}
