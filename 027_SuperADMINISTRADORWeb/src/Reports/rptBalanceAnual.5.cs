/*
 * Formats the sub-rubro group footer of the annual balance report by selecting the data rows that
 * match the current group's IDs and passing them to SumarAgrupado.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptBalanceAnual : DataDynamics.ActiveReports.ActiveReport
	{
        private void gfSubRubro_Format(object sender, System.EventArgs e)
        {
            List<object> dt = (List<object>)this.DataSource;

            // With no data source, nothing is summed and the footer keeps its current values.
            if (dt != null)
            {
                // When _esEmpSuc is set, rows must also match the company and branch IDs, so the
                // same sub-rubro is totalled separately for each branch.
                if (_esEmpSuc)
                {
                    // The current group IDs come from the hidden text boxes, converted with
                    // Convert.ToInt32.
                    SumarAgrupado("txtSubRubroImporte", gfSubRubro, dt.Where(f => ((dynamic)f).SubRubroId == Convert.ToInt32(txtSubRubroId.Value) && ((dynamic)f).RubroId == Convert.ToInt32(txtRubroId.Value) && ((dynamic)f).SucursalId == Convert.ToInt32(txtSucursalId.Value) && ((dynamic)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList());
                }
                else
                {
                    SumarAgrupado("txtSubRubroImporte", gfSubRubro, dt.Where(f => ((dynamic)f).SubRubroId == Convert.ToInt32(txtSubRubroId.Value) && ((dynamic)f).RubroId == Convert.ToInt32(txtRubroId.Value)).ToList());
                }
            }
        }
    }
}
