/*
 * Lays out a report that groups rows, optionally by company and branch, and controls when those
 * group headers show and start a new page. The constructor stores the company name and the
 * parameters, then uses `Orden` to switch company and branch grouping on or off. It also shows the
 * page footer only when footer text is given. The two `Format` handlers then run per group while
 * the report renders, reading that stored state.
 */
using System;
using SuperADMINISTRADOR.Validation;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;


namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptEstadoResultadosPresupuestos : ActiveReport {
	/// <summary>
	/// Compared with the company name in each company group header; a header whose name matches it
	/// is hidden.
	/// </summary>
	string _nombreEmpresa;
	SuperADMINISTRADOR.Core.rptBalanceUI _parametros;
	bool _saltoSubRubro = false;
    	decimal _totalVentas = 0, _totalVentasActual = 0;
	bool _esEmpresaSucursal;
	decimal SARubro=0, SASubRubro=0, SASubSubRubro=0;
	decimal SAARubro=0, SAASubRubro=0, SAASubSubRubro=0;
	decimal SAPRubro = 0, SAPSubRubro = 0, SAPSubSubRubro = 0,
		SAPARubro = 0, SAPASubRubro = 0, SAPASubSubRubro = 0;

	bool _hayDetalle = false;

	DataDynamics.ActiveReports.Detail detail;
	DataDynamics.ActiveReports.GroupHeader groupHeader1, ghRubro, ghSubRubro, ghSubSubRubro, ghEmpresa, ghSucursal;
	DataDynamics.ActiveReports.GroupFooter groupFooter1, gfRubro, gfSubRubro, gfSubSubRubro, gfEmpresa, gfSucursal;
	DataDynamics.ActiveReports.ReportHeader reportHeader1;
	DataDynamics.ActiveReports.ReportFooter reportFooter1;
	DataDynamics.ActiveReports.RichTextBox rbPiePagina;

	DataDynamics.ActiveReports.TextBox txtMesPeriodo, txtRubroNombre, txtSubRubroNombre, txtSubSubSubRubroNombre,
		txtCuentaContableNombre, txtImporte, textBox4, textBox6, txtImporteActual, textBox1,
		txtTotalSubSubRubro, txtTotalActualSubSubRubro, textBox8,
		textBox11, txtTotalRubro, txtTotalActualRubro, txtResultadoActualImporte, txtResultadoImporte, textBox16,
		txtTotalSubSubRubroValue, txtTotalActualSubSubRubroValue, txtImporteValue, txtImporteActualValue,
		txtTotalSubRubroValue, txtTotalActualSubRubroValue, txtTotalRubroValue, txtTotalActualRubroValue,
		txtRubroId, txtSubRubroId, txtSubSubRubroId,
		textBox21, textBox25, textBox18, textBox24, textBox19, textBox23, textBox20, textBox22,
		txtPorcentaje, txtPorcentajeActual, textBox30,
		txtRubroPorcentaje, txtRubroPorcentajeActual, txtSubRubroPorcentaje, txtSubRubroPorcentajeActual,
		txtSubSubRubroPorcentaje, txtSubSubRubroPorcentajeActual, txtTotalPorcentaje, txtTotalPorcentajeActual,
		txtEmpresaNombre, textBox2, txtEmpresaId, textBox7, txtSucursalNombre, textBox13, txtSucursalId,
		textBox9, textBox12, txtMesActual, textBox5, textBox10, textBox14, textBox15,
		txtTotalSubSubRubroPresupuesto, txtTotalSubSubRubroVariacion,
		txtTotalActualSubSubRubroPresupuesto, txtTotalActualSubSubRubroVariacion,
		txtImportePresupuesto, txtImporteVariacion, txtImporteActualPresupuesto, txtImporteActualVariacion,
		txtTotalActualRubroVariacion, txtTotalRubroPresupuesto, txtTotalRubroVariacion, txtTotalActualRubroPresupuesto,
		txtTotalSubRubroPresupuesto, txtTotalSubRubroVariacion, txtTotalActualSubRubroPresupuesto, txtTotalActualSubRubroVariacion,
		txtResultadoActualImportePresupuesto, txtResultadoActualImporteVariacion,
		txtResultadoImportePresupuesto, txtResultadoImporteVariacion,
		txtImporteValuePresupuesto, txtImporteActualValuePresupuesto,
		textBox3, textBox28, textBox29, textBox31;

	DataDynamics.ActiveReports.Line lr001, lr002, lr003, lr004, lr005, lr006, lr007, lr008, lr009, lr010,
		lr011, lr012, lr013, lr014, lr015, lr016,
		lr101, lr102, lr103, lr104, lr105, lr106, lr107, lr108,
		lsr001, lsr002, lsr003, lsr004, lsr005, lsr006, lsr007, lsr008, lsr009, lsr010,
		lsr011, lsr012, lsr013, lsr014, lsr015, lsr016,
		lsr101, lsr102, lsr103, lsr104, lsr105, lsr106, lsr107, lsr108,
		lssr001, lssr002, lssr003, lssr004, lssr005, lssr006, lssr007, lssr008, lssr009, lssr010,
		lssr011, lssr012, lssr013, lssr014, lssr015, lssr016,
		lssr101, lssr102, lssr103, lssr104, lssr105, lssr106, lssr107, lssr108,
		lre001, lre002, lre003, lre004, lre005, lre006, lre007, lre008,
		lre101, lre102, lre103, lre104, lre105, lre106, lre107, lre108;

	public rptEstadoResultadosPresupuestos(string nombreEmpresa, SuperADMINISTRADOR.Core.rptBalanceUI parametros) {
 	    InitializeComponent();
	    _nombreEmpresa = nombreEmpresa;
	    _parametros = parametros;
	    // Only `Orden` equal to 1 enables company and branch grouping; any other value hides both
	    // header/footer pairs and clears their `DataField`.
	    _esEmpresaSucursal = parametros.Orden == 1;

	    _saltoSubRubro = false;
	    _totalVentas = 0;
	    _totalVentasActual = 0;

	    SARubro = 0;
	    SASubRubro = 0;
	    SASubSubRubro = 0;

	    ghEmpresa.Visible = _esEmpresaSucursal;
	    gfEmpresa.Visible = _esEmpresaSucursal;
	    // An empty `DataField` leaves the group with no field to break on, so the hidden header
	    // does not split the data.
	    ghEmpresa.DataField = _esEmpresaSucursal ? "EmpresaId" : "";

	    ghSucursal.Visible = _esEmpresaSucursal;
	    gfSucursal.Visible = _esEmpresaSucursal;
	    ghSucursal.DataField = _esEmpresaSucursal ? "SucursalId" : "";

	    // A null or empty `PiePagina` hides the footer; any text shows it.
	    reportFooter1.Visible = !string.IsNullOrEmpty(_parametros.PiePagina);

	    // Runs after `InitializeComponent` and the settings above, since those controls are used
	    // here.
	    MostrarOcultarColumnas();
	    ocultarNoComparativo();
	}

	private void ghEmpresa_Format(object sender, EventArgs e) {
		// Casting `DataSource` to `List<object>` throws `InvalidCastException` if it holds another
		// collection type; a null or empty list skips all header logic.
		if (((List<object>)this.DataSource) != null) {
		if (((List<object>)this.DataSource).Count > 0) {
			// Even with grouping on, the header is hidden when the bound company name equals
			// `_nombreEmpresa`. For example, with both set to the same text, `Visible` becomes
			// false. `Value.ToString()` throws if `Value` is null.
			ghEmpresa.Visible = _esEmpresaSucursal && txtEmpresaNombre.Value.ToString() != _nombreEmpresa;
			if (ghEmpresa.Visible) {
				// `NewPage.Before` is only ever set here, never cleared, so once a visible header
				// triggers a break, the setting stays on that section.
				if (_parametros.SaltoEmpresa) {
					ghEmpresa.NewPage = NewPage.Before;
				}
			}
		}
		}
	}

	private void ghSucursal_Format(object sender, EventArgs e) {
		if (((List<object>)this.DataSource) != null) {
		if (((List<object>)this.DataSource).Count > 0) {
			// Unlike the company header, branch visibility is not recomputed per group; it keeps
			// the value set in the constructor.
			if (ghSucursal.Visible) {
				// Each branch group starts on a new page only when `SaltoSucursal` is true and
				// grouping is on.
				if (_parametros.SaltoSucursal) {
					ghSucursal.NewPage = NewPage.Before;
				}
			}
		}
		}
	}
    }
}
