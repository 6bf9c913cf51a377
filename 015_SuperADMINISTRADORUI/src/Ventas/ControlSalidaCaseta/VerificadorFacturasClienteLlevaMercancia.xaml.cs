/*
 * Sets up a report page once, when it first loads: both dates become today, only the print button
 * is shown, six filter boxes get key-driven searches, two combos get their options, and the last
 * used form values are restored from isolated storage. Printing turns the filter boxes and combos
 * into an SQL condition fragment, sends it with the dates to the server, then opens the report
 * viewer and saves the form's data for the next visit. The _imprimiendo flag blocks further prints
 * until the server response arrives.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta {
	public partial class VerificadorFacturasClienteLlevaMercancia : PaginaBase {
		public VerificadorFacturasClienteLlevaMercancia() {
			InitializeComponent();
			this.Loaded += VerificadorFacturasClienteLlevaMercancia_Loaded;
		}
		/// <summary>
		/// Isolated-storage file shared by CargarUltimosTecleados, which reads it, and the print
		/// response, which writes it.
		/// </summary>
		private String _nombreArchivoUltimosTecleados = "VerificFacturasCliente.txt";
		private Boolean _loaded;
		private Boolean _imprimiendo;
		private void VerificadorFacturasClienteLlevaMercancia_Loaded(object sender, RoutedEventArgs e) {
			// Loaded can fire more than once; without this guard every handler below would be
			// attached again, and one click would then print several times.
			if (!this._loaded) {
				this.PaginaBase.AyudaPagina = "Ayuda02-10-17Ventas-VerificadorFacturasEntregadas.htm";
				this.txtFechaInicio.Fecha = DateTime.Today;
				this.txtFechaFin.Fecha = DateTime.Today;
				this.PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
				this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
				this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
				// The handler is attached to both the button bar and the page base; if both raise
				// it for one click, the _imprimiendo flag makes the second call return at once.
				this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += VerificadorFacturasClienteLlevaMercancia_btnImprimir_onClick;
				this.PaginaBase.btnImprimir_onClick += VerificadorFacturasClienteLlevaMercancia_btnImprimir_onClick;
				this.PaginaBase.Titulo = "VERIFICADOR DE FACTURAS CLIENTE LLEVA MERCANCÍA";
				ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
				// All six boxes share one sbg instance; each search is limited to its own entity
				// type.
				this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true);
				this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true);
				this.txtFiltroCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtFiltroCliente, true);
				this.txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), this.txtFiltroCuenta, true);
				this.txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), this.txtFiltroTipoComprobante, true);
				this.txtFiltroUsuario.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroUsuario, true);
				this.txtFechaInicio.Foco(500);
				this._loaded = true;
				ListaConsultaGenerica l  = new ListaConsultaGenerica();
				// ImprimirReporte reads these Ids: 1 adds porNuestraCuenta = 1, 2 adds
				// porNuestraCuenta = 0, and 3 adds no condition.
				l.Add(new ConsultaGenerica() { Id = 1, Clave="Entregados por nuestra cuenta" , Nombre="Entregados por nuestra cuenta" , ClaveNombre="Entregados por nuestra cuenta"  });
				l.Add(new ConsultaGenerica() { Id = 2, Clave="Cliente se llevó la mercancía " , Nombre="Cliente se llevó la mercancía"  , ClaveNombre="Cliente se llevó la mercancía"   });
				l.Add(new ConsultaGenerica() { Id = 3, Clave="Todos" , Nombre="Todos"  , ClaveNombre="Todos"   });
				this.cboContenido.ItemsSource = l;

				this.cboContenido.SelectedId = 1;

				l = new ListaConsultaGenerica();
				// Ids are read the same way: 1 keeps rows with no cancellation date, 2 keeps
				// cancelled rows, and 3 adds no condition.
				l.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigente", Nombre = "Vigente", ClaveNombre = "Vigente" });
				l.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelado", Nombre = "Cancelado", ClaveNombre = "Cancelado" });
				l.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
				this.cboEstado.ItemsSource = l;
				
				// Runs after both combos have their items, so the restored DataContext can select
				// among them.
				this.CargarUltimosTecleados();
			}
		}
		private void VerificadorFacturasClienteLlevaMercancia_btnImprimir_onClick(object sender, EventArgs e) {
			// Ocurria que por las prisa que tenia el cliente a veces presionaba varias veces sobre el boton de imprimir, esto es para prevenir eso.
			// Esta variable se volvera false cuando se termine de buscar los datos, para poder darle nuevamente click sobre imprimir.
			if (this._imprimiendo) 
			   return;
			// Only the AjaxResponse handler in ImprimirReporte sets this back to false, so a
			// request that never answers keeps printing blocked.
			this._imprimiendo = true;
			this.ImprimirReporte();
		}
		private void ImprimirReporte() {
			String filtros = String.Empty;
			String filtrosEco = String.Empty;
			IList<Object> controles = new List<Object>();
			controles.Add(this.txtFiltroEmpresa);
			controles.Add(this.txtFiltroSucursal);
			controles.Add(this.txtFiltroCliente);
			controles.Add(this.txtFiltroCuenta);
			controles.Add(this.txtFiltroTipoComprobante);
			controles.Add(this.txtFiltroUsuario);
			ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
			// Builds the filter text from whatever the six filter boxes hold.
			sig.ObtenerFiltros(out filtros, out filtrosEco, "HM", "", "", controles, true);
			// Every "where" becomes " and ", so the fragment can follow conditions the server
			// already has; for example "where x" becomes " and  x".
			filtros = filtros.Replace("where", " and ");
			if (String.IsNullOrEmpty(filtros))
				filtros = " and 1=1 ";
			if (this.cboContenido.SelectedId == 1)
				filtros += " and factEnt.porNuestraCuenta = 1 ";
			else if (this.cboContenido.SelectedId == 2)
				filtros += " and factEnt.porNuestraCuenta = 0 ";
			if (this.cboEstado.SelectedId == 1)
				filtros += " and doc.fechaCancelacion is null ";
			else if (this.cboEstado.SelectedId == 2)
				filtros += " and doc.fechaCancelacion is not null ";

			String fechas = sig.ObtenerRangoFechas(this.txtFechaInicio.Fecha, this.txtFechaFin.Fecha, 0);
			// The server gets five values in this order: start date and end date as yyyyMMdd, the
			// filter fragment, the range text, and the report name. Both date boxes must hold a
			// value, or .Value throws.
			String[] param = { this.txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"), this.txtFechaFin.Fecha.Value.ToString("yyyyMMdd"), filtros, fechas, this.txtNombreReporte.Text };
			this.busy.IsBusy = true;
			new AjaxRequest() { Uri = "Ventas/VerificadorFacturasClienteLleva", Params = new System.Collections.Generic.Dictionary<String, Object>() { { "parametros", param } }, AjaxResponse = (s, a) => {
				this.busy.IsBusy = false;
				Tools.AbrirVisualizadorReporte(true);
				// The form's DataContext is saved only after a response arrives, so settings from
				// a failed request are not kept.
				rptDiariodeVentas l = (rptDiariodeVentas)this.LayoutRoot_Fuente.DataContext;
				String d = JsonManager.ConvertObjectToJSON(l);
				IsolatedStorage.GrabarArchivo(d, this._nombreArchivoUltimosTecleados);
				// Releases the guard in the print click handler so the next click prints again.
				this._imprimiendo = false;
			} }.Request();
		}
		/// <summary>
		/// Binds a default rptDiariodeVentas first (today's dates, Contenido 1, EstadoSAT 3). If
		/// the saved file is not blank and converts to a non-null object, that object replaces the
		/// default.
		/// </summary>
		private void CargarUltimosTecleados() {
			String datosArchivo = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
			rptDiariodeVentas l = new rptDiariodeVentas();
			l.NombreReporte = "VERIFICADOR DE FACTURAS ENTREGADAS";
			l.Contenido = 1;
			l.FechaInicio = DateTime.Today;
			l.FechaFin = DateTime.Today;
			l.EstadoSAT = 3;
			this.LayoutRoot_Fuente.DataContext = l;
			if (datosArchivo.Trim() != "") {
				l = (rptDiariodeVentas)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas), datosArchivo);
				if (l != null) 
					this.LayoutRoot_Fuente.DataContext = l;
			}
		}
		private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal { get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPaginaPrincipal(this); } }
		/// <summary>
		/// Looks up the enclosing PaginaBase through AdministradorPersistencia. The page settings
		/// in the Loaded handler go to that parent, not to this instance.
		/// </summary>
		private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
	}
}
