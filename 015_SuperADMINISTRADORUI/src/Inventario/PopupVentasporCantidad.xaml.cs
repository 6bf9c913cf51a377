/*
 * Shows, in a popup grid, the quantity sold of each item in one column per period heading, using a
 * screen-parameter array handed in by the caller. On Loaded, or when Enter is pressed in the date
 * field, CargarVentasPorCantidad posts that array to the server and deserializes the reply into
 * ArticuloVentaPorCantidadEnColumna rows. It then builds the grid columns from the first row's
 * headings and copies company and inventory-account ids from the data into fields.
 * AsignarIdsaCombos pushes those ids into the company combo after a one-shot timer. Toolbar
 * buttons open an Excel file URL or request a printed report, and clicking field 2 of a row opens
 * a history popup for that item. All requests share the single busy indicator.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Browser;
using System.Windows.Controls.DataVisualization;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls.DataVisualization.Charting.Primitives;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupVentasporCantidad : Popup
    {
        private bool _isLoad = false;
        private bool _isLostFocus = false;
        /// <summary>
        /// Ids taken from the first loaded row or from the parameter keys; they feed the combo
        /// selection and the print parameters built in PrepararImpresionNueva.
        /// </summary>
        private long _idArticulo = 0;
        private int _idEmpresa = 0;
        private int _idSucursal = 0;
        private int _idCuentaInventario = 0;
        /// <summary>
        /// Set from the item found by BuscarArticuloServicio.
        /// </summary>
        private string _clavesArticuloCurrent = string.Empty;
        /// <summary>
        /// Row clicks open the history popup only while this is false.
        /// </summary>
        private bool _esAcumuladoMensual;
        private bool SinSaltosdeTotales = false;
        private string _nombreArticulo = string.Empty;
        private string _sucursalClave;
        private DateTime _fechaInicial;
        private DateTime _fechaFinal;
        /// <summary>
        /// Rows from the last successful load; it is also assigned to the grid as its data source.
        /// </summary>
        private List<ArticuloVentaPorCantidadEnColumna> _lista = new List<ArticuloVentaPorCantidadEnColumna>();
        private List<ArticuloVentaPorCantidadEnColumna> _listaFormateada = new List<ArticuloVentaPorCantidadEnColumna>();
        /// <summary>
        /// Caller's parameter array, sent to the server unchanged. Index 1 and index 2 supply dates
        /// for the date control. Index 3 holds comma-separated company keys, and index 5 holds
        /// comma-separated inventory-account keys.
        /// </summary>
        private string[] _parametrosPantalla;
        private string _clavesEmpresa = string.Empty;
        private string _clavesSucursal = string.Empty;
        private string _clavesCuentaI = string.Empty;
        private string _clavesArticulo = string.Empty;
        private string _conceptosdeInventarios = string.Empty;
        private string _lineas = string.Empty;
        private string _subLineas = string.Empty;
        private string _categoriasArticulo = string.Empty;
        private string _porcentajedeUtilidad = string.Empty;

        string filtrosAdicionales = string.Empty;
        string PorcentajesASeñalarEnColores = string.Empty;
        string ColoresASeñalarenGrid = string.Empty;
        string _ordenadoPrimeroPor = string.Empty;
        string _ordenadoDespuesPor1 = string.Empty;
        string _ordenadoDespuesPor2 = string.Empty;
        string _esCostoUnitarioPorUltimaCompra = string.Empty;
        string _soloFacturasCostoCero = string.Empty;

        /// <summary>
        /// Tests whether an id is in an array, e.g. ([3,7], 7) gives true.
        /// </summary>
        public Func<int[], int, bool> IsMemberOf = (x, y) => x.Contains(y);

        /// <summary>
        /// The parameter array must have at least six entries, and entries 0 through 5 must be
        /// non-null, or the ToString calls below throw.
        /// </summary>
        public PopupVentasporCantidad(string[] parametrosPantalla)
        {
            InitializeComponent();
            _parametrosPantalla = parametrosPantalla;
            // These calls only check the precondition above; their results are discarded.
            parametrosPantalla[0].ToString();
            parametrosPantalla[1].ToString();
            parametrosPantalla[2].ToString();
            parametrosPantalla[3].ToString();
            parametrosPantalla[4].ToString();
            parametrosPantalla[5].ToString();
            cfFechaHasta.Visibility = System.Windows.Visibility.Visible;
            cfFechaHasta.Fecha = _fechaFinal;
            this.TieneBotonAyuda = false;
            // Wires Loaded, the grid and the buttons; the data load itself starts from the Loaded
            // handler.
            Handler_Definition();
        }

        /// <summary>
        /// Opens the server-side Excel file for the current grid in a new browser window; it does
        /// not upload anything.
        /// </summary>
        private void btnExportarXls_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            string fileName, pathFinal;
            // The grid's data source must be a List of ArticuloVentaPorCantidadEnColumna,
            // otherwise the cast throws; a null or empty source shows the alert instead.
            if (gridDetalle.FuenteDatos != null && ((List<ArticuloVentaPorCantidadEnColumna>)gridDetalle.FuenteDatos).Count > 0)
            {
                // The date suffix uses the ddMMyyyy format, eight digits with no separators, so
                // the name changes each day.
                fileName = "Ventas por Cantidad Al " + DateTime.Now.ToString("ddMMyyyy");
                pathFinal = Tools.ServerUri() + "ArchivosExcelVentasporCantidad/" + fileName + ".xls";
                // Runs window.open through the browser's JavaScript; the window name
                // "ImpresionComprobante" makes repeated exports reuse the same window.
                HtmlPage.Window.Eval("window.open(\"" + pathFinal
                    + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no," +
                    "fullscreen=0,location=0\")");
            }
            else
            {
                CajaAlerta.Mostrar("No hay movimientos que exportar", enumTipoAlerta.Informar, enumTipoSecuenciaBotones.Continuar, (se, ar) => btnExportarXls.Foco(), "");
            }            
        }

        /// <summary>
        /// Same non-empty check as the export, then requests the printed report.
        /// </summary>
        private void btnImprimirRep_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            if (gridDetalle.FuenteDatos != null && ((List<ArticuloVentaPorCantidadEnColumna>)gridDetalle.FuenteDatos).Count > 0)
                PrepararImpresionNueva();
            else
                CajaAlerta.Mostrar("No hay movimientos que Imprimir", enumTipoAlerta.Informar, enumTipoSecuenciaBotones.Continuar);
        }   

        private void btnExportar_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the busy indicator before loading, and the load's response hides it again on each
        /// path.
        /// </summary>
        private void PopupVentasporCantidad_Loaded(object sender, RoutedEventArgs e)
        {
            cfFechaHasta.Fecha = _fechaFinal;
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            CargarVentasPorCantidad();
        }

        /// <summary>
        /// Asks the server for the item's costing type; the reply is not read, and a successful
        /// response only re-runs AsignarIdsaCombos. The busy flag set here is cleared by the
        /// caller's own response handling, not by this method.
        /// </summary>
        private void CargarTipoCosteo(long idArticulo)
        {
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            var ajax = new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerTipoCostoArticulo",
                Params = new Dictionary<string, object>
                {                        
                    { "idArticulo",idArticulo               }
                }
            };

            ajax.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    AsignarIdsaCombos();
                }
            };

            ajax.Request();
        }
        /// <summary>
        /// Requests the inventory account by id and deserializes the reply into a ServerResult
        /// local variable.
        /// </summary>
        private void ObtenerTipoCosteodesdeCuentadeInventario(int idCuentaInventario)
        {
             var ajax = new AjaxRequest
                {
                    Uri = "Inventarios/ObtenerCuentaInventarioPorId",
                    Params = new Dictionary<string, object>
                        {
                            { "idCuentaInventario", idCuentaInventario }
                        }
                };
                ajax.AjaxResponse += (s, a) =>
                {
                    var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                };
                ajax.Request();
        }

        /// <summary>
        /// Loads the sales rows. The request depends only on _parametrosPantalla, so the date and
        /// combo values read here do not change what the server returns.
        /// </summary>
        private void CargarVentasPorCantidad()
        {
            var servicios = new ServiciosImpresionGenerica();
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            // Throws if the date control has no value, because of the .Value access.
            DateTime fechaHasta = Convert.ToDateTime(cfFechaHasta.Fecha.Value.ToShortDateString());

            string empresasSel = cboEmpresas.Text;
            if (string.IsNullOrEmpty(empresasSel))
                empresasSel = _clavesEmpresa;

            // Whatever was taken from the combo is replaced by the company keys at parameter index
            // 3.
            empresasSel = _parametrosPantalla[3].ToString();
            cfFechaHasta.Fecha = Convert.ToDateTime(_parametrosPantalla[2].ToString());
            
            cboEmpresas.Recargar();
            // Falls back to company key "1" when parameter index 3 is empty.
            if (string.IsNullOrEmpty(empresasSel))
                empresasSel = "1";

            if (string.IsNullOrEmpty(empresasSel))
            {
                CajaAlerta.Mostrar("No hay datos suficientes para generar el reporte o consulta",
                        enumTipoAlerta.Informar,
                        enumTipoSecuenciaBotones.Continuar,
                        (u, t) =>
                        {
                            busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                        });
            }
            else
            {
                busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
                var ajax = new AjaxRequest
                {
                    Uri = "Inventarios/GenerarImpresiondeAcumuladodeVentasPorCantidad",
                    Params = new Dictionary<string, object>
                    {
                        { "parametrosSL", _parametrosPantalla }
                    }
                };

                // The response has four outcomes: an error, the literal "False", an empty list, or
                // rows; only the last fills the grid. Each of the other three shows an alert whose
                // callback clears the grid and the busy flag.
                ajax.AjaxResponse += (s, a) =>
                {
                    if (a.Error == null)
                    {
                        if (a.Result != "False")
                        {
                            // Replaces the previous rows entirely; the list from the last load is
                            // not merged with the new one.
                            _lista = (List<ArticuloVentaPorCantidadEnColumna>)JsonManager.ConvertJsonToObject(typeof(List<ArticuloVentaPorCantidadEnColumna>), a.Result);
                            busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            empresasSel = _parametrosPantalla[3].ToString();
                            // The keys are stored so that AsignarIdsaCombos can parse the first
                            // id, e.g. "12,15" gives company 12.
                            _clavesEmpresa = _parametrosPantalla[3].ToString();
                            _clavesCuentaI = _parametrosPantalla[5].ToString();
                            AsignarIdsaCombos();
                            // After a load the date control shows parameter index 1, whereas
                            // before the request it showed index 2.
                            cfFechaHasta.Fecha = Convert.ToDateTime(_parametrosPantalla[1].ToString());


                            if (_lista.Count > 0)
                            {
                                // The first row's item, company and account become the popup's
                                // current selection and are later used for printing.
                                CargarTipoCosteo(_lista[0].Articulo);

                                _idCuentaInventario = _lista[0].IdCuentaInventario;

                                string clavesEmpresas = string.Empty;
                                string clavesSucursales = string.Empty;
                                // Columns are built only from the first row's headings, so every
                                // row must use the same column order.
                                AgregarColumnasSobreDemanda(_lista[0].NombreEncabezado);
                                gridDetalle.FuenteDatos = _lista;
                                AsignarIdsaCombos();
                                txtRegistros.Text = _lista.Count.ToString();
                                _idEmpresa = _lista[0].IdEmpresa;
                                _idCuentaInventario = _lista[0].IdCuentaInventario;
                                // Sets the combo at once; the timer in AsignarIdsaCombos sets it
                                // again afterwards.
                                cboEmpresas.SelectedId = _idEmpresa;
                                _idArticulo = _lista[0].Articulo;
                                ObtenerTipoCosteodesdeCuentadeInventario(_idCuentaInventario);
                                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            }
                            else
                            {
                                CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados",
                                enumTipoAlerta.Informar,
                                enumTipoSecuenciaBotones.Continuar, (u, t) =>
                                {
                                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                    gridDetalle.FuenteDatos = null;
                                });
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados",
                                enumTipoAlerta.Informar,
                                enumTipoSecuenciaBotones.Continuar, 
                                (u, t) => 
                                {
                                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                    gridDetalle.FuenteDatos = null;
                                });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Se produjo un error al obtener los datos con los filtros indicados",
                                enumTipoAlerta.Informar,
                                enumTipoSecuenciaBotones.Continuar, (u, t) =>
                                {
                                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                    gridDetalle.FuenteDatos = null;
                                });
                    }
                };
                ajax.Request();
            }
        }

        /// <summary>
        /// Appends one right-aligned, 80-wide column per heading to gridDetalle.Columnas, then adds
        /// a total column and a narrow blank column. With headings ["A","B"], the columns map
        /// C1_CantidadVendida, C2_CantidadVendida and TotalCantidadVendida.
        /// </summary>
        private void AgregarColumnasSobreDemanda(List<string> columnas)
        {
            ColumnaGrid columna = new ColumnaGrid();
            int i = 0;
            string PropiedadMapeo, Render;
            foreach (string entry in columnas)
            {
                i++;
                // The numbering starts at 1, so the row type must expose C1_…, C2_… properties and
                // their Render counterparts for each heading.
                PropiedadMapeo = "C" + i.ToString() + "_CantidadVendida";
                Render = "C" + i.ToString() + "_CantidadVendidaRender";
                columna = new ColumnaGrid { Encabezado = entry, PropiedadMapeo = PropiedadMapeo, Render = Render, Width = 80, Alineacion=TextAlignment.Right};
                gridDetalle.Columnas.Add(columna);
            }
            // The total column comes after all the period columns.
            columna = new ColumnaGrid { Encabezado = "Total Cantidad", PropiedadMapeo = "TotalCantidadVendida", Render="TotalCantidadVendidaRender", Width = 80,Alineacion=TextAlignment.Right };
            gridDetalle.Columnas.Add(columna);
            // A blank 25-wide column with no mapped property closes the grid.
            columna = new ColumnaGrid { Encabezado = "", PropiedadMapeo = "", Render="", Width = 25, Alineacion = TextAlignment.Center };
            gridDetalle.Columnas.Add(columna);
            gridDetalle.IniciarEdicion(1);
        }

        /// <summary>
        /// Deferred through a one-shot timer with a delay of 1000, so the ids are applied after the
        /// current work and any combo reload have had time to run.
        /// </summary>
        private void AsignarIdsaCombos()
        {
            // The timer reads the fields when it fires, not when it is scheduled, so later
            // assignments before it fires are the ones used.
            Tools.TimerUnaSolaVez(1000, (send, arg) =>
            {
                if (_clavesEmpresa.Length > 0)
                    _idEmpresa = int.Parse(_clavesEmpresa.Split(',')[0].ToString());
                if (_clavesCuentaI.Length > 0)
                    _idCuentaInventario = int.Parse(_clavesCuentaI.Split(',')[0].ToString());
                cboEmpresas.SelectedId = _idEmpresa;
                // If the id is not in the combo, SelectedId reads 0 and the first item is chosen
                // instead.
                if (cboEmpresas.SelectedId == 0)
                    cboEmpresas.SeleccionarPrimerItem();
            });
        }

        #region Métodos de impresión
        /// <summary>
        /// Builds a 20-entry parameter array and asks the server to generate the report, then opens
        /// the report viewer.
        /// </summary>
        private void PrepararImpresionNueva()
        {
            var servicios = new ServiciosImpresionGenerica();
            string clavesSucursal = string.Empty;

            var rangoFechas = servicios.ObtenerRangoFechas(_fechaInicial, _fechaFinal, 0, false);
            string titulo = "EXISTENCIAS POR SUCURSAL EN COLUMNA " + rangoFechas;
            // The positions matter to the server: 0 is the title, 1–2 are the dates, 3–5 are
            // company, branch and account, and 8 is the item. The trailing entries are fixed
            // "true"/"false" flags.
            string[] parametrosPantalla = new string[] { titulo, _fechaInicial.ToShortDateString(), _fechaFinal.ToShortDateString(),
                _idEmpresa.ToString(), _idSucursal.ToString(), _idCuentaInventario.ToString(), "", "", _idArticulo.ToString(),
                "", "", "", "false", "false", "false", "false", "", "true", "false","false"};
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            var ajax = new AjaxRequest
            {
                Uri = "Inventarios/GenerarImpresiondeCostosdeVenta",
                Params = new Dictionary<string, object>
                {
                    { "parametrosSL", parametrosPantalla }
                }
            };

            // The viewer opens and the busy flag clears whether or not the request reported an
            // error.
            ajax.AjaxResponse += (s, a) =>
            {
                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                Tools.AbrirVisualizadorReporte(ver: true);
            };
            ajax.Request();
        }
        /// <summary>
        /// Must run after InitializeComponent, since it attaches to named controls.
        /// </summary>
        private void Handler_Definition()
        {
            Loaded += PopupVentasporCantidad_Loaded;
            gridDetalle.TipoEntidadCaptura = typeof(ArticuloVentaPorCantidadEnColumna);
            gridDetalle.TipoEntidadCapturaLista = typeof(List<ArticuloVentaPorCantidadEnColumna>);
            gridDetalle.RenglonClic += gridDetalle_RenglonClic;
            // Both handlers attach to the same date control, so pressing Enter runs each of them
            // in turn.
            cfFechaHasta.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(cfFechaDesde_ctrlFecha_KeyDown);
            cfFechaHasta.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(cfFechaHasta_ctrlFecha_KeyDown);
           
            // Each action fires on button down; marking the up event handled keeps it from
            // reaching other handlers.
            btnImprimirRep.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            btnImprimirRep.MouseLeftButtonDown += btnImprimirRep_Boton_Click;
            btnExportarXls.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            btnExportarXls.MouseLeftButtonDown += btnExportarXls_Boton_Click;
        }

        /// <summary>
        /// Stores the entered date as the final date used for printing, then reloads.
        /// </summary>
        private void cfFechaHasta_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                _fechaFinal = cfFechaHasta.Fecha.Value;
                CargarVentasPorCantidad();
            }
        }

        /// <summary>
        /// Reloads on Enter without updating _fechaFinal.
        /// </summary>
        private void cfFechaDesde_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
                CargarVentasPorCantidad();
        }

        /// <summary>
        /// Opens the stock-cost history popup for the clicked row's item.
        /// </summary>
        private void gridDetalle_RenglonClic(object sender, EventArgs e)
        {
            // The sender carries the clicked field index, not a control; only index 2 opens the
            // popup.
            var campo = (int)sender;
            if (campo == 2 && !_esAcumuladoMensual)
            {
                int renglon = 0;
                renglon = gridDetalle.IndiceSeleccionado;
                // IndiceSeleccionado is treated as 1-based, so renglon 1 reads element 0 of the
                // list.
                var conceptoClave = ((List<ArticuloVentaPorCantidadEnColumna>)gridDetalle.ObtenerListaDatos())[renglon - 1].ArticuloClave;
                var idclaveEmpresa = ((List<ArticuloVentaPorCantidadEnColumna>)gridDetalle.ObtenerListaDatos())[renglon - 1].IdEmpresaClave;
                string clavesEmpresas = idclaveEmpresa.ToString();
                var idClaveCuentaInventario = ((List<ArticuloVentaPorCantidadEnColumna>)gridDetalle.ObtenerListaDatos())[renglon - 1].IdCuentaInventarioClave.ToString();
                // Requires a non-empty item key and a company key other than "0"; otherwise an
                // alert is shown.
                if (!string.IsNullOrEmpty(conceptoClave) && !string.IsNullOrEmpty(clavesEmpresas) && clavesEmpresas!="0")
                {
                    // The same date is passed as both start and end of the history range.
                    var a = new PopupArticulosHistoricoCostoExistencia(cfFechaHasta.Fecha, cfFechaHasta.Fecha, clavesEmpresas,
                        _sucursalClave, idClaveCuentaInventario, conceptoClave);
                    a.Show();
                }
                else
                    CajaAlerta.Mostrar("No se selccionó ningun renglon válido para mostrar su Kardex.",                        
                        enumTipoAlerta.Informar,
                        enumTipoSecuenciaBotones.Continuar,
                        null);
            }   
        }
        #endregion

        /// <summary>
        /// Looks up an item for the selected company with branch 0; when found, it becomes the
        /// current item and the grid reloads.
        /// </summary>
        private void BuscarArticuloServicio()
        {
            var ajax = new AjaxRequest
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL"

                , Params = new Dictionary<string, object>
                {
                    { "empresa", cboEmpresas.SelectedId }
                    , {"sucursal", 0}
                }
            };

            ajax.AjaxResponse += (s, a) =>
            {
                // A reply whose text before the first '|' is "false" means not found; any other
                // reply is parsed as an ArticuloServicio.
                if (a.Result.Split('|')[0] != "false")
                {
                    var articulo = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                    _isLostFocus = false;
                    _clavesArticuloCurrent = articulo.Clave;
                    _idArticulo = articulo.Id;
                    _clavesArticulo = articulo.Clave;
                    _clavesArticulo = articulo.Clave;
                    CargarVentasPorCantidad();

                    // The grid gets focus after a delay of 700, so the reload has started before
                    // focus moves.
                    Tools.TimerUnaSolaVez(cantidadDelay: 700, sendTimer: delegate
                    {
                        gridDetalle.Foco(150);
                    });
                }
                else
                {
                    // The alert callback only resets the lost-focus flag; the current item is left
                    // as it was.
                    CajaAlerta.Mostrar("No se encontro el Articulo/Servicio",
enumTipoAlerta.Informar,
enumTipoSecuenciaBotones.Continuar,
(u, y) =>
 {
     var empresa = cboEmpresas.SelectedId;
     
     _isLostFocus = false;
 },
"");
                }
            };
            ajax.Request(RequestManager: RequestManager);
        }
    }
}
