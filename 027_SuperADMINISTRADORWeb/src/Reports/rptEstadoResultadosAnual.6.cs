/*
 * Computes group-footer totals for an annual income statement report: as the rubro or sucursal
 * footer formats, it filters the report's data source to the current group's rows and passes them
 * to SumarAgrupado with the matching group kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Web.Controllers;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultadosAnual : DataDynamics.ActiveReports.ActiveReport
    {
        private void gfRubro_Format(object sender, EventArgs e)
        {
            // A null source skips the totals, but a source that is not a List<object> makes this
            // cast throw.
            var dataFuente = (List<object>)DataSource;
            if (dataFuente != null)
            {
                // With _esEmpSuc set, rubro rows must also match the current sucursal and empresa,
                // so each rubro total stays within its company-branch group.
                if (_esEmpSuc)
                {
                    this.SumarAgrupado("txtRubroImporte", gfRubro, dataFuente.Where(f => ((dynamic)f).RubroId == Convert.ToInt32(txtRubroId.Value) && ((dynamic)f).SucursalId == Convert.ToInt32(txtSucursalId.Value) && ((dynamic)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList(), tipoRubroEstadoResultado.Rubro);
                }
                else
                {
                    this.SumarAgrupado("txtRubroImporte", gfRubro, dataFuente.Where(f => ((dynamic)f).RubroId == Convert.ToInt32(txtRubroId.Value)).ToList(), tipoRubroEstadoResultado.Rubro);
                }
            }
        }

        private void gfSucursal_Format(object sender, EventArgs e)
        {
            var dataFuente = (List<object>)DataSource;
            if (dataFuente != null)
            {
                // Elements are read through dynamic, so each must expose SucursalId and EmpresaId
                // comparable with an int.
                this.SumarAgrupado("txtSucursalImporte", gfSucursal, dataFuente.Where(f => ((dynamic)f).SucursalId == Convert.ToInt32(txtSucursalId.Value) && ((dynamic)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList(), tipoRubroEstadoResultado.Sucursal);
            }
        }
    }
}
