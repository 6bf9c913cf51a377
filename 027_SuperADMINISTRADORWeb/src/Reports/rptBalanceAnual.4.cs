/*
 * Totals the sub-sub-rubro group footer of the annual balance report by picking the data-source
 * rows that belong to the group being printed and passing them to SumarAgrupado with the footer
 * section.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using System.Web.UI.WebControls;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptBalanceAnual.
    /// </summary>
    public partial class rptBalanceAnual : DataDynamics.ActiveReports.ActiveReport
    {

        /// <summary>
        /// Runs as the footer is formatted, when the id text boxes still hold the current group's
        /// values.
        /// </summary>
        private void gfSubSubRubro_Format(object sender, EventArgs e)
        {
            List<dynamic> data;

            // The direct cast throws if DataSource holds anything other than a List<dynamic>.
            data = (List<dynamic>)this.DataSource;

            if (data != null)
            {
                // With _esEmpSuc set, rows must also match the current branch and company, so
                // equal rubro ids under different companies are summed apart.
                if (this._esEmpSuc)
                {
                    this.SumarAgrupado("txtSubSubRubroImporte", this.gfSubSubRubro, data.Where(f => f.SubSubRubroId == Convert.ToInt32(this.txtSubSubRubroId.Value) && f.SubRubroId == Convert.ToInt32(this.txtSubRubroId.Value) && f.RubroId == Convert.ToInt32(this.txtRubroId.Value) && f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(this.txtEmpresaId.Value)).ToList());    
                }
                else
                {
                    // Without the flag only the three rubro levels are matched.
                    this.SumarAgrupado("txtSubSubRubroImporte", this.gfSubSubRubro, data.Where(f => f.SubSubRubroId == Convert.ToInt32(this.txtSubSubRubroId.Value) && f.SubRubroId == Convert.ToInt32(this.txtSubRubroId.Value) && f.RubroId == Convert.ToInt32(this.txtRubroId.Value)).ToList());
                }
                
            }
        }
    }
}
