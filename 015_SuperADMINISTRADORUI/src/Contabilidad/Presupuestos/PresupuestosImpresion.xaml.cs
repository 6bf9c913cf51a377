/*
 * Popup that requests the budget verification report. The constructor wires the toolbar's print
 * and exit buttons, the lookup searches on the filter boxes, and keyboard navigation for the
 * accounts filter. The first Loaded shows the toolbar buttons, names the report, fills the content
 * combo, binds default values and fixes the content to id 1. Print runs MetodoImprimir, which
 * builds a WHERE clause from the company, branch and account filters and posts the Base64-encoded
 * JSON parameters. It opens the report viewer on the server's answer, and _imprimiendo blocks
 * overlapping requests.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Contabilidad.Presupuestos
{
	public partial class PresupuestosImpresion : Popup
	{
		#region Constructor
		public PresupuestosImpresion(Principal principal, PaginaBase paginaBase = null)
		{
			// Set before InitializeComponent and read later by CargarUltimoTeclado when the popup
			// loads.
			_nombreArchivoUltimosTecleados = "contabilidad_presupuestos_asignacion.txt";
			InitializeComponent();

			_loaded = false;
			_principal = principal;
			_paginaBase = paginaBase;

			this.Loaded += new RoutedEventHandler(PresupuestosImpresion_Loaded);

			bbpresupuestos.btnImprimir_onClick += (s, a) => { MetodoImprimir(); };
			bbpresupuestos.btnSalir_onClick += (s, a) => { this.Close(); };

			// The year and month boxes search on "Anio" and "Mes" instead of the default "Clave"
			// property.
			AsignarF2(txtFiltroEmpresa, typeof(Empresa));
			AsignarF2(txtFiltroSucursal, typeof(Sucursal));
			AsignarF2(txtFiltroAnio, typeof(PresupuestoContabilidad), "Anio");
			AsignarF2(txtFiltroMes, typeof(PresupuestoContabilidadDetalle), "Mes");

			txtNombreReporte.OnControlAdelante += (s, a) => { txtFiltroEmpresa.Focus(); };

			// Accounts are limited to the last level and to the connected company and branch.
			// ControlAnterior/ControlSiguiente place this box between year and month, and moving
			// forward sends focus to month.
			txtFiltroCuentas.TipoNivel = enumTipoNivel.Ultimo;
			txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
			txtFiltroCuentas.IdSucursal = _principal.DatosConexion.idSucursal;
			txtFiltroCuentas.ControlAnterior = txtFiltroAnio;
			txtFiltroCuentas.ControlSiguiente = txtFiltroMes;
			txtFiltroCuentas.AntesControlAdelante += (s, a) => { txtFiltroMes.Focus(); };

			// When an owning page was passed, focus returns to it after the popup closes.
			this.Closed += (s, a) => { if (_paginaBase != null) { _paginaBase.Focus(); } };
		}

		void PresupuestosImpresion_Loaded(object sender, RoutedEventArgs e)
		{
			// Loaded may fire more than once. AgregarItemCombo appends, so without this guard the
			// three content items would be added again.
			if (!_loaded)
			{
				bbpresupuestos.MostrarBoton(enumTipoBoton.Guardar, false);
				bbpresupuestos.MostrarBoton(enumTipoBoton.Imprimir, true);
				bbpresupuestos.MostrarBoton(enumTipoBoton.Salir, true);

				txtNombreReporte.Text = "PRESUPUESTOS";
				txtNombreReporte.Foco(1000);

				cargarCombos();

				CargarUltimoTeclado();

				// Id 1 is "Saldo Original"; the combo is then disabled, so the report is always
				// requested with that content.
				cboContenido.SelectedId = 1;
				cboContenido.Habilitar = false;

				_loaded = true;

				if (_paginaBase != null)
				{
	                _paginaBase.AyudaPagina = "Ayuda08-21-3Contabilidad-VerificadorPresupuestos.htm";
				}
			}
		}
		#endregion

		#region Propiedad

		public Principal Principal { get { return _principal; } set { _principal = value; } }

		#endregion

		#region Métodos

		/// <summary>
		/// Each call creates its own search service. The key handler passes the entity type and
		/// propiedad, which defaults to "Clave", to FiltrarBusqueda.
		/// </summary>
		void AsignarF2(CajaTexto txt, Type tipoEntidad, string propiedad = "Clave")
		{
			var sbg = new ServiciosBusquedaGenerica();
			txt.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, tipoEntidad, txt, true, null, propiedad); };
		}

		/// <summary>
		/// Builds join and where strings from five filter controls (including year and month) and
		/// records catalog print parameters titled "PRESUPUESTO"/"PRESUPUESTOS".
		/// </summary>
		void Imprimir()
		{
			string sStrWhere = string.Empty;
			string sStrJoin = string.Empty;

			IList<object> ctrls = new List<object>();
			ctrls.Add(txtFiltroEmpresa);
			ctrls.Add(txtFiltroSucursal);
			ctrls.Add(txtFiltroAnio);
			ctrls.Add(txtFiltroCuentas);
			ctrls.Add(txtFiltroMes);

			var pcd = new PresupuestoContabilidadDetalle();

			var srvc = new ServiciosImpresionGenerica();
			srvc.ObtenerFiltros(out sStrJoin, out sStrWhere, "PresupuestoContabilidadDetalle", cboContenido.Text,"Numérico", ctrls);
			srvc.GrabarParametrosCatalago(sStrJoin, sStrWhere, txtNombreReporte.Text, cboContenido.Text, "PresupuestoContabilidadDetalle",
				"PRESUPUESTO", "PRESUPUESTOS", 1, 3);
		}

		void MetodoImprimir()
		{
			// Continues only when no request is pending and the controls inside the busy container
			// pass validation.
			if (!_imprimiendo && Tools.ValidarControles(busy_impresion_asignacion_presupuesto))
			{
				_imprimiendo = true;
				string sWhere = "";
				string sJoin = "";

				IList<object> ctrls = new List<object>();
				ctrls.Add(txtFiltroEmpresa);
				ctrls.Add(txtFiltroSucursal);
				ctrls.Add(txtFiltroCuentas);

				var srvc = new ServiciosImpresionGenerica();
				// Only the company, branch and account filters feed the clause, and "pcd" is
				// passed as the table prefix; only sWhere is sent on.
				srvc.ObtenerFiltros(out sWhere, out sJoin, "PresupuestoContabilidadDetalle", "", "", ctrls, true, "pcd");

				var impresion = new rptVerificadorPresupuestosUI();
				impresion.Contenido = cboContenido.SelectedId;
				impresion.StrWhere = sWhere;
				impresion.SoloUnMes = false;

				busy_impresion_asignacion_presupuesto.IsBusy = true;

				AjaxRequest rq = new AjaxRequest();
				rq.Uri = "Contabilidad/ObtenerVerificadorPresupuestos";
				// The report object is serialized to JSON and then Base64-encoded under
				// "objParametros".
				rq.Params = new Dictionary<string, object> { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(impresion)) } };
				// Clearing the flag on error lets the user try printing again.
				rq.AjaxResponseError += (s, a) => { _imprimiendo = false; };
				rq.AjaxResponse += (s, a) =>
				{
					_imprimiendo = false;
					busy_impresion_asignacion_presupuesto.IsBusy = false;
					// The viewer is opened only after the server answers, once the flag and the
					// busy indicator are cleared.
					Tools.AbrirVisualizadorReporte(true);
				};
				rq.Request();
			}
		}

		#endregion

		#region Métodos Apoyo

		void CargarUltimoTeclado()
		{
			var texto = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
			// The form is bound to a wv built from the fixed values 1, 1 and "PRESUPUESTOS".
			wv<int, int, string> wv = new wv<int, int, string>(1, 1, "PRESUPUESTOS");
			LayoutRoot_Fuente.DataContext = wv;
		}

		void cargarCombos()
		{
			AgregarItemCombo(cboContenido, 1, "Saldo Original");
			AgregarItemCombo(cboContenido, 2, "Importe Reclasificado");
			AgregarItemCombo(cboContenido, 3, "Saldo Reclasificado");			
		}

		void AgregarItemCombo(ComboText cbo, int id, string nombre)
		{
			// The list is created on the first item, so later calls can cast ItemsSource and
			// append to it.
			if (cbo.ItemsSource == null) { cbo.ItemsSource = new ListaConsultaGenerica(); }
			((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, ClaveNombre = nombre });
		}
		#endregion

		#region Objetos controles declaro para atender el codebehind

		/// <summary>
		/// Set at the end of the first Loaded and checked on later ones.
		/// </summary>
		private bool _loaded;
		/// <summary>
		/// True from the start of a print request until its response or error.
		/// </summary>
		private bool _imprimiendo;
		private PaginaBase _paginaBase;
		private String _nombreArchivoUltimosTecleados;
		private Principal _principal;
		#endregion
	}
}
