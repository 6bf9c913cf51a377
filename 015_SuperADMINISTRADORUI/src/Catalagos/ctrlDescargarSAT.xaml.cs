/*
 * Drives a Silverlight screen that downloads CFDI XML files from the SAT for one or several
 * companies and shows totals for each company. A search click turns the company filter into a
 * list, and BuscarComprobantes then handles one company at a time. For each one it validates the
 * dates, starts a socket reader for progress text, polls browser JavaScript for a captcha image
 * and posts Fiscal/BuscarComprobantesSAT. The captcha answer goes back through JavaScript, tagged
 * with the same tick-based file name sent in that request. Each response adds summary rows to the
 * grid, may register suppliers, advances _indiceActual and calls BuscarComprobantes again until
 * the list runs out, then raises TerminoDescargar; fields such as _buscando, _escribe,
 * _ajaxRequest and the counters carry state between these asynchronous callbacks.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System.Net.Browser;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Sockets;
using System.Windows.Media.Imaging;
using System.IO;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core.CFDI;
using SuperCALCULADORA.LIB;


namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlDescargarSAT : PaginaBase
    {


        #region Variables

        /// <summary>
        /// Pending search request. It is set to null once a run is finished, so the socket end
        /// marker and the HTTP response cannot both finish the same single-company run.
        /// </summary>
        private AjaxRequest _ajaxRequest;
        /// <summary>
        /// Set on the first Loaded so that handlers are attached only once, even if Loaded fires
        /// again.
        /// </summary>
        private bool _cargoPantalla;
        private int _tipo;
        /// <summary>
        /// Running totals taken from the pipe-separated search results: the SAT count, the local
        /// count, downloaded files and two error counts.
        /// </summary>
        private int enSAT, nosotros, descargados, erroresMaximo, erroresDatos;
        private DateTime _fechaInicio, _fechaFin;
        /// <summary>
        /// Rows shown in gridDetalle. Each company adds an RFC header row followed by its count
        /// rows.
        /// </summary>
        private ListaResumenDescarga _listaDescarga;
        /// <summary>
        /// Companies returned by configuracion/ObtenerEmpresas. It stays null until that
        /// asynchronous call answers, and the search button reads its Count.
        /// </summary>
        private ListaConsultaGenerica _listaEmpresa;
        /// <summary>
        /// Subset chosen by the company filter text. It is used instead of _listaEmpresa when the
        /// filter is not empty.
        /// </summary>
        private ListaConsultaGenerica _listaEmpresaFiltrada;
        /// <summary>
        /// Supplier count added up across companies by ObtenerProveedoresCFDI. ClicDescarga resets
        /// it to zero for each new run.
        /// </summary>
        private int _proveedores;
        /// <summary>
        /// Tick-based token created for each search. It is sent as nombreArchivo with the request
        /// and again with the captcha answer, then cleared once the answer is sent.
        /// </summary>
        private string _nombreArchivo = "";
        /// <summary>
        /// Suffix of the isolated-storage file name written when supplier registration is off; the
        /// company id goes in front of it.
        /// </summary>
        private string _nombreArchivoImporte = "txt_importe_descarga";
        /// <summary>
        /// RFC of the company being processed, taken from its Extra field. It is passed to the
        /// JavaScript captcha and cancel functions and to the socket reader.
        /// </summary>
        private string _rfcActual = "";
        private BusquedaComprobantesConfiguracion _configuracion;
        /// <summary>
        /// When false, socket progress messages no longer update lblmensaje. The cancel paths and
        /// the end of a run clear it, and each new search sets it again.
        /// </summary>
        private bool _escribe = true;
        private bool _asignoImagen;
        /// <summary>
        /// Read by the captcha poller and the request error handler. When true, the poller stops
        /// without drawing and the error alert is suppressed.
        /// </summary>
        private bool canceloDescarga;
        /// <summary>
        /// Keeps the socket end marker from finishing the same run twice.
        /// </summary>
        private bool mensajeFinDescarga;
        private SocketService socket;
        /// <summary>
        /// Reentrancy guard for BuscarComprobantes. It is cleared when a response arrives, when a
        /// validation alert is closed or when the company list runs out.
        /// </summary>
        private bool _buscando;
        /// <summary>
        /// Tells the response handler to use the loop branch that handles one company after
        /// another.
        /// </summary>
        private bool _esTodasEmpresas;
        /// <summary>
        /// Position in the company list being processed. It goes up by one after each company and
        /// returns to 0 when the list runs out.
        /// </summary>
        private int _indiceActual;
        /// <summary>
        /// Id of the company being processed. It is sent as idEmpresa and used for supplier
        /// registration.
        /// </summary>
        private int _idEmpresaActual;
        #endregion

        #region Propiedades

        /// <summary>
        /// Filled asynchronously by ObtenerConfiguracion. ObtenerProveedoresCFDI reads it, so it
        /// must have arrived before a search response is handled.
        /// </summary>
        public  BusquedaComprobantesConfiguracion Configuracion
        {
            get { return _configuracion; }
            set { _configuracion = value; }
        }

        /// <summary>
        /// Finds the enclosing Principal page through AdministradorPersistencia; it is used to open
        /// the Empresas screen after a CIEC error.
        /// </summary>
        Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }

        /// <summary>
        /// Same lookup for the nearest PaginaBase ancestor, whose RequestManager reports when the
        /// form has finished loading.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }

        }
        #endregion

        public ctrlDescargarSAT()
        {
            InitializeComponent();
            if (Tipo == 1)
            {
                txtFechaInicio.Fecha = FechaInicio;
                txtFechaFin.Fecha = FechaFin;
            }
            else
            {
                txtFechaInicioRecibido.Fecha = FechaInicio;
                txtFechaFinalRecibido.Fecha = FechaFin;
            }
            // The rest of the setup waits for Loaded, when the control is in the visual tree that
            // the PaginaBase and PaginaPrincipal lookups need.
            this.Loaded += new RoutedEventHandler(PopupDescargaXMLSat_Loaded);



        }
        /// <summary>
        /// In the constructor, 1 picks the issued-date fields and any other value the received
        /// ones. In RequestManager_FormComplete, 2 means the received tab.
        /// </summary>
        public int Tipo
        {
            get 
            {
                return _tipo;
            }
            set 
            {
                _tipo = value;
            }
        }
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        #region Eventos

        /// <summary>
        /// Attaches every UI handler and starts the two asynchronous loads, the company list and
        /// the configuration. The _cargoPantalla check keeps them from being attached twice.
        /// </summary>
        private void PopupDescargaXMLSat_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargoPantalla)
                return;

            _cargoPantalla = true;

            ObtenerEmpresas();

            
            // One search helper serves both lookup boxes below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
             // Company lookup by Clave. The condition text limits results to companies whose
             // ClaveCIEC is not empty, since connecting to the SAT needs that key.
             this.txtFiltroEmpresa.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, 
                 typeof(Empresa), this.txtFiltroEmpresa,true,null,"Clave",0," ClaveCIEC != '' ",false,"","",null,""));
            cboTipo.ControlSiguiente = btnBuscar;
            
            // Marking the press as handled keeps it from reaching parent elements, so only the
            // button-up handler reacts.
            imgCerrarDescarga.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            imgCerrarDescarga.MouseLeftButtonUp += new MouseButtonEventHandler(imgCerrarDescarga_MouseLeftButtonUp);
          

            btnOtroCaptcha.Boton_Click += new EventHandler(btnOtroCaptcha_Boton_Click);


            // Moving back from the search button goes to the type combo on the Emitidos tab, or to
            // the supplier RFC box on the Recibidos tab.
            btnBuscar.OnControlAtras += new EventHandler((s, a) => {
                if (tabEmitidosRecibidos.SelectedIndex == 0)
                    cboTipo.Foco(50);
                else
                    txtRfcEmisor.Foco(50);
            });
            // Opens an external SAT notice in a new browser window through JavaScript.
            lblRef.Hipervinculo_onClick += new EventHandler((s, a) =>
            {
                string script = "window.open('https://www.gob.mx/sat/prensa/com2018_043');";
                System.Windows.Browser.HtmlPage.Window.Eval(script);
            });
            // Moving forward from the company filter lands on the start date of the active tab.
            txtFiltroEmpresa.OnControlAdelante += new EventHandler((s, a) => {
                if (tabEmitidosRecibidos.SelectedIndex == 0)
                    txtFechaInicio.Foco(50);
                else
                    txtFechaInicioRecibido.Foco(50);
            });


            btnCerrar.Boton_Click += new EventHandler((s, a) => { bdrMensaje.Visibility = Visibility.Collapsed; });

            // Pressing forward in the captcha box submits the answer directly, the same as the
            // button.
            txtCaptcha.ControlSiguiente = btnCaptcha;
            btnCaptcha.ControlAnterior = txtCaptcha;
            txtCaptcha.OnControlAdelante += (s, a) => { IngresarCaptcha(); };
            btnCaptcha.Boton_Click += new EventHandler(btnCaptcha_Boton_Click);
            // Grid rows are ResumenDescarga items, and AntesDibujarCelda styles the RFC header
            // rows.
            gridDetalle.TipoEntidadCaptura = typeof(ResumenDescarga);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaResumenDescarga);
            gridDetalle.AntesDibujarCelda += new EventHandler(gridDetalle_AntesDibujarCelda);

            ObtenerConfiguracion();

            // Once the page form finishes loading, FormComplete sets the first focus and shows or
            // hides the supplier label based on Tipo.
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            tabEmitidosRecibidos.SelectionChanged += new SelectionChangedEventHandler(tabEmitidosRecibidos_SelectionChanged);
            CargarCombo();

            btnCerrarTotales.Boton_Click += new EventHandler(btnCerrarTotales_Boton_Click);
            txtCIEC.ControlAnterior = txtFiltroEmpresa;
            txtCIEC.OnControlAdelante += new EventHandler(txtCIEC_OnControlAdelante);
            btnCancelarDescarga.Boton_Click += new EventHandler(btnCancelarDescarga_Boton_Click);
            btnCancelarCaptcha.Boton_Click += new EventHandler(btnCancelarCaptcha_Boton_Click);
            this.chkSobrescribirXML.IsChecked = false;
            // When the filter is empty and more than one company exists, the user must confirm
            // downloading every company before ClicDescarga runs. With exactly one company no
            // question is asked. _listaEmpresa must already be loaded.
            this.btnBuscar.Boton_Click += (s, a) => {
                if (string.IsNullOrEmpty(this.txtFiltroEmpresa.Text) && this._listaEmpresa.Count > 1)
                {
                    string strmensaje = string.Concat("No indicó ningún filtro de Empresa ¿Desea descargar las ", _listaEmpresa.Count(), " Empresas?");
                    CajaAlerta.Mostrar(strmensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            this.ClicDescarga();
                        }
                        else
                        {
                            this.txtFiltroEmpresa.Foco(50);
                        }
                    });
                }
                else
                    this.ClicDescarga();
            };
            #region txtRfcEmisor
            // Supplier RFC lookup for the Recibidos tab; the chosen text is sent as rfcEmisor.
            this.txtRfcEmisor.CajaTexto_KeyDown += new System.EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key,
                 typeof(Proveedor), this.txtRfcEmisor, false, null, "Rfc", 0, "", false, "", "", null, ""));

            #endregion

            // Keeps the received-date range in order. Leaving the start field fills an empty end
            // date, and pulls the end date forward when the start is later; a start on day 10 with
            // an end on day 5 moves the end to day 10.
            txtFechaInicioRecibido.LostFocus += new RoutedEventHandler((s, a) =>
            {
                if (txtFechaFinalRecibido.Fecha == null)
                    txtFechaFinalRecibido.Fecha = txtFechaInicioRecibido.Fecha;
                
                if ((txtFechaInicioRecibido.Fecha != null && txtFechaFinalRecibido.Fecha != null) && (txtFechaInicioRecibido.Fecha.Value > txtFechaFinalRecibido.Fecha.Value))
                {
                    txtFechaFinalRecibido.Fecha = txtFechaInicioRecibido.Fecha;

                }
            });
            // Mirror rule: an end date earlier than the start date pulls the start back to match
            // it.
            txtFechaFinalRecibido.LostFocus += new RoutedEventHandler((s, a) =>
            {
                if ((txtFechaFinalRecibido.Fecha != null) && (txtFechaInicioRecibido.Fecha != null && txtFechaFinalRecibido.Fecha.Value < txtFechaInicioRecibido.Fecha.Value))
                    txtFechaInicioRecibido.Fecha = txtFechaFinalRecibido.Fecha;
            });

        }
        /// <summary>
        /// Builds _listaEmpresaFiltrada from the filter text, resets the totals and the grid, shows
        /// the captcha panel and starts the first company. Tokens are comma-separated keys or
        /// inclusive ranges: "3,5-7" selects Clave 3, then 5, 6 and 7. Keys with no matching
        /// company are skipped, and a company already added is not added twice.
        /// </summary>
        private void ClicDescarga()
        {
            _listaEmpresaFiltrada = new ListaConsultaGenerica();
            if (!string.IsNullOrEmpty(this.txtFiltroEmpresa.Text))
            {
                string[] arrEmpresas = txtFiltroEmpresa.Text.Split(',');
                foreach (string strComa in arrEmpresas)
                {
                    // A token without a dash is compared with Clave exactly as typed, with no
                    // trimming.
                    if (strComa.IndexOf("-") == -1)
                    {
                        ConsultaGenerica emp = _listaEmpresa.Where(P => P.Clave == strComa).FirstOrDefault();
                        if (emp != null)
                        {
                            if (_listaEmpresaFiltrada.Where(P => P.Clave == emp.Clave).Count() == 0)
                                _listaEmpresaFiltrada.Add(emp);
                        }
                    }
                    else
                    {
                        // Both range bounds and every company's Clave are parsed with int.Parse,
                        // so a non-numeric bound or Clave throws FormatException here.
                        for (int i = int.Parse(strComa.Split('-')[0]); i <= int.Parse(strComa.Split('-')[1]); i++)
                        {
                            ConsultaGenerica emp = _listaEmpresa.Where(P => int.Parse(P.Clave) == i).FirstOrDefault();
                            if (emp != null)
                            {
                                if (_listaEmpresaFiltrada.Where(P => P.Clave == emp.Clave).Count() == 0)
                                    _listaEmpresaFiltrada.Add(emp);
                            }
                        }
                    }
                }
                // Stops with a warning only when the filter selects nothing. An empty filter skips
                // this whole block and uses the full list.
                if (_listaEmpresaFiltrada.Count == 0)
                {
                    string strMensaje = "No existen Empresas con el filtro indicado, verifique.";
                    CajaAlerta.Mostrar(strMensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { this.txtFiltroEmpresa.Foco(50); });
                    return;
                }
            }
            // Totals start from zero for each new run, and the grid is bound to a fresh list.
            enSAT = _proveedores = nosotros = descargados = erroresMaximo = erroresDatos = 0;
            ActualizarTotales();
            _listaDescarga = new ListaResumenDescarga();
            gridDetalle.FuenteDatos = (System.Collections.IEnumerable)_listaDescarga;
            bdrCaptcha.Visibility = System.Windows.Visibility.Visible;
            txtCaptcha.Foco(50);
            // The captcha panel is shown before the request starts, so the user can type as soon
            // as the image arrives.
            this.BuscarComprobantes();
        }

        /// <summary>
        /// Asks before cancelling. On accept, it tells the browser script to cancel the SAT session
        /// for _rfcActual and stops the progress text.
        /// </summary>
        void imgCerrarDescarga_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CajaAlerta.Mostrar("¿Está seguro de cancelar la descarga de XML's?, si estaba descargando de varias empresas se cancelará la descarga de las empresas pendientes.", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar,
                (s, a) =>
                {
                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                    {
                        // A large index makes the next BuscarComprobantes call take its
                        // end-of-list branch, as long as the list has 1000 companies or fewer.
                        _indiceActual = 1000;
                        System.Windows.Browser.HtmlPage.Window.Eval(string.Format("cancelar='true';"));
                        System.Windows.Browser.HtmlPage.Window.Eval(string.Format("cancelarDescargaSat(\"{0}\",\"{1}\")", VelleLio.Silverlight.Base.Tools.ServerUri(), this._rfcActual));
                        this._escribe = false;
                        lblCancelandoCaptcha.Text = "Espere un momento, estamos cancelando la descarga...";
                    }
                });

        }

        /// <summary>
        /// Asks the browser script for a new captcha image for the current RFC and shows the
        /// placeholder meanwhile. CaptchaCatcher then starts from a one-shot timer set to 4000.
        /// </summary>
        private void btnOtroCaptcha_Boton_Click(object sender, EventArgs e)
        {
            _asignoImagen = false;
            ColocarImagenVacia();
            System.Windows.Browser.HtmlPage.Window.Eval(string.Format("obtenerOtroCaptcha(\"{0}\",\"{1}\")", VelleLio.Silverlight.Base.Tools.ServerUri(), this._rfcActual));
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(4000, (s, a) => { CaptchaCatcher(); });

            txtCaptcha.Foco(50);
        }

        /// <summary>
        /// Raised when a run ends, after a request error alert is closed, and after a CIEC error
        /// opens the Empresas screen. The sender is null.
        /// </summary>
        public  event EventHandler TerminoDescargar;
        /// <summary>
        /// Cancels from the captcha panel. The button is disabled so the cancel runs once, and
        /// lblCancelandoCaptcha asks the user to wait.
        /// </summary>
        private void btnCancelarCaptcha_Boton_Click(object sender, EventArgs e)
        {
            ColocarImagenVacia();

            btnCancelarCaptcha.IsEnabled = false;
            System.Windows.Browser.HtmlPage.Window.Eval(string.Format("cancelar='true';"));
            System.Windows.Browser.HtmlPage.Window.Eval(string.Format("cancelarDescargaSat(\"{0}\",\"{1}\")", VelleLio.Silverlight.Base.Tools.ServerUri(), this._rfcActual));
            this._escribe = false;
            lblCancelandoCaptcha.Text = "Espere un momento, estamos cancelando la descarga...";
        }


        /// <summary>
        /// Asks the browser script to read the captcha for _rfcActual, then polls obtenerUrlCaptcha
        /// on a repeating timer, treating the value "a" as no image yet. When a non-empty Base64
        /// string arrives, the timer stops and the bytes become the captcha bitmap. A cancel also
        /// stops the timer but draws nothing.
        /// </summary>
        private  void CaptchaCatcher()
        {

            System.Windows.Browser.HtmlPage.Window.Eval(string.Format("leerCaptcha(\"{0}\",\"{1}\")", VelleLio.Silverlight.Base.Tools.ServerUri(), this._rfcActual));
            VelleLio.Silverlight.Base.Tools.Timer(1, (ss, aa) =>
            {
                string strCaptcha = System.Windows.Browser.HtmlPage.Window.Eval(string.Format("obtenerUrlCaptcha()", new object())).ToString().Replace("\r","");
                if (strCaptcha == "a")
                    strCaptcha = "";
                if (!string.IsNullOrEmpty(strCaptcha) || canceloDescarga)
                {
                    ((dynamic)ss).Stop();
                    if (canceloDescarga == true)
                        return;
                    byte[] imageBytes = System.Convert.FromBase64String(strCaptcha);
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(imageBytes, 0, imageBytes.Length))
                    {
                        BitmapImage b = new BitmapImage();
                        b.SetSource(ms);
                        imgCaptcha.Source = b;
                        imgCaptcha.UpdateLayout();
                    }

                    txtCaptcha.Foco(150);
                }
            });
        }

        private void btnCaptcha_Boton_Click(object sender, EventArgs e)
        {
            IngresarCaptcha();

        }

        /// <summary>
        /// Sends the typed captcha to the browser script together with the same _nombreArchivo sent
        /// in the search request. It then clears the box, the token and the image and hides the
        /// panel. An empty box only shows an alert.
        /// </summary>
        private void IngresarCaptcha()
        {
            if (string.IsNullOrEmpty(txtCaptcha.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el texto de la imagen.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            // Backslashes are escaped before quotes so the escape added for a quote is not
            // doubled. For example, a"b\ becomes a\"b\\ inside the JavaScript string literal.
            string strCaptchaTexto = txtCaptcha.Text.Replace("\\", "\\\\").Replace("\"", "\\\"");
            System.Windows.Browser.HtmlPage.Window.Eval(string.Format("escribirCaptcha(\"{0}\",\"{1}\",\"{2}\")", strCaptchaTexto, VelleLio.Silverlight.Base.Tools.ServerUri(), _nombreArchivo));
            
            txtCaptcha.Text = "";
            _nombreArchivo = "";
            ColocarImagenVacia();
            bdrCaptcha.Visibility = Visibility.Collapsed;
        }

      

        /// <summary>
        /// Clears the captcha held by the browser script and shows the bundled placeholder image.
        /// </summary>
        private void ColocarImagenVacia()
        {
            System.Windows.Browser.HtmlPage.Window.Eval(string.Format("clearUrlCaptcha()", new object()));
            ImageSource img = new System.Windows.Media.Imaging.BitmapImage()
            {
                UriSource = new Uri("/SuperADMINISTRADOR.UI;component/Content/css/CaptchaVacia.jpg", UriKind.Relative)
            };
            imgCaptcha.Source = img;
            imgCaptcha.UpdateLayout();
        }

        /// <summary>
        /// Cancel from the progress panel. It makes the same script calls as the captcha cancel,
        /// but the wait message goes to lblmensaje.
        /// </summary>
        private void btnCancelarDescarga_Boton_Click(object sender, EventArgs e)
        {
            btnCancelarDescarga.IsEnabled = false;
            System.Windows.Browser.HtmlPage.Window.Eval(string.Format("cancelar='true';"));
            System.Windows.Browser.HtmlPage.Window.Eval(string.Format("cancelarDescargaSat(\"{0}\",\"{1}\")", VelleLio.Silverlight.Base.Tools.ServerUri(), this._rfcActual));
            this._escribe = false;
            lblmensaje.Text = "Espere un momento, estamos cancelando la descarga...";
        }
        /// <summary>
        /// The grid passes an object array as sender: element 3 is the cell TextBlock and element 4
        /// is its ResumenDescarga row. RFC header rows are bold italic. Other rows are set back to
        /// normal explicitly, so the style depends only on the row being drawn.
        /// </summary>
        void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
            TextBlock txt = (TextBlock)((object[])sender)[3];
            ResumenDescarga emp = (ResumenDescarga)((object[])sender)[4];
            if (emp.EsRFC)
            {
                txt.FontStyle = FontStyles.Italic;
                txt.FontWeight = FontWeights.Bold;
            }
            else
            {
                txt.FontStyle = FontStyles.Normal;
                txt.FontWeight = FontWeights.Normal;
            }
        }

        /// <summary>
        /// Closes the totals panel, re-enables the search inputs and zeroes the counters.
        /// _proveedores and the grid rows are left unchanged.
        /// </summary>
        void btnCerrarTotales_Boton_Click(object sender, EventArgs e)
        {
            bdrBuscando.Visibility = Visibility.Collapsed;
            this.tabEmitidosRecibidos.IsEnabled = this.txtFiltroEmpresa.IsEnabled = this.txtFechaInicio.IsEnabled =
                this.btnBuscar.IsEnabled = this.txtFechaFin.IsEnabled = true;
            this.enSAT = 0;
            this.nosotros = 0;
            this.descargados = 0;
            this.erroresMaximo = 0;
            this.erroresDatos = 0;
        }
        /// <summary>
        /// Moving forward from the CIEC box goes on to search only when a CIEC is present;
        /// otherwise an alert returns focus to the box.
        /// </summary>
        void txtCIEC_OnControlAdelante(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtCIEC.Text))
                CajaAlerta.Mostrar("La Empresa no tiene instalada la Clave CIEC, la cual es necesaria para conectarse al SAT.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>{this.txtCIEC.Foco(200);});
            else
                this.btnBuscar.Foco();
        }

        /// <summary>
        /// Focuses the start date of the selected tab. The supplier-threshold label is visible only
        /// on tab 1, Recibidos.
        /// </summary>
        void tabEmitidosRecibidos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (tabEmitidosRecibidos.SelectedIndex)
            {
                case 0:
                    txtFechaInicio.Foco(250);
                    break;
                case 1:
                    txtFechaInicioRecibido.Foco(250);
                    break;
            }
            this.lblDescargarProveedores.Visibility = tabEmitidosRecibidos.SelectedIndex == 1 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// The first focus and the label visibility follow Tipo: 2 selects the received-tab fields,
        /// and any other value the issued ones.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (Tipo == 2)
            {
                txtFechaInicioRecibido.Foco(500);
            }
            else
            {
                txtFechaInicio.Foco(250);
            }
            this.lblDescargarProveedores.Visibility = Tipo == 2 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        #endregion

        /// <summary>
        /// Loads the company list asynchronously. Each entry supplies Clave for filtering, Extra as
        /// the RFC and Id as the company id.
        /// </summary>
        private void ObtenerEmpresas()
        {
            new AjaxRequest()
            {
                Uri = "configuracion/ObtenerEmpresas",
                AjaxResponse = (s, a) =>
                {
                    _listaEmpresa = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                }
            }.Request();
        }

        public void EnviarFocoPrimerControl()
        {
            this.txtFiltroEmpresa.Foco(50);
        }
       
        /// <summary>
        /// Loads the search configuration. When supplier download is on, the label shows the amount
        /// threshold, for example 5000 as 5,000.00 with comma grouping. On error, Configuracion
        /// stays null.
        /// </summary>
        private void ObtenerConfiguracion()
        {
            AjaxRequest ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "Fiscal/ObtenerBusquedaComprobantesConfiguracion";
            ajaxRequest.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    this.Configuracion = (BusquedaComprobantesConfiguracion)JsonManager.ConvertJsonToObject(typeof(BusquedaComprobantesConfiguracion), a.Result);
                    if (this.Configuracion.DescargarProveedores)
                    {
                        this.lblDescargarProveedores.Text = "Se guardarán los proveedores en automático cuando el CFDI sea mayor o igual a: " + this.Configuracion.ImporteDescargar.ToString("#,##0.00");
                    }
                }


            };
            ajaxRequest.Request();
        }

        /// <summary>
        /// Puts today's date in all four date fields and fills the CFDI type combo with Facturas
        /// (1) and Nóminas (2), defaulting to 1. The chosen id is sent as tipoCFDI.
        /// </summary>
        private void CargarCombo()
        {
            this.txtFechaInicio.Text = DateTime.Today.ToString("dd/MM/yyyy");
            this.txtFechaFin.Text = DateTime.Today.ToString("dd/MM/yyyy");
            this.txtFechaInicioRecibido.Text = DateTime.Today.ToString("dd/MM/yyyy");
            this.txtFechaFinalRecibido.Text = DateTime.Today.ToString("dd/MM/yyyy");
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "1", Nombre = "Facturas", ClaveNombre = "Facturas" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "2", Nombre = "Nóminas", ClaveNombre = "Nóminas" });
            this.cboTipo.ItemsSource = lista;
            this.cboTipo.SelectedId = 1;
        }

        /// <summary>
        /// Opens a new socket reader for the upper-cased RFC and handles each message, which
        /// arrives as sender. While the captcha panel is hidden, a message containing |FINDESCARGA
        /// ends a single-company run, and ultimalectura|value updates the last-read label. Other
        /// non-empty messages become the progress text while _escribe is true, and a purely numeric
        /// message also hides the captcha panel.
        /// </summary>
        private  void LeerSocket(string rfcActual)
        {
            socket = new SocketService();
            socket.IniciarLecturaSocket(rfcActual.ToUpper(), (sender, a) =>
            {
                if (bdrCaptcha.Visibility == System.Windows.Visibility.Collapsed)
                {
                    // Line breaks are removed before looking for the marker. The check needs a
                    // pending request and no earlier end message, and clearing _ajaxRequest makes
                    // the HTTP response handler return early for this run.
                    if (sender.ToString().Replace("\r\n", "").IndexOf("|FINDESCARGA") != -1 && !_esTodasEmpresas && !mensajeFinDescarga && this._ajaxRequest != null)
                    {
                        mensajeFinDescarga = true;
                        this._ajaxRequest = null;
                        this.btnCancelarDescarga.IsEnabled = false;
                        this.socket.DetenerSocket();
                        _buscando = false;
                        _listaDescarga.Clear();
                        
                        // Supplier registration runs before FinalizarDescarga, so its count is
                        // included in the totals row.
                        ObtenerProveedoresCFDI(
                            this._idEmpresaActual,
                            (ss, aa) =>
                            {
                                 FinalizarDescarga(sender.ToString().Trim());
                            }
                        );
                        return;
                    }
                    else if (sender.ToString().StartsWith("ultimalectura|"))
                    {
                        // For example, "ultimalectura|abc" shows "Última lectura: abc".
                        lblUltimo.Text = "Última lectura: " + sender.ToString().Split('|')[1];
                        return;
                    }
                }
                // After a cancel or the end of a run, any remaining messages are ignored.
                if (!this._escribe)
                    return;
                if (!string.IsNullOrEmpty(sender.ToString()))
                {
                    try
                    {
                        string strMensaje = sender.ToString();
                        int intNumero = 0;
                        if (int.TryParse(strMensaje, out intNumero))
                            bdrCaptcha.Visibility = System.Windows.Visibility.Collapsed;
                        // When a UUID filter is set, the progress text names that UUID instead of
                        // showing the raw message.
                        string strBusqueda = this.tabEmitidosRecibidos.SelectedIndex == 0 ? this.txtUUIDemitido.Text : this.txtUUIDrecibido.Text;
                        if (string.IsNullOrEmpty(strBusqueda))
                            lblmensaje.Text = strMensaje;
                        else
                            lblmensaje.Text = "Buscando UUID: " + strBusqueda;
                    }
                    catch { }
                }
            });
        }

        /// <summary>
        /// Builds the panel caption in the form "Emitidos del dd/MM/yyyy al dd/MM/yyyy" from the
        /// active tab's dates. Both dates must be set, because .Value is read.
        /// </summary>
        private string ObtenerFiltrosDescarga()
        {
            string strFiltros = "";
            strFiltros = tabEmitidosRecibidos.SelectedIndex == 0 ? "Emitidos " : "Recibidos ";

            strFiltros = strFiltros + "del " + (tabEmitidosRecibidos.SelectedIndex == 0 ? this.txtFechaInicio.Fecha.Value.ToString("dd/MM/yyyy") + " al " + txtFechaFin.Fecha.Value.ToString("dd/MM/yyyy") :
                this.txtFechaInicioRecibido.Fecha.Value.ToString("dd/MM/yyyy") + " al " + txtFechaFinalRecibido.Fecha.Value.ToString("dd/MM/yyyy"));
            return strFiltros;
        }

        /// <summary>
        /// Writes the totals labels. The "#,##" format turns 0 into an empty string, so each label
        /// falls back to "0". For example, rfcs 2 with numeroRfcs 5 shows "2 de 5", and 1234 shows
        /// 1,234 under a culture with comma grouping.
        /// </summary>
        private void ActualizarTotales(int rfcs = 0, int numeroRfcs = 0)
        {
            lblRfcsDescargados.Text = (rfcs.ToString("#,##") == "" ? "0" : rfcs.ToString("#,##")) + " de " + numeroRfcs;
            lblSAT.Text = enSAT.ToString("#,##") == "" ? "0" : enSAT.ToString("#,##");
            lblNosotros.Text = nosotros.ToString("#,##") == "" ? "0" : nosotros.ToString("#,##");
            lblDescargados.Text = descargados.ToString("#,##") == "" ? "0" : descargados.ToString("#,##");
            lblProveedoresValue.Text = _proveedores.ToString("#,##") == "" ? "0" : _proveedores.ToString("#,##");
        }

        /// <summary>
        /// Processes the company at _indiceActual and is called again from the response handler for
        /// the next one. _buscando rejects overlapping calls, and each validation alert clears it
        /// only when the alert is closed.
        /// </summary>
        private  void BuscarComprobantes()
        {
            
            if (_buscando)
                return;
            _buscando = true;
            _esTodasEmpresas = false;
            btnCerrarTotales.IsEnabled = false;
            // An empty filter walks _listaEmpresa, otherwise _listaEmpresaFiltrada. Both branches
            // set _esTodasEmpresas to true, and the response handler reads that value.
            if (string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                _esTodasEmpresas = true;
                // End of the list: the totals show the full count, the index returns to 0 for the
                // next run, the grid list is replaced and TerminoDescargar is raised. With 3
                // companies, this runs when _indiceActual reaches 3.
                if (_indiceActual >= _listaEmpresa.Count)
                {
                    _escribe = false;
                    
                    ActualizarTotales(_indiceActual, _listaEmpresa.Count);
                    _buscando = false;
                    btnCerrarTotales.IsEnabled = true;
                    btnCerrarTotales.Foco();
                    this._indiceActual = 0;
                    _listaDescarga = new ListaResumenDescarga();
                    this.TerminoDescargar(null, new EventArgs());
                    tabEmitidosRecibidos.IsEnabled = this.txtFiltroEmpresa.IsEnabled = true;
                    bdrCaptcha.Visibility = System.Windows.Visibility.Collapsed;
                    mensajeFinDescarga = false;
                    lblmensaje.Text  = "*** FIN DE LA DESCARGA REVISE LOS TOTALES ***";
                    return;
                }
                ActualizarTotales(_indiceActual, _listaEmpresa.Count);
                // Extra holds the RFC used for the caption, the script calls and the socket.
                _rfcActual = _listaEmpresa[_indiceActual].Extra;
                txtFiltrosDescarga.Text = ObtenerFiltrosDescarga() + " para " + _rfcActual;
                lblmensaje.Text = "Conectando con el SAT";
                _idEmpresaActual = _listaEmpresa[_indiceActual].Id;
            }
            else
            {
                _esTodasEmpresas = true;
                if (_indiceActual >= _listaEmpresaFiltrada.Count)
                {
                    _escribe = false;
                    
                    ActualizarTotales(_indiceActual, _listaEmpresaFiltrada.Count);
                    _buscando = false;
                    btnCerrarTotales.IsEnabled = true;
                    btnCerrarTotales.Foco();
                    this._indiceActual = 0;
                    _listaDescarga = new ListaResumenDescarga();
                    this.TerminoDescargar(null, new EventArgs());
                    tabEmitidosRecibidos.IsEnabled = this.txtFiltroEmpresa.IsEnabled = true;
                    bdrCaptcha.Visibility = System.Windows.Visibility.Collapsed;
                    mensajeFinDescarga = false;
                    lblmensaje.Text = "*** FIN DE LA DESCARGA REVISE LOS TOTALES ***";
                    return;
                }
                ActualizarTotales(_indiceActual, _listaEmpresaFiltrada.Count);
                _rfcActual = _listaEmpresaFiltrada[_indiceActual].Extra;
                txtFiltrosDescarga.Text = ObtenerFiltrosDescarga() + " para " + _rfcActual;
                lblmensaje.Text = "Conectando con el SAT";
                _idEmpresaActual = _listaEmpresaFiltrada[_indiceActual].Id;
            }
            

            // Date checks for the active tab. A start date after the end date is pulled back to
            // it, and a start date later than today stops the search with an alert.
            if (tabEmitidosRecibidos.SelectedIndex == 0)
            {
                if (string.IsNullOrEmpty(this.txtFechaInicio.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha inicial.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { 
                        this.txtFechaInicio.Foco(100);
                        _buscando = false;
                    });
                    return;
                }
                else if (string.IsNullOrEmpty(this.txtFechaFin.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => 
                    {
                        this.txtFechaFin.Foco(100);
                        _buscando = false;
                    });
                    return;
                }
                else
                {
                    // A type id of 0 is replaced by 1 (Facturas) before the request is sent.
                    if (this.cboTipo.SelectedId == 0)
                        this.cboTipo.SelectedId = 1;
                    if (this.txtFechaFin.Fecha.Value < this.txtFechaInicio.Fecha.Value)
                        txtFechaInicio.Fecha = txtFechaFin.Fecha;
                    if (txtFechaInicio.Fecha.Value > DateTime.Today)
                    {
                        CajaAlerta.Mostrar("La fecha indicada es mayor a la fecha actual, no se encontrarán XML's, cambie la fecha de descarga.", enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.txtFechaInicio.Foco(100); _buscando = false; });
                        return;
                    }
                }
            }
            if (tabEmitidosRecibidos.SelectedIndex == 1)
            {
                if (string.IsNullOrEmpty(this.txtFechaInicioRecibido.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha inicial.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => 
                    { this.txtFechaInicioRecibido.Foco(100); _buscando = false; });
                    return;
                }
                else if (string.IsNullOrEmpty(this.txtFechaFinalRecibido.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.txtFechaFinalRecibido.Foco(100); _buscando = false; });
                    return;
                }
                else
                {
                    if (this.txtFechaFinalRecibido.Fecha.Value < this.txtFechaInicioRecibido.Fecha.Value)
                        txtFechaInicioRecibido.Fecha = txtFechaFinalRecibido.Fecha;
                    if (txtFechaInicioRecibido.Fecha.Value > DateTime.Today)
                    {
                        CajaAlerta.Mostrar("La fecha indicada es mayor a la fecha actual, no se encontrarán XML's, cambie la fecha de descarga.", enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.Aceptar, (s, a) => { this.txtFechaInicioRecibido.Foco(100); _buscando = false; });
                        return;
                    }
                }
            }
            // The CIEC is sent only when its box is visible; a hidden box is cleared so no earlier
            // key is left in it.
            string strCIEC = "";
            if (this.txtCIEC.Visibility == System.Windows.Visibility.Visible)
                strCIEC = this.txtCIEC.Text;
            else
                this.txtCIEC.Text = "";
            // Inputs stay locked until the totals panel is closed or an error re-enables them.
            this.tabEmitidosRecibidos.IsEnabled = this.txtFiltroEmpresa.IsEnabled = this.btnBuscar.IsEnabled = false;
            this.bdrBuscando.Visibility = System.Windows.Visibility.Visible;
            btnCancelarDescarga.IsEnabled = true;
            mensajeFinDescarga = false;
            // The socket starts before the request, so progress messages for this RFC are shown
            // while the request runs.
            this.LeerSocket(_rfcActual);
            // A new tick-based token ties this request to the captcha answer that IngresarCaptcha
            // sends later.
            _nombreArchivo = DateTime.Now.Ticks.ToString();
            bdrCaptcha.Visibility = System.Windows.Visibility.Visible;
            btnCancelarCaptcha.IsEnabled = true;
            lblCancelandoCaptcha.Text = "";
            txtCaptcha.Foco(50);
            _escribe = true;
            // Request parameters: tipo is the tab index plus 1 (1 issued, 2 received),
            // sobrescribirXML is sent as 1 or 0, year, month and day are sent as 0, and the date
            // range comes from the active tab's text fields.
            this._ajaxRequest = new AjaxRequest()
            {
                Uri = "Fiscal/BuscarComprobantesSAT",
                Params =
                new Dictionary<string, object>{
                {"fechainicio", tabEmitidosRecibidos.SelectedIndex == 0 ? this.txtFechaInicio.Text : this.txtFechaInicioRecibido.Text},
                {"fechaFin",tabEmitidosRecibidos.SelectedIndex == 0 ? this.txtFechaFin.Text : this.txtFechaFinalRecibido.Text},
                {"idEmpresa",this._idEmpresaActual},{"validarEstado",chkValidar.IsChecked},
                {"tipo",tabEmitidosRecibidos.SelectedIndex+1},
                {"anio",0},{"mes",0},
                {"dia",0},
                {"rfcEmisor",this.txtRfcEmisor.Text},
                {"tipoCFDI",this.cboTipo.SelectedId},
                {"ciec",strCIEC},
                {"nombreArchivo",_nombreArchivo},
                {"sobrescribirXML",(this.chkSobrescribirXML.IsChecked? 1 :0)},
                {"uuid",tabEmitidosRecibidos.SelectedIndex == 0 ? this.txtUUIDemitido.Text : this.txtUUIDrecibido.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    // When this company's response arrives, the script's cancel flag is reset for
                    // the next company and the captcha is blanked.
                    _asignoImagen = false;
                    System.Windows.Browser.HtmlPage.Window.Eval(string.Format("cancelar='false';", new object())).ToString();
                    System.Windows.Browser.HtmlPage.Window.Eval(string.Format("FinalizarLecturaCancelar();", new object()));
                    ColocarImagenVacia();

                    // If the socket end marker has already finished a single-company run, this
                    // response is ignored.
                    if (this._ajaxRequest == null && !this._esTodasEmpresas)
                        return;
                    this._ajaxRequest = null;

                    this.btnCancelarDescarga.IsEnabled = false;
                    this.socket.DetenerSocket();
                    _buscando = false;
                    if (this._esTodasEmpresas)
                    {
                        // A wrong-captcha error retries the same company: _indiceActual is left
                        // unchanged and BuscarComprobantes runs after the alert closes.
                        if (a.Result.ToString().IndexOf("ERROR|") != -1)
                        {
                            if (a.Result.Split('|')[1] == "El captcha proporcionado no es correcto, intente de nuevo")
                            {
                                this.btnCerrarTotales.IsEnabled = this.btnBuscar.IsEnabled = true;
                                this.bdrBuscando.Visibility = System.Windows.Visibility.Collapsed;
                                this.tabEmitidosRecibidos.IsEnabled = this.txtFiltroEmpresa.IsEnabled = this.txtFechaInicio.IsEnabled = this.txtFechaFin.IsEnabled = true;
                                
                                CajaAlerta.Mostrar(a.Result.Split('|')[1], enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        	{                        	
                        		BuscarComprobantes();                        		
                        	});
                                return;
                            }
                        }
                        // A successful result is pipe-separated counts. For example,
                        // "120|80|40|0|0" adds 120 to enSAT, 80 to nosotros and 40 to descargados,
                        // and shows five rows; only the first three values go into the running
                        // totals. Other ERROR| results, or anything else that fails to parse,
                        // reach the catch and show zeros.
                        this._listaDescarga.Add(new ResumenDescarga() { EsRFC = true, Texto = "RFC: " + _rfcActual });
                        try
                        {
                            this.enSAT += int.Parse(a.Result.Split('|')[0]);
                            this.nosotros += int.Parse(a.Result.Split('|')[1]);
                            this.descargados += int.Parse(a.Result.Split('|')[2]);
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en SAT:", Numero = string.IsNullOrEmpty(int.Parse(a.Result.Split('|')[0]).ToString("#,##")) ? "0" : int.Parse(a.Result.Split('|')[0]).ToString("#,##") });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en Nosotros:", Numero = string.IsNullOrEmpty(int.Parse(a.Result.Split('|')[1]).ToString("#,##")) ? "0" : int.Parse(a.Result.Split('|')[1]).ToString("#,##") });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Descargados:", Numero = string.IsNullOrEmpty(int.Parse(a.Result.Split('|')[2]).ToString("#,##")) ? "0" : int.Parse(a.Result.Split('|')[2]).ToString("#,##") });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Error máxima descargas:", Numero = string.IsNullOrEmpty(int.Parse(a.Result.Split('|')[3]).ToString("#,##")) ? "0" : int.Parse(a.Result.Split('|')[3]).ToString("#,##") });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Error del SAT:", Numero = string.IsNullOrEmpty(int.Parse(a.Result.Split('|')[4]).ToString("#,##")) ? "0" : int.Parse(a.Result.Split('|')[4]).ToString("#,##") });
                        }
                        catch
                        {
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en SAT:", Numero = "0" });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en Nosotros:", Numero = "0"});
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Descargados:", Numero = "0" });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Error máxima descargas:", Numero = "0" });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Error del SAT:", Numero = "0" });
                        }
                        // After this company's suppliers are handled, a supplier row and a blank
                        // separator row are added, the grid is rebound, the last row is selected
                        // and the loop moves to the next company. With supplier registration off,
                        // the sender is null and Convert.ToInt32 gives 0.
                        ObtenerProveedoresCFDI(this._idEmpresaActual, (ss, aa) => 
                        {
                            int intProveedores = Convert.ToInt32(ss);
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Alta de Proveedores:", Numero = intProveedores.ToString("#,##0") });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "", Numero = "" });
                            gridDetalle.FuenteDatos = (System.Collections.IEnumerable)_listaDescarga;
                            _indiceActual++;
                            gridDetalle.SeleccionarRenglon(gridDetalle.ObtenerTotalRegistros());
                            BuscarComprobantes();
                        });
                        
                        return;
                    }
                    // The single-company path starts here: an error shows an alert and ends the
                    // run, and success goes to FinalizarDescarga.
                    this.tabEmitidosRecibidos.IsEnabled = this.txtFiltroEmpresa.IsEnabled = true;

                    if (a.Result.ToString().IndexOf("ERROR|") != -1)
                    {
                        this.btnCerrarTotales.IsEnabled = this.btnBuscar.IsEnabled = true;
                        this.bdrBuscando.Visibility = System.Windows.Visibility.Collapsed;
                        this.tabEmitidosRecibidos.IsEnabled = this.txtFiltroEmpresa.IsEnabled = this.txtFechaInicio.IsEnabled = this.txtFechaFin.IsEnabled = true;
                        // A wrong RFC or CIEC error opens the Empresas screen on the current
                        // company, then ends the run.
                        if (a.Result.Split('|')[1] == "El RFC o la Contraseña (CIEC) no es correcta, verifique.")
                        {
                            string strMensaje = a.Result.Split('|')[1];
                            CajaAlerta.Mostrar(strMensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                {
                                    this.PaginaPrincipal.AbrirPantalla("Empresas", null, null, "", false, true, null, 0, 1, true, this._idEmpresaActual);
                                    TerminoDescargar(null, new EventArgs());

                                });
                            return;
                            
                        }
                        string strMensajeError = a.Result.Split('|')[1];
                        CajaAlerta.Mostrar(strMensajeError, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { TerminoDescargar(null, new EventArgs()); });
                        return;
                    }
                    
                    // Suppliers are registered before FinalizarDescarga builds the totals.
                    int intIdEmpresa = _idEmpresaActual;
                    ObtenerProveedoresCFDI(intIdEmpresa, (ss, aa) => 
                    {
                        FinalizarDescarga(a.Result);
                    });
                                       

                   
                }
            };
            // Transport failures show an alert unless a cancel flagged them, and the flag is reset
            // either way.
            _ajaxRequest.AjaxResponseError += new EventHandler((s, a) =>
            {
                if (!canceloDescarga)
                    CajaAlerta.Mostrar("La descarga se interrumpió, porfavor intente de nuevo.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                canceloDescarga = false;
            });

            // Captcha polling starts before the request is sent, because the response carries the
            // final counts, while the captcha has to be answered while the request is still
            // pending.
            CaptchaCatcher();
            _ajaxRequest.Request();
        }

        /// <summary>
        /// When DescargarProveedores is on, registers suppliers from received CFDIs at or above the
        /// configured amount, adds the count to _proveedores and passes it to callback as sender.
        /// Otherwise it writes an empty file named by company id plus _nombreArchivoImporte, for
        /// example 7txt_importe_descarga, and calls back with a null sender. Configuracion must
        /// already be loaded.
        /// </summary>
        private void ObtenerProveedoresCFDI(int idEmpresa, EventHandler callback)
        {   
            if (this.Configuracion.DescargarProveedores)
            {
                lblmensaje.Text = "Guardando proveedores...";
                decimal importe = this.Configuracion.ImporteDescargar;
                int intIdEmpresa = idEmpresa;
                // The date range always comes from the Recibidos fields, in yyyyMMdd form,
                // whichever tab is active.
                string dtFechaInicial = txtFechaInicioRecibido.Fecha.Value.ToString("yyyyMMdd");
                string dtFechaFinal = txtFechaFinalRecibido.Fecha.Value.ToString("yyyyMMdd");
                decimal importeDecimal = importe;
                ServiciosProveedor.ObtenerProveedoresCFDI(intIdEmpresa, dtFechaInicial, dtFechaFinal, importeDecimal,
                                                              (ss, aa) =>
                                                              {
                                                                  int intProveedores = Convert.ToInt32(ss);
                                                                  _proveedores += intProveedores;
                                                                  callback(intProveedores, new EventArgs());
                                                              });
            }
            else
            {
                IsolatedStorage.GrabarArchivo("", idEmpresa + _nombreArchivoImporte);
                callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Ends a single-company run from a pipe-separated result. Fields 0 to 3 and field 5
        /// replace the counters rather than adding to them, so at least six fields are needed, or
        /// an exception is thrown before anything is shown. The RFC header, five counts and the
        /// supplier total are added to the grid, the totals labels show 1 of 1 and TerminoDescargar
        /// is raised.
        /// </summary>
        private void FinalizarDescarga(string a)
        {
            _escribe = false;
            this.enSAT = int.Parse(a.Split('|')[0]);
            this.nosotros = int.Parse(a.Split('|')[1]);
            this.descargados = int.Parse(a.Split('|')[2]);
            this.erroresMaximo = int.Parse(a.Split('|')[3]);
            this.erroresDatos = int.Parse(a.Split('|')[5]);
            
            this.btnCerrarTotales.IsEnabled = true;

            this._listaDescarga.Add(new ResumenDescarga() { EsRFC = true, Texto = "RFC: " + _rfcActual });
            this._listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en SAT:", Numero = string.IsNullOrEmpty(enSAT.ToString("#,##")) ? "0" : enSAT.ToString("#,##") });
            this._listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en No.sotros:", Numero = string.IsNullOrEmpty(nosotros.ToString("#,##")) ? "0" : nosotros.ToString("#,##") });
            this._listaDescarga.Add(new ResumenDescarga() { Texto = "Descargados:", Numero = string.IsNullOrEmpty(descargados.ToString("#,##")) ? "0" : descargados.ToString("#,##") });
            this._listaDescarga.Add(new ResumenDescarga() { Texto = "Error máxima descargas:", Numero = string.IsNullOrEmpty(erroresMaximo.ToString("#,##")) ? "0" : erroresMaximo.ToString("#,##") });
            this._listaDescarga.Add(new ResumenDescarga() { Texto = "Error del SAT:", Numero = string.IsNullOrEmpty(erroresDatos.ToString("#,##")) ? "0" : erroresDatos.ToString("#,##") });
            this._listaDescarga.Add(new ResumenDescarga() { Texto = "Alta de Proveedores:", Numero = _proveedores.ToString("#,##0") });
            gridDetalle.FuenteDatos = (System.Collections.IEnumerable)_listaDescarga;
            btnCerrarTotales.Foco();
            lblmensaje.Text  = "*** FIN DE LA DESCARGA REVISE LOS TOTALES ***";
            ActualizarTotales(1, 1);
            bdrCaptcha.Visibility = System.Windows.Visibility.Collapsed;
            this.TerminoDescargar(null, new EventArgs());
        }

        
    }
}
