/*
 * Shows a ready-made list of suggested purchases in a grid, lets the user tick rows, and turns the
 * ticked rows into either a purchase order (Compra) or a request (Venta) that is passed to
 * PopupEmpresaSucursalCompraSugerida. The grid can also be saved as Excel XML or CSV. The
 * constructor reads positional screen parameters and the end date, and stores the list. The Loaded
 * handler binds that same list to the grid. When the request manager signals FormComplete, the
 * company and branch combos are set from the first row. Select-all handlers change the
 * Seleccionado flags on the shared list, and those flags are what the order and request buttons
 * filter on.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Text;
using System.IO;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalogos;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCompraSugeridaParaOrdendeComprautomatica : VelleLio.Silverlight.Controls.Popup
    { 

        #region "Declaracion de variables"       

        private bool _isLostFocus;
        private String _clavesArticuloCurrent = String.Empty;
        private System.Collections.IEnumerable Elementos;
        private long _idArticulo;
        private String _nombreArticulo = String.Empty;
        private int _idEmpresa;
        private int _idCuentaInventario;

        /// <summary>
        /// The list handed to the constructor. The grid is bound to this same instance, so the
        /// select-all handlers change it directly, and the order and request buttons read it back
        /// through gridDetalle.ItemsSource.
        /// </summary>
        private List<CompraSugeridaPorExistenciaVentaPeriodoAnterior> _lista = new List<CompraSugeridaPorExistenciaVentaPeriodoAnterior>();
        private List<CompraSugeridaPorExistenciaVentaPeriodoAnterior> _listaFormateada = new List<CompraSugeridaPorExistenciaVentaPeriodoAnterior>();
        private String _clavesEmpresa = String.Empty;
        private String _clavesSucursal = String.Empty;
        private String _clavesCuentaI = String.Empty;
        private String _clavesArticulo = String.Empty;
        private String filtrosAdicionales = String.Empty;
        private String PorcentajesASeñalarEnColores = String.Empty;
        private String ColoresASeñalarenGrid = String.Empty;
        private String _ordenadoPrimeroPor = String.Empty;
        private String _ordenadoDespuesPor1 = String.Empty;
        private String _ordenadoDespuesPor2 = String.Empty;
        private String _esCostoUnitarioPorUltimaCompra = String.Empty;
        private String _soloFacturasCostoCero = String.Empty;
        private String  clavesCuentaInventario = String.Empty;
        private bool _totalesPorSucursal;
        private bool _totalesPorEmpresa;
        private DateTime _fechaFinal;

        /// <summary>
        /// Positional parameter array from the calling screen. The constructor reads indexes 1, 3,
        /// 5, 6, 7, 8 and 22, so the array must have at least 23 elements or GetValue throws.
        /// </summary>
        private String[] _parametrosPantalla;

        /// <summary>
        /// Tests whether y appears in x using LINQ Contains; for example, ({1, 3}, 3) gives true
        /// and ({1, 3}, 2) gives false.
        /// </summary>
        public Func<int[], int, bool> IsMemberOf = (x, y) => x.Contains(y);

        #endregion
        public PopupCompraSugeridaParaOrdendeComprautomatica(String[] parametrosPantalla, List<CompraSugeridaPorExistenciaVentaPeriodoAnterior> lista)
        {
            InitializeComponent();

            _parametrosPantalla = parametrosPantalla;

            // Element 1 must begin with an eight-digit date in year, month, day order; only its
            // first eight characters are used.
            String clavesArticulo = parametrosPantalla.GetValue(1).ToString();
            _clavesEmpresa = parametrosPantalla.GetValue(6).ToString();
            _clavesSucursal = parametrosPantalla.GetValue(7).ToString();
            // Inventory-account keys from element 8 are later passed unchanged to
            // PopupEmpresaSucursalCompraSugerida by both generate buttons.
            clavesCuentaInventario= parametrosPantalla.GetValue(8).ToString();
            //----------------------Parametros Ordenamiento por Empresa,Sucursal----------//

            _ordenadoPrimeroPor = parametrosPantalla.GetValue(3).ToString();
            _ordenadoDespuesPor1 = parametrosPantalla.GetValue(5).ToString();
            _ordenadoDespuesPor2 = parametrosPantalla.GetValue(22).ToString();
            //----------------------Termina Parametros Ordenamiento por Empresa,Sucursal----------//

            cfFechaHasta.Visibility = System.Windows.Visibility.Visible;
            _lista = lista;
            // Rebuilds the text as year/month/day from characters 0-3, 4-5 and 6-7 before
            // Convert.ToDateTime. A string shorter than eight characters makes Substring throw.
            _fechaFinal=Convert.ToDateTime(clavesArticulo.Substring(0,4)+"/"+clavesArticulo.Substring(4,2)+"/"+clavesArticulo.Substring(6,2));
            // Shows the count right away; the Loaded handler writes the same value again after
            // binding the grid.
            txtRegistros.Text = _lista.Count.ToString();
            TieneBotonAyuda = false;
            // Handlers are wired last, after every field they read has been set.
            Handler_Definition();
        }

        #region Generales
        private void btnExportarXls_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            // The cast expects ItemsSource to be the list assigned in the Loaded handler.
            if (((List<CompraSugeridaPorExistenciaVentaPeriodoAnterior>)gridDetalle.ItemsSource).Count > 0)
            {
                var sFileName = String.Concat("Compra Sugerida Al ", DateTime.Now.ToString("ddMMyyyy"), "-", DateTime.Now.ToString("hhmmss"));

                // ExportDataGrid asks for a file name and format; nothing is written if the dialog
                // is cancelled.
                ExportDataGrid(gridDetalle);
            }
            else
            {
                // The alert callback puts focus back on the export button after Aceptar.
                CajaAlerta.Mostrar("No hay movimientos que exportar", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones._Aceptar, (se, ar) =>  { btnExportarXls.Foco(); });
            }
        }
        #endregion

        /// <summary>
        /// Builds a Compra from rows that are both ticked and have CantidadAComprarNeta above zero.
        /// Ticked rows with zero or negative net quantity are left out. If the grid has rows but
        /// none qualifies, the Compra still goes out with an empty detail list.
        /// </summary>
        private void btnGenerarOrdenCompra_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var row = (List<CompraSugeridaPorExistenciaVentaPeriodoAnterior>)gridDetalle.ItemsSource;

            if (row.Count > 0)
            {
                var dcompra = new ListaCompraDetalle();
                foreach (var item in row)
                {
                    var dsolPed = new CompraDetalle();
                    if (item.CantidadAComprarNeta > 0)
                    {
                        if (item.Seleccionado)
                        {
                            dsolPed.Articulo = item.Articulo;
                            dsolPed.UnidadMedida1 = item.Articulo.UnidadMedidaUno;
                            dsolPed.Descripcion = item.Articulo.Nombre;
                            dsolPed.UnidadMedidaCompra = item.Articulo.UnidadMedidaUno;
                            // Both the ordered and the pending quantity start at the net suggested
                            // quantity, so the whole line begins as pending.
                            dsolPed.Cantidad1 = item.CantidadAComprarNeta;
                            dsolPed.CantidadPendiente = item.CantidadAComprarNeta;

                            dcompra.Add(dsolPed);
                        }
                    }
                }
                var compra = new Compra();
                compra.Estado = true;
                compra.Detalle = dcompra;

                // Passes 1 with the Compra and null in the Venta slot; the request handler passes
                // 2 with the roles swapped. Company and branch come from the combos' current
                // selection.
                var pOLEsuc = new PopupEmpresaSucursalCompraSugerida(1, cboEmpresas.SelectedId, cboSucursal.SelectedId, compra, null, clavesCuentaInventario);
                pOLEsuc.CerroVentana += (aa, ss) => { };
                pOLEsuc.Show();
            }
            else
            {
                CajaAlerta.Mostrar("No hay movimientos para generar una Orden de Compra", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones._Aceptar,
                        (se, ar) => { btnGenerarOrdenCompra.Foco(); });

            }
        }

        /// <summary>
        /// Uses the same filter as the purchase order handler (ticked and net quantity above zero)
        /// but builds VentaDetalle lines. It also records the article key in ClaveArticuloOriginal
        /// and does not set a pending quantity.
        /// </summary>
        private void btnGenerarSolicituddePedido_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var row = (List<CompraSugeridaPorExistenciaVentaPeriodoAnterior>)gridDetalle.ItemsSource;

            if (row.Count > 0)
            {
                var dsolicitud = new ListaVentaDetalle();
                foreach (var item in row)
                {
                    var dsolPed = new VentaDetalle();
                    if (item.CantidadAComprarNeta > 0)
                    {
                        if (item.Seleccionado)
                        {
                            dsolPed.Articulo = item.Articulo;
                            dsolPed.UnidadMedida1 = item.Articulo.UnidadMedidaUno;
                            dsolPed.ClaveArticuloOriginal = item.Articulo.Clave;
                            dsolPed.Descripcion = item.Articulo.Nombre;
                            dsolPed.Cantidad1 = item.CantidadAComprarNeta;

                            dsolicitud.Add(dsolPed);
                        }
                    }
                }
                var solicitud = new Venta();
                solicitud.Estado = true;
                solicitud.Detalle = dsolicitud;

                // Mode 2 sends the Venta and leaves the Compra argument null.
                var pOLEsuc = new PopupEmpresaSucursalCompraSugerida(2, cboEmpresas.SelectedId, cboSucursal.SelectedId, null, solicitud, clavesCuentaInventario);

                pOLEsuc.Show();
            }
            else
            {
                CajaAlerta.Mostrar("No hay movimientos para generar una Orden de Compra", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones._Aceptar,
                        (se, ar) => { btnGenerarOrdenCompra.Foco(); });

            }
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {

        }



        #region Eventos
        /// <summary>
        /// Sets the date control from the date parsed in the constructor, then binds the shared
        /// list so the grid and the buttons see the same objects.
        /// </summary>
        private void PopupCompraSugeridaParaOrdendeComprautomatica_Loaded(object sender, RoutedEventArgs e)
        {

            cfFechaHasta.Fecha = _fechaFinal;

            gridDetalle.ItemsSource = _lista;
            txtRegistros.Text = _lista.Count.ToString();
        }

        /// <summary>
        /// Selects the company and branch of the first row, which assumes all rows share them. With
        /// an empty list, both combos fall back to id 1.
        /// </summary>
        private void CargarParametrosdeComprasugerida()
        {
            if (_lista.Count > 0)
            {
                int empresa = _lista[0].Empresa.Id;
                int sucursal = _lista[0].Sucursal.Id;
                cboEmpresas.SelectedId = empresa;
                cboSucursal.SelectedId = sucursal;
            }
            else
            {
                cboEmpresas.SelectedId = 1;
                cboSucursal.SelectedId = 1;
            }
        }
        /// <summary>
        /// Waits one second on a one-shot timer so the combos can finish loading, then selects the
        /// first company key and the branch whose Clave matches the first inventory-account key. If
        /// no company ends up selected (id 0), the first item is chosen.
        /// </summary>
        private void AsignarIdsaCombos()
        {
            Tools.TimerUnaSolaVez(1000, (send, arg) =>
            {
                //ya cargo los combos, asigno clave  de combos que me mandaron 
                if (_clavesEmpresa.Length > 0)
                {
                    // Takes only the first comma-separated key; for example, "3,5" gives 3. A
                    // non-numeric first key makes int.Parse throw.
                    _idEmpresa = int.Parse(_clavesEmpresa.Split(',')[0]);
                }
                if (_clavesCuentaI.Length > 0)
                {
                    _idCuentaInventario = int.Parse(_clavesCuentaI.Split(',')[0]);
                }
                // Matches the branch combo on its Clave property against the account id parsed
                // just above.
                cboSucursal.SelectByProperty("Clave", _idCuentaInventario, true);
                cboEmpresas.SelectedId = _idEmpresa;

                if (cboEmpresas.SelectedId == 0)
                    cboEmpresas.SeleccionarPrimerItem();

            });
        }

        #endregion
        /// <summary>
        /// Wires every control event once, from the constructor.
        /// </summary>
        private void Handler_Definition()
        {
            chkTodos.MouseLeftButtonDown += new MouseButtonEventHandler(chkTodos_MouseLeftButtonDown);
            chkTodos.Click += new EventHandler(chkTodos_Click);

            this.Loaded += new System.Windows.RoutedEventHandler(this.PopupCompraSugeridaParaOrdendeComprautomatica_Loaded);
            // FormComplete triggers the combo selection from the list's first row.
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // Both date key handlers are attached to the cfFechaHasta control.
            cfFechaHasta.ctrlFecha_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(cfFechaDesde_ctrlFecha_KeyDown);
            cfFechaHasta.ctrlFecha_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(cfFechaHasta_ctrlFecha_KeyDown);

            // The mouse-up event is marked handled; each button's action runs on mouse-down.
            btnExportarXls.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            btnExportarXls.MouseLeftButtonDown += btnExportarXls_Boton_Click;

            btnGenerarOrdenCompra.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            btnGenerarOrdenCompra.MouseLeftButtonDown += btnGenerarOrdenCompra_MouseLeftButtonDown;

            btnGenerarSolicituddePedido.MouseLeftButtonUp += (s, a) => { a.Handled = true; };
            btnGenerarSolicituddePedido.MouseLeftButtonDown += btnGenerarSolicituddePedido_MouseLeftButtonDown;

            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);            
        }

        /// <summary>
        /// Copies the checkbox state into every row's Seleccionado flag. Setting ItemsSource to
        /// null and then back to the list makes the grid rebind and redraw rows with the new flags.
        /// </summary>
        private void chkTodos_Click(object sender, EventArgs e)
        { 
            
                if (chkTodos.IsChecked == true)
                {
                    foreach (var item in _lista)
                    {
                        item.Seleccionado = true;
                    }
                }
                else
                {
                    foreach (var item in _lista)
                    {
                        item.Seleccionado = false;
                    }
                }
                gridDetalle.ItemsSource = null;
                gridDetalle.ItemsSource = _lista;            
        }

        /// <summary>
        /// Runs the same loop on mouse-down but reassigns the list without clearing it first.
        /// </summary>
        private void chkTodos_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            

                if (chkTodos.IsChecked == true)
                {
                    foreach (var item in _lista)
                    {
                        item.Seleccionado = true;
                    }
                }
                else
                {
                    foreach (var item in _lista)
                    {
                        item.Seleccionado = false;
                    }
                }
                gridDetalle.ItemsSource = _lista;            
        }        

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosdeComprasugerida();
        }
        
        /// <summary>
        /// Only Enter commits the picked date to _fechaFinal; other keys leave it unchanged.
        /// </summary>
        private void cfFechaHasta_ctrlFecha_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                _fechaFinal = cfFechaHasta.Fecha.Value;
            }
        }

        private void cfFechaDesde_ctrlFecha_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case System.Windows.Input.Key.Enter:
                    break;
            }
        }

        private void gridDetalle_RenglonClic(object sender, EventArgs e)
        {
            switch ((int)sender)
            {
            }
        }

        #region funciones/procedimientos
        #region filtros
        /// <summary>
        /// Posts empresa (the selected company) and sucursal 0 to the article lookup service. A
        /// reply whose first '|'-separated part is "false" means not found. Any other reply is read
        /// as ArticuloServicio JSON, and its id and key are stored.
        /// </summary>
        private void BuscarArticuloServicio()
        {
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("empresa", cboEmpresas.SelectedId);
            peticion.Params.Add("sucursal", 0);
            peticion.AjaxResponse += ((s, a) =>
            {
                // For example, "false|..." gives "false" here and leads to the not-found alert.
                if (a.Result.Split('|')[0] != "false")
                {
                    var art = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);

                    _isLostFocus = false;
                    _clavesArticuloCurrent = art.Clave;
                    _idArticulo = art.Id;
                    _clavesArticulo = art.Clave;

                    _clavesArticulo = art.Clave;
                    // Focus moves to the grid after 700 ms instead of right away.
                    Tools.TimerUnaSolaVez(700, (sss, aaa) =>
                    {
                        gridDetalle.Focus();
                    });
                }
                else
                {
                    CajaAlerta.Mostrar("No se encontro el Articulo/Servicio", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones._Aceptar,
                        (ss, ar) =>
                        {
                            int idEmpresa = cboEmpresas.SelectedId;
                            _isLostFocus = false;
                        });
                }
            });
            // The request goes through the popup's RequestManager.
            peticion.Request(null, RequestManager);
        }     

        #endregion
        #endregion
        #region combos
        #endregion

        /// <summary>
        /// Saves the grid's visible columns in the format chosen in the save dialog. Each cell
        /// value is resolved from the column's binding by reflection, formatted by FormatField and
        /// grouped into rows by BuildStringOfRow. In XML mode the rows are then wrapped in a
        /// SpreadsheetML workbook.
        /// </summary>
        public void ExportDataGrid(DataGrid dGrid)
        {
            var app = new ServiciosImpresionGenerica();
            var dlg = new SaveFileDialog
            {
                DefaultExt = "xml",
                Filter = "Excel XML (*.xml)|*.xml|CSV Files (*.csv)|*.csv|All files (*.*)|*.*",
                FilterIndex = 1,
                DefaultFileName = "COMPRA SUGERIDA PARA GENERAR ORDEN DE COMPRA " + app.ObtenerRangoFechas(cfFechaHasta.Fecha, cfFechaHasta.Fecha, 0, false)
            };


            if (dlg.ShowDialog() == true)
            {
                // The format is the uppercased text after the first dot of the file name:
                // "datos.xml" gives "XML", but "a.b.csv" gives "B.CSV". Only "XML" and "CSV"
                // produce rows; any other value makes BuildStringOfRow append nothing.
                string strFormat = dlg.SafeFileName.Substring(dlg.SafeFileName.IndexOf('.') + 1).ToUpper();
                StringBuilder strBuilder = new StringBuilder();
                if (dGrid.ItemsSource == null) return;

                List<string> lstFields = new List<string>();

                /// Adding HeaderText

                if (dGrid.HeadersVisibility == DataGridHeadersVisibility.Column || dGrid.HeadersVisibility == DataGridHeadersVisibility.All)
                {
                    // Header cells come from each column's Header via ToString and are written as
                    // the first row.
                    foreach (DataGridColumn col in dGrid.Columns)
                    {
                        lstFields.Add(FormatField(col.Header.ToString(), strFormat));
                    }
                    BuildStringOfRow(strBuilder, lstFields,strFormat);
                }
                /// Adding DataRow

                foreach (var item in dGrid.ItemsSource)
                {
                    // One field list is reused for every row, so it is cleared before each row is
                    // filled.
                    lstFields.Clear();

                    foreach (DataGridColumn col in dGrid.Columns)
                    {
                        string strValue = "";

                        Binding binding = null;

                        #region Binding From Content

                        // A bound column supplies its binding directly. A template column has its
                        // cell template instantiated, and the binding is taken from a static
                        // TextProperty field such as the one TextBlock has.
                        if (col is DataGridBoundColumn)
                        {
                            binding = (col as DataGridBoundColumn).Binding;
                        }
                        else if (col is DataGridTemplateColumn)
                        {
                            // That also means that target dataGrid Column is created with in XAML

                            FrameworkElement fe = (col as DataGridTemplateColumn).CellTemplate.LoadContent() as FrameworkElement;

                            FieldInfo fi = fe.GetType().GetField("TextProperty");

                            if (fi != null && fi.GetValue(null) != null)
                                if (fe.GetBindingExpression((DependencyProperty)fi.GetValue(null)) != null)
                                {
                                    binding = fe.GetBindingExpression((DependencyProperty)fi.GetValue(null)).ParentBinding;
                                }
                        }

                        if (binding != null)
                        {
                            // The path is looked up as a single property name on the row. A nested
                            // path such as "Articulo.Nombre" finds no property and leaves the
                            // value empty.
                            if (binding.Path.Path != "")
                            {
                                var row = item;
                                PropertyInfo prop = row.GetType().GetProperty(binding.Path.Path);
                                if (prop != null)
                                {
                                    strValue = prop.GetValue(row, null).ToString();
                                }
                            }

                            // A converter is applied to the string value, or to the whole row item
                            // when no value was read.
                            if (binding.Converter != null)
                            {
                                if (strValue != "")
                                    strValue = binding.Converter.Convert(strValue, typeof(string), binding.ConverterParameter, binding.ConverterCulture).ToString();
                                else
                                    strValue = binding.Converter.Convert(item, typeof(string), binding.ConverterParameter, binding.ConverterCulture).ToString();
                            }
                        }

                        #endregion

                        lstFields.Add(FormatField(strValue, strFormat));
                    }

                    BuildStringOfRow(strBuilder, lstFields, strFormat);
                }

                // Writes to the stream opened by the dialog for the chosen file.
                StreamWriter writer = new StreamWriter(dlg.OpenFile());



                // XML output gets the SpreadsheetML prologue and the opening Workbook, Worksheet
                // and Table tags; CSV output holds only the rows.
                if (strFormat == "XML")
                {
                    writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    writer.WriteLine("<?mso-application progid=\"Excel.Sheet\"?>");
                    writer.WriteLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\">");
                    writer.WriteLine("<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">");
                    writer.WriteLine("<Author>Export Author</Author>");
                    writer.WriteLine("<Created>" + DateTime.Now.ToLocalTime().ToLongDateString() + "</Created>");
                    writer.WriteLine("<LastSaved>" + DateTime.Now.ToLocalTime().ToLongDateString() + "</LastSaved>");
                    writer.WriteLine("<Company>Example Company Ltd.,</Company>");
                    writer.WriteLine("<Version>12.00</Version>");
                    writer.WriteLine("</DocumentProperties>");
                    writer.WriteLine("<Worksheet ss:Name=\"Silverlight Export\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
                    writer.WriteLine("<Table>");
                }

                writer.Write(strBuilder.ToString());


               


                // Closes the three elements opened above, in reverse order, so the workbook is
                // well formed.
                if (strFormat == "XML")
                {
                    writer.WriteLine("</Table>");
                    writer.WriteLine("</Worksheet>");
                    writer.WriteLine("</Workbook>");
                }

                // Closing the writer flushes the buffered text and releases the file stream.
                writer.Close();
            }
        }

        /// <summary>
        /// In XML mode, wraps a row's cells in a Row element with each cell on its own line. In CSV
        /// mode, joins the fields with commas on one line. Any other format appends nothing.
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

        /// <summary>
        /// In XML mode, wraps the value in a string-typed Cell. The ampersand is escaped first so
        /// the entities added afterwards are not escaped again; for example, "A&amp;B&lt;1" becomes
        /// "A&amp;amp;B&amp;lt;1". In CSV mode, inner quotes are doubled, line breaks removed and
        /// the value quoted; for example, say "hi" becomes "say ""hi""".
        /// </summary>
        private string FormatField(string data, string format)
        {
            switch (format)
            {
                case "XML":
                    return string.Format("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>", data.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
                case "CSV":
                    return string.Format("\"{0}\"", data.Replace("\"", "\"\"").Replace("\n", "").Replace("\r", ""));
                default:
                    return data;
            }
        }

    }
}
