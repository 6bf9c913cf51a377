/*
 * Collects a date range, a report title and empresa, sucursal and tipo filters, then asks the
 * server to build the scheduled vehicle services report and opens the report viewer. The form
 * binds to an rptComparativoMensual held in the DataContext of LayoutRoot_Fuente. That object is
 * read from isolated storage on first load and written back after each print response, so the last
 * values typed reappear next time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
	public partial class ImpresionServiciosProgramados : PaginaBase
	{
		/// <summary>
		/// Set when ImprimirReporte starts, and while it is true further calls return at once. The
		/// validation branches clear it again before returning.
		/// </summary>
		private bool _imprimiendo = false;
		private bool _loaded = false;
		private string _nombreArchivoUltimosTecleados = "servProgramados.txt";
		private bool _cargandoUltimosTecleados = false;

		public ImpresionServiciosProgramados()
		{
			InitializeComponent();
			this.Loaded += new RoutedEventHandler(PopupImpresionServiciosProgramados_Loaded);
		}

		private void PopupImpresionServiciosProgramados_Loaded(object sender, RoutedEventArgs e)
		{
			// Loaded can fire again when the page re-enters the visual tree. The flag keeps the
			// key handlers from being attached twice and keeps the dates and saved values from
			// being reset.
			if (!this._loaded)
			{
				ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
				txtNombreReporte.Foco(20);

				txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave");
				txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave");
				txtFiltroTipo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoServicioVehiculo), txtFiltroTipo, true, null, "Clave");
				cfFechaDesde.Fecha = cfFechaHasta.Fecha = DateTime.Today;

				this.CargarUltimosTecleados();
				this._loaded = true;
			}
		}

		/// <summary>
		/// Este método carga los últimos datos tecleados. Toma la información de un archivo guardado en el isolatedstorage.
		/// </summary>
		private void CargarUltimosTecleados()
		{
			string json = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
			rptComparativoMensual rpt = new rptComparativoMensual() { NombreReporte = "SERVICIOS PROGRAMADOS VEHÍCULOS" };
			this.LayoutRoot_Fuente.DataContext = rpt;

			// When the file is blank, or its JSON does not convert, the default object with the
			// fixed title stays bound.
			if (json.Trim() != "")
			{
				rpt = (rptComparativoMensual)JsonManager.ConvertJsonToObject(typeof(rptComparativoMensual), json);
				if (rpt != null)
					this.LayoutRoot_Fuente.DataContext = rpt;
			}
		}

		private void ImprimirReporte()
		{
			if (this._imprimiendo)
				return;

			this._imprimiendo = true;
			ServiciosImpresionGenerica s = new ServiciosImpresionGenerica();

			if (string.IsNullOrEmpty(cfFechaDesde.Text))
			{
				CajaAlerta.Mostrar("Debe de indicar la fecha inicio", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Ninguno,
				delegate(Object ss, EventArgs aa)
				{
					cfFechaDesde.Foco(10);
				});
				this._imprimiendo = false;
				return;
			}

			if (string.IsNullOrEmpty(cfFechaHasta.Text))
			{
				CajaAlerta.Mostrar("Debe de indicar la fecha fin", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Ninguno,
				delegate(Object ss, EventArgs aa)
				{
					cfFechaHasta.Foco(10);
				});
				this._imprimiendo = false;
				return;
			}

			// A reversed range collapses to the start date. For example, the 10th to the 5th
			// becomes the 10th to the 10th.
			if (cfFechaDesde.Fecha.Value > cfFechaHasta.Fecha.Value)
				cfFechaHasta.Fecha = cfFechaDesde.Fecha;

			string rangoFecha = s.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

			// Dates are sent as yyyyMMdd text. In the title, "&" and "+" are swapped for
			// placeholder tokens before sending.
			AjaxRequest ajx = new AjaxRequest()
			{
				Uri = "Ventas/ImprimirProgramaServiciosVehiculo",
				Params = new Dictionary<string, object>() 
				{ 
					{ "fechainicio", cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") },
					{ "fechaFin", cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") },
					{ "titulo", txtNombreReporte.Text.Replace("&", "_ampersam_").Replace("+", "_mas_") },
					{"rangoFecha",rangoFecha}
				},
				AjaxResponse = (serdivstatus, arg) => 
				{
					// The bound form is saved only after the server answers, so the values used
					// for a print are the ones the next load restores.
					rptComparativoMensual rptmensualNombreReporte = (rptComparativoMensual)this.LayoutRoot_Fuente.DataContext;
					string rpt = JsonManager.ConvertObjectToJSON(rptmensualNombreReporte);
					IsolatedStorage.GrabarArchivo(rpt, this._nombreArchivoUltimosTecleados);

					Tools.AbrirVisualizadorReporte(true); 
				}
			};
			ajx.Request();
		}
	}
}
