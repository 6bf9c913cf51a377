/*
 * Polls browser-side JavaScript for socket messages: starting passes the session id and server URI
 * to page script, then a one-second timer hands each message to the callback. Stopping halts
 * polling, asks the server to clear the socket, then tells the script to finish.
 */
using System;
using System.Windows.Controls;
using System.Windows.Browser;
using System.Windows;
using System.Windows.Threading;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Sockets
{
    public class SocketService
    {
        /// <summary>
        /// Kept so DetenerSocket can stop polling; null until reading starts.
        /// </summary>
        DispatcherTimer timer;

        public void DetenerSocket()
        {
            if (timer != null)
                timer.Stop();

            new AjaxRequest
            {
                Uri = "Fiscal/LimparSocket",
                AjaxResponse = (s, a) =>
                {
                    // Runs only after the server answers.
                    HtmlPage.Window.Eval("FinalizarLecturaSocket();");
                }
            }.Request(null);
        }

        public void IniciarLecturaSocket(string sessionid, EventHandler callback)
        {
            HtmlPage.Window.Eval(string.Format("IniciarLecturaSocket(\"{0}\",\"{1}\")", sessionid, Tools.ServerUri()));

            timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Start();

            timer = new DispatcherTimer();
            timer.Tick += (d, w) =>
            {
                object aa = HtmlPage.Window.Eval("ObtenerMensajeSocket();");

                // A null script result becomes an empty string, so the callback's sender is never
                // null.
                if (aa == null)
                {
                    callback("", new EventArgs());
                    return;
                }

                // The message travels as the sender argument, not in the EventArgs.
                callback(aa.ToString(), new EventArgs());
            };
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Start();
        }
    }
}
