/*
 * A Silverlight page that collects filters for a paid-invoices-by-line report, restores the last
 * inputs from isolated storage, and on print posts them to the server before opening the report
 * viewer. The constructor wires lookup searches on the filter boxes and checks on the two date
 * pickers. The Loaded handler runs its setup only once. It hooks the parent page's print button,
 * fills the combos and defaults, and then binds the restored or default report object as the
 * DataContext of LayoutRoot_Fuente. Printing posts a parameter array, saves that DataContext as
 * JSON for the next visit, and clears the busy state after a short timer.
 */
#region Using Directives
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Input;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using System;
using System.Net;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core;
using System.Globalization;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
#endregion

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
	public partial class FacturasPagadasPorLinea : PaginaBase
	{
		#region Constructores
		/// <summary>
		/// Only wires handlers here; data loading waits for Loaded, because the parent page found
		/// through the PaginaBase property is needed to hook the print button.
		/// </summary>
		public FacturasPagadasPorLinea()
		{
			InitializeComponent();
			_loaded = false;
			this.Loaded += VentasNetas_Loaded;
            // One search service instance is captured by every filter lambda below, so all the
            // lookups share it.
            var _serviciosBusquedaGenerica = new ServiciosBusquedaGenerica();
			 
            //Filtros de busqueda
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { _serviciosBusquedaGenerica.FiltrarBusqueda
                                                                        (a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "");
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "");
            };

            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtFiltroCuenta, true, null, "Clave", 0, "", false, "", "");
            };

            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "", false, "", "");
            };

            // The vendedor, trabajador and cobrador boxes all search the Usuario type; only the
            // target text box differs.
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => { _serviciosBusquedaGenerica.FiltrarBusqueda
                                                                        (a.Key, typeof(Usuario), txtFiltroVendedor, true, null, "Clave", 0, "", false, "", "");
            };
            
            txtFiltroTrabajador.CajaTexto_KeyDown += (s, a) => { _serviciosBusquedaGenerica.FiltrarBusqueda
                                                                        (a.Key, typeof(Usuario), txtFiltroTrabajador, true, null, "Clave", 0, "", false, "", "");
            };
            txtFiltroCobrador.CajaTexto_KeyDown += (s, a) => { _serviciosBusquedaGenerica.FiltrarBusqueda
                                                                        (a.Key, typeof(Usuario), txtFiltroCobrador, true, null, "Clave", 0, "", false, "", "");
            };

            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true, null, "Clave", 0, "", false, "", "");
            };

            // Picking a date in either picker re-runs the range check, so an inverted range is
            // caught whichever end changed.
            cfFechaDesde.FechaSeleccionada += (s, a) =>
                                                  {
                                                      ValidaFecha();
                                                  };
            cfFechaHasta.FechaSeleccionada += (s, a) =>
            {
                ValidaFecha();
            };
            // Both dates are checked for null first because LlenaComboAcumulado subtracts them and
            // reads .Value on each; with one date empty it would throw.
            cfFechaHasta.CambioSeleccion += (s, a) =>     {
                                                            if (cfFechaHasta.Fecha != null)
                                                            {
                                                                if (cfFechaDesde.Fecha != null)
                                                                {
                                                                    LlenaComboAcumulado();
                                                                }
                                                            }
                                                      };
            cfFechaDesde.CambioSeleccion += (s, a) =>     {
                                                              if (cfFechaHasta.Fecha != null)
			                                                {
			                                                    if (cfFechaDesde.Fecha != null)
			                                                    {
			                                                        LlenaComboAcumulado();
			                                                    }
			                                                }
                                                          };
		}
		#endregion Constructores

			#region PROPIEDADES

		/// <summary>
		/// Looks up the nearest PaginaBase ancestor of this control through
		/// AdministradorPersistencia.ObtenerPadre, and does so again on every access; it can be
		/// null, which Loaded checks.
		/// </summary>
		private PaginaBase PaginaBase {
			get {
				return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
			}
		}
		
		/// <summary>
		/// Looks up a Principal ancestor the same way, on every access.
		/// </summary>
		private Principal PaginaPrincipal {
			get {
				return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
			}
		}
		
		/// <summary>
		/// Starts as a fresh bar and is replaced by the parent page's bar in Loaded.
		/// </summary>
		private BarraBotones _br = new BarraBotones();
		/// <summary>
		/// Set while a print request is in flight, so repeated clicks send nothing until the timer
		/// after the response clears it.
		/// </summary>
		private bool _isPrinting;
		/// <summary>
		/// Guards the Loaded setup, since Loaded can fire again when the page re-enters the visual
		/// tree; without it the print handler would be attached twice.
		/// </summary>
		private bool _loaded;
		/// <summary>
		/// Isolated-storage file holding the JSON of the last inputs used to print this report.
		/// </summary>
		string _nombreArchivoUltimosTecleados = "facturasPagadasXLinea_.txt";
		#endregion PROPIEDADES

		#region METODOS PROPIOS
		
		
		#region Eventos a traves de codigo

        /// <summary>
        /// Runs the setup once: hooks the parent's print button and page settings, then applies
        /// combos and defaults before restoring saved inputs. The order matters, because
        /// CargarUltimoTeclado sets the DataContext last.
        /// </summary>
        void VentasNetas_Loaded(object sender, RoutedEventArgs e)
		{
			if (!_loaded) {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Ventas Netas";
                    PaginaBase.AyudaPagina =	"Ayuda03-26CuentasPorCobrar-FacturasPagadasPorLinea.htm";
                    
                }
                CargarDatosIniciales();
				CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                // Hands the control this screen's name, its layout root and the
                // rptFacturasPagadasPorLinea type.
                ctrlPredefinidoImp.NombrePantalla = "FacturasPagadasPorLinea";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
			    ctrlPredefinidoImp.TipoUI = typeof(rptFacturasPagadasPorLinea);
			    _loaded = true;
            }
		}

		/// <summary>
		/// Builds the report parameters from the controls and posts them. The busy indicator and
		/// _isPrinting stay set until 1300 ms after the server answers.
		/// </summary>
		void br_btnImprimir_onClick(object sender, EventArgs e)
		{
			if (!_isPrinting)
			{
				_isPrinting = true;
				string filtros = string.Empty;
				string rango = string.Empty;
				string tituloReporte = "Facturas Pagadas";
				string nombreUsuario = "";
				string nombreSucursal = "";
				// Order of these filter boxes is passed to ObtenerFiltros, which builds the filter
				// text and range strings from them.
				IList<object> controles = new List<object>();
				controles.Add(txtFiltroEmpresa);
				controles.Add(txtFiltroSucursal);
                controles.Add(txtFiltroCliente);
                controles.Add(txtFiltroVendedor);
                controles.Add(txtFiltroCobrador);
                controles.Add(txtFiltroTrabajador);
                controles.Add(txtFiltroArticulo);
                controles.Add(txtfiltroSerie);
                controles.Add(txtfiltroFolio);

				var obtieneFiltros = new ServiciosImpresionGenerica();
				obtieneFiltros.ObtenerFiltros(out filtros, out rango, tituloReporte, nombreUsuario, nombreSucursal, controles, 
                                     true, "", "", false, 0, "", false, false, false);
				string nombreReporte = txtNombreReporte.Text.ToUpper();
				// Both order combos must have a selection here; the cast reads the Id of the
				// selected ConsultaGenerica.
				string contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
				string ordenadoPrimeroPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
				// Id 1 ("Empresa - Sucursal") becomes the sort expression
				// "vd.Empresa.Clave*vd.Sucursal.Clave"; any other Id (the "Ninguno" entry) becomes
				// "ninguno".
				if (ordenadoPrimeroPor == "1")
				{
					ordenadoPrimeroPor = "vd.Empresa.Clave*vd.Sucursal.Clave";
				}
				else
				{
					ordenadoPrimeroPor = "ninguno";
				}
				string fechaInicioFechaFinal = obtieneFiltros.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
				// Positional array: the server reads values by index, so inserting or reordering
				// entries shifts every later one. Dates go as yyyy-MM-dd, for example 2024-03-05.
				// Index 7 joins the first five elements of txtFiltroLineas.Text, each followed by
				// "~", so a, b, c, d, e becomes "a~b~c~d~e~". Index 8 is the line combo's text, 9
				// the cash-invoice checkbox as "True", "False" or "" when unset, 10 the
				// second-order Id and 11 the cobrador text.
				var parametros = new []{
									nombreReporte,/*0*/
									cfFechaDesde.Fecha.Value.ToString("yyyy-MM-dd"),/*1*/
									cfFechaHasta.Fecha.Value.ToString("yyyy-MM-dd"),/*2*/
									contenido,/*3*/
									ordenadoPrimeroPor,/*4*/
									filtros,/*5*/
									fechaInicioFechaFinal,/*6*/
									txtFiltroLineas.Text[0]+"~"+txtFiltroLineas.Text[1]+"~"+txtFiltroLineas.Text[2]+"~"+
                                            txtFiltroLineas.Text[3]+"~"+txtFiltroLineas.Text[4]+"~",/*7*/
                                  txtFiltroLineas.cboLineas.Text,
                                  chkAgregaFactContado.IsChecked.ToString(),
                                  cboOrdenadoSegundoPor.SelectedId.ToString(),
                                  txtFiltroCobrador.Text
                                    };
				busy_Ventas_Netas.IsBusy = true;
                var parametrosEnviar = new AjaxRequest()
                    {
                        Uri = "CuentasPorCobrar/GuardarParametrosFacturasPagadasSL",
                        Params = new Dictionary<string, object>() { { "parametrosSL", parametros} }
                    };
                // On response the viewer is opened and the current DataContext is serialized and
                // saved, so the next load restores exactly what was printed.
                parametrosEnviar.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                    {
                        Tools.AbrirVisualizadorReporte(true);
						var ultimosTecleados = (rptFacturasPagadasPorLinea)LayoutRoot_Fuente.DataContext;
						IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ultimosTecleados), _nombreArchivoUltimosTecleados);
                        // Busy and _isPrinting are cleared only after a 1300 ms one-shot timer,
                        // not on the response itself, which holds off a second print for that
                        // time.
                        Tools.TimerUnaSolaVez(1300, (sr, ars) =>
                            {
                                busy_Ventas_Netas.IsBusy = false;
                                _isPrinting = false;
                            });
                    });
                parametrosEnviar.Request();
            }

		}

		/// <summary>
		/// Fills the combo lists and sets today's date (no time) for both ends, the report name,
		/// and Id 1 for content and first order.
		/// </summary>
		private void CargarDatosIniciales()
		{
            cargarCombos();
            cfFechaDesde.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            cfFechaHasta.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            txtNombreReporte.Text = "FACTURAS PAGADAS POR LINEA";
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
		}
		
		/// <summary>
		/// Only acts when both dates are set. If the start is after the end, for example 10th to
		/// 5th, it cancels navigation on the end picker, shows an error, and moves focus back to
		/// the start date when the alert is accepted.
		/// </summary>
		void ValidaFecha()
		{
            if (cfFechaDesde.Fecha != null)
            {
                if (cfFechaHasta.Fecha != null)
                {
                    if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
                    {
                        this.cfFechaHasta.CancelarNavegacion = true;
                        CajaAlerta.Mostrar("Rango de Fechas Incorrecto, Fecha final menor que fecha inicial", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                cfFechaDesde.Foco();
                            });
                    }
                }
            }
		}
		
		/// <summary>
		/// Both dates must be non-null: the subtraction and every .Value read would throw
		/// otherwise.
		/// </summary>
		void LlenaComboAcumulado()
		{
		    // TotalDays of the difference, for example the 2nd to the 11th gives 9.
		    decimal DiferenciaFechas = (decimal)((DateTime)cfFechaHasta.Fecha - (DateTime)cfFechaDesde.Fecha).TotalDays;
		    // DayOfWeek converts to 0 for Sunday through 6 for Saturday.
		    double DiasSeleccionados = Convert.ToDouble(cfFechaDesde.Fecha.Value.DayOfWeek);
		    double DiasSeleccionados2 = Convert.ToDouble(cfFechaHasta.Fecha.Value.DayOfWeek);
		    int MesInicial = cfFechaDesde.Fecha.Value.Month;
		    int MesFinal = cfFechaHasta.Fecha.Value.Month;
		    // Week numbers use Monday as the first day and the CalendarWeekRule of this
		    // DateTimeFormatInfo.
		    var i = new DateTimeFormatInfo();
		    i.FirstDayOfWeek = DayOfWeek.Monday;
		    Calendar cal = i.Calendar;
		    cal.GetWeekOfYear(cfFechaDesde.Fecha.Value, i.CalendarWeekRule, i.FirstDayOfWeek);
		    cal.GetWeekOfYear(cfFechaHasta.Fecha.Value, i.CalendarWeekRule, i.FirstDayOfWeek);
		}

        /// <summary>
        /// The Ids set here are what the rest of the page relies on: content 1 or 2, first order 1
        /// or 2 (mapped in the print handler), and second order 1 to 4, sent as its Id.
        /// </summary>
        void cargarCombos()
        {
            var listaContenido = new ListaConsultaGenerica();
            listaContenido.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            listaContenido.Add(new ConsultaGenerica { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            cboContenido.ItemsSource = listaContenido;

            var listaOrdenadoPrimeroPor = new ListaConsultaGenerica();
            listaOrdenadoPrimeroPor.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            listaOrdenadoPrimeroPor.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = listaOrdenadoPrimeroPor;

            var listaOrdenadoSegundoPor = new ListaConsultaGenerica();
            listaOrdenadoSegundoPor.Add(new ConsultaGenerica { Id = 1, Clave = "Lineas", Nombre = "Lineas", ClaveNombre = "Lineas" });
            listaOrdenadoSegundoPor.Add(new ConsultaGenerica { Id = 2, Clave = "Vendedor - Lineas", Nombre = "Vendedor - Lineas", ClaveNombre = "Vendedor - Lineas" });
            listaOrdenadoSegundoPor.Add(new ConsultaGenerica { Id = 3, Clave = "Vendedor - Lineas - Cliente", Nombre = "Vendedor - Lineas - Cliente", ClaveNombre = "Vendedor - Lineas - Cliente" });
            listaOrdenadoSegundoPor.Add(new ConsultaGenerica { Id = 4, Clave = "Facturas - Dias Pago", Nombre = "Facturas - Dias Pago", ClaveNombre = "Facturas - Dias Pago" });
            cboOrdenadoSegundoPor.ItemsSource = listaOrdenadoSegundoPor;

        }
		
		/// <summary>
		/// Restores the last inputs. An empty file means defaults. Bad JSON that fails to convert
		/// is caught and replaced with a fresh default object. Either way, the object becomes the
		/// DataContext of LayoutRoot_Fuente.
		/// </summary>
		void CargarUltimoTeclado()
		{
			var tecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
			var ultimosTecleados = new rptFacturasPagadasPorLinea();
			if (tecleados != "") {
				try {
					ultimosTecleados = (rptFacturasPagadasPorLinea)JsonManager.ConvertJsonToObject(typeof(rptFacturasPagadasPorLinea), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
					} catch {
					ultimosTecleados = new rptFacturasPagadasPorLinea();
					ObtenerNuevoUltimoTecleado(ultimosTecleados);
				}
			} else {
				
				ObtenerNuevoUltimoTecleado(ultimosTecleados);
			}
			LayoutRoot_Fuente.DataContext = ultimosTecleados;
		}
		
		/// <summary>
		/// Fills a new object with today's dates, content 1, first order 1 and the default name,
		/// matching the values CargarDatosIniciales sets on the controls.
		/// </summary>
		void ObtenerNuevoUltimoTecleado(rptFacturasPagadasPorLinea ultimosTecleados)
		{
			ultimosTecleados.PeriodoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
			ultimosTecleados.PeriodoFin = Tools.ConvertirFechaSinHora(DateTime.Now);
			ultimosTecleados.Contenido = 1;
			ultimosTecleados.Ordenado1 = 1;
            ultimosTecleados.NombreReporte = "FACTURAS PAGADAS POR LINEA";

			// On this path the combo lists and control defaults are applied a second time, after
			// the ones already set in Loaded.
			CargarDatosIniciales();
		}
		#endregion
		#endregion
	}
}
