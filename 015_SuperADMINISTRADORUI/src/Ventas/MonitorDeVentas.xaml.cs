/*
 * Runs a sales dashboard page with four charts (sales by line, category, branch and seller), each
 * filled from a server request filtered by the date range and the selected company. On Loaded it
 * sets both dates to today, fills the chart-type and 2D/3D combos, adjusts the host page, and once
 * the company combo has loaded it starts the four requests. Each response clears and refills its
 * chart's first series and, when autocargar is true, schedules the same method again with
 * esPrimeraVez false, so only the first response restores the chart type saved for the user in
 * isolated storage. Changing a chart-type combo rewrites that saved choice, and the Excel button
 * exports each chart as a picture on its own worksheet.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using Lite.Library;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using Lite.ExcelLibrary.SpreadSheet;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using Visifire.Charts;

namespace SuperADMINISTRADOR.UI.Ventas
{
	/// <summary>
	/// Monitor de Ventas.
	/// </summary>
	public partial class MonitorDeVentas : PaginaBase
	{
		
		// ---------------------------------------- Bloque de propiedades
		private Principal Principal
		{
			get
			{
				// The ancestor is looked up again on every read and not cached; it supplies
				// _datosConexion, the source of the company and user ids.
				Principal _ctrl = (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
				return _ctrl;
			}
		}
		private PaginaBase Pbase
		{
			get
			{
				// The host page found here is the one whose width, button bar, record counter and
				// help page are set in the Loaded handler.
				PaginaBase _ctrl = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
				return _ctrl;
			}
		}
		/// <summary>
		/// Blocks a second export while one is running; it is set in the mouse-up handler and
		/// cleared at the end of ExportarMonitorVentasExcel.
		/// </summary>
		private bool _exportandoExcel = false;
		// ---------------------------------------- Bloque de constructores
		public MonitorDeVentas()
		{
			InitializeComponent();
			// Setup waits for Loaded because it reads Pbase and Principal, which are found from
			// this control through AdministradorPersistencia.ObtenerPadre.
			Loaded += MonitorDeVentas_Loaded;
		}

		void MonitorDeVentas_Loaded(object sender, RoutedEventArgs e)
		{
			// Both dates must have a value before any request is sent, because every Obtener
			// method returns without a request when either date is empty.
			ctrlFechaGraficaDesde.Fecha = DateTime.Today;
			ctrlFechaGraficaHasta.Fecha = DateTime.Today;
			// The combos get their items here, before their selection handlers are attached
			// further down.
			CargarTiposGraficas();

			// The page is made 20 units narrower than the host's current width.
			Width = Pbase.ActualWidth - 20;
			Pbase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
			Pbase.CajaTotalRegistros.Text = "";
			Pbase.OcultarImprimir();
			Pbase.AyudaPagina = "Ayuda02-23-2Ventas-MonitorVentas.htm";


			// Marking the press as handled keeps it from routing up to parent elements, and the
			// export starts only on release.
			bdrExcel.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
			bdrExcel.MouseLeftButtonUp += (s, a) =>
				{
					// Checking the flag means repeated clicks during an export are ignored.
					if (!_exportandoExcel)
						{
							_exportandoExcel = true;
							ExportarMonitorVentasExcel();
						}
				};


			// This callback runs after the company list has loaded. It selects the connection's
			// company before the four requests start, because each request sends
			// cboEmpresaMonitor.SelectedId as idEmpresa.
			cboEmpresaMonitor.Recargar("", (s, a) =>
			{
				cboEmpresaMonitor.SelectedId = Principal._datosConexion.idEmpresa;
				ObtenerVentasPorSucursalCRM();
				ObtenerVentasPorCategoriaGraficaCRM();
				ObtenerVentasPorLineaGraficaCRM();
				ObtenerVentasPorVendedorGraficaCRM();
			}, null, "0");

			cboTipoGrafica1.ElementoSeleccionado += (s, a) =>
				{
					// Each chart uses only Series[0]. The combo text is parsed into a RenderAs,
					// and all four current choices are saved again.
					graficaTopVendidos.Series[0].RenderAs = ObtenerTipoGrafica(cboTipoGrafica1.Text);
					RegistrarGraficaSeleccionada();
				};
			cboTipoGrafica2.ElementoSeleccionado += (s, a) =>
				{
					graficaCategoria.Series[0].RenderAs = ObtenerTipoGrafica(cboTipoGrafica2.Text);
					RegistrarGraficaSeleccionada();
				};
			cboTipoGrafica3.ElementoSeleccionado += (s, a) =>
				{
					graficaSucursales.Series[0].RenderAs = ObtenerTipoGrafica(cboTipoGrafica3.Text);
					RegistrarGraficaSeleccionada();
				};
			cboTipoGrafica4.ElementoSeleccionado += (s, a) =>
				{
					graficaVendedores.Series[0].RenderAs = ObtenerTipoGrafica(cboTipoGrafica4.Text);
					RegistrarGraficaSeleccionada();
				};
			cboDimensiones.ElementoSeleccionado += (s, a) =>
				{
					// Id 1 is "2D" in CargarTiposGraficas. Any other id, including 2 ("3D"), turns
					// 3D on for all four charts together.
					graficaSucursales.View3D = cboDimensiones.SelectedId == 1 ? false : true;
					graficaVendedores.View3D = cboDimensiones.SelectedId == 1 ? false : true;
					graficaTopVendidos.View3D = cboDimensiones.SelectedId == 1 ? false : true;
					graficaCategoria.View3D = cboDimensiones.SelectedId == 1 ? false : true;
				};
		}

		private WriteableBitmap ObtenerImagenGrafica(FrameworkElement grafica)
		{
			// The bitmap has a fixed size of 640 by 300, so chart content outside that area is not
			// captured. Invalidate commits the rendered pixels to the bitmap.
			WriteableBitmap bmpItemCo = new WriteableBitmap(640,300);
			bmpItemCo.Render(grafica, null);
			bmpItemCo.Invalidate();
			return bmpItemCo;
		}

		/// <summary>
		/// The four coordinates are passed as the first two arguments of the top-left and
		/// bottom-right CellAnchor. Every caller uses 1,1 and 16,10, so each picture spans the same
		/// block of cells.
		/// </summary>
		private Lite.ExcelLibrary.SpreadSheet.Picture ObtenerImagenMonitor(FrameworkElement control,ushort x1, ushort y1, ushort x2, ushort y2)
		{
			Lite.ExcelLibrary.SpreadSheet.Picture photo = new Lite.ExcelLibrary.SpreadSheet.Picture();
			Image imagen = new Image();
			imagen.Source = ObtenerImagenGrafica(control);
			imagen.Width = 650;
			imagen.Height = 340;
			imagen.Stretch = Stretch.Fill;
			// The bitmap is wrapped in a 650 by 340 Image stretched to fill, and ImageTranslator
			// turns that Image into the bytes stored in the workbook.
			photo.Image = new Lite.ExcelLibrary.SpreadSheet.Image(ImageTranslator.TranslateImageToBytes(imagen), 0xF01E);
			photo.TopLeftCorner = new CellAnchor(x1, y1, 10, 10);
			photo.BottomRightCorner = new CellAnchor(x2, y2, 10, 10);
			return photo;
		}

		private void ExportarMonitorVentasExcel()
		{
			// Each sheet gets a title in cell [0,1] and one chart picture; the sheets appear in
			// the order they are added below.
			Workbook workbook = new Workbook();
			Worksheet worksheet1 = new Worksheet("Líneas");
			worksheet1.Cells[0, 1] = new Cell("Ventas por Línea");

			Lite.ExcelLibrary.SpreadSheet.Picture pict1 = ObtenerImagenMonitor(graficaTopVendidos, 1, 1, 16, 10);
			worksheet1.AddPicture(pict1);

			Worksheet worksheet2 = new Worksheet("Categorías");
			worksheet2.Cells[0, 1] = new Cell("Ventas por Categoría");

			Lite.ExcelLibrary.SpreadSheet.Picture pict2 = ObtenerImagenMonitor(graficaCategoria, 1, 1, 16, 10);
			worksheet2.AddPicture(pict2);

			Worksheet worksheet3 = new Worksheet("Sucursales");
			worksheet3.Cells[0, 1] = new Cell("Ventas por Sucursal");

			Lite.ExcelLibrary.SpreadSheet.Picture pict3 = ObtenerImagenMonitor(graficaSucursales, 1, 1, 16, 10);
			worksheet3.AddPicture(pict3);

			Worksheet worksheet4 = new Worksheet("Vendedores");
			worksheet4.Cells[0, 1] = new Cell("Ventas por Vendedor");

			Lite.ExcelLibrary.SpreadSheet.Picture pict4 = ObtenerImagenMonitor(graficaVendedores, 1, 1, 16, 10);
			worksheet4.AddPicture(pict4);
			
			workbook.Worksheets.Add(worksheet1);
			workbook.Worksheets.Add(worksheet2);
			workbook.Worksheets.Add(worksheet3);
			workbook.Worksheets.Add(worksheet4);
			// ShowDialog returns a nullable bool, and the file is written only when the user
			// confirms. The flag is cleared whether or not the user saved.
			var sfd = new SaveFileDialog { DefaultExt = "XLS", Filter = "Excel XLS|*.XLS|All files (*.*)|*.*", FilterIndex = 1, DefaultFileName = "Monitor de Ventas.xls" };
			var result = sfd.ShowDialog();
			if (result.Value)
			{
				workbook.Save(sfd.OpenFile());
			}
			_exportandoExcel = false;
		}

		private void RegistrarGraficaSeleccionada()
		{
			// The key is built per user with the same format as in ObtenerGraficaSegunUsuario; the
			// two must match for the saved choice to be found.
			String nombreGrafica = string.Format("GraficasVentas_Usuario_{0}", Principal._datosConexion.idUsuario);
			var seleccionGrafica = new SeleccionGrafica
			{
				Lineas = cboTipoGrafica1.Text,
				Categorias = cboTipoGrafica2.Text,
				Sucursales = cboTipoGrafica3.Text,
				Vendedores = cboTipoGrafica4.Text,
				idUsuario = Principal._datosConexion.idUsuario
			};
			// All four combo texts are stored together as JSON, so changing one chart rewrites the
			// whole file.
			IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(seleccionGrafica), nombreGrafica);
		}

		private void CargarTiposGraficas()
		{
			// Ids start at 1 and follow the order of the RenderAs names; for example, the third
			// name gets Id 3. All four combos share this one list.
			var Tipos = new ListaConsultaGenerica();
			var intTipo = 1;
			foreach (var tipoGrafica in Enum.GetNames(typeof(RenderAs)))
			{
				Tipos.Add(new ConsultaGenerica() {Id = intTipo, Nombre = tipoGrafica});
				intTipo++;
			}
			cboTipoGrafica1.ItemsSource = Tipos;
			cboTipoGrafica2.ItemsSource = Tipos;
			cboTipoGrafica3.ItemsSource = Tipos;
			cboTipoGrafica4.ItemsSource = Tipos;

			var opcionesDimension = new ListaConsultaGenerica();
			opcionesDimension.Add(new ConsultaGenerica() {Id = 1, Nombre = "2D"});
			opcionesDimension.Add(new ConsultaGenerica() { Id = 2, Nombre = "3D" });
			cboDimensiones.ItemsSource = opcionesDimension;
			// The dimension combo starts on 3D (id 2).
			cboDimensiones.SelectedId = 2;

		}

		private RenderAs ObtenerTipoGrafica(string nombreGrafica)
		{
			RenderAs tipo;
			// The result of TryParse is not checked. For an empty or unknown name, tipo keeps
			// default(RenderAs), the enum's zero value.
			Enum.TryParse(nombreGrafica,out tipo);
			return tipo;
		}

		private String ObtenerGraficaSegunUsuario(int tipoGrafica)
		{
			// The slots map as 1 Lineas, 2 Categorias, 3 Sucursales and 4 Vendedores. It returns
			// "" when nothing is stored or for any other number, and callers then keep the chart's
			// current type.
			String nombreGrafica = string.Format("GraficasVentas_Usuario_{0}", Principal._datosConexion.idUsuario);
			var json = IsolatedStorage.LeerArchivo(nombreGrafica);
			if (!string.IsNullOrEmpty(json))
			{
				var graficaUsuario = (SeleccionGrafica)JsonManager.ConvertJsonToObject(typeof (SeleccionGrafica), json);
				switch (tipoGrafica)
				{
					case 1: return graficaUsuario.Lineas;
					case 2: return graficaUsuario.Categorias;
					case 3: return graficaUsuario.Sucursales;
					case 4: return graficaUsuario.Vendedores;
				}
			}
			return "";
		}

		/// <summary>
		///	Obtiene las Ventas por Sucursal.
		/// </summary>
		public void ObtenerVentasPorSucursalCRM(Boolean autocargar = true, Boolean esPrimeraVez = true)
		{
			// With either date empty no request is sent and nothing is rescheduled, so refreshing
			// of this chart stops. Dates are sent as eight digits: year, month and day,
			// zero-padded.
			if (!ctrlFechaGraficaDesde.Fecha.HasValue || !ctrlFechaGraficaHasta.Fecha.HasValue) return;
			new AjaxRequest
			{
				Uri = "Crm/ObtenerVentasPorSucursalCRM",
				Params = new Dictionary<String, Object>
				{
					{"fechaInicio", ctrlFechaGraficaDesde.Fecha.Value.ToString("yyyyMMdd")},
					{"fechaFin", ctrlFechaGraficaHasta.Fecha.Value.ToString("yyyyMMdd")},
					{"idEmpresa", cboEmpresaMonitor.SelectedId}
				},
				AjaxResponse = (s, a) =>
				{
				if (!string.IsNullOrEmpty(a.Result))
				{
					var datos = (ListaSucursalVenta)JsonManager.ConvertJsonToObject(typeof(ListaSucursalVenta), a.Result);
					// The points are cleared before refilling, so each refresh replaces the data
					// instead of appending to it.
					graficaSucursales.Series[0].DataPoints.Clear();
					// Only the first response restores the saved type. Later calls pass false, so
					// a type the user has since picked in the combo is not overwritten.
					if (esPrimeraVez)
					{
						var nombreGrafica = ObtenerGraficaSegunUsuario(3);
						if (!string.IsNullOrEmpty(nombreGrafica))
						{
							graficaSucursales.Series[0].RenderAs = ObtenerTipoGrafica(nombreGrafica);
							cboTipoGrafica3.Text = nombreGrafica;
						}	
					}
					// Each item becomes one point. Its tooltip shows the amount with format
					// "#,##0.00", so 1234.5 shows as 1,234.50 with the current culture's
					// separators, and the Y value is parsed back from the amount's string form.
					foreach (var venta in datos)
					{
						DataPointCollection dataPoints = graficaSucursales.Series[0].DataPoints;
						DataPoint p = new DataPoint {
							AxisXLabel = venta.Nombre, 
							ToolTipText = venta.Nombre + " " + venta.Importe.ToString("#,##0.00"),
							YValue = double.Parse(venta.Importe.ToString())
						};
						dataPoints.Add(p);
					}
				}
				// This runs whether or not the result was empty, so polling continues through
				// empty responses.
				if (autocargar)
				{
					const int segundos = 5000;
					EventHandler handler = null;
					if (handler == null)
						handler = (ss, aa) =>
						{
							ObtenerVentasPorSucursalCRM(true, false);
						};
					// The next call is scheduled from inside this response handler with
					// esPrimeraVez false; every further refresh comes from the response of the
					// call before it.
					Tools.TimerUnaSolaVez(segundos, handler);
				}
				}
			}.Request();
		}

	///		<summary>
		///	Obtiene las Ventas por Categoría.
		/// </summary>
		public void ObtenerVentasPorCategoriaGraficaCRM(Boolean autocargar = true, Boolean esPrimeraVez = true)
		{
			if (!ctrlFechaGraficaDesde.Fecha.HasValue || !ctrlFechaGraficaHasta.Fecha.HasValue) return;
			new AjaxRequest
			{
				Uri = "Crm/ObtenerVentasPorCategoriaGraficaCRM",
				Params = new Dictionary<String, Object>
				{
					{"fechaInicio", ctrlFechaGraficaDesde.Fecha.Value.ToString("yyyyMMdd")},
					{"fechaFin", ctrlFechaGraficaHasta.Fecha.Value.ToString("yyyyMMdd")},
					{"idEmpresa", cboEmpresaMonitor.SelectedId}
				},
				AjaxResponse = (s, a) =>
				{
					if (!string.IsNullOrEmpty(a.Result))
					{
						// Category data is read as ListaLineaVenta, the same list type the line
						// chart uses. It fills graficaCategoria, which is slot 2 and
						// cboTipoGrafica2.
						var datos = (ListaLineaVenta)JsonManager.ConvertJsonToObject(typeof(ListaLineaVenta), a.Result);
						graficaCategoria.Series[0].DataPoints.Clear();
						if (esPrimeraVez)
						{
							var nombreGrafica = ObtenerGraficaSegunUsuario(2);
							if (!string.IsNullOrEmpty(nombreGrafica))
							{
								graficaCategoria.Series[0].RenderAs = ObtenerTipoGrafica(nombreGrafica);
								cboTipoGrafica2.Text = nombreGrafica;
							}
						}
						foreach (var venta in datos)
						{
							DataPointCollection dataPoints = graficaCategoria.Series[0].DataPoints;
							DataPoint p = new DataPoint
							{
								AxisXLabel = venta.Nombre,
								ToolTipText = venta.Nombre + " " + venta.Importe.ToString("#,##0.00"),
								YValue = double.Parse(venta.Importe.ToString())
							};
							dataPoints.Add(p);
						}
						// The layout is updated after all points are added, so the chart is
						// redrawn once with the full set.
						graficaCategoria.UpdateLayout();
					}
					if (autocargar)
					{
						const int segundos = 5000;
						EventHandler handler = null;
						if (handler == null)
							handler = (ss, aa) =>
							{
								// The repeat call keeps autocargar true and passes esPrimeraVez
								// false, as in the branch method.
								ObtenerVentasPorCategoriaGraficaCRM(true, false);
							};
						Tools.TimerUnaSolaVez(segundos, handler);
					}
				}
			}.Request();
		}
		
		///	<summary>
		///	Obtiene las Ventas por Linea.
		/// </summary>
		public void ObtenerVentasPorLineaGraficaCRM(Boolean autocargar = true, Boolean esPrimeraVez = true)
		{
			if (!ctrlFechaGraficaDesde.Fecha.HasValue || !ctrlFechaGraficaHasta.Fecha.HasValue) return;
			new AjaxRequest
			{
				Uri = "Crm/ObtenerVentasPorLineaGraficaCRM",
				Params = new Dictionary<String, Object>
				{
					{"fechaInicio", ctrlFechaGraficaDesde.Fecha.Value.ToString("yyyyMMdd")},
					{"fechaFin", ctrlFechaGraficaHasta.Fecha.Value.ToString("yyyyMMdd")},
					{"idEmpresa", cboEmpresaMonitor.SelectedId}
				},
				AjaxResponse = (s, a) =>
				{
					if (!string.IsNullOrEmpty(a.Result))
					{
						var datos = (ListaLineaVenta)JsonManager.ConvertJsonToObject(typeof(ListaLineaVenta), a.Result);
						graficaTopVendidos.Series[0].DataPoints.Clear();
						if (esPrimeraVez)
						{
                            // The line chart is graficaTopVendidos, which is slot 1,
                            // cboTipoGrafica1 and the "Líneas" sheet in the export.
                            var nombreGrafica = ObtenerGraficaSegunUsuario(1);
							if (!string.IsNullOrEmpty(nombreGrafica))
							{
								graficaTopVendidos.Series[0].RenderAs = ObtenerTipoGrafica(nombreGrafica);
								cboTipoGrafica1.Text = nombreGrafica;
							}
						}
						foreach (var venta in datos)
						{
							DataPointCollection dataPoints = graficaTopVendidos.Series[0].DataPoints;
							DataPoint p = new DataPoint
							{
								AxisXLabel = venta.Nombre,
								ToolTipText = venta.Nombre + " " + venta.Importe.ToString("#,##0.00"),
								YValue = double.Parse(venta.Importe.ToString())
							};
							dataPoints.Add(p);
						}
						graficaTopVendidos.UpdateLayout();
					}
					if (autocargar)
					{
						const int segundos = 5000;
						EventHandler handler = null;
						if (handler == null)
							handler = (ss, aa) =>
							{
								// The line chart repeats itself the same way as the other three
								// charts.
								ObtenerVentasPorLineaGraficaCRM(true, false);
							};
						Tools.TimerUnaSolaVez(segundos, handler);
					}
				}
			}.Request();
		}

		/// <summary>
		///	Obtiene las Ventas por Vendedor.
		/// </summary>
		public void ObtenerVentasPorVendedorGraficaCRM(Boolean autocargar = true, Boolean esPrimeraVez = true)
		{
			if (!ctrlFechaGraficaDesde.Fecha.HasValue || !ctrlFechaGraficaHasta.Fecha.HasValue) return;
			new AjaxRequest
			{
				Uri = "Crm/ObtenerVentasPorVendedorGraficaCRM",
				Params = new Dictionary<String, Object>
				{
					{"fechaInicio", ctrlFechaGraficaDesde.Fecha.Value.ToString("yyyyMMdd")},
					{"fechaFin", ctrlFechaGraficaHasta.Fecha.Value.ToString("yyyyMMdd")},
					{"idEmpresa", cboEmpresaMonitor.SelectedId}
				},
				AjaxResponse = (s, a) =>
				{
					if (!string.IsNullOrEmpty(a.Result))
					{
						// Seller data is read as ListaSucursalVenta, the same list type the branch
						// chart uses, and fills slot 4.
						var datos = (ListaSucursalVenta)JsonManager.ConvertJsonToObject(typeof(ListaSucursalVenta), a.Result);
						graficaVendedores.Series[0].DataPoints.Clear();
						if (esPrimeraVez)
						{
							var nombreGrafica = ObtenerGraficaSegunUsuario(4);
							if (!string.IsNullOrEmpty(nombreGrafica))
							{
								graficaVendedores.Series[0].RenderAs = ObtenerTipoGrafica(nombreGrafica);
								cboTipoGrafica4.Text = nombreGrafica;
							}
						}
						foreach (var venta in datos)
						{
							DataPointCollection dataPoints = graficaVendedores.Series[0].DataPoints;
							DataPoint p = new DataPoint {
								AxisXLabel = venta.Nombre, 
								ToolTipText = venta.Nombre + " " + venta.Importe.ToString("#,##0.00"),
								YValue = double.Parse(venta.Importe.ToString())
							};
							dataPoints.Add(p);
						}
						graficaVendedores.UpdateLayout();
					}
					if (autocargar)
					{
						const int segundos = 5000;
						EventHandler handler = null;
						if (handler == null)
							handler = (ss, aa) =>
							{
								// The seller chart repeats itself with the same parameters as the
								// others, so all four charts refresh independently of one another.
								ObtenerVentasPorVendedorGraficaCRM(true, false);
							};
						Tools.TimerUnaSolaVez(segundos, handler);
					}
				}
			}.Request();
		}
	}
}
