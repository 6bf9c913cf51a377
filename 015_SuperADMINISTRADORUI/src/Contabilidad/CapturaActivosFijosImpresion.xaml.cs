/*
 * Collects filter and layout choices for a fixed-asset report in a popup and hands them to the
 * generic print service. The constructor wires the asset filter and the acquisition-date range.
 * Loaded sets up the button bar, the combo boxes and the company filter. MetodoImprimir reads the
 * controls at the moment it runs, and it runs either from the button bar or when the user moves
 * forward out of the asset filter.
 */
#region ref
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Catalagos;
#endregion
namespace SuperADMINISTRADOR.UI.Contabilidad
{
	public partial class CapturaActivosFijosImpresion : Popup
	{
		private Home.Principal _principal;
		private int _claveEmpresa;
		public CapturaActivosFijosImpresion(Home.Principal principal, int claveEmpresa)
		{
			InitializeComponent();
			_principal = principal;
			_claveEmpresa = claveEmpresa;
			Loaded += new RoutedEventHandler(CapturaActivosFijosImpresion_Loaded);
			txtFiltroActivoFijo.TipoNivel = enumTipoNivel.ActivoFijo;
			txtFiltroActivoFijo.IdEmpresa = _principal.DatosConexion.idEmpresa;
			txtFiltroActivoFijo.IdSucursal = _principal.DatosConexion.idSucursal;
			txtFiltroActivoFijo.ControlSiguiente = txtNombreReporte;
			// Moving forward from the asset filter starts printing directly instead of waiting for
			// a button press.
			txtFiltroActivoFijo.AntesControlAdelante += new EventHandler(delegate(object s,EventArgs a){ MetodoImprimir(); });
			txtFechaAdquisicion.FechaSeleccionada += new EventHandler(delegate(object s,EventArgs a){
				// A chosen start date enables the end date and seeds it with the same value, so
				// the range starts as a single day; clearing the start date empties and disables
				// the end date.
				if(txtFechaAdquisicion.Fecha != null) {
					txtFechaAdquisicion2.IsEnabled = true;
					txtFechaAdquisicion2.Fecha = txtFechaAdquisicion.Fecha;
					Tools.TimerUnaSolaVez(10,new EventHandler(delegate (object ss, EventArgs aa) {
						txtFechaAdquisicion2.Foco(0);
						txtFechaAdquisicion.CancelarNavegacion = false;
					}));
					// This is set right away and cleared only in the timer callback, so it stays
					// true just for the short interval before focus moves to the end date.
					txtFechaAdquisicion.CancelarNavegacion = true;
				} else { txtFechaAdquisicion2.Fecha = null; txtFechaAdquisicion2.IsEnabled = false; }
			});
		}
		void CapturaActivosFijosImpresion_Loaded(object sender, RoutedEventArgs e) {
			bbActivosFijos.MostrarBoton(enumTipoBoton.Imprimir,false);
			bbActivosFijos.MostrarBoton(enumTipoBoton.Excel,   true);
			bbActivosFijos.MostrarBoton(enumTipoBoton.Word,    true);
			bbActivosFijos.MostrarBoton(enumTipoBoton.Salir,   true);
			bbActivosFijos.btnSalir_onClick   += new EventHandler(delegate(object s, EventArgs a) { this.Close(); });
			bbActivosFijos.btnImprimir_onClick += new EventHandler(delegate(object s, EventArgs a) { MetodoImprimir(); });
			cargarCombos();
			txtFiltroEmpresa.Text = _claveEmpresa.ToString();
		}
		private void MetodoImprimir() {
			string sFiltros = string.Empty,filtrosEncabezado = "", tablaReporte = "ActivoFijo";
			IList<object> l;
			l = new List<object>();
			// Only these five controls feed the filter string; the report name, ordering, report
			// type and checkbox are passed separately below.
			l.Add(txtFiltroEmpresa);l.Add(txtFiltroSucursal);l.Add(txtFechaAdquisicion);l.Add(txtFechaAdquisicion2);l.Add(txtFiltroActivoFijo);
			ActivoFijo activoFijo = new ActivoFijo();
			ViewModels.ServiciosImpresionGenerica sir = new ViewModels.ServiciosImpresionGenerica();
			sir.ObtenerFiltros(out sFiltros, out filtrosEncabezado, tablaReporte, "Completo", cboOrdenPor.Text, l, false, "ent", "", false, 0, "", false, false, false);
			// Strips the table segment from qualified names, so "ent.ActivoFijo.X" becomes
			// "ent.X".
			sFiltros = sFiltros.Replace("ent.ActivoFijo.", "ent.");
			// The report type id and the checkbox, mapped to 1 when checked and 0 otherwise,
			// follow the fixed report labels.
			sir.GrabarParametrosCatalago(sFiltros, filtrosEncabezado, txtNombreReporte.Text, "Completo", tablaReporte, "Activo Fijo", "Activos Fijos",
				1, 3, "", cboTipoReporte.SelectedId, chkNivelMayor.IsChecked ? 1 : 0, 0, null);
		}
		private void cargarCombos() {
			AgregarItemCombo(cboTipoReporte, 1, "Clave y Nombre");
			AgregarItemCombo(cboTipoReporte, 2, "Información Adicional");
			// The default selection is applied after a 100 ms delay rather than immediately after
			// the items are added.
			Tools.TimerUnaSolaVez(100, new EventHandler(delegate(object s, EventArgs a) { cboTipoReporte.SelectedId = 1; }));
			AgregarItemCombo(cboOrdenPor, 1, "Numérico");
			AgregarItemCombo(cboOrdenPor, 2, "Alfabético");
			Tools.TimerUnaSolaVez(100, new EventHandler(delegate(object s, EventArgs a) { cboOrdenPor.SelectedId = 1; }));
		}
		private void AgregarItemCombo(ComboText cbo, int id, string nombre) {
			// The item list is created on the first insertion, so each combo gets its own list.
			if (cbo.ItemsSource == null) { cbo.ItemsSource = new ListaConsultaGenerica(); }
			(cbo.ItemsSource as ListaConsultaGenerica).Add(new ConsultaGenerica() { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
		}
	}
}
