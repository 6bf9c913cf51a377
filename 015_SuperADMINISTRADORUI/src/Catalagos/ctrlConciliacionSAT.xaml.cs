/*
 * Runs a reconciliation between a selected company and metadata downloaded from the SAT page for a
 * date range, with the user typing a captcha along the way. IniciarConciliacion validates the
 * inputs and stamps a file name from the current ticks. It then opens a socket listener, sends the
 * reconciliation request and enables captcha entry. Socket messages either update the progress
 * label or, on "imagen guardada", make AbrirImagen download that file's captcha image; the typed
 * text is handed to page script with the same file name. The request's response either reports an
 * error or delivers a Base64 JSON list that is appended to the grid.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.Net;
using SuperADMINISTRADOR.UI.Sockets;
using System.Windows.Threading;
using System;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlConciliacionSAT : UserControl
    {
        #region Propiedades

        /// <summary>
        /// Looks up the enclosing Principal on every access; LeerSocket reads the session id from
        /// it.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        #endregion
        /// <summary>
        /// Stopped and restarted only when another captcha is requested; stopping it also clears
        /// _asignoImagen.
        /// </summary>
        DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// Digits of DateTime.Now.Ticks set per run; the same name goes to the server, the page
        /// script and the captcha image URL. It is cleared once the captcha is submitted or
        /// cancelled.
        /// </summary>
        private string _nombreArchivo = "";
        /// <summary>
        /// Loaded can fire again when the control re-enters the tree, so this flag keeps handlers
        /// from being attached twice.
        /// </summary>
        bool _cargo;
        /// <summary>
        /// Holds only the latest run's rows, header included, which printing serializes; the grid
        /// may hold several runs.
        /// </summary>
        ListaResumenConciliacion _respuesta;
        public ctrlConciliacionSAT()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ctrlConciliacionSAT_Loaded);
        }

        #region Eventos

        /// <summary>
        /// Shows the packaged placeholder image so an old captcha never stays visible between runs.
        /// </summary>
        void ColocarImagenVacia()
        {
            BitmapImage bitmap = new BitmapImage();
            bitmap.UriSource = new Uri("/SuperADMINISTRADOR.UI;component/Content/css/CaptchaVacia.jpg", UriKind.Relative);
            imgCaptcha.Source = bitmap;
            imgCaptcha.UpdateLayout();
        }

        /// <summary>
        /// Blank input only raises an alert; the request stays pending.
        /// </summary>
        void IngresarCaptcha()
        {
            if (string.IsNullOrEmpty(txtCaptcha.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el texto de la imagen."
                    , enumTipoAlerta.Informacion
                    , enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            // Text is uppercased and passed with the server URI and file name so the page script
            // can tie it to the pending request.
            HtmlPage.Window.Invoke("escribirCaptchaMetaData", txtCaptcha.Text.ToUpper(), Tools.ServerUri(), _nombreArchivo);

            // Clearing the name and swapping the captcha panel for the progress panel keeps the
            // same captcha from being sent twice.
            txtCaptcha.Text = "";
            _nombreArchivo = "";
            ColocarImagenVacia();
            bdrProceso.Visibility = Visibility.Visible;
            bdrCaptcha.Visibility = Visibility.Collapsed;
        }


        void ctrlConciliacionSAT_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                #region Eventos Control

                file.TerminoSubirArchivos += new EventHandler(file_TerminoSubirArchivos);
                btnImportar.Boton_Click += new EventHandler(btnImportar_Boton_Click);

                btnExportar.Boton_Click += new EventHandler(btnExportar_Boton_Click);

                // Focus chain for keyboard navigation: company, start date, end date, then the
                // reconcile button.
                cboEmpresas.ControlSiguiente = txtFechaInicio;

                txtFechaInicio.ControlAnterior = cboEmpresas;
                txtFechaInicio.ControlSiguiente = txtFechaFinal;

                txtFechaFinal.ControlAnterior = txtFechaInicio;
                txtFechaFinal.ControlSiguiente = btnConciliar;

                btnConciliar.ControlAnterior = txtFechaFinal;

                btnCancelarCaptcha.Boton_Click += new EventHandler(btnCancelarCaptcha_Boton_Click);
                txtCaptcha.ControlSiguiente = btnCaptcha;
                btnCaptcha.ControlAnterior = txtCaptcha;
                // Moving forward from the captcha box submits, the same as pressing the button.
                txtCaptcha.OnControlAdelante += (s, a) => IngresarCaptcha();
                btnCaptcha.Boton_Click += new EventHandler(btnCaptcha_Boton_Click);
                btnConciliar.Boton_Click += new EventHandler(btnConciliar_Boton_Click);
                btnImprimirResumen.Boton_Click += new EventHandler(btnImprimirInconsistencias_Boton_Click);
                gridSA.AntesDibujarCelda += new EventHandler(gridSA_AntesDibujarCelda);
                // Marking the press handled stops it from reaching parent elements; the popup
                // opens on release.
                imgAyuda.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                // Captured by both lambdas below, so a second help window can't open until the
                // first one is closed.
                bool _abriendo = false;
                imgAyuda.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
                {
                    if (_abriendo)
                        return;
                    _abriendo = true;
                    PopupConciliacionSAT ventana = new PopupConciliacionSAT();
                    ventana.Closed += (ss, aa) => _abriendo = false;
                    ventana.Show();
                };
                #endregion
                _cargo = true;
                txtFechaInicio.Fecha = DateTime.Today;
                txtFechaFinal.Fecha = DateTime.Today;
                // Selected now, then again after the reload finishes, because the list of
                // companies may change.
                cboEmpresas.SelectedId = (int)cboEmpresas.ObtenerPrimerId();
                cboEmpresas.Recargar("", (s, a) =>
                {
                    cboEmpresas.SelectedId = (int)cboEmpresas.ObtenerPrimerId();
                    txtFechaInicio.Foco();
                });
            }
        }


        void file_TerminoSubirArchivos(object sender, EventArgs e)
        {
            btnImportar.IsEnabled = true;
        }

        /// <summary>
        /// Resends the request with the current file name; the busy indicator is cleared in the
        /// response.
        /// </summary>
        void btnImportar_Boton_Click(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            ProcesarPeticion();
        }

        void btnExportar_Boton_Click(object sender, EventArgs e)
        {
            gridSA.Exportar("exportacion");
        }

        /// <summary>
        /// Blocks repeated print clicks; it is reset only when the server replies.
        /// </summary>
        bool _imprimiendo;
        void btnImprimirInconsistencias_Boton_Click(object sender, EventArgs e)
        {
            if (_imprimiendo)
                return;
            _imprimiendo = true;
            ServiciosImpresionGenerica servicioFecha = new ServiciosImpresionGenerica();
            string fecha = servicioFecha.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFinal.Fecha, 0, false);
            busy.IsBusy = true;
            // The JSON of _respuesta is sent with every & written as _amp_ and every + as _mas_;
            // the company name comes from the current selection, not from the data.
            new AjaxRequest
            {
                Uri = "Fiscal/ImprimirResumenConciliacion",
                Params = new Dictionary<string, object>
                {
                    {"nombreEmpresa",((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre},
                    {"jsonmetadata",JsonManager.ConvertObjectToJSON(_respuesta).Replace("&","_amp_").Replace("+","_mas_")},
                    {"fecha",fecha},
                },
                AjaxResponse = (s, a) =>
                {
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
        }

        /// <summary>
        /// sender is an object array: [0] row, [1] column, [3] the cell's TextBlock, [4] the row's
        /// item. A row whose NombreEmpresa is set is a company header: its first cell merges 4
        /// columns in bold blue centered text, and its other cells are blanked. The merge flag is
        /// reset for every cell so ordinary rows are never merged.
        /// </summary>
        void gridSA_AntesDibujarCelda(object sender, EventArgs e)
        {
            int fila = (int)((object[])sender)[0];
            int columna = (int)((object[])sender)[1];
            ResumenConciliacion resumen = (ResumenConciliacion)((object[])sender)[4];
            gridSA.CumpleCondicionCombinarCelda = false;
            TextBlock text = (TextBlock)((object[])sender)[3];

            if (resumen != null)
            {
                if (!string.IsNullOrEmpty(resumen.NombreEmpresa) && columna == 0)
                {
                    gridSA.CumpleCondicionCombinarCelda = true;
                    gridSA.NumeroColumnasCombinar = 4;
                    text.FontWeight = FontWeights.Bold;
                    text.TextAlignment = TextAlignment.Center;
                    text.Foreground = new SolidColorBrush(Colors.Blue);
                    text.Text = resumen.NombreEmpresa;

                }
                else if (columna > 0 && !string.IsNullOrEmpty(resumen.NombreEmpresa))
                {
                    text.Text = "";
                }
            }
        }

        /// <summary>
        /// Only asks the page script to cancel and locks the captcha controls; the panels close
        /// when the pending request's response arrives.
        /// </summary>
        void btnCancelarCaptcha_Boton_Click(object sender, EventArgs e)
        {
            ColocarImagenVacia();
            HtmlPage.Window.Eval(string.Format("cancelarConciliacion(\"{0}\")", Tools.ServerUri()));
            txtCaptcha.Text = "";
            _nombreArchivo = "";
            btnCancelarCaptcha.IsEnabled = btnCaptcha.IsEnabled = txtCaptcha.IsEnabled = false;
            lblcaptcha.Text = "Cancelando solicitud, espere un momento...";
        }

        void btnCaptcha_Boton_Click(object sender, EventArgs e)
        {
            IngresarCaptcha();
        }

        SocketService socket;
        void btnConciliar_Boton_Click(object sender, EventArgs e)
        {
            IniciarConciliacion();
        }

        /// <summary>
        /// Checks company, start date and end date in that order; each failure focuses the missing
        /// field after the alert.
        /// </summary>
        void IniciarConciliacion()
        {
            if (cboEmpresas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa."
                    , enumTipoAlerta.Advertencia
                    , enumTipoSecuenciaBotones.Aceptar
                    , (s, a) => cboEmpresas.Foco());
                return;
            }
            if (string.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha inicio."
                    , enumTipoAlerta.Advertencia
                    , enumTipoSecuenciaBotones.Aceptar
                    , (s, a) => txtFechaInicio.Foco());
                return;
            }
            if (string.IsNullOrEmpty(txtFechaFinal.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha fin."
                    , enumTipoAlerta.Advertencia
                    , enumTipoSecuenciaBotones.Aceptar
                    , (s, a) => txtFechaFinal.Foco());
                return;
            }
            btnConciliar.IsEnabled = false;
            // Earlier results are hidden while the new run proceeds; they come back only on a
            // successful response.
            btnImprimirResumen.Visibility = gridSA.Visibility = fsInconsistencias.Visibility = lblSA.Visibility = Visibility.Collapsed;
            gridCaptcha.Visibility = bdrCaptcha.Visibility = Visibility.Visible;
            lblProceso.Text = "Espere un momento, estamos descargando la MetaData de la página del SAT";

            txtCaptcha.Foco(100);

            // Example: ticks 638000000000000000 names the image
            // ConciliacionXMLSAT/638000000000000000.jpg on the server.
            _nombreArchivo = DateTime.Now.Ticks.ToString();
            lblProceso.Text = "Espere un momento, estamos descargando la MetaData de la página del SAT";

            // The socket is opened before the request so it is already listening while the server
            // works; captcha entry is enabled last.
            LeerSocket();
            ProcesarPeticion();
            CaptchaCatcher();
        }

        /// <summary>
        /// Shared by the reconcile and import buttons; its response also tears down the socket and
        /// the captcha panels.
        /// </summary>
        void ProcesarPeticion()
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ConciliarSaConSAT",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa",cboEmpresas.SelectedId},
                    {"fechaInicio",txtFechaInicio.Fecha.Value.ToString("dd-MM-yyyy")},
                    {"fechaFin",txtFechaFinal.Fecha.Value.ToString("dd-MM-yyyy")},
                    {"nombreArchivo",_nombreArchivo},
                },
                AjaxResponse = (s, a) =>
                {
                    // Lets the next run's socket notice load a new captcha image.
                    _asignoImagen = false;
                    if (socket != null)
                        socket.DetenerSocket();

                    bdrCaptcha.Visibility = bdrProceso.Visibility = gridCaptcha.Visibility = Visibility.Collapsed;

                    busy.IsBusy = false;
                    btnConciliar.IsEnabled = true;
                    // Errors arrive as text containing ERROR with the message after the first '|'.
                    // If that message contains "captcha inco", in any case, closing the alert
                    // restarts the whole run with a new file name.
                    if (a.Result.IndexOf("ERROR") != -1)
                    {
                        string mensaje = a.Result.Split('|')[1];
                        CajaAlerta.Mostrar(mensaje
                            , enumTipoAlerta.Excepcion
                            , enumTipoSecuenciaBotones.Aceptar
                            , (ss, aa) =>
                            {
                                if (a.Result.Split('|')[1].ToLower().IndexOf("captcha inco") != -1)
                                {
                                    IniciarConciliacion();
                                }
                            });
                        btnImprimirResumen.Visibility = gridCaptcha.Visibility = bdrCaptcha.Visibility = Visibility.Collapsed;
                        return;
                    }

                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ColocarImagenVacia();
                        // The response body is Base64 text wrapping the JSON of the list.
                        var lista = (ListaResumenConciliacion)JsonManager.ConvertJsonToObject(typeof(ListaResumenConciliacion), VelleLio.Base.Security.EncryptionHelper.Base64Decode(a.Result));

                        // The grid's current list is read before the header row carrying the
                        // company name is put at index 0 of the new list.
                        ListaResumenConciliacion listaGrid = (ListaResumenConciliacion)gridSA.ObtenerListaDatos();
                        lista.Insert(0, new ResumenConciliacion { NombreEmpresa = cboEmpresas.SelectedItem.Nombre });

                        #region Exportacion
                        _respuesta = lista;
                        #endregion

                        // Runs accumulate. Example: the grid holds [HeaderA, a1, a2] and the new
                        // run returns [b1]. It becomes [HeaderB, b1] and is appended, giving
                        // [HeaderA, a1, a2, HeaderB, b1].
                        if (listaGrid != null)
                        {
                            lista = UnirLista(listaGrid, lista);
                        }

                        gridSA.FuenteDatos = lista;
                        btnImprimirResumen.Visibility = gridSA.Visibility = fsInconsistencias.Visibility = lblSA.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        ColocarImagenVacia();
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Appends lista2's items to lista1 in place and returns lista1 itself.
        /// </summary>
        ListaResumenConciliacion UnirLista(ListaResumenConciliacion lista1, ListaResumenConciliacion lista2)
        {
            foreach (ResumenConciliacion item in lista2)
            {
                lista1.Add(item);
            }
            return lista1;
        }

        /// <summary>
        /// A new SocketService is created per run, keyed by the session id; each message arrives as
        /// the sender's text.
        /// </summary>
        void LeerSocket()
        {
            socket = new SocketService();
            socket.IniciarLecturaSocket(PaginaPrincipal._datosConexion.SessionId, new EventHandler((object sender, EventArgs a) =>
            {
                if (sender.ToString().IndexOf("imagen guardada") != -1)
                {
                    AbrirImagen();
                }
                else
                {
                    lblProceso.Text = sender.ToString();
                }

            }));
        }

        /// <summary>
        /// Takes the first space-separated token of the company's Extra as ciec and asks the page
        /// script for a new captcha.
        /// </summary>
        void btnOtroCaptcha_Boton_Click(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedId > 0)
            {
                ConsultaGenerica cuenta = (ConsultaGenerica)cboEmpresas.SelectedItem;
                string ciec = cuenta.Extra.Split(' ')[0];
                if (timer.IsEnabled)
                {
                    timer.Stop();
                    _asignoImagen = false;
                }
                ColocarImagenVacia();
                HtmlPage.Window.Invoke("obtenerOtroCaptcha", Tools.ServerUri(), ciec);
                txtCaptcha.Foco();
                timer.Start();
            }
        }

        /// <summary>
        /// Re-enables captcha entry and its buttons, which a cancel leaves disabled.
        /// </summary>
        void CaptchaCatcher()
        {
            lblcaptcha.Text = "Por motivos de seguridad, ingrese el texto de la imagen y presione el botón Ingresar captcha";
            txtCaptcha.IsEnabled = true;
            txtCaptcha.Text = "";
            btnCaptcha.IsEnabled = btnCancelarCaptcha.IsEnabled = true;
        }
        /// <summary>
        /// Makes repeated "imagen guardada" notices load the image once per request.
        /// </summary>
        bool _asignoImagen;

        void AbrirImagen()
        {
            if (!_asignoImagen)
            {
                _asignoImagen = true;
                // Waits 3000 ms once before downloading the image.
                int milisegunosEspera = 3000;
                Tools.TimerUnaSolaVez(milisegunosEspera, (s, a) =>
                  {
                      WebClient webClient = new WebClient();

                      // Register for the OpenReadCompleted event.

                      webClient.OpenReadCompleted += new OpenReadCompletedEventHandler((ss, aa) =>
                      {
                          webClient = (WebClient)ss;
                          Stream strmReplyStream = aa.Result;
                          BitmapImage bitmapImage = new BitmapImage();
                          // Load the image and set it to the Image control
                          bitmapImage.SetSource(strmReplyStream);
                          imgCaptcha.Source = bitmapImage;
                          imgCaptcha.UpdateLayout();
                      });
                      // The ticks query string makes each request URL unique, so a cached image
                      // with the same name is not shown.
                      webClient.OpenReadAsync(new Uri(Tools.ServerUri() + "ConciliacionXMLSAT/" + _nombreArchivo + ".jpg?" + DateTime.Now.Ticks.ToString(), UriKind.Absolute));
                  });
            }
        }

        #endregion
    }
}
