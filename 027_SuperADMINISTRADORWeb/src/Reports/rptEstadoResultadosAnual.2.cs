/*
 * Formats each detail row of an ActiveReports annual report by selecting the data-source rows
 * whose keys match the ids in the row's text boxes and handing them to SumarAgrupado for the
 * "txtImporte" field. Matching adds branch and company keys when _esEmpSuc is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Timers;

using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using Spring.Context;
using Spring.Context.Support;

using SuperADMINISTRADOR.Retenciones;



namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultadosAnual : ActiveReport
    {
                
        private void detail_Format(object sender, EventArgs e)
        {
            // The direct cast throws if DataSource is anything other than a List<object>. Rows are
            // read through dynamic, so a row without one of the id properties fails at run time.
            var listaOriginal = (List<object>)DataSource;

            if (listaOriginal != null)
            {
                // Includes the branch and company ids in the match, so rows with the same account
                // but a different branch or company are excluded.
                if (_esEmpSuc)
                {
                    // Convert.ToInt32 turns a null text-box value into 0, which then matches rows
                    // whose id is 0.
                    SumarAgrupado("txtImporte", detail, listaOriginal.Where(f => ((dynamic)f).CuentaContableId == Convert.ToInt32(txtCuentaContableId.Value)
                        && ((dynamic)f).SubSubRubroId == Convert.ToInt32(txtSubSubRubroId.Value)
                        && ((dynamic)f).SubRubroId == Convert.ToInt32(txtSubRubroId.Value)
                        && ((dynamic)f).RubroId == Convert.ToInt32(txtRubroId.Value)
                        && ((dynamic)f).SucursalId == Convert.ToInt32(txtSucursalId.Value)
                        && ((dynamic)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList(), tipoRubroEstadoResultado.Detalle);
                }
                else
                {
                    // Without _esEmpSuc, rows for the same account, rubro, sub-rubro and
                    // sub-sub-rubro are selected together whatever their branch or company.
                    SumarAgrupado("txtImporte", detail, listaOriginal.Where(f => ((dynamic)f).CuentaContableId == Convert.ToInt32(txtCuentaContableId.Value)
                        && ((dynamic)f).SubSubRubroId == Convert.ToInt32(txtSubSubRubroId.Value)
                        && ((dynamic)f).SubRubroId == Convert.ToInt32(txtSubRubroId.Value)
                        && ((dynamic)f).RubroId == Convert.ToInt32(txtRubroId.Value)
                        ).ToList(), tipoRubroEstadoResultado.Detalle);
                }
            }           
        }

        
    }
}
