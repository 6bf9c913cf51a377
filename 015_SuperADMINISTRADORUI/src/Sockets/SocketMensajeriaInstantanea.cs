using System;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using System.Windows.Threading;

namespace SuperADMINISTRADOR.UI.Sockets
{
    /// <summary>
    /// Socket de mensajeria instantanea, para comunicarnos con el 
    /// Modulo de MensajeriaInstantanea del SuperCALCULADORA
    /// </summary>
    public class SocketMensajeriaInstantanea : SocketClienteBase
    {
        /// <summary>
        /// Constructor del Socket
        /// </summary>
        /// <param name="dispatcher"></param>
        public SocketMensajeriaInstantanea( Dispatcher dispatcher )
            : base( dispatcher, 4503 )
        {
            // Every received message goes to a handler that currently does nothing, so incoming
            // messages have no effect on this client.
            this.MensajeRecibido += new EventHandler(SocketMensajeriaInstantanea_MensajeRecibido);
        }

        /// <summary>
        /// Empty on purpose as shown: receipt is wired, handling is not.
        /// </summary>
        private void SocketMensajeriaInstantanea_MensajeRecibido(object sender, EventArgs e)
        {
        }
    }
}
