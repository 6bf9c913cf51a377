/*
 * Builds an annual balance report: the constructor stores the company name and parameters, then
 * shows and binds the company and branch groups only when Orden is 1. The Format handlers hide
 * each account-level group header and footer whose id is not positive.
 */
#pragma warning disable 1591

using System;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptBalanceAnual : DataDynamics.ActiveReports.ActiveReport
    {
        public rptBalanceAnual(string nombreEmpresa, rptBalanceUI parametros)
        {
            // This call is required by the Designer.
            InitializeComponent();

            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            _count = 0;

            // With any Orden other than 1, both groups are hidden and get an empty DataField.
            _esEmpSuc = _parametros.Orden == 1;
            ghEmpresa.Visible = _esEmpSuc;
            gfEmpresa.Visible = _esEmpSuc;
            ghEmpresa.DataField = _esEmpSuc ? "EmpresaId" : "";
            ghSucursal.Visible = _esEmpSuc;
            gfSucursal.Visible = _esEmpSuc;
            ghSucursal.DataField = _esEmpSuc ? "SucursalId" : "";
        }

        private void ghRubro_Format(object sender, EventArgs e)
        {
            // _count is set to zero only in the constructor, so the header shows for the first
            // three formats (counts 0–2) and the footer for the first two.
            ghRubro.Visible = _count <= 2 && Convert.ToInt32(txtRubroId.Value) > 0;
            gfRubro.Visible = _count <= 1 && Convert.ToInt32(txtRubroId.Value) > 0;
            _count += 1;
        }

        private void ghSubRubro_Format(object sender, EventArgs e)
        {
            // An id of zero or less hides this level.
            ghSubRubro.Visible = Convert.ToInt32(txtSubRubroId.Value) > 0;
            gfSubRubro.Visible = Convert.ToInt32(txtSubRubroId.Value) > 0;
        }

        private void ghSubSubRubro_Format(object sender, EventArgs e)
        {
            ghSubSubRubro.Visible = Convert.ToInt32(txtSubSubRubroId.Value) > 0;
            gfSubSubRubro.Visible = Convert.ToInt32(txtSubSubRubroId.Value) > 0;
        }
    }
}
