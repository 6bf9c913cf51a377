/*
 * Totals amounts for each detail row of an annual balance report. Each time the detail section is
 * formatted, it picks the data-source rows whose account hierarchy ids match the row being
 * printed, and passes them to SumarAgrupado for "txtImporte".
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Configuration;
using DataDynamics.ActiveReports.Export.Pdf;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptBalanceAnual : DataDynamics.ActiveReports.ActiveReport {

		#region Methods 

		private void detail_Format(object sender, System.EventArgs e) {
			if (this.DataSource != null) {
				// The data source must be a List<dynamic>; any other non-null type makes this cast
				// throw.
				List<dynamic> data = (List<dynamic>)this.DataSource;
                // When _esEmpSuc is set, rows must also match the current company and branch.
                if (_esEmpSuc) {
                    SumarAgrupado("txtImporte", detail, data.Where(f => Convert.ToInt32(f.CuentaContableId) == Convert.ToInt32(txtCuentaContableId.Value) &&
                        Convert.ToInt32(f.SubSubRubroId) == Convert.ToInt32(txtSubSubRubroId.Value) && Convert.ToInt32(f.SubRubroId) == Convert.ToInt32(txtSubRubroId.Value) &&
                        Convert.ToInt32(f.RubroId) == Convert.ToInt32(txtRubroId.Value) && Convert.ToInt32(f.SucursalId) == Convert.ToInt32(txtSucursalId.Value) &&
                        Convert.ToInt32(f.EmpresaId) == Convert.ToInt32(txtEmpresaId.Value)).ToList());
                } else {
                    // Without _esEmpSuc, rows from every company and branch with the same four ids
                    // are grouped together.
                    SumarAgrupado("txtImporte", detail, data.Where(f => Convert.ToInt32(f.CuentaContableId) == Convert.ToInt32(txtCuentaContableId.Value) &&
                        Convert.ToInt32(f.SubSubRubroId) == Convert.ToInt32(txtSubSubRubroId.Value) && Convert.ToInt32(f.SubRubroId) == Convert.ToInt32(txtSubRubroId.Value) &&
                        Convert.ToInt32(f.RubroId) == Convert.ToInt32(txtRubroId.Value)).ToList());
                }
			}
		}

		#endregion

	}
}
