/*
 * Handles the formatting of the gfSubSubRubro section by selecting the data source rows that match
 * the sub-sub-rubro currently held in the report's text boxes and passing them to SumarAgrupado
 * for the txtSubSubRubroImporte box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptEstadoResultadosAnual : ActiveReport {
        private void gfSubSubRubro_Format(object sender, EventArgs e) {
            // A null DataSource stays null here, but any other non-list type makes this cast
            // throw.
            List<dynamic> lstTotales = (List<dynamic>)DataSource;

            if (lstTotales != null) {
                // When _esEmpSuc is set, rows must also match the current branch and company.
                if (_esEmpSuc) {
                    // Each text box value is converted again for every row, and a null value
                    // converts to 0.
                    SumarAgrupado("txtSubSubRubroImporte", gfSubSubRubro, lstTotales.Where(f => f.SubSubRubroId == Convert.ToInt32(txtSubSubRubroId.Value) && f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value)
                        && f.RubroId == Convert.ToInt32(txtRubroId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList(), tipoRubroEstadoResultado.SubSubRubro);
                }
                else {
                    SumarAgrupado("txtSubSubRubroImporte", gfSubSubRubro, lstTotales.Where(f => f.SubSubRubroId == Convert.ToInt32(txtSubSubRubroId.Value) && f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value)
                    && f.RubroId == Convert.ToInt32(txtRubroId.Value)).ToList(), tipoRubroEstadoResultado.SubSubRubro);
                }
            }
        }
    }
}
