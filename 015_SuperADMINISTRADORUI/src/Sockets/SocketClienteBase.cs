/*
 * Base for TCP clients that, on construction, ask the server over AJAX which hosts to connect to.
 * The client opens one socket per host returned, or one to the server's own address when the
 * message is empty, and keeps reading from each socket. Received bytes are decoded as UTF-8 and
 * passed to the dispatcher's thread, where MensajeRecibido is raised with the text as sender.
 * Every receive completion starts the next receive with a fresh 1024-byte buffer, so reading goes
 * on until a receive call fails. Subclasses supply the port.
 */
using VelleLio.Silverlight.Base;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Threading;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Sockets
{
    public abstract class SocketClienteBase
    {
        /// <summary>
        /// A socket is added for every host a connection is attempted to, whether or not the
        /// connection succeeds; Desconectar disposes each non-null entry.
        /// </summary>
        private List<Socket> _listaSockets;
        /// <summary>
        /// Socket completions run outside the UI thread, so messages are marshalled through this
        /// dispatcher before MensajeRecibido is raised.
        /// </summary>
        private Dispatcher _dispatcher;
        private int _puerto;

        /// <summary>
        /// Raised only through LanzarCallBack and independent of the socket receive path.
        /// </summary>
        private EventHandler _callBack = null;
        public EventHandler CallBack
        {
            get { return _callBack; }
            set { _callBack = value; }
        }

        public SocketClienteBase(Dispatcher dispatcher, int puerto)
        {            
            _dispatcher = dispatcher;
            _puerto = puerto;
            _listaSockets = new List<Socket>();
            // The AJAX request is sent here, before any derived constructor body runs, and no
            // completion callback is passed.
            ConectarSocket();
        }

        /// <summary>
        /// Evento anunciador que indica que se recibio el mensaje enviado por el servidor
        /// </summary>
        public event EventHandler MensajeRecibido;

        /// <summary>
        /// Desconectar los sockets activos que se tenga
        /// </summary>
        public void Desconectar()
        {
            foreach (Socket soc in _listaSockets)
            {
                if (soc != null)
                {
                    soc.Dispose();
                }
            }
        }
        public void ConectarSocket(EventHandler _callbackConectedServer = null)
        {
            // With a port of 0 or less nothing happens: no request is sent, no socket is opened
            // and the callback is never called.
            if (_puerto > 0)
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Home/StartSocketFromClient";
                ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, System.Net.UploadStringCompletedEventArgs a) =>
                {
                    if (a.Error == null)
                    {
                        ServerResult objeto = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (objeto.success)
                        {
                            // A message such as "hostA|hostB" opens two sockets on the same port,
                            // and an empty message falls back to the host from Tools.ServerUri().
                            if (objeto.message != "")
                            {
                                foreach (string mLocation in objeto.message.Split('|'))
                                {
                                    IniciarComunicacion(mLocation);
                                }
                            }
                            else
                                IniciarComunicacion(Tools.ServerUri());


                            // The callback runs once the connection attempts have started, not
                            // after they succeed, because ConnectAsync completes later.
                            if (_callbackConectedServer != null)
                            {
                                _callbackConectedServer(this, new EventArgs());
                            }

                        }
                    }
                });
                ajax.Request();
            }
        }

        private void IniciarComunicacion(string _host)
        {
            DnsEndPoint mRemoteEP = new DnsEndPoint(_host, _puerto);
            // IPv4 stream socket over TCP.
            Socket soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            SocketAsyncEventArgs e = new SocketAsyncEventArgs();
            e.UserToken = soc;
            e.RemoteEndPoint = mRemoteEP;
            e.Completed += new EventHandler<SocketAsyncEventArgs>(OnSocketConnectCompleted);
            soc.ConnectAsync(e);
            // The socket is recorded immediately, before the asynchronous connect has finished.
            _listaSockets.Add(soc);            
        }

        public void LanzarCallBack(object obj)
        {
            if (_callBack != null)
            {
                _callBack(obj, new EventArgs());
            }
        }

        #region Completed MensajeRecibido

        private delegate void RecibirMensaje(string mensaje);
        private void MostrarMensaje(string mensaje)
        {
            if (MensajeRecibido != null)
            {
               // The message text is passed as sender, so handlers read it by casting sender to
               // string; the EventArgs carries nothing.
               MensajeRecibido(mensaje, new EventArgs());
            }           
        }

        #endregion

        private void OnSocketConnectCompleted(object sender, SocketAsyncEventArgs e)
        {
            // A failed connect starts no receive, and that socket just stays in the list.
            if (e.SocketError == SocketError.Success)
            {
                // Relies on the Completed sender being the socket that finished the connect.
                Socket _conectado = (Socket)sender;
                _conectado.ReceiveAsync(obtenerAsyncEventArgs(_conectado, e.RemoteEndPoint));
                
            }
        }

        private SocketAsyncEventArgs obtenerAsyncEventArgs(Socket _soc, System.Net.EndPoint remoteEndPoint)
        {
            // A new 1024-byte buffer is used for each receive, so a message longer than that, or
            // one TCP splits, reaches MensajeRecibido in several pieces.
            byte[] buffer = new byte[1024];            
            SocketAsyncEventArgs e = new SocketAsyncEventArgs();
            e.UserToken = _soc;
            e.RemoteEndPoint = remoteEndPoint;
            e.SetBuffer(buffer, 0, buffer.Length);
            e.Completed += new EventHandler<SocketAsyncEventArgs>(OnSocketReceive);

            return e;
        }

        void OnSocketReceive(object sender, SocketAsyncEventArgs e)
        {
            StringReader reader = null;

            try
            {
                // Only the bytes actually transferred, starting at Offset, are decoded.
                string message = Encoding.UTF8.GetString(e.Buffer, e.Offset, e.BytesTransferred);
                reader = new StringReader(message);

                RecibirMensaje recibirMensaje = new RecibirMensaje(MostrarMensaje);
                // BeginInvoke queues MostrarMensaje on the dispatcher thread and returns without
                // waiting for it.
                _dispatcher.BeginInvoke(recibirMensaje, message);            
            
            }
            catch
            {
                
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            // The next receive is started whatever happened above, and any exception while
            // starting it is swallowed.
            try
            {
                if (sender != null)
                {
                    Socket listenSocket = (Socket)sender;
                    listenSocket.ReceiveAsync(obtenerAsyncEventArgs(listenSocket, e.RemoteEndPoint));
                }
            }
            catch { }            

        }
    
    }
}
