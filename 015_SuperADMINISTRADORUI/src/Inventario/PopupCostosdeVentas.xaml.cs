/*
 * Shows a cost-of-sales report for filters passed in as a positional string array, and lets the
 * user change dates, company, branch and inventory account, re-querying the server each time. On
 * load the costing type is fetched; its response starts a one-second timer that turns the key
 * strings into ids and selects the combos, and the branch reload callback then calls
 * CargarCostosdeVentas. That method posts the filters, opens a spreadsheet built on the server,
 * and rewrites the returned rows into _listaFormateada with headers, subtotals and totals. The two
 * exports read _listaFormateada; the kardex popup and printing read the grid, the combos or the
 * stored ids.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;
using System.Text.RegularExpressions;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Plantillas.ListaDatoRelacion;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCostosdeVentas : Popup
    {
        #region Campos
        /// <summary>
        /// Main shell handed in by the caller; only its connection data is read here, to get the
        /// current company name.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal _principal;
        bool _isLoad;
        string _clavesArticuloCurrent = string.Empty;
        string _nombreArticulo = string.Empty;
        /// <summary>
        /// Article id sent to the costing-type query and to printing. It starts at 0, so the
        /// costing-type request made on load sends 0. It is later overwritten from the first
        /// returned row and by BuscarArticuloServicio.
        /// </summary>
        long _idArticulo;
        /// <summary>
        /// Numeric company, branch and inventory account ids. AsignarIdsaCombos fills them from the
        /// key strings, combo picks overwrite them, and each load resets them from the first
        /// returned row. PrepararImpresionNueva sends these values, not the key lists.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;
        int _idCuentaInventario;

        /// <summary>
        /// Rows the exports write: the server rows interleaved with synthetic header, blank spacer,
        /// subtotal and total rows built by CargarCostosdeVentas. Both export buttons do nothing
        /// while this list is empty.
        /// </summary>
        private List<ArticuloCostoVentaAcumulado> _listaFormateada = new List<ArticuloCostoVentaAcumulado>();
        /// <summary>
        /// Rows deserialized from the server response. All formatting reads from this list, and its
        /// first element supplies the ids pushed back into the combos after each load.
        /// </summary>
        private List<ArticuloCostoVentaAcumulado> _lista = new List<ArticuloCostoVentaAcumulado>();
        bool _desdeCostodeVentas;
        /// <summary>
        /// Set by a pick in the inventory-account combo. The next CargarCostosdeVentas then copies
        /// the combo text into _clavesCuentaI even when that text is empty. CargarCostosdeVentas
        /// clears the flag again before it sends the request.
        /// </summary>
        bool _selecionoComboCI;
        /// <summary>
        /// Key lists taken from the caller's array and sent to the server unchanged at positions 3
        /// to 5. AsignarIdsaCombos parses only the first entry of each into the numeric ids;
        /// _clavesSucursal is replaced by the branch combo text when a branch is picked.
        /// </summary>
        string _clavesEmpresa = string.Empty;
        string _clavesSucursal = string.Empty;
        string _clavesCuentaI = string.Empty;
        string _clavesArticulo = string.Empty;
        string _conceptosdeInventarios = string.Empty;
        /// <summary>
        /// Chooses between the full-period layout and the monthly accumulated layout when the
        /// response is formatted. It also turns off the kardex row click while the monthly layout
        /// is shown.
        /// </summary>
        bool _esAcumuladoMensual;
        string _lineas = string.Empty;
        string _subLineas = string.Empty;
        string _categoriasArticulo = string.Empty;
        string _porcentajedeUtilidad = string.Empty;
        /// <summary>
        /// Sent as "True"/"False" text at positions 12 to 15 of the request. Only
        /// _totalesPorArticulo is set from the caller's array; the other three keep their default
        /// false.
        /// </summary>
        bool _totalesPorArticulo;
        bool _totalesPorCuentaInventario;
        bool _totalesPorSucursal;
        bool _totalesPorEmpresa;
        string filtrosAdicionales = string.Empty;
        string PorcentajesASeñalarEnColores = string.Empty;
        string ColoresASeñalarenGrid = string.Empty;
        bool SinSaltosdeTotales;
        /// <summary>
        /// Read from position 36 of the caller's array. In the full-period layout it leaves out the
        /// detail rows and the spacer after client, category and vendor subtotals, so only headers,
        /// subtotals and totals are added.
        /// </summary>
        bool _generarSinDetalles;
        /// <summary>
        /// Ordering codes passed through at positions 22 to 24. The formatting code parses
        /// _ordenadoDespuesPor2 as an int to choose the grouping: 1 or 2 print line, 3 or 4
        /// category, 5 or 6 vendor, 7 folio.
        /// </summary>
        string _ordenadoPrimeroPor = string.Empty;
        string _ordenadoDespuesPor1 = string.Empty;
        string _ordenadoDespuesPor2 = string.Empty;

        /// <summary>
        /// Passed through to the server at positions 25 and 27 to 30. _fusionarDatosSucursales is
        /// also parsed with Convert.ToBoolean during formatting to decide whether branch headers
        /// and branch totals are built, so it must hold text such as "True" or "false"; other
        /// non-empty text throws FormatException inside the response handler.
        /// </summary>
        string _esCostoUnitarioPorUltimaCompra = string.Empty;
        string _soloFacturasCostoCero = string.Empty;
        string _fusionarDatosSucursales = string.Empty;
        string _series = string.Empty;
        string _folios = string.Empty;

        /// <summary>
        /// Taken from the caller's positions 31 to 34 and sent back at the same positions of the
        /// request.
        /// </summary>
        string _proyeccionCategorias = string.Empty;
        string _proyeccionLinea = string.Empty;
        string _proyeccionSubLinea = string.Empty;
        string _gruposCliente = string.Empty;

        /// <summary>
        /// Report range. The date controls are filled from these fields on construction and on
        /// load; pressing Enter in a date control copies the control back into the matching field
        /// before reloading. The data request reads the controls themselves, while printing reads
        /// these fields.
        /// </summary>
        DateTime _fechaInicial;
        DateTime _fechaFinal;

        /// <summary>
        /// Returns whether y is one of the values in x, using LINQ Contains. The formatting code
        /// uses it to test the grouping code against each group set, e.g. IsMemberOf(new[] {3, 4},
        /// 4) is true and IsMemberOf(new[] {1, 2}, 4) is false.
        /// </summary>
        public Func<int[], int, bool> IsMemberOf = (x, y) => x.Contains(y);
        #endregion
        /// <summary>
        /// Metodo constructor de la clase que recibe los parametros de la pantalla y el sistema
        /// </summary>
        /// <param name="parametrosPantalla">Parametros de la pantalla</param>
        /// <param name="principal">Sistema</param>
        public PopupCostosdeVentas(string[] parametrosPantalla, SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            // InitializeComponent must run first, because the constructor writes to cfFechaDesde,
            // cfFechaHasta and other named controls that it creates.
            InitializeComponent();
            // The caller's array is positional. Each entry is read with GetValue(i).ToString(), so
            // a missing index throws IndexOutOfRangeException and a null entry throws
            // NullReferenceException. Index 36 is the highest one read, so the array needs at
            // least 37 entries.
            string descripcionFiltrosAplicados = parametrosPantalla.GetValue(0).ToString();
            string variableFechaI = parametrosPantalla.GetValue(1).ToString();
            string variableFechaF = parametrosPantalla.GetValue(2).ToString();
            string variableEmpresaIS = parametrosPantalla.GetValue(3).ToString();
            string variableSucursalIS = parametrosPantalla.GetValue(4).ToString();
            string variableClaveCI = parametrosPantalla.GetValue(5).ToString();
            string nombreCI = parametrosPantalla.GetValue(6).ToString();
            string nombreEmpresa = parametrosPantalla.GetValue(7).ToString();
            string variableClaveArticulo = parametrosPantalla.GetValue(8).ToString();
            string registros = parametrosPantalla.GetValue(9).ToString();
            // Positions 10, 12 to 15 and 36 go through bool.Parse, which accepts only "True" or
            // "False" in any letter case; any other text throws FormatException and the popup is
            // not built.
            bool esAcumuladoMensual = bool.Parse(parametrosPantalla.GetValue(10).ToString());
            string porcentajedeUtilidad = string.IsNullOrEmpty(parametrosPantalla.GetValue(11).ToString()) ? "" : parametrosPantalla.GetValue(11).ToString();
            bool totalesporArticulo = bool.Parse(parametrosPantalla.GetValue(12).ToString());
            bool totalesporCuentaInventarios = bool.Parse(parametrosPantalla.GetValue(13).ToString());
            bool totalesporSucursales = bool.Parse(parametrosPantalla.GetValue(14).ToString());
            bool totalesporEmpresas = bool.Parse(parametrosPantalla.GetValue(15).ToString());
            parametrosPantalla.GetValue(16).ToString();
            string filtrosAdicionales = parametrosPantalla.GetValue(17).ToString();
            string sinSaltosdeTotales = parametrosPantalla.GetValue(20).ToString();
            string porcentajesASeñalarEnColores = parametrosPantalla.GetValue(21).ToString();
            string ordenadoPrimero = parametrosPantalla.GetValue(22).ToString();
            string ordenadoDespues1 = parametrosPantalla.GetValue(23).ToString();
            string ordenadoDespues2 = parametrosPantalla.GetValue(24).ToString();
            string esCostoUnitarioPorUltimaCompra = parametrosPantalla.GetValue(25).ToString();
            string gruposArticulos = parametrosPantalla.GetValue(26).ToString();
            string soloFacturasCostoCero = parametrosPantalla.GetValue(27).ToString();
            string fusionarDatosSucursales = parametrosPantalla.GetValue(28).ToString();
            string series = parametrosPantalla.GetValue(29).ToString();
            string folios = parametrosPantalla.GetValue(30).ToString();

            string proyeccionCategorias = parametrosPantalla.GetValue(31).ToString();
            string proyeccionLinea = parametrosPantalla.GetValue(32).ToString();
            string proyeccionSubLinea = parametrosPantalla.GetValue(33).ToString();
            string gruposCliente = parametrosPantalla.GetValue(34).ToString();

            _generarSinDetalles = bool.Parse(parametrosPantalla.GetValue(36).ToString());

            _principal = principal;
            // Convert.ToDateTime parses with the current culture, so the date text at positions 1
            // and 2 must match that culture; text that does not parse throws FormatException.
            _fechaInicial = Convert.ToDateTime(variableFechaI);
            _fechaFinal = Convert.ToDateTime(variableFechaF);
            _clavesEmpresa = variableEmpresaIS;
            _clavesSucursal = variableSucursalIS;

            _clavesCuentaI = variableClaveCI;
            _clavesArticulo = variableClaveArticulo;
            _conceptosdeInventarios = registros;
            _esAcumuladoMensual = esAcumuladoMensual;
            _porcentajedeUtilidad = porcentajedeUtilidad;
            _totalesPorArticulo = totalesporArticulo;
            _ordenadoPrimeroPor = ordenadoPrimero;
            _ordenadoDespuesPor1 = ordenadoDespues1;
            _ordenadoDespuesPor2 = ordenadoDespues2;
            _esCostoUnitarioPorUltimaCompra = esCostoUnitarioPorUltimaCompra;
            _categoriasArticulo = gruposArticulos;

            _desdeCostodeVentas = true;

            // Both date controls are shown and preset here, because CargarCostosdeVentas reads
            // cfFechaDesde.Fecha.Value and cfFechaHasta.Fecha.Value, and Value on an empty
            // nullable date throws.
            cfFechaDesde.Visibility = Visibility.Visible;
            cfFechaHasta.Visibility = Visibility.Visible;

            cfFechaDesde.Fecha = _fechaInicial;
            cfFechaHasta.Fecha = _fechaFinal;

            _soloFacturasCostoCero = soloFacturasCostoCero;
            _fusionarDatosSucursales = fusionarDatosSucursales;
            _series = series;
            _folios = folios;

            _proyeccionCategorias = proyeccionCategorias;
            _proyeccionLinea = proyeccionLinea;
            _proyeccionSubLinea = proyeccionSubLinea;

            _gruposCliente = gruposCliente;

            TieneBotonAyuda = false;

            #region Handler Controles Genericos
            // Attaches the Loaded, grid, date-key and button handlers. It has to run after
            // InitializeComponent because it subscribes to events of the named controls.
            Handler_Definition();
            #endregion
        }

        #region Handler_Controles

        /// <summary>
        /// Starts the initial load chain. CargarTipoCosteo's response calls AsignarIdsaCombos,
        /// which after a timer selects the combos and, through the branch reload callback, calls
        /// CargarCostosdeVentas. The busy indicator is cleared when the data response is handled.
        /// </summary>
        private void PopupCostosdeVentas_Loaded(object sender, RoutedEventArgs e)
        {
            CargarTipoCosteo(_idArticulo);

            // The dates are set again from the fields so the controls show the caller's range
            // before the first request reads them.
            cfFechaDesde.Fecha = _fechaInicial;
            cfFechaHasta.Fecha = _fechaFinal;
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
        }
        #region Botones
        /// <summary>
        /// Evento al hacer clic sobre el Boton Exportar
        /// </summary>
        /// <param name="sender">Objeto que genera el evento</param>
        /// <param name="e">Evento generado</param>
        private void btnExportarXls_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            // Export works from _listaFormateada, not from the grid's data source, so nothing
            // happens until a load has built that list.
            if (_listaFormateada.Count > 0)
            {
                // The file name stamps the current day as ddMMyyyy and the time as hhmmss, where
                // hh is the 12-hour hour. Exportar then replaces every character outside its
                // allowed set with a space.
                var nombreArchivo = "Costos de Ventas Al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                Exportar(nombreArchivo);
            }
        }

        private void btnExportarXlsSinFormato_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (_listaFormateada.Count > 0)
            {
                // Same naming as the formatted export, with "sin Formato" in the name;
                // ExportarSinFormato cleans it with the same character set.
                var nombreArchivo = "Costos de Ventas sin Formato Al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                ExportarSinFormato(nombreArchivo);
            }
        }
        private void btnImprimirRep_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            // The grid's FuenteDatos is cast to a list of ArticuloCostoVentaAcumulado only to
            // check it has rows. The printed report is built on the server from the stored dates
            // and ids, not from these rows.
            if (((List<ArticuloCostoVentaAcumulado>)gridDetalle.FuenteDatos).Count > 0)
            {
                PrepararImpresionNueva();
            }
            else
            {
                CajaAlerta.Mostrar("No hay movimientos que Imprimir", enumTipoAlerta.Alerta);
            }
        }
        private void btnExportar_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Selecciones combos
        /// <summary>
        /// A pick with id 0 still reloads the data. Because _selecionoComboCI is set first,
        /// CargarCostosdeVentas copies the combo text into _clavesCuentaI even when it is empty.
        /// </summary>
        private void cboCuentaInventarios_ElementoSeleccionado(object sender, EventArgs e)
        {
            _selecionoComboCI = true;
            if (cboCuentaInventarios.SelectedId != 0)
            {
                // The costing-type label is refreshed by a separate request that runs alongside
                // the reload; the two responses are independent and can arrive in either order.
                ObtenerTipoCosteodesdeCuentadeInventario(cboCuentaInventarios.SelectedId);
                _idCuentaInventario = cboCuentaInventarios.SelectedId;
                CargarCostosdeVentas();
            }
            else
            {
                CargarCostosdeVentas();
            }
        }

        /// <summary>
        /// Only a non-zero company pick reacts. The branch combo is reloaded for that company, and
        /// data are fetched in its callback only when the reloaded branch combo has no selection
        /// (id 0); when a branch ends up selected this callback loads nothing.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                _idEmpresa = cboEmpresas.SelectedId;
                // The filter text carries the company id, e.g. company 3 gives
                // "entidad.Empresa.Id=3".
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, new EventHandler(delegate(object s, EventArgs a)
                {
                    if (cboSucursales.SelectedId == 0)
                    {
                        _idCuentaInventario = cboCuentaInventarios.SelectedId;
                        CargarCostosdeVentas();
                    }
                }));

            }
        }

        /// <summary>
        /// The branch combo's display text becomes _clavesSucursal, which the request sends at
        /// position 4. The account id is read from its combo at the same moment so both match the
        /// reload.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboSucursales.SelectedId != 0)
            {
                _idSucursal = cboSucursales.SelectedId;
                _idCuentaInventario = cboCuentaInventarios.SelectedId;
                _clavesSucursal = cboSucursales.Text;
                CargarCostosdeVentas();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Asks the server for the article's costing type and shows it in lblTipoCosteo. Only a
        /// response without error goes on to AsignarIdsaCombos, so a failed request stops the
        /// initial load chain before any data are requested.
        /// </summary>
        private void CargarTipoCosteo(long idArticulo)
        {
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            ajax.Params = new Dictionary<string, object>() { { "idArticulo", idArticulo } };
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    // The JSON result is converted to enumTipoCosteoArticulo, and string
                    // concatenation uses the enum's member name, or the number when the value
                    // matches no member.
                    lblTipoCosteo.Text = "Tipo de Costeo: " + (enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(enumTipoCosteoArticulo), a.Result);
                    AsignarIdsaCombos();
                }
            });
            ajax.Request();
        }
        /// <summary>
        /// Fetches the inventory account by id and shows its costing type from the ServerResult
        /// message. A successful result shows the decoded type text; an unsuccessful one shows
        /// "Tipo no Valido". It does not touch the busy indicator.
        /// </summary>
        private void ObtenerTipoCosteodesdeCuentadeInventario(int idCuentaInventario)
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/ObtenerCuentaInventarioPorId";
            ajax.Params = new Dictionary<string, object>() { { "idCuentaInventario", idCuentaInventario } };
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (result.success)
                {
                    // The message is itself decoded as a JSON string, so the server's text goes
                    // through a second JSON conversion before it is shown.
                    var tipoCosteo = (string)JsonManager.ConvertJsonToObject(typeof(string), result.message);
                    lblTipoCosteo.Text = "Tipo de Costeo: " + tipoCosteo;
                }
                else
                {
                    lblTipoCosteo.Text = "Tipo de Costeo: Tipo no Valido";
                }
            });
            ajax.Request();
        }
        /// <summary>
        /// Carga la lista de datos
        /// </summary>
        private void CargarCostosdeVentas()
        {
            // Sends the current filters to the server, receives the costed sales rows, opens the
            // spreadsheet the server built, and turns the rows into _listaFormateada with headers,
            // subtotals and totals according to the grouping code in _ordenadoDespuesPor2.
            // Afterwards the ids of the first row are pushed back into the combos and the
            // costing-type label is refreshed. The busy indicator is cleared when the rows are
            // formatted or in the callbacks of the empty and error alerts.
            ServiciosImpresionGenerica impresion = new ServiciosImpresionGenerica();
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            // Each date control value goes through ToShortDateString and Convert.ToDateTime, which
            // keeps only the date part (the time becomes midnight) for the range title.
            DateTime fechaI = Convert.ToDateTime(cfFechaDesde.Fecha.Value.ToShortDateString());
            DateTime fechaF = Convert.ToDateTime(cfFechaHasta.Fecha.Value.ToShortDateString());

            // When the combo text is empty and no account pick is pending, the caller's account
            // keys stay in _clavesCuentaI.
            if (!string.IsNullOrEmpty(cboCuentaInventarios.Text) || _selecionoComboCI)
            {
                _clavesCuentaI = cboCuentaInventarios.Text;
            }
            // emp, suc and ci fall back to the stored keys when their combo text is empty. Only
            // emp is checked below, so a missing branch or account does not stop the request.
            var emp = cboEmpresas.Text;
            var suc = cboSucursales.Text;
            var ci = cboCuentaInventarios.Text;

            if (string.IsNullOrEmpty(emp))
            {
                emp = _clavesEmpresa;
            }
            if (string.IsNullOrEmpty(suc))
            {
                suc = _clavesSucursal;
            }
            if (string.IsNullOrEmpty(ci))
            {
                ci = _clavesCuentaI;
            }

            // With no company from either source the user is told there is not enough data, and no
            // request is sent.
            if (string.IsNullOrEmpty(emp))
            {
                CajaAlerta.Mostrar("No hay datos suficientes para generar el reporte o consulta", enumTipoAlerta.Alerta, (o, ev) =>
                {

                });
                return;
            }

            // ObtenerRangoFechas formats the range into the title text sent at position 0.
            string RangoFechas = impresion.ObtenerRangoFechas(fechaI, fechaF, 0, false);

            // Cleared before sending, so a later reload that does not come from the account combo
            // keeps the stored account keys when the combo text is empty.
            _selecionoComboCI = false;
            // The request array is positional and uses the same positions as the constructor's
            // array for the dates (1 and 2), the keys (3 to 5), positions 8 to 15 and positions 22
            // to 34, so a new filter must sit at the same index on both sides. Fixed texts fill
            // positions 17 to 21 and position 35 is "true".
            string[] parametrosS = new string[]{  
                                        "COSTO DE VENTA POR PANTALLA "+RangoFechas ,
                                         cfFechaDesde.Fecha.Value.ToShortDateString(),
                                         cfFechaHasta.Fecha.Value.ToShortDateString(),
                                         _clavesEmpresa,
                                         _clavesSucursal,
                                         _clavesCuentaI,
                                         _lineas,
                                         _subLineas,
                                         _clavesArticulo,
                                         _conceptosdeInventarios,
                                        _esAcumuladoMensual.ToString(),
                                         _porcentajedeUtilidad,
                                         _totalesPorArticulo.ToString(),
                                         _totalesPorCuentaInventario.ToString(),
                                        _totalesPorSucursal.ToString(),
                                         _totalesPorEmpresa.ToString(),
                                         filtrosAdicionales,
                                         "false",
                                         "false" ,// PorcentajesASeñalarEnColores
                                         "true" ,
                                         "" , //ColoresASeñalarenGrid
                                         "Negro", // ColoresSeñaladosporPorcentaje

                                         _ordenadoPrimeroPor, //Ordenado primero por
                                         _ordenadoDespuesPor1, //Despues Ordenado por
                                         _ordenadoDespuesPor2, //Y despues Ordenado por
                                         _esCostoUnitarioPorUltimaCompra.ToString() ,//Costo Unitario o compra
                                         _categoriasArticulo, // Grupos de Articulo 
                                         _soloFacturasCostoCero,
                                         _fusionarDatosSucursales,
                                         _series,
                                         _folios,

                                         _proyeccionCategorias,
                                         _proyeccionLinea,
                                         _proyeccionSubLinea,
                                         _gruposCliente,
                                        "true"
                                     };

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/GenerarArchivodeAcumuladodeVentasCosteadas";
            // The whole array goes under the single key parametrosSL.
            ajax.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosS } };
            ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                // Three outcomes are handled: a transport error, the literal text "False" meaning
                // no data, or JSON for the row list.
                if (a.Error == null)
                {
                    if (a.Result != "False")
                    {
                        // The JSON is deserialized into a list of ArticuloCostoVentaAcumulado and
                        // kept in _lista; all formatting below reads from it.
                        _lista = (List<ArticuloCostoVentaAcumulado>)JsonManager.ConvertJsonToObject(typeof(List<ArticuloCostoVentaAcumulado>), a.Result);

                        if (_lista.Count > 0)
                        {
                            // When rows came back, a spreadsheet path is built from the server
                            // URI, the folder ArchivosExcelCostosdeVentasHorizontal and today's
                            // date as ddMMyyyy, and opened through JavaScript. The window is named
                            // ImpresionComprobante, the same name the voucher printers use, so
                            // browsers reuse that one window.
                            string nombreArchivo = "Costo de Ventas Horizontal Al " + DateTime.Now.ToString("ddMMyyyy");
                            string pathFile = Tools.ServerUri() + "ArchivosExcelCostosdeVentasHorizontal/" + nombreArchivo + ".xls";
                            HtmlPage.Window.Eval("window.open(\"" + pathFile + "\"," + "\"ImpresionComprobante\"," + "\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se generó el archivo.", enumTipoAlerta.Alerta);
                        }

                        EsCYVANO();

                        #region Totales al final
                        // Formatting runs only when the list has rows; an empty list shows the
                        // no-records alert, whose callback clears the grid and hides the
                        // completion labels.
                        if (_lista.Count > 0)
                        {
                            // Grouping state shared by the two layouts: esPrimero and
                            // esPrimerCliente mark the first branch and first vendor header,
                            // totalPorValor holds the grouping value whose header was last
                            // written, and totalPorValorSucursal and totalPorValorCliente hold the
                            // current branch and vendor names.
                            bool esPrimero = true;
                            bool esPrimerCliente = true;
                            string totalPorValor = string.Empty;
                            string totalPorValorCliente = string.Empty;
                            string totalPorValorSucursal = string.Empty;

                            bool esDistinto = false;
                            // Grouping code: 1 or 2 groups by print line, 3 or 4 by category, 5 or
                            // 6 by vendor, 7 by folio. int.Parse throws FormatException on
                            // non-numeric text, which happens inside the response handler.
                            int ordenaFormato = int.Parse(_ordenadoDespuesPor2);

                            // Previous row's print line, branch key, category, vendor and folio.
                            // An empty or zero value means there is no previous row yet, which
                            // keeps a subtotal from being written before the first row.
                            string cliente = string.Empty;
                            int lin = 0;
                            int cat = 0;
                            int ven = 0;
                            long fol = 0;

                            // Full-period layout: one detail row per returned row, with group
                            // headers written before a group and subtotals after it.
                            if (!_esAcumuladoMensual)
                            {
                                #region PeriodoCompleto

                                // The v fields sum the current group and reset after each group
                                // subtotal; the iv fields sum the current branch and reset only
                                // after a branch subtotal; the av fields run over all rows for the
                                // final TOTAL. Each set holds the same twelve measures.
                                decimal vCantidad = 0;
                                decimal vCantidadConv = 0;
                                decimal vImporteVenta = 0;
                                decimal vCantidadDevolucion = 0;
                                decimal vImporteDevolucion = 0;
                                decimal vCantidadNeta = 0;
                                decimal vImporteNeta = 0;
                                decimal vCostoVenta = 0;
                                decimal vUtilidadBruta = 0;
                                decimal vPorcentaje = 0;
                                decimal vUltimaCompra = 0;
                                decimal vDiferenciaCosto = 0;
                                //sucursal
                                decimal ivCantidad = 0;
                                decimal ivCantidadConv = 0;
                                decimal ivImporteVenta = 0;
                                decimal ivCantidadDevolucion = 0;
                                decimal ivImporteDevolucion = 0;
                                decimal ivCantidadNeta = 0;
                                decimal ivImporteNeta = 0;
                                decimal ivCostoVenta = 0;
                                decimal ivUtilidadBruta = 0;
                                decimal ivPorcentaje = 0;
                                decimal ivCompra = 0;
                                decimal ivDiferencia = 0;
                                //articulo
                                decimal avCantidad = 0;
                                decimal avCantidadConv = 0;
                                decimal avImporteVenta = 0;
                                decimal avCantidadDevolucion = 0;
                                decimal avImporteDevolucion = 0;
                                decimal avCantidadNeta = 0;
                                decimal avImporteNeta = 0;
                                decimal avCostoVenta = 0;
                                decimal avUtilidadBruta = 0;
                                decimal avPorcentaje = 0;
                                decimal avCompra = 0;
                                decimal avDiferencia = 0;

                                // The subtotal checks run before the current row is added to any
                                // sum, so each subtotal covers only the group that just ended.
                                // They require vImporteVenta != 0, so a group whose sales amount
                                // adds up to zero gets no subtotal and its figures carry into the
                                // next group.
                                foreach (var item in _lista)
                                {
                                    ArticuloCostoVentaAcumulado art = new ArticuloCostoVentaAcumulado();
                                    // A print-line change closes the previous group only when both
                                    // the old and the new value are non-empty and the grouping
                                    // code is 1 or 2.
                                    if (cliente != item.LineaImpresion && vImporteVenta != 0 && !string.IsNullOrEmpty(item.LineaImpresion) && !string.IsNullOrEmpty(cliente))
                                    {
                                        if (IsMemberOf(new int[2] { 1, 2 }, ordenaFormato))
                                        {
                                            #region Mostrar subTotales por  cliente
                                            // Subtotal row: the measures come from the v sums; the
                                            // percentage is gross profit over net sales times 100,
                                            // e.g. 250 profit on 1000 net gives 25, and stays at
                                            // its default when either figure is zero; the cost
                                            // difference is last-purchase cost minus cost of sale,
                                            // e.g. 1200 − 1000 gives 200.
                                            art = new ArticuloCostoVentaAcumulado();
                                            art.ArticuloNombre = "SUBTOTAL";
                                            art.IdEmpresa = 1; //para que lo señale en ESC
                                            art.Cantidad = vCantidad;
                                            art.CantidadValorConversion1 = vCantidadConv;
                                            art.ImporteVenta = vImporteVenta;
                                            art.CantidadDevolucion = vCantidadDevolucion;
                                            art.ImporteDevolucion = vImporteDevolucion;
                                            art.CantidadNeta = vCantidadNeta;
                                            art.ImporteVentaNeta = vImporteNeta;
                                            art.CostoVenta = vCostoVenta;
                                            art.UtilidadBruta = vUtilidadBruta;
                                            if (vUtilidadBruta != 0 && vImporteNeta != 0)
                                            {
                                                art.Porcentaje = vUtilidadBruta / vImporteNeta * 100;
                                            }
                                            art.CostoVentaUltimaCompra = vUltimaCompra;
                                            art.CostoDiferencia = vUltimaCompra - vCostoVenta;
                                            // The group sums are reset so the next group starts
                                            // from zero.
                                            vCantidad = 0;
                                            vCantidadConv = 0;
                                            vImporteVenta = 0;
                                            vCantidadDevolucion = 0;
                                            vImporteDevolucion = 0;
                                            vCantidadNeta = 0;
                                            vImporteNeta = 0;
                                            vCostoVenta = 0;
                                            vUtilidadBruta = 0;
                                            vPorcentaje = 0;
                                            vUltimaCompra = 0;
                                            vDiferenciaCosto = 0;

                                            _listaFormateada.Add(art);
                                            // Spacer row after the subtotal; with
                                            // _generarSinDetalles it is not added.
                                            art = new ArticuloCostoVentaAcumulado();
                                            art.IdCategoriaNombre = "";
                                            art.IdEmpresa = 0; //para que no lo señale en ESC
                                            if (!_generarSinDetalles)
                                            {
                                                _listaFormateada.Add(art);
                                            }
                                            #endregion
                                        }
                                    }
                                    cliente = item.LineaImpresion;
                                    // A category change follows the same pattern for grouping
                                    // codes 3 and 4; a zero category key on either side never
                                    // closes a group.
                                    if (cat != item.IdCategoriaClave && vImporteVenta != 0)
                                    {
                                        if (item.IdCategoriaClave != 0 && cat != 0)
                                        {
                                            if (IsMemberOf(new int[2] { 3, 4 }, ordenaFormato))
                                            {
                                                #region Mostrar subTotales por  categoria
                                                art = new ArticuloCostoVentaAcumulado();
                                                art.ArticuloNombre = "SUBTOTAL";
                                                art.IdEmpresa = 1; //para que lo señale en ESC
                                                art.Cantidad = vCantidad;
                                                art.CantidadValorConversion1 = vCantidadConv;
                                                art.ImporteVenta = vImporteVenta;
                                                art.CantidadDevolucion = vCantidadDevolucion;
                                                art.ImporteDevolucion = vImporteDevolucion;
                                                art.CantidadNeta = vCantidadNeta;
                                                art.ImporteVentaNeta = vImporteNeta;
                                                art.CostoVenta = vCostoVenta;
                                                art.UtilidadBruta = vUtilidadBruta;
                                                if (vUtilidadBruta != 0 && vImporteNeta != 0)
                                                {
                                                    art.Porcentaje = vUtilidadBruta / vImporteNeta * 100;
                                                }
                                                art.CostoVentaUltimaCompra = vUltimaCompra;
                                                art.CostoDiferencia = vUltimaCompra - vCostoVenta;
                                                vCantidad = 0;
                                                vCantidadConv = 0;
                                                vImporteVenta = 0;
                                                vCantidadDevolucion = 0;
                                                vImporteDevolucion = 0;
                                                vCantidadNeta = 0;
                                                vImporteNeta = 0;
                                                vCostoVenta = 0;
                                                vUtilidadBruta = 0;
                                                vPorcentaje = 0;
                                                vUltimaCompra = 0;
                                                vDiferenciaCosto = 0;

                                                _listaFormateada.Add(art);
                                                art = new ArticuloCostoVentaAcumulado();
                                                art.IdCategoriaNombre = "";
                                                art.IdEmpresa = 0; //para que no lo señale en ESC

                                                if (!_generarSinDetalles)
                                                {
                                                    _listaFormateada.Add(art);
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                    cat = item.IdCategoriaClave;
                                    // A vendor change writes a subtotal for grouping codes 5 and
                                    // 6, with the same rule that a zero key on either side closes
                                    // nothing.
                                    if (ven != item.IdVendedorClave && vImporteVenta != 0)
                                    {
                                        if (item.IdVendedorClave != 0 && ven != 0)
                                        {
                                            if (IsMemberOf(new int[2] { 5, 6 }, ordenaFormato))
                                            {
                                                #region Mostrar subTotales por  Vendedor
                                                art = new ArticuloCostoVentaAcumulado();
                                                art.ArticuloNombre = "SUBTOTAL";
                                                art.IdEmpresa = 1; //para que lo señale en ESC
                                                art.Cantidad = vCantidad;
                                                art.CantidadValorConversion1 = vCantidadConv;
                                                art.ImporteVenta = vImporteVenta;
                                                art.CantidadDevolucion = vCantidadDevolucion;
                                                art.ImporteDevolucion = vImporteDevolucion;
                                                art.CantidadNeta = vCantidadNeta;
                                                art.ImporteVentaNeta = vImporteNeta;
                                                art.CostoVenta = vCostoVenta;
                                                art.UtilidadBruta = vUtilidadBruta;
                                                if (vUtilidadBruta != 0 && vImporteNeta != 0)
                                                {
                                                    art.Porcentaje = vUtilidadBruta / vImporteNeta * 100;
                                                }
                                                art.CostoVentaUltimaCompra = vUltimaCompra;
                                                art.CostoDiferencia = vUltimaCompra - vCostoVenta;
                                                vCantidad = 0;
                                                vCantidadConv = 0;
                                                vImporteVenta = 0;
                                                vCantidadDevolucion = 0;
                                                vImporteDevolucion = 0;
                                                vCantidadNeta = 0;
                                                vImporteNeta = 0;
                                                vCostoVenta = 0;
                                                vUtilidadBruta = 0;
                                                vPorcentaje = 0;
                                                vUltimaCompra = 0;
                                                vDiferenciaCosto = 0;

                                                _listaFormateada.Add(art);
                                                art = new ArticuloCostoVentaAcumulado();
                                                art.IdCategoriaNombre = "";
                                                art.IdEmpresa = 0; //para que no lo señale en ESC

                                                if (!_generarSinDetalles)
                                                {
                                                    _listaFormateada.Add(art);
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                    ven = item.IdVendedorClave;
                                    // A folio change writes a subtotal only for code 7. Unlike the
                                    // other groups, its spacer row is added even when
                                    // _generarSinDetalles is set.
                                    if (fol != item.Folio && vImporteVenta != 0)
                                    {
                                        if (item.Folio != 0 && fol != 0)
                                        {
                                            if (IsMemberOf(new int[1] { 7 }, ordenaFormato))
                                            {
                                                #region Mostrar subTotales por  Folio
                                                art = new ArticuloCostoVentaAcumulado();
                                                art.ArticuloNombre = "SUBTOTAL";
                                                art.IdEmpresa = 1; //para que lo señale en ESC
                                                art.Cantidad = vCantidad;
                                                art.CantidadValorConversion1 = vCantidadConv;
                                                art.ImporteVenta = vImporteVenta;
                                                art.CantidadDevolucion = vCantidadDevolucion;
                                                art.ImporteDevolucion = vImporteDevolucion;
                                                art.CantidadNeta = vCantidadNeta;
                                                art.ImporteVentaNeta = vImporteNeta;
                                                art.CostoVenta = vCostoVenta;
                                                art.UtilidadBruta = vUtilidadBruta;
                                                if (vUtilidadBruta != 0 && vImporteNeta != 0)
                                                {
                                                    art.Porcentaje = vUtilidadBruta / vImporteNeta * 100;
                                                }
                                                art.CostoVentaUltimaCompra = vUltimaCompra;
                                                art.CostoDiferencia = vUltimaCompra - vCostoVenta;
                                                vCantidad = 0;
                                                vCantidadConv = 0;
                                                vImporteVenta = 0;
                                                vCantidadDevolucion = 0;
                                                vImporteDevolucion = 0;
                                                vCantidadNeta = 0;
                                                vImporteNeta = 0;
                                                vCostoVenta = 0;
                                                vUtilidadBruta = 0;
                                                vPorcentaje = 0;
                                                vUltimaCompra = 0;
                                                vDiferenciaCosto = 0;

                                                _listaFormateada.Add(art);
                                                art = new ArticuloCostoVentaAcumulado();
                                                art.IdCategoriaNombre = "";
                                                art.IdEmpresa = 0; //para que no lo señale en ESC
                                                _listaFormateada.Add(art);
                                                #endregion
                                            }
                                        }
                                    }
                                    fol = item.Folio;
                                    // Branch subtotal: it compares the branch key, tests
                                    // IdSucursal of the row for zero, and uses the iv sums so it
                                    // covers every group of the branch. It is written only for
                                    // grouping codes 3 and 4, and its spacer is always added.
                                    if (lin != item.IdSucursalClave && ivImporteVenta != 0)
                                    {
                                        if (item.IdSucursal != 0 && lin != 0)
                                        {
                                            if (IsMemberOf(new int[2] { 3, 4 }, ordenaFormato))
                                            {
                                                #region Mostrar subTotales por  sucursal

                                                art = new ArticuloCostoVentaAcumulado();
                                                art.ArticuloNombre = "SUBTOTAL SUCURSAL";
                                                art.IdEmpresa = 1; //para que lo señale en ESC
                                                art.Cantidad = ivCantidad;
                                                art.CantidadValorConversion1 = ivCantidadConv;
                                                art.ImporteVenta = ivImporteVenta;
                                                art.CantidadDevolucion = ivCantidadDevolucion;
                                                art.ImporteDevolucion = ivImporteDevolucion;
                                                art.CantidadNeta = ivCantidadNeta;
                                                art.ImporteVentaNeta = ivImporteNeta;
                                                art.CostoVenta = ivCostoVenta;
                                                art.UtilidadBruta = ivUtilidadBruta;
                                                if (ivUtilidadBruta != 0 && ivImporteNeta != 0)
                                                {
                                                    art.Porcentaje = ivUtilidadBruta / ivImporteNeta * 100;
                                                }
                                                art.CostoVentaUltimaCompra = ivCompra;
                                                art.CostoDiferencia = ivCompra - ivCostoVenta;
                                                ivCantidad = 0;
                                                ivCantidadConv = 0;
                                                ivImporteVenta = 0;
                                                ivCantidadDevolucion = 0;
                                                ivImporteDevolucion = 0;
                                                ivCantidadNeta = 0;
                                                ivImporteNeta = 0;
                                                ivCostoVenta = 0;
                                                ivUtilidadBruta = 0;
                                                ivPorcentaje = 0;
                                                ivCompra = 0;
                                                ivDiferencia = 0;

                                                _listaFormateada.Add(art);
                                                art = new ArticuloCostoVentaAcumulado();
                                                art.IdSucursalNombre = "";
                                                art.IdEmpresa = 0; //para que no lo señale en ESC
                                                _listaFormateada.Add(art);
                                                #endregion
                                            }
                                        }
                                    }
                                    // Only after all group checks is the row added to the three
                                    // sets of sums. Percentages are not summed; each one is
                                    // computed from the sums when a subtotal row is built.
                                    lin = item.IdSucursalClave;
                                    vCantidad = vCantidad + item.Cantidad;
                                    vCantidadConv = vCantidadConv + item.CantidadValorConversion1;
                                    vImporteVenta = vImporteVenta + item.ImporteVenta;
                                    vCantidadDevolucion = vCantidadDevolucion + item.CantidadDevolucion;
                                    vImporteDevolucion = vImporteDevolucion + item.ImporteDevolucion;
                                    vCantidadNeta = vCantidadNeta + item.CantidadNeta;
                                    vImporteNeta = vImporteNeta + item.ImporteVentaNeta;
                                    vCostoVenta = vCostoVenta + item.CostoVenta;
                                    vUtilidadBruta = vUtilidadBruta + item.UtilidadBruta;
                                    vPorcentaje = vPorcentaje;
                                    vUltimaCompra = vUltimaCompra + item.CostoVentaUltimaCompra;
                                    // The running cost difference adds last-purchase cost minus
                                    // cost of sale per row, e.g. 120 and 100 add 20.
                                    vDiferenciaCosto = vDiferenciaCosto + (item.CostoVentaUltimaCompra - item.CostoVenta);

                                    ivCantidad = ivCantidad + item.Cantidad;
                                    ivCantidadConv = ivCantidadConv + item.CantidadValorConversion1;
                                    ivImporteVenta = ivImporteVenta + item.ImporteVenta;
                                    ivCantidadDevolucion = ivCantidadDevolucion + item.CantidadDevolucion;
                                    ivImporteDevolucion = ivImporteDevolucion + item.ImporteDevolucion;
                                    ivCantidadNeta = ivCantidadNeta + item.CantidadNeta;
                                    ivImporteNeta = ivImporteNeta + item.ImporteVentaNeta;
                                    ivCostoVenta = ivCostoVenta + item.CostoVenta;
                                    ivUtilidadBruta = ivUtilidadBruta + item.UtilidadBruta;
                                    ivPorcentaje = ivPorcentaje;
                                    ivCompra = ivCompra + item.CostoVentaUltimaCompra;
                                    ivDiferencia = ivDiferencia + (item.CostoVentaUltimaCompra - item.CostoVenta);

                                    avCantidad = avCantidad + item.Cantidad;
                                    avCantidadConv = avCantidadConv + item.CantidadValorConversion1;
                                    avImporteVenta = avImporteVenta + item.ImporteVenta;
                                    avCantidadDevolucion = avCantidadDevolucion + item.CantidadDevolucion;
                                    avImporteDevolucion = avImporteDevolucion + item.ImporteDevolucion;
                                    avCantidadNeta = avCantidadNeta + item.CantidadNeta;
                                    avImporteNeta = avImporteNeta + item.ImporteVentaNeta;
                                    avCostoVenta = avCostoVenta + item.CostoVenta;
                                    avUtilidadBruta = avUtilidadBruta + item.UtilidadBruta;
                                    avPorcentaje = avPorcentaje;
                                    avCompra = avCompra + item.CostoVentaUltimaCompra;
                                    avDiferencia = avDiferencia + (item.CostoVentaUltimaCompra - item.CostoVenta);

                                    // esDistinto compares the current grouping value, as text,
                                    // with the one whose header was last written; a difference
                                    // means a new header is due. Folio is compared through its
                                    // ToString form.
                                    if (IsMemberOf(new int[2] { 1, 2 }, ordenaFormato))
                                    {
                                        esDistinto = totalPorValor != item.LineaImpresion;
                                    }
                                    else if (IsMemberOf(new int[2] { 3, 4 }, ordenaFormato))
                                    {
                                        esDistinto = totalPorValor != item.IdCategoriaNombre;
                                    }
                                    else if (IsMemberOf(new int[2] { 5, 6 }, ordenaFormato))
                                    {
                                        esDistinto = totalPorValor != item.IdVendedorNombre;
                                    }
                                    else if (IsMemberOf(new int[1] { 7 }, ordenaFormato))
                                    {
                                        esDistinto = totalPorValor != item.Folio.ToString();
                                    }

                                    // A header is written for the first row, when no header value
                                    // is stored yet, or when the grouping value changed. Branch
                                    // headers are checked only inside this block, so a branch
                                    // change alone, while the grouping value stays the same and
                                    // non-empty, adds no branch header.
                                    if (esPrimero || totalPorValor == string.Empty || esDistinto)
                                    {
                                        // Unless branches are merged, a blank separator row and a
                                        // "SUCURSAL" header come before the group header when the
                                        // branch name changed or on the first row. The key is
                                        // formatted with "000 -", e.g. 7 gives "007 -" followed by
                                        // the name. Rows with an empty branch name get no branch
                                        // header.
                                        if (!Convert.ToBoolean(_fusionarDatosSucursales))
                                        {
                                            if (esPrimero || totalPorValorSucursal != item.IdSucursalNombre)
                                            {
                                                if (!string.IsNullOrEmpty(item.IdSucursalNombre))
                                                {
                                                    art = new ArticuloCostoVentaAcumulado();
                                                    art.IdCategoriaNombre = "";
                                                    art.IdEmpresa = 0;
                                                    art.ArticuloClave = "";
                                                    art.ArticuloNombre = "";
                                                    _listaFormateada.Add(art);
                                                    art = new ArticuloCostoVentaAcumulado() { ArticuloClave = "SUCURSAL :  ", ArticuloNombre = item.IdSucursalClave.ToString("000 -") + item.IdSucursalNombre };
                                                    _listaFormateada.Add(art);
                                                    totalPorValorSucursal = item.IdSucursalNombre;
                                                }
                                            }
                                        }
                                        esPrimero = false;
                                        // For codes 1 and 2 two headers are built: the line
                                        // header, with LineaClave padded to three digits (5 gives
                                        // "005"), is added right away, and the line/sub-line
                                        // header is added by the shared Add after the chain.
                                        if (IsMemberOf(new int[2] { 1, 2 }, ordenaFormato))
                                        {
                                            art = new ArticuloCostoVentaAcumulado() { ArticuloClave = "LINEA :  ", ArticuloNombre = item.LineaClave.ToString().PadLeft(3, '0') + " " + item.LineaNombre };
                                            _listaFormateada.Add(art);
                                            art = new ArticuloCostoVentaAcumulado() { ArticuloClave = "LIN/SUBLIN :  ", ArticuloNombre = item.LineaImpresion + " " + item.LineaImpresionNombre };

                                            totalPorValor = item.LineaImpresion;
                                        }
                                        else if (IsMemberOf(new int[2] { 3, 4 }, ordenaFormato))
                                        {
                                            art = new ArticuloCostoVentaAcumulado() { ArticuloClave = "CATEGORIA :  ", ArticuloNombre = item.IdCategoriaNombre };
                                            totalPorValor = item.IdCategoriaNombre;
                                        }
                                        else if (IsMemberOf(new int[2] { 5, 6 }, ordenaFormato))
                                        {
                                            art = new ArticuloCostoVentaAcumulado() { ArticuloClave = "VENDEDOR :  ", ArticuloNombre = item.IdVendedorClave + " " + item.IdVendedorNombre };
                                            totalPorValor = item.IdVendedorNombre;
                                        }
                                        else if (IsMemberOf(new int[1] { 7 }, ordenaFormato))
                                        {
                                            art = new ArticuloCostoVentaAcumulado() { ArticuloClave = "FOLIO :  ", ArticuloNombre = item.Serie + " " + item.Folio.ToString() };
                                            totalPorValor = item.Folio.ToString();
                                        }
                                        // Adds the header built by whichever grouping branch
                                        // matched.
                                        _listaFormateada.Add(art);
                                    }
                                    // Detail row: every character of the article name outside
                                    // letters, digits and !@$%^&*()_+=[]{}';,.- becomes a space,
                                    // e.g. "Tubo 1/2" becomes "Tubo 1 2". The change is made on
                                    // the object held in _lista, since that same instance is added
                                    // to _listaFormateada.
                                    if (!_generarSinDetalles)
                                    {
                                        var vArticuloNombre = item.ArticuloNombre;
                                        vArticuloNombre = Regex.Replace(vArticuloNombre, @"[^a-zA-Z0-9!@$%^&*()_+=[\]{}';,.-]", " ");
                                        item.ArticuloNombre = vArticuloNombre;
                                        _listaFormateada.Add(item);
                                    }
                                }
                                // Closing rows for any grouping code 1 to 7: the last group's
                                // SUBTOTAL, a spacer, TOTAL SUCURSAL from the iv sums, a spacer
                                // and the overall TOTAL from the av sums. For any other code none
                                // of these rows are added.
                                if (IsMemberOf(new int[] { 1, 2, 3, 4, 5, 6, 7 }, ordenaFormato))
                                {
                                    #region Mostrar subTotales
                                    ArticuloCostoVentaAcumulado art = new ArticuloCostoVentaAcumulado();
                                    art.ArticuloNombre = "SUBTOTAL";
                                    art.IdEmpresa = 1; //para que lo señale en ESC
                                    art.Cantidad = vCantidad;
                                    art.CantidadValorConversion1 = vCantidadConv;
                                    art.ImporteVenta = vImporteVenta;
                                    art.CantidadDevolucion = vCantidadDevolucion;
                                    art.ImporteDevolucion = vImporteDevolucion;
                                    art.CantidadNeta = vCantidadNeta;
                                    art.ImporteVentaNeta = vImporteNeta;
                                    art.CostoVenta = vCostoVenta;
                                    art.UtilidadBruta = vUtilidadBruta;
                                    if (vImporteNeta != 0 && vUtilidadBruta != 0)
                                    {
                                        art.Porcentaje = vUtilidadBruta / vImporteNeta * 100;
                                    }
                                    art.CostoVentaUltimaCompra = vUltimaCompra;
                                    art.CostoDiferencia = vUltimaCompra - vCostoVenta;
                                    _listaFormateada.Add(art);

                                    art = new ArticuloCostoVentaAcumulado();
                                    art.IdCategoriaNombre = "";
                                    art.IdEmpresa = 0; //para que no lo señale en ESC
                                    _listaFormateada.Add(art);

                                    #region Sucursal IdDisp!=0
                                    // TOTAL SUCURSAL covers only the rows since the last branch
                                    // subtotal, because the iv sums are reset there.
                                    art = new ArticuloCostoVentaAcumulado();
                                    art.ArticuloNombre = "TOTAL SUCURSAL";
                                    art.IdEmpresa = 1; //para que lo señale en ESC
                                    art.Cantidad = ivCantidad;
                                    art.CantidadValorConversion1 = ivCantidadConv;
                                    art.ImporteVenta = ivImporteVenta;
                                    art.CantidadDevolucion = ivCantidadDevolucion;
                                    art.ImporteDevolucion = ivImporteDevolucion;
                                    art.CantidadNeta = ivCantidadNeta;
                                    art.ImporteVentaNeta = ivImporteNeta;
                                    art.CostoVenta = ivCostoVenta;
                                    art.UtilidadBruta = ivUtilidadBruta;
                                    if (ivUtilidadBruta != 0 && ivImporteNeta != 0)
                                    {
                                        art.Porcentaje = ivUtilidadBruta / ivImporteNeta * 100;
                                    }
                                    art.CostoVentaUltimaCompra = ivCompra;
                                    art.CostoDiferencia = ivCompra - ivCostoVenta;

                                    _listaFormateada.Add(art);

                                    art = new ArticuloCostoVentaAcumulado();
                                    art.IdCategoriaNombre = "";
                                    art.IdEmpresa = 0; //para que no lo señale en ESC
                                    _listaFormateada.Add(art);
                                    #endregion

                                    #region Articulo IdDisp==0
                                    // Grand total over every returned row, from the av sums, which
                                    // are never reset.
                                    art = new ArticuloCostoVentaAcumulado();
                                    art.ArticuloNombre = "TOTAL";
                                    art.IdEmpresa = 1; //para que lo señale en ESC
                                    art.Cantidad = avCantidad;
                                    art.CantidadValorConversion1 = avCantidadConv;
                                    art.ImporteVenta = avImporteVenta;
                                    art.CantidadDevolucion = avCantidadDevolucion;
                                    art.ImporteDevolucion = avImporteDevolucion;
                                    art.CantidadNeta = avCantidadNeta;
                                    art.ImporteVentaNeta = avImporteNeta;
                                    art.CostoVenta = avCostoVenta;
                                    art.UtilidadBruta = avUtilidadBruta;
                                    if (avUtilidadBruta != 0 && avImporteNeta != 0)
                                    {
                                        art.Porcentaje = avUtilidadBruta / avImporteNeta * 100;
                                    }
                                    art.CostoVentaUltimaCompra = avCompra;
                                    art.CostoDiferencia = avCompra - avCostoVenta;

                                    _listaFormateada.Add(art);
                                    #endregion
                                    #endregion
                                }
                                #endregion

                                MostrarOcultarEtiquetasTerminoProceso();
                            }
                            else
                            {
                                #region AcumuladoMensual
                                #region CambiarNombre
                                // Monthly layout: the first two grid columns are remapped to the
                                // group's key and name (category for 3 to 6, line for 1, level and
                                // print-line name for 2), column 0 is relabelled "Clave" and
                                // narrowed to 50, and columns 15 to 17 are blanked to zero width.
                                // The grid therefore needs at least 18 columns.
                                if (IsMemberOf(new int[] { 3, 4, 5, 6 }, ordenaFormato))
                                {
                                    gridDetalle.Columnas[0].PropiedadMapeo = "IdCategoriaClave";
                                    gridDetalle.Columnas[1].PropiedadMapeo = "IdCategoriaNombre";
                                }
                                else if (ordenaFormato == 1)
                                {
                                    gridDetalle.Columnas[0].PropiedadMapeo = "LineaClave";
                                    gridDetalle.Columnas[1].PropiedadMapeo = "LineaNombre";
                                }
                                else if (ordenaFormato == 2)
                                {
                                    gridDetalle.Columnas[0].PropiedadMapeo = "NivelClave";
                                    gridDetalle.Columnas[1].PropiedadMapeo = "LineaImpresionNombre";
                                }
                                gridDetalle.Columnas[0].Encabezado = "Clave";
                                gridDetalle.Columnas[0].Width = 50;

                                gridDetalle.Columnas[15].Encabezado = "";
                                gridDetalle.Columnas[16].Encabezado = "";
                                gridDetalle.Columnas[17].Encabezado = "";
                                gridDetalle.Columnas[15].PropiedadMapeo = "";
                                gridDetalle.Columnas[16].PropiedadMapeo = "";
                                gridDetalle.Columnas[17].PropiedadMapeo = "";
                                gridDetalle.Columnas[15].Render = "";
                                gridDetalle.Columnas[16].Render = "";
                                gridDetalle.Columnas[17].Render = "";
                                gridDetalle.Columnas[15].Width = 0;
                                gridDetalle.Columnas[16].Width = 0;
                                gridDetalle.Columnas[17].Width = 0;
                                #endregion
                                gridDetalle.IniciarGrid(true, false, null, false);

                                // The same v, iv and av sets as the full-period layout, plus ev
                                // sums for the current vendor. The ev and iv sums reset when a
                                // vendor or branch header is written after the first one.
                                decimal vCantidad = 0;
                                decimal vCantidadConv = 0;
                                decimal vImporteVenta = 0;
                                decimal vCantidadDevolucion = 0;
                                decimal vImporteDevolucion = 0;
                                decimal vCantidadNeta = 0;
                                decimal vImporteNeta = 0;
                                decimal vCostoVenta = 0;
                                decimal vUtilidadBruta = 0;
                                decimal vPorcentaje = 0;
                                decimal vUltimaCompra = 0;
                                decimal vDiferenciaCosto = 0;
                                //sucursal
                                decimal ivCantidad = 0;
                                decimal ivCantidadConv = 0;
                                decimal ivImporteVenta = 0;
                                decimal ivCantidadDevolucion = 0;
                                decimal ivImporteDevolucion = 0;
                                decimal ivCantidadNeta = 0;
                                decimal ivImporteNeta = 0;
                                decimal ivCostoVenta = 0;
                                decimal ivUtilidadBruta = 0;
                                decimal ivPorcentaje = 0;
                                decimal ivCompra = 0;
                                decimal ivDiferencia = 0;
                                //articulo
                                decimal avCantidad = 0;
                                decimal avCantidadConv = 0;
                                decimal avImporteVenta = 0;
                                decimal avCantidadDevolucion = 0;
                                decimal avImporteDevolucion = 0;
                                decimal avCantidadNeta = 0;
                                decimal avImporteNeta = 0;
                                decimal avCostoVenta = 0;
                                decimal avUtilidadBruta = 0;
                                decimal avPorcentaje = 0;
                                decimal avCompra = 0;
                                decimal avDiferencia = 0;
                                //vendedor
                                decimal evCantidad = 0;
                                decimal evCantidadConv = 0;
                                decimal evImporteVenta = 0;
                                decimal evCantidadDevolucion = 0;
                                decimal evImporteDevolucion = 0;
                                decimal evCantidadNeta = 0;
                                decimal evImporteNeta = 0;
                                decimal evCostoVenta = 0;
                                decimal evUtilidadBruta = 0;
                                decimal evPorcentaje = 0;
                                decimal evCompra = 0;
                                decimal evDiferencia = 0;

                                // Holds the Cantidad of the last row processed; the closing
                                // category subtotal is left out when its quantity equals this
                                // value.
                                decimal vCantidadRow = 0;

                                // In this layout every returned row is added unchanged, with
                                // headers and totals inserted around it. The category check
                                // compares AgrupadorCategoria and tests vCantidad != 0 rather than
                                // the sales amount.
                                foreach (var item in _lista)
                                {

                                    ArticuloCostoVentaAcumulado art = new ArticuloCostoVentaAcumulado();
                                    // The category subtotal for codes 3 and 4 is written before
                                    // the current row joins the v sums. A zero AgrupadorCategoria
                                    // on either side never closes a category.
                                    if (cat != item.AgrupadorCategoria && vCantidad != 0)
                                    {
                                        if (item.AgrupadorCategoria != 0 && cat != 0)
                                        {
                                            if (IsMemberOf(new int[2] { 3, 4 }, ordenaFormato))
                                            {
                                                #region Mostrar subTotales por  categoria
                                                art = new ArticuloCostoVentaAcumulado();
                                                // In this layout labels are written to
                                                // IdCategoriaNombre, the name column mapped for
                                                // grouping codes 3 to 6.
                                                art.IdCategoriaNombre = "SUBTOTAL";
                                                art.IdEmpresa = 1; //para que lo señale en ESC
                                                art.Cantidad = vCantidad;
                                                art.CantidadValorConversion1 = vCantidadConv;
                                                art.ImporteVenta = vImporteVenta;
                                                art.CantidadDevolucion = vCantidadDevolucion;
                                                art.ImporteDevolucion = vImporteDevolucion;
                                                art.CantidadNeta = vCantidadNeta;
                                                art.ImporteVentaNeta = vImporteNeta;
                                                art.CostoVenta = vCostoVenta;
                                                art.UtilidadBruta = vUtilidadBruta;
                                                // Here the percentage needs only a non-zero net
                                                // amount, e.g. −50 profit on 500 net gives −10.
                                                if (vImporteNeta != 0)
                                                {
                                                    art.Porcentaje = vUtilidadBruta / vImporteNeta * 100;
                                                }
                                                art.CostoVentaUltimaCompra = vUltimaCompra;
                                                art.CostoDiferencia = vUltimaCompra - vCostoVenta;
                                                vCantidad = 0;
                                                vCantidadConv = 0;
                                                vImporteVenta = 0;
                                                vCantidadDevolucion = 0;
                                                vImporteDevolucion = 0;
                                                vCantidadNeta = 0;
                                                vImporteNeta = 0;
                                                vCostoVenta = 0;
                                                vUtilidadBruta = 0;
                                                vPorcentaje = 0;
                                                vUltimaCompra = 0;
                                                vDiferenciaCosto = 0;
                                                _listaFormateada.Add(art);

                                                art = new ArticuloCostoVentaAcumulado();
                                                art.IdCategoriaNombre = "";
                                                art.IdEmpresa = 0; //para que no lo señale en ESC
                                                _listaFormateada.Add(art);
                                                #endregion
                                            }
                                        }
                                    }
                                    cat = item.AgrupadorCategoria;
                                    vCantidad = vCantidad + item.Cantidad;
                                    vCantidadConv = vCantidadConv + item.CantidadValorConversion1;
                                    vImporteVenta = vImporteVenta + item.ImporteVenta;
                                    vCantidadDevolucion = vCantidadDevolucion + item.CantidadDevolucion;
                                    vImporteDevolucion = vImporteDevolucion + item.ImporteDevolucion;
                                    vCantidadNeta = vCantidadNeta + item.CantidadNeta;
                                    vImporteNeta = vImporteNeta + item.ImporteVentaNeta;
                                    vCostoVenta = vCostoVenta + item.CostoVenta;
                                    vUtilidadBruta = vUtilidadBruta + item.UtilidadBruta;
                                    vPorcentaje = vPorcentaje;
                                    vUltimaCompra = vUltimaCompra + item.CostoVentaUltimaCompra;
                                    vDiferenciaCosto = vDiferenciaCosto + (item.CostoVentaUltimaCompra - item.CostoVenta);

                                    // Unless branches are merged, a branch change writes the
                                    // finished branch's TOTAL and a spacer, resets the iv sums,
                                    // then adds a SUCURSAL header. The current row has already
                                    // joined the v sums but not yet the iv sums, so it counts
                                    // toward the new branch.
                                    if (!Convert.ToBoolean(_fusionarDatosSucursales))
                                    {
                                        #region Mostrar subTotales por  sucursal
                                        if (esPrimero || totalPorValorSucursal != item.IdSucursalNombre)
                                        {
                                            if (!string.IsNullOrEmpty(item.IdSucursalNombre))
                                            {
                                                if (!esPrimero)
                                                {
                                                    art = new ArticuloCostoVentaAcumulado();
                                                    art.IdCategoriaNombre = "TOTAL";
                                                    art.IdEmpresa = 1; //para que lo señale en ESC
                                                    art.Cantidad = ivCantidad;
                                                    art.CantidadValorConversion1 = ivCantidadConv;
                                                    art.ImporteVenta = ivImporteVenta;
                                                    art.CantidadDevolucion = ivCantidadDevolucion;
                                                    art.ImporteDevolucion = ivImporteDevolucion;
                                                    art.CantidadNeta = ivCantidadNeta;
                                                    art.ImporteVentaNeta = ivImporteNeta;
                                                    art.CostoVenta = ivCostoVenta;
                                                    art.UtilidadBruta = ivUtilidadBruta;
                                                    if (ivImporteNeta != 0)
                                                    {
                                                        art.Porcentaje = ivUtilidadBruta / ivImporteNeta * 100;
                                                    }
                                                    art.CostoVentaUltimaCompra = ivCompra;
                                                    art.CostoDiferencia = ivCompra - ivCostoVenta;
                                                    _listaFormateada.Add(art);


                                                    art = new ArticuloCostoVentaAcumulado();
                                                    art.IdCategoriaNombre = "";
                                                    art.IdEmpresa = 0; //para que no lo señale en ESC
                                                    _listaFormateada.Add(art);

                                                    ivCantidad = 0;
                                                    ivCantidadConv = 0;
                                                    ivImporteVenta = 0;
                                                    ivCantidadDevolucion = 0;
                                                    ivImporteDevolucion = 0;
                                                    ivCantidadNeta = 0;
                                                    ivImporteNeta = 0;
                                                    ivCostoVenta = 0;
                                                    ivUtilidadBruta = 0;
                                                    ivPorcentaje = 0;
                                                    ivCompra = 0;
                                                    ivDiferencia = 0;
                                                }
                                                // The branch header goes into the category fields
                                                // for codes 3 to 6 and into LineaClave and
                                                // LineaImpresionNombre otherwise, with the key
                                                // formatted by "000 -".
                                                art = new ArticuloCostoVentaAcumulado();
                                                if (IsMemberOf(new int[] { 3, 4, 5, 6 }, ordenaFormato))
                                                {
                                                    art.IdCategoriaClave = item.IdSucursalClave; //para que lo señale en ESC
                                                    art.IdCategoriaNombre = "SUCURSAL :  " + item.IdSucursalClave.ToString("000 -") + item.IdSucursalNombre;
                                                }
                                                else
                                                {
                                                    art.LineaClave = item.IdSucursalClave; //para que lo señale en ESC
                                                    art.LineaImpresionNombre = "SUCURSAL :  " + item.IdSucursalClave.ToString("000 -") + item.IdSucursalNombre;
                                                }
                                                // esPrimero is cleared only once a named branch
                                                // header is written, so leading rows with no branch
                                                // name do not count as the first branch.
                                                totalPorValorSucursal = item.IdSucursalNombre;
                                                esPrimero = false;
                                                _listaFormateada.Add(art);
                                            }
                                        }
                                        #endregion
                                    }

                                    #region Mostrar subTotales por  Vendedor
                                    // The vendor block runs whether or not branches are merged. On
                                    // a vendor-name change after the first, the finished vendor's
                                    // "Total Vendedor" and a spacer are added and the ev sums
                                    // reset; then a VENDEDOR header is written. Rows with an empty
                                    // vendor name add no header and keep adding to the current
                                    // vendor.
                                    if (esPrimerCliente || totalPorValorCliente != item.IdVendedorNombre)
                                    {
                                        if (!string.IsNullOrEmpty(item.IdVendedorNombre))
                                        {
                                            if (!esPrimerCliente)
                                            {
                                                art = new ArticuloCostoVentaAcumulado();
                                                art.IdCategoriaNombre = "Total Vendedor";
                                                art.IdEmpresa = 1; //para que lo señale en ESC
                                                art.Cantidad = evCantidad;
                                                art.CantidadValorConversion1 = evCantidadConv;
                                                art.ImporteVenta = evImporteVenta;
                                                art.CantidadDevolucion = evCantidadDevolucion;
                                                art.ImporteDevolucion = evImporteDevolucion;
                                                art.CantidadNeta = evCantidadNeta;
                                                art.ImporteVentaNeta = evImporteNeta;
                                                art.CostoVenta = evCostoVenta;
                                                art.UtilidadBruta = evUtilidadBruta;
                                                if (evImporteNeta != 0)
                                                {
                                                    art.Porcentaje = evUtilidadBruta / evImporteNeta * 100;
                                                }
                                                art.CostoVentaUltimaCompra = evCompra;
                                                art.CostoDiferencia = evCompra - evCostoVenta;
                                                _listaFormateada.Add(art);


                                                art = new ArticuloCostoVentaAcumulado();
                                                art.IdCategoriaNombre = "";
                                                art.IdEmpresa = 0; //para que no lo señale en ESC
                                                _listaFormateada.Add(art);

                                                evCantidad = 0;
                                                evCantidadConv = 0;
                                                evImporteVenta = 0;
                                                evCantidadDevolucion = 0;
                                                evImporteDevolucion = 0;
                                                evCantidadNeta = 0;
                                                evImporteNeta = 0;
                                                evCostoVenta = 0;
                                                evUtilidadBruta = 0;
                                                evPorcentaje = 0;
                                                evCompra = 0;
                                                evDiferencia = 0;

                                            }
                                            art = new ArticuloCostoVentaAcumulado();
                                            if (IsMemberOf(new int[2] { 5, 6 }, ordenaFormato))
                                            {
                                                art.IdCategoriaClave = item.IdVendedorClave; //para que lo señale en ESC
                                                // The vendor key uses the same "000 -" format, e.g.
                                                // 12 gives "012 -" followed by the name.
                                                art.IdCategoriaNombre = "VENDEDOR :  " + item.IdVendedorClave.ToString("000 -") + item.IdVendedorNombre;
                                            }
                                            else
                                            {
                                                art.LineaClave = item.IdVendedorClave; //para que lo señale en ESC
                                                art.LineaImpresionNombre = "VENDEDOR :  " + item.IdVendedorClave.ToString("000 -") + item.IdVendedorNombre;
                                            }
                                            totalPorValorCliente = item.IdVendedorNombre;
                                            esPrimerCliente = false;
                                            _listaFormateada.Add(art);
                                        }
                                    }
                                    #endregion

                                    // The row joins the ev, iv and av sums only after the header
                                    // checks, so it counts toward the new vendor and branch.
                                    evCantidad = evCantidad + item.Cantidad;
                                    evCantidadConv = evCantidadConv + item.CantidadValorConversion1;
                                    evImporteVenta = evImporteVenta + item.ImporteVenta;
                                    evCantidadDevolucion = evCantidadDevolucion + item.CantidadDevolucion;
                                    evImporteDevolucion = evImporteDevolucion + item.ImporteDevolucion;
                                    evCantidadNeta = evCantidadNeta + item.CantidadNeta;
                                    evImporteNeta = evImporteNeta + item.ImporteVentaNeta;
                                    evCostoVenta = evCostoVenta + item.CostoVenta;
                                    evUtilidadBruta = evUtilidadBruta + item.UtilidadBruta;
                                    evPorcentaje = evPorcentaje;
                                    evCompra = evCompra + item.CostoVentaUltimaCompra;
                                    evDiferencia = evDiferencia + (item.CostoVentaUltimaCompra - item.CostoVenta);

                                    vCantidadRow = item.Cantidad;

                                    ivCantidad = ivCantidad + item.Cantidad;
                                    ivCantidadConv = ivCantidadConv + item.CantidadValorConversion1;
                                    ivImporteVenta = ivImporteVenta + item.ImporteVenta;
                                    ivCantidadDevolucion = ivCantidadDevolucion + item.CantidadDevolucion;
                                    ivImporteDevolucion = ivImporteDevolucion + item.ImporteDevolucion;
                                    ivCantidadNeta = ivCantidadNeta + item.CantidadNeta;
                                    ivImporteNeta = ivImporteNeta + item.ImporteVentaNeta;
                                    ivCostoVenta = ivCostoVenta + item.CostoVenta;
                                    ivUtilidadBruta = ivUtilidadBruta + item.UtilidadBruta;
                                    ivPorcentaje = ivPorcentaje;
                                    ivCompra = ivCompra + item.CostoVentaUltimaCompra;
                                    ivDiferencia = ivDiferencia + (item.CostoVentaUltimaCompra - item.CostoVenta);

                                    avCantidad = avCantidad + item.Cantidad;
                                    avCantidadConv = avCantidadConv + item.CantidadValorConversion1;
                                    avImporteVenta = avImporteVenta + item.ImporteVenta;
                                    avCantidadDevolucion = avCantidadDevolucion + item.CantidadDevolucion;
                                    avImporteDevolucion = avImporteDevolucion + item.ImporteDevolucion;
                                    avCantidadNeta = avCantidadNeta + item.CantidadNeta;
                                    avImporteNeta = avImporteNeta + item.ImporteVentaNeta;
                                    avCostoVenta = avCostoVenta + item.CostoVenta;
                                    avUtilidadBruta = avUtilidadBruta + item.UtilidadBruta;
                                    avPorcentaje = avPorcentaje;
                                    avCompra = avCompra + item.CostoVentaUltimaCompra;
                                    avDiferencia = avDiferencia + (item.CostoVentaUltimaCompra - item.CostoVenta);

                                    // The source row itself is added; its name is not cleaned in
                                    // this layout.
                                    _listaFormateada.Add(item);
                                }

                                // Closing block when a category is open and has quantity. For
                                // codes 3 to 6 it resets the v sums, adds the category SUBTOTAL
                                // (whose figures are filled in only for 3 and 4), a spacer, the
                                // last vendor's total for 5 and 6, then the last branch's TOTAL
                                // and a spacer. Codes 1 and 2 add none of these rows here.
                                if (cat != 0 && vCantidad != 0)
                                {
                                    #region Mostrar subTotales por  categoria
                                    ArticuloCostoVentaAcumulado art = new ArticuloCostoVentaAcumulado();
                                    if (IsMemberOf(new int[] { 3, 4, 5, 6 }, ordenaFormato))
                                    {
                                        if (IsMemberOf(new int[2] { 3, 4 }, ordenaFormato))
                                        {
                                            art.IdCategoriaNombre = "SUBTOTAL";
                                            art.IdEmpresa = 1; //para que lo señale en ESC
                                            art.Cantidad = vCantidad;
                                            art.CantidadValorConversion1 = vCantidadConv;
                                            art.ImporteVenta = vImporteVenta;
                                            art.CantidadDevolucion = vCantidadDevolucion;
                                            art.ImporteDevolucion = vImporteDevolucion;
                                            art.CantidadNeta = vCantidadNeta;
                                            art.ImporteVentaNeta = vImporteNeta;
                                            art.CostoVenta = vCostoVenta;
                                            art.UtilidadBruta = vUtilidadBruta;
                                            if (vImporteNeta != 0)
                                            {
                                                art.Porcentaje = vUtilidadBruta / vImporteNeta * 100;
                                            }
                                            art.CostoVentaUltimaCompra = vUltimaCompra;
                                            art.CostoDiferencia = vUltimaCompra - vCostoVenta;
                                        }
                                        vCantidad = 0;
                                        vCantidadConv = 0;
                                        vImporteVenta = 0;
                                        vCantidadDevolucion = 0;
                                        vImporteDevolucion = 0;
                                        vCantidadNeta = 0;
                                        vImporteNeta = 0;
                                        vCostoVenta = 0;
                                        vUtilidadBruta = 0;
                                        vPorcentaje = 0;
                                        vUltimaCompra = 0;
                                        vDiferenciaCosto = 0;
                                        // For codes 3 and 4, a final category with a single row of
                                        // Cantidad 4 gives a subtotal of 4, equal to vCantidadRow,
                                        // so that subtotal is not added; the same happens whenever
                                        // the sum equals the last row's quantity.
                                        if (vCantidadRow != art.Cantidad)//si no es igual al unico registro que hay
                                        {
                                            _listaFormateada.Add(art);
                                        }
                                        art = new ArticuloCostoVentaAcumulado();
                                        art.IdCategoriaNombre = "";
                                        art.IdEmpresa = 0; //para que no lo señale en ESC
                                        _listaFormateada.Add(art);

                                        #region Mostrar subTotal por vendedor
                                        // Final vendor total, written only for vendor grouping,
                                        // from the ev sums since the last vendor header.
                                        if (IsMemberOf(new int[2] { 5, 6 }, ordenaFormato))
                                        {
                                            art = new ArticuloCostoVentaAcumulado();
                                            art.IdCategoriaNombre = "Total Vendedor";
                                            art.IdEmpresa = 1; //para que lo señale en ESC
                                            art.Cantidad = evCantidad;
                                            art.CantidadValorConversion1 = evCantidadConv;
                                            art.ImporteVenta = evImporteVenta;
                                            art.CantidadDevolucion = evCantidadDevolucion;
                                            art.ImporteDevolucion = evImporteDevolucion;
                                            art.CantidadNeta = evCantidadNeta;
                                            art.ImporteVentaNeta = evImporteNeta;
                                            art.CostoVenta = evCostoVenta;
                                            art.UtilidadBruta = evUtilidadBruta;
                                            // This percentage tests the net quantity rather than
                                            // the net amount, and is set to 0 explicitly when that
                                            // quantity is zero.
                                            if (evCantidadNeta != 0)
                                            {
                                                art.Porcentaje = evUtilidadBruta / evImporteNeta * 100;
                                            }
                                            else
                                            {
                                                art.Porcentaje = 0;
                                            }
                                            art.CostoVentaUltimaCompra = evCompra;
                                            art.CostoDiferencia = evCompra - evCostoVenta;
                                            _listaFormateada.Add(art);


                                            art = new ArticuloCostoVentaAcumulado();
                                            art.IdCategoriaNombre = "";
                                            art.IdEmpresa = 0; //para que no lo señale en ESC
                                            _listaFormateada.Add(art);
                                        }
                                        #endregion

                                        // Final branch TOTAL from the iv sums, which since the
                                        // last branch header hold only the last branch's rows.
                                        art = new ArticuloCostoVentaAcumulado();
                                        art.IdCategoriaNombre = "TOTAL";
                                        art.IdEmpresa = 1; //para que lo señale en ESC
                                        art.Cantidad = ivCantidad;
                                        art.CantidadValorConversion1 = ivCantidadConv;
                                        art.ImporteVenta = ivImporteVenta;
                                        art.CantidadDevolucion = ivCantidadDevolucion;
                                        art.ImporteDevolucion = ivImporteDevolucion;
                                        art.CantidadNeta = ivCantidadNeta;
                                        art.ImporteVentaNeta = ivImporteNeta;
                                        art.CostoVenta = ivCostoVenta;
                                        art.UtilidadBruta = ivUtilidadBruta;
                                        if (ivUtilidadBruta != 0 && ivImporteNeta != 0)
                                        {
                                            art.Porcentaje = ivUtilidadBruta / ivImporteNeta * 100;
                                        }
                                        art.CostoVentaUltimaCompra = ivCompra;
                                        art.CostoDiferencia = ivCompra - ivCostoVenta;
                                        _listaFormateada.Add(art);


                                        art = new ArticuloCostoVentaAcumulado();
                                        art.IdCategoriaNombre = "";
                                        art.IdEmpresa = 0; //para que no lo señale en ESC
                                        _listaFormateada.Add(art);
                                    }
                                    #endregion
                                }
                                // GRAN TOTAL appears only when the branch quantity differs from
                                // the overall quantity, which happens once a second branch header
                                // has reset the iv sums; with merged branches they are never
                                // reset. E.g. branches with 10 and 6 units leave ivCantidad at 6
                                // and avCantidad at 16, so the grand total is added.
                                if (ivCantidad != avCantidad)
                                {
                                    ArticuloCostoVentaAcumulado art = new ArticuloCostoVentaAcumulado();
                                    art.IdCategoriaNombre = "";
                                    art.IdEmpresa = 0; //para que no lo señale en ESC
                                    _listaFormateada.Add(art);

                                    art = new ArticuloCostoVentaAcumulado();
                                    art.IdCategoriaNombre = "GRAN TOTAL";
                                    art.IdEmpresa = 1; //para que lo señale en ESC
                                    art.Cantidad = avCantidad;
                                    art.CantidadValorConversion1 = avCantidadConv;
                                    art.ImporteVenta = avImporteVenta;
                                    art.CantidadDevolucion = avCantidadDevolucion;
                                    art.ImporteDevolucion = avImporteDevolucion;
                                    art.CantidadNeta = avCantidadNeta;
                                    art.ImporteVentaNeta = avImporteNeta;
                                    art.CostoVenta = avCostoVenta;
                                    art.UtilidadBruta = avUtilidadBruta;
                                    if (avImporteNeta != 0)
                                    {
                                        art.Porcentaje = avUtilidadBruta / avImporteNeta * 100;
                                    }
                                    art.CostoVentaUltimaCompra = avCompra;
                                    art.CostoDiferencia = avCompra - avCostoVenta;
                                    _listaFormateada.Add(art);

                                    art = new ArticuloCostoVentaAcumulado();
                                    art.IdCategoriaNombre = "";
                                    art.IdEmpresa = 0; //para que no lo señale en ESC
                                    _listaFormateada.Add(art);
                                }
                                #endregion
                                #region PorPantallaConSalto
                                MostrarOcultarEtiquetasTerminoProceso();
                                #endregion
                            }
                            // The record count shows the number of server rows, not the number of
                            // formatted rows.
                            txtRegistros.Text = _lista.Count.ToString();
                            // The first row's company, branch, account and article ids become the
                            // current ids and are pushed into the combos. The branch combo is
                            // reloaded for that company, and its first item is selected when
                            // setting the id leaves SelectedId at 0.
                            _idEmpresa = _lista[0].IdEmpresa;
                            _idSucursal = _lista[0].IdSucursal;
                            _idCuentaInventario = _lista[0].IdCuentaInventario;
                            cboEmpresas.SelectedId = _idEmpresa;
                            _idArticulo = _lista[0].Articulo;
                            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, new EventHandler(delegate(object ss, EventArgs aa)
                            {
                                cboSucursales.SelectedId = _idSucursal;
                                if (cboSucursales.SelectedId == 0)
                                {
                                    cboSucursales.SeleccionarPrimerItem();
                                }
                            }));
                            cboCuentaInventarios.SelectedId = _idCuentaInventario;

                            // The costing-type label is refreshed for the account of the first
                            // row.
                            ObtenerTipoCosteodesdeCuentadeInventario(_idCuentaInventario);

                            busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                        }
                        else
                        {
                            // Both no-data paths clear the grid's data source and hide the
                            // completion labels inside the alert's callback.
                            CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Alerta, (o, ev) =>
                            {
                                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                gridDetalle.FuenteDatos = null;
                                MostrarOcultarEtiquetasTerminoProceso(true);
                            });
                        }
                        #endregion
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Alerta, (o, ev) =>
                        {
                            busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            gridDetalle.FuenteDatos = null;
                            MostrarOcultarEtiquetasTerminoProceso(true);
                        });
                    }
                }
                else
                {
                    // A transport error is handled the same way as no data, with its own alert
                    // text.
                    CajaAlerta.Mostrar("Se produjo un error al obtener los datos con los filtros indicados", enumTipoAlerta.Alerta, (o, ev) =>
                    {
                        busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                        gridDetalle.FuenteDatos = null;
                        MostrarOcultarEtiquetasTerminoProceso(true);
                    });
                }
            });
            ajax.Request();
        }
        /// <summary>
        /// Método que esconde  o muestra el mensaje de "termino de proceso"
        /// </summary>
        /// <param name="ocultar">true=se oculta el mensaje,
        /// false=se muestra el mensaje</param>
        private void MostrarOcultarEtiquetasTerminoProceso(bool ocultar = false)
        {
            // The default false shows the three completion labels; the empty and error paths pass
            // true to hide them.
            if (ocultar)
            {
                lblTerminoGeneracionDatos1.Visibility = Visibility.Collapsed;
                lblTerminoGeneracionDatos2.Visibility = Visibility.Collapsed;
                lblTerminoGeneracionDatos3.Visibility = Visibility.Collapsed;
            }
            else
            {
                lblTerminoGeneracionDatos1.Visibility = Visibility.Visible;
                lblTerminoGeneracionDatos2.Visibility = Visibility.Visible;
                lblTerminoGeneracionDatos3.Visibility = Visibility.Visible;
            }
        }
        private bool EsCYVANO()
        {
            // Returns whether the current company name, upper-cased, contains a fixed upper-case
            // company text.
            return _principal.DatosConexion.NombreEmpresaActual.ToUpper().Contains("ACEROS DEL NORTE");
        }
        private void AsignarIdsaCombos()
        {

            // Runs its work once in a 1000 ms one-shot timer. It parses the first key of each
            // stored list, selects the account, company and branch combos, and the branch reload
            // callback starts the data load when no branch ends up selected.
            Tools.TimerUnaSolaVez(1000,new  EventHandler(delegate(Object send,EventArgs arg)
            {
                if (_clavesEmpresa.Length > 0)
                {
                    // Only the first comma-separated company key is used, e.g. "3,5,8" gives 3;
                    // int.Parse throws if that part is not numeric, inside the timer callback.
                    _idEmpresa = int.Parse(_clavesEmpresa.Split(',')[0].ToString());
                }
                // Branch keys may be a comma list ("2,4" gives 2) or text that starts with a key
                // before a dash ("12-Centro" gives 12); with neither separator the whole text must
                // be a number.
                if (_clavesSucursal.Length > 0)
                {
                    if (_clavesSucursal.IndexOf(',') >= 0)
                    {
                        _idSucursal = int.Parse(_clavesSucursal.Split(',')[0].ToString());
                    }
                    else if (_clavesSucursal.IndexOf('-') >= 0)
                    {
                        _idSucursal = int.Parse(_clavesSucursal.Split('-')[0].ToString());
                    }
                    else
                    {
                        _idSucursal = int.Parse(_clavesSucursal.Split(',')[0].ToString());
                    }
                }
                if (_clavesCuentaI.Length > 0)
                {
                    _idCuentaInventario = int.Parse(_clavesCuentaI.Split(',')[0].ToString());
                }

                // The account combo is matched on its Clave property, while the company is set by
                // id and falls back to the first item when SelectedId stays 0 after the
                // assignment.
                cboCuentaInventarios.SelectByProperty("Clave", _idCuentaInventario);
                cboEmpresas.SelectedId = _idEmpresa;
                if (cboEmpresas.SelectedId == 0)
                {
                    cboEmpresas.SeleccionarPrimerItem();
                }
                // Same company filter as the company combo handler; the callback loads data only
                // when the branch combo ends up with no selection.
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, new EventHandler(delegate(object s, EventArgs a)
                {
                    if (cboSucursales.SelectedId == 0)
                    {
                        _idCuentaInventario = cboCuentaInventarios.SelectedId;
                        CargarCostosdeVentas();
                    }
                }));

            }));
            
        }

        #region Controles Genericos

        private void PrepararImpresionNueva()
        {
            // Asks the server to build the printable cost-of-sales report from the stored dates
            // and numeric ids, then opens the report viewer when the response arrives, without
            // inspecting it. Unlike CargarCostosdeVentas it sends single ids instead of key lists,
            // leaves line, sub-line, concepts and percentage empty, and uses a 20-entry array.
            ServiciosImpresionGenerica _impresion = new ServiciosImpresionGenerica();

            // Uses _fechaInicial and _fechaFinal, which follow the date controls only after Enter
            // has been pressed in them.
            string RangoFechas = _impresion.ObtenerRangoFechas(_fechaInicial, _fechaFinal, 0, false);
            string tituloReporte = "COSTO DE VENTAS " + RangoFechas;
            string[] parametrosS = new string[]{  tituloReporte, 
                                _fechaInicial.ToShortDateString(), 
                                _fechaFinal.ToShortDateString(),
                                _idEmpresa.ToString(), 
                                _idSucursal.ToString(),
                                _idCuentaInventario.ToString(), 
                                "", 
                                "",
                                _idArticulo.ToString(), 
                                "",
                                "",
                                "",
                                "false",//signo
                                "false",
                                "false",
                                "false",
                                "",
                                "true",
                                "false",
                                "false" //PorConceptoInventario
                                };

            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/GenerarImpresiondeCostosdeVenta";
            ajax.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosS } };
            // AjaxResponse is assigned rather than added to, so this is the only response handler
            // for this request.
            ajax.AjaxResponse = (s, a) =>
            {
                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            ajax.Request();
        }
        #region Handler_Definition
        /// <summary>
        /// Método que hace la definición de los eventos que se usarán en los
        /// controles reutilizables y en controles externos
        /// </summary>
        private void Handler_Definition()
        {
            // Loaded starts the initial data chain through PopupCostosdeVentas_Loaded.
            Loaded += new RoutedEventHandler(PopupCostosdeVentas_Loaded);
            cboCuentaInventarios.ElementoSeleccionado += new EventHandler(cboCuentaInventarios_ElementoSeleccionado);
            // The grid is given its row type and list type; FuenteDatos and ObtenerListaDatos are
            // cast to List of ArticuloCostoVentaAcumulado elsewhere, so these types must stay in
            // step.
            gridDetalle.TipoEntidadCaptura = typeof(ArticuloCostoVentaAcumulado);
            gridDetalle.TipoEntidadCapturaLista = typeof(List<ArticuloCostoVentaAcumulado>);
            gridDetalle.RenglonClic += new EventHandler(gridDetalle_RenglonClic);
            gridDetalle.AntesDibujarCelda += new EventHandler(gridDetalle_AntesDibujarCelda);
            cfFechaDesde.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(cfFechaDesde_ctrlFecha_KeyDown);
            cfFechaHasta.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(cfFechaHasta_ctrlFecha_KeyDown);

            #region Botones
            #region btnImprimirRep
            // Button-up is marked handled so it does not bubble to parent elements; the action
            // itself runs on button-down. The two export buttons below follow the same pattern.
            btnImprimirRep.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            btnImprimirRep.MouseLeftButtonDown += new MouseButtonEventHandler(btnImprimirRep_Boton_Click);
            #endregion
            #region btnExportarXls
            btnExportarXls.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_Boton_Click);
            #endregion
            #region btnExportarXlsSinFormato
            btnExportarXlsSinFormato.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            btnExportarXlsSinFormato.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXlsSinFormato_MouseLeftButtonDown);
            #endregion
            #endregion
        }



        #endregion

        /// <summary>
        /// Evento antes de dibujar cada celda del grid
        /// </summary>
        private void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Busca datos al presionar Enter en campo fecha final
        /// </summary>
        private void cfFechaHasta_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter copies the date into _fechaFinal, which printing uses, then reloads; the
            // request reads the control directly. Fecha is a nullable date, so Value throws when
            // the control is empty.
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                _fechaFinal = cfFechaHasta.Fecha.Value;
                CargarCostosdeVentas();
            }
        }

        /// <summary>
        /// Busca datos al presionar Enter en campo fecha inicial
        /// </summary>
        void cfFechaDesde_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            // Same as the end date: Enter updates _fechaInicial and reloads.
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                _fechaInicial = cfFechaDesde.Fecha.Value;
                CargarCostosdeVentas();
            }
        }

        /// <summary>
        /// Método que busca el Id de comprobante a partir del Id del movimiento del detalle de venta, también manda la impresion
        /// </summary>
        /// <param name="idMovDetalle">id del movimiento detalle de venta</param>
        private void BuscarIdComprobante(long idMovDetalle, int tipo)
        {
            // Resolves a sale-detail movement to its voucher id and print scheme, then prints a
            // sale voucher when tipo is 1 and a purchase voucher otherwise. The response is
            // "id|scheme", e.g. "1523|60" gives voucher 1523 with scheme 60; text without a pipe
            // is treated as a message and shown in a warning 500 units tall.
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerIdComprobanteyEsquemaPorIdMovimientoVentaDetalle",
                Params = new Dictionary<string, object>()
                    {
                        {"idMovVentaDetalle",idMovDetalle},
                        {"tipo",tipo},
                        {"pantallaOrigen",1},
                    },
                AjaxResponse = (s, a) =>
                {
                    if (a.Result.IndexOf("|") != -1)
                    {
                        // long.Parse and int.Parse throw if either part of the response is not
                        // numeric.
                        long idComprobante = long.Parse(a.Result.Split('|')[0]);
                        int esquema = int.Parse(a.Result.Split('|')[1]);

                        if (tipo == 1) //venta
                        {
                            ImprimirComprobante(idComprobante, esquema);
                        }
                        else
                        {
                            ImprimirComprobanteCompra(idComprobante, esquema);
                        }
                    }
                    else
                    {
                        // On the pipe path the busy indicator is cleared by the print methods in
                        // their own callbacks; here it is cleared before the message is shown.
                        busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                        double alto = 500;
                        CajaAlerta.Mostrar(a.Result, enumTipoAlerta.Advertencia, default(enumTipoSecuenciaBotones), null, "", "_Aceptar", "_Si", "_No", "_Cancelar", alto);
                    }
                }
            };
            ajax.Request();
        }

        private void ImprimirComprobanteCompra(long idCompra, int esquema)
        {
            // Only scheme 10 is printed for purchases; for any other scheme no request is made.
            switch (esquema)
            {
                case 10://SEGUNDO ESQUEMA (10)
                    // An empty compraCadena is sent along with tipo 0, no e-mail and no
                    // extra-charge subtotals.
                    string compraCadena = "";
                    AjaxRequest ajax = new AjaxRequest()
                    {
                        Uri = "Compras/ImprimirCompra",
                        Params = new Dictionary<string, object>()
                    {
                        {"idCompra",idCompra},
                        {"tipo",0},
                        {"esEnviarCorreo",false},
                        {"compraCadena",compraCadena},
                        {"cargosExtrasSubtotales",false}
                    },
                        AjaxResponse = (s, a) =>
                        {
                            busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            // Every backslash in the raw response is turned into a forward slash
                            // before parsing, so the returned path can be appended to the server
                            // URI.
                            var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace("\\", "/"));
                            if (result.success)
                            {
                                string pathFile = Tools.ServerUri() + result.message;

                                // The PDF opens in the ImpresionComprobante window sized to the
                                // screen's available width and height, read through JavaScript;
                                // ".pdf" is appended to the returned path.
                                decimal ancho = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                decimal alto = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                                HtmlPage.Window.Eval("window.open(\"" + pathFile + ".pdf\"," + "\"ImpresionComprobante\"," + "\"left=0,top=0,resizable=1,scrollbars=1,height=" + alto + ",width=" + ancho + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                            }
                            else
                            {
                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion);
                            }
                        }
                    };
                    ajax.Request();
                    break;
            }
        }

        private void ImprimirComprobante(long idComp, int esquema)
        {
            // Schemes 10 and 50 print with one request, schemes 60 and 70 with two chained
            // requests; any other scheme makes no request.
            switch (esquema)
            {
                case 10://SEGUNDO ESQUEMA (10)
                case 50://QUINTO ESQUEMA (50):Formato Nativo 2
                    //llamar a imprimir sl
                    #region 10-50
                    AjaxRequest ajax = new AjaxRequest()
                    {
                        Uri = "Ventas/ImprimirVentaSL",
                        Params = new Dictionary<string, object>()
                    {
                        {"idVenta",idComp},
                        {"tipo",0}
                    },
                        AjaxResponse = (s, a) =>
                        {
                            busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (result.success)
                            {
                                string pathFile = Tools.ServerUri() + result.message;

                                decimal ancho = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                decimal alto = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                                HtmlPage.Window.Eval("window.open(\"" + pathFile + ".pdf\"," + "\"ImpresionComprobante\"," + "\"left=0,top=0,resizable=1,scrollbars=1,height=" + alto + ",width=" + ancho + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                            }
                            else
                            {
                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion);
                            }
                        }
                    };
                    ajax.Request();
                    #endregion
                    break;
                case 60://NOVENO ESQUEMA (60):Factura siguiendo las directrices del SAT
                case 70://DECIMO ESQUEMA (70)formato Cfdi:Factura siguiendo las directrices del SAT
                    #region 60-70
                    // Schemes 60 and 70 first register print parameters for the issued voucher.
                    // The returned message is the id for the second request, which prints with the
                    // current company and branch combos and returns a path opened without adding
                    // ".pdf".
                    AjaxRequest ajaxGuardarParametros = new AjaxRequest()
                    {
                        Uri = "Ventas/GuardarParametrosCFDSL",
                        Params = new Dictionary<string, object>()
                    {
                        {"id",idComp},
                        {"tipoBusqueda","Emitido"}
                    },
                        AjaxResponse = (s, a) =>
                        {
                            var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                            if (result.success)
                            {
                                // long.Parse throws if the message is not a number, inside the
                                // callback.
                                long idc = long.Parse(result.message);
                                AjaxRequest ajax2 = new AjaxRequest();
                                ajax2.Uri = "Fiscal/ImprimirComprobantesSL";

                                ajax2.Params = new Dictionary<string, object>()
                                    {
                                        {"ids",idc},
                                        {"tipoBusqueda","Emitido"},
                                        {"pantalla","Inventario"},
                                        {"empresa",cboEmpresas.SelectedId},
                                        {"sucursal",cboSucursales.SelectedId}
                                    };
                                ajax2.AjaxResponse = (ss, aa) =>
                                {
                                    var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                    if (resultado.success)
                                    {
                                        string pathFile = Tools.ServerUri() + resultado.message;

                                        decimal ancho = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                        decimal alto = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                                        HtmlPage.Window.Eval("window.open(\"" + pathFile + "\"," + "\"ImpresionComprobante\"," + "\"left=0,top=0,resizable=1,scrollbars=1,height=" + alto + ",width=" + ancho + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Informacion);
                                    }
                                };
                                ajax2.Request();
                            }
                            else
                            {
                                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion);
                            }
                        }
                    };
                    ajaxGuardarParametros.Request();
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Manda llamar al popup del kardex del artículo seleccionado
        /// </summary>
        void gridDetalle_RenglonClic(object sender, EventArgs e)
        {
            // Opens the kardex only when sender, unboxed to int, is 2 and the monthly layout is
            // not shown; the unboxing throws InvalidCastException for any other sender type.
            if ((int)sender == 2 && !_esAcumuladoMensual)
            {
                // IndiceSeleccionado counts from 1, hence the minus one when indexing the grid's
                // list from ObtenerListaDatos.
                int rowIndex = gridDetalle.IndiceSeleccionado;
                string clave = ((List<ArticuloCostoVentaAcumulado>)gridDetalle.ObtenerListaDatos())[rowIndex - 1].ArticuloClave;
                string soloArticulos = ((List<ArticuloCostoVentaAcumulado>)gridDetalle.ObtenerListaDatos())[rowIndex - 1].IdEmpresaClave.ToString();
                string soloArticulos1 = ((List<ArticuloCostoVentaAcumulado>)gridDetalle.ObtenerListaDatos())[rowIndex - 1].IdSucursalClave.ToString();

                string soloArticulos2 = ((List<ArticuloCostoVentaAcumulado>)gridDetalle.ObtenerListaDatos())[rowIndex - 1].IdCuentaInventarioClave.ToString();
                // Header, spacer and total rows built during formatting are created without a
                // company key, so a zero or empty company key, or an empty article key, gets the
                // alert instead of a kardex.
                if (!string.IsNullOrEmpty(clave) && !string.IsNullOrEmpty(soloArticulos) && soloArticulos != "0")
                {
                    // The popup receives both date values, the company, branch and account keys of
                    // the clicked row, and its article key.
                    PopupArticulosHistoricoCostoExistencia _Popup = new PopupArticulosHistoricoCostoExistencia(cfFechaDesde.Fecha, cfFechaHasta.Fecha, soloArticulos, soloArticulos1, soloArticulos2, clave);
                    _Popup.Show();
                }
                else
                {
                    CajaAlerta.Mostrar("No se selccionó ningun renglon válido para mostrar su Kardex.", enumTipoAlerta.Alerta);
                }
            }
        }

        /// <summary>
        /// Hace la busqueda del artículo o del servicio
        /// </summary>
        private void BuscarArticuloServicio()
        {
            // Looks up an article for the selected company and branch and, when found, stores its
            // key and id and reloads the data.
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL";
            ajax.Params = new Dictionary<string, object>()
            {
                { "empresa", cboEmpresas.SelectedId },
                { "sucursal", cboSucursales.SelectedId }
            };
            ajax.AjaxResponse += (s, a) =>
            {
                // The response is tested by its first pipe-separated part: "false" means not
                // found, anything else is parsed as an ArticuloServicio.
                if (a.Result.Split('|')[0] != "false")
                {
                    ArticuloServicio _articulo = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                    _clavesArticuloCurrent = _articulo.Clave;
                    _idArticulo = _articulo.Id;
                    _clavesArticulo = _articulo.Clave;
                    _clavesArticulo = _articulo.Clave;
                    CargarCostosdeVentas();

                    // Focus moves to the grid after a 700 ms one-shot timer; 150 is passed to Foco
                    // as it stands.
                    Tools.TimerUnaSolaVez(700, (aa, ss) => { gridDetalle.Foco(150); });
                }
                else
                {
                    CajaAlerta.Mostrar("No se encontro el Articulo/Servicio", enumTipoAlerta.Alerta, (o, ev) =>
                    {
                        var empresa = cboEmpresas.SelectedId;
                        var sucursal = cboSucursales.SelectedId;
                    });
                }
            };
            ajax.Request(null, RequestManager);
        }
        /// <summary>
        /// Boton que genera el layout de la póliza de costo de ventas.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGenerarPolizaLayout_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Asks the server for the cost-of-sales voucher layout and opens the returned message
            // as a URL when it is not empty. Only a response without error is handled.
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Contabilidad/GenerarPolizaCostoVentasLayout";
            // The end-date control's value is sent as yyyyMMdd: four-digit year, two-digit month
            // and two-digit day with no separators.
            ajax.Params = new Dictionary<string, object>(){
                { "fechaPoliza" , cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")}
            };
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!string.IsNullOrEmpty(result.message))
                    {
                        // The message is used as the whole URL, without the server URI prefix used
                        // elsewhere.
                        HtmlPage.Window.Eval("window.open(\"" + result.message + "\")");
                    }
                }
            });
            ajax.Request();
        }
        #endregion

        #region Exportar XLS
        /// <summary>
        /// Método que se encarga de hacer una exportación a excel del contenido del grid de detalle
        /// </summary>
        /// <param name="nombreArchivo">Nombre del archivo a exportar</param>
        public void Exportar(string nombreArchivo = "")
        {
            // Builds an .xls in memory with one header row from the grid columns and one row per
            // entry of _listaFormateada, then lets the user save it. Values come from each
            // column's Render path when set, else its PropiedadMapeo. Columns headed "Id" are
            // skipped in both loops, so header and data indices stay aligned. Any exception is
            // shown in a warning instead of propagating.
            try
            {
                // Every character outside letters, digits and !@$%^&*()_+=[]{}';,.- becomes a
                // space, so a slash or colon in the name becomes a space.
                nombreArchivo = Regex.Replace(nombreArchivo, @"[^a-zA-Z0-9!@$%^&*()_+=[\]{}';,.-]", " ");

                ctrlGrid grid = this.gridDetalle;
                Lite.ExcelLibrary.SpreadSheet.Workbook workbook = new Lite.ExcelLibrary.SpreadSheet.Workbook();
                Lite.ExcelLibrary.SpreadSheet.Worksheet sheet = new Lite.ExcelLibrary.SpreadSheet.Worksheet("SA EXCEL");
                int column = 0;
                foreach (ColumnaGrid col in grid.Columnas)
                {
                    if (col.Encabezado != "Id")//agarrar etiqueta
                    {
                        string NombreEncabezado = ("       " + col.Encabezado + "       "); //espacios para dar tamaño de celda a columna
                        Lite.ExcelLibrary.SpreadSheet.CellFormat formatoCelda = new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.GENERAL, "");
                        Lite.ExcelLibrary.SpreadSheet.Cell celda = new Lite.ExcelLibrary.SpreadSheet.Cell(NombreEncabezado, formatoCelda);

                        Lite.ExcelLibrary.SpreadSheet.CellStyle estilo = new Lite.ExcelLibrary.SpreadSheet.CellStyle();
                        estilo.BackColor = Colors.Red;

                        estilo.RichTextFormat = new Lite.ExcelLibrary.BinaryFileFormat.RichTextFormat(1);
                        celda.Style = estilo;

                        // The header occupies row 0; data rows start at row 1 through counter.
                        sheet.Cells[0, column] = celda;
                        column++;
                    }
                }

                int counter = 1;

                #region Llenado Grid
                foreach (object listaRow in _listaFormateada)
                {
                    int indexRow1 = 0;
                    foreach (ColumnaGrid columna in grid.Columnas)
                    {

                        if (columna.Encabezado.ToString() != "Id")//quitar la columna id
                        {
                            // valor is turned into the written value; valor2 keeps the value as
                            // read, so the format choice can inspect its original text.
                            object valor = "";
                            object valor2 = "";

                            if (!string.IsNullOrEmpty(columna.Render))
                            {
                                valor = Tools.ObtenerValorPropiedad(columna.Render, listaRow, false);
                                valor2 = Tools.ObtenerValorPropiedad(columna.Render, listaRow, false);
                            }
                            else if (!string.IsNullOrEmpty(columna.PropiedadMapeo))
                            {
                                valor = Tools.ObtenerValorPropiedad(columna.PropiedadMapeo, listaRow, false);
                                valor2 = Tools.ObtenerValorPropiedad(columna.PropiedadMapeo, listaRow, false);
                            }

                            // Button columns export as empty text.
                            if (columna.TipoColumna == enumTipoColumna.Button)
                            {
                                valor = "";
                            }

                            bool isNum = false;
                            double numero = 0;
                            if ((valor != null))
                            {

                                // Boolean text becomes "Si" or "No".
                                if (valor.ToString().ToLower() == "false")
                                {
                                    valor = "No";
                                }
                                else if (valor.ToString().ToLower() == "true")
                                {
                                    valor = "Si";
                                }

                                // Text starting with "0" stays text, keeping leading zeros, so
                                // "0042" is not turned into 42 and "0" itself is text. Text
                                // starting with "0." is forced numeric, e.g. "0.75", and
                                // double.Parse converts it below.
                                if (!valor.ToString().StartsWith("0") && !valor.ToString().StartsWith("0."))
                                {
                                    // double.TryParse uses the current culture and accepts
                                    // grouping separators, so "1,250.50" parses to 1250.5 under a
                                    // culture with comma grouping and dot decimals.
                                    isNum = double.TryParse(valor.ToString(), out numero);
                                }
                                else
                                {
                                    isNum = false;
                                }
                                if (valor.ToString().StartsWith("0."))
                                {
                                    isNum = true;
                                }
                            }
                            else
                            {
                                valor = "";
                            }

                            if (isNum)
                            {
                                valor = double.Parse(valor.ToString());
                            }
                            if (valor == null || (valor == DBNull.Value))
                            {
                                sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                            }
                            else if (!isNum)
                            {

                                sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell(valor.ToString(), Lite.ExcelLibrary.SpreadSheet.CellFormat.General);

                            }
                            else
                            {
                                // The format comes from the raw text: a dot gives grouped format
                                // with 2 to 6 decimals, a comma without a dot gives grouped
                                // integer format, plain digits give "[Black]0;[Red]-0;;".
                                // Positives show black and negatives red, and the empty zero
                                // section leaves zero cells blank. Any raw text containing "0.00"
                                // switches to plain "0.00", e.g. "1,500.00" uses "0.00" while "10"
                                // uses "[Black]0;[Red]-0;;".
                                string result = "";
                                if ((valor2.ToString().Contains(",") || valor2.ToString().Contains("0.") ) )
                                {
                                    if (valor2.ToString().Contains("."))
                                    {
                                        result = "[Black]#,##0.00####;[Red]-#,##0.00####;;";
                                    }
                                    else
                                    {
                                        result = "[Black]#,##0;[Red]-#,##0;;";
                                    }
                                }
                                else if (valor2.ToString().Contains("."))
                                {
                                    result = "[Black]#,##0.00####;[Red]-#,##0.00####;;";
                                }
                                else
                                {
                                    result = valor2.ToString().Contains(".") ? "[Black]0.00####;[Red]-0.00####;;" : "[Black]0;[Red]-0;;";
                                }
                                result = valor2.ToString().Contains("0.00") ? "0.00" : result;

                                sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell(valor, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.BUILT_IN, result));
                            }
                            indexRow1++;
                        }
                    }
                    counter++;
                }
                #endregion

                workbook.Worksheets.Add(sheet);
                SaveFileDialog savefile = new SaveFileDialog()
                {
                    DefaultExt = "XLS",
                    Filter = "Excel XLS|*.XLS|All files (.)|*.*",
                    FilterIndex = 1,
                    DefaultFileName = (string.IsNullOrEmpty(nombreArchivo) ? "Exportar" : nombreArchivo) + ".xls"
                };

                // ShowDialog returns a nullable bool; cancelling gives false and nothing is
                // written. Silverlight only opens this dialog during a user-initiated event such
                // as the button-down that calls Exportar; otherwise it throws and the catch shows
                // the message.
                if ((bool)savefile.ShowDialog())
                {
                    workbook.Save((System.IO.Stream)savefile.OpenFile());
                }
            }
            catch (Exception e)
            {
                CajaAlerta.Mostrar("No se exportó la información = " + e.Message, enumTipoAlerta.Advertencia);
            }
        }

        /// <summary>
        /// Método que se encarga de hacer una exportación a excel sin formato del contenido del grid de detalle
        /// </summary>
        /// <param name="nombreArchivo">Nombre del archivo a exportar</param>
        public void ExportarSinFormato(string nombreArchivo = "")
        {
            // Same sheet layout as Exportar, but whether a cell is numeric, and its format, come
            // from the runtime type of the row property named by the column, found by reflection,
            // rather than from the display text. Any exception is shown in a warning.
            try
            {
                nombreArchivo = Regex.Replace(nombreArchivo, @"[^a-zA-Z0-9!@$%^&*()_+=[\]{}';,.-]", " ");

                ctrlGrid grid = this.gridDetalle;
                Lite.ExcelLibrary.SpreadSheet.Workbook workbook = new Lite.ExcelLibrary.SpreadSheet.Workbook();
                Lite.ExcelLibrary.SpreadSheet.Worksheet sheet = new Lite.ExcelLibrary.SpreadSheet.Worksheet("SA EXCEL");
                int column = 0;
                foreach (ColumnaGrid col in grid.Columnas)
                {
                    if (col.Encabezado != "Id")//agarrar etiqueta
                    {
                        string NombreEncabezado = ("       " + col.Encabezado + "       "); //espacios para dar tamaño de celda a columna
                        Lite.ExcelLibrary.SpreadSheet.CellFormat formatoCelda = new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.GENERAL, "");
                        Lite.ExcelLibrary.SpreadSheet.Cell celda = new Lite.ExcelLibrary.SpreadSheet.Cell(NombreEncabezado, formatoCelda);

                        Lite.ExcelLibrary.SpreadSheet.CellStyle estilo = new Lite.ExcelLibrary.SpreadSheet.CellStyle();
                        estilo.BackColor = Colors.Red;

                        estilo.RichTextFormat = new Lite.ExcelLibrary.BinaryFileFormat.RichTextFormat(1);
                        celda.Style = estilo;

                        sheet.Cells[0, column] = celda;
                        column++;
                    }
                }

                int counter = 1;

                #region Llenado Grid
                foreach (object listaRow in _listaFormateada)
                {
                    int indexRow1 = 0;
                    foreach (ColumnaGrid columna in grid.Columnas)
                    {
                        if (columna.Encabezado.ToString() != "Id")//quitar la columna id
                        {
                            object valor = "";
                            Type valor1 = null;
                            string valor2 = "";

                            if (!string.IsNullOrEmpty(columna.Render))
                            {
                                valor = Tools.ObtenerValorPropiedad(columna.Render, listaRow, false);
                                Tools.ObtenerValorPropiedad(columna.Render, listaRow, false);
                                // valor2 holds the property name, not a value. Reflection looks
                                // the property up by that name, so a name that matches no property
                                // of the row leaves the value written as text.
                                valor2 = columna.Render;
                            }
                            else if (!string.IsNullOrEmpty(columna.PropiedadMapeo))
                            {
                                valor = Tools.ObtenerValorPropiedad(columna.PropiedadMapeo, listaRow, false);
                                Tools.ObtenerValorPropiedad(columna.PropiedadMapeo, listaRow, false);
                                valor2 = columna.PropiedadMapeo;
                            }

                            if (!string.IsNullOrEmpty(valor2))
                            {
                                if (columna.TipoColumna == enumTipoColumna.Button)
                                {
                                    valor = "";
                                }

                                bool isDate = false;
                                if (valor != null)
                                {
                                    if (valor.ToString().ToLower() == "false")
                                    {
                                        valor = "No";
                                    }
                                    else if (valor.ToString().ToLower() == "true")
                                    {
                                        valor = "Si";
                                    }
                                    // isDate is set for int, long and decimal properties, and for
                                    // string properties whose text parses as a decimal and does
                                    // not start with "0", e.g. "125.5" but not "0125" or "0.5".
                                    if (listaRow.GetType().GetProperty(valor2) != null)
                                        if (listaRow.GetType().GetProperty(valor2).GetValue(listaRow, null) != null)
                                        {
                                            valor1 = listaRow.GetType().GetProperty(valor2).GetValue(listaRow, null).GetType();
                                            if (valor1 == typeof(int) || valor1 == typeof(long) || valor1 == typeof(Decimal))
                                            {
                                                isDate = true;
                                            }
                                            else if (valor1 == typeof(string))
                                            {
                                                decimal result = 0;
                                                string result1 = listaRow.GetType().GetProperty(valor2).GetValue(listaRow, null).ToString();
                                                if (decimal.TryParse(result1, out result))
                                                {
                                                    if (result1.Length > 0 && result1.Substring(0,1) != "0")
                                                        isDate = true;
                                                }
                                            }
                                        }
                                }
                                else
                                {
                                    valor = "";
                                }




                                if (valor == null || (valor == DBNull.Value))
                                {
                                    sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                }
                                else if (isDate == false)
                                {
                                    sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell(valor.ToString(), Lite.ExcelLibrary.SpreadSheet.CellFormat.General);
                                }
                                else
                                {
                                    string result = "";
                                    if ((valor1 == typeof(int)))
                                    {
                                        // int: zero gives an empty cell; a non-zero value uses
                                        // "#,##0;;", or black and red sections when negative, so
                                        // 1500 shows as 1,500.
                                        int entero = Convert.ToInt32(listaRow.GetType().GetProperty(valor2).GetValue(listaRow, null));
                                        if (entero != 0)
                                        {
                                            result = "#,##0;;";
                                            if (entero < 0)
                                            {
                                                result = "[Black]#,##0;[Red]-#,##0;;";
                                            }
                                            sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell(entero, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.BUILT_IN, result));
                                        }
                                        else
                                            sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                    }
                                    if ((valor1 == typeof(long)))
                                    {
                                        // long: a non-zero value that does not fit in an int makes
                                        // Convert.ToInt32 throw, and the catch writes an empty
                                        // cell, e.g. 3000000000 exports blank; values that fit are
                                        // written as long.
                                        long entero1 = Convert.ToInt64(listaRow.GetType().GetProperty(valor2).GetValue(listaRow, null));
                                        if (entero1 != 0)
                                        {
                                            int intg = 0;
                                            try
                                            {
                                                intg = Convert.ToInt32(entero1);
                                                result = "#,##0;;";
                                                if (entero1 < 0)
                                                {
                                                    result = "[Black]#,##0;[Red]-#,##0;;";
                                                }
                                                sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell(entero1, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.BUILT_IN, result));
                                            }
                                            catch
                                            {
                                                sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                            }
                                        }
                                        else
                                            sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                    }
                                    if ((valor1 == typeof(Decimal) || valor1 == typeof(string)))
                                    {
                                        // Decimal or numeric text containing a dot is rounded to
                                        // at most six decimals only to test for zero and sign,
                                        // e.g. 0.0000001 becomes 0 and the cell is left empty,
                                        // while 12.5 is written from its original text with 2 to 6
                                        // decimals.
                                        var cantidadconvers = listaRow.GetType().GetProperty(valor2).GetValue(listaRow, null);
                                        string cantidadconvers1 = cantidadconvers.ToString();
                                        if (cantidadconvers1.Contains("."))
                                        {
                                            Decimal dec = Convert.ToDecimal(Convert.ToDecimal(listaRow.GetType().GetProperty(valor2).GetValue(listaRow, null)).ToString("0.00####"));
                                            if (dec != 0)
                                            {
                                                try
                                                {
                                                    result = "#,##0.00####;;";
                                                    if (dec < 0)
                                                    {
                                                        result = "[Black]#,##0.00####;[Red]-#,##0.00####;;";
                                                    }
                                                    sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell(cantidadconvers1, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.BUILT_IN, result));
                                                }
                                                catch
                                                {
                                                    sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                                }
                                            }
                                            else
                                                sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                        }
                                        else if (cantidadconvers1.Contains(","))
                                        {
                                            // A comma without a dot takes the integer path.
                                            // Convert.ToInt32 here sits outside the inner try, so
                                            // if it throws, the outer catch ends the export with a
                                            // warning; the inner catch only covers building the
                                            // cell, retrying through Convert.ToInt64.
                                            int dec = Convert.ToInt32(listaRow.GetType().GetProperty(valor2).GetValue(listaRow, null));
                                            if (dec != 0)
                                            {
                                                try
                                                {
                                                    result = "#,##0;;";
                                                    if (dec < 0)
                                                    {
                                                        result = "[Black]#,##0;[Red]-#,##0;;";
                                                    }
                                                    sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell(cantidadconvers1, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.BUILT_IN, result));
                                                }
                                                catch
                                                {
                                                    long entero1 = Convert.ToInt64(listaRow.GetType().GetProperty(valor2).GetValue(listaRow, null));
                                                    if (entero1 != 0)
                                                    {
                                                        try
                                                        {
                                                            result = "#,##0;;";
                                                            if (entero1 < 0)
                                                            {
                                                                result = "[Black]#,##0;[Red]-#,##0;;";
                                                            }
                                                            sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell(cantidadconvers1, new Lite.ExcelLibrary.SpreadSheet.CellFormat(Lite.ExcelLibrary.SpreadSheet.CellFormatType.BUILT_IN, result));
                                                        }
                                                        catch
                                                        {
                                                            sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                                        }
                                                    }
                                                    else
                                                        sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                                }
                                            }
                                            else
                                                sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell("");
                                        }
                                        else
                                        {
                                            // Text with neither a dot nor a comma is written as a
                                            // plain cell with no format.
                                            sheet.Cells[counter, indexRow1] = new Lite.ExcelLibrary.SpreadSheet.Cell(cantidadconvers1);
                                        }
                                    }
                                }
                                indexRow1++;
                            }
                        }
                    }
                    counter++;
                }
                #endregion
                workbook.Worksheets.Add(sheet);
                SaveFileDialog savefile = new SaveFileDialog()
                {
                    DefaultExt = "XLS",
                    Filter = "Excel XLS|*.XLS|All files (.)|*.*",
                    FilterIndex = 1,
                    DefaultFileName = (string.IsNullOrEmpty(nombreArchivo) ? "Exportar" : nombreArchivo) + ".xls"
                };

                if ((bool)savefile.ShowDialog())
                {
                    // The save runs only when the dialog returned true; the workbook is written to
                    // the stream the dialog opened.
                    workbook.Save(savefile.OpenFile());
                }
            }
            catch (Exception e)
            {
                CajaAlerta.Mostrar("No se exportó la información = " + e.Message, enumTipoAlerta.Advertencia);
            }
        }
        #endregion

    }
}
