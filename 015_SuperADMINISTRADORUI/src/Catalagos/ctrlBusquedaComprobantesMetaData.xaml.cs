/*
 * Runs a search screen for fiscal document metadata: the user sets a date range, issuer and
 * receiver filters, an effect type, a status, an amount and a UUID, and the results fill a grid
 * with running totals underneath. The Loaded handler sets the defaults once, fills the two combos
 * from the server and wires F2 lookups. Searching and printing both validate the same filters
 * inside a delayed callback before posting them to the server. Grid hyperlinks open a printable
 * document or its XML in a new browser window. Changing either date keeps the range ordered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.CustomExceptions;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Browser;


namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlBusquedaComprobantesMetaData : PaginaBase
    {
        #region Constructor

        public ctrlBusquedaComprobantesMetaData()
        {
            // Named controls from the XAML exist only after InitializeComponent, so every
            // subscription below has to come after it.
            InitializeComponent();
            // Starts false so that the Loaded handler's setup runs once, even if the control is
            // loaded into the tree again later.
            _loaded = false;
            Loaded += new RoutedEventHandler(ctrlBusquedaComprobantes_Loaded);
            // The press marks the event handled, shows the highlighted background and takes focus;
            // the search itself starts on release.
            btnBuscar.MouseLeftButtonDown += (s, a) => { a.Handled = true; cambiarFondo(btnBuscar, true); btnBuscar.Focus(); };
            btnBuscar.MouseLeftButtonUp += new MouseButtonEventHandler(btnBuscar_MouseLeftButtonUp);
            btnBuscar.KeyDown += new KeyEventHandler(btnBuscar_KeyDown);
            btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnExportar.Focus(); };
            // Export only runs when the grid holds at least one row; "MetadataSAT" is the name
            // handed to the grid's Exportar.
            btnExportar.MouseLeftButtonUp += (s, a) => { if (gridComprobantes.ObtenerTotalRegistros() > 0) gridComprobantes.Exportar("MetadataSAT"); };
            btnImprimir.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnExportar.Focus(); };
            // Prints the whole filtered result as a report, not a single row; see
            // ImprimirComprobantes.
            btnImprimir.MouseLeftButtonUp += (s, a) => this.ImprimirComprobantes(); 
            // Focus changes switch the search button between its highlighted and normal gradient
            // through cambiarFondo.
            btnBuscar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnBuscar.LostFocus += new RoutedEventHandler(btn_LostFocus);
            // Both date pickers run the range check after each pick, so a later start date pulls
            // the end date forward.
            fechaInicio.FechaSeleccionada += new EventHandler(fechaInicio_FechaSeleccionada);
            fechaFin.FechaSeleccionada += new EventHandler(fechaFin_FechaSeleccionada);
            // Tells the grid which list type its rows form, matching the ListaMetaDataSAT that
            // BuscarComprobantes assigns as FuenteDatos.
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaMetaDataSAT);
        }

        #endregion

        #region Eventos

        private void ctrlBusquedaComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // The _loaded guard keeps handlers from being attached twice, which would run each F2
            // lookup or hyperlink action twice per event.
            if (!DesignerProperties.GetIsInDesignMode(App.Current.RootVisual) && !_loaded)
            {
                // Stretches the layout only when the host page leaves room; e.g. a page 900 high
                // gives 790, and a layout 600 high needs 731, so the layout grows to 790.
                if (this.PaginaBase.ActualHeight - 110 > LayoutRoot.ActualHeight + 131)
                    LayoutRoot.Height = this.PaginaBase.ActualHeight - 110;
                LayoutRoot.UpdateLayout();
                imgLimpiar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                imgLimpiar.MouseLeftButtonUp += new MouseButtonEventHandler(imgLimpiar_MouseLeftButtonUp);
                if (this.PaginaBase != null)
                    this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

                // Default range is the current month: day 1 through the day number Tools.DiasXMes
                // returns for this year and month.
                var ini = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                var fin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                fechaInicio.Fecha = ini;
                fechaFin.Fecha = fin;
                this.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
                // Both combo loads are asynchronous; until their responses arrive the combos hold
                // no items.
                CargarcboEfecto();
                CargarEstados();
                txtNombreEmisor.Foco(150);
                // One lookup service is shared by the four text boxes; each passes the key
                // pressed, the entity type to search and the property to match.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                // Issuer boxes look up Empresa records and receiver boxes look up Cliente records,
                // by Rfc or Nombre.
                txtRFCEmisor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtRFCEmisor, false, null, "Rfc");
                txtRFCEmisor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreEmisor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreEmisor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtNombreEmisor, false, null, "Nombre");

                txtRFCReceptor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtRFCReceptor, false, null, "Rfc");
                txtRFCReceptor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreReceptor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreReceptor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtNombreReceptor, false, null, "Nombre");
                gridComprobantes.HipervinculoCeldaClic += gridComprobantes_HipervinculoCeldaClic;
                
                _loaded = true;
            }
        }


        /// <summary>
        /// The grid passes a two-element object array as sender, holding the row index first and
        /// the column index second, instead of using the event args.
        /// </summary>
        void gridComprobantes_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int rowindex = (int)(sender as object[])[0];
            int columnindex = (int)(sender as object[])[1];
           
            // The row is selected first so that ItemSeleccionado returns the clicked row's record
            // rather than a previous selection.
            gridComprobantes.SeleccionarRenglon(rowindex);
            MetaDataSAT metaDataSAT = (MetaDataSAT)gridComprobantes.ItemSeleccionado;
            switch (columnindex)
            {
                case 0:
                    // Column 0 prints the document; an EfectoComprobante of 7 is sent as esNomina
                    // true, any other value as false.
                    funcionImprimir(true, metaDataSAT.EfectoComprobante == 7, metaDataSAT.IdCfd);
                    break;
                case 1:
                    // Column 1 opens the stored XML; any other column does nothing.
                    funcionVerXml(metaDataSAT.IdCfd);
                    break;

            }

        }

        /// <summary>
        /// Wraps a single id into the string array that ImprimirCFDCFDI expects; dobleClik is
        /// accepted but not read.
        /// </summary>
        private void funcionImprimir(bool dobleClik = false, bool esNomina = false, long id = 0)
        {
            string[] param = new string[] { id.ToString() };
            this.ImprimirCFDCFDI(param, esNomina);
        }

        /// <summary>
        /// Only the first element of ids goes to the server, so callers pass a one-element array.
        /// </summary>
        private void ImprimirCFDCFDI(string[] ids, bool esNomina = false)
        {
            // The busy indicator is handed to Request at the end rather than cleared in this
            // response handler.
            busyIndicator.IsBusy = true;

            AjaxRequest peticionAjax = new AjaxRequest();
            peticionAjax.Uri = "Fiscal/ImprimirComprobantesSL";
            peticionAjax.Params = new Dictionary<string, object>();
            peticionAjax.Params.Add("ids", ids[0]);
            peticionAjax.Params.Add("tipoBusqueda", "Emitido");
            peticionAjax.Params.Add("pantalla", "Imprimir, Enviar, Descargar y/o Regenerar Comprobantes Fiscales");
            // Empresa and sucursal are sent as 0 and tipoBusqueda as "Emitido", so this path only
            // prints issued documents.
            peticionAjax.Params.Add("empresa", 0);
            peticionAjax.Params.Add("sucursal", 0);
            peticionAjax.Params.Add("esNomina", esNomina);
            peticionAjax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!resultado.success)
                    {
                        // On a server-side failure its message is shown, and closing the alert
                        // returns focus to the issuer name box.
                        CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => txtNombreEmisor.Focus());
                        return;
                    }
                    else
                    {
                        // On success the message may hold several '|'-separated parts; only the
                        // first is used, as a path relative to the server URI, e.g. "a.pdf|x"
                        // opens ServerUri plus "a.pdf".
                        string vistaRapidaUrl = Tools.ServerUri() + resultado.message.Split('|')[0];
                        HtmlPage.Window.Eval("window.open('" + vistaRapidaUrl + "')");
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Ocurrio un error al imprimir.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => txtNombreEmisor.Focus());
                }
            };
            peticionAjax.Request(busyIndicator);
        }

        /// <summary>
        /// Requests the XML of an issued, non-payroll document and opens the path the server
        /// returns in a new window.
        /// </summary>
        private void funcionVerXml(long id)
        {
            busyIndicator.IsBusy = true;
            AjaxRequest peticionAjaxConsultarXML = new AjaxRequest();
            peticionAjaxConsultarXML.Uri = "Fiscal/ConsultarXMLPorId";
            peticionAjaxConsultarXML.Params = new Dictionary<string, object>();
            peticionAjaxConsultarXML.Params.Add("id", id);
            peticionAjaxConsultarXML.Params.Add("emitido", true);
            peticionAjaxConsultarXML.Params.Add("esNomina", false);
            peticionAjaxConsultarXML.AjaxResponse += (s, a) =>
            {
                // This handler clears the busy flag itself because Request is called without the
                // indicator.
                busyIndicator.IsBusy = false;

                HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + a.Result + "')");
            };
            peticionAjaxConsultarXML.Request();
        }

        private void imgLimpiar_MouseLeftButtonUp(System.Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            LimpiarControles();
        }

        /// <summary>
        /// Resets the dates to the current month and empties the issuer, receiver and amount boxes;
        /// the effect and status combos, UUID and SAT checkbox keep their values.
        /// </summary>
        public void LimpiarControles()
        {
            var ini = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            var fin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
            fechaInicio.Fecha = ini;
            fechaFin.Fecha = fin;
            txtRFCEmisor.Text = txtNombreEmisor.Text = txtRFCReceptor.Text = txtNombreReceptor.Text = txtImporte.Text = "";
            // The paid combo goes back to the item with id 3.
            cboPagado.SelectedId = 3;
        }

        private void btnBuscar_MouseLeftButtonUp(System.Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            IniciarBusqueda();
        }

        #endregion

        #region Propiedades

        private ListaComprobante _listaComprobantes;
        private bool _loaded;
        private ListaUsuario _usuarios;
        private Home.Principal _principal;
        private ListaComprobante seleccionados = new ListaComprobante();

        /// <summary>
        /// Plain stored reference with no side effects on set.
        /// </summary>
        public Home.Principal Principal
        {
            set { _principal = value; }
            get { return _principal; }
        }

        #endregion

        #region Métodos

        #region Parámetros

        /// <summary>
        /// Finds the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre; the as
        /// cast yields null when the found object is not a PaginaBase.
        /// </summary>
        PaginaBase PaginaBase { get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "") as PaginaBase; } }

        private Principal PaginaPrincipal { get { return AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "") as Principal; } }

        /// <summary>
        /// Moving focus first lets any box still being edited lose focus, so its value is committed
        /// before the checks run 150 ms later; esTotales and cb are not read.
        /// </summary>
        private void ImprimirComprobantes(bool esTotales = false, EventHandler cb = null)
        {
            txtNombreEmisor.Focus();
            Tools.TimerUnaSolaVez(150, delegate(object ss, EventArgs aa)
            {
                // Checks run in a fixed order and stop at the first failure: start date, end date,
                // range, effect, status; each alert returns focus to the offending control.
                if (!fechaInicio.Fecha.HasValue || fechaInicio.Text == "")
                {
                    CajaAlerta.Mostrar(fechaInicio.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { fechaInicio.Foco(150); });
                    return;
                }
                else if (!fechaFin.Fecha.HasValue || fechaFin.Text == "")
                {
                    CajaAlerta.Mostrar(fechaFin.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { fechaFin.Foco(150); });
                    return;
                }
                else if (!ValidarRangoFechas())
                    return;
                else if (cboEfecto.SelectedId == 0 && cboEfecto.Text != "Todos")
                {
                    CajaAlerta.Mostrar(cboEfecto.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { cboEfecto.Foco(150); });
                    return;
                }
                else if (cboEstado.SelectedId == 0 && cboEstado.Text != "Todos")
                {
                    CajaAlerta.Mostrar(cboEstado.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { cboEstado.Foco(150); });
                    return;
                }
                else
                {

                    string fechaInicioStr = "";
                    string fechaFinStr = "";
                    // The dates are sent as yyyyMMdd strings, the first day of a month giving
                    // something like "20..0101".
                    if (fechaInicio.Fecha.HasValue || fechaInicio.Text != "")
                        fechaInicioStr = fechaInicio.Fecha.Value.ToString("yyyyMMdd");
                    else
                    {
                        fechaInicio.Foco(100);
                        return;
                    }
                    if (fechaFin.Fecha.HasValue || fechaFin.Text != "")
                        fechaFinStr = fechaFin.Fecha.Value.ToString("yyyyMMdd");
                    else
                    {
                        fechaFin.Foco(100);
                        return;
                    }

                    ServiciosImpresionGenerica serviceFiltroImagen = new ServiciosImpresionGenerica();
                    // Unlike the search request, the report request also carries a display string
                    // for the date range built by ServiciosImpresionGenerica.
                    string filtroFechas = serviceFiltroImagen.ObtenerRangoFechas(fechaInicio.Fecha, fechaFin.Fecha);

                    busyIndicator.IsBusy = true;
                    AjaxRequest peticionAjax = new AjaxRequest();
                    peticionAjax.Uri = "Fiscal/ImprimirMetaData";
                    peticionAjax.Params = new Dictionary<string, object>();
                    peticionAjax.Params.Add("fechaInicio", fechaInicioStr);
                    peticionAjax.Params.Add("fFin", fechaFinStr);
                    peticionAjax.Params.Add("tipoComprobante", cboEfecto.SelectedId);
                    // An empty amount sends 0; any other text must parse as a decimal or
                    // decimal.Parse throws inside the timer callback.
                    peticionAjax.Params.Add("importe", string.IsNullOrEmpty(txtImporte.Text) ? 0 : decimal.Parse(txtImporte.Text));
                    peticionAjax.Params.Add("emisorRFC", txtRFCEmisor.Text);
                    peticionAjax.Params.Add("emisorNombre", txtNombreEmisor.Text);
                    peticionAjax.Params.Add("receptorRFC", txtRFCReceptor.Text);
                    peticionAjax.Params.Add("cuadrarSat", chkSat.IsChecked);
                    peticionAjax.Params.Add("receptorNombre", txtNombreReceptor.Text);
                    peticionAjax.Params.Add("estatusDocumento", cboEstado.SelectedId);
                    peticionAjax.Params.Add("uuid", txtUUID.Text);
                    peticionAjax.Params.Add("filtroFechas", filtroFechas);
                    peticionAjax.AjaxResponse += (s, a) =>
                    {
                        busyIndicator.IsBusy = false;
                        // The report viewer is opened whenever a response arrives; the response
                        // content itself is not inspected.
                        Tools.AbrirVisualizadorReporte(true);
                    };
                    peticionAjax.Request();
                }
            });
        }

        /// <summary>
        /// A delay of 1 ms is passed to Foco, so focus moves after the current input is processed.
        /// </summary>
        public void EnviarFocoPrimerControl()
        {
            txtNombreEmisor.Foco(1);
        }

        /// <summary>
        /// Restores the ten filter fields that ObtenerParametros captures; UUID and the SAT
        /// checkbox are not part of the saved parameters.
        /// </summary>
        public void AsignarParametros(ParametrosBusquedaCFDI p)
        {
            txtNombreEmisor.Text = p.NombreEmisor;
            txtRFCEmisor.Text = p.RfcEmisor;
            fechaInicio.Fecha = p.FechaInicio;
            fechaFin.Fecha = p.FechaFin;
            cboEfecto.SelectedId = p.IdEfecto;
            cboEstado.SelectedId = p.IdEstado;
            txtNombreReceptor.Text = p.NombreReceptor;
            txtRFCReceptor.Text = p.RfcReceptor;
            txtImporte.Text = p.Importe;
            cboPagado.SelectedId = p.IdPagado;
        }

        /// <summary>
        /// The result is delivered through callback after 500 ms, with the parameter object as
        /// sender, not returned.
        /// </summary>
        public void ObtenerParametros(EventHandler callback)
        {
            try
            {
                // The empty catch covers only the scheduling of the timer; the delegate runs
                // later, outside this try block.
                var timeout = 500;
                Tools.TimerUnaSolaVez(timeout, delegate(object S, EventArgs a)
                {
                    // A missing start or end date is replaced by today's date instead of being
                    // left null.
                    var parametros = new ParametrosBusquedaCFDI
                    {
                        NombreEmisor = txtNombreEmisor.Text,
                        RfcEmisor = txtRFCEmisor.Text,
                        FechaInicio = fechaInicio.Fecha.HasValue ? fechaInicio.Fecha.Value : DateTime.Today,
                        FechaFin = fechaFin.Fecha.HasValue ? fechaFin.Fecha.Value : DateTime.Today,
                        IdEfecto = cboEfecto.SelectedId,
                        IdEstado = cboEstado.SelectedId,
                        NombreReceptor = txtNombreReceptor.Text,
                        RfcReceptor = txtRFCReceptor.Text,
                        Importe = txtImporte.Text,
                        IdPagado = cboPagado.SelectedId
                    };
                    callback.Invoke(parametros, new EventArgs());
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets the button background before searching, since the mouse press left it
        /// highlighted.
        /// </summary>
        public void IniciarBusqueda()
        {
            cambiarFondo(btnBuscar, false);
            BuscarComprobantes();
        }
        #endregion
        private void CargarcboEfecto() {
            var a = new AjaxRequest();
            a.Uri = "Fiscal/ObtenerTiposComprobanteSL";
            a.AjaxResponse += (s, r) => {
                if (r.Error == null)
                {
                    cboEfecto.ItemsSource = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), r.Result);
                    cboEfecto.SelectByProperty("Nombre", "Todos", true);
                }
            };
            a.Request(busyIndicator);
        }

        /// <summary>
        /// Same pattern as CargarcboEfecto for the document status combo.
        /// </summary>
        private void CargarEstados()
        {
            var a = new AjaxRequest();
            a.Uri = "Fiscal/ObtenerEstatusDocumentoSL";
            a.AjaxResponse += (s, r) =>
            {
                if (r.Error == null)
                {
                    cboEstado.ItemsSource = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), r.Result);
                    cboEstado.SelectByProperty("Nombre", "Todos", true);
                }

            };
            a.Request(busyIndicator);
        }

        #region Buscar

        /// <summary>
        /// Same delayed validation as ImprimirComprobantes; only the endpoint, the missing
        /// filtroFechas and the response handling differ, so changes to the checks must be made in
        /// both.
        /// </summary>
        private void BuscarComprobantes(bool esTotales = false, EventHandler cb = null)
        {
            txtNombreEmisor.Focus();
            Tools.TimerUnaSolaVez(150, delegate(object ss, EventArgs aa)
            {
                if (!fechaInicio.Fecha.HasValue || fechaInicio.Text == "")
                {
                    CajaAlerta.Mostrar(fechaInicio.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { fechaInicio.Foco(150); });
                    return;
                }
                else if (!fechaFin.Fecha.HasValue || fechaFin.Text == "")
                {
                    CajaAlerta.Mostrar(fechaFin.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { fechaFin.Foco(150); });
                    return;
                }
                else if (!ValidarRangoFechas())
                    return;
                else if (cboEfecto.SelectedId == 0 && cboEfecto.Text != "Todos")
                {
                    CajaAlerta.Mostrar(cboEfecto.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { cboEfecto.Foco(150); });
                    return;
                }
                else if (cboEstado.SelectedId == 0 && cboEstado.Text != "Todos")
                {
                    CajaAlerta.Mostrar(cboEstado.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { cboEstado.Foco(150); });
                    return;
                }
                else
                {
                    string fechaInicioStr = "";
                    string fechaFinStr = "";
                    if (fechaInicio.Fecha.HasValue || fechaInicio.Text != "")
                        fechaInicioStr = fechaInicio.Fecha.Value.ToString("yyyyMMdd");
                    else
                    {
                        fechaInicio.Foco(100);
                        return;
                    }
                    if (fechaFin.Fecha.HasValue || fechaFin.Text != "")
                        fechaFinStr = fechaFin.Fecha.Value.ToString("yyyyMMdd");
                    else
                    {
                        fechaFin.Foco(100);
                        return;
                    }

                    busyIndicator.IsBusy = true;

                    AjaxRequest peticionAjax = new AjaxRequest();
                    peticionAjax.Uri = "Fiscal/ObtenerMetaData";
                    peticionAjax.Params = new Dictionary<string, object>();
                    peticionAjax.Params.Add("fechaInicio", fechaInicioStr);
                    peticionAjax.Params.Add("fFin", fechaFinStr);
                    peticionAjax.Params.Add("tipoComprobante", cboEfecto.SelectedId);
                    peticionAjax.Params.Add("importe", string.IsNullOrEmpty(txtImporte.Text) ? 0 : decimal.Parse(txtImporte.Text));
                    peticionAjax.Params.Add("emisorRFC", txtRFCEmisor.Text);
                    peticionAjax.Params.Add("emisorNombre", txtNombreEmisor.Text);
                    peticionAjax.Params.Add("receptorRFC", txtRFCReceptor.Text);
                    peticionAjax.Params.Add("receptorNombre", txtNombreReceptor.Text);
                    peticionAjax.Params.Add("cuadrarSat", chkSat.IsChecked);
                    peticionAjax.Params.Add("estatusDocumento", cboEstado.SelectedId);
                    peticionAjax.Params.Add("uuid", txtUUID.Text);

                    peticionAjax.AjaxResponse += (s, a) =>
                    {
                        busyIndicator.IsBusy = false;
                        // The whole result replaces the grid source, and the totals box is cleared
                        // before being rebuilt, so an empty result leaves no totals shown.
                        ListaMetaDataSAT listMetaData = (ListaMetaDataSAT)JsonManager.ConvertJsonToObject(typeof(ListaMetaDataSAT), a.Result);
                        gridComprobantes.FuenteDatos = listMetaData;
                        txtTotales.Text = "";
                        if (listMetaData.Count > 0)
                        {
                            // Totals add up the issued and cancelled amounts over every returned
                            // row, not only over selected rows.
                            decimal totalEmitidos = listMetaData.Sum(t => t.ImporteEmitido);
                            decimal totalCancelados = listMetaData.Sum(t => t.ImporteCancelado);
                            // Leading non-breaking spaces pad the shorter labels so their values
                            // line up under the longer ones.
                            txtTotales.Text += "\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0TOTAL EMITIDOS: " + totalEmitidos.ToString("#,##0.00") + " \n";
                            txtTotales.Text += "\u00A0\u00A0\u00A0\u00A0\u00A0TOTAL CANCELADOS: " + totalCancelados.ToString("#,##0.00") + " \n";
                            txtTotales.Text += "EMITIDOS - CANCELADOS: " + (totalEmitidos - totalCancelados).ToString("#,##0.00") + " \n";
                            // The subtotal divides the difference by 1.16; e.g. 1,500.00 issued
                            // minus 340.00 cancelled gives 1,160.00 and a subtotal of 1,000.00.
                            txtTotales.Text += "SUBTOTAL (EMITIDOS - CANCELADOS): " + ((totalEmitidos - totalCancelados) / 1.16m).ToString("#,##0.00") + " \n";
                        }
                    };
                    peticionAjax.Request();
                }
            });
        }

        #region SP_04_0101_Documentos_Db004_Listar_006_470_08
        private string ObtenerComprobantesSeleccionados(ctrlGrid grid, bool todos = false)
        {
            string cadena = "";
            IList<Comprobante> _comprobantesSeleccionados = new List<Comprobante>();

            if (grid.FuenteDatos != null)
            {
                if (todos)
                    _comprobantesSeleccionados = _listaComprobantes.Select(c => c).Cast<Comprobante>().ToList();
                else
                {
                    _listaComprobantes = grid.ObtenerListaDatos();
                    _comprobantesSeleccionados = _listaComprobantes.Where(c => c.SeleccionadoGrid == true).Cast<Comprobante>().ToList();
                }
                foreach (var c in _comprobantesSeleccionados.ToList())
                {
                    cadena += c.Id.ToString() + "|";
                }

                // Drops the trailing separator; with no rows the string stays empty and is
                // returned as "".
                if (cadena.Length > 0)
                    cadena = cadena.Substring(0, cadena.Length - 1);
            }

            return cadena;
        }
        #endregion

       

        /// <summary>
        /// Returns the first checked row of the grid, or null when the grid has no source or
        /// nothing is checked; it also refreshes _listaComprobantes.
        /// </summary>
        private Comprobante ObtenerComprobanteSeleccionado(ctrlGrid grid)
        {
            
            if (grid.FuenteDatos != null)
            {
                _listaComprobantes = grid.ObtenerListaDatos();
                var c1 = _listaComprobantes.Where(c => c.SeleccionadoGrid == true);

                foreach (Comprobante c in c1.ToList())
                {
                    return c;
                }
               
            }
            return null;
        }

        private void fechaInicio_FechaSeleccionada(System.Object sender, EventArgs e)
        {            
            if (!ValidarRangoFechas())
            {
                // On a rejected pick the picker's navigation is cancelled and its date cleared.
                fechaInicio.CancelarNavegacion = true;
                fechaInicio.Fecha = null;
                return;
            }
        }

        private void fechaFin_FechaSeleccionada(System.Object sender, EventArgs e)
        {
            if (!ValidarRangoFechas())
            {
                fechaFin.CancelarNavegacion = true;
                fechaFin.Fecha = null;
                return;
            }
        }

        /// <summary>
        /// When the start is later than the end, the end is set equal to the start; with either
        /// date null the lifted comparison is false and nothing changes. The method returns true in
        /// every case.
        /// </summary>
        private bool ValidarRangoFechas()
        {

            bool valido = true;
            if (fechaInicio.Fecha > fechaFin.Fecha)
                fechaFin.Fecha = fechaInicio.Fecha;
            return valido;
        }

        private void btnBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Tools.teclaNavegacionSiguiente decides which keys count as advancing; those keys
            // start the search without the background reset that IniciarBusqueda does.
            if (Tools.teclaNavegacionSiguiente(e))
                BuscarComprobantes();
        }

        private void btn_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        private void btn_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }

        /// <summary>
        /// The button's content must be a StackPanel or the cast throws; the gradient comes from
        /// the page resources under "lgbBase_over" when highlighted and "lgbBase" otherwise.
        /// </summary>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel sp = (StackPanel)btn.Content;
            string r = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = (LinearGradientBrush)base.Resources[r];
            sp.Background = lgb;
        }

        #endregion

        #endregion
    }
}
