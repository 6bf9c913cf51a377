/*
 * Runs a purchases-by-product report screen. The constructor wires key-driven lookups on the
 * filter boxes, checkbox dependencies, date-range clamping and focus navigation. On first load the
 * screen fills its combos and restores the last-used parameters from isolated storage into the
 * DataContext of LayoutRoot_Fuente. That rptVentasProductosUI object is the state shared by the
 * combos, the predefined-settings control and printing. Printing starts from the base page's print
 * button or from moving forward past the last filter box; it builds a WHERE clause, posts the
 * parameters to the server, and on success opens the report viewer, saves the parameters locally
 * and rebuilds the combos.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;


namespace SuperADMINISTRADOR.UI.Compras
{
	public partial class ComprasProducto : PaginaBase
	{
		/// <summary>
		/// Blocks overlapping print requests; it is set before the request and cleared in both the
		/// success and error handlers.
		/// </summary>
		private bool _imprimiendo;
		/// <summary>
		/// Makes the Loaded setup run once, so handlers are not subscribed again if Loaded fires
		/// more than once.
		/// </summary>
		private bool _loaded;
		/// <summary>
		/// Raised while txtFiltroLineas is refilled from the report object, so its
		/// AntesControlAdelante handler does not move focus during that refill.
		/// </summary>
		private bool _cargandoUltimosTecleados;
		/// <summary>
		/// Isolated-storage file holding the JSON of the last parameters; it is read on load and
		/// written after a successful print.
		/// </summary>
		private string _nombreArchivoUltimosTecleados = "ComprasProducto_rptVentasProducto.txt";

		public ComprasProducto()
		{
			InitializeComponent();
			_imprimiendo = false;
			ServiciosBusquedaGenerica _sbg = new ServiciosBusquedaGenerica();

			this.Loaded += new RoutedEventHandler(VentasProducto_Loaded);

			AsignarF2(txtFiltroEmpresa, typeof(Empresa));
			AsignarF2(txtFiltroSucursal, typeof(Sucursal));
			
			AsignarF2(txtFiltroTipoComprobante, typeof(TipoComprobanteCompra));
			AsignarF2(txtFiltroSerie, typeof(SerieFolioComprobanteCompra));
			
			AsignarF2(txtFiltroProveedor, typeof(Proveedor));
			AsignarF2(txtFiltroMoneda, typeof(Moneda));
			AsignarF2(txtFiltroCategoriaArticulo, typeof(CategoriaArticulo));
			AsignarF2(txtFiltroTipoArticulo, typeof(TipoArticulo));
			
			// The article box passes concatenar as false, while every other lookup box uses the
			// default true.
			AsignarF2(txtFiltroArticulo, typeof(ArticuloServicio), false);
			AsignarF2(txtFiltroCuentaInventario, typeof(CuentaInventario));
			AsignarF2(txtFiltroUsuarioElabora, typeof(Usuario));

			// Moving forward past the last filter box prints the report.
			txtFiltroUsuarioElabora.OnControlAdelante += (s, a) => MetodoImprimir();

			chkEmpresa.ControlSiguiente = chkSucursal;
			chkSucursal.ControlSiguiente = txtFiltroEmpresa;

			// These two handlers keep the rule that a checked branch implies a checked company.
			// Unchecking company clears branch, and checking branch sets company.
			chkEmpresa.Click += (s, a) => { if (!chkEmpresa.IsChecked) chkSucursal.IsChecked = false; }; 
			chkSucursal.Click += (s, a) => { if (chkSucursal.IsChecked) chkEmpresa.IsChecked = true; };
			
			cboOrdenadoPrimeroPor.ElementoSeleccionado += (s, a) => CargarComboOrdenadoDespuesPor();
			cboOrdenadoPrimeroPor.CambioSelccion += (s, a) => CargarComboOrdenadoDespuesPor();

			cboOrdenadoDespuesPor.ElementoSeleccionado += (s, a) => cboOrdenadoDespuesPor_Cambio();
            
            cboOrdenadoDespuesPor.CambioSelccion += (s, a) => cboOrdenadoDespuesPor_Cambio();

			// If Desde moves past Hasta, Hasta is pushed up to it; for example, Desde 10 and Hasta
			// 5 gives Hasta 10. A null date skips the check.
			cfFechaDesde.FechaSeleccionada += (s, a) =>
			{
				if (cfFechaHasta.Fecha != null)
					if (cfFechaDesde.Fecha != null)
						if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
							cfFechaHasta.Fecha = cfFechaDesde.Fecha;
			};

			// A Hasta earlier than Desde is reset to Desde, so the range is never inverted.
			cfFechaHasta.FechaSeleccionada += (s, a) =>
			{
				if (cfFechaDesde.Fecha != null)
					if (cfFechaHasta.Fecha != null)
						if (cfFechaHasta.Fecha < cfFechaDesde.Fecha)
							cfFechaHasta.Fecha = cfFechaDesde.Fecha;
			};

            cfFechaHasta.ControlSiguiente = cboOrdenadoPrimeroPor;
            cfFechaHasta.OnControlAdelante += (s, a) => cboOrdenadoPrimeroPor.Foco();
			cboOrdenadoPrimeroPor.ControlAnterior = cfFechaHasta;
            cboOrdenadoPrimeroPor.OnControlAtras += (s, a) => cfFechaHasta.Foco();
		}

		private void VentasProducto_Loaded(object sender, RoutedEventArgs e)
		{
			if (!_loaded)
			{
				// CargarCombos runs again at the end of CargarUltimosTecleados, so the combos are
				// rebuilt after the DataContext is replaced.
				CargarCombos();
				CargarUltimosTecleados();

				PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
				PaginaBase.EsCatalogo = false;
				PaginaBase.Titulo = "Compras por Producto";
				PaginaBase.AyudaPagina = "Ayuda05-13Compras-Compras_x_Producto.htm";

				txtNombreReporte.Foco(150);

				ctrlPredefinidoImp.NombrePantalla = "ComprasProducto";
				ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
				ctrlPredefinidoImp.TipoUI = typeof(rptVentasProductosUI);
				// Copies the lines filter from the text box into the report object before a
				// predefined setup is saved, and back into the box after one is loaded.
				ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) => ((rptVentasProductosUI)LayoutRoot_Fuente.DataContext).LineasFiltro = txtFiltroLineas.Text;
				ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) => txtFiltroLineas.Text = ((rptVentasProductosUI)LayoutRoot_Fuente.DataContext).LineasFiltro;

				ctrlPredefinidoImp.ControlSiguiente = cfFechaDesde;
				// When the lines box finishes loading, its text is refilled from the report object
				// with the flag raised, so the forward handler below does not jump focus.
				txtFiltroLineas.TerminoCargar += (s, a) => { _cargandoUltimosTecleados = true; txtFiltroLineas.Text = ((rptVentasProductosUI)LayoutRoot_Fuente.DataContext).LineasFiltro; _cargandoUltimosTecleados = false; };
				txtFiltroLineas.ControlSiguiente = txtFiltroCuentaInventario;
				txtFiltroLineas.AntesControlAdelante += (s, a) => { if (!_cargandoUltimosTecleados)txtFiltroCuentaInventario.Focus(); };
				
				_loaded = true;
			}
		}

        private PaginaBase PaginaBase
        {
            get
            {
                // Looks up the enclosing PaginaBase through AdministradorPersistencia on every
                // access, without caching it.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

		private void AsignarF2(CajaTexto txt, Type tipo, bool concatenar = true)
		{
			// Each box gets its own search service, which the KeyDown lambda captures together
			// with the entity type and concatenar.
			ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
			txt.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, tipo, txt, concatenar);
		}

		private void CargarUltimosTecleados()
		{
			string strJSON = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

			rptVentasProductosUI _rpt = new rptVentasProductosUI()
			{
				NombreReporte = "COMPRAS POR PRODUCTO",
				FechaInicio = DateTime.Now,
				FechaFin = DateTime.Now,
				Contenido = 1,
				Orden = 1,
				OrdenadoPor = 8,
				EstadoSAT = 3,
				LineasFiltro = new List<string> { "", "", "", "", "" }
			};

			// The defaults are assigned first, so the screen always has a usable report object
			// even if deserialization fails.
			LayoutRoot_Fuente.DataContext = _rpt;

			if (strJSON.Trim() != "")
			{
				_rpt = (rptVentasProductosUI)JsonManager.ConvertJsonToObject(typeof(rptVentasProductosUI), strJSON);
				if (_rpt != null)
				{
					// A deserialized object without LineasFiltro gets the same five empty entries
					// as the defaults.
					if (_rpt.LineasFiltro == null) 
						_rpt.LineasFiltro = new List<string> { "", "", "", "", "" };
					LayoutRoot_Fuente.DataContext = _rpt;
				}
			}
			CargarCombos();
		}

		private void CargarCombos()
		{
			ListaConsultaGenerica lstConsulta = new ListaConsultaGenerica();
			lstConsulta.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
			cboContenido.ItemsSource = lstConsulta;
			// Contenido has a single option and is disabled, which matches the default Contenido
			// of 1.
			cboContenido.Habilitar = false;

			cboOrdenadoPrimeroPor.ItemsSource = new ListaConsultaGenerica();
			AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Cantidad (menor a mayor)");
			AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Cantidad (mayor a menor)");
			AgregarItemCombo(cboOrdenadoPrimeroPor, 3, "Cantidad - Clave Artículo");
			AgregarItemCombo(cboOrdenadoPrimeroPor, 4, "Cantidad - Nombre Artículo");
			AgregarItemCombo(cboOrdenadoPrimeroPor, 5, "Importe (menor a mayor)");
			AgregarItemCombo(cboOrdenadoPrimeroPor, 6, "Importe (mayor a menor)");
			AgregarItemCombo(cboOrdenadoPrimeroPor, 7, "Importe - Clave Artículo");
			AgregarItemCombo(cboOrdenadoPrimeroPor, 8, "Importe - Nombre Artículo");
			// The dependent combo is filled only after the first combo has its items.
			CargarComboOrdenadoDespuesPor();

			lstConsulta = new ListaConsultaGenerica();
			lstConsulta.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
			lstConsulta.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
			lstConsulta.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
			cboEstadoSAT.ItemsSource = lstConsulta;
		}

		private void CargarComboOrdenadoDespuesPor()
		{
			int IdSeleccionado = 0;
			// Reads OrdenadoPor from the report object so the selection survives the rebuild
			// below.
			if (LayoutRoot_Fuente.DataContext.GetType() == typeof(rptVentasProductosUI)) IdSeleccionado = ((rptVentasProductosUI)(LayoutRoot_Fuente.DataContext)).OrdenadoPor;
			// A fresh list replaces the old one, because AgregarItemCombo only appends.
			cboOrdenadoDespuesPor.ItemsSource = new ListaConsultaGenerica();
			if (cboOrdenadoPrimeroPor.SelectedId == 9)
			{
				AgregarItemCombo(cboOrdenadoDespuesPor, 4, "Categoría de Artículo");
				AgregarItemCombo(cboOrdenadoDespuesPor, 10, "Ninguno");
			}
			else
			{
				AgregarItemCombo(cboOrdenadoDespuesPor, 1, "Empresa - Sucursal");
				AgregarItemCombo(cboOrdenadoDespuesPor, 2, "Tipo de Comprobante");
				AgregarItemCombo(cboOrdenadoDespuesPor, 3, "Serie");
				AgregarItemCombo(cboOrdenadoDespuesPor, 4, "Categoría de Artículo");
				AgregarItemCombo(cboOrdenadoDespuesPor, 6, "Proveedor");
				AgregarItemCombo(cboOrdenadoDespuesPor, 8, "Línea Mayor");
				AgregarItemCombo(cboOrdenadoDespuesPor, 10, "Ninguno");
			}
			// Reselects the saved id; for example, the default 8 selects "Línea Mayor". An id
			// missing from the new list is still assigned as is.
			cboOrdenadoDespuesPor.SelectedId = IdSeleccionado;
			cboOrdenadoDespuesPor_Cambio();
		}

		private void cboOrdenadoDespuesPor_Cambio()
		{
			// The company and branch checkboxes are enabled only when the secondary ordering is
			// "Empresa - Sucursal" (id 1).
			chkEmpresa.IsEnabled = (cboOrdenadoDespuesPor.SelectedId == 1);
			chkSucursal.IsEnabled = (cboOrdenadoDespuesPor.SelectedId == 1);
		}

		private void AgregarItemCombo(ComboText cbo, int id, string nombre)
		{
			// Creates a list only when none exists and then appends, so callers reset ItemsSource
			// to avoid duplicate items.
			if (cbo.ItemsSource == null)cbo.ItemsSource = new ListaConsultaGenerica();
			((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
		}

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
		{
            MetodoImprimir();
		}

		void MetodoImprimir()
		{
			// Runs only when no print is in progress and the controls inside the busy container
			// pass validation.
			if (!_imprimiendo && VelleLio.Silverlight.Base.Tools.ValidarControles(busy_ventas_Producto))
			{
				_imprimiendo = true;
                
                string strWhere = string.Empty;
                string strGroupBy = string.Empty;
                string strOrderBy = string.Empty;
                string strWhereSimple = string.Empty;
				// The article box is not in this list; its condition is appended by hand below.
				IList<object> lstObjFiltros = new List<object>();
				lstObjFiltros.Add(txtFiltroEmpresa);
				lstObjFiltros.Add(txtFiltroSucursal);
				lstObjFiltros.Add(txtFiltroTipoComprobante);
				lstObjFiltros.Add(txtFiltroSerie);
				lstObjFiltros.Add(txtFiltroFolio);
				lstObjFiltros.Add(txtFiltroProveedor);
				lstObjFiltros.Add(txtFiltroMoneda);
				lstObjFiltros.Add(txtFiltroCategoriaArticulo);
				lstObjFiltros.Add(txtFiltroTipoArticulo);
				lstObjFiltros.Add(txtFiltroLineas);
				lstObjFiltros.Add(txtFiltroCuentaInventario);
				lstObjFiltros.Add(txtFiltroUsuarioElabora);

				ServiciosImpresionGenerica _serv = new ServiciosImpresionGenerica();
				_serv.ObtenerFiltros(out strWhere, out strOrderBy, "rptVentasProducto",  "", "", lstObjFiltros);

				// The article clause is added only when ObtenerFiltros produced a WHERE. Single
				// quotes are doubled, so A'1 becomes 'A''1'.
				if (strWhere.ToLower().Contains("where") && txtFiltroArticulo.Text.Length > 0)
				{
					strWhere = strWhere + " and art.clave = '" + txtFiltroArticulo.Text.Replace("'", "''") + "' ";
				}

				rptVentasProductosUI _rpt = (rptVentasProductosUI)LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = strWhere;
                _rpt.RangoFechas = _serv.ObtenerRangoFechas( cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0);
				// LineasFiltro is stored so it is serialized with the parameters and restored on
				// the next load.
				_rpt.LineasFiltro = txtFiltroLineas.Text;
				busy_ventas_Producto.IsBusy = true;

				AjaxRequest CgAjax = new AjaxRequest();
				CgAjax.Uri = "Compras/GuardarParametroComprasProducto";
				// Both dates must be set here because .Value is read, and they are sent as
				// yyyy/MM/dd.
				CgAjax.Params = new Dictionary<string, object>
				{
					{ "objParametros", JsonManager.ConvertObjectToJSON(_rpt) },
					{ "fechaInicio", cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd") },
					{ "fechaFin", cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd") }
				};
				// On error, the flag and busy indicator are cleared so the user can print again.
				CgAjax.AjaxResponseError += (s, a) => { _imprimiendo = false; busy_ventas_Producto.IsBusy = false; };
				CgAjax.AjaxResponse += (s, a) =>
				{
					_imprimiendo = false;
					busy_ventas_Producto.IsBusy = false;
					Tools.AbrirVisualizadorReporte(true);
					// Parameters are saved locally only after the server accepts them. A selected
					// predefined setup is then updated with them, and the combos are rebuilt.
					IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
					if (ctrlPredefinidoImp.SelectedId > 0) ctrlPredefinidoImp.ActualizarPredefinido();
					CargarCombos();
				};
				CgAjax.Request();
			}
		}
	}
}
