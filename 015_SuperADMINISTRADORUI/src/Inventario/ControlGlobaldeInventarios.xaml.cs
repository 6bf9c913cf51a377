/*
 * Builds the global inventory control page: the user picks a date range, filter keys and break
 * options, and the page sends them to the server to print the report or to generate Excel files,
 * or writes gridDetalle's rows into a local .xls workbook. The first Loaded event attaches to the
 * parent PaginaBase, hooks its print button, fills the sort combos and restores the last-used
 * options from isolated storage into LayoutRoot_Fuente's DataContext. Each of the three server
 * response handlers writes that DataContext back to the same file, so the next load starts from
 * the options last sent. Printing and both server exports build the same positional 19-string
 * parameter array and differ only in endpoint and response handling. Exportar and
 * ExportarSinFormato both walk gridDetalle's columns over _listaFormateada, differing in how they
 * decide a cell is numeric and which Excel number format it gets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Controls.Core;
using System.Text.RegularExpressions;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ControlGlobaldeInventarios : PaginaBase
    {
        #region Variables
        /// <summary>
        /// Re-evaluated on every read: each access calls AdministradorPersistencia.ObtenerPadre
        /// with the PaginaBase type and this control, so the several reads in the Loaded handler
        /// each repeat that lookup.
        /// </summary>
        private PaginaBase PaginaBase
        { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        /// <summary>
        /// Replaced in the Loaded handler by the bar returned from the parent page's
        /// ObtenerBarraBotones; this initial instance remains only when no parent page is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Set at the end of the Loaded setup so that a repeated Loaded event does not hook the
        /// print button, restore options or attach the preset handlers a second time.
        /// </summary>
        private bool _cargoForma = false;
        /// <summary>
        /// Rows that Exportar and ExportarSinFormato write below the header row, one worksheet row
        /// per item, in list order.
        /// </summary>
        private List<EntradasySalidasConSaldosEnColumna> _listaFormateada = new List<EntradasySalidasConSaldosEnColumna>();
        /// <summary>
        /// Receives the list deserialized from a successful server export response; its count
        /// decides whether the Excel file is opened or the "file not generated" alert is shown.
        /// </summary>
        private List<EntradasySalidasConSaldosEnColumna> _lista = new List<EntradasySalidasConSaldosEnColumna>();
        /// <summary>
        /// Isolated storage file name shared by the writers (the print and export response
        /// handlers) and the reader (CargarUltimoTeclado), which is what carries the last options
        /// from one session to the next.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "CGI_rptCGI.txt";
        #endregion

        #region Constructor
        /// <summary>
        /// Only wiring that needs no parent page happens here: the key-driven lookups and the two
        /// export links. Everything that depends on PaginaBase waits for Loaded.
        /// </summary>
        public ControlGlobaldeInventarios()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ControlGlobaldeInventarios_Loaded);

            // One sbg instance serves all six filter boxes; each lambda passes the pressed key,
            // the entity type whose records the box looks up, the box itself and "Clave" as the
            // field to match, so the lookup behaviour lives in FiltrarBusqueda.
            var sbg = new ServiciosBusquedaGenerica();

            #region Filtros de busqueda por codigo
            // The other five boxes below follow this same pattern with only the entity type and
            // the box changed; adding a new key filter means adding another handler of this shape.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(
                a.Key,
                typeof(Empresa),
                txtFiltroEmpresa,
                true,
                null,
                "Clave",
                0,
                "");
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(
                a.Key,
                typeof(Sucursal),
                txtFiltroSucursal,
                true,
                null,
                "Clave",
                0,
                "");
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(
                a.Key,
                typeof(CuentaInventario),
                txtFiltroCuenta,
                true,
                null,
                "Clave",
                0,
                "");
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(
                a.Key,
                typeof(ArticuloServicio),
                txtFiltroArticulo,
                true,
                null,
                "Clave",
                0,
                "");
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(
                a.Key,
                typeof(ConceptoEntradaSalida),
                txtFiltroConcepto,
                true,
                null,
                "Clave",
                0,
                "");
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(
                a.Key,
                typeof(CategoriaArticulo),
                txtFiltroCategoria,
                true,
                null,
                "Clave",
                0,
                "");
            #endregion

            // Only the end date control is forced visible here; the start date is enabled later,
            // in CargarDatosIniciales.
            cfFechaHasta.Visibility = Visibility.Visible;
            // The two links lead to server-side exports that send identical parameters to
            // different endpoints: this one runs ExportarConImportes and the next one
            // ExportarControlGlobalAExcel.
            lnkConstrolGlobalPorImportes.Hipervinculo_onClick += new EventHandler(lnkConstrolGlobalPorImportes_Hipervinculo_onClick);
            lnkConstrolGlobalExcel.Hipervinculo_onClick += new EventHandler(lnkConstrolGlobalExcel_Hipervinculo_onClick);
        }

        private void lnkConstrolGlobalExcel_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ExportarControlGlobalAExcel();
        }

        private void lnkConstrolGlobalPorImportes_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ExportarConImportes();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Runs the page setup once: hooks the parent's print button, sets the title and help page,
        /// fills the combos, restores the saved options, fetches the key mask, configures presets,
        /// then detaches itself.
        /// </summary>
        void ControlGlobaldeInventarios_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                // With no parent PaginaBase found, the print button is never hooked, so
                // br_btnImprimir_onClick cannot run and _br keeps its own instance.
                if (PaginaBase != null)
                {
                    this._br = PaginaBase.ObtenerBarraBotones();
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    this.PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Control Global de Inventarios";
                }
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda04-16Inventarios-Control-Global-Inventario.htm";
                }
                // Order matters: CargarDatosIniciales fills the combos and sets defaults first,
                // then CargarUltimoTeclado replaces the DataContext with the restored or default
                // rptControlGlobaldeInventarios.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                this._cargoForma = true;

                // The mask arrives through a callback, so _mascaraCapturaClave may still hold its
                // initial value when txtFiltroArticulo_Loaded runs; the callback stores the
                // sender's text.
                ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler((send, args) => { _mascaraCapturaClave = send.ToString(); }));

                // The preset control is given this screen name, the page's LayoutRoot_Fuente and
                // the report type, so presets are saved from and loaded into the same DataContext
                // that CargarUltimoTeclado sets.
                ctrlPredefinidoImp.NombrePantalla = "ControlGlobalInventarios";
                ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptControlGlobaldeInventarios);
                // The lines filter is copied explicitly in both directions: into the DataContext
                // before a preset is saved, and back into txtFiltroLineas after one is loaded or
                // when the box raises TerminoCargar, so all three moments see the same
                // LineasFiltro.
                ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) =>
                    {
                        this.LayoutRoot_Fuente.DataContext.CastObject<rptControlGlobaldeInventarios>().LineasFiltro = txtFiltroLineas.Text;
                    };
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) =>
                    {
                        txtFiltroLineas.Text = this.LayoutRoot_Fuente.DataContext.CastObject<rptControlGlobaldeInventarios>().LineasFiltro;
                    };
                txtFiltroLineas.TerminoCargar += (s, a) =>
                    {
                        txtFiltroLineas.Text = this.LayoutRoot_Fuente.DataContext.CastObject<rptControlGlobaldeInventarios>().LineasFiltro;
                    };

                // Detaching here, together with _cargoForma, keeps this setup from running again
                // if the control is unloaded and loaded later.
                this.Loaded -= new RoutedEventHandler(ControlGlobaldeInventarios_Loaded);
            }
        }

        /// <summary>
        /// Print: gathers the filters, sends them to GenerarImpresiondelControlGlobaldeInventarios,
        /// and on the response opens the report viewer and saves the current options to isolated
        /// storage.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            string Lineas = string.Empty;
            string SubLineas = string.Empty;
            var sivm = new ServiciosImpresionGenerica();
            var nombrereporte = txtNombreReporte.Text.ToUpper();
            // The lines box is passed inside a list to ObtenerFiltros, which fills Lineas through
            // its out parameter; Lineas is sent at index 6 of the parameter array.
            IList<object> listaConXMLLinea = new List<object>() { txtFiltroLineas };

            sivm.ObtenerFiltros(out Lineas, out SubLineas, "ControlGlobal", "", "", listaConXMLLinea, true, "", "", true);

            // IsChecked is a nullable bool, so checked gives "True", lowered here to "true";
            // indices 12 to 14 are therefore lower-case, while index 18 sends chkTotalizadoES as
            // "True" or "False" unchanged.
            var saltocuenta = chkSaltoCuenta.IsChecked.ToString().ToLower();
            var saltoempresasucursal = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();

            // Round-tripping through ToShortDateString and Convert.ToDateTime keeps only the date
            // part, dropping any time of day, before ObtenerRangoFechas builds the range text.
            var fechaDesde = Convert.ToDateTime(cfFechaDesde.Fecha.Value.ToShortDateString());
            var fechaHasta = Convert.ToDateTime(cfFechaHasta.Fecha.Value.ToShortDateString());

            // textofechas is used twice: appended to the upper-cased report name at index 0 and
            // sent alone at index 15.
            var textofechas = sivm.ObtenerRangoFechas(fechaDesde, fechaHasta);

            // The array is positional and its entry comments are its only labels, so entries must
            // keep this order here and in the two export methods that build the same array; dates
            // go as four-digit year, two-digit month and day with no separators, and indices 13
            // and 14 both receive the same company-branch break flag.
            var parametrosSL = new string[]          //19 Parámetros
                {                                    //0-19
                    nombrereporte+textofechas,                        //0-
                    cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"),    //1-
                    cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),    //2-
                    txtFiltroEmpresa.Text,                            //3-
                    txtFiltroSucursal.Text,                           //4-
                    txtFiltroCuenta.Text,                             //5-
                    Lineas,                                           //6-
                    "",                                               //7-
                    txtFiltroArticulo.Text,                           //8-
                    txtFiltroConcepto.Text,                           //9-
                    txtFiltroCategoria.Text,                          //10-
                    "false",                                          //11temporal
                    saltocuenta,                                      //12-SaltoCuenta
                    saltoempresasucursal,                             //13-SaltoEmpresaSucursal
                    saltoempresasucursal,                             //14-SaltoSucursal
                    textofechas,                                      //15-Titulo Fecha
                    "False",                                          //16-Mostrar Partidas en Cero
                    "false",                                          //17-Cuadrar con Consulta
                    chkTotalizadoES.IsChecked.ToString()
                };


            // The busy indicator stays on until the response handler clears it.
            busy_ControlGlobaldeInventarios.IsBusy = true;
            var ajax = new AjaxRequest();

            ajax.Uri = "Inventarios/GenerarImpresiondelControlGlobaldeInventarios";
            ajax.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };
            // On any response the indicator is cleared, the report viewer is opened and the
            // options are saved.
            ajax.AjaxResponse += (s, a) =>
            {
                busy_ControlGlobaldeInventarios.IsBusy = false;

                Tools.AbrirVisualizadorReporte(true);
                // The DataContext is the rptControlGlobaldeInventarios set by CargarUltimoTeclado;
                // its LineasFiltro is refreshed from the lines box before the whole object is
                // serialized to JSON.
                var objeto = this.LayoutRoot_Fuente.DataContext as rptControlGlobaldeInventarios;

                objeto.LineasFiltro = txtFiltroLineas.Text;
                // Writing under _nombreArchivoUltimosTecleados is what lets CargarUltimoTeclado
                // restore these options on the next load.
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objeto), _nombreArchivoUltimosTecleados);
            };
            ajax.Request();

        }

        /// <summary>
        /// Sends the same parameters as printing to
        /// GenerarArchivoParaExportarAExcelControlGlobaldeInventarios; a non-empty result list
        /// leads to opening a dated .xls file in a browser window.
        /// </summary>
        private void ExportarConImportes()
        {
            string Lineas = string.Empty;
            string SubLineas = string.Empty;
            var sivm = new ServiciosImpresionGenerica();
            var nombrereporte = txtNombreReporte.Text.ToUpper();
            IList<object> listaConXMLLinea = new List<object>() { txtFiltroLineas };

            sivm.ObtenerFiltros(out Lineas, out SubLineas, "ControlGlobal", "", "", listaConXMLLinea, true, "", "", true);

            var saltocuenta = chkSaltoCuenta.IsChecked.ToString().ToLower();
            var saltoempresasucursal = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();

            var fechaDesde = Convert.ToDateTime(cfFechaDesde.Fecha.Value.ToShortDateString());
            var fechaHasta = Convert.ToDateTime(cfFechaHasta.Fecha.Value.ToShortDateString());
            var textofechas = sivm.ObtenerRangoFechas(fechaDesde, fechaHasta);
            var parametrosSL = new string[]          //19 Parámetros
                {                                    //0-19
                    nombrereporte+textofechas,                        //0-
                    cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"),    //1-
                    cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),    //2-
                    txtFiltroEmpresa.Text,                            //3-
                    txtFiltroSucursal.Text,                           //4-
                    txtFiltroCuenta.Text,                             //5-
                    Lineas,                                           //6-
                    "",                                               //7-
                    txtFiltroArticulo.Text,                           //8-
                    txtFiltroConcepto.Text,                           //9-
                    txtFiltroCategoria.Text,                          //10-
                    "false",                                          //11temporal
                    saltocuenta,                                      //12-SaltoCuenta
                    saltoempresasucursal,                             //13-SaltoEmpresaSucursal
                    saltoempresasucursal,                             //14-SaltoSucursal
                    textofechas,                                      //15-Titulo Fecha
                    "False",                                          //16-Mostrar Partidas en Cero
                    "false",                                          //17-Cuadrar con Consulta
                    chkTotalizadoES.IsChecked.ToString()
                };


            // The indicator is cleared on every response path below, both directly and from the
            // alert callbacks.
            busy_ControlGlobaldeInventarios.IsBusy = true;
            var ajax = new AjaxRequest();

            ajax.Uri = "Inventarios/GenerarArchivoParaExportarAExcelControlGlobaldeInventarios";
            ajax.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };
            // Three outcomes: an error, or the literal result text "False", shows the no-records
            // alert; otherwise the JSON list is read into _lista and, if it has rows, the file is
            // opened, else the "file not generated" alert is shown.
            ajax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    if (a.Result != "False")
                    {
                        // The deserialized list replaces _lista entirely; only its Count is used
                        // here.
                        _lista = (List<EntradasySalidasConSaldosEnColumna>)JsonManager.ConvertJsonToObject(typeof(List<EntradasySalidasConSaldosEnColumna>), a.Result);
                        busy_ControlGlobaldeInventarios.IsBusy = false;
                        if (_lista.Count > 0)
                        {

                            // The URL is built on the client rather than returned: it joins
                            // ServerUri, the ArchivosExcelControlGlobal folder and a name made of
                            // "Control Global  Al " (with two spaces) plus today's date as
                            // ddMMyyyy, e.g. day 05 of month 03 gives 0503 followed by the
                            // four-digit year.
                            string _nombreOrganizacion = "Control Global  Al " + DateTime.Now.ToString("ddMMyyyy");
                            string _url = Tools.ServerUri() + "ArchivosExcelControlGlobal/" + _nombreOrganizacion + ".xls";
                            // The window is opened by evaluating window.open in the host page;
                            // because the window is named ImpresionComprobante, a browser window
                            // already open under that name is reused instead of a new one being
                            // created.
                            System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + _url + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");

                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se generó el archivo.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Generico);
                        }
                    }
                    else
                    {
                        // The callback clears the indicator when the alert is closed, though the
                        // unconditional clear below has already done so.
                        CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Generico, delegate(object A, EventArgs B) { busy_ControlGlobaldeInventarios.IsBusy = false; });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Generico, delegate(object A, EventArgs B) { busy_ControlGlobaldeInventarios.IsBusy = false; });
                }
                // Cleared again on every path so the indicator does not depend on the user closing
                // an alert.
                busy_ControlGlobaldeInventarios.IsBusy = false;

                // As with printing, the options are saved after every response, including errors
                // and empty results.
                var objeto = this.LayoutRoot_Fuente.DataContext as rptControlGlobaldeInventarios;
                objeto.LineasFiltro = txtFiltroLineas.Text;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objeto), _nombreArchivoUltimosTecleados);
            };
            ajax.Request();

        }

        /// <summary>
        /// Same flow as ExportarConImportes but calling the endpoint whose name ends in Cantidad;
        /// the parameters, response handling and opened file name are the same.
        /// </summary>
        private void ExportarControlGlobalAExcel()
        {
            string Lineas = string.Empty;
            string SubLineas = string.Empty;
            var sivm = new ServiciosImpresionGenerica();
            var nombrereporte = txtNombreReporte.Text.ToUpper();
            IList<object> listaConXMLLinea = new List<object>() { txtFiltroLineas };

            sivm.ObtenerFiltros(out Lineas, out SubLineas, "ControlGlobal", "", "", listaConXMLLinea, true, "", "", true);

            var saltocuenta = chkSaltoCuenta.IsChecked.ToString().ToLower();
            var saltoempresasucursal = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();

            var fechaDesde = Convert.ToDateTime(cfFechaDesde.Fecha.Value.ToShortDateString());
            var fechaHasta = Convert.ToDateTime(cfFechaHasta.Fecha.Value.ToShortDateString());
            var textofechas = sivm.ObtenerRangoFechas(fechaDesde, fechaHasta);
            var parametrosSL = new string[]          //19 Parámetros
                {                                    //0-19
                    nombrereporte+textofechas,                        //0-
                    cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"),    //1-
                    cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),    //2-
                    txtFiltroEmpresa.Text,                            //3-
                    txtFiltroSucursal.Text,                           //4-
                    txtFiltroCuenta.Text,                             //5-
                    Lineas,                                           //6-
                    "",                                               //7-
                    txtFiltroArticulo.Text,                           //8-
                    txtFiltroConcepto.Text,                           //9-
                    txtFiltroCategoria.Text,                          //10-
                    "false",                                          //11temporal
                    saltocuenta,                                      //12-SaltoCuenta
                    saltoempresasucursal,                             //13-SaltoEmpresaSucursal
                    saltoempresasucursal,                             //14-SaltoSucursal
                    textofechas,                                      //15-Titulo Fecha
                    "False",                                          //16-Mostrar Partidas en Cero
                    "false",                                          //17-Cuadrar con Consulta
                    chkTotalizadoES.IsChecked.ToString()
                };


            // The indicator is cleared on every response path below, as in ExportarConImportes.
            busy_ControlGlobaldeInventarios.IsBusy = true;
            var ajax = new AjaxRequest();

            ajax.Uri = "Inventarios/GenerarArchivoParaExportarAExcelControlGlobaldeInventariosCantidad";
            ajax.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };
            ajax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    if (a.Result != "False")
                    {
                        _lista = (List<EntradasySalidasConSaldosEnColumna>)JsonManager.ConvertJsonToObject(typeof(List<EntradasySalidasConSaldosEnColumna>), a.Result);
                        busy_ControlGlobaldeInventarios.IsBusy = false;
                        if (_lista.Count > 0)
                        {

                            // Same folder and dated name as ExportarConImportes, so both exports
                            // open a file of the same name on the same day.
                            string _nombreOrganizacion = "Control Global  Al " + DateTime.Now.ToString("ddMMyyyy");
                            string _url = Tools.ServerUri() + "ArchivosExcelControlGlobal/" + _nombreOrganizacion + ".xls";
                            System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + _url + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");

                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se generó el archivo.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Generico);
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Generico, delegate(object A, EventArgs B) { busy_ControlGlobaldeInventarios.IsBusy = false; });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Generico, delegate(object A, EventArgs B) { busy_ControlGlobaldeInventarios.IsBusy = false; });
                }
                busy_ControlGlobaldeInventarios.IsBusy = false;

                var objeto = this.LayoutRoot_Fuente.DataContext as rptControlGlobaldeInventarios;
                objeto.LineasFiltro = txtFiltroLineas.Text;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objeto), _nombreArchivoUltimosTecleados);
            };
            ajax.Request();

        }
        #endregion

        #region Metodos
        /// <summary>
        /// Resets the visible defaults: fills the sort combos, enables the start date, sets the
        /// default title and selects Id 1 in each sort combo, which is its first entry.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Habilitar = true;
            this.txtNombreReporte.Text = "CONTROL GLOBAL DE INVENTARIOS ";
            this.cboOrdenadoPrimeroPor.SelectedId = 1;
            this.cboOrdenadoDespuesPor1.SelectedId = 1;
            this.cboOrdenadoDespuesPor2.SelectedId = 1;
        }
        /// <summary>
        /// Each sort combo gets its own ListaConsultaGenerica with two entries, Id 1 and Id 2;
        /// Clave, Nombre and ClaveNombre all carry the same display text.
        /// </summary>
        private void cargarCombos()
        {
            var olConsultaGenerica = new ListaConsultaGenerica();

            #region cboOrdenadoPrimeroPor
            olConsultaGenerica = new ListaConsultaGenerica();
            olConsultaGenerica.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            olConsultaGenerica.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            this.cboOrdenadoPrimeroPor.ItemsSource = olConsultaGenerica;
            #endregion

            #region cboOrdenadoDespuesPor1
            olConsultaGenerica = new ListaConsultaGenerica();
            olConsultaGenerica.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta", Nombre = "Cuenta", ClaveNombre = "Cuenta" });
            olConsultaGenerica.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            this.cboOrdenadoDespuesPor1.ItemsSource = olConsultaGenerica;
            #endregion

            #region cboOrdenadoDespuesPor2
            olConsultaGenerica = new ListaConsultaGenerica();
            olConsultaGenerica.Add(new ConsultaGenerica { Id = 1, Clave = "Línea - SubLínea - Artículo", Nombre = "Línea - SubLínea - Artículo", ClaveNombre = "Línea - SubLínea - Artículo" });
            olConsultaGenerica.Add(new ConsultaGenerica { Id = 2, Clave = "SubLínea", Nombre = "SubLínea", ClaveNombre = "SubLínea" });
            this.cboOrdenadoDespuesPor2.ItemsSource = olConsultaGenerica;

            #endregion
        }
        /// <summary>
        /// Restores the options saved by the print and export responses into the DataContext; with
        /// no saved text it builds a default object instead.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            var xmlultimos = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var ultimos = new rptControlGlobaldeInventarios();
            // Only the exact empty string counts as no saved options; any other text is parsed as
            // JSON.
            if (xmlultimos != "")
            {
                ultimos = (rptControlGlobaldeInventarios)JsonManager.ConvertJsonToObject(typeof(rptControlGlobaldeInventarios), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                // A saved object whose LineasFiltro came back null gets a list of five empty
                // strings, the same shape used for new defaults, so the lines filter always has a
                // list to work with.
                if (ultimos.LineasFiltro == null)
                {
                    ultimos.LineasFiltro = new List<string>() { "", "", "", "", "" };
                }
            }
            else
            {
                // Defaults: every sort option 1, the default title, the company-branch break on,
                // the account and category breaks off, and both dates set to the current moment.
                ultimos.Ordenado1 = 1;
                ultimos.Ordenado2 = 1;
                ultimos.Ordenado3 = 1;
                ultimos.NombreReporte = "CONTROL GLOBAL DE INVENTARIOS ";
                ultimos.SaltoCategoria = false;
                ultimos.SaltoCuenta = false;
                ultimos.SaltoEmpresaSucursal = true;
                ultimos.FechaInicio = DateTime.Now;
                ultimos.FechaFin = DateTime.Now;
                ultimos.LineasFiltro = new List<string>() { "", "", "", "", "" };
                // On this path CargarDatosIniciales runs a second time, since the Loaded handler
                // called it just before, so the combos and title are reset twice.
                CargarDatosIniciales();
            }
            // Assigning the DataContext last applies the restored or default values to
            // LayoutRoot_Fuente after all combos have been filled.
            this.LayoutRoot_Fuente.DataContext = ultimos;
        }

        /// <summary>
        /// Set by the callback passed to ObtenerMascaraCapturaClave in the Loaded handler; read by
        /// txtFiltroArticulo_Loaded.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;

        /// <summary>
        /// Rewrites the article box's text from its Valor through ArmarClaveFromMascara with the
        /// stored mask; if this runs before the mask callback, the initial value of
        /// _mascaraCapturaClave is used.
        /// </summary>
        private void txtFiltroArticulo_Loaded(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(((object)txtFiltroArticulo.Valor).ToString(), this._mascaraCapturaClave);
        }
        #endregion

        /// <summary>
        /// Writes gridDetalle's columns and the rows of _listaFormateada into an .xls workbook and
        /// asks the user where to save it; the number format of each cell is inferred from the
        /// value's text.
        /// </summary>
        public void Exportar(string nombreArchivo = "")
        {
            try
            {
                // Every character outside letters, digits and the listed punctuation becomes a
                // space, e.g. "Saldos/Enero" becomes "Saldos Enero"; an empty name later falls
                // back to "Exportar".
                nombreArchivo = Regex.Replace(nombreArchivo, @"[^a-zA-Z0-9!@$%^&*()_+=[\]{}';,.-]", " ");

                var grid = gridDetalle;

                var _libro = new Lite.ExcelLibrary.SpreadSheet.Workbook();
                var _hoja = new Lite.ExcelLibrary.SpreadSheet.Worksheet("SA EXCEL");

                var colum = 0;
                // Header row 0: each column except the one headed "Id" gets its header padded with
                // seven spaces on each side, a text format and a red background.
                foreach (ColumnaGrid columna in grid.Columnas)
                {
                    if (columna.Encabezado != "Id")
                    {
                        var encabezadoTitulo = "       " + columna.Encabezado + "       ";
                        var _cellFormat = new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Text, "");
                        var _cell = new Lite.ExcelLibrary.SpreadSheet.Cell(encabezadoTitulo, _cellFormat);

                        var _cellStyle = new Lite.ExcelLibrary.SpreadSheet.CellStyle();
                        _cellStyle.BackColor = System.Windows.Media.Colors.Red;
                        _cellStyle.RichTextFormat = new Lite.ExcelLibrary.BinaryFileFormat.RichTextFormat(1);
                        _cell.Style = _cellStyle;

                        // colum advances only for written headers, so skipping "Id" leaves no
                        // empty column in the sheet.
                        _hoja.Cells[0, colum] = _cell;
                        colum++;
                    }
                }

                // Data starts at row 1; cel restarts at 0 for each item and skips the "Id" column
                // exactly as the header loop does, so each cell lands under its header.
                var fila = 1;
                foreach (var engancheValores in _listaFormateada)
                {
                    int cel = 0;

                    foreach (ColumnaGrid columna in grid.Columnas)
                    {
                        if (columna.Encabezado.ToString() != "Id")
                        {
                            object valor = "";
                            object valorTxt = "";
                            // Render takes precedence over PropiedadMapeo; both name a property
                            // read from the row through Tools.ObtenerValorPropiedad. valorTxt
                            // keeps the raw value for choosing the format later, while valor may
                            // be rewritten below.
                            if (!string.IsNullOrEmpty(columna.Render))
                            {
                                valor = Tools.ObtenerValorPropiedad(columna.Render, engancheValores);
                                valorTxt = Tools.ObtenerValorPropiedad(columna.Render, engancheValores);
                            }
                            else if (!string.IsNullOrEmpty(columna.PropiedadMapeo))
                            {
                                valor = Tools.ObtenerValorPropiedad(columna.PropiedadMapeo, engancheValores);
                                valorTxt = Tools.ObtenerValorPropiedad(columna.PropiedadMapeo, engancheValores);
                            }

                            // Image columns are exported as blank text.
                            if (columna.TipoColumna == enumTipoColumna.Imagen)
                            {
                                valor = "";
                            }

                            bool esNumero = false;
                            double numero = 0.0;

                            if (valor != null)
                            {
                                // Boolean text becomes Si or No; since neither parses as a number,
                                // such cells are always written as text.
                                if (valor.ToString().ToLower() == "false")
                                    valor = "No";
                                else if (valor.ToString().ToLower() == "true")
                                    valor = "Si";

                                // Text starting with 0 stays text so codes keep their leading
                                // zeros, e.g. "0123" and "0" are written as text; text starting
                                // with "0." is the exception and is marked numeric, e.g. "0.75".
                                if (!valor.ToString().StartsWith("0") && !valor.ToString().StartsWith("0."))
                                    esNumero = Double.TryParse(valor.ToString(), out numero);
                                else esNumero = false;

                                if (valor.ToString().StartsWith("0."))
                                    esNumero = true;
                            }
                            else
                            {
                                valor = "";
                            }
                            // Numeric text is stored as a double so the cell holds a number rather
                            // than text.
                            if (esNumero == true)
                                valor = Double.Parse(valor.ToString());

                            if (valor == null || valor == DBNull.Value)
                            {
                                _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                            }
                            else if (!esNumero)
                            {
                                // Non-numeric values, including Si, No and blanks from image
                                // columns, are written as text with the General format.
                                _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell(valor.ToString(), Lite.ExcelLibrary.SpreadSheet.CellFormat.General);
                            }
                            else
                            {
                                // The format comes from valorTxt's text: with a comma or "0.",
                                // "1,234.5" gets #,##0.00#### and "1,234" gets #,##0; otherwise
                                // "12.5" gets #,##0.00#### and "42" gets [Black]0;[Red]-0;;. In
                                // each, the second section shows negatives in red and the empty
                                // third section leaves zeros blank.
                                var formatoCelda = "";
                                if (valorTxt.ToString().Contains(",") || valorTxt.ToString().Contains("0."))
                                {
                                    formatoCelda = valorTxt.ToString().Contains(".") ? "[Black]#,##0.00####;[Red]-#,##0.00####;;" : "[Black]#,##0;[Red]-#,##0;;";
                                }
                                else
                                {
                                    if (valorTxt.ToString().Contains(".")) { formatoCelda = "[Black]#,##0.00####;[Red]-#,##0.00####;;"; }
                                    else
                                        formatoCelda = valorTxt.ToString().Contains(".") ? "[Black]0.00####;[Red]-0.00####;;" : "[Black]0;[Red]-0;;";
                                }
                                // Any text containing "0.00" overrides the choice with plain 0.00,
                                // e.g. "10.00" or "0.005"; that format has a single section, so
                                // negatives show with a minus sign and zeros show as 0.00.
                                formatoCelda = valorTxt.ToString().Contains("0.00") ? "0.00" : formatoCelda;
                                _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell(valor, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Custom,
                                            formatoCelda));
                            }
                            cel++;
                        }
                    }


                    fila++;
                }

                    // The sheet is added only after every row is written. In Silverlight
                    // SaveFileDialog.ShowDialog must be called from a user-initiated event, so
                    // this method has to be reached from such a handler; the workbook is saved
                    // only when the user confirms, to the stream the dialog opens.
                    _libro.Worksheets.Add(_hoja);
                    var saveFile = new SaveFileDialog()
                    {
                        DefaultExt = "XLS",
                        Filter = "Excel XLS|*.XLS|All files (.)|*.*",
                        FilterIndex = 1,
                        DefaultFileName = (string.IsNullOrEmpty(nombreArchivo) ? "Exportar" : nombreArchivo) + ".xls"
                    };

                    if (saveFile.ShowDialog().Value)
                    {
                        _libro.Save(saveFile.OpenFile());
                    }

            }
            catch (Exception ex)
            {
                // Any exception while building or saving ends the export and shows its message in
                // an error alert; nothing is written unless Save was reached.
                CajaAlerta.Mostrar("No se exportó la información = " + ex.Message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Generico);
            }
        }
        /// <summary>
        /// Same sheet layout as Exportar, but a cell is numeric by the runtime type of the row
        /// property rather than by its text, and numeric zeros become empty cells.
        /// </summary>
        public void ExportarSinFormato(string nombreArchivo = "")
        {
            try
            {
                nombreArchivo = Regex.Replace(nombreArchivo, @"[^a-zA-Z0-9!@$%^&*()_+=[\]{}';,.-]", " ");

                var grid = gridDetalle;

                var _libro = new Lite.ExcelLibrary.SpreadSheet.Workbook();
                var _hoja = new Lite.ExcelLibrary.SpreadSheet.Worksheet("SA EXCEL");

                var colum = 0;
                foreach (ColumnaGrid columna in grid.Columnas)
                {
                    if (columna.Encabezado != "Id")
                    {
                        var encabezadoTitulo = "       " + columna.Encabezado + "       ";
                        var _cellFormat = new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Text, "");
                        var _cell = new Lite.ExcelLibrary.SpreadSheet.Cell(encabezadoTitulo, _cellFormat);

                        var _cellStyle = new Lite.ExcelLibrary.SpreadSheet.CellStyle();
                        _cellStyle.BackColor = System.Windows.Media.Colors.Red;
                        _cellStyle.RichTextFormat = new Lite.ExcelLibrary.BinaryFileFormat.RichTextFormat(1);
                        _cell.Style = _cellStyle;

                        _hoja.Cells[0, colum] = _cell;
                        colum++;
                    }
                }

                var fila = 1;
                foreach (var engancheValores in _listaFormateada)
                {
                    int cel = 0;

                    foreach (ColumnaGrid columna in grid.Columnas)
                    {
                        if (columna.Encabezado.ToString() != "Id")
                        {
                            object valor = "";
                            System.Type tipoObjeto = null;
                            string propiedad = "";
                            // propiedad records which name supplied the value; it is read again
                            // below by reflection. A column with neither Render nor PropiedadMapeo
                            // gets no cell and does not advance cel.
                            if (!string.IsNullOrEmpty(columna.Render))
                            {
                                valor = Tools.ObtenerValorPropiedad(columna.Render, engancheValores);
                                Tools.ObtenerValorPropiedad(columna.Render, engancheValores);
                                propiedad = columna.Render;
                            }
                            else if (!string.IsNullOrEmpty(columna.PropiedadMapeo))
                            {
                                valor = Tools.ObtenerValorPropiedad(columna.PropiedadMapeo, engancheValores);
                                Tools.ObtenerValorPropiedad(columna.PropiedadMapeo, engancheValores);
                                propiedad = columna.PropiedadMapeo;
                            }

                            if (!string.IsNullOrEmpty(propiedad))
                            {

                                if (columna.TipoColumna == enumTipoColumna.Imagen)
                                {
                                    valor = "";
                                }

                                bool esNumero = false;

                                if (valor != null)
                                {
                                    if (valor.ToString().ToLower() == "false")
                                        valor = "No";
                                    else if (valor.ToString().ToLower() == "true")
                                        valor = "Si";

                                    // Numeric when the property's current value is Int32, Int64 or
                                    // decimal, or a string that parses as a decimal and does not
                                    // start with 0, e.g. "250" is numeric and "0250" is not; a
                                    // property that GetProperty cannot find by this name leaves
                                    // esNumero false.
                                    if (engancheValores.GetType().GetProperty(propiedad) != null)
                                        if (engancheValores.GetType().GetProperty(propiedad).GetValue(engancheValores, null) != null)
                                        {
                                            tipoObjeto = engancheValores.GetType().GetProperty(propiedad).GetValue(engancheValores, null).GetType();
                                            if (tipoObjeto == typeof(Int32) || tipoObjeto == typeof(Int64) || tipoObjeto == typeof(decimal))
                                            {
                                                esNumero = true;
                                            }
                                            else if (tipoObjeto == typeof(string))
                                            {
                                                decimal intencionalmenteSinValorInicial = 0;
                                                string valorobjeto = engancheValores.GetType().GetProperty(propiedad).GetValue(engancheValores, null).ToString();
                                                if (Decimal.TryParse(valorobjeto, out intencionalmenteSinValorInicial) && valorobjeto.Length > 0 && valorobjeto.Substring(0, 1) != "0")
                                                    esNumero = true;
                                            }
                                        }
                                }
                                else
                                {
                                    valor = "";
                                }

                                // Values that are not numeric, including Si and No, are written
                                // below as General text cells.
                                if (valor == null || valor == DBNull.Value)
                                {
                                    _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                }
                                else if (!esNumero)
                                {
                                    _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell(valor.ToString(), Lite.ExcelLibrary.SpreadSheet.CellFormat.General);
                                }
                                else
                                {
                                    string formatoCelda = "";
                                    // Int32: zero gives an empty cell; positives use #,##0;; and
                                    // negatives [Black]#,##0;[Red]-#,##0;;, e.g. -1500 shows as
                                    // -1,500 in red.
                                    if (tipoObjeto == typeof(Int32))
                                    {

                                        int valorIntencionalmenteSinValorInicial = Convert.ToInt32(engancheValores.GetType().GetProperty(propiedad).GetValue(engancheValores, null));
                                        if (valorIntencionalmenteSinValorInicial != 0)
                                        {
                                            formatoCelda = "#,##0;;";
                                            if (valorIntencionalmenteSinValorInicial < 0)
                                                formatoCelda = "[Black]#,##0;[Red]-#,##0;;";
                                            _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell(valorIntencionalmenteSinValorInicial, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Custom,
                                               formatoCelda));
                                        }
                                        else _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                    }
                                    // Int64: values within Int32 range are written like Int32
                                    // ones; Convert.ToInt32 throws OverflowException beyond that
                                    // range, e.g. for 3000000000, and the catch leaves the cell
                                    // empty.
                                    if (tipoObjeto == typeof(Int64))
                                    {

                                        Int64 valorIntencionalmenteSinValorInicial = Convert.ToInt64(engancheValores.GetType().GetProperty(propiedad).GetValue(engancheValores, null));
                                        if (valorIntencionalmenteSinValorInicial != 0)
                                        {
                                            try
                                            {
                                                Convert.ToInt32(valorIntencionalmenteSinValorInicial);
                                                formatoCelda = "#,##0;;";
                                                if (valorIntencionalmenteSinValorInicial < 0)
                                                    formatoCelda = "[Black]#,##0;[Red]-#,##0;;";
                                                _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell(valorIntencionalmenteSinValorInicial, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Custom,
                                                    formatoCelda));
                                            }
                                            catch
                                            {
                                                _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                            }

                                        }
                                        else _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                    }

                                    // Decimals and numeric strings go by their text. With a
                                    // decimal point, the value rounded through "0.00####" (six
                                    // decimals at most) is used only to test zero and sign, while
                                    // the cell receives the original text, e.g. a decimal
                                    // 0.0000001 rounds to 0 and gives an empty cell. Text with
                                    // neither a point nor a comma, such as a decimal whose text is
                                    // "5", is written as a plain cell.
                                    if (tipoObjeto == typeof(decimal) || tipoObjeto == typeof(string))
                                    {

                                        string valorIntencionalmenteSinValorInicial = engancheValores.GetType().GetProperty(propiedad).GetValue(engancheValores, null).ToString();
                                        if (valorIntencionalmenteSinValorInicial.Contains("."))
                                        {
                                            decimal decValorIntencionalmenteSinValorInicial = Convert.ToDecimal(Convert.ToDecimal(engancheValores.GetType().GetProperty(propiedad).GetValue(engancheValores, null)).ToString("0.00####"));
                                            if (decValorIntencionalmenteSinValorInicial != 0)
                                            {
                                                try
                                                {
                                                    formatoCelda = "#,##0.00####;;";
                                                    if (decValorIntencionalmenteSinValorInicial < 0)
                                                        formatoCelda = "[Black]#,##0.00####;[Red]-#,##0.00####;;";
                                                    _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell(valorIntencionalmenteSinValorInicial, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Custom,
                                                        formatoCelda));
                                                }
                                                catch
                                                {
                                                    _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                                }

                                            }
                                            else _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                        }
                                        else if (valorIntencionalmenteSinValorInicial.Contains(","))
                                        {
                                            int IntValorIntencionalmenteSinValorInicial = Convert.ToInt32(engancheValores.GetType().GetProperty(propiedad).GetValue(engancheValores, null));
                                            if (IntValorIntencionalmenteSinValorInicial != 0)
                                            {
                                                try
                                                {
                                                    formatoCelda = "#,##0;;";
                                                    if (IntValorIntencionalmenteSinValorInicial < 0)
                                                        formatoCelda = "[Black]#,##0;[Red]-#,##0;;";
                                                    _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell(valorIntencionalmenteSinValorInicial, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Custom,
                                                        formatoCelda));
                                                }
                                                catch
                                                {
                                                    Int64 valorIntencionalmenteSinValorInicialvint64 = Convert.ToInt64(engancheValores.GetType().GetProperty(propiedad).GetValue(engancheValores, null));
                                                    if (valorIntencionalmenteSinValorInicialvint64 != 0)
                                                    {
                                                        try
                                                        {
                                                            formatoCelda = "#,##0;;";
                                                            if (valorIntencionalmenteSinValorInicialvint64 < 0)
                                                                formatoCelda = "[Black]#,##0;[Red]-#,##0;;";
                                                            _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell(valorIntencionalmenteSinValorInicial, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.Custom,
                                                                formatoCelda));
                                                        }
                                                        catch
                                                        {
                                                            _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                                        }

                                                    }
                                                    else _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                                }

                                            }
                                            else _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                        }
                                        else _hoja.Cells[fila, cel] = new Lite.ExcelLibrary.SpreadSheet.Cell(valorIntencionalmenteSinValorInicial);
                                    }
                                }
                                // cel advances only for columns that supplied a property name,
                                // inside the propiedad check.
                                cel++;
                            }
                        }
                    }
                    fila++;
                }

                // As in Exportar, the sheet is added after all rows, and the file is written only
                // when the user confirms the dialog.
                _libro.Worksheets.Add(_hoja);
                var saveFile = new SaveFileDialog()
                {
                    DefaultExt = "XLS",
                    Filter = "Excel XLS|*.XLS|All files (.)|*.*",
                    FilterIndex = 1,
                    DefaultFileName = (string.IsNullOrEmpty(nombreArchivo) ? "Exportar" : nombreArchivo) + ".xls"
                };

                if (saveFile.ShowDialog().Value)
                {
                    _libro.Save(saveFile.OpenFile());
                }

            }
            catch (Exception ex)
            {
                CajaAlerta.Mostrar("No se exportó la información = " + ex.Message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Generico);
            }
        }
    }
}
