/*
 * Drives a report-parameter screen. On first load it fills the combo boxes, restores the last-used
 * parameters from isolated storage as the DataContext of LayoutRoot_Fuente, and hooks the host
 * page's print button. Printing copies screen state into that rptDiarioCFUI object, serializes it
 * to JSON and posts it to Fiscal/GuardarParametroDiarioCF. It then opens either a CSV URL or the
 * report viewer, and saves the JSON for the next load. The _tipo argument switches between two
 * modes that differ in report name, help page, title and which combos are enabled. A separate
 * reprocess button sends the date range to a service while a socket reader feeds progress messages
 * into progressGuardar.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Sockets;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class DiarioComprobantes : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// _imprimiendo blocks a second print request while one is in flight; _loaded makes the
        /// Loaded setup run only once even if the control is loaded again.
        /// </summary>
        bool _imprimiendo, _loaded;
        int _tipo;
        SuperADMINISTRADOR.UI.Home.Principal _principal;
        /// <summary>
        /// Isolated-storage file holding the JSON of the last printed parameters, written after
        /// each print response and read back by CargarUltimosTecleados; both modes share it.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "diario_comprobantes_rptDiarioCFUI.txt";
        /// <summary>
        /// tipo 1 enables cboContenido and cboOrdenadoDespuesPor and any other value disables them;
        /// 2 also forces the auxiliary report name and its help page. principal is read by
        /// LeerSocket for the session id.
        /// </summary>
        public DiarioComprobantes(int tipo = 1, SuperADMINISTRADOR.UI.Home.Principal principal = null)
        {
            // Required to initialize variables
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(DiarioComprobantes_Loaded);
            _imprimiendo = false;
            _loaded = false;
            _tipo = tipo;
            _principal = principal;

            // Both date pickers call ValidaFecha, so the end date is pulled up whenever the range
            // would become inverted.
            cfFechaDesde.FechaSeleccionada += (s, a) =>
            {
                ValidaFecha();
            };
            cfFechaHasta.FechaSeleccionada += (s, a) =>
            {
                ValidaFecha();
            };
            // Switching between Emitidos and Recibidos renames the report and rebuilds the
            // ordering combo, whose second entry reads Cliente or Proveedor by the selected type.
            cboTipo.ElementoSeleccionado += (s, a) =>
            {
                txtNombreReporte.Text = cboTipo.SelectedId == 1 ? "DIARIO DE COMPROBANTES EMITIDOS" : "DIARIO DE COMPROBANTES RECIBIDOS";                
                CargarOrdenadoDespuesPor();
            };
            // Leaving the last field starts printing, the same as the host page's print button.
            cboEstadoVigencia.AntesEnviarSiguiente += (s, a) =>
            {
                MetodoImprimir();
            };
            
            // Marking the press handled keeps it from bubbling to parent controls; the reprocess
            // action itself runs on release.
            btnReprocesar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            btnReprocesar.MouseLeftButtonUp += (s, a) =>
                {
                    // Both dates are required; with either one missing, the release does nothing.
                    if (!cfFechaDesde.Fecha.HasValue || !cfFechaHasta.Fecha.HasValue) { return; }
                    LeerSocket();
                    // Dates are sent as yyyyMMdd strings (four-digit year, two-digit month,
                    // two-digit day). When the service replies, the socket reader is stopped and
                    // the progress panel is hidden.
                    ServiciosComprobanteXML.ReprocesarCFDIDetalle(cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"), cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"), (ss, aa) =>
                    {
                        new SocketService().DetenerSocket();
                        progressGuardar.Visibility = System.Windows.Visibility.Collapsed;
                    });
                };
        }

        private void DiarioComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                ListaConsultaGenerica lcgTipo = new ListaConsultaGenerica();
                lcgTipo.Add(new ConsultaGenerica() { Id = 1, Clave = "Emitidos", Nombre = "Emitidos", ClaveNombre = "Emitidos" });
                lcgTipo.Add(new ConsultaGenerica() { Id = 2, Clave = "Recibidos", Nombre = "Recibidos", ClaveNombre = "Recibidos" });
                // cboTipo gets a selection before CargarUltimosTecleados, which reads SelectedId
                // to choose the default report name.
                cboTipo.ItemsSource = lcgTipo; cboTipo.SelectedId = 1;
                cboContenido.IsEnabled = _tipo == 1 ? true : false;
                cboOrdenadoDespuesPor.IsEnabled = _tipo == 1 ? true : false;
                // The combos get their item lists before the saved parameters become the
                // DataContext.
                CargarCombos();
                CargarUltimosTecleados();

                // PaginaBase searches for an enclosing PaginaBase; when it returns null, the print
                // hookup, title and help page are all skipped.
                if (this.PaginaBase != null)
                {                    
                    this.PaginaBase.btnImprimir_onClick += (s, a) => { MetodoImprimir(); };
                    this.PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                    this.PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                    if (_tipo == 1) { this.PaginaBase.AyudaPagina = "Ayuda09-08Fiscal-Diario-Comprobantes.htm"; }
                    else if (_tipo == 2) { this.PaginaBase.AyudaPagina = "Ayuda09-12Fiscal-AuxiliarCFDIAnexoPoliza.htm"; }
                    this.PaginaBase.Title = "Diario de Comprobantes Emitidos / Recibidos";
                    this.PaginaBase.Titulo = _tipo == 1 ? "Diario de Comprobantes Emitidos / Recibidos" : "Impresión";
                }

                // Moves focus to the report name after a 500 ms one-shot timer.
                Tools.TimerUnaSolaVez(500, (s, a) => { txtNombreReporte.Foco(200); });
                _loaded = true;
            }
        }
        
        private void MetodoImprimir()
        {
            // The flag prevents overlapping requests; Tools.ValidarControles must also pass for
            // busy_diario_comprobantes.
            if (!_imprimiendo && Tools.ValidarControles(busy_diario_comprobantes))
            {
                _imprimiendo = true;
                // StrWhere is always sent as an empty string here.
                string _strwhere = string.Empty;
                string strNombreReporte = string.Empty, strFechaInicio = string.Empty, strFechaFin = string.Empty;

                // Works on the same object the screen's DataContext holds; the fields set below
                // come from the constructor and from controls.
                rptDiarioCFUI _parametrosReporte = (rptDiarioCFUI)LayoutRoot_Fuente.DataContext;
                _parametrosReporte.Tipo = _tipo;
                // cboTipo Ids 1 and 2 are cast directly to enumTipoReporteDiarioCF, so the combo
                // Ids must line up with that enum's values.
                _parametrosReporte.TipoReporte = (enumTipoReporteDiarioCF)cboTipo.SelectedId;
                _parametrosReporte.StrWhere = _strwhere;
                _parametrosReporte.ExportarDirectoExcel = chkExportarDirectoAExcel.IsChecked;

                ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();

                _parametrosReporte.RangoFechas = servicios.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, Tools.TipoFecha.Inicio, false);
                string _strRPT = JsonManager.ConvertObjectToJSON(_parametrosReporte);                
                
                busy_diario_comprobantes.IsBusy = true;
                AjaxRequest _request = new AjaxRequest();
                _request.Uri = "Fiscal/GuardarParametroDiarioCF";
                // The JSON passes through Security.Base64Encode and is sent under the key
                // objParametros.
                _request.Params = new Dictionary<string, object>() { { "objParametros", Security.Base64Encode(_strRPT) } };

                _request.AjaxResponse += (s, a) =>
                {
                    // The flag and the busy indicator are cleared only in the response handler, so
                    // another print is possible only after the server answers.
                    _imprimiendo = false;
                    busy_diario_comprobantes.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (chkExportarDirectoAExcel.IsChecked)
                    {
                        // In Excel mode the server's message is used as the file name: a message X
                        // opens the server root plus RespaldoBD/X.csv in a browser window named
                        // ImpresionComprobante.
                        string strRuta = Tools.ServerUri() + "RespaldoBD/" + result.message + ".csv";
                        System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + strRuta + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                    }
                    else
                    {
                        Tools.AbrirVisualizadorReporte(true);
                    }
                    // Saved only after a response, so the next load restores exactly what was last
                    // sent.
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(_strRPT, _nombreArchivoUltimosTecleados);
                };

                _request.Request(null, null);
            }
        }

        private void CargarUltimosTecleados()
        {
            string strCad = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults apply when nothing was saved or the saved text does not convert. With _tipo
            // 2 the name is the auxiliary report name regardless of cboTipo.
            rptDiarioCFUI rpt = new rptDiarioCFUI()
            {
                NombreReporte = _tipo == 2 ? "REPORTE AUXILIAR DE CFDI PARA ANEXO DE PÓLIZA" : (cboTipo.SelectedId == 1 ? "DIARIO DE COMPROBANTES EMITIDOS" : "DIARIO DE COMPROBANTES RECIBIDOS"),
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 1,
                Ordenado = 1,
                OrdenadoPor = 1,
                EstadoSAT = 3,
                TipoReporteNumero = 1,
                TipoComprobante = 4
            };
            LayoutRoot_Fuente.DataContext = rpt;
            // Saved JSON replaces the defaults. In mode 2 the name is overwritten, so a name saved
            // while in mode 1 does not carry over through the shared file.
            if (strCad.Trim() != "")
            {
                rpt = (rptDiarioCFUI)JsonManager.ConvertJsonToObject(typeof(rptDiarioCFUI), strCad);
                if (rpt != null)
                {
                    if (_tipo == 2)
                    {
                        rpt.NombreReporte = "REPORTE AUXILIAR DE CFDI PARA ANEXO DE PÓLIZA";
                    }
                    LayoutRoot_Fuente.DataContext = rpt;
                }
            }
            // A restored object with TipoReporteNumero 0 is set to 1, matching the default.
            if (rpt != null && rpt.TipoReporteNumero == 0) { rpt.TipoReporteNumero = 1; }
        }

        private void CargarCombos()
        {
            ListaConsultaGenerica lcgContenido = new ListaConsultaGenerica();
            lcgContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle (Diario)", Nombre = "A detalle (Diario)", ClaveNombre = "A detalle (Diario)" });
            lcgContenido.Add(new ConsultaGenerica() { Id = 2, Clave = "A totales (Diario)", Nombre = "A totales (Diario)", ClaveNombre = "A totales (Diario)" });
            lcgContenido.Add(new ConsultaGenerica() { Id = 3, Clave = "A detalle (Verificador)", Nombre = "A detalle (Verificador)", ClaveNombre = "A detalle (Verificador)" });
            lcgContenido.Add(new ConsultaGenerica() { Id = 4, Clave = "A totales (Verificador)", Nombre = "A totales (Verificador)", ClaveNombre = "A totales (Verificador)" });
            cboContenido.ItemsSource = lcgContenido;
            // The ordering list depends on cboTipo, so it is built by CargarOrdenadoDespuesPor
            // rather than as a fixed list here.
            CargarOrdenadoDespuesPor();

            lcgContenido = new ListaConsultaGenerica();
            lcgContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "Ingreso", Nombre = "Ingreso", ClaveNombre = "Ingreso" });
            lcgContenido.Add(new ConsultaGenerica() { Id = 2, Clave = "Egreso", Nombre = "Egreso", ClaveNombre = "Egreso" });
            lcgContenido.Add(new ConsultaGenerica() { Id = 3, Clave = "Traslado", Nombre = "Traslado", ClaveNombre = "Traslado" });
            lcgContenido.Add(new ConsultaGenerica() { Id = 4, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboTipoComprobante.ItemsSource = lcgContenido;
            lcgContenido = new ListaConsultaGenerica();
            lcgContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            lcgContenido.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            lcgContenido.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoVigencia.ItemsSource = lcgContenido;
        }

        private void CargarOrdenadoDespuesPor()
        {
            ListaConsultaGenerica lcgContenido = new ListaConsultaGenerica();
            // The current selection is kept and restored after the list is replaced. Switching
            // type therefore keeps Id 1 or 2 selected while entry 2 is relabeled.
            int Id = cboOrdenadoDespuesPor.SelectedId;
            // With no selection (Id 0 or less), the Emitidos wording, Cliente, is used.
            int TipoComp = cboTipo.SelectedId > 0 ? cboTipo.SelectedId : 1;
            string TituloTipoReceptorEmisor = TipoComp == 1 ? "Cliente" : "Proveedor";
            lcgContenido = new ListaConsultaGenerica();
            lcgContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "Tipo Comprobante - Fecha Emisión - Estado SAT", Nombre = "Tipo Comprobante - Fecha Emisión - Estado SAT", ClaveNombre = "Tipo Comprobante - Fecha Emisión - Estado SAT" });
            lcgContenido.Add(new ConsultaGenerica() { Id = 2, Clave = TituloTipoReceptorEmisor, Nombre = TituloTipoReceptorEmisor, ClaveNombre = TituloTipoReceptorEmisor });
            cboOrdenadoDespuesPor.ItemsSource = lcgContenido;
            cboOrdenadoDespuesPor.SelectedId = Id;
        }

        private void ValidaFecha()
        {
            // Only when both dates exist and Desde is later is Hasta moved to Desde. For example,
            // Desde on day 10 and Hasta on day 5 leaves both on day 10.
            if (cfFechaHasta.Fecha != null && cfFechaDesde.Fecha != null && cfFechaDesde.Fecha > cfFechaHasta.Fecha) { cfFechaHasta.Fecha = cfFechaDesde.Fecha; }            
        }
        private void LeerSocket()
        {
            /* INICIALIZAR PROGRESO EN MODAL*/
            progressGuardar.MensajeProgreso = "Iniciando Reparación Base Datos...";
            progressGuardar.ValorProgreso = 0;
            // The busy indicator is turned off so that the progress panel is what shows during
            // reprocessing.
            busy_diario_comprobantes.IsBusy = false;
            progressGuardar.Visibility = System.Windows.Visibility.Visible;

            //Valida si existen Socket para leer
            new SocketService().IniciarLecturaSocket(_principal.DatosConexion.SessionId, (sender, a) =>
            {
                if (!string.IsNullOrEmpty(sender.ToString()))
                {
                    // Messages that fail to parse are dropped, so one bad message does not stop
                    // the updates that follow.
                    try
                    {
                        busy_diario_comprobantes.IsBusy = false;
                        string rawSocket = sender.ToString();
                        SocketMessage socketMessage = (SocketMessage)JsonManager.ConvertJsonToObject(typeof(SocketMessage), rawSocket);
                        progressGuardar.MensajeProgreso = socketMessage.Message;
                        progressGuardar.ValorProgreso = socketMessage.Porcentage;

                    }
                    catch { }
                }
            });
        }
        /// <summary>
        /// Resolved on every access by searching upward from this control for a PaginaBase.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }
        /// <summary>
        /// Shows a text and a percentage in progressGuardar. At exactly 100, a one-shot 500 ms
        /// timer hides the panel and resets its text and value.
        /// </summary>
        private void MP(string texto, double porcentaje)
        {
            busy_diario_comprobantes.IsBusy = false;
            progressGuardar.Visibility = System.Windows.Visibility.Visible;
            progressGuardar.MensajeProgreso = texto;
            progressGuardar.ValorProgreso = porcentaje;
            if (porcentaje == 100)
            {
                Tools.TimerUnaSolaVez(500, (ts, ta) =>
                {
                    progressGuardar.Visibility = System.Windows.Visibility.Collapsed;
                    progressGuardar.MensajeProgreso = "";
                    progressGuardar.ValorProgreso = 0;
                });
            }
        }
    }
}
