/*
 * Formats the company group footer of the daily ticket report: it labels the company total and,
 * under ordering 1, shows the footer only when that company has more than one branch.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Linq;
using SuperADMINISTRADOR.Core;
using System.Data;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioTiques : DataDynamics.ActiveReports.ActiveReport
    {
        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            List<dynamic> datasource = (List<dynamic>)DataSource;
            if(datasource!=null)
            {
                (txtEtiquetaTotalEmpresa.Value) = "Total " + txtEmpresaNombre.Text+":";
                if (_parametros.Orden == 1)
                {
                    // Counts the distinct SucursalId values among rows whose EmpresaId equals the
                    // parsed txtEmpresaId text; for example, branches 3, 3 and 7 give 2, so the
                    // footer stays visible.
                    int cantRows = datasource.Where(c => c.EmpresaId == Convert.ToInt32(txtEmpresaId.Text)).Select(c => c.SucursalId).Distinct().Count();
                    if (cantRows > 1)
                    {
                        gfEmpresa.Visible = true;
                    }
                    else
                    {
                        gfEmpresa.Visible = false;
                    }
                }
            }
            
        }
    }
}
