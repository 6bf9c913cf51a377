/*
 * Wraps WebClient to send form-encoded POST requests built from a URI and a parameter dictionary,
 * with an optional busy indicator, a per-second timeout timer and a counter shared across
 * requests. A caller sets Uri, Params, TimeOut and AjaxResponse, then calls Request or
 * RequestCustom. Handlers attached to the client forward the result to AjaxResponse, hide the busy
 * indicator and increase RequestManager.Respuestas, which raises FormComplete once it matches
 * Peticiones. Clipboard helpers for copy, cut and paste on text and password boxes sit alongside.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;


namespace VelleLio.Silverlight.Base
{
    /// <summary>
    /// Objeto para interactuar con el servidor encargado de realizar una petición por http y poder realizar 
    /// las operaciones childas que encapsadan las peticiones .
    /// </summary>
    public class AjaxRequest
    {
        #region Campos y propiedades
        private string _uri;
        private UploadStringCompletedEventHandler _ajaxResponse;
        private Dictionary<string, object> _params;
        private BusyIndicator _busy;
        /// <summary>
        /// Set by the completion handler in Request. The busy timer reads it so the indicator is
        /// not shown again after the answer has arrived.
        /// </summary>
        private Boolean _peticionContestada;
        /// <summary>
        /// Replaced on every request, so Cancelar only reaches the most recently started one.
        /// </summary>
        private WebClient _client;
        /// <summary>
        /// Set by Cancelar and cleared at the end of client_UploadStringCompleted, which skips both
        /// callbacks while it is true.
        /// </summary>
        private Boolean _cancelo;
        private Boolean _respondioServer;
        private string _urlYParametros = "";

        public bool RespondioServer
        {
            get { return _respondioServer; }
            set { _respondioServer = value; }
        }

        /// <summary>
        /// Number of one-second ticks the timeout timer in Request allows. With 0, the first tick
        /// already exceeds it.
        /// </summary>
        private int _timeOut;

        public int TimeOut
        {
            get { return _timeOut; }
            set { _timeOut = value; }
        }

        public string Uri
        {
            get { return _uri; }
            set { _uri = value; }
        }

        public event EventHandler TimeOutEvent;
        public event EventHandler AjaxResponseError;

        /// <summary>
        /// Callback se ejecutara al finalizar la petición.
        /// </summary>
        public UploadStringCompletedEventHandler AjaxResponse
        {
            get { return _ajaxResponse; }
            set { _ajaxResponse = value; }
        }

        /// <summary>
        /// Caundo se necesite realizar una petición por Post estos son los parámetros que viajaran al servidor.
        /// </summary>
        public Dictionary<string, object> Params
        {
            get { return _params; }
            set { _params = value; }
        }

        #endregion
        public AjaxRequest()
        {
        }

        /// <summary>
        /// Returns false when no request has been started yet, because there is no client to
        /// cancel.
        /// </summary>
        public bool Cancelar()
        {
            //Si no es null es por que se lanzo la peticion y ya se puede abortar
            if (_client != null)
            {
                _cancelo = true;
                _client.CancelAsync();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Realiza una request ya sea por Get o Post depende si hay parámetros.
        /// </summary>
        public void Request(BusyIndicator busy = null, RequestManager requestManager = null)
        {
            // The body runs inside VerificarVariablesSession, which catches every exception it
            // throws. Errors such as a missing Uri therefore never reach the caller of Request.
            VerificarVariablesSession((sender, args) =>
            {
                try
                {
                    if (string.IsNullOrEmpty(Uri))
                        throw new Exception("Debe inidicar la URI");

                    this._busy = busy;
                    _client = new WebClient();
                    _client.Headers["Content-type"] = "application/x-www-form-urlencoded";

                    if (_busy != null)
                    {
                        DispatcherTimer _Timer = new DispatcherTimer();
                        // With a zero interval the timer ticks as often as the dispatcher allows.
                        // Each tick fills in the default text from Etiquetas when the content is
                        // empty, and shows the indicator only while the answer has not arrived.
                        _Timer.Interval = new TimeSpan(0);
                        //Despliegua "Busy" si no tiene contenido toma el contenido por default
                        _Timer.Tick += delegate
                        {
                            if (_busy != null)
                            {
                                if (_busy.BusyContent == "")
                                    _busy.BusyContent = Etiquetas.TextoBusy;

                                if (!_peticionContestada && !_busy.IsBusy)
                                    _busy.IsBusy = true;
                            }
                        };
                        _Timer.Start();
                    }

                    // AjaxResponse is checked again inside the handler because it may be cleared
                    // between sending and completion.
                    if (AjaxResponse != null)
                        _client.UploadStringCompleted += (se, ca) =>
                        {
                            if (AjaxResponse != null)
                                AjaxResponse(se, ca);
                        };

                    //Desactiva el busy cuando responde el server

                    _client.UploadStringCompleted += delegate(Object ss, UploadStringCompletedEventArgs aa)
                    {
                        // Marks the request answered, hides the busy indicator and counts the
                        // response in the shared RequestManager. FormComplete only fires when
                        // Respuestas reaches Peticiones, so Peticiones must hold the number of
                        // requests issued.
                        _peticionContestada = true;

                        if (_busy != null)
                            _busy.IsBusy = false;

                        if (requestManager != null)
                            requestManager.Respuestas++;
                    };

                    string toUri = string.Format("{0}", Uri);
                    Uri u = new Uri(toUri);

                    //prams
                    string p = "";
                    if (Params != null)
                    {
                        string valor = "";
                        // Each pair becomes key=value&. String arrays go through
                        // Tools.ConvertirArregloAString, other values through ToString, and null
                        // becomes an empty value.
                        foreach (KeyValuePair<string, object> param in Params)
                        {
                            Object valorParametro = null;
                            valorParametro = param.Value;
                            if (valorParametro != null)
                            {
                                if (param.Value.GetType().Name == "String[]")
                                    valor = Tools.ConvertirArregloAString((string[])param.Value);
                                else
                                    valor = param.Value.ToString();
                            }
                            else
                                valor = string.Empty;

                            p += string.Format("{0}={1}&", param.Key, valor);
                        }
                    }
                    // Drops the trailing ampersand. Example: Params {a:1, b:null} gives "a=1&b=".
                    if (!string.IsNullOrEmpty(p))
                        p = p.Substring(0, p.Length - 1);
                    
                    _urlYParametros = u + p;

                    toUri += string.IsNullOrEmpty(p) ? "" : ("?" + p);
                    u = new Uri(toUri);
                    //Aqui url sale con los parámetros
                    _client.UploadStringAsync(u, "POST", p);

                    // Ticks once per second and stops as soon as RespondioServer is true.
                    // Otherwise, once count exceeds TimeOut, it cancels the client and raises
                    // TimeOutEvent. With TimeOut 5 that happens on the sixth tick, about six
                    // seconds after sending.
                    DispatcherTimer _TimerTimeOut = new DispatcherTimer();
                    int count = 0;
                    _TimerTimeOut.Interval = new TimeSpan(0, 0, 1);

                    _TimerTimeOut.Tick += delegate
                    {
                        count += 1;
                        if (!RespondioServer)
                        {
                            if (count > TimeOut)
                            {
                                //Encolamos cancelar por que si lo enviamos directamente se 
                                //sume el servidor y marca error en el visor de eventos
                                _client.CancelAsync();
                                _TimerTimeOut.Stop();

                                if (TimeOutEvent != null)
                                    TimeOutEvent(null, new EventArgs());
                            }
                        }
                        else
                            _TimerTimeOut.Stop();
                    };

                    _TimerTimeOut.Start();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            });

        }

        /// <summary>
        /// Sends the same POST as Request but without busy indicator, timeout timer or
        /// RequestManager. Exceptions reach the caller, and the return value is the final URI
        /// including the query string.
        /// </summary>
        public string RequestCustom()
        {
            string toUri;
            try
            {
                if (string.IsNullOrEmpty(Uri))
                    throw new Exception("Debe inidicar la URI");


                _client = new WebClient();
                _client.Headers["Content-type"] = "application/x-www-form-urlencoded";

                if (AjaxResponse != null)
                    _client.UploadStringCompleted += (s, args ) =>
                    {
                        if (AjaxResponse != null)
                            AjaxResponse(s, args);                        
                    };
              
                toUri = string.Format("{0}", Uri);
                Uri u = new Uri(toUri);

                //prams
                string p = "";
                if (Params != null)
                {
                    string valor = "";
                    foreach (KeyValuePair<string, object> param in Params)
                    {
                        Object valorParametro = null;
                        valorParametro = param.Value;
                        if (valorParametro != null)
                        {
                            if (param.Value.GetType().Name == "String[]")
                                valor = Tools.ConvertirArregloAString((string[])param.Value);
                            else
                                valor = param.Value.ToString();
                        }
                        else
                            valor = string.Empty;

                        p += string.Format("{0}={1}&", param.Key, valor);
                    }
                }
                if (!string.IsNullOrEmpty(p))
                    p = p.Substring(0, p.Length - 1);
                
                _urlYParametros = u + p;
                
                toUri += string.IsNullOrEmpty(p) ? "" : ("?" + p);
                u = new Uri(toUri);
                //Aqui url sale con los parámetros
                _client.UploadStringAsync(u, "POST", p);

                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return toUri;
        }

        /// <summary>
        /// la request termino
        /// </summary>
        private void client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            // Setting RespondioServer makes the timeout timer in Request stop on its next tick.
            RespondioServer = true;
            // After Cancelar, both callbacks are skipped for this completion. The flag is reset
            // below so the next request reports normally.
            if (!_cancelo)
            {
                //Si no hubo excepción al hacer la consulta
                if (e.Error == null)
                {
                    // A body that is exactly {successServer:false} goes to AjaxResponseError
                    // instead of AjaxResponse. Any other text, including other failure formats,
                    // goes to AjaxResponse.
                    if (e.Result == "{successServer:false}")
                {
                    if (AjaxResponseError != null)
                    {
                        AjaxResponseError(null, new EventArgs());
                    }
                }
                    else
                    {
                        AjaxResponse(sender, e);
                    }
                }
                else
                {
                    if (AjaxResponseError != null)
                    {
                        AjaxResponseError(null, new EventArgs());
                    }
                }
            }
            _cancelo = false;
        }

        /// <summary>
        /// Runs the callback at once on the calling thread, passing true as the sender.
        /// </summary>
        private void VerificarVariablesSession(EventHandler _callback)
        {
            try
            {
                _callback(true, new EventArgs());
            }
            catch (Exception ex){
            }
        }
    }
    #region RequestManager
    /// <summary>
    /// Counts issued and answered requests for one form. Request increases Respuestas as each
    /// response arrives.
    /// </summary>
    public class RequestManager : DependencyObject
    {
        private Boolean _activo = true;
        private int _peticiones;
        private int _respuestas;

        public Boolean Activo
        {
            get { return _activo; }
            set { _activo = value; }
        }

        public int Peticiones
        {
            get { return _peticiones; }
            set { _peticiones = value; }
        }
        public int Respuestas
        {
            get { return _respuestas; }
            set
            {
                _respuestas = value;
                // Fires when the two counts meet while Activo is true. Activo is cleared after
                // FormComplete, so the event runs once until Activo is set true again. Example:
                // with Peticiones 3, the third response raises it.
                if (_respuestas.Equals(_peticiones) && Activo)
                {
                    // BeginInvoke queues the event on the UI thread instead of raising it inside
                    // the WebClient completion handler.
                    this.Dispatcher.BeginInvoke(() =>
                    {
                        if (FormComplete != null)
                            FormComplete(this, new EventArgs());
                        Activo = false;
                    });
                }
            }
        }

        public event EventHandler FormComplete;
    }
    #endregion
    #region ClipBoard
public class ClipBoard
    {
        //Copiar control de Texto
        public static void Copiar(TextBox control)
        {
            // Copies the selection, or the whole text when nothing is selected.
            if (control.SelectedText.Length > 0)
                Clipboard.SetText(control.SelectedText);
            else
                Clipboard.SetText(control.Text);
        }
        //Cortar control de Texto
        public static void Cortar(TextBox control)
        {
            Copiar(control);
            // Removes the selected range, or clears the box when nothing was selected, matching
            // what Copiar put on the clipboard.
            if (control.SelectedText.Length > 0)
               control.Text = control.Text.Remove(control.SelectionStart, control.SelectionLength);
            else
                control.Text = string.Empty;
        }
        //Pegar control de Texto o PassWord
        public static void Pegar(object control)
        {
            //Texto
            TextBox txtOrigen = null;

            // Matches only an object whose runtime type is named exactly ctrlTexto, so a plain
            // TextBox is not handled by this branch.
            if (control.GetType().Name.Equals("ctrlTexto"))
            {
                txtOrigen = (TextBox)control;
                if (Clipboard.ContainsText())
                {
                    string texto = Clipboard.GetText();
                    int posicion = txtOrigen.SelectionStart;
                    string stxt = txtOrigen.Text;
                    // Replaces the selection with the clipboard text and selects the pasted part.
                    // Example: "abcdef" with selection start 2, length 2 and clipboard "XY"
                    // becomes "abXYef" with "XY" selected.
                    stxt = stxt.Remove(posicion, txtOrigen.SelectionLength);
                    stxt = stxt.Insert(posicion, texto);
                    txtOrigen.Text = stxt;
                    txtOrigen.Select(posicion, texto.Length);
                }
            }
            //Password
            PasswordBox pwd = null;
            // Exact type match; the whole password is replaced with the clipboard text.
            if (control.GetType().Equals(typeof(PasswordBox)))
            {
                pwd = (PasswordBox)control;
                if (Clipboard.ContainsText())
                {
                    string texto = Clipboard.GetText();
                    pwd.Password = texto;
                }
            }
        }
    }
    #endregion
}
