/*
 * Shows the company group footer only when the current company's rows, matching the current
 * entry-flag value, span more than one distinct branch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptListadoTraspasos : DataDynamics.ActiveReports.ActiveReport
	{
		private void gfEmpresa_Format(object sender, EventArgs e)
		{
		// The cast throws if DataSource is not a List<dynamic>.
		var reportData = (System.Collections.Generic.List<dynamic>) DataSource;
        var cuantos = 0;
		// Ordering 2 matches on the transfer-side company and branch fields, while other orderings
		// use EmpresaId and SucursalId.
		if (_parametros.OrdenadoPor == 2)
			{
                var cuantosArray = reportData.Where(c => Convert.ToBoolean(c.SeHizoEntradaMercanciaTraspaso)==Convert.ToBoolean(txtSeHizoEntradaMercanciaTraspasoValue.Value) && c.EmpresaIdTraspaso==Convert.ToInt32(txtEmpresaIdTraspaso.Value)).Select(c => c.SucursalIdTraspaso).Distinct();
                cuantos = cuantosArray.Count();
			}else{
			    var cuantosArray = reportData.Where(c => Convert.ToBoolean(c.SeHizoEntradaMercanciaTraspaso)==Convert.ToBoolean(txtSeHizoEntradaMercanciaTraspasoValue.Value) && c.EmpresaId==Convert.ToInt32(txtEmpresaId.Value)).Select(c => c.SucursalId).Distinct();
			    cuantos = cuantosArray.Count();
            }
				
            // Example: branches 3, 3 and 5 give cuantos 2, so the footer shows; one branch or no
            // rows hide it.
            if (cuantos>1){
                gfEmpresa.Visible = true;
            }else{
                gfEmpresa.Visible = false;
            }
			
		}
	}
}
