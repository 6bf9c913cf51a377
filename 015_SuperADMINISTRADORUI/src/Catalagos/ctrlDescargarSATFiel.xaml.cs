/*
 * Runs a Silverlight page that asks the server to download CFDI XML files from the SAT for one
 * company, or for every company in the combo, and shows live progress and totals for each company.
 * When the page loads it wires up the controls and requests the company list and the search
 * configuration. The search button resets the counters and calls BuscarComprobantes, which checks
 * the dates, starts the socket reader and posts the download request. The socket handler shows
 * progress text and can end a single-company run when a message ends with "|FINDESCARGA";
 * otherwise the Ajax response ends it. In all-companies mode each response adds that company's
 * totals and calls BuscarComprobantes again with the next index. The shared flags _buscando,
 * _escribe, _ajaxRequest and mensajeFinDescarga stop the socket path and the Ajax path from both
 * finishing the same run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.ServiceModel;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;
using System.Windows.Threading;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Linq;
using SuperADMINISTRADOR.UI.Sockets;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    /// <summary>
    /// Ventana para descargar los XML del SAT
    /// </summary>
    public partial class ctrlDescargarSATFiel : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Set to the current tick count at the start of each search and sent as "nombreArchivo",
        /// so every run gets its own name.
        /// </summary>
        private string _nombreArchivo = "";
        /// <summary>
        /// Suffix joined to a company id to name the isolated-storage file that is emptied when
        /// automatic provider saving is off; for company 7 the file is "7txt_importe_descarga".
        /// </summary>
        private string _nombreArchivoImporte = "txt_importe_descarga";
        #region variables

        /// <summary>
        /// Holds the request that is in flight. Whichever of the socket end marker or the Ajax
        /// response handles a single-company finish first sets this to null, and the other then
        /// sees null and does nothing.
        /// </summary>
        private AjaxRequest _ajaxRequest;
        /// <summary>
        /// Makes sure the Loaded wiring runs once, so handlers are not attached twice if Loaded
        /// fires again.
        /// </summary>
        private bool _cargoPantalla = false;
        /// <summary>
        /// In RequestManager_FormComplete, 2 moves focus to the received-date fields and shows the
        /// provider label; any other value focuses the emitted start date.
        /// </summary>
        private int _tipo;
        /// <summary>
        /// This counter and the next three come from the pipe-separated result fields 0 to 3 and
        /// feed the "Existentes en SAT", "Existentes en Nosotros", "Descargados" and "Error máxima
        /// descargas" figures.
        /// </summary>
        private int enSAT = 0;
        private int nosotros = 0;
        private int descargados = 0;
        private int erroresMaximo = 0;
        private DispatcherTimer timer = new DispatcherTimer();
        public event EventHandler TerminoDescargar;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Text before the first space of the company's Extra value. It is used in the filter
        /// caption, in the summary header rows and in the JavaScript call cancelarDescargaSat.
        /// </summary>
        private string _rfcActual = "";
        /// <summary>
        /// When false, the socket handler stops writing progress text. Cancelling and finishing
        /// clear it, and each new request sets it again.
        /// </summary>
        private bool _escribe = true;
        /// <summary>
        /// Re-entry guard for BuscarComprobantes. Every validation exit clears it inside the alert
        /// callback, so the user can search again once the alert is closed.
        /// </summary>
        private bool _buscando;
        /// <summary>
        /// True when the company combo has id 0 selected, which the code treats as all companies.
        /// </summary>
        private bool _esTodasEmpresas;
        /// <summary>
        /// Position in the company list during an all-companies run. It moves forward only after a
        /// company's provider step completes and goes back to 0 when the list is exhausted.
        /// </summary>
        private int _indiceActual;
        private int _idEmpresaActual;

        /// <summary>
        /// Lista de resumen de conceptos
        /// </summary>
        private ListaResumenDescarga _listaDescarga;
        /// <summary>
        /// Sum of the providers saved during the current search across every company. It is reset
        /// only by the search button.
        /// </summary>
        private int _proveedores = 0;
        #endregion
        /// <summary>
        /// Filled asynchronously by ObtenerConfiguracion. ObtenerProveedoresCFDI reads
        /// ImporteDescargar and DescargarProveedores from it at the end of each download.
        /// </summary>
        public BusquedaComprobantesConfiguracion Configuracion
        {
            get { return _configuracion; }
            set { _configuracion = value; }
        }
        /// <summary>
        /// Obtiene la instancia a la ventana principal
        /// </summary>
        Home.Principal PaginaPrincipal
        { get { return (Home.Principal)(AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "")); } }

        /// <summary>
        /// Finds the enclosing PaginaBase ancestor of this control. Loaded subscribes to the
        /// FormComplete event of its RequestManager.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        { get { return (VelleLio.Silverlight.Controls.PaginaBase)(AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "")); } }
        /// <summary>
        /// Selects which date fields receive initial focus: 2 means the received tab.
        /// </summary>
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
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
        /// <summary>
        /// Constructor de la ventana
        /// </summary>
        public ctrlDescargarSATFiel()
        {

            // Necesario para admitir InitializeComponent llamadas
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
            // Most wiring waits for Loaded, because it uses the ancestor pages that PaginaBase and
            // PaginaPrincipal look up.
            this.Loaded += new RoutedEventHandler(PopupDescargaXMLSat_Loaded);
        }

        /// <summary>
        /// Evento que se lanza cuando INICIALIZAN por completo la ventana
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        void PopupDescargaXMLSat_Loaded(object sender, RoutedEventArgs e)
        {
            // Later Loaded events return here, so none of the handlers below are attached twice.
            if (_cargoPantalla)
                return;
            _cargoPantalla = true;

            cboTipo.ControlSiguiente = btnBuscar;
            // Backward navigation from the search button goes to the document-type combo on the
            // emitted tab and to the RFC filter on the received tab.
            btnBuscar.OnControlAtras += (s, a) =>
            {
                if (tabEmitidosRecibidos.SelectedIndex == 0)
                    cboTipo.Foco(50);
                else
                    txtRfcEmisor.Foco(50);
            };

            // Opens an external page in a new browser window through JavaScript evaluated in the
            // host page.
            lblRef.Hipervinculo_onClick += (s, a) => HtmlPage.Window.Eval("window.open('https://www.gob.mx/sat/prensa/com2018_043');");
            btnCerrar.Boton_Click += (s, a) =>
            {
                bdrMensaje.Visibility = Visibility.Collapsed;
            };
            // The grid shows ResumenDescarga rows, and AntesDibujarCelda renders the RFC header
            // rows in bold italic.
            gridDetalle.TipoEntidadCaptura = typeof(ResumenDescarga);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaResumenDescarga);
            gridDetalle.AntesDibujarCelda += gridDetalle_AntesDibujarCelda;
            ObtenerConfiguracion();
            cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
            // When the form finishes loading, focus goes to the start date that matches Tipo.
            PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
            tabEmitidosRecibidos.SelectionChanged += tabEmitidosRecibidos_SelectionChanged;
            CargarCombo();
            btnCerrarTotales.Boton_Click += new EventHandler(btnCerrarTotales_Boton_Click);
            txtCIEC.ControlAnterior = cboEmpresas;
            txtCIEC.OnControlAdelante += new EventHandler(txtCIEC_OnControlAdelante);
            btnCancelarDescarga.Boton_Click += btnCancelarDescarga_Boton_Click;
            chkSobrescribirXML.IsChecked = false;
            // A new search clears every counter, including _proveedores, and gives the grid a new
            // empty list before searching. _indiceActual is not touched here, because the
            // all-companies end path resets it.
            btnBuscar.Boton_Click += (s, a) =>
            {
                enSAT = _proveedores = nosotros = descargados = erroresMaximo = 0;
                ActualizarTotales(0, 0);
                _listaDescarga = new ListaResumenDescarga();
                gridDetalle.FuenteDatos = _listaDescarga;
                BuscarComprobantes();
            };
            // A single search helper serves every key press in the RFC filter box and searches
            // Proveedor by its "Rfc" field.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtRfcEmisor.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtRfcEmisor, false, null, "Rfc");
            };
            // Keeps the received range in order when the start loses focus: an empty end takes the
            // start, and an end earlier than the start is moved forward to it. For example, start
            // 10 and end 1 of the same month give end 10.
            txtFechaInicioRecibido.LostFocus += (s, a) =>
            {
                if (txtFechaFinalRecibido.Fecha == null)
                    txtFechaFinalRecibido.Fecha = txtFechaInicioRecibido.Fecha;
                if (txtFechaInicioRecibido.Fecha != null && txtFechaFinalRecibido.Fecha != null)
                {
                    if (txtFechaInicioRecibido.Fecha.Value > txtFechaFinalRecibido.Fecha.Value)
                        txtFechaFinalRecibido.Fecha = txtFechaInicioRecibido.Fecha;
                }
            };
            // On leaving the end date, a start that is later than the end is pulled back to the
            // end, so the range never inverts.
            txtFechaFinalRecibido.LostFocus += (s, a) =>
            {
                if (txtFechaFinalRecibido.Fecha != null)
                {
                    if (txtFechaInicioRecibido.Fecha != null)
                    {
                        if (txtFechaFinalRecibido.Fecha.Value < txtFechaInicioRecibido.Fecha.Value)
                            txtFechaInicioRecibido.Fecha = txtFechaFinalRecibido.Fecha;
                    }
                }
            };
            ObtenerEmpresas();
        }

        /// <summary>
        /// Obtiene las empresas que tiene asociadas el usuario
        /// </summary>
        private void ObtenerEmpresas(EventHandler cb = null)
        {
            // The busy indicator covers the list request and is cleared as soon as the response
            // arrives.
            busy_sat.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Configuracion/ObtenerListaEmpresas",
                AjaxResponse = (s, a) =>
                {
                    busy_sat.IsBusy = false;
                    ListaConsultaGenerica lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboEmpresas.ItemsSource = lista;
                    // The optional cb runs only when at least one company comes back. Without cb,
                    // focus goes to the company combo.
                    if (lista.Count > 0)
                    {
                        if (cb != null)
                            cb(null, new EventArgs());
                        else
                            cboEmpresas.Foco(150);
                    }
                    else
                    {
                        // An empty list means no company has an e.Firma, so the user is offered
                        // the Empresas screen, which opens only on "Sí".
                        CajaAlerta.Mostrar("No se encontró ninguna empresa que tenga capturada la e.Firma (antes FIEL). \n ¿desea dar de alta la e.Firma en este momento?", enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo,
                            (ss, aa) =>
                            {
                                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                {
                                    PaginaPrincipal.AbrirPantalla("Empresas");
                                }
                            }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Detener la descarga
        /// </summary>
        private void btnCancelarDescarga_Boton_Click(object sender, EventArgs e)
        {
            // Sets the host page's JavaScript variable cancelar to 'true' and stops progress text.
            // The response handler sets the variable back to 'false', and the next search enables
            // the button again.
            btnCancelarDescarga.IsEnabled = false;
            HtmlPage.Window.Eval("cancelar='true';");
            _escribe = false;
            lblmensaje.Text = "Espere un momento, estamos cancelando la descarga...";
        }

        void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
            // The sender is an object array: item 3 is the cell's TextBlock and item 4 is the
            // row's ResumenDescarga.
            TextBlock txtCelda = (TextBlock)((object[])sender)[3];
            ResumenDescarga resumenDescargaActual = (ResumenDescarga)((object[])sender)[4];
            // RFC header rows get bold italic. Every other row is set to normal on each draw, so
            // both properties are always assigned.
            if (resumenDescargaActual.EsRFC == true)
            {
                txtCelda.FontStyle = FontStyles.Italic;
                txtCelda.FontWeight = FontWeights.Bold;
            }
            else
            {
                txtCelda.FontStyle = FontStyles.Normal;
                txtCelda.FontWeight = FontWeights.Normal;
            }
        }

        void btnCerrarTotales_Boton_Click(object sender, EventArgs e)
        {
            // Closing the totals panel unlocks the inputs and clears the four download counters.
            // _proveedores stays as it is until the next search.
            bdrBuscando.Visibility = Visibility.Collapsed;
            cboEmpresas.IsEnabled = tabEmitidosRecibidos.IsEnabled = txtFechaInicio.IsEnabled = btnBuscar.IsEnabled = txtFechaFin.IsEnabled = cboEmpresas.IsEnabled = true;
            enSAT = nosotros = descargados = erroresMaximo = 0;
        }

        void txtCIEC_OnControlAdelante(object sender, EventArgs e)
        {
            // Moving forward from an empty CIEC box warns and returns focus to it; a filled box
            // moves on to the search button.
            if (string.IsNullOrEmpty(txtCIEC.Text))
            {
                CajaAlerta.Mostrar("La Empresa no tiene instalada la Clave CIEC, la cual es necesaria para conectarse al SAT.", enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtCIEC.Foco(200);
                });
            }
            else
            {
                btnBuscar.Foco(0);
            }
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboEmpresas.CancelarNavegacion = true;
            // Id 0 is the all-companies entry, so only a real company moves focus on to the date
            // of the active tab; otherwise the CIEC box and its label are hidden.
            if (cboEmpresas.SelectedId > 0)
            {
                ConsultaGenerica cg = (ConsultaGenerica)cboEmpresas.SelectedItem;
                if (tabEmitidosRecibidos.SelectedIndex == 0)
                    txtFechaInicio.Foco(100);
                else
                    txtFechaInicioRecibido.Foco(250);
            }
            else
            {
                txtCIEC.Visibility = System.Windows.Visibility.Collapsed;
                lblCiec.Visibility = Visibility.Collapsed;
            }


            // Focus is set again with no delay to the start date of the active tab.
            if (tabEmitidosRecibidos.SelectedIndex == 0)
                txtFechaInicio.Foco(0);
            else
                txtFechaInicioRecibido.Foco(0);
        }

        /// <summary>
        /// Cambio de Emitidos / Recibidos
        /// </summary>
        private void tabEmitidosRecibidos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (tabEmitidosRecibidos.SelectedIndex)
            {
                case 0: txtFechaInicio.Foco(250); break;
                case 1: txtFechaInicioRecibido.Foco(250); break;
            }
            // The automatic-provider label is shown only on the received tab.
            lblDescargarProveedores.Visibility = tabEmitidosRecibidos.SelectedIndex == 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Evento que se lanza cuando la carga por completo de la forma
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (Tipo == 2)
                txtFechaInicioRecibido.Foco(500);
            else
                txtFechaInicio.Foco(250);
            lblDescargarProveedores.Visibility = Tipo == 2 ? Visibility.Visible : Visibility.Collapsed;
        }

        public void EnviarFocoPrimerControl()
        {
            cboEmpresas.Foco(0);
        }

        /// <summary>
        /// The settings are applied only when the request returns no error; on error Configuracion
        /// keeps its earlier value.
        /// </summary>
        private void ObtenerConfiguracion()
        {
            new AjaxRequest
            {
                Uri = "Fiscal/ObtenerBusquedaComprobantesConfiguracion",
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {
                        Configuracion = (BusquedaComprobantesConfiguracion)JsonManager.ConvertJsonToObject(typeof(BusquedaComprobantesConfiguracion), a.Result);
                        // Shows the amount threshold with two decimals; for example, 1500 is shown
                        // as "1,500.00".
                        if (Configuracion.DescargarProveedores)
                            lblDescargarProveedores.Text = "Se guardarán los proveedores en automático cuando el CFDI sea mayor o igual a: " + Configuracion.ImporteDescargar.ToString("#,##0.00");
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Carga el combo de tipos de cfdi
        /// </summary>
        private void CargarCombo()
        {
            // All four date boxes start at today's date in dd/MM/yyyy format, so a search can run
            // without editing them.
            txtFechaInicio.Text = DateTime.Today.ToString("dd/MM/yyyy");
            txtFechaFin.Text = DateTime.Today.ToString("dd/MM/yyyy");
            txtFechaInicioRecibido.Text = DateTime.Today.ToString("dd/MM/yyyy");
            txtFechaFinalRecibido.Text = DateTime.Today.ToString("dd/MM/yyyy");
            ListaConsultaGenerica listaValores = new ListaConsultaGenerica();
            // Document types are sent as "tipoCFDI": 1 is invoices and 2 is payroll. The combo
            // defaults to 1.
            listaValores.Add(new ConsultaGenerica() { Id = 1, Clave = "1", Nombre = "Facturas", ClaveNombre = "Facturas" });
            listaValores.Add(new ConsultaGenerica() { Id = 2, Clave = "2", Nombre = "Nóminas", ClaveNombre = "Nóminas" });
            cboTipo.ItemsSource = listaValores;
            cboTipo.SelectedId = 1;
        }

        SocketService socket;

        private void LeerSocket()
        {
            // A new socket reader is created for each search. The end paths call DetenerSocket on
            // it.
            socket = new SocketService();
            // Reads messages for the session id held in the main page's connection data, and the
            // callback receives each message as sender.
            socket.IniciarLecturaSocket(PaginaPrincipal._datosConexion.SessionId, new EventHandler(
                (sender, a) =>
                {
                    // A message ending in "|FINDESCARGA" (trailing CRLF removed first) ends only a
                    // single-company run that is still waiting and has not already ended. For
                    // example, "120|100|20|0|FINDESCARGA" ends with enSAT 120, nosotros 100,
                    // descargados 20 and erroresMaximo 0.
                    if (sender.ToString().Replace("\r\n", "").EndsWith("|FINDESCARGA") && _esTodasEmpresas == false && mensajeFinDescarga == false && _ajaxRequest != null)
                    {
                        mensajeFinDescarga = true;
                        _ajaxRequest = null;
                        btnCancelarDescarga.IsEnabled = false;
                        socket.DetenerSocket();
                        _buscando = false;

                        // The shared list is cleared so that FinalizarDescarga's summary rows are
                        // the only ones left in the grid.
                        _listaDescarga.Clear();
                        ObtenerProveedoresCFDI(cboEmpresas.SelectedId, (ps, pa) =>
                        {
                            FinalizarDescarga(sender.ToString().Trim());
                        });
                        return;
                    }
                    else if (sender.ToString().StartsWith("ultimalectura|"))
                    {
                        lblUltimo.Text = "Última lectura: " + sender.ToString().Split('|')[1];
                        return;
                    }
                    // After a cancel or a finish, ordinary progress messages are ignored.
                    if (!_escribe)
                        return;
                    if (!string.IsNullOrEmpty(sender.ToString()))
                    {
                        try
                        {

                            string valor = sender.ToString();

                            // With a UUID filter on the active tab, a fixed "Buscando UUID" line
                            // is shown instead of the server's raw message.
                            string uuid = tabEmitidosRecibidos.SelectedIndex == 0 ? txtUUIDemitido.Text : txtUUIDrecibido.Text;
                            if (string.IsNullOrEmpty(uuid))
                                lblmensaje.Text = valor;
                            else
                                lblmensaje.Text = "Buscando UUID: " + uuid;
                        }
                        catch { }
                    }
                }));
        }

        /// <summary>
        /// Escribe los filtros de la búsqueda de descarga
        /// </summary>
        private string ObtenerFiltrosDescarga()
        {
            // Builds a caption such as "Recibidos del dd/MM/yyyy al dd/MM/yyyy" from the dates of
            // the active tab.
            string filtros = "";
            filtros = tabEmitidosRecibidos.SelectedIndex == 0 ? "Emitidos " : "Recibidos ";
            filtros += "del " + (tabEmitidosRecibidos.SelectedIndex == 0 ? txtFechaInicio.Fecha.Value.ToString("dd/MM/yyyy") + " al " + txtFechaFin.Fecha.Value.ToString("dd/MM/yyyy")
                                : txtFechaInicioRecibido.Fecha.Value.ToString("dd/MM/yyyy") + " al " + txtFechaFinalRecibido.Fecha.Value.ToString("dd/MM/yyyy"));
            return filtros;
        }

        /// <summary>
        /// Actualiza los totales
        /// </summary>
        private void ActualizarTotales(int rfcs = 0, int numeroRfcs = 0)
        {
            // The format "#,##" turns 0 into an empty string, so each label replaces "" with "0".
            // For example, 1234 becomes "1,234" with the current culture's separator, and rfcs 3
            // of 10 shows "3 de 10".
            lblRfcsDescargados.Text = (rfcs.ToString("#,##") == "" ? "0" : rfcs.ToString("#,##")) + " de " + numeroRfcs;
            lblSAT.Text = enSAT.ToString("#,##") == "" ? "0" : enSAT.ToString("#,##");
            lblNosotros.Text = nosotros.ToString("#,##") == "" ? "0" : nosotros.ToString("#,##");
            lblDescargados.Text = descargados.ToString("#,##") == "" ? "0" : descargados.ToString("#,##");
            lblProveedoresValue.Text = _proveedores.ToString("#,##") == "" ? "0" : _proveedores.ToString("#,##");
        }

        /// <summary>
        /// Realiza la búsqueda de los comprobantes en el SAT
        /// </summary>
        private void BuscarComprobantes()
        {
            // A search that is already running blocks another until it finishes or a validation
            // alert is closed.
            if (_buscando)
                return;
            _buscando = true;
            _esTodasEmpresas = false;
            btnCerrarTotales.IsEnabled = false;
            ListaConsultaGenerica lista = (ListaConsultaGenerica)cboEmpresas.ItemsSource;
            // In all-companies mode, each call handles the company at _indiceActual. The response
            // handler calls back in here after increasing the index.
            if (cboEmpresas.SelectedId == 0) //todas
            {
                _esTodasEmpresas = true;
                // Once the index passes the last company, the run is finished: totals show "n de
                // n", the index goes back to 0, the inputs unlock and TerminoDescargar is raised.
                if (_indiceActual >= lista.Count)
                {
                    _escribe = false;
                    ActualizarTotales(_indiceActual, lista.Count);
                    _buscando = false;
                    btnCerrarTotales.IsEnabled = true;
                    btnCerrarTotales.Foco(0);
                    _indiceActual = 0;
                    _listaDescarga = new ListaResumenDescarga();
                    TerminoDescargar(null, new EventArgs());
                    tabEmitidosRecibidos.IsEnabled = cboEmpresas.IsEnabled = true;
                    mensajeFinDescarga = false;
                    lblmensaje.Text = "*** FIN DE LA DESCARGA REVISE LOS TOTALES ***";
                    return;
                }
                ActualizarTotales(_indiceActual, lista.Count);
                _rfcActual = lista[_indiceActual].Extra.Split(' ')[0];
                txtFiltrosDescarga.Text = ObtenerFiltrosDescarga() + " para " + _rfcActual;
                lblmensaje.Text = "Conectando con el SAT";
                _idEmpresaActual = lista[_indiceActual].Id;
            }
            else
            {
                // A single company always shows progress as "0 de 1" until FinalizarDescarga sets
                // "1 de 1".
                ActualizarTotales(0, 1);
                _idEmpresaActual = cboEmpresas.SelectedId;
                ConsultaGenerica cg = (ConsultaGenerica)cboEmpresas.SelectedItem;
                _rfcActual = cg.Extra.Split(' ')[0];
                // A CIEC box that is visible but empty stops the search before anything is sent.
                if (txtCIEC.Visibility == Visibility.Visible && string.IsNullOrEmpty(txtCIEC.Text))
                {
                    CajaAlerta.Mostrar("La Empresa no tiene instalada la Clave CIEC, la cual es necesaria para conectarse al SAT.", enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtCIEC.Foco(200);
                        _buscando = false;
                    });
                    return;
                }
                else
                {
                    txtFiltrosDescarga.Text = ObtenerFiltrosDescarga() + " para " + _rfcActual;
                }
            }
            // Calls the host page's cancelarDescargaSat with the server URI and the current RFC
            // before the dates are checked, so it runs even when validation then stops.
            HtmlPage.Window.Eval(string.Format("cancelarDescargaSat(\"{0}\",\"{1}\")", Tools.ServerUri(), _rfcActual));
            #region validar Fechas
            if (tabEmitidosRecibidos.SelectedIndex == 0)
            {
                if (string.IsNullOrEmpty(txtFechaInicio.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha inicial.", enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtFechaInicio.Foco(100);
                        _buscando = false;
                    });
                    return;
                }
                if (string.IsNullOrEmpty(txtFechaFin.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtFechaFin.Foco(100);
                        _buscando = false;
                    });
                    return;
                }
                // On the emitted tab, a type combo with nothing selected falls back to 1.
                if (cboTipo.SelectedId == 0)
                {
                    cboTipo.SelectedId = 1; //facturas
                }

                //cambiar de posisición las fechas
                if (txtFechaFin.Fecha.Value < txtFechaInicio.Fecha.Value)
                    txtFechaInicio.Fecha = txtFechaFin.Fecha;

                // A start date after today is rejected, because no XML can exist yet.
                if (txtFechaInicio.Fecha.Value > DateTime.Today)
                {
                    CajaAlerta.Mostrar("La fecha indicada es mayor a la fecha actual, no se encontrarán XML's, cambie la fecha de descarga.", enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtFechaInicio.Foco(100);
                        _buscando = false;
                    });
                    return;
                }
            }
            if (tabEmitidosRecibidos.SelectedIndex == 1)
            {
                if (string.IsNullOrEmpty(txtFechaInicioRecibido.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha inicial.", enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtFechaInicioRecibido.Foco(100);
                        _buscando = false;
                    });
                    return;
                }
                if (string.IsNullOrEmpty(txtFechaFinalRecibido.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtFechaFinalRecibido.Foco(100);
                        _buscando = false;
                    });
                    return;
                }
                //cambiar de posisición las fechas
                if (txtFechaFinalRecibido.Fecha.Value < txtFechaInicioRecibido.Fecha.Value)
                    txtFechaInicioRecibido.Fecha = txtFechaFinalRecibido.Fecha;

                if (txtFechaInicioRecibido.Fecha.Value > DateTime.Today)
                {
                    CajaAlerta.Mostrar("La fecha indicada es mayor a la fecha actual, no se encontrarán XML's, cambie la fecha de descarga.", enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtFechaInicioRecibido.Foco(100);
                        _buscando = false;
                    });
                    return;
                }
            }
            #endregion
            // The CIEC is sent only while its box is visible; otherwise the box is cleared and an
            // empty value is sent.
            string ciec = "";
            if (txtCIEC.Visibility == Visibility.Visible)
            {
                ciec = txtCIEC.Text;
            }
            else
            {
                txtCIEC.Text = "";
            }
            // The company, tab and search controls stay locked until the response or the socket
            // end marker unlocks them.
            tabEmitidosRecibidos.IsEnabled = cboEmpresas.IsEnabled = btnBuscar.IsEnabled = false;
            bdrBuscando.Visibility = Visibility.Visible;
            btnCancelarDescarga.IsEnabled = true;
            mensajeFinDescarga = false;
            // The socket reader starts before the request, so progress messages can arrive while
            // the long request is still waiting.
            LeerSocket();
            _nombreArchivo = DateTime.Now.Ticks.ToString();
            _escribe = true;
            _ajaxRequest = new AjaxRequest
            {
                Uri = "Fiscal/BuscarComprobantesSATFIEL",
                Params = new Dictionary<string, object>
                {
                    { "fechainicio", tabEmitidosRecibidos.SelectedIndex == 0? txtFechaInicio.Text: txtFechaInicioRecibido.Text},
                    { "fechaFin", tabEmitidosRecibidos.SelectedIndex == 0? txtFechaFin.Text: txtFechaFinalRecibido.Text},
                    { "idEmpresa", _idEmpresaActual},
                    { "validarEstado", chkValidar.IsChecked },
                    { "tipo", tabEmitidosRecibidos.SelectedIndex + 1},
                    { "anio", 0 },
                    { "mes", 0 },
                    { "dia", 0 },
                    { "rfcEmisor", txtRfcEmisor.Text },
                    { "tipoCFDI", cboTipo.SelectedId},
                    { "ciec",ciec},
                    { "nombreArchivo",_nombreArchivo},
                    { "sobrescribirXML",chkSobrescribirXML.IsChecked ? 1 : 0},
                    { "uuid", tabEmitidosRecibidos.SelectedIndex == 0? txtUUIDemitido.Text: txtUUIDrecibido.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    // Resets the page's cancel variable and calls FinalizarLecturaCancelar,
                    // whichever way the run ended.
                    string re = HtmlPage.Window.Eval("cancelar='false';").ToString();
                    HtmlPage.Window.Eval("FinalizarLecturaCancelar();");
                    // A single-company run that the socket end marker already finished has a null
                    // _ajaxRequest, so this late response is ignored.
                    if (_ajaxRequest == null && !_esTodasEmpresas)
                        return;
                    _ajaxRequest = null;
                    btnCancelarDescarga.IsEnabled = false;
                    socket.DetenerSocket();
                    _buscando = false;
                    if (_esTodasEmpresas)
                    {
                        _listaDescarga.Add(new ResumenDescarga() { EsRFC = true, Texto = "RFC: " + _rfcActual });
                        try
                        {
                            // Fields 0 to 2 of the result are added to the cumulative counters. If
                            // any field fails to parse, the four rows show 0, but the counters
                            // keep whatever was added before the failure.
                            enSAT += int.Parse(a.Result.Split('|')[0]);
                            nosotros += int.Parse(a.Result.Split('|')[1]);
                            descargados += int.Parse(a.Result.Split('|')[2]);
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en SAT:", Numero = string.IsNullOrEmpty(int.Parse(a.Result.Split('|')[0]).ToString("#,##")) ? "0" : int.Parse(a.Result.Split('|')[0]).ToString("#,##") });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en Nosotros:", Numero = string.IsNullOrEmpty(int.Parse(a.Result.Split('|')[1]).ToString("#,##")) ? "0" : int.Parse(a.Result.Split('|')[1]).ToString("#,##") });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Descargados:", Numero = string.IsNullOrEmpty(int.Parse(a.Result.Split('|')[2]).ToString("#,##")) ? "0" : int.Parse(a.Result.Split('|')[2]).ToString("#,##") });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Error máxima descargas:", Numero = string.IsNullOrEmpty(int.Parse(a.Result.Split('|')[3]).ToString("#,##")) ? "0" : int.Parse(a.Result.Split('|')[3]).ToString("#,##") });
                        }
                        catch
                        {
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en SAT:", Numero = "0" });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en Nosotros:", Numero = "0" });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Descargados:", Numero = "0" });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Error máxima descargas:", Numero = "0" });
                        }

                        // After provider saving, each company adds its provider count, a blank
                        // separator row, a rebound grid and a move to the last row, then moves the
                        // index forward and searches the next company. A null count from the
                        // disabled path converts to 0.
                        ObtenerProveedoresCFDI(_idEmpresaActual, (ps, pa) =>
                        {
                            int totalProveedores = Convert.ToInt32(ps);
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "Alta de Proveedores:", Numero = totalProveedores.ToString("#,##0") });
                            _listaDescarga.Add(new ResumenDescarga() { Texto = "", Numero = "" });

                            gridDetalle.FuenteDatos = _listaDescarga;
                            _indiceActual++;
                            gridDetalle.SeleccionarRenglon(gridDetalle.ObtenerTotalRegistros());
                            BuscarComprobantes();
                        });
                    }
                    else
                    {
                        tabEmitidosRecibidos.IsEnabled = cboEmpresas.IsEnabled = true;
                        // A result containing "ERROR|" carries its message in field 1. The screen
                        // is unlocked and the message is shown, and the run is reported as ended
                        // once the alert is closed.
                        if (a.Result.ToString().IndexOf("ERROR|") != -1)
                        {
                            btnCerrarTotales.IsEnabled = btnBuscar.IsEnabled = true;
                            bdrBuscando.Visibility = Visibility.Collapsed;
                            cboEmpresas.IsEnabled = tabEmitidosRecibidos.IsEnabled = txtFechaInicio.IsEnabled = txtFechaFin.IsEnabled = cboEmpresas.IsEnabled = true;

                            // For this exact credential message, the Empresas screen opens with
                            // the selected company id so the CIEC can be corrected.
                            if (a.Result.Split('|')[1] == "El RFC o la Contraseña (CIEC) no es correcta, verifique.")
                            {
                                CajaAlerta.Mostrar(a.Result.Split('|')[1], enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                                    (ss, aa) =>
                                    {
                                        PaginaPrincipal.AbrirPantalla("Empresas", null, null, "", false, true, null, 0, 1, true, cboEmpresas.SelectedId);
                                        TerminoDescargar(null, new EventArgs());
                                    });
                            }
                            else
                                CajaAlerta.Mostrar(a.Result.Split('|')[1], enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                                    (ss, aa) =>
                                    {
                                        TerminoDescargar(null, new EventArgs());
                                    });
                        }
                        else
                        {
                            // A successful single-company result goes through provider saving, and
                            // FinalizarDescarga then parses and shows it.
                            int id = cboEmpresas.SelectedId;
                            ObtenerProveedoresCFDI(id, (ps, pa) =>
                            {
                                FinalizarDescarga(a.Result);
                            });
                        }
                    }
                }
            };
            _ajaxRequest.AjaxResponseError += (s, a) =>
            {
                // A failed request shows an alert unless canceloDescarga is set, and the flag is
                // cleared in either case.
                if (!canceloDescarga)
                    CajaAlerta.Mostrar("La descarga se interrumpió, porfavor intente de nuevo.", enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar);
                canceloDescarga = false;
            };
            _ajaxRequest.Request();
        }

        private BusquedaComprobantesConfiguracion _configuracion;

        private bool canceloDescarga;
        private bool mensajeFinDescarga;
        /// <summary>
        /// When saving is enabled, requests the providers for the company using the received-tab
        /// dates as yyyyMMdd and the configured amount threshold. The count is added to
        /// _proveedores and passed to callback as sender. When saving is disabled, it empties the
        /// company's isolated-storage file and calls callback with a null sender.
        /// </summary>
        private void ObtenerProveedoresCFDI(int idEmpresa, EventHandler callback)
        {
            decimal proveedor = Configuracion.ImporteDescargar;
            if (Configuracion.DescargarProveedores)
            {
                lblmensaje.Text = "Guardando proveedores...";
                ServiciosProveedor.ObtenerProveedoresCFDI(idEmpresa,
                    txtFechaInicioRecibido.Fecha.Value.ToString("yyyyMMdd"),
                    txtFechaFinalRecibido.Fecha.Value.ToString("yyyyMMdd"),
                    proveedor,
                    (sp, ap) =>
                    {
                        int proveedores = Convert.ToInt32(sp);
                        _proveedores += proveedores;
                        callback(proveedores, new EventArgs());
                    });
            }
            else
            {
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo("", idEmpresa + _nombreArchivoImporte);
                callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Expects at least four pipe-separated integers and overwrites the counters with them
        /// instead of adding. It then writes one RFC header row and five figure rows, shows "1 de
        /// 1" and raises TerminoDescargar.
        /// </summary>
        private void FinalizarDescarga(string a)
        {
            _escribe = false;
            enSAT = int.Parse(a.Split('|')[0]);
            nosotros = int.Parse(a.Split('|')[1]);
            descargados = int.Parse(a.Split('|')[2]);
            erroresMaximo = int.Parse(a.Split('|')[3]);
            btnCerrarTotales.IsEnabled = true;
            _listaDescarga.Add(new ResumenDescarga() { EsRFC = true, Texto = "RFC: " + _rfcActual });
            _listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en SAT:", Numero = string.IsNullOrEmpty(enSAT.ToString("#,##")) ? "0" : enSAT.ToString("#,##") });
            _listaDescarga.Add(new ResumenDescarga() { Texto = "Existentes en Nosotros:", Numero = string.IsNullOrEmpty(nosotros.ToString("#,##")) ? "0" : nosotros.ToString("#,##") });
            _listaDescarga.Add(new ResumenDescarga() { Texto = "Descargados:", Numero = string.IsNullOrEmpty(descargados.ToString("#,##")) ? "0" : descargados.ToString("#,##") });
            _listaDescarga.Add(new ResumenDescarga() { Texto = "Error máxima descargas:", Numero = string.IsNullOrEmpty(erroresMaximo.ToString("#,##")) ? "0" : erroresMaximo.ToString("#,##") });
            // The format "#,##0" already shows 0 as "0", so this row does not need the
            // empty-string check.
            _listaDescarga.Add(new ResumenDescarga() { Texto = "Alta de Proveedores:", Numero = _proveedores.ToString("#,##0") });
            gridDetalle.FuenteDatos = _listaDescarga;
            btnCerrarTotales.Foco(0);
            lblmensaje.Text = "*** FIN DE LA DESCARGA REVISE LOS TOTALES ***";
            ActualizarTotales(1, 1);
            TerminoDescargar(null, new EventArgs());
        }
    }
}
