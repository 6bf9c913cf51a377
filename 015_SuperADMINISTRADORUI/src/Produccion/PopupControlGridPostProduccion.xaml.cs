/*
 * Shows a post-production control report for one company and branch in a popup grid, in one of
 * three layouts picked by _tipo: 1 is daily, 2 is monthly with one column per day, and 3 is a
 * period with one column per month. The Loaded handler sets up the grid and the header controls,
 * then calls buscarProduccionPorFolio. That method checks the start date, widens the range for
 * types 2 and 3, and sends one AjaxRequest. Its callback deserializes the reply and passes it to
 * the matching Cargar method. Each Cargar method builds a flat row list with heading, TOTAL and
 * RENDIMIENTO rows, which gridDetalle_AntesDibujarCelda then styles by name.
 * ColocarValorespordiadeProduccion adds quantities into the DiaNN slots, and the export handlers
 * write the grid to a workbook.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Input;
using System.Windows.Media;


namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupControlGridPostProduccion : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// The company and branch identity comes from the constructor. Only the two claves are
        /// shown, in txtEmpresa and txtSucursal, while the ids go to the server as request
        /// parameters.
        /// </summary>
        private string _claveEmpresa = string.Empty;
        private string _nombreEmpresa = string.Empty;

        private int _idEmpresa;
        private string _claveSucursal = string.Empty;
        private string _nombreSucursal = string.Empty;
        private int _idSucursal;

        /// <summary>
        /// These copies are refreshed from the constructor values and the start picker every time
        /// buscarProduccionPorFolio gets past its date check.
        /// </summary>
        private int _pidEmpresa;
        private int _pidSucursal;

        private int _folio;
        private int _pFolio;

        /// <summary>
        /// These are the initial range handed to the date pickers on load. After that, the pickers
        /// hold the working range, and buscarProduccionPorFolio reads and may rewrite the pickers,
        /// not these fields.
        /// </summary>
        private DateTime _fechaDesde;
        private DateTime _fechaHasta;
        private DateTime _pfechas;

        /// <summary>
        /// _idTurno is sent to the server as the turno parameter. _turno is only the text shown in
        /// txtTurno for layout 1.
        /// </summary>
        private int _idTurno;
        private String _turno = string.Empty;

        /// <summary>
        /// This is the layout selector used by both switches: 1 daily, 2 monthly, 3 period. Any
        /// other value matches no case in either switch, so no controls are filled on load and the
        /// server reply is dropped.
        /// </summary>
        private int _tipo;

        /// <summary>
        /// Stores every argument in its field and wires the events. No query runs here; the first
        /// request waits for Loaded, once the named controls from the markup are in place.
        /// </summary>
        public PopupControlGridPostProduccion(int idEmpresa, string claveEmpresa, string nombreEmpresa, int idSucursal, string claveSucursal, string nombreSucursal,
                                              int folio, DateTime fechaDesde, DateTime fechaHasta,
                                              int idTurno, string turno, int tipo)
        {

            // Must run before anything touches named controls such as btnExportarXls below,
            // because it creates them from the markup.
            InitializeComponent();
            _idEmpresa = idEmpresa; _claveEmpresa = claveEmpresa; _nombreEmpresa = nombreEmpresa; ;
            _idSucursal = idSucursal; _claveSucursal = claveSucursal; _nombreSucursal = nombreSucursal;
            _folio = folio; _fechaDesde = fechaDesde; _fechaHasta = fechaHasta; _turno = turno;
            _tipo = tipo;
            // The Loaded handler does the grid setup and the only query, so the popup shows data
            // only after it has been added to the visual tree.
            Loaded += new RoutedEventHandler(PopupControlGridPostProduccion_Loaded);
            Closed += new EventHandler(PopupControlGridPostProduccion_Closed);

            btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_MouseLeftButtonDown);
        }

        /// <summary>
        /// Behaves exactly like btnExportarXls_MouseLeftButtonDown: it exports when the grid source
        /// has rows and otherwise shows an informational alert, then returns focus to the export
        /// button.
        /// </summary>
        void btnImprimirRep_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            #region
            // The cast relies on FuenteDatos always being a List of
            // PostProduccionControlDiarioMensualAcumulado. Loaded sets an empty one, and every
            // Cargar method replaces it with a list of that type.
            if (((List<PostProduccionControlDiarioMensualAcumulado>)gridDetalle.FuenteDatos).Count > 0)
            {
                // The workbook name joins the start date as ddMMyyyy with the current time as
                // hhmmss. The hour is on a 12-hour clock, so a morning export and an afternoon
                // export at the same clock reading get the same suffix.
                string Workbook = "Control de Produccion del " + cfFechaDesde.Fecha.Value.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");

                gridDetalle.Exportar(Workbook);
            }
            else
            {
                string Texto = "No hay movimientos que exportar";
                enumTipoAlerta eAlerta = enumTipoAlerta.Informacion;
                enumTipoSecuenciaBotones eSecuencia = enumTipoSecuenciaBotones.Estandar;
                // Once the user accepts the alert, focus goes back to the export button so the
                // user can retry from the keyboard.
                EventHandler ClickAceptar = (se, ar) =>
                {
                    btnExportarXls.Foco();
                };

                CajaAlerta.Mostrar(Texto, eAlerta, eSecuencia, ClickAceptar);
            }
            #endregion
        }

        /// <summary>
        /// Exports the grid rows to a workbook named from the start date and the current time. When
        /// there are no rows, it shows an informational alert instead.
        /// </summary>
        void btnExportarXls_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            #region
            // Count is 0 until a response has filled the grid, because Loaded starts it with an
            // empty list. Clicking before the reply arrives therefore shows the alert.
            if (((List<PostProduccionControlDiarioMensualAcumulado>)gridDetalle.FuenteDatos).Count > 0)
            {
                // The name is built as in the print handler: "Control de Produccion del " plus the
                // start date as ddMMyyyy, a hyphen, and the 12-hour time as hhmmss.
                string Workbook = "Control de Produccion del " + cfFechaDesde.Fecha.Value.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");

                gridDetalle.Exportar(Workbook);
            }
            else
            {
                string Texto = "No hay movimientos que exportar";
                enumTipoAlerta eAlerta = enumTipoAlerta.Informacion;
                enumTipoSecuenciaBotones eSecuencia = enumTipoSecuenciaBotones.Estandar;
                // This callback runs when the alert is dismissed and puts focus back on this same
                // button.
                EventHandler ClickAceptar = (se, ar) =>
                {
                    btnExportarXls.Foco();
                };

                CajaAlerta.Mostrar(Texto, eAlerta, eSecuencia, ClickAceptar);
            }
            #endregion
        }

        /// <summary>
        /// Closing the popup runs no extra work in this handler.
        /// </summary>
        void PopupControlGridPostProduccion_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The order matters here. The grid is configured and given an empty source first. The
        /// header controls are filled next, because buscarProduccionPorFolio reads cfFechaDesde,
        /// cfFechaHasta and txtFolio.Text. The query is sent last.
        /// </summary>
        void PopupControlGridPostProduccion_Loaded(object sender, RoutedEventArgs e)
        {
            #region
            // Tells the grid which row type and which list type it works with. Every row the
            // Cargar methods produce is a PostProduccionControlDiarioMensualAcumulado.
            gridDetalle.TipoEntidadCaptura = typeof(PostProduccionControlDiarioMensualAcumulado);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaPostProduccionControlDiarioMensualAcumulado);
            // Starts the grid with an empty list, so the export handlers' cast and Count check
            // work even if the server reply never arrives or comes back empty.
            gridDetalle.FuenteDatos = new List<PostProduccionControlDiarioMensualAcumulado>();
            // Subscribes the per-cell styling. It depends on the synthetic row names (TOTAL and
            // the RENDIMIENTO labels) that the Cargar methods insert.
            gridDetalle.AntesDibujarCelda += new EventHandler(gridDetalle_AntesDibujarCelda);

            switch (_tipo)
            {
                // In the daily layout the folio, the turno text and only the start date are
                // visible. The end picker is still set because buscarProduccionPorFolio reads it.
                case 1://diario
                    txtFolio.Text = _folio.ToString();
                    cfFechaDesde.Fecha = _fechaDesde;
                    cfFechaHasta.Fecha = _fechaHasta;
                    txtTurno.Text = _turno;
                    cfFechaHasta.Visibility = System.Windows.Visibility.Collapsed;
                    Titulo = Titulo + " [ DIARIO ] ";
                    break;
                // The monthly layout shows both pickers, shifts the start picker with a fixed
                // margin, and hides folio and turno. txtFolio.Text is still filled because the
                // request parses it with int.Parse.
                case 2://mensual
                    txtFolio.Text = _folio.ToString();
                    cfFechaDesde.Fecha = _fechaDesde;
                    cfFechaHasta.Fecha = _fechaHasta;
                    txtTurno.Text = _turno;
                    cfFechaDesde.Margin = new Thickness(528, 19, 0, 0);
                    cfFechaHasta.Visibility = System.Windows.Visibility.Visible;
                    txtFolio.Visibility = System.Windows.Visibility.Collapsed;
                    txtTurno.Visibility = System.Windows.Visibility.Collapsed;
                    Titulo = Titulo + " [ MENSUAL Y ACUMULADOS ] ";
                    break;
                // The period layout arranges the controls like the monthly one. Its title shows
                // both picker dates as dd/MM/yyyy as they were passed in, before
                // buscarProduccionPorFolio can widen an equal pair to a whole month.
                case 3://periodo
                    txtFolio.Text = _folio.ToString();
                    cfFechaDesde.Fecha = _fechaDesde;
                    cfFechaHasta.Fecha = _fechaHasta;
                    txtTurno.Text = _turno;
                    cfFechaDesde.Margin = new Thickness(528, 19, 0, 0);
                    cfFechaHasta.Visibility = System.Windows.Visibility.Visible;
                    txtFolio.Visibility = System.Windows.Visibility.Collapsed;
                    txtTurno.Visibility = System.Windows.Visibility.Collapsed;
                    Titulo = Titulo + " [ PERIODO COMPLETO DEL " + cfFechaDesde.Fecha.Value.ToString("dd/MM/yyyy") + " AL " + cfFechaHasta.Fecha.Value.ToString("dd/MM/yyyy") + " ] ";
                    break;
            }

           
            
            // Only the claves are displayed. The ids stay in fields for the request.
            txtEmpresa.Text = _claveEmpresa.ToString();
            txtSucursal.Text = _claveSucursal.ToString();

            // This is the single query issued by the popup. Its reply decides which Cargar method
            // fills the grid.
            this.buscarProduccionPorFolio();
            #endregion
        }
        /// <summary>
        /// Styles each cell just before it is drawn. The grid passes an object array as sender:
        /// element 0 is the 1-based row number, 1 the column index, 2 the cell value or null, and 3
        /// the TextBlock. The checks run in order, so a later match overrides the colour set by an
        /// earlier one.
        /// </summary>
        private void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
            #region
            // Converts the 1-based row number to a 0-based index into the list returned by
            // ObtenerListaDatos. The list position must match the drawn row for the lookups below
            // to work.
            int fila = (int)((object[])sender)[0] - 1;
            int columna = (int)((object[])sender)[1];
            string value = "";
            if (((object[])sender)[2] != null)
            {
                value = ((object[])sender)[2].ToString();
            }
            TextBlock objeto = (TextBlock)((object[])sender)[3];
            // The weight is reset on every call, so a cell is bold only when one of the rules
            // below matches.
            objeto.FontWeight = FontWeights.Normal;

            // The first four columns of rows without an Empresa turn bold green. Every row built
            // locally by the Cargar methods (date headings, category headings, TOTAL and
            // RENDIMIENTO rows) leaves Empresa unset, so all of them qualify.
            if ((columna == 0) || (columna == 1) || (columna == 2) || (columna == 3))
            {
                // The Count guard applies only to this rule. The name checks below index the list
                // directly, and they need ArticuloServicio to be set on every row, which holds for
                // the rows the Cargar methods build.
                if ((gridDetalle.ObtenerListaDatos().Count > 0) && (gridDetalle.ObtenerListaDatos()[fila].Empresa == null))
                {
                    objeto.FontWeight = FontWeights.Bold;
                    objeto.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Green);
                }
            }

            // TOTAL rows are bold black across all columns. Because this rule runs after the green
            // one, a TOTAL cell in columns 0 to 3 ends up black. For example, column 2 of a TOTAL
            // row is first set green, then black.
            if (gridDetalle.ObtenerListaDatos()[fila].ArticuloServicio.Nombre == "TOTAL")
            {
                objeto.FontWeight = FontWeights.Bold;
                objeto.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Black);
            }

            // The three RENDIMIENTO rows inserted by the monthly and period layouts are drawn bold
            // dark gray. Matching is by exact name, so renaming those labels in the Cargar methods
            // would drop this styling.
            if (gridDetalle.ObtenerListaDatos()[fila].ArticuloServicio.Nombre == "RENDIMIENTO/P.T.")
            {
                objeto.FontWeight = FontWeights.Bold;
                objeto.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkGray);
            }

            if (gridDetalle.ObtenerListaDatos()[fila].ArticuloServicio.Nombre == "RENDIMIENTO/M.P.")
            {
                objeto.FontWeight = FontWeights.Bold;
                objeto.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkGray);
            }

            if (gridDetalle.ObtenerListaDatos()[fila].ArticuloServicio.Nombre == "RENDIMIENTO/M.P.(%)")
            {
                objeto.FontWeight = FontWeights.Bold;
                objeto.Foreground = new SolidColorBrush(System.Windows.Media.Colors.DarkGray);
            }
            #endregion
        }

        /// <summary>
        /// Checks the start date, settles the working range, sends one request with the company,
        /// branch, dates, folio, turno and layout, and hands the deserialized reply to the Cargar
        /// method for _tipo. The request is asynchronous, so the grid is filled later, inside the
        /// callback.
        /// </summary>
        private void buscarProduccionPorFolio()
        {
            #region
            // A start picker whose text is "01/01/1" or empty counts as invalid. Two alerts are
            // shown one after the other, and accepting the second closes the popup.
            if ((cfFechaDesde.Text == "01/01/1") || (cfFechaDesde.Text == ""))
            {
                CajaAlerta.Mostrar("Fecha Invalida.",
                   enumTipoAlerta.Advertencia,
                   enumTipoSecuenciaBotones.Estandar,
                   (a, s) =>
                   {
                       CajaAlerta.Mostrar("La Fecha es  Invalida !!",
                       enumTipoAlerta.Informacion,
                       enumTipoSecuenciaBotones.Estandar,
                       (_s, _a) =>
                       {
                           this.Close();
                       });
                   });

                // Returning here means no request is sent and the grid keeps the empty list set in
                // Loaded.
                return;
            }
            _pidEmpresa = _idEmpresa;
            _pidSucursal = _idSucursal;
            _pfechas = cfFechaDesde.Fecha.Value;
            _pFolio =  _folio ;
            DateTime FechaDesde = DateTime.Now;
            DateTime FechaHasta = DateTime.Now;

            // For the monthly and period layouts, a range whose two ends are equal is widened to
            // the whole month of the start date. For example, both pickers on day 14 of a 30-day
            // month become the 1st through the 30th of that month.
            if (_tipo > 1)
            {
                if (cfFechaDesde.Fecha == cfFechaHasta.Fecha)
                {
                    // The date is rebuilt from a day/month/year string and read back by
                    // Convert.ToDateTime under the current culture. The result is the first of the
                    // month only where that culture reads the day first.
                    cfFechaDesde.Fecha = Convert.ToDateTime("01/" + cfFechaDesde.Fecha.Value.Month.ToString() + "/" + cfFechaDesde.Fecha.Value.Year.ToString());
                    // The last day comes from DaysInMonth using the start picker, which has just
                    // been moved to the 1st. The month and year are the same, and the length
                    // follows leap years, so February gives 28 or 29.
                    cfFechaHasta.Fecha = Convert.ToDateTime(DateTime.DaysInMonth(cfFechaDesde.Fecha.Value.Year, cfFechaDesde.Fecha.Value.Month).ToString() + "/" + cfFechaDesde.Fecha.Value.Month.ToString() + "/" + cfFechaDesde.Fecha.Value.Year.ToString());
                    
                }
            }
            
            // An empty picker falls back to the current date, so the request always carries two
            // concrete dates.
            if (cfFechaDesde.Fecha.HasValue) 
            {     
                FechaDesde = cfFechaDesde.Fecha.Value;            
            }
            else
            {      
                cfFechaDesde.Fecha = DateTime.Now;     
                FechaDesde= DateTime.Now;                      
            }

            if ( cfFechaHasta.Fecha.HasValue) {                
                FechaHasta=cfFechaHasta.Fecha.Value;           
            } else {        
                cfFechaDesde.Fecha = DateTime.Now;
                FechaHasta = DateTime.Now;            
            }

            // The busy indicator is turned on here and turned off in both branches of the
            // callback. A reply that never arrives leaves it on.
            busy_ControldePostProduccionDiarioyMensualAcumulado.IsBusy = true;
            AjaxRequest Peticion = new AjaxRequest();
            Peticion.Uri = "Produccion/ObtenerControlPostProduccionPorPropiedades";
            // Dates are sent as yyyy-MM-dd whatever the display culture. folio is re-parsed from
            // txtFolio.Text, which must hold an integer, and Loaded ensures this by writing _folio
            // there in every layout.
            Peticion.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", _idEmpresa },
                { "idSucursal", _idSucursal },
                { "fechaDesde", FechaDesde.ToString("yyyy-MM-dd") },
                { "fechaHasta", FechaHasta.ToString("yyyy-MM-dd") },
                { "folio", int.Parse(txtFolio.Text) },
                { "turno", _idTurno },
                { "tipoDiarioMensual", _tipo }
            };

            // An empty result only clears the busy flag, leaving whatever list the grid already
            // had. A non-empty result is deserialized by layout, because type 1 returns a flat row
            // list while types 2 and 3 return groups that each carry a ListaDias.
            Peticion.AjaxResponse = (s, a) =>
            {
                if (!string.IsNullOrEmpty(a.Result))
                {
                    switch(_tipo)
                    { 
                        #region
                        case 1:
                          // The daily reply is a flat list, passed in server order.
                          // CargarClasificarDatosAlGrid assumes rows arrive grouped by date and
                          // category.
                          List<PostProduccionControlDiarioMensualAcumulado> ListaParametros = (List<PostProduccionControlDiarioMensualAcumulado>)JsonManager.ConvertJsonToObject(typeof(List<PostProduccionControlDiarioMensualAcumulado>), a.Result);
                          CargarClasificarDatosAlGrid(ListaParametros);

                        break;
                        case 2:
                          // The monthly reply groups rows, and each group's ListaDias holds the
                          // dated rows that are merged into one line per article and inventory
                          // account.
                          List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado> ListaParametros2 = (List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado>)JsonManager.ConvertJsonToObject(typeof(List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado>), a.Result);
                          CargarClasificarDatosAlGridMensual(ListaParametros2);
                        break;
                        case 3:
                          // The period reply has the same shape as the monthly one, but it is
                          // bucketed by month instead of by day.
                          List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado> ListaParametros3 = (List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado>)JsonManager.ConvertJsonToObject(typeof(List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado>), a.Result);
                          CargarClasificarDatosAlGridPeriodo(ListaParametros3);
                        break;
                         #endregion 
                    }

                    busy_ControldePostProduccionDiarioyMensualAcumulado.IsBusy = false;
                }
                else
                {
                    busy_ControldePostProduccionDiarioyMensualAcumulado.IsBusy = false;
                }
            };

            Peticion.Request();
            #endregion
        }

        #region "carga de datos al grid (por dia)"
        /// <summary>
        /// Turns the flat daily rows into display rows. It inserts a date heading when the date
        /// changes, a TOTAL row when leaving category 1 or 11, and a category heading when the
        /// category name changes, then appends each item with its yield figures filled in. The
        /// headings depend only on comparisons with the previous row, so the input must be grouped
        /// by date and category for each group to show once.
        /// </summary>
        private void CargarClasificarDatosAlGrid(List<PostProduccionControlDiarioMensualAcumulado> _postProduccion)
        {
            #region
            List<PostProduccionControlDiarioMensualAcumulado> ListaPostProduccion = new List<PostProduccionControlDiarioMensualAcumulado>();

            string st = string.Empty;
            int nCuentaContable = 0;
            decimal TotalValor = 0;
            decimal PorcientoTotal = 0;
            bool Sigue = true;
            DateTime FechaTitulo = DateTime.Now;
            if (_postProduccion.Count > 0)
            {
                FechaTitulo = _postProduccion[0].Fecha;
            }

            // TotalCateMP sums category 1 quantities. TotalCatePT sums category 11 rows without an
            // equivalent quantity. TotalCateYield sums the equivalent quantity of category 11 rows
            // that have one.
            decimal TotalCateMP=0, TotalCatePT=0, TotalCateYield=0;

            // For the daily layout the totals cover the whole list. For example, category 1 rows
            // of 100 and 50 give TotalValor 150. Category 11 rows (Cantidad 40, equivalent 0) and
            // (Cantidad 10, equivalent 30) give PorcientoTotal 40 + 30 = 70.
            if (_tipo == 1)//diario
            {

                TotalCateMP = _postProduccion.Where(g => g.ArticuloServicio.Categoria.Clave == 1).Select(g => g.Cantidad).Sum();
                TotalValor = TotalCateMP;

                TotalCatePT = _postProduccion.Where(g => g.ArticuloServicio.Categoria.Clave == 11 && g.CantidadEquivalente == 0).Select(g => g.Cantidad).Sum();
                PorcientoTotal = TotalCatePT;

                TotalCateYield = _postProduccion.Where(g => g.ArticuloServicio.Categoria.Clave == 11 && g.CantidadEquivalente != 0).Select(g => g.CantidadEquivalente).Sum();
                PorcientoTotal =PorcientoTotal +  TotalCateYield;
            }

            foreach (PostProduccionControlDiarioMensualAcumulado aco in _postProduccion)
            {
                // For _tipo 2 the same three sums are restricted to rows sharing aco's date, so
                // the totals follow the current day.
                if ( _tipo == 2) //Mensual
                {                            
                    TotalCateMP = _postProduccion.Where(g => g.ArticuloServicio.Categoria.Clave == 1 && g.Fecha==aco.Fecha).Select(g => g.Cantidad).Sum();
                    TotalValor =TotalCateMP;
                    TotalCatePT = _postProduccion.Where(g => g.ArticuloServicio.Categoria.Clave == 11 && g.CantidadEquivalente == 0 && g.Fecha == aco.Fecha).Select(g => g.Cantidad).Sum();
                    PorcientoTotal = TotalCatePT;

                    TotalCateYield = _postProduccion.Where(g => g.ArticuloServicio.Categoria.Clave == 11 && g.CantidadEquivalente != 0 && g.Fecha == aco.Fecha).Select(g => g.CantidadEquivalente).Sum();
                    PorcientoTotal = PorcientoTotal + TotalCateYield;
                }

                // Sigue forces a heading before the first row, and later headings appear each time
                // the date differs from the last heading. The heading puts the date and a folio
                // label in Nombre, the folio in CuentaInventario.Clave and the turno name in
                // MateriaPrimaClasificada.Nombre, so each shows in its own grid column.
                if (Sigue || (FechaTitulo != aco.Fecha))
                {
                    PostProduccionControlDiarioMensualAcumulado cTemp = new PostProduccionControlDiarioMensualAcumulado()
                    {
                        ArticuloServicio = new ArticuloDTO { Clave = "Fecha", Nombre = aco.Fecha.ToShortDateString() + "      Folio :" },
                        CuentaInventario = new CuentaInventario() { Clave = aco.Folio },
                        MateriaPrimaClasificada = new ProduccionMateriasPrimasClasificadas() { Nombre = aco.Turno.Nombre }
                    };
                    ListaPostProduccion.Add(cTemp);
                    Sigue = false;
                    FechaTitulo = aco.Fecha;
                } 
                
                // nCuentaContable is the previous row's category, 0 before the first row. Leaving
                // category 11 appends a TOTAL row carrying PorcientoTotal, before the new
                // category's heading. A list that ends while still inside category 11 gets no
                // closing TOTAL, because nothing follows to trigger it.
                if (nCuentaContable == 11 && aco.ArticuloServicio.Categoria.Clave != nCuentaContable)
                {
                    PostProduccionControlDiarioMensualAcumulado cTemp = new PostProduccionControlDiarioMensualAcumulado()
                       {
                           ArticuloServicio = new ArticuloDTO() { Clave = nCuentaContable.ToString(), Nombre = "TOTAL" },
                           Cantidad = PorcientoTotal,CantidadEquivalente = PorcientoTotal,
                       };
                    ListaPostProduccion.Add(cTemp);
                }

                // Leaving category 1 appends a TOTAL carrying TotalValor. With the example sums,
                // that row shows 150 in both Cantidad and CantidadEquivalente.
                if (nCuentaContable == 1 && aco.ArticuloServicio.Categoria.Clave != nCuentaContable)
                {
                    PostProduccionControlDiarioMensualAcumulado cTemp = new PostProduccionControlDiarioMensualAcumulado()
                       {
                           ArticuloServicio = new ArticuloDTO() { Clave = nCuentaContable.ToString(), Nombre = "TOTAL" },
                           Cantidad = TotalValor,
                           CantidadEquivalente = TotalValor
                       };
                    ListaPostProduccion.Add(cTemp);
                }


                // A category heading is added whenever the category name differs from the last one
                // seen. st starts empty, so the first row always gets a heading.
                if (st != aco.ArticuloServicio.Categoria.Nombre)
                {
                    PostProduccionControlDiarioMensualAcumulado cTemp = new PostProduccionControlDiarioMensualAcumulado()
                       {
                           ArticuloServicio = new ArticuloDTO() { Clave = aco.ArticuloServicio.Categoria.Clave.ToString(), Nombre = aco.ArticuloServicio.Categoria.Nombre }
                       };
                    ListaPostProduccion.Add(cTemp);
                    st = aco.ArticuloServicio.Categoria.Nombre;
                }

                // For category 11 rows with an equivalent quantity, the row shows that quantity in
                // the second unit. This changes the deserialized object itself, after the totals
                // above were already computed from its original values.
                if (aco.ArticuloServicio.Categoria.Clave == 11 && aco.CantidadEquivalente != 0)
                {
                    aco.Cantidad = aco.CantidadEquivalente;
                    aco.ArticuloServicio.UnidadMedidaUno = aco.ArticuloServicio.UnidadMedidaDos;
                }


                // Category 11 yield against the raw-material total. The normal case is a
                // percentage: Cantidad 30 with TotalValor 150 gives 20. The inverse case gives
                // TotalValor / Cantidad, which is 5. In the inverse case a zero Cantidad throws
                // DivideByZeroException. TotalValor of 0 skips the calculation.
                if (aco.ArticuloServicio.Categoria.Clave != 1 && TotalValor != 0 && aco.ArticuloServicio.Categoria.Clave == 11)
                {
                    if (aco.ArticuloServicio.EsCalculoInversoEnProduccion)
                    { aco.RendimientoMateriaPrima = TotalValor / aco.Cantidad; }
                    else
                    { aco.RendimientoMateriaPrima = (aco.Cantidad / TotalValor)*100; }
                }

                // Items outside categories 1 and 11 get the same ratio against raw material but as
                // a plain fraction, with no 100 factor. For example, 30 / 150 gives 0.2.
                if (aco.ArticuloServicio.Categoria.Clave != 1 && TotalValor != 0 && aco.ArticuloServicio.Categoria.Clave != 11)
                {
                    if (aco.ArticuloServicio.EsCalculoInversoEnProduccion)
                    {
                        aco.RendimientoMateriaPrima = TotalValor / aco.Cantidad;
                    }
                    else
                    {
                        aco.RendimientoMateriaPrima = aco.Cantidad / TotalValor;
                    }
                }
                // Yield of these items against the category 11 total. For example, Cantidad 35
                // with PorcientoTotal 70 gives 0.5, or 2 in the inverse case.
                if (aco.ArticuloServicio.Categoria.Clave != 1 && aco.ArticuloServicio.Categoria.Clave != 11 && PorcientoTotal != 0)
                {
                    if (aco.ArticuloServicio.EsCalculoInversoEnProduccion)
                    {
                        aco.RendimientoProductoTerminado = PorcientoTotal / aco.Cantidad;
                    }
                    else
                    {
                        aco.RendimientoProductoTerminado = aco.Cantidad / PorcientoTotal;
                    }
                }
                // The item row goes in after any heading or TOTAL rows triggered by it. Its
                // category then becomes the reference for the next row's comparisons.
                ListaPostProduccion.Add(aco);
                nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
            }
            gridDetalle.FuenteDatos = ListaPostProduccion;
            #endregion
        }

        #endregion

        #region "carga de datos al grid (mensual)"
        /// <summary>
        /// Builds the monthly grid with one column per day present in the data. The first pass over
        /// all groups gathers the distinct days and per-day raw-material and finished-product
        /// totals. The columns are then rebuilt. The second pass merges each article and
        /// inventory-account run into one row with DiaNN values, inserting headings, TOTAL rows and
        /// RENDIMIENTO rows as runs change.
        /// </summary>
        private void CargarClasificarDatosAlGridMensual(List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado> _postProduccion)
        {


            #region
            // The fixed columns are removed from highest to lowest index, so each removal leaves
            // the later indexes unshifted. This needs at least eight columns already defined on
            // the grid.
            gridDetalle.Columnas.RemoveAt(7);
            gridDetalle.Columnas.RemoveAt(6);
            gridDetalle.Columnas.RemoveAt(5);
            gridDetalle.Columnas.RemoveAt(3);

            #region
            List<PostProduccionControlDiarioMensualAcumulado> ListaPostProduccion = new List<PostProduccionControlDiarioMensualAcumulado>();
            PostProduccionControlDiarioMensualAcumulado coTemporal = new PostProduccionControlDiarioMensualAcumulado();
            PostProduccionControlDiarioMensualAcumulado coTemporalAnterior = new PostProduccionControlDiarioMensualAcumulado();
            #endregion "Se definen los object para el grid"

            #region
            // Dias lists the distinct days, sorted later to order the columns. DiasMP keeps the
            // days in first-seen order, and its positions index ValoresMP and ValoresPT. The three
            // lists must stay aligned, with one slot per day.
            List<int> Dias = new List<int>();
            List<int> DiasMP = new List<int>();
            List<decimal> ValoresMP = new List<decimal>();
            List<decimal> ValoresPT = new List<decimal>();
            bool Cambio = false;
            string NombreCategoria = "";
            string CodigoPTClave = "";//productoterminado
            string CodigoProductoTerminado = "";
            string CodigoMateriaPrima = "";
            #endregion

            int Cantidad = _postProduccion.Count;
            int CantidadDeColumnas = gridDetalle.Columnas.Count;
            int dia = 0;
            #region

            DateTime Fecha = DateTime.Now;
            int Mes = Fecha.Month;
            int Year = Fecha.Year;
            int CuentaInventario = 0;
            int nCuentaContable = 0;
            int CuentaInventarioMP = 0;
            decimal TotalValorMP=0;
            decimal PorcientoTotalPT=0;
            #endregion


            #endregion

            Dias.Clear();

            foreach (ListaPorDiaPostProduccionControlDiarioMensualAcumulado _pActual in _postProduccion)
            {
                #region

                foreach (PostProduccionControlDiarioMensualAcumulado item1 in _pActual.ListaDias)
                {
                    Fecha = item1.Fecha;
                    dia = Fecha.Day;
                    // Mes and Year are refreshed only when a new day appears. The column headers
                    // use the final Mes, so every column shows the month of the last newly seen
                    // day.
                    if (Dias.IndexOf(dia) == -1)
                    {
                        Dias.Add(dia);
                        Mes = Fecha.Month;
                        Year = Fecha.Year;
                    }


                    // The first row seen for a day opens that day's slots; later rows add to them.
                    // For example, day-3 rows of category 1 Cantidad 100, category 11 (40,
                    // equivalent 0) and category 11 (10, equivalent 30) leave ValoresMP at 100 and
                    // ValoresPT at 40 + 30 = 70 for day 3.
                    if (DiasMP.IndexOf(Fecha.Day) == -1)
                    {
                        ValoresMP.Add(item1.ArticuloServicio.Categoria.Clave == 1 ? item1.Cantidad : 0);
                        if (item1.ArticuloServicio.Categoria.Clave == 11 && item1.CantidadEquivalente == 0)
                        { ValoresPT.Add(item1.Cantidad); }
                        else if (item1.ArticuloServicio.Categoria.Clave == 11 && item1.CantidadEquivalente != 0)
                        { ValoresPT.Add(item1.CantidadEquivalente); }
                        else { ValoresPT.Add(0); }
                        DiasMP.Add(Fecha.Day);
                    }
                    else
                    {
                        if (item1.ArticuloServicio.Categoria.Clave == 1)
                        {
                            ValoresMP[DiasMP.IndexOf(dia)] = ValoresMP[DiasMP.IndexOf(dia)] + (item1.Cantidad);
                        }

                        if (item1.ArticuloServicio.Categoria.Clave == 11)
                        {
                            ValoresPT[DiasMP.IndexOf(dia)] = ValoresPT[DiasMP.IndexOf(dia)] + (item1.CantidadEquivalente == 0 ? item1.Cantidad : item1.CantidadEquivalente);
                        }

                    }

                    #endregion
                }
            }

            // The days are sorted so the columns run in ascending day order, whatever order the
            // server returned them in.
            Dias.Sort();
            for (int y = 0; y <= Dias.Count - 1; y++)
            {

                #region

                dia = Dias[y];
                // Each day gets a column bound to the property DiaNN and the renderer DiaNNRender.
                // For example, day 7 with Mes 3 gives the header "07/03" and the property "Dia07".
                ColumnaGrid NuevaColumna = new ColumnaGrid()
                {
                    Encabezado = dia.ToString().PadLeft(2, '0') + "/" + Mes.ToString().PadLeft(2, '0'),
                    PropiedadMapeo = "Dia" + dia.ToString().PadLeft(2, '0'),
                    Render = "Dia" + dia.ToString().PadLeft(2, '0') + "Render",
                    Width = 100,
                    Alineacion = System.Windows.TextAlignment.Right
                };

                gridDetalle.Columnas.Add(NuevaColumna);
                #endregion
            }



            #region
            // The closing total column is bound to TotalMes, which
            // ColocarValorespordiadeProduccion accumulates alongside each day value.
            ColumnaGrid NuevaColumna2 = new ColumnaGrid()
            {
                Encabezado = "Total Mes",
                PropiedadMapeo = "TotalMes",
                Render = "TotalMesRender",
                Width = 100,
                Alineacion = System.Windows.TextAlignment.Right
            };

            gridDetalle.Columnas.Add(NuevaColumna2);
            #endregion

            #region
            // A narrow trailing column with no bound property.
            ColumnaGrid NuevaColumna3 = new ColumnaGrid()
            {
                Encabezado = "",
                PropiedadMapeo = "",
                Width = 25,
            };

            gridDetalle.Columnas.Add(NuevaColumna3);
            #endregion
            // Second pass. TotalValorMP and PorcientoTotalPT are reset per group and nothing here
            // adds to them, so the Cantidad of the TOTAL and RENDIMIENTO rows built below is 0.
            // Their figures live in DiaNN and TotalMes.
            foreach (ListaPorDiaPostProduccionControlDiarioMensualAcumulado _pActual in _postProduccion)
            {
                List<PostProduccionControlDiarioMensualAcumulado> ListaDias = _pActual.ListaDias;
                TotalValorMP =0;
                PorcientoTotalPT = 0;
                DateTime FechaInicial = DateTime.Now;
                DateTime FechaFinal = DateTime.Now;
                if (ListaDias.Count>0)
                { FechaInicial = ListaDias[0].Fecha; FechaFinal = ListaDias[0].Fecha;
                    // The reference product and raw-material codes are seeded once, from the first
                    // group whose first row falls in the matching category. They carry over across
                    // groups and are updated only when a change is detected below.
                    if (String.IsNullOrEmpty(CodigoProductoTerminado) && ListaDias[0].ArticuloServicio.Categoria.Clave != 1 && ListaDias[0].ArticuloServicio.Categoria.Clave != 11)
                    {
                        CodigoProductoTerminado = ListaDias[0].ArticuloServicio.Clave;
                    }
                    if (String.IsNullOrEmpty(CodigoMateriaPrima) && ListaDias[0].ArticuloServicio.Categoria.Clave == 11)
                    {
                        CodigoMateriaPrima = ListaDias[0].ArticuloServicio.Clave; CuentaInventarioMP = ListaDias[0].CuentaInventario.Clave;
                    }
                }

                foreach (PostProduccionControlDiarioMensualAcumulado aco in ListaDias)
                {
                    // The very first row starts the merged row. coTemporal is the object being
                    // filled, and coTemporalAnterior keeps the previously finished one, which the
                    // RENDIMIENTO rows below read from.
                    if (CodigoPTClave == string.Empty && CuentaInventario == 0)//Es la primera vez que entra en la columna X
                    {
                        CodigoPTClave = aco.ArticuloServicio.Clave;
                        CuentaInventario = aco.CuentaInventario.Clave;
                        coTemporalAnterior = coTemporal;
                        coTemporal = aco;
                    }

                    // A change of article clave or inventory account closes the current merged row
                    // and adds it to the list. The current input object then becomes the new
                    // merged row, so the day values from later rows with the same key are added
                    // onto that input object.
                    if (aco.ArticuloServicio.Clave != CodigoPTClave || CuentaInventario != aco.CuentaInventario.Clave)
                    {//Se termino la columna x nombre y se paso a la otra
                        ListaPostProduccion.Add(coTemporal);
                        coTemporalAnterior = coTemporal;
                        coTemporal = new PostProduccionControlDiarioMensualAcumulado();
                        coTemporal = aco;
                        CodigoPTClave = aco.ArticuloServicio.Clave;
                        CuentaInventario = aco.CuentaInventario.Clave;
                    }
                    
                    // When leaving category 11, a TOTAL row is added whose DiaNN values come from
                    // ValoresPT, one per day in DiasMP, and whose TotalMes is their sum. For
                    // example, ValoresPT of 70 on day 3 and 50 on day 4 gives Dia03 70, Dia04 50
                    // and TotalMes 120.
                    if (nCuentaContable == 11 && aco.ArticuloServicio.Categoria.Clave != nCuentaContable)
                    {
                        decimal TotalTemporal = 0;

                        PostProduccionControlDiarioMensualAcumulado coTemporalTotal = new PostProduccionControlDiarioMensualAcumulado()
                        {
                            ArticuloServicio = new ArticuloDTO() { Clave = nCuentaContable.ToString(), Nombre = "TOTAL" },  Cantidad = TotalValorMP, CantidadEquivalente=TotalValorMP
                            
                        };

                        foreach(int i in DiasMP) 
                        {
                            
                            object objValor = ValoresPT[DiasMP.IndexOf(i)];

                            // The property is located by name through reflection. A DiaNN decimal
                            // property must exist for every day value in DiasMP, or GetProperty
                            // returns null and the call throws.
                            coTemporalTotal.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).SetValue(coTemporalTotal, objValor, null);
                            decimal Valor = (decimal)coTemporalTotal.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).GetValue(coTemporalTotal, null);
                            TotalTemporal = TotalTemporal + Valor;

                        }
                        coTemporalTotal.TotalMes = TotalTemporal;
                        nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                        ListaPostProduccion.Add(coTemporalTotal);
                    }
                    
                    // When leaving category 1 the TOTAL row is filled the same way, from the
                    // per-day raw-material sums in ValoresMP.
                    if (nCuentaContable == 1 && aco.ArticuloServicio.Categoria.Clave != nCuentaContable)
                    {
                        decimal TotalTemporal = 0;

                        PostProduccionControlDiarioMensualAcumulado coTemporalTotal = new PostProduccionControlDiarioMensualAcumulado()
                        {
                            ArticuloServicio = new ArticuloDTO() { Clave = nCuentaContable.ToString(), Nombre = "TOTAL" },  Cantidad = TotalValorMP, CantidadEquivalente=TotalValorMP
                           
                        };

                        foreach (int i in DiasMP)
                        {
                            object objValor = ValoresMP[DiasMP.IndexOf(i)];

                            coTemporalTotal.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).SetValue(coTemporalTotal, objValor, null);
                            decimal Valor = (decimal)coTemporalTotal.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).GetValue(coTemporalTotal, null);
                            TotalTemporal = TotalTemporal + Valor;

                        }
                        coTemporalTotal.TotalMes = TotalTemporal;
                        nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                        ListaPostProduccion.Add(coTemporalTotal);
                    }
                    
                    
                    // The category heading is decided from the merged row's category, not the
                    // input row's. A heading is added when its name differs from the last heading
                    // name.
                    nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                    if (coTemporal.ArticuloServicio.Categoria != null)
                    {

                        if (NombreCategoria != coTemporal.ArticuloServicio.Categoria.Nombre)
                        {
                            PostProduccionControlDiarioMensualAcumulado cTemp = new PostProduccionControlDiarioMensualAcumulado()
                               {
                                    ArticuloServicio = new ArticuloDTO() { Clave = coTemporal.ArticuloServicio.Categoria.Clave.ToString(), Nombre = coTemporal.ArticuloServicio.Categoria.Nombre }
                               };

                            ListaPostProduccion.Add(cTemp);
                            NombreCategoria = aco.ArticuloServicio.Categoria.Nombre;
                        }
                    }
                    
                    
                    Fecha=aco.Fecha;
                    // The category 11 equivalent-quantity swap happens before the value is added,
                    // so the day column receives the equivalent amount.
                    if (aco.ArticuloServicio.Categoria.Clave == 11 && aco.CantidadEquivalente != 0)
                    {
                        aco.Cantidad = aco.CantidadEquivalente;
                        aco.ArticuloServicio.UnidadMedidaUno = aco.ArticuloServicio.UnidadMedidaDos;
                    }
                    // Adds the quantity into the merged row's column for this day of the month,
                    // and into its TotalMes.
                    ColocarValorespordiadeProduccion(coTemporal, Fecha.Day, aco.Cantidad);
                    
                    // When the category 11 article or account differs from the remembered
                    // raw-material key, a RENDIMIENTO/M.P.(%) row is computed from the
                    // just-finished row against the daily raw-material totals. The normal case is
                    // Real / v * 100, so Real 30 and v 150 give 20. The inverse case is v / Real *
                    // 100, giving 500. A day whose raw-material total is 0 yields 0.
                    if (aco.ArticuloServicio.Categoria.Clave == 11)
                    {
                        if (aco.ArticuloServicio.Clave != CodigoMateriaPrima || aco.CuentaInventario.Clave != CuentaInventarioMP)
                        {
                            PostProduccionControlDiarioMensualAcumulado coDiaMPRendimiento = new PostProduccionControlDiarioMensualAcumulado()
                            {
                                ArticuloServicio = new ArticuloDTO() { Clave = "", Nombre = "RENDIMIENTO/M.P.(%)" },  Cantidad = TotalValorMP, CantidadEquivalente=TotalValorMP
                                
                            };
                            foreach (int i in DiasMP)
                            {
                                decimal vTemporal = ValoresMP[DiasMP.IndexOf(i)];
                                decimal rendTemporal = 0;
                                decimal RealTemporal = (decimal)coTemporalAnterior.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).GetValue(coTemporalAnterior, null);
                                if (vTemporal != 0)
                                {
                                    if (coTemporalAnterior.ArticuloServicio.EsCalculoInversoEnProduccion)
                                    {
                                        rendTemporal = vTemporal / RealTemporal * 100;
                                    }
                                    else
                                    {
                                        rendTemporal = (RealTemporal / vTemporal)*100;
                                    }
                                }

                                object objRend = rendTemporal;
                                coDiaMPRendimiento.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).SetValue(coDiaMPRendimiento, objRend, null);
                                decimal objTemporal = (decimal)coDiaMPRendimiento.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).GetValue(coDiaMPRendimiento, null);

                            }
                            nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                            // The row is left out when the finished row's inventory account clave
                            // equals 1230. The remembered key is updated either way, so the next
                            // change compares against the current article.
                            if (coTemporalAnterior.CuentaInventario.Clave != 1230)
                            {
                                ListaPostProduccion.Add(coDiaMPRendimiento);
                            }
                            
                            CodigoMateriaPrima = aco.ArticuloServicio.Clave;
                            CuentaInventarioMP = aco.CuentaInventario.Clave;
                        }
                    }

                    // When an article outside categories 1 and 11 differs from
                    // CodigoProductoTerminado, a RENDIMIENTO/M.P. row is added. It is the same
                    // day-by-day ratio against raw material but without the 100 factor, so Real 30
                    // and v 150 give 0.2. In the inverse case a day whose finished-row value is 0
                    // throws DivideByZeroException.
                    if (aco.ArticuloServicio.Categoria.Clave != 1 && aco.ArticuloServicio.Categoria.Clave != 11 && aco.ArticuloServicio.Clave != CodigoProductoTerminado)
                    {
                        PostProduccionControlDiarioMensualAcumulado coDiaPTMPRendimiento = new PostProduccionControlDiarioMensualAcumulado()
                        {
                            ArticuloServicio = new ArticuloDTO() { Clave = "", Nombre = "RENDIMIENTO/M.P." },  Cantidad = TotalValorMP, CantidadEquivalente=TotalValorMP
                            
                        };

                        foreach (int i in DiasMP)
                        {
                            decimal vTemporal = ValoresMP[DiasMP.IndexOf(i)];
                            decimal rendTemporal = 0;
                            decimal RealTemporal = (decimal)coTemporalAnterior.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).GetValue(coTemporalAnterior, null);
                            if (vTemporal != 0)
                            {
                                if (coTemporalAnterior.ArticuloServicio.EsCalculoInversoEnProduccion)
                                {
                                    rendTemporal = vTemporal / RealTemporal;
                                }
                                else
                                {
                                    rendTemporal = RealTemporal / vTemporal;
                                }
                            }

                            object objRend = rendTemporal;
                            coDiaPTMPRendimiento.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).SetValue(coDiaPTMPRendimiento, objRend, null);
                            decimal objTemporal = (decimal)coDiaPTMPRendimiento.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).GetValue(coDiaPTMPRendimiento, null);
                            
                        }
                        nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                        ListaPostProduccion.Add(coDiaPTMPRendimiento);
                        Cambio = true;
                    }
                    // Under the same condition, a RENDIMIENTO/P.T. row compares the finished row
                    // with the daily category 11 totals. For example, Real 35 and ValoresPT 70
                    // give 0.5. In the inverse case a non-positive Real gives 0 instead of being
                    // divided.
                    if (aco.ArticuloServicio.Categoria.Clave != 1 && aco.ArticuloServicio.Categoria.Clave != 11 && aco.ArticuloServicio.Clave != CodigoProductoTerminado)
                    {
                        PostProduccionControlDiarioMensualAcumulado coDiaMPPTTotal = new PostProduccionControlDiarioMensualAcumulado()
                        {
                            ArticuloServicio = new ArticuloDTO() { Clave = "", Nombre = "RENDIMIENTO/P.T." }, Cantidad = TotalValorMP, CantidadEquivalente=TotalValorMP

                        };

                        foreach (int i in DiasMP)
                        {
                            decimal vTemporal = ValoresPT[DiasMP.IndexOf(i)];
                            decimal rendTemporal = 0;
                            decimal RealTemporal = (decimal)coTemporalAnterior.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).GetValue(coTemporalAnterior, null);
                            if (vTemporal != 0)
                            {
                                if (coTemporalAnterior.ArticuloServicio.EsCalculoInversoEnProduccion)
                                {
                                    rendTemporal = RealTemporal > 0 ? vTemporal / RealTemporal : 0;
                                }
                                else
                                {
                                    rendTemporal = RealTemporal / vTemporal;
                                }
                            }

                            object objRend = rendTemporal;
                            coDiaMPPTTotal.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).SetValue(coDiaMPPTTotal, objRend, null);
                            decimal objTemporal = (decimal)coDiaMPPTTotal.GetType().GetProperty("Dia" + i.ToString().PadLeft(2, '0')).GetValue(coDiaMPPTTotal, null);

                        }
                        nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                        ListaPostProduccion.Add(coDiaMPPTTotal);
                        Cambio = true;
                    }
                    // Cambio moves the reference product to the current article, so each change of
                    // product adds these two RENDIMIENTO rows only once.
                    if (Cambio)
                    {
                        CodigoProductoTerminado = aco.ArticuloServicio.Clave; Cambio = false;
                    }
                }
            }
            // The rebuilt list replaces the grid source, and the columns added above define how it
            // is shown.
            gridDetalle.FuenteDatos = ListaPostProduccion;
                }
        #endregion

        #region "carga de datos al grid (periodo)"
        /// <summary>
        /// Builds the period grid with one column per month. It follows the same two-pass scheme as
        /// the monthly layout, but the keys are year-and-month numbers, and only rows with the
        /// matching TipoPToMP feed the raw-material and product sums.
        /// </summary>
        private void CargarClasificarDatosAlGridPeriodo(List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado> _postProduccion)
        {
            #region
            #region
            List<PostProduccionControlDiarioMensualAcumulado> ListaPostProduccion = new List<PostProduccionControlDiarioMensualAcumulado>();
            PostProduccionControlDiarioMensualAcumulado coTemporal = new PostProduccionControlDiarioMensualAcumulado();
            PostProduccionControlDiarioMensualAcumulado coTemporalAnterior = new PostProduccionControlDiarioMensualAcumulado();
            #endregion "Se definen los object para el grid"
            #region
            // Periodo holds the distinct month keys, sorted for the columns. PeriodoMP keeps the
            // keys in first-seen order, and its positions index ValoresMP and ValoresPT, so the
            // three lists stay aligned.
            List<long> Periodo = new List<long>();
            List<long> PeriodoMP = new List<long>();
            List<decimal> ValoresMP = new List<decimal>();
            List<decimal> ValoresPT = new List<decimal>();
            long ValorTemporal = 0;
            bool Cambio = false;
            string NombreCategoria = "";
            string CodigoPTClave = "";//productoterminado
            string CodigoProductoTerminado = "";
            string CodigoMateriaPrima = "";
            #endregion

            int Cantidad = _postProduccion.Count;
            int CantidadDeColumnas = gridDetalle.Columnas.Count;
            int Periodo1 = 0; int nCuentaContable = 0; int Periodo2 = 0;
            #region

            DateTime Fecha = DateTime.Now;
            int Mes = Fecha.Month;
            int Year = Fecha.Year;
            #endregion
           CantidadDeColumnas = gridDetalle.Columnas.Count;
            

            // These are the same descending removals as in the monthly layout, so the indexes stay
            // valid. The grid needs at least eight columns here too.
            gridDetalle.Columnas.RemoveAt(7);
            gridDetalle.Columnas.RemoveAt(6);
            gridDetalle.Columnas.RemoveAt(5);
            gridDetalle.Columnas.RemoveAt(3);

            #endregion
            Periodo.Clear();
            foreach (ListaPorDiaPostProduccionControlDiarioMensualAcumulado _pActual in _postProduccion)
            {
                #region

                foreach (PostProduccionControlDiarioMensualAcumulado item1 in _pActual.ListaDias)
                {
                    Fecha = item1.Fecha;
                    
                    // The key is the four-digit year followed by the two-digit month, read as a
                    // number. For example, a year YYYY and month 3 give YYYY03.
                    ValorTemporal = long.Parse(Fecha.Year.ToString().PadLeft(4, '0') + Fecha.Month.ToString().PadLeft(2, '0'));
                    if (Periodo.IndexOf(ValorTemporal) == -1)
                    {
                        
                        Periodo.Add(ValorTemporal);
                        Mes = Fecha.Month;
                        Year = Fecha.Year;
                    }


                    if (PeriodoMP.IndexOf(ValorTemporal) == -1)
                    {
                        // Only category 1 rows with TipoPToMP 2 count as raw material. Only
                        // category 11 rows with TipoPToMP 1 count as product, using the equivalent
                        // quantity when it is not zero.
                        ValoresMP.Add(item1.ArticuloServicio.Categoria.Clave == 1 && item1.TipoPToMP==2 ? item1.Cantidad : 0);
                        if (item1.ArticuloServicio.Categoria.Clave == 11 && item1.CantidadEquivalente == 0 && item1.TipoPToMP == 1)
                        { ValoresPT.Add(item1.Cantidad); }
                        else if (item1.ArticuloServicio.Categoria.Clave == 11 && item1.CantidadEquivalente != 0 && item1.TipoPToMP == 1)
                        { ValoresPT.Add(item1.CantidadEquivalente); }
                        else { ValoresPT.Add(0); }
                        PeriodoMP.Add(ValorTemporal);
                    }
                    else
                    {

                        if (item1.ArticuloServicio.Categoria.Clave == 1 && item1.TipoPToMP==2)
                        {
                            ValoresMP[PeriodoMP.IndexOf(ValorTemporal)] = ValoresMP[PeriodoMP.IndexOf(ValorTemporal)] + (item1.Cantidad);
                        }

                        if (item1.ArticuloServicio.Categoria.Clave == 11 && item1.CantidadEquivalente == 0 && item1.TipoPToMP == 1)
                        {
                            ValoresPT[PeriodoMP.IndexOf(ValorTemporal)] = ValoresPT[PeriodoMP.IndexOf(ValorTemporal)] + (item1.Cantidad);
                        }
                        if (item1.ArticuloServicio.Categoria.Clave == 11 && item1.CantidadEquivalente != 0 && item1.TipoPToMP == 1)
                        {
                            ValoresPT[PeriodoMP.IndexOf(ValorTemporal)] = ValoresPT[PeriodoMP.IndexOf(ValorTemporal)] + (item1.CantidadEquivalente);
                        }
                    }

                    #endregion
                }
            }

            Periodo.Sort();
            for (int y = 0; y <= Periodo.Count - 1; y++)
            {

                #region

                ValorTemporal = Periodo[y];
                // The month is taken back from characters 4 and 5 of the key, which assumes a
                // four-digit year. The month number picks the DiaNN slot, so keys with the same
                // month in different years share one property.
                int dia = int.Parse(ValorTemporal.ToString().Substring(4, 2));
                // The header shows the raw key, for example YYYY03, while the cells read Dia03.
                // The Render name follows the same DiaNN pattern as the monthly columns.
                ColumnaGrid NuevaColumna = new ColumnaGrid()
                {
                    Encabezado = ValorTemporal.ToString(),
                    PropiedadMapeo = "Dia" + dia.ToString().PadLeft(2, '0'),
                    Render = "Dia" + dia.ToString().PadLeft(2, '0') + "Render",
                    Width = 100,
                    Alineacion = System.Windows.TextAlignment.Right
                };

                gridDetalle.Columnas.Add(NuevaColumna);
                #endregion
            }


            #region
            // The period total is bound to the same TotalMes property the monthly layout uses.
            // Only the header text differs.
            ColumnaGrid NuevaColumna2 = new ColumnaGrid()
            {
                Encabezado = "Total Periodo",
                PropiedadMapeo = "TotalMes",
                Render = "TotalMesRender",
                Width = 100,
                Alineacion = System.Windows.TextAlignment.Right
            };

            gridDetalle.Columnas.Add(NuevaColumna2);
            #endregion


            #region
            ColumnaGrid NuevaColumna3 = new ColumnaGrid()
            {
                Encabezado = "",
                PropiedadMapeo = "",
                Width = 25,
            };

            gridDetalle.Columnas.Add(NuevaColumna3);
            #endregion
            // TotalValorMP and PorcientoTotalPT start at 0 for each group and are not added to
            // here, so the synthetic rows carry 0 in Cantidad. Their figures go into the month
            // slots and TotalMes.
            foreach (ListaPorDiaPostProduccionControlDiarioMensualAcumulado _pActual in _postProduccion)
            {
                List<PostProduccionControlDiarioMensualAcumulado> ListaDias = _pActual.ListaDias;
                decimal TotalValorMP = 0;
                decimal PorcientoTotalPT = 0;
                DateTime FechaInicial = DateTime.Now;
                DateTime FechaFinal = DateTime.Now;
                if (ListaDias.Count > 0)
                {
                    FechaInicial = ListaDias[0].Fecha; FechaFinal = ListaDias[0].Fecha;
                    if (String.IsNullOrEmpty(CodigoProductoTerminado) && ListaDias[0].ArticuloServicio.Categoria.Clave != 1 && ListaDias[0].ArticuloServicio.Categoria.Clave != 11)
                    {
                        CodigoProductoTerminado = ListaDias[0].ArticuloServicio.Clave;
                    }
                    if (String.IsNullOrEmpty(CodigoMateriaPrima) && ListaDias[0].ArticuloServicio.Categoria.Clave == 11)
                    {
                        // Periodo1 holds the raw-material inventory account and Periodo2 the
                        // merged row's account. They play the roles of CuentaInventarioMP and
                        // CuentaInventario in the monthly layout.
                        CodigoMateriaPrima = ListaDias[0].ArticuloServicio.Clave; Periodo1 = ListaDias[0].CuentaInventario.Clave;
                    }
                }

                foreach (PostProduccionControlDiarioMensualAcumulado aco in ListaDias)
                {
                    if (CodigoPTClave == string.Empty && Periodo2 == 0)//Es la primera vez que entra en la columna X
                    {
                        CodigoPTClave = aco.ArticuloServicio.Clave;
                        Periodo2 = aco.CuentaInventario.Clave;
                        coTemporalAnterior = coTemporal;
                        coTemporal = aco;
                    }

                    // A change of article or account closes the merged row and starts the next one
                    // from the current input object, exactly as in the monthly layout.
                    if (aco.ArticuloServicio.Clave != CodigoPTClave || Periodo2 != aco.CuentaInventario.Clave)
                    {//Se termino la columna x nombre y se paso a la otra
                        ListaPostProduccion.Add(coTemporal);
                        coTemporalAnterior = coTemporal;
                        coTemporal = new PostProduccionControlDiarioMensualAcumulado();
                        coTemporal = aco;
                        CodigoPTClave = aco.ArticuloServicio.Clave;
                        Periodo2 = aco.CuentaInventario.Clave;
                    }

                    if (nCuentaContable == 11 && aco.ArticuloServicio.Categoria.Clave != nCuentaContable)
                    {
                        decimal TotalTemporal = 0;

                        PostProduccionControlDiarioMensualAcumulado coTemporalTotal = new PostProduccionControlDiarioMensualAcumulado()
                        {
                            ArticuloServicio = new ArticuloDTO() { Clave = nCuentaContable.ToString(), Nombre = "TOTAL" },  Cantidad = TotalValorMP, CantidadEquivalente= TotalValorMP
                            
                        };

                        // Each TOTAL slot is addressed through the month taken from the key.
                        // ValoresPT is read at the key's PeriodoMP position, and the slots are
                        // summed into TotalMes.
                        foreach (long _i in PeriodoMP)
                        {
                            int i = (int)_i;
                            object objValor = ValoresPT[PeriodoMP.IndexOf(_i)];
                            int dia = int.Parse(_i.ToString().Substring(4, 2));
                            coTemporalTotal.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).SetValue(coTemporalTotal, objValor, null);
                            decimal Valor = (decimal)coTemporalTotal.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).GetValue(coTemporalTotal, null);
                            TotalTemporal = TotalTemporal + Valor;

                        }
                        coTemporalTotal.TotalMes = TotalTemporal;
                        nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                        ListaPostProduccion.Add(coTemporalTotal);
                    }

                    if (nCuentaContable == 1 && aco.ArticuloServicio.Categoria.Clave != nCuentaContable)
                    {
                        decimal TotalTemporal = 0;

                        PostProduccionControlDiarioMensualAcumulado coTemporalTotal = new PostProduccionControlDiarioMensualAcumulado()
                        {
                            ArticuloServicio = new ArticuloDTO() { Clave = nCuentaContable.ToString(), Nombre = "TOTAL" },  Cantidad = TotalValorMP, CantidadEquivalente=TotalValorMP
                            
                        };

                        foreach (long _i in PeriodoMP)
                        {
                            int i = (int)_i;
                            object objValor = ValoresMP[PeriodoMP.IndexOf(_i)];
                            int dia = int.Parse(_i.ToString().Substring(4, 2));
                            coTemporalTotal.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).SetValue(coTemporalTotal, objValor, null);
                            decimal Valor = (decimal)coTemporalTotal.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).GetValue(coTemporalTotal, null);
                            TotalTemporal = TotalTemporal + Valor;

                        }
                        coTemporalTotal.TotalMes = TotalTemporal;
                        nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                        ListaPostProduccion.Add(coTemporalTotal);
                    }


                    // As in the monthly layout, the heading compares the merged row's category
                    // name with the last heading name.
                    nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                    if (coTemporal.ArticuloServicio.Categoria != null)
                    {

                        if (NombreCategoria != coTemporal.ArticuloServicio.Categoria.Nombre)
                        {
                            PostProduccionControlDiarioMensualAcumulado cTemp = new PostProduccionControlDiarioMensualAcumulado()
                              {
                                   ArticuloServicio = new ArticuloDTO() { Clave = coTemporal.ArticuloServicio.Categoria.Clave.ToString(), Nombre = coTemporal.ArticuloServicio.Categoria.Nombre }
                              };

                            ListaPostProduccion.Add(cTemp);
                            NombreCategoria = aco.ArticuloServicio.Categoria.Nombre;
                        }
                    }


                    Fecha = aco.Fecha;
                    if (aco.ArticuloServicio.Categoria.Clave == 11 && aco.CantidadEquivalente != 0)
                    {
                        aco.Cantidad = aco.CantidadEquivalente;
                        aco.ArticuloServicio.UnidadMedidaUno = aco.ArticuloServicio.UnidadMedidaDos;
                    }
                    // The month number, 1 to 12, is passed where the monthly layout passes the
                    // day, so the values land in Dia01 through Dia12.
                    ColocarValorespordiadeProduccion(coTemporal, Fecha.Month, aco.Cantidad);

                    // The yield rows use the same formulas as the monthly layout, with month keys
                    // instead of days. A month with zero raw material yields 0, and the row is
                    // left out when the finished row's account clave is 1230.
                    if (aco.ArticuloServicio.Categoria.Clave == 11)
                    {
                        if (aco.ArticuloServicio.Clave != CodigoMateriaPrima || aco.CuentaInventario.Clave != Periodo1)
                        {
                            PostProduccionControlDiarioMensualAcumulado coDiaMPRendimiento = new PostProduccionControlDiarioMensualAcumulado()
                            {
                                ArticuloServicio = new ArticuloDTO() { Clave = "", Nombre = "RENDIMIENTO/M.P.(%)" },  Cantidad = TotalValorMP, CantidadEquivalente=TotalValorMP
                                
                            };
                            foreach (long _i in PeriodoMP)
                            {
                                int i = (int)_i;
                                decimal vTemporal = ValoresMP[PeriodoMP.IndexOf(_i)];
                                decimal rendTemporal = 0;
                                int dia = int.Parse(_i.ToString().Substring(4, 2));
                                decimal RealTemporal = (decimal)coTemporalAnterior.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).GetValue(coTemporalAnterior, null);
                                if (vTemporal != 0)
                                {
                                    if (coTemporalAnterior.ArticuloServicio.EsCalculoInversoEnProduccion)
                                    {
                                        rendTemporal = vTemporal / RealTemporal * 100;
                                    }
                                    else
                                    {
                                        rendTemporal = (RealTemporal / vTemporal)*100;
                                    }
                                }

                                object objRend = rendTemporal;
                                coDiaMPRendimiento.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).SetValue(coDiaMPRendimiento, objRend, null);
                                decimal objTemporal = (decimal)coDiaMPRendimiento.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).GetValue(coDiaMPRendimiento, null);

                            }
                            nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                            if (coTemporalAnterior.CuentaInventario.Clave != 1230)
                            {
                                ListaPostProduccion.Add(coDiaMPRendimiento);
                            }
                            
                            CodigoMateriaPrima = aco.ArticuloServicio.Clave;
                            Periodo1 = aco.CuentaInventario.Clave;
                        }
                    }

                    // When a product outside categories 1 and 11 changes, the RENDIMIENTO/M.P. and
                    // RENDIMIENTO/P.T. rows are added. Here the inverse case of both divides by
                    // Real with no guard, so a month whose finished-row value is 0 throws
                    // DivideByZeroException.
                    if (aco.ArticuloServicio.Categoria.Clave != 1 && aco.ArticuloServicio.Categoria.Clave != 11 && aco.ArticuloServicio.Clave != CodigoProductoTerminado)
                    {
                        PostProduccionControlDiarioMensualAcumulado coDiaPTMPRendimiento = new PostProduccionControlDiarioMensualAcumulado()
                        {
                            ArticuloServicio = new ArticuloDTO() { Clave = "", Nombre = "RENDIMIENTO/M.P." },  Cantidad = TotalValorMP, CantidadEquivalente=TotalValorMP
                            
                        };

                        foreach (long _i in PeriodoMP)
                        {
                            int i = (int)_i;
                            decimal vTemporal = ValoresMP[PeriodoMP.IndexOf(_i)];
                            decimal rendTemporal = 0;
                            int dia = int.Parse(_i.ToString().Substring(4, 2));
                            decimal RealTemporal = (decimal)coTemporalAnterior.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).GetValue(coTemporalAnterior, null);
                            if (vTemporal != 0)
                            {
                                if (coTemporalAnterior.ArticuloServicio.EsCalculoInversoEnProduccion)
                                {
                                    rendTemporal = vTemporal / RealTemporal;
                                }
                                else
                                {
                                    rendTemporal = RealTemporal / vTemporal;
                                }
                            }

                            object objRend = rendTemporal;
                            coDiaPTMPRendimiento.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).SetValue(coDiaPTMPRendimiento, objRend, null);
                            decimal objTemporal = (decimal)coDiaPTMPRendimiento.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).GetValue(coDiaPTMPRendimiento, null);

                        }
                        nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                        ListaPostProduccion.Add(coDiaPTMPRendimiento);
                        Cambio = true;
                    }
                    if (aco.ArticuloServicio.Categoria.Clave != 1 && aco.ArticuloServicio.Categoria.Clave != 11 && aco.ArticuloServicio.Clave != CodigoProductoTerminado)
                    {
                        PostProduccionControlDiarioMensualAcumulado coDiaMPPTTotal = new PostProduccionControlDiarioMensualAcumulado()
                        {
                            ArticuloServicio = new ArticuloDTO() { Clave = "", Nombre = "RENDIMIENTO/P.T." },  Cantidad = TotalValorMP, CantidadEquivalente=TotalValorMP
                            
                        };

                        foreach (long _i in PeriodoMP)
                        {
                            int i = (int)_i;
                            decimal vTemporal = ValoresPT[PeriodoMP.IndexOf(_i)];
                            decimal rendTemporal = 0;
                            int dia = int.Parse(_i.ToString().Substring(4, 2));
                            decimal RealTemporal = (decimal)coTemporalAnterior.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).GetValue(coTemporalAnterior, null);
                            if (vTemporal != 0)
                            {
                                if (coTemporalAnterior.ArticuloServicio.EsCalculoInversoEnProduccion)
                                {
                                    rendTemporal = vTemporal / RealTemporal;
                                }
                                else
                                {
                                    rendTemporal = RealTemporal / vTemporal;
                                }
                            }

                            object objRend = rendTemporal;
                            coDiaMPPTTotal.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).SetValue(coDiaMPPTTotal, objRend, null);
                            decimal objTemporal = (decimal)coDiaMPPTTotal.GetType().GetProperty("Dia" + dia.ToString().PadLeft(2, '0')).GetValue(coDiaMPPTTotal, null);

                        }
                        nCuentaContable = aco.ArticuloServicio.Categoria.Clave;
                        ListaPostProduccion.Add(coDiaMPPTTotal);
                        Cambio = true;
                    }
                    // The reference product moves to the current article, so the next pair of
                    // yield rows appears only at the next product change.
                    if (Cambio)
                    {
                        CodigoProductoTerminado = aco.ArticuloServicio.Clave; Cambio = false;
                    }
                }
            }
            // The grid source is replaced with the period rows, shown through the month columns
            // added above.
            gridDetalle.FuenteDatos = ListaPostProduccion;
        }
        #endregion


        #region "Aca pondremos los dias segun la columna de produccion donde entro el valor"

        /// <summary>
        /// Adds Valor to the slot numbered dia and always to TotalMes, so TotalMes ends up as the
        /// row's sum across columns. For example, dia 7 and Valor 12.5 on a row with Dia07 at 10
        /// leave Dia07 at 22.5 and raise TotalMes by 12.5. A dia outside 1 to 31 changes only
        /// TotalMes.
        /// </summary>
        private static void ColocarValorespordiadeProduccion(PostProduccionControlDiarioMensualAcumulado acoTemporal, int dia, decimal Valor)
        {
            switch (dia)
            {
                #region 
                case 1:
                    acoTemporal.Dia01 = acoTemporal.Dia01 + Valor;
                    break;
                case 2:
                    acoTemporal.Dia02 = acoTemporal.Dia02 + Valor;
                    break;
                case 3:
                    acoTemporal.Dia03 = acoTemporal.Dia03 + Valor;
                    break;
                case 4:
                    acoTemporal.Dia04 = acoTemporal.Dia04 + Valor;
                    break;
                case 5:
                    acoTemporal.Dia05 = acoTemporal.Dia05 + Valor;
                    break;
                case 6:
                    acoTemporal.Dia06 = acoTemporal.Dia06 + Valor;
                    break;
                case 7:
                    acoTemporal.Dia07 = acoTemporal.Dia07 + Valor;
                    break;
                case 8:
                    acoTemporal.Dia08 = acoTemporal.Dia08 + Valor;
                    break;
                case 9:
                    acoTemporal.Dia09 = acoTemporal.Dia09 + Valor;
                    break;
                case 10:
                    acoTemporal.Dia10 = acoTemporal.Dia10 + Valor;
                    break;
                case 11:
                    acoTemporal.Dia11 = acoTemporal.Dia11 + Valor;
                    break;
                case 12:
                    acoTemporal.Dia12 = acoTemporal.Dia12 + Valor;
                    break;
                case 13:
                    acoTemporal.Dia13 = acoTemporal.Dia13 + Valor;
                    break;
                case 14:
                    acoTemporal.Dia14 = acoTemporal.Dia14 + Valor;
                    break;
                case 15:
                    acoTemporal.Dia15 = acoTemporal.Dia15 + Valor;
                    break;
                case 16:
                    acoTemporal.Dia16 = acoTemporal.Dia16 + Valor;
                    break;
                case 17:
                    acoTemporal.Dia17 = acoTemporal.Dia17 + Valor;
                    break;
                case 18:
                    acoTemporal.Dia18 = acoTemporal.Dia18 + Valor;
                    break;
                case 19:
                    acoTemporal.Dia19 = acoTemporal.Dia19 + Valor;
                    break;
                case 20:
                    acoTemporal.Dia20 = acoTemporal.Dia20 + Valor;
                    break;
                case 21:
                    acoTemporal.Dia21 = acoTemporal.Dia21 + Valor;
                    break;
                case 22:
                    acoTemporal.Dia22 = acoTemporal.Dia22 + Valor;
                    break;
                case 23:
                    acoTemporal.Dia23 = acoTemporal.Dia23 + Valor;
                    break;
                case 24:
                    acoTemporal.Dia24 = acoTemporal.Dia24 + Valor;
                    break;
                case 25:
                    acoTemporal.Dia25 = acoTemporal.Dia25 + Valor;
                    break;
                case 26:
                    acoTemporal.Dia26 = acoTemporal.Dia26 + Valor;
                    break;
                case 27:
                    acoTemporal.Dia27 = acoTemporal.Dia27 + Valor;
                    break;
                case 28:
                    acoTemporal.Dia28 = acoTemporal.Dia28 + Valor;
                    break;
                case 29:
                    acoTemporal.Dia29 = acoTemporal.Dia29 + Valor;
                    break;
                case 30:
                    acoTemporal.Dia30 = acoTemporal.Dia30 + Valor;
                    break;
                case 31:
                    acoTemporal.Dia31 = acoTemporal.Dia31 + Valor;
                    break;
                #endregion
            }
            // TotalMes grows even when dia matched no case, so it can exceed the sum of the
            // visible day columns.
            acoTemporal.TotalMes = acoTemporal.TotalMes + Valor;

        }
        #endregion
    }
}
