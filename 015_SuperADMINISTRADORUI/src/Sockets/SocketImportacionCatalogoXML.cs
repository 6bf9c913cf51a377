/*
 * Client socket on port 4506 that re-raises each message from the base class as ReciveMessage,
 * passing the message text as sender. Messages that are empty or only whitespace are not
 * forwarded.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace SuperADMINISTRADOR.UI.Sockets
{
    public class SocketImportacionCatalogoXML : SocketClienteBase
    {
        /// <summary>
        /// Evento para que se estan recibiendo mensaje del servidor
        /// </summary>
        public event EventHandler ReciveMessage;

        public SocketImportacionCatalogoXML(Dispatcher dispatcher)
            :
            base(dispatcher, 4506)
        {
            this.MensajeRecibido += new EventHandler(SocketImportacionCatalogo_MensajeRecibido);
        }

        void SocketImportacionCatalogo_MensajeRecibido(object sender, EventArgs e)
        {
            // The base class delivers the message as the sender object, so its text comes from
            // ToString.
            string mensaje = sender.ToString();

            if (mensaje.Trim() != string.Empty)
            {
                if (ReciveMessage != null)
                {
                    ReciveMessage(mensaje, new EventArgs());
                }

            }
        }
    }
}
