/*
 * Totals the sub-rubro group footer of an annual income statement by filtering detail rows to the
 * current group's keys and handing them to SumarAgrupado.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using VelleLio.Base;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultadosAnual : ActiveReport
    {
		private void gfSubRubro_Format(object sender, EventArgs e)
        {
            // A null DataSource skips the totalling entirely.
            var detalles = (List<dynamic>)this.DataSource;
            if (detalles != null){
                // With _esEmpSuc set, rows must also match the current sucursal and empresa, so
                // totals stay per branch and company.
                if (_esEmpSuc)
                {
                    this.SumarAgrupado("txtSubRubroImporte", gfSubRubro, detalles.Where(f => (f.SubRubroId == Convert.ToInt32(this.txtSubRubroId.Value)) && (f.RubroId == Convert.ToInt32(this.txtRubroId.Value)) && (f.SucursalId == Convert.ToInt32(this.txtSucursalId.Value)) && (f.EmpresaId == Convert.ToInt32(this.txtEmpresaId.Value))).ToList(), tipoRubroEstadoResultado.SubRubro);
                }else{
                    // Otherwise, rows match only sub-rubro and rubro.
                    this.SumarAgrupado("txtSubRubroImporte", gfSubRubro, detalles.Where(f => (f.SubRubroId == Convert.ToInt32(this.txtSubRubroId.Value)) && (f.RubroId == Convert.ToInt32(this.txtRubroId.Value))).ToList(), tipoRubroEstadoResultado.SubRubro);
                }
            }
        }
    }
}
