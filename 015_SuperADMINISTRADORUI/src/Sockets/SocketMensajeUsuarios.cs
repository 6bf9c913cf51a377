/*
 * Concrete socket client fixed to port 4502; the base constructor starts connecting at once, and
 * this class then subscribes its own handler to MensajeRecibido.
 */
using System;
using System.Net.Sockets;
using System.Windows.Threading;

namespace SuperADMINISTRADOR.UI.Sockets
{
    public class SocketMensajeUsuarios : SocketClienteBase
    {
        
        public SocketMensajeUsuarios(Dispatcher dispatcher)
            : base(dispatcher, 4502)
        {
            this.MensajeRecibido += new EventHandler(SocketMensajeUsuarios_MensajeRecibido);

        }

        private void SocketMensajeUsuarios_MensajeRecibido(object sender, EventArgs e)
        {

        }
    }

}
