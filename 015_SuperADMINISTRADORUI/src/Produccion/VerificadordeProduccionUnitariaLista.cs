/*
 * Builds the filter screen for a unit production verifier report, restores the last values the
 * user entered and sends the chosen filters to a server endpoint that generates the report. The
 * constructor can parse a pipe-separated parameter string, and it wires the lookup searches and
 * the three status checkboxes. The Loaded handler does its setup only once: it hooks the host
 * page's print button, fills the combos, restores saved values, and then applies any constructor
 * parameters on top of them. Printing packs the control values into a positional string array.
 * When the response arrives, it opens the report viewer and saves the bound data object as JSON
 * for the next visit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Produccion
{
	public partial class VerificadordeProduccionUnitariaLista : PaginaBase
	{
		/// <summary>
		/// Default report title. It is also the screen name for saved print presets, and it is
		/// restored as the title when content option 1 is printed.
		/// </summary>
		private const string NombreReporte = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA";

		/// <summary>
		/// Set once the Loaded setup has run, so a later Loaded event returns at once; the handler
		/// is also detached.
		/// </summary>
		private bool _cargoForma;
		/// <summary>
		/// True while a print request is pending, which blocks re-entry. It is cleared only inside
		/// the response handler.
		/// </summary>
		private bool _Imprimiendo;
		/// <summary>
		/// Filled only from constructor parameters. DesdeCapturaManual applies them only when both
		/// company and branch are nonzero, then zeroes those two.
		/// </summary>
		private int pEmpresa;
		private int pSucursal;
		private DateTime pFecha;
		private long pNumero;

		/// <summary>
		/// Resolves the nearest PaginaBase ancestor every time it is read, so each use in Loaded
		/// repeats the lookup.
		/// </summary>
		private PaginaBase PaginaBase
		{
			get
			{
				return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
			}
		}

		private BarraBotones _br = new BarraBotones();
		private string _nombreOriginalReporte = string.Empty;
		/// <summary>
		/// File in isolated storage holding the last filter values as JSON.
		/// </summary>
		private string _nombreArchivoUltimosTecleados = "rptVerificaProdUnit.txt";
		private string _mascaraCapturaClave = string.Empty;
		/// <summary>
		/// Stays 2 unless the server returns a nonempty value for the inventory decimals field.
		/// </summary>
		private int _numeroDecimalesUsar = 2;

		/// <summary>
		/// The expected format is four pipe-separated fields: company, branch, date, number. Fewer
		/// fields or values that do not parse make the constructor throw.
		/// </summary>
		public VerificadordeProduccionUnitariaLista(string pParametros = "")
		{
			InitializeComponent();
			if (pParametros.Length > 0)
			{
				string[] parametros = pParametros.Split('|');
				pEmpresa = int.Parse(parametros[0]);
				pSucursal = int.Parse(parametros[1]);
				pFecha = Convert.ToDateTime(parametros[2]);
				pNumero = long.Parse(parametros[3]);
			}
			Loaded += VerificadordeProduccionUnitariaLista_Loaded;
			chkSoloAplicadas.Click += chkAplicados_Click;
			chkSoloNoAplicadas.Click += chkNoAplicados_Click;
			chkTodos.Click += chkTodos_Click;

			// A single search service serves every lookup box; each key press passes the key, the
			// entity type and the target box.
			ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
			txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
				sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
			txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
				sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
			txtFiltroTipo.CajaTexto_KeyDown += (s, a) =>
				sbg.FiltrarBusqueda(a.Key, typeof(CostoDirectoIndirecto), txtFiltroTipo, true, null, "Clave", 0, "", false, "", "", null, "");
			txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
				sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true, null, "Clave", 0, "", false, "", "", null, "");
			txtFiltroNombreArticulo.CajaTexto_KeyDown += (s, a) =>
				sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroNombreArticulo, true, null, "Clave", 0, "", false, "", "", null, "");
			txtFiltroVehiculo.CajaTexto_KeyDown += (s, a) =>
				sbg.FiltrarBusqueda(a.Key, typeof(TipoProductoTerminado), txtFiltroVehiculo, true, null, "Clave", 0, "", false, "", "", null, "");
			txtFiltroUbicacion.CajaTexto_KeyDown += (s, a) =>
				sbg.FiltrarBusqueda(a.Key, typeof(UbicacionProductoTerminado), txtFiltroUbicacion, true, null, "Clave", 0, "", false, "", "", null, "");
			txtChoferOperador.CajaTexto_KeyDown += (s, a) =>
				sbg.FiltrarBusqueda(a.Key, typeof(Chofer), txtChoferOperador, true, null, "Clave", 0, "", false, "", "", null, "");
		}

		private void VerificadordeProduccionUnitariaLista_Loaded(object sender, RoutedEventArgs e)
		{
			if (_cargoForma)
			{
				return;
			}

			// The host page is null when no PaginaBase ancestor exists, and then the print button
			// is never hooked.
			if (PaginaBase != null)
			{
				_br = PaginaBase.ObtenerBarraBotones();
				PaginaBase.btnImprimir_onClick += br_btnImprimir_onClick;
				PaginaBase.EsCatalogo = false;
				PaginaBase.Titulo = "Produccion Unitaria/Batch con Costos";
				PaginaBase.AyudaPagina = "Ayuda12-10Produccion-VerificadorProduccionBatchconCostos.htm";
			}

			// The callback is asynchronous, so the mask may be set after the rest of Loaded has
			// finished.
			ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
			{
				_mascaraCapturaClave = send.ToString();
			});
			// Defaults and combos are filled first; CargarUltimoTeclado then replaces the
			// DataContext with saved or default values.
			CargarDatosIniciales();
			CargarUltimoTeclado();
			txtNombreReporte.Foco(400);
			_cargoForma = true;

			string campoDecimales = "DiversosInventarioDecimales";
			// Asynchronous like the mask request. An empty value keeps 2, and a non-numeric one
			// makes int.Parse throw.
			ServiciosArticulo.ObtenerValorXCampo(campoDecimales, (send, args) =>
			{
				if (!string.IsNullOrEmpty(send.ToString()))
				{
					_numeroDecimalesUsar = int.Parse(send.ToString());
				}
			});
			Loaded -= VerificadordeProduccionUnitariaLista_Loaded;

			ctrlPredefinidoImp.NombrePantalla = NombreReporte;
			ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
			ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorMovimeintosCostosIndirectos);
			ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) => { };
			// Runs last so that values passed from another screen override the restored ones.
			DesdeCapturaManual();
		}

		private void CargarDatosIniciales()
		{
			cargarCombos();
			cfFechaHasta.Fecha = DateTime.Now;
			txtNombreReporte.Text = NombreReporte;
			cboContenido.SelectedId = 2;
			cboContenido.SelectedId = 1;
			cboOrdenadoPrimeroPor.SelectedId = 1;
			cboOrdenadoDespuesPor2.SelectedId = 2;
			cboEstatusProduccion.SelectedId = 3;
		}

		/// <summary>
		/// Builds a combo entry that shows the same text as its key, name and combined label.
		/// </summary>
		private static ConsultaGenerica Opcion(int id, string texto)
		{
			return new ConsultaGenerica { Id = id, Clave = texto, Nombre = texto, ClaveNombre = texto };
		}

		/// <summary>
		/// Imprimir relies on these ids. Content 1 keeps the default title, and status 3 (all) is
		/// sent as an empty status.
		/// </summary>
		private void cargarCombos()
		{
			ListaConsultaGenerica lista = new ListaConsultaGenerica();
			lista.Add(Opcion(1, "A Totales"));
			lista.Add(Opcion(2, "A Detalle Tabular"));
			lista.Add(Opcion(3, "A Totales por Articulo"));
			cboContenido.ItemsSource = lista;

			lista = new ListaConsultaGenerica();
			lista.Add(Opcion(1, "Fecha - Folio - Articulo"));
			lista.Add(Opcion(2, "Folio - Fecha - Articulo"));
			lista.Add(Opcion(3, "Articulo - Fecha - Folio"));
			lista.Add(Opcion(4, "Nombre Articulo - Fecha - Folio"));
			lista.Add(Opcion(5, "Vehiculo/Equipo- Operador - Fecha - Folio"));
			lista.Add(Opcion(6, "Ubicación - Fecha - Folio"));
			lista.Add(Opcion(7, "Estatus - Fecha - Folio"));
			lista.Add(Opcion(8, "Fecha Aplicada- Folio - Articulo"));
			lista.Add(Opcion(9, "Sucursal - Articulo"));
			cboOrdenadoPrimeroPor.ItemsSource = lista;

			lista = new ListaConsultaGenerica();
			lista.Add(Opcion(1, "Empresa - Sucursal"));
			lista.Add(Opcion(2, "Ninguno"));
			cboOrdenadoDespuesPor2.ItemsSource = lista;

			lista = new ListaConsultaGenerica();
			lista.Add(Opcion(1, "Vigente"));
			lista.Add(Opcion(2, "Cancelada"));
			lista.Add(Opcion(3, "Todas"));
			cboEstatusProduccion.ItemsSource = lista;
		}

		/// <summary>
		/// Restores the last saved filters. If nothing is saved, it defaults to the current month;
		/// in a 30-day month that gives day 1 to day 30.
		/// </summary>
		private void CargarUltimoTeclado()
		{
			string contenidoArchivo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
			rptVerificadorMovimeintosCostosIndirectos datos = new rptVerificadorMovimeintosCostosIndirectos();
			if (contenidoArchivo != "")
			{
				datos = (rptVerificadorMovimeintosCostosIndirectos)JsonManager.ConvertJsonToObject(typeof(rptVerificadorMovimeintosCostosIndirectos), contenidoArchivo);
			}
			else
			{
				DateTime hoy = DateTime.Now;
				datos.FechaInicio = new DateTime(hoy.Year, hoy.Month, 1);
				datos.FechaFin = new DateTime(hoy.Year, hoy.Month, Tools.DiasXMes(hoy.Year, hoy.Month));
				datos.Contenido = 1;
				datos.OrdenadoPor1 = 1;
				datos.OrdenadoPor2 = 1;
				datos.Orden = 1;
				datos.NombreReporte = NombreReporte;
				datos.SaltoEmpresa = false;
				datos.SaltoSucursal = false;
				// Resets the combo selections and title, since there are no saved values to keep.
				CargarDatosIniciales();
			}
			// A content value of 0 is treated as unset and mapped to option 1.
			if (datos.Contenido == 0)
			{
				datos.Contenido = 1;
			}
			LayoutRoot_Fuente.DataContext = datos;
			// Makes sure exactly one status checkbox is checked, falling back to applied-only.
			if (!chkSoloAplicadas.IsChecked && !chkSoloNoAplicadas.IsChecked && !chkTodos.IsChecked)
			{
				groupCheck1("chkSoloAplicadas");
			}
		}

		private void Imprimir()
		{
			if (_Imprimiendo)
			{
				return;
			}
			_Imprimiendo = true;

			string filtros = string.Empty;
			string descripcionFiltros = string.Empty;
			IList<object> parametrosFiltro = new List<object>();
			ServiciosImpresionGenerica servicioImpresion = new ServiciosImpresionGenerica();
			servicioImpresion.ObtenerFiltros(out filtros, out descripcionFiltros, "VerificadordeExistencias", "", "", parametrosFiltro, true, "", "", false, 0, "", false, false, false);

			// The formatted date range is appended to the title sent as the first parameter.
			string rangoFechas = servicioImpresion.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 1, false);
			// Any content choice other than 1 switches to the detail title, which is then
			// uppercased below.
			if (cboContenido.SelectedId == 1)
			{
				txtNombreReporte.Text = NombreReporte;
			}
			else
			{
				txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA DETALLE";
			}

			string estatus = "";
			// Only vigente (1) or cancelled (2) send a status; "all" (3) sends an empty string.
			if (cboEstatusProduccion.SelectedId == 1 || cboEstatusProduccion.SelectedId == 2)
			{
				estatus = cboEstatusProduccion.SelectedId.ToString();
			}

			string titulo = txtNombreReporte.Text.ToUpper();
			// The values are positional: adding or reordering entries changes which value lands at
			// each index of parametrosSL. The checkbox states are sent as "True" or "False".
			string[] parametros = new string[]
			{
				titulo + rangoFechas,
				cfFechaDesde.Text,
				cfFechaHasta.Text,
				txtFiltroEmpresa.Text,
				txtFiltroSucursal.Text,
				txtFiltroTipo.Text,
				txtFiltroFolio.Text,
				txtFiltroArticulo.Text,
				txtFiltroNombreArticulo.Text,
				txtFiltroVehiculo.Text,
				txtFiltroUbicacion.Text,
				_numeroDecimalesUsar.ToString(),
				cboContenido.SelectedId.ToString(),
				cboOrdenadoPrimeroPor.SelectedId.ToString(),
				cboOrdenadoDespuesPor2.SelectedId.ToString(),
				chkSaltoEmpresaSucursal.IsChecked.ToString(),
				chkSoloAplicadas.IsChecked.ToString(),
				chkSoloNoAplicadas.IsChecked.ToString(),
				chkTodos.IsChecked.ToString(),
				txtFiltroResponsable.Text,
				estatus,
				txtSerieOP.Text,
				txtFolioOP.Text,
				txtSerieFact.Text,
				txtFolioFact.Text,
				txtFiltroVehiculoBombeo.Text,
				txtChoferOperador.Text,
				cboCuentaInventarioProductoTerminado.SelectedId.ToString()
			};

			busy_VerificadordeProduccionUnitariaLista.IsBusy = true;
			AjaxRequest solicitud = new AjaxRequest();
			solicitud.Uri = "Produccion/GenerarImpresiondeVerificadordeProduccionUnitariaResumen";
			solicitud.Params = new Dictionary<string, object> { { "parametrosSL", parametros } };
			// Clears the busy flag, opens the viewer and allows printing again. It then saves the
			// current DataContext so the next load restores these filters.
			solicitud.AjaxResponse += (s, a) =>
			{
				busy_VerificadordeProduccionUnitariaLista.IsBusy = false;
				Tools.AbrirVisualizadorReporte(true);
				_Imprimiendo = false;
				rptVerificadorMovimeintosCostosIndirectos datos = (rptVerificadorMovimeintosCostosIndirectos)LayoutRoot_Fuente.DataContext;
				IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datos), _nombreArchivoUltimosTecleados);
			};
			solicitud.Request(null, null);
		}

		private void br_btnImprimir_onClick(object sender, EventArgs e)
		{
			Imprimir();
		}

		private void chkAplicados_Click(object sender, EventArgs e)
		{
			groupCheck1("chkSoloAplicadas");
		}

		private void chkNoAplicados_Click(object sender, EventArgs e)
		{
			groupCheck1("chkSoloNoAplicadas");
		}

		private void chkTodos_Click(object sender, EventArgs e)
		{
			groupCheck1("chkTodos");
		}

		/// <summary>
		/// Checks only the box whose Name matches; a name that matches none leaves all three
		/// unchecked.
		/// </summary>
		private void groupCheck1(string chkName)
		{
			chkSoloAplicadas.IsChecked = chkSoloAplicadas.Name == chkName;
			chkSoloNoAplicadas.IsChecked = chkSoloNoAplicadas.Name == chkName;
			chkTodos.IsChecked = chkTodos.Name == chkName;
		}

		/// <summary>
		/// Applies the constructor parameters once; zeroing company and branch keeps a later call
		/// from reapplying them.
		/// </summary>
		private void DesdeCapturaManual()
		{
			if (pEmpresa != 0 && pSucursal != 0)
			{
				txtFiltroEmpresa.Text = pEmpresa.ToString();
				txtFiltroSucursal.Text = pSucursal.ToString();
				// Both bounds are set to the same date, so the report covers just that day and
				// that folio.
				cfFechaDesde.Fecha = pFecha;
				cfFechaHasta.Fecha = pFecha;
				txtFiltroFolio.Text = pNumero.ToString();
				txtFiltroNombreArticulo.Text = "";
				txtFiltroResponsable.Text = "";
				txtFiltroArticulo.Text = "";
				txtFiltroVehiculo.Text = "";
				txtFiltroUbicacion.Text = "";
				txtFiltroTipo.Text = "";
				pEmpresa = 0;
				pSucursal = 0;
			}
		}
	}
}
