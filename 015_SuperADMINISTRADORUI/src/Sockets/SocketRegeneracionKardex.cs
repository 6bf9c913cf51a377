/*
 * Listens through the base socket client on port 4504 and forwards only messages whose text is
 * non-blank and whose second '|'-separated field parses as an integer. For each such message the
 * base callback runs first, then ReciveMessage is raised with the raw text as sender.
 */
using System;
using System.Net.Sockets;
using System.Windows.Browser;
using System.Windows.Threading;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Sockets
{
    public class SocketRegeneracionKardex : SocketClienteBase
    {
        public event EventHandler ReciveMessage;

        public SocketRegeneracionKardex(Dispatcher dispatcher)
            : base(dispatcher, 4504)
        {
            this.MensajeRecibido += new EventHandler(SocketRegeneracionKardex_MensajeRecibido);
        }

        void SocketRegeneracionKardex_MensajeRecibido(object sender, EventArgs e)
        {
            // The message text is carried in sender, not in the event args.
            string _mensaje = sender.ToString();
            int _historico = 0;
            if (_mensaje.Trim() != "")
            {
                String[] _lstMensaje = _mensaje.Split('|');
                //Debe ser un mensaje con 2 espacios, 3 si es con mensaje personalizado
                if (_lstMensaje.Length > 1 && int.TryParse(_lstMensaje[1], out _historico))
                {
                    LanzarCallBack(_mensaje);
                    if (ReciveMessage != null)
                    {
                        ReciveMessage( _mensaje, new EventArgs());
                    }
                }
            }
        }
    }
}
