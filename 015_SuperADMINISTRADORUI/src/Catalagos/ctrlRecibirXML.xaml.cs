/*
 * A Silverlight control that gathers comprobantes into a grid and sends the checked ones to the
 * server. It has two modes. In Subir mode the user uploads an XML or ZIP file, and the server
 * returns a preview list that is merged into the grid without duplicates. In Seleccionar mode a
 * generic search fills the grid from the UUIDs it finds. _listaComprobantes is the shared state:
 * it is bound to gridComprobantes, and MetodoRecibir reads it back from the grid before posting
 * the checked rows' paths. On success the grid is emptied and AlamacenadoXML is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Linq;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Utilerias;
using SuperADMINISTRADOR.UI.Sockets;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlRecibirXML : UserControl
    {
        /// <summary>
        /// Holds the opened file between the dialog in MetodoSeleccionar and the WebClient write
        /// callback, which copies and then closes it.
        /// </summary>
        private System.IO.Stream _archivo;
        private string _archivoNombre;
        /// <summary>
        /// Backing value for HeightControl. The constructor sets it to 300, but only the
        /// HeightControl setter applies it to the grid row and the grid.
        /// </summary>
        private double _heightControl;
        /// <summary>
        /// The list bound to gridComprobantes. It stays null until Loaded or the ListaComprobantes
        /// setter assigns it, and MetodoRecibir replaces it with whatever the grid currently holds.
        /// </summary>
        private ListaComprobante _listaComprobantes;
        private EnumTipoRecibirXML _tipo;
        private string _rFCReceptor, _rFCEmisor;
        /// <summary>
        /// Backing delegate for the AlamacenadoXML event. It is invoked in LimpiarBorrar_Response
        /// with an object array as sender.
        /// </summary>
        private EventHandler AlamacenadoXMLEvent;
        /// <summary>
        /// Created by LeerSocket before a preview request and stopped in that request's response.
        /// </summary>
        private SocketService socket;

        public ctrlRecibirXML()
        {
            InitializeComponent();
            _listaComprobantes = null;
            // Yields 300.0, the default height kept in _heightControl.
            _heightControl = Convert.ToDouble("300");
            _tipo = EnumTipoRecibirXML.Subir;

            rowHeader.Height = new GridLength(32);

            //***Eventos UI***
            this.Loaded += new RoutedEventHandler(ctrlRecibirXML_Loaded);
            // Marking the press as handled stops it from bubbling to parent elements. The action
            // itself fires on MouseLeftButtonUp, or on Enter through the KeyDown handler below.
            btnRecibir.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a) { a.Handled = true; });
            btnRecibir.MouseLeftButtonUp += new MouseButtonEventHandler(btnRecibir_MouseLeftButtonUp);
            btnRecibir.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnRecibir.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnRecibir.KeyDown += new KeyEventHandler(delegate(object s, KeyEventArgs a) { if (a.Key == Key.Enter) MetodoRecibir(); });

            btnSeleccionar.Boton_Click += new EventHandler(btnSeleccionar_Boton_Click);
            chkTodos.Click += new EventHandler(chkTodos_Click);
            chkNinguno.Click += new EventHandler(chkNinguno_Click);
        }

        /// <summary>
        /// Searches the visual ancestors for a PaginaBase on every access, so each use in Loaded
        /// repeats the lookup. It is null when the control is not hosted in one.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        public Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        void ctrlRecibirXML_Loaded(object sender, RoutedEventArgs e)
        {
            // Keeps a list assigned earlier through ListaComprobantes and creates an empty one
            // only when none exists.
            if (_listaComprobantes == null) _listaComprobantes = new ListaComprobante();
            gridComprobantes.FuenteDatos = _listaComprobantes;

            //Ocultar los botones de la barra
            if (PaginaBase != null)
            {
                // Shows the host page's button bar but hides all its buttons while this control is
                // on screen.
                PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Visible;
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
            }

            //Defaults
            Tipo = _tipo;
        }

        #region "Metodos Públicos"

        public double HeightControl
        {
            get
            {
                return _heightControl;
            }
            set
            {
                _heightControl = value;
                // Sets the grid row and the grid to the same height, so both stay in step.
                rowGrid.Height = new GridLength(value);
                gridComprobantes.Height = value;
            }
        }

        public ListaComprobante ListaComprobantes
        {
            get
            {
                return _listaComprobantes;
            }

            set
            {
                _listaComprobantes = value;
                // Rebinds the grid immediately. Setting null leaves the grid with no source, which
                // MetodoRecibir tolerates.
                gridComprobantes.FuenteDatos = value;
            }
        }

        public EnumTipoRecibirXML Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                // Subir shows only the uploader and Seleccionar shows only the search button. Any
                // other value hides both.
                fileUploader.Visibility = _tipo == EnumTipoRecibirXML.Subir ? Visibility.Visible : Visibility.Collapsed;
                btnSeleccionar.Visibility = _tipo == EnumTipoRecibirXML.Seleccionar ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public string RFCReceptor
        {
            set { _rFCReceptor = value; }
            get { return _rFCReceptor; }
        }

        public string RFCEmisor
        {
            set { _rFCEmisor = value; }
            get { return _rFCEmisor; }
        }

        #endregion

        #region "Eventos públicos"

        public event EventHandler AlamacenadoXML
        {
            // Explicit accessors that combine into and remove from the private AlamacenadoXMLEvent
            // delegate, which LimpiarBorrar_Response raises directly.
            add { AlamacenadoXMLEvent = (EventHandler)Delegate.Combine(AlamacenadoXMLEvent, value); }
            remove { AlamacenadoXMLEvent = (EventHandler)Delegate.Remove(AlamacenadoXMLEvent, value); }
        }

        #endregion

        #region "Eventos boton recibir"

        void btnRecibir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MetodoRecibir();
        }

        /// <summary>
        /// Collects the checked rows, normalizes each row's file path, and posts the paths to
        /// Fiscal/AlmacenarCFDRecibidosSL. It passes the UUIDs and the date range on to
        /// LimpiarBorrar_Response for the completion event.
        /// </summary>
        void MetodoRecibir()
        {
            //Obtener objetos seleccionados
            _listaComprobantes = (ListaComprobante)gridComprobantes.ObtenerListaDatos();

            List<Comprobante> _listaSeleccionados = new List<Comprobante>();
            if (_listaComprobantes != null)
            {
                var Query = from c in _listaComprobantes
                            where c.SeleccionadoGrid == true
                            select c;

                // Only rows whose SeleccionadoGrid is true are sent. A null grid list leaves the
                // selection empty and triggers the alert below.
                _listaSeleccionados = Query.ToList();
            }
            //Cargar y Pasar comprobantes
            if (_listaSeleccionados.Count > 0)
            {
                //busyIndicator
                busy_recepcion_cf.IsBusy = true;

                //Recolectar RUTAS de los comprobantes que se van a enviar
                System.Text.StringBuilder RutasXML = new System.Text.StringBuilder();
                // Declared outside the callback so the delegate captures them. The lambda reads
                // the trimmed values, because trimming happens before Request is called.
                string uuids = "";
                DateTime primeraFecha = DateTime.Today;
                DateTime segundaFecha = DateTime.Today;

                foreach (Comprobante _comprobante in _listaSeleccionados)
                {
                    // The test is case-insensitive. A path without ".XML" is treated as a folder
                    // and gets the file name appended, so a RutaFisica of "C:\cfd\" with
                    // NombreArchivo "A1" becomes "C:\cfd\A1.XML". A path that already contains
                    // ".XML" is sent unchanged.
                    if (!_comprobante.RutaFisica.ToUpper().Contains(".XML"))
                        _comprobante.RutaFisica = _comprobante.RutaFisica + _comprobante.NombreArchivo + ".XML";
                    RutasXML.Append(_comprobante.RutaFisica + "|");
                    uuids += _comprobante.UUID + ",";
                }

                // The selection is non-empty here, so First is safe. These give the earliest and
                // latest Fecha and overwrite the Today defaults.
                primeraFecha = _listaSeleccionados.OrderBy(P => P.Fecha).First().Fecha;
                segundaFecha = _listaSeleccionados.OrderByDescending(P => P.Fecha).First().Fecha;

                // Drops the trailing separators, so two rows give "u1,u2" and "p1|p2".
                if (!string.IsNullOrEmpty(uuids))
                    uuids = uuids.Substring(0, uuids.Length - 1);

                if (RutasXML.Length > 0)
                    RutasXML.Remove(RutasXML.Length - 1, 1);

                //Mandar datos de tipo comprobante a Sevidor
                AjaxRequest _AjaxRequest = new AjaxRequest();
                // Only the pipe-separated paths are posted. The UUIDs and dates stay on the client
                // for the completion event.
                _AjaxRequest.Uri = "Fiscal/AlmacenarCFDRecibidosSL";
                _AjaxRequest.Params = new Dictionary<string, object>();
                _AjaxRequest.Params.Add("archivos", RutasXML.ToString());
                _AjaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    LimpiarBorrar_Response(s, a, uuids, primeraFecha, segundaFecha);
                };
                _AjaxRequest.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar un renglón previamente.", enumTipoAlerta.Informacion);
            }

        }

        #region GRID - Eventos Checkbox

        /// <summary>
        /// Checks every row. Checkboxes are found by the name "chk_{row}_0" with 1-based rows, and
        /// row i is mapped to item i-1 of FuenteDatos, so both the data flag and the visible box
        /// change together.
        /// </summary>
        void chkTodos_Click(object sender, EventArgs e)
        {
            toogleTodosNinguno(true);

            //Recorrer todos los objetos del grid
            int _totalregistros = gridComprobantes.ObtenerTotalRegistros();
            for (int i = 1; i <= _totalregistros; i++)
            {
                CajaCheck chk = (CajaCheck)gridComprobantes.FindName(string.Format("chk_{0}_{1}", i, 0));
                if (chk != null)
                {
                    // FuenteDatos is copied to a new list on every iteration. This indexing
                    // assumes grid rows follow the data source order.
                    Comprobante _comprobante = (Comprobante)gridComprobantes.FuenteDatos.Cast<Object>().ToList()[i - 1];
                    _comprobante.SeleccionadoGrid = true;
                    chk.IsChecked = true;
                }
            }

            // The custom format "#,###,###" turns 1234 into "1,234" but renders 0 as an empty
            // string, so an empty list shows blank counters. Vigentes counts rows with EstadoSAT
            // true and Cancelados counts rows with it false.
            txtComprobantesCuenta.Text = _listaComprobantes != null ? _listaComprobantes.Count.ToString("#,###,###") : "";
            txtComprobantesVigentes.Text = _listaComprobantes != null ? _listaComprobantes.Where(P => P.EstadoSAT).Count().ToString("#,###,###") : "";
            txtComprobantesCancelados.Text = _listaComprobantes != null ? _listaComprobantes.Where(P => !P.EstadoSAT).Count().ToString("#,###,###") : "";
        }

        /// <summary>
        /// Mirror of chkTodos_Click: clears SeleccionadoGrid and the checkbox for every row found
        /// by name, then refreshes the same counters.
        /// </summary>
        void chkNinguno_Click(object sender, EventArgs e)
        {
            toogleTodosNinguno(false);

            //Recorrer todos los objetos del grid
            int _totalregistros = gridComprobantes.ObtenerTotalRegistros();
            for (int i = 1; i <= _totalregistros; i++)
            {
                CajaCheck chk = (CajaCheck)gridComprobantes.FindName(string.Format("chk_{0}_{1}", i, 0));
                if (chk != null)
                {
                    Comprobante _comprobante = (Comprobante)gridComprobantes.FuenteDatos.Cast<Object>().ToList()[i - 1];
                    _comprobante.SeleccionadoGrid = false;
                    chk.IsChecked = false;
                }
            }

            txtComprobantesCuenta.Text = _listaComprobantes != null ? _listaComprobantes.Count.ToString("#,###,###") : "";
            txtComprobantesVigentes.Text = _listaComprobantes != null ? _listaComprobantes.Where(P => P.EstadoSAT).Count().ToString("#,###,###") : "";
            txtComprobantesCancelados.Text = _listaComprobantes != null ? _listaComprobantes.Where(P => !P.EstadoSAT).Count().ToString("#,###,###") : "";
        }

        /// <summary>
        /// Keeps the two selector checkboxes mutually exclusive: exactly one of them is checked.
        /// </summary>
        void toogleTodosNinguno(bool SeleccionarTodos)
        {
            chkTodos.IsChecked = SeleccionarTodos;
            chkNinguno.IsChecked = !SeleccionarTodos;
        }

        #endregion

        #region Eventos Boton

        private void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        private void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }

        /// <summary>
        /// Swaps the button's StackPanel background between the "lgbBase_over" and "lgbBase"
        /// brushes from this control's resources. The button's Content must be a StackPanel, or the
        /// cast fails.
        /// </summary>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel btnsp = (StackPanel)btn.Content;
            string _key = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = (LinearGradientBrush)(this.Resources[_key]);
            btnsp.Background = lgb;
        }

        #endregion

        #endregion

        #region "Eventos boton Seleccionar"

        private void btnSeleccionar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MetodoRecuperar();
        }

        /// <summary>
        /// Lets the user pick one ZIP or XML file and streams it to Config/FileUploadMethod. When
        /// the write stream is ready it copies the file in and starts ProcesarArchivos.
        /// </summary>
        void MetodoSeleccionar()
        {
            OpenFileDialog dlgAbrir = new OpenFileDialog();
            dlgAbrir.Multiselect = false;
            dlgAbrir.Filter = "Archivo comprimido ZIP(*.zip)|*.zip|Archivo XML(*.xml)|*.xml";

            // The cast assumes ShowDialog returns a value. A cancelled dialog gives false and
            // nothing else happens.
            bool abrirReportes = (bool)dlgAbrir.ShowDialog();
            if (abrirReportes)
            {
                busy_recepcion_cf.IsBusy = true;
                _archivo = dlgAbrir.File.OpenRead();
                _archivoNombre = dlgAbrir.File.Name;

                WebClient client = new WebClient();
                client.OpenWriteCompleted += new OpenWriteCompletedEventHandler(
                    delegate(object s, OpenWriteCompletedEventArgs a)
                    {
                        try
                        {
                            // Reading a.Result throws if opening the stream failed. That
                            // exception, or any copy failure, lands in the catch, which hides the
                            // busy indicator and alerts the user.
                            PushData(_archivo, a.Result); // Writes the POST data
                            a.Result.Close();
                            _archivo.Close();

                            ProcesarArchivos();
                        }
                        catch
                        {
                            busy_recepcion_cf.IsBusy = false;
                            CajaAlerta.Mostrar("Error al subir el archivo, intentarlo de nuevo", enumTipoAlerta.Error);
                        }
                    });

                UriBuilder ub = new UriBuilder(Tools.ServerUri() + "Config/FileUploadMethod");
                // The file name is appended to the query as given, next to the fixed sessionId
                // value.
                ub.Query = "sessionId=file_xml" + "&Filename=" + _archivoNombre;
                client.OpenWriteAsync(ub.Uri);
            }
        }

        /// <summary>
        /// Starts reading server progress messages for the current session and writes each
        /// message's ToString into lblProceso. Without a Principal ancestor no socket is created
        /// and no progress text is shown.
        /// </summary>
        void LeerSocket()
        {
            //Iniciar el socket que almacena los mensajes procesados en el server
            if (PaginaPrincipal != null)
            {
                socket = new SocketService();
                socket.IniciarLecturaSocket(PaginaPrincipal._datosConexion.SessionId, delegate(object sender, EventArgs a)
                {
                    lblProceso.Text = sender.ToString();
                });
            }
        }

        /// <summary>
        /// Asks Fiscal/RecepcionCfdVistaPreviaSL for a preview of the uploaded files, with SAT
        /// validation when chkValidarSAT is checked. It merges the returned comprobantes into
        /// _listaComprobantes, marking them selected, and shows an error pop-up when the server
        /// returns an error log.
        /// </summary>
        void ProcesarArchivos()
        {
            // The socket must start before the request so that progress messages sent during
            // processing reach lblProceso. It is stopped in the response handler.
            LeerSocket();

            lblProceso.Text = "Subiendo archivos...";
            brdAviso.Visibility = Visibility.Collapsed;
            bdrProceso.Visibility = grdProceso.Visibility = Visibility.Visible;

            //Pasar los datos
            AjaxRequest _AjaxRequest = new AjaxRequest();
            _AjaxRequest.Uri = "Fiscal/RecepcionCfdVistaPreviaSL";
            _AjaxRequest.Params = new Dictionary<string, object>()
            {
                {"validar", chkValidarSAT.IsChecked ? "1" : "0"}
            };
            _AjaxRequest.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                if (socket != null)
                    socket.DetenerSocket();

                bdrProceso.Visibility = grdProceso.Visibility = Visibility.Collapsed;

                var response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (response.success)
                {
                    // On success, message carries Base64-encoded JSON of a ListaComprobante.
                    ListaComprobante _listaRecibida = (ListaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComprobante), 
                        Security.Base64Decode(response.message));


                    //Reset selector
                    chkTodos.IsChecked = true;
                    chkNinguno.IsChecked = false;

                    // A returned comprobante is added only if no existing row matches it on
                    // SerieFolio, issuer and receiver RFC, calendar day of Fecha, Total and UUID.
                    // Re-uploading the same file therefore adds nothing. This loop needs
                    // _listaComprobantes to be non-null, as Loaded ensures.
                    foreach (Comprobante _com in _listaRecibida)
                    {
                        _com.SeleccionadoGrid = true;

                        var _xQuery = from f in _listaComprobantes
                                      where f.SerieFolio == _com.SerieFolio
                                      && f.Emisor.Rfc == _com.Emisor.Rfc
                                      && f.Receptor.Rfc == _com.Receptor.Rfc
                                      && f.Fecha.ToString("yyyyMMdd") == _com.Fecha.ToString("yyyyMMdd")
                                      && f.Total == _com.Total
                                      && f.UUID == _com.UUID
                                      select f;

                        if (_xQuery.ToList().Count == 0)
                            _listaComprobantes.Add(_com);
                    }

                    //XML almacenado listo, llena la lista
                    gridComprobantes.FuenteDatos = _listaComprobantes;

                    txtComprobantesCuenta.Text = _listaComprobantes.Count.ToString("#,###,###");
                    txtComprobantesVigentes.Text = _listaComprobantes.Where(P => P.EstadoSAT).Count().ToString("#,###,###");
                    txtComprobantesCancelados.Text = _listaComprobantes.Where(P => !P.EstadoSAT).Count().ToString("#,###,###");

                    //If errorlog es diferente de nulo, mostrar el pop-up de errores
                    if (!string.IsNullOrEmpty(response.errorLog))
                    {
                        // errorLog is expected as "path|base64text". The first part, relative to
                        // the server URI, becomes the download link, and the second part is
                        // decoded into the pop-up text.
                        string _configXMLUri = Tools.ServerUri() + response.errorLog.Split('|')[0];
                        new PopupResultadoImportarExportar(
                            Security.Base64Decode(response.errorLog.Split('|')[1]),
                            _configXMLUri, "Resultado de Recepción de XML").Show();                        
                    }
                }
                else
                {
                    // Mensaje de error
                    CajaAlerta.Mostrar(response.message, enumTipoAlerta.Alerta);
                }

                
            };
            _AjaxRequest.Request();
        }

        #endregion
        /// <summary>
        /// Copies input to output in 4096-byte chunks until Read returns 0. Neither stream is
        /// closed here; the caller closes both.
        /// </summary>
        void PushData(System.IO.Stream input, System.IO.Stream output)
        {
            byte[] buffer = new byte[4096];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0)
                output.Write(buffer, 0, bytesRead);
        }

        #region "Metodos privados"

        /// <summary>
        /// Entry point for Subir mode. It stops with an alert that refocuses the uploader when no
        /// file is chosen; otherwise it shows the size and starts the upload.
        /// </summary>
        private void MetodoRecuperar()
        {

            //Validar que si existe un archivo precargado
            if (!fileUploader.TieneArchivoSeleccionado)
            {
                CajaAlerta.Mostrar("Necesita seleccionar un archivo de XML ó Zip.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object s, EventArgs a) { fileUploader.Foco(); });

                return;
            }

            //el tamaño
            long tamBytes = fileUploader.TamanoBytes;
            // Integer division truncates at each step. For example, 1,572,864 bytes gives 1536 KB
            // and then 1 MB, and any file under 1 MB shows "0 Mb".
            long tamKb = tamBytes / 1024;
            long tamMb = tamKb / 1024;

            lblProceso.Text = "Archivo: " + tamMb.ToString("#,##0") + " Mb";
            ProcesoSubir();
        }

        /// <summary>
        /// Starts the upload and then attaches handlers for the upload's progress and completion.
        /// On completion it runs ProcesarArchivos, which fetches the preview. Each call adds
        /// another pair of handlers to fileUploader.
        /// </summary>
        void ProcesoSubir()
        {
            //mostrar proceso
            bdrProceso.Visibility = grdProceso.Visibility = Visibility.Visible;

            //Subir el archivo seleccionado
            fileUploader.SubirArchivos();

            fileUploader.ProgresoSubir += new EventHandler(
                delegate(object s, EventArgs a)
                {
                    // The sender of ProgresoSubir is the progress value, which is shown as a
                    // percentage.
                    lblProceso.Text = "Subiendo archivo " + s.ToString() + "%";
                }
            );

            fileUploader.TerminoSubirArchivos += new EventHandler(
                delegate(object s, EventArgs a)
                {
                    ProcesarArchivos();
                }
            ); 
        }

        void fileUploader_TerminoSubirArchivos(object sender, EventArgs e)
        {
            ProcesarArchivos();
        }

        #endregion
        
        #region "Eventos Buscar"

        /// <summary>
        /// Opens the generic CFD search for the current month, from day 1 through the month's last
        /// day. When both RFCs are set, the search is narrowed to that receiver and issuer, and
        /// each quote is doubled so the value stays inside its SQL string literal.
        /// </summary>
        void btnSeleccionar_Boton_Click(object sender, EventArgs e)
        {
            AdministradorPersistencia _PaginaBase = new AdministradorPersistencia();
            _PaginaBase.TipoEntidad = typeof(CFD);
            _PaginaBase.TipoEntidadLista = typeof(ListaCFD);

            string condicionSQL = "";

            DateTime primero = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime ultimo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));

            //Busqueda por cliente y proveedor
            string busquedaCliente = "";

            //Verificar si se proporciono el RFC del cliente y el proveedor
            if (!string.IsNullOrEmpty(RFCReceptor) && !string.IsNullOrEmpty(RFCEmisor))
                busquedaCliente = string.Format("(cfd.receptorRFC='{0}' and cfd.emisorRFC='{1}' )", RFCReceptor.Replace("'", "''"), RFCEmisor.Replace("'", "''"));

            string tabla = busquedaCliente;
            BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(_PaginaBase, "", "", null, 
                tabla, delegate(object s, EventArgs a) 
                {
                    // The search returns its rows as the sender, each row a dictionary of columns.
                    // Only rows with a non-null cfdUUID contribute.
                    List<object> lista_cfd = (List<object>)s;
                    List<string> uuids = new List<string>();

                    foreach (object item in lista_cfd)
                    {
                        if (((IDictionary<string, object>)(dynamic)item)["cfdUUID"] != null)
                            uuids.Add(((IDictionary<string, object>)(dynamic)item)["cfdUUID"].ToString());
                    }

                    // Fetches the full comprobantes for the comma-joined UUIDs and binds them
                    // straight to the grid. _listaComprobantes is not updated here; MetodoRecibir
                    // reads the list back from the grid instead.
                    ServiciosComprobanteXML.ObtenerComprobantesUUIDs(string.Join(",", uuids.ToArray()),
                        delegate(object rs, EventArgs ra) {

                            ListaComprobante listaEncontrada = (ListaComprobante)rs;
                            gridComprobantes.FuenteDatos = listaEncontrada;
                        }
                    );

                }, 
                condicionSQL, primero, ultimo);
        }

        #endregion

        #region "Datos"

        /// <summary>
        /// Respuesta de subida de archivos al terminar con exito
        /// </summary>
        private void LimpiarBorrar_Response(object s, System.Net.UploadStringCompletedEventArgs a, string uuids, DateTime primeraFecha, DateTime segundaFecha)
        {
            // Runs when the store request completes. It clears the busy indicator first, so
            // failures also unblock the UI.
            busy_recepcion_cf.IsBusy = false;

            ServerResult response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

            if (response.success)
            {
                // On success the stored rows are dropped by binding a fresh empty list. The
                // counters then show blank, because the format renders 0 as empty.
                _listaComprobantes = new ListaComprobante();
                gridComprobantes.FuenteDatos = _listaComprobantes;

                this.txtComprobantesCuenta.Text = _listaComprobantes.Count.ToString("#,###,###");
                this.txtComprobantesVigentes.Text = _listaComprobantes.Where(P => P.EstadoSAT).Count().ToString("#,###,###");
                this.txtComprobantesCancelados.Text = _listaComprobantes.Where(P => !P.EstadoSAT).Count().ToString("#,###,###");

                // Resets the selector to "none" for the empty grid.
                chkNinguno.IsChecked = true;
                toogleTodosNinguno(false);

                //Evento para llenar ahora si el str
                if (AlamacenadoXMLEvent != null)
                    AlamacenadoXMLEvent(new object[]{uuids, primeraFecha, segundaFecha} , new EventArgs());

            }
            else
            {
                CajaAlerta.Mostrar(response.message, enumTipoAlerta.Error);
            }
        }

        #endregion
    }
}
