/*
 * Shows a popup grid of article stock with one column per header the server returns, followed by
 * total, cost, amount and supplier columns that depend on the screen parameters. The popup is
 * built from a string array of screen parameters. On Loaded, on Enter in the date field and on
 * account selection, CargarExistenciasEnColumnas posts that whole array to the server, stores the
 * rows in _lista, binds them to gridDetalle and adds the dynamic columns. The first returned row
 * then sets the company and account combos, partly through the delayed AsignarIdsaCombos, and
 * starts two costing-type lookups that both write the same label. The print button posts a
 * parameter array built from the popup's fields and opens the report viewer, the export button
 * opens a server URL, and ExportDataGrid writes the grid to a user-chosen XML or CSV file.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Datasources;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.IO;
using System.Reflection;
using System.Windows.Browser;
using System.Text;
using VelleLio.Silverlight.Controls.AutoCompletar;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupExistenciaPorSucursalCuentaInventarioEnColumna : Popup
    {
        #region variables

        bool _isLoad;
        bool _isLostFocus;
        /// <summary>
        /// Key of the article last found by BuscarArticuloServicio.
        /// </summary>
        string _clavesArticuloCurrent = string.Empty;
        string _nombreArticulo = string.Empty;

        /// <summary>
        /// Article id taken from the first loaded row, or from an article search, and sent at
        /// position 8 of the print parameters.
        /// </summary>
        long _idArticulo;
        int _idEmpresa;
        int _idSucursal;
        /// <summary>
        /// Account id chosen in the combo or taken from the first loaded row, and sent at position
        /// 5 of the print parameters.
        /// </summary>
        int _idCuentaInventario;

        bool _desdeCostodeVentas;
        /// <summary>
        /// Read from screen parameter 32 after each successful load. When it is true, the Costo and
        /// Importe columns are not added to the grid.
        /// </summary>
        bool _noMostrarCostoeImportes;

        /// <summary>
        /// Rows of the last successful load, also the grid's ItemsSource. It is replaced, not
        /// merged, on every load.
        /// </summary>
        List<ArticuloExistenciaPorColumna> _lista = new List<ArticuloExistenciaPorColumna>();
        List<ArticuloExistenciaPorColumna> _listaFormateada = new List<ArticuloExistenciaPorColumna>();
        /// <summary>
        /// Set once the account combo reports a selection. From then on each load copies the combo
        /// text into _clavesCuentaI, even when that text is empty.
        /// </summary>
        bool _selecionoComboCI;
        /// <summary>
        /// Comma-separated company keys. AsignarIdsaCombos parses only the first one, so "12,15"
        /// selects company 12.
        /// </summary>
        string _clavesEmpresa = string.Empty;
        string _clavesSucursal = string.Empty;
        /// <summary>
        /// Comma-separated inventory account keys, parsed the same way as _clavesEmpresa.
        /// </summary>
        string _clavesCuentaI = string.Empty;
        string _clavesArticulo = string.Empty;
        string _conceptosdeInventarios = string.Empty;
        string _lineas = string.Empty;
        string _subLineas = string.Empty;
        string _categoriasArticulo = string.Empty;
        string _porcentajedeUtilidad = string.Empty;
        string filtrosAdicionales = string.Empty;
        string PorcentajesASeñalarEnColores = string.Empty;
        string ColoresASeñalarenGrid = string.Empty;

        bool _esAcumuladoMensual;
        bool _totalesPorSucursal;
        string _sucursalClave;
        string _ordenadoPrimeroPor = string.Empty;
        string _ordenadoDespuesPor1 = string.Empty;
        /// <summary>
        /// Copy of screen parameter 22. The value "4" adds the supplier columns, and the load
        /// callback also requires it to parse as an int.
        /// </summary>
        string _ordenadoDespuesPor2 = string.Empty;
        DateTime _fechaInicial;
        /// <summary>
        /// Stays at its default until Enter is pressed in the date field. It is used for the print
        /// title and the print parameters.
        /// </summary>
        DateTime _fechaFinal;
        string _esCostoUnitarioPorUltimaCompra = string.Empty;
        string _soloFacturasCostoCero = string.Empty;

        /// <summary>
        /// Screen parameters given to the constructor. The shown code reads indexes 1 (date), 3
        /// (company keys), 5 (account keys), 22 and 32, and sends the whole array to the existence
        /// and print services.
        /// </summary>
        string[] _parametrosPantalla;        

        #endregion

        #region metodos

        /// <summary>
        /// Tests whether y occurs in array x with LINQ Contains. A null array makes Contains throw
        /// ArgumentNullException.
        /// </summary>
        public Func<int[], int, bool> IsMemberOf = (x, y) => x.Contains(y);
        public PopupExistenciaPorSucursalCuentaInventarioEnColumna(string[] parametrosPantalla)
        {
            InitializeComponent();
            _parametrosPantalla = parametrosPantalla;
            // These reads only force the checks: GetValue throws IndexOutOfRangeException when the
            // array is shorter than needed, and ToString throws on a null element. With index 22
            // read below, the array needs at least 23 entries.
            parametrosPantalla.GetValue(0).ToString();
            parametrosPantalla.GetValue(1).ToString();
            parametrosPantalla.GetValue(2).ToString();
            parametrosPantalla.GetValue(3).ToString();
            parametrosPantalla.GetValue(4).ToString();
            parametrosPantalla.GetValue(5).ToString();
            // Both sort fields are filled from index 5, the same index that carries the account
            // keys.
            _ordenadoPrimeroPor = parametrosPantalla.GetValue(5).ToString();
            _ordenadoDespuesPor1 = parametrosPantalla.GetValue(5).ToString();
            _ordenadoDespuesPor2 = parametrosPantalla.GetValue(22).ToString();


            // _fechaFinal is still the default DateTime here. The real date is set again from
            // parameter 1 during the load.
            cfFechaHasta.Visibility = Visibility.Visible;
            cfFechaHasta.Fecha = _fechaFinal;
            TieneBotonAyuda = false;
            // Wires Loaded, the combo and the date keys, so the first load starts only when the
            // popup is loaded.
            Handler_Definition();


        }

        private void btnExportarXls_Boton_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The cast assumes ItemsSource holds the List set by a successful load. After a failed
            // load the grid's ItemsSource is null, so the cast yields null and Count throws.
            if (((List<SuperADMINISTRADOR.UI.Core.ArticuloExistenciaPorColumna>)gridDetalle.ItemsSource).Count > 0)
            {
                // The file name ends in today's day, month and year digits with no separators,
                // followed by .xls.
                string nombre = "Existencias por Sucursal en Columna Al " + System.DateTime.Now.ToString("ddMMyyyy") + ".xls";
                string rutaArchivo = VelleLio.Silverlight.Base.Tools.ServerUri() + "ArchivosExcelExistenciasSucursalEnColumna/" + nombre;
                // Opens the built URL through JavaScript eval in a browser window named
                // ImpresionComprobante, without toolbar or location bar.
                HtmlPage.Window.Eval("window.open(\"" + rutaArchivo + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
            }
            else
            {
                CajaAlerta.Mostrar("No hay movimientos que exportar", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                {
                    btnExportarXls.Foco(0);
                });
            }

        }

        private void btnImprimirRep_Boton_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same List cast and empty check as the export button. Printing only happens when at
            // least one row is shown.
            if (((List<SuperADMINISTRADOR.UI.Core.ArticuloExistenciaPorColumna>)gridDetalle.ItemsSource).Count > 0)
            {
                PrepararImpresionNueva();
            }
            else
            {
                CajaAlerta.Mostrar("No hay movimientos que Imprimir", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar);
            }
            
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
        }

        private void cboCuentaInventarios_ElementoSeleccionado(object sender, EventArgs e)
        {
            _selecionoComboCI = true;
            // An id of 0 means no account is selected. In that case the grid is only reloaded, and
            // the costing label and _idCuentaInventario stay as they were.
            if (cboCuentaInventarios.SelectedId != 0)
            {
                ObtenerTipoCosteodesdeCuentadeInventario(cboCuentaInventarios.SelectedId);
                _idCuentaInventario = cboCuentaInventarios.SelectedId;
                CargarExistenciasEnColumnas();
            }
            else
            {
                CargarExistenciasEnColumnas();
            }
        }

        private void PopupExistenciaPorSucursalCuentaInventarioEnColumna_Loaded(object sender, RoutedEventArgs e)
        {
            cfFechaHasta.Fecha = _fechaFinal;
            // The busy indicator is raised before the load. It is cleared only by the load's
            // response callback or by the alert callbacks.
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            CargarExistenciasEnColumnas();
        }

        /// <summary>
        /// Asks the server for an article's costing type and writes its enum name to lblTipoCosteo.
        /// The lookup from the account can also write this label, so whichever response arrives
        /// last wins.
        /// </summary>
        private void CargarTipoCosteo( long idArticulo)
        {
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            request.Params = new Dictionary<string, object> { 
                {"idArticulo", idArticulo}                    
            };
            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    // The response is deserialized as enumTipoCosteoArticulo, and ToString gives
                    // the enum member name shown after the prefix.
                    lblTipoCosteo.Text = "Tipo de Costeo: " + ((Enumeraciones.enumTipoCosteoArticulo)
                        JsonManager.ConvertJsonToObject(typeof(Enumeraciones.enumTipoCosteoArticulo), a.Result)).ToString();
                    // Re-runs the delayed combo selection once the costing type is known.
                    AsignarIdsaCombos();

                }
            };
            request.Request();
        }

        /// <summary>
        /// Looks up an inventory account and shows its costing type. Unlike CargarTipoCosteo, this
        /// callback does not check a.Error before deserializing.
        /// </summary>
        private void ObtenerTipoCosteodesdeCuentadeInventario(int idCuentaInventario)
        {

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerCuentaInventarioPorId";
            request.Params = new Dictionary<string, object> { 
                {"idCuentaInventario", idCuentaInventario }                    
            };
            request.AjaxResponse += (s, a) =>
            {
                // The reply is a ServerResult. Its message is itself JSON and is deserialized a
                // second time into a string.
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (result.success)
                {
                    lblTipoCosteo.Text = "Tipo de Costeo: " + (string)JsonManager.ConvertJsonToObject(typeof(string), result.message);
                }
                else
                {
                    // Any unsuccessful result shows the fixed "Tipo no Valido" text instead of a
                    // costing type.
                    lblTipoCosteo.Text = "Tipo de Costeo: Tipo no Valido";

                }
            };
            request.Request();
        }

        /// <summary>
        /// Central load routine. It syncs the combos from the screen parameters, posts those
        /// parameters to the existence service, and on a non-empty reply binds the rows, builds the
        /// dynamic columns and aligns the combos and costing label with the first row.
        /// </summary>
        private void CargarExistenciasEnColumnas()
        {            
            ServiciosImpresionGenerica impresionNueva = new ServiciosImpresionGenerica();
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;            
            // Fecha.Value throws when the date control is empty. Formatting and parsing the date
            // drops its time part.
            DateTime fechaHasta = Convert.ToDateTime(cfFechaHasta.Fecha.Value.ToShortDateString());
            // A non-empty account text, or any earlier combo selection, replaces the stored
            // account keys.
            if (!string.IsNullOrEmpty(cboCuentaInventarios.Text) || _selecionoComboCI == true)
            {
                _clavesCuentaI = cboCuentaInventarios.Text;
            }

            string empresasSel = cboEmpresas.Text;            
            string cuentasSel = cboCuentaInventarios.Text;

            if (string.IsNullOrEmpty(empresasSel))
            {
                empresasSel = _clavesEmpresa;
            }

            if (string.IsNullOrEmpty(cuentasSel))
            {
                cuentasSel = _clavesCuentaI;
            }

            // Whatever the combos held, the company and account keys used from here on come from
            // screen parameters 3 and 5.
            empresasSel = _parametrosPantalla.GetValue(3).ToString();            
            cuentasSel = _parametrosPantalla.GetValue(5).ToString();
            // The date control is reset to parameter 1 on every load, and the request below sends
            // _parametrosPantalla unchanged, so the query always uses the parameters given at
            // construction.
            cfFechaHasta.Fecha = Convert.ToDateTime(_parametrosPantalla.GetValue(1).ToString());


            // Both combos are reloaded before they are selected. The company is matched by its
            // Clave against the raw parameter text.
            cboEmpresas.Recargar("", null, null, "0");
            cboEmpresas.SelectByProperty("Clave", empresasSel);
            cboCuentaInventarios.Recargar("", null, null, "0");

            if (!string.IsNullOrEmpty(cuentasSel))
            {
                // Only a single key selects an account directly: "7" selects id 7. A list such as
                // "7,9" is left to AsignarIdsaCombos, which takes 7; int.Parse throws on any
                // non-numeric single key.
                if (cuentasSel.Split(',').Length == 1)
                {
                    cboCuentaInventarios.SelectedId = int.Parse(cuentasSel);
                }
            }

            if (string.IsNullOrEmpty(empresasSel))
            {
                // With no company key there is nothing to query. The busy indicator clears only
                // when the alert is accepted.
                CajaAlerta.Mostrar("No hay datos suficientes para generar el reporte o consulta", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (u, t) =>
                {
                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                });
            }
            else
            {
                busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
                AjaxRequest request = new AjaxRequest();
                request.Uri = "Inventarios/ObtenerListadodeExistenciasoEnColumna";
                // The whole screen-parameter array is the only argument, so every filter the
                // server applies comes from it.
                request.Params = new Dictionary<string, object> { 
                {"parametrosSL", _parametrosPantalla}       
             
            };
                request.AjaxResponse += (s, a) =>
                {
                    if (a.Error == null)
                    {
                        // The literal "False" is the server's no-data reply, handled the same way
                        // as an empty list.
                        if (a.Result != "False")
                        {                            
                            _lista = (List<ArticuloExistenciaPorColumna>)JsonManager.ConvertJsonToObject(typeof(List<ArticuloExistenciaPorColumna>), a.Result);
                            busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            _clavesEmpresa = _parametrosPantalla.GetValue(3).ToString();
                            empresasSel = _parametrosPantalla.GetValue(3).ToString();                            
                            cuentasSel = _parametrosPantalla.GetValue(5).ToString();                            
                            _clavesCuentaI = _parametrosPantalla.GetValue(5).ToString();
                            // Convert.ToBoolean accepts "True" or "False" in any case and throws
                            // FormatException for any other text.
                            _noMostrarCostoeImportes = Convert.ToBoolean(_parametrosPantalla.GetValue(32).ToString());

                            AsignarIdsaCombos();
                            cfFechaHasta.Fecha = Convert.ToDateTime(_parametrosPantalla.GetValue(1).ToString());
                            // The first row alone drives the combos, the article id and both
                            // costing lookups.
                            if (_lista.Count > 0)
                            {
                                // Starts the article-based costing lookup. The account-based
                                // lookup below starts later, and both write lblTipoCosteo.
                                CargarTipoCosteo(_lista[0].Articulo);
                                _idCuentaInventario = _lista[0].IdCuentaInventario;
                                cboCuentaInventarios.SelectedId = _lista[0].IdCuentaInventario;
                                _idEmpresa = _lista[0].IdEmpresa;
                                cboEmpresas.SelectedId = _lista[0].IdEmpresa;
                                string preFijoEmpresaAnterior = string.Empty;
                                string preFijoSucursalAnterior = string.Empty;

                                // The parsed value is not used further, but int.Parse throws
                                // FormatException inside this callback unless parameter 22 is
                                // numeric.
                                int inumOrdenador = int.Parse(_ordenadoDespuesPor2);

                                gridDetalle.ItemsSource = _lista;
                                gridDetalle.DataContext = _lista;

                                // The first row's NombreEncabezado list sets the headers and the
                                // number of per-column existence columns for the whole grid.
                                AgregarColumnasSobreDemanda(_lista[0].NombreEncabezado);

                                AsignarIdsaCombos();
                                // The record count shown is the number of rows returned.
                                txtRegistros.Text = _lista.Count.ToString();
                                _idEmpresa = _lista[0].IdEmpresa;
                                _idCuentaInventario = _lista[0].IdCuentaInventario;
                                cboEmpresas.SelectedId = _idEmpresa;
                                _idArticulo = _lista[0].Articulo;
                                cboCuentaInventarios.SelectedId = _idCuentaInventario;
                                ObtenerTipoCosteodesdeCuentadeInventario(_idCuentaInventario);
                                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;


                            }
                            else
                            {
                                // Empty list, "False" reply and transport error each clear the
                                // busy flag and the grid only after the user accepts the alert.
                                CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (A, B) =>
                                {
                                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                    gridDetalle.ItemsSource = null;
                                });

                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (A, B) =>
                            {
                                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                gridDetalle.ItemsSource = null;
                            });
                        }

                    }
                    else
                    {
                        CajaAlerta.Mostrar("Se produjo un error al obtener los datos con los filtros indicados", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (A, B) =>
                        {
                            busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            gridDetalle.ItemsSource = null;
                        });
                    }
                };
                request.Request();
            }
        }

        /// <summary>
        /// Builds a new DataGridCell style that right-aligns cell content. A fresh instance is made
        /// on each call, one per column.
        /// </summary>
        public static Style newCellStyle()
        {
            var cellStyle = new Style(typeof(DataGridCell));
            cellStyle.Setters.Add(new Setter { Property = HorizontalAlignmentProperty, Value = System.Windows.HorizontalAlignment.Right });
            return cellStyle;
        }

        /// <summary>
        /// Appends bound text columns for up to 30 headers, then the total, the optional cost and
        /// amount columns, and the supplier columns. Each call adds to the columns already in the
        /// grid.
        /// </summary>
        private void AgregarColumnasSobreDemanda(List<string> columnas)
        {
            int i = 1;
            foreach (string column in columnas)
            {
                // i is checked before it is incremented, so headers 1 to 30 get columns and the
                // 31st header ends the loop.
                if (i > 30)
                {
                    break;
                }
                i++;                
                var nuevaColumna = new DataGridTextColumn();
                nuevaColumna.Header = column;                
                // Header number n binds to the property C{n}_ExistenciaRender, so the first header
                // binds C1_ExistenciaRender and the thirtieth binds C30_ExistenciaRender.
                // string.Format("{0}", x) returns x unchanged.
                Binding binding = new Binding(string.Format("{0}", "C" + (i-1).ToString() + "_ExistenciaRender"));
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;                
                nuevaColumna.Binding = binding;
                nuevaColumna.Width = new DataGridLength(80);                
                nuevaColumna.CellStyle = gridDetalle.Columns[0].CellStyle;
                // Only the style from newCellStyle remains, because it is assigned last.
                nuevaColumna.CellStyle = newCellStyle();
                gridDetalle.Columns.Add(nuevaColumna);
            }
            // After the header loop i is at most 31, so the total, cost and supplier columns
            // follow the dynamic ones.
            if (i <= 80)
            {
                var nuevaColumna2My80 = new DataGridTextColumn();
                nuevaColumna2My80.Header = "Total Existencia";
                Binding binding2My80 = new Binding(string.Format("{0}", "TotalExistenciaRender"));
                binding2My80.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                nuevaColumna2My80.Binding = binding2My80;
                nuevaColumna2My80.CellStyle = gridDetalle.Columns[0].CellStyle;
                nuevaColumna2My80.Width = new DataGridLength(120);
                nuevaColumna2My80.CellStyle = newCellStyle();
                gridDetalle.Columns.Add(nuevaColumna2My80);

                // The cost and amount columns are shown only when parameter 32 did not ask to hide
                // them.
                if (!_noMostrarCostoeImportes)
                {
                    var nuevaColumna3My80 = new DataGridTextColumn();
                    nuevaColumna3My80.Header = "Costo";
                    Binding binding3My80 = new Binding(string.Format("{0}", "CostoRender"));
                    binding3My80.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    nuevaColumna3My80.Binding = binding3My80;
                    nuevaColumna3My80.CellStyle = gridDetalle.Columns[0].CellStyle;
                    nuevaColumna3My80.Width = new DataGridLength(80);
                    nuevaColumna3My80.CellStyle = newCellStyle();
                    gridDetalle.Columns.Add(nuevaColumna3My80);


                    var nuevaColumna4My80 = new DataGridTextColumn();
                    nuevaColumna4My80.Header = "Importe";
                    Binding binding4My80 = new Binding(string.Format("{0}", "ImporteACostoRender"));
                    binding4My80.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    nuevaColumna4My80.Binding = binding4My80;
                    nuevaColumna4My80.CellStyle = gridDetalle.Columns[0].CellStyle;
                    nuevaColumna4My80.Width = new DataGridLength(120);
                    nuevaColumna4My80.CellStyle = newCellStyle();
                    gridDetalle.Columns.Add(nuevaColumna4My80);
                }

                // Compared as text, so only the exact string "4" from parameter 22 adds the
                // supplier key and name columns.
                if (_ordenadoDespuesPor2 == "4")
                {
                    var nuevaColumna6My80 = new DataGridTextColumn();
                    nuevaColumna6My80.Header = "Proveedor";
                    Binding binding6My80 = new Binding(string.Format("{0}", "ProveedorClave"));
                    binding6My80.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    nuevaColumna6My80.Binding = binding6My80;
                    nuevaColumna6My80.CellStyle = gridDetalle.Columns[0].CellStyle;
                    nuevaColumna6My80.Width = new DataGridLength(60);
                    nuevaColumna6My80.CellStyle = newCellStyle();
                    gridDetalle.Columns.Add(nuevaColumna6My80);

                    var nuevaColumna7My80 = new DataGridTextColumn();
                    nuevaColumna7My80.Header = "Nombre";
                    Binding binding7My80 = new Binding(string.Format("{0}", "ProveedorNombre"));
                    binding7My80.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    nuevaColumna7My80.Binding = binding7My80;
                    nuevaColumna7My80.CellStyle = gridDetalle.Columns[0].CellStyle;
                    nuevaColumna7My80.Width = new DataGridLength(140);
                    nuevaColumna7My80.CellStyle = newCellStyle();
                    gridDetalle.Columns.Add(nuevaColumna7My80);

                    
                }
            }


            gridDetalle.BeginEdit();
        }
        /// <summary>
        /// Selects the company and account combos from the first key of each stored comma list. The
        /// work runs in the callback passed to Tools.TimerUnaSolaVez with 1000, not inline.
        /// </summary>
        private void AsignarIdsaCombos()
        {
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, (send, arg) =>
            {
                if (_clavesEmpresa.Length > 0)
                    _idEmpresa = int.Parse(_clavesEmpresa.Split(',')[0].ToString());
                // The numeric id is passed as the Clave to match in the combo.
                cboEmpresas.SelectByProperty("Clave", _idEmpresa);

                if (_clavesCuentaI.Length > 0)
                    _idCuentaInventario = int.Parse(_clavesCuentaI.Split(',')[0].ToString());
                cboCuentaInventarios.SelectByProperty("Clave", _idCuentaInventario);

                //si por alguna razon no se ha seleccionado un elemento en el combo de Empresas,
                //se debe sleccionar automaticamente su legacy
                if (cboEmpresas.SelectedId == 0)
                {
                    cboEmpresas.SeleccionarPrimerItem();
                }
            });
        }

       
        /// <summary>
        /// Builds a 20-entry parameter array from the popup's fields and asks the server to
        /// generate the cost-of-sales print, then opens the report viewer.
        /// </summary>
        private void PrepararImpresionNueva()
        {
            string preFijoEmpresaAnterior = string.Empty;
            string preFijoSucursalAnterior = string.Empty;

            ServiciosImpresionGenerica impresionNueva = new ServiciosImpresionGenerica();
            bool esRangoDeFechaCorrecto = this._fechaInicial.ToString("yyyyMMdd") == "00010101" ? true : false;
            // The title ends with the date-range text returned for _fechaInicial and _fechaFinal.
            string fechasDesdeHasta = impresionNueva.ObtenerRangoFechas(_fechaInicial, _fechaFinal, 0, false);
            string titulo = "EXISTENCIAS POR SUCURSAL EN COLUMNA " + fechasDesdeHasta;

            // Positions follow the existence parameters: 0 title, 1 and 2 dates, 3 company, 4
            // branch, 5 account, 8 article id. The remaining positions are fixed empty or boolean
            // strings.
            string[] paramsPantalla = new string[] { titulo, 
                _fechaInicial.ToShortDateString(), _fechaFinal.ToShortDateString(), 
                _idEmpresa.ToString(), _idSucursal.ToString(), _idCuentaInventario.ToString(),
                "","", _idArticulo.ToString(), "", "", "", "false","false","false",
                "false", "", "true", "false","false"
                };

            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/GenerarImpresiondeCostosdeVenta";
            request.Params = new Dictionary<string, object> { 
                {"parametrosSL", paramsPantalla}                    
            };
            request.AjaxResponse += (s, a) =>
            {
                // The viewer opens on every response, without checking a.Error.
                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
            };
            request.Request();
        }

        #endregion

        #region Manejadores de eventos
        /// <summary>
        /// Event wiring called once by the constructor. Running it again would attach every handler
        /// a second time.
        /// </summary>
        private void Handler_Definition()
        {

            this.Loaded += new RoutedEventHandler(PopupExistenciaPorSucursalCuentaInventarioEnColumna_Loaded);
            cboCuentaInventarios.ElementoSeleccionado += new EventHandler(cboCuentaInventarios_ElementoSeleccionado);

            //Fecha
            cfFechaHasta.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(cfFechaDesde_ctrlFecha_KeyDown);
            cfFechaHasta.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(cfFechaHasta_ctrlFecha_KeyDown);



            // The button acts on mouse down, and the matching mouse up is marked handled so it is
            // not routed further.
            btnImprimirRep.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            btnImprimirRep.MouseLeftButtonDown += new MouseButtonEventHandler(btnImprimirRep_Boton_Click);


            btnExportarXls.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_Boton_Click);
        }
        private void cfFechaHasta_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Records the typed date before reloading. The load still resets the control to
                // parameter 1.
                _fechaFinal = cfFechaHasta.Fecha.Value;
                CargarExistenciasEnColumnas();

            }
        }

        private void cfFechaDesde_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                CargarExistenciasEnColumnas();
                
            }
        }

        private void gridDetalle_RenglonClic(object sender, EventArgs e)
        {
            // The sender carries the clicked row index as a boxed int. The cast throws
            // InvalidCastException for any other sender.
            int fila = (int)sender;

        }
        /// <summary>
        /// Asks the server for an article in the selected company with branch 0. On success it
        /// stores the article, reloads the grid and later focuses it, and on failure it shows an
        /// alert.
        /// </summary>
        private void BuscarArticuloServicio()
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL";
            request.Params = new Dictionary<string, object> { 
                {"empresa", cboEmpresas.SelectedId }, {"sucursal", 0} 
            };
            request.AjaxResponse += (s, a) =>
            {
                // A reply whose first '|' segment is "false" means no article was found.
                string[] resultado = a.Result.Split('|');
                if (resultado[0] != "false")
                {
                    // The whole reply, not its first segment, is deserialized into the article.
                    ArticuloServicio t = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                    _isLostFocus = false;
                    _clavesArticuloCurrent = t.Clave;
                    _idArticulo = t.Id;
                    _clavesArticulo = t.Clave;
                    _clavesArticulo = t.Clave;
                    CargarExistenciasEnColumnas();

                        // Focus is moved to the grid 700 ms later, after the reload has been
                        // started.
                        Tools.TimerUnaSolaVez(700, (aa, ss) =>
                        {
                            gridDetalle.Focus();
                        });
                }
                else
                {
                    CajaAlerta.Mostrar("No se encontro el Articulo/Servicio", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (u, y) =>
                    {
                        var empresa = cboEmpresas.SelectedId;
                       
                        _isLostFocus = false;
                    });
                }
            };
            request.Request((BusyIndicator)null, RequestManager);
        }

        #endregion
        #region ExportarAlgoritmo

        /// <summary>
        /// Writes every column of the given grid to a file the user picks. The chosen extension
        /// selects spreadsheet XML or CSV, and any other extension gets the raw values with no row
        /// text.
        /// </summary>
        public void ExportDataGrid(System.Windows.Controls.DataGrid dGrid)
        {
            ServiciosImpresionGenerica impresionNueva = new ServiciosImpresionGenerica();
            SaveFileDialog dialog = new SaveFileDialog()
            {
                DefaultExt = "xml",
                Filter = "Excel XML (*.xml)|*.xml|CSV Files (*.csv)|*.csv|All files (*.*)|*.*",
                FilterIndex = 1, //excelo xml

                DefaultFileName = "EXISTENCIAS POR SUCURSAL EN COLUMNA AL " + impresionNueva.ObtenerRangoFechas(cfFechaHasta.Fecha, cfFechaHasta.Fecha, 0, false)
            };

            // Nothing is written when the dialog is cancelled.
            if (dialog.ShowDialog() == true)
            {
                // The format is the text after the first dot, upper-cased. "report.xml" gives
                // "XML", while "a.b.csv" gives "B.CSV", which matches neither format.
                string strExtension = dialog.SafeFileName.Substring(dialog.SafeFileName.IndexOf('.') + 1).ToUpper(); ;
                
                var strBuiler = new StringBuilder();
                // A grid without ItemsSource returns here after the dialog, and no file is
                // written.
                if (dGrid.ItemsSource == null) return;

                List<string> lstFields = new List<string>();

                #region Header

                // The header row is written only when column headers are visible. Each header is
                // formatted like a data cell.
                if (dGrid.HeadersVisibility == DataGridHeadersVisibility.Column || dGrid.HeadersVisibility == DataGridHeadersVisibility.All)
                {
                    foreach (DataGridColumn column in dGrid.Columns)
                    {
                        lstFields.Add(FormatField(column.Header.ToString(), strExtension));
                    }
                    BuildStringOfRow(strBuiler, lstFields, strExtension);
                }
                #endregion

                #region Data

                // Each item produces one row. The field list is reused and cleared for every item.
                foreach (var item in dGrid.ItemsSource)
                {
                    lstFields.Clear();
                    foreach (DataGridColumn column in dGrid.Columns)
                    {
                        string strValue = "";
                        Binding binding = null;

                        //Check ifn it is BoundColumn - editable
                        if (column is DataGridBoundColumn)
                            binding = (column as DataGridBoundColumn).Binding;
                        
                        //Check if for template column - non editable
                        if (column is DataGridTemplateColumn)
                        {
                            // For a template column, the cell template is instantiated and its
                            // static TextProperty field is found by reflection, so the binding on
                            // that property can be reused.
                            object obj = (column as DataGridTemplateColumn).CellTemplate.LoadContent();
                            FrameworkElement element = (FrameworkElement)obj;
                            FieldInfo info = element.GetType().GetField("TextProperty");
                            if (info != null && info.GetValue(null) != null)
                            {
                                if (element.GetBindingExpression((DependencyProperty)info.GetValue(null)) != null)
                                {
                                    binding = element.GetBindingExpression((DependencyProperty)info.GetValue(null)).ParentBinding;
                                }
                            }
                        }

                        // Only a plain property name resolves through GetProperty. A nested path
                        // finds no property and leaves the value empty.
                        if (binding != null)
                        {
                            //check for grouping content 
                            if (binding.Path.Path != "")
                            {
                                //Get property path which will be bound to value
                                PropertyInfo propertyInfo = item.GetType().GetProperty(binding.Path.Path);

                                //Is Property not null
                                if (propertyInfo != null)
                                {
                                    // A null property value makes ToString throw here.
                                    strValue = propertyInfo.GetValue(item, null).ToString();
                                }

                            }
                            //check if target data had a converter to convert back the data to it's original mode
                            if (binding.Converter != null)
                            {
                                // A converter is applied to the text value when there is one,
                                // otherwise to the whole item.
                                if (strValue != "")
                                    strValue = (binding.Converter.Convert(strValue, typeof(string), binding.ConverterParameter, binding.ConverterCulture)).ToString();
                                else
                                    strValue = (binding.Converter.Convert(item, typeof(string), binding.ConverterParameter, binding.ConverterCulture)).ToString();
                            }
                        }

                        // Columns without a binding still add an empty field, so every row has as
                        // many fields as there are columns.
                        lstFields.Add(FormatField(strValue, strExtension));
                    }
                    BuildStringOfRow(strBuiler, lstFields, strExtension);
                }

                #endregion

                // The file is opened from the dialog. For XML the rows are wrapped in a workbook,
                // worksheet and table, and CSV gets only the rows.
                StreamWriter sWriter = new StreamWriter(dialog.OpenFile());
                if (strExtension == "XML")
                {
                    // The processing instruction and the spreadsheet namespace let spreadsheet
                    // programs open the file as a workbook.
                    sWriter.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    sWriter.WriteLine("<?mso-application progid=\"Excel.Sheet\"?>");
                    sWriter.WriteLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\">");

                    sWriter.WriteLine("<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">");
                    sWriter.WriteLine("<Author>Jane Doe</Author>");
                    sWriter.WriteLine("<Created>" + System.DateTime.Now.ToLocalTime().ToLongDateString() + "</Created>");
                    sWriter.WriteLine("<LastSaved>" + System.DateTime.Now.ToLocalTime().ToLongDateString() + "</LastSaved>");
                    sWriter.WriteLine("<Company>Example Software Ltd.,</Company>");
                    sWriter.WriteLine("<Version>12.00</Version>");
                    sWriter.WriteLine("</DocumentProperties>");

                    // All data goes into one worksheet with a single table.
                    sWriter.WriteLine("<Worksheet ss:Name=\"Silverlight Export\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
                    sWriter.WriteLine("<Table>");
                }

                // Header and data rows are already built, so they are written in one call.
                sWriter.Write(strBuiler.ToString());

                if (strExtension == "XML")
                {
                    sWriter.WriteLine("</Table>");
                    sWriter.WriteLine("</Worksheet>");
                    sWriter.WriteLine("</Workbook>");
                }
                // Closing the writer flushes the text and closes the dialog's stream.
                sWriter.Close();
            }

        }

        /// <summary>
        /// Appends one row: XML puts each cell on its own line between Row tags, and CSV joins the
        /// fields with commas on one line. Any other format appends nothing.
        /// </summary>
        private void BuildStringOfRow(StringBuilder strBuilder, List<string> lstFields, string strFormat)
        {
            switch (strFormat)
            {
                case "XML":
                    strBuilder.AppendLine("<Row>");
                    strBuilder.AppendLine(string.Join("\r\n", lstFields.ToArray()));
                    strBuilder.AppendLine("</Row>");
                    break;
                case "CSV":
                    strBuilder.AppendLine(string.Join(",", lstFields.ToArray()));
                    break;
            }
        }
        private string FormatField(string data, string format)
        {
            switch (format)
            {
                case "XML":
                    // A null value becomes an empty cell. Escaping &, < and > keeps the element
                    // text valid, and every cell is typed String.
                    return string.Format("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>", (data ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
                case "CSV":
                    // Quotes are doubled and line breaks removed before the value is wrapped in
                    // quotes, so He said "hi" becomes "He said ""hi""".
                    return string.Format("\"{0}\"", data.Replace("\"", @"""""").Replace("\n", "").Replace("\r", ""));
                default:
                    // Any other format returns the value as it is, with no escaping.
                    return data;
            }
        }
        #endregion
    }
}
