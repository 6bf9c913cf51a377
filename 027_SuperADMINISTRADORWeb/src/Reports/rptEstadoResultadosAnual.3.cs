/*
 * Handles the Format events of the group headers; each rubro-level header decides whether its
 * matching group footer prints from the current group's id, while the company and branch headers
 * change nothing.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptEstadoResultadosAnual : DataDynamics.ActiveReports.ActiveReport
	{
        private void ghEmpresa_Format(object sender, EventArgs e)
        {
        }

        private void ghSucursal_Format(object sender, EventArgs e)
        {
        }

        private void ghRubro_Format(object sender, EventArgs e)
        {
            // A positive id shows the footer; zero or a negative id hides it, and a null value
            // converts to 0, so it also hides it. For example, id 7 shows gfRubro and id 0 hides
            // it.
            gfRubro.Visible = Convert.ToInt32(txtRubroId.Value) > 0;
        }

        private void ghSubRubro_Format(object sender, EventArgs e)
        {
            // Same rule, applied to the sub-rubro footer.
            gfSubRubro.Visible = Convert.ToInt32(txtSubRubroId.Value) > 0;
        }

        private void ghSubSubRubro_Format(object sender, EventArgs e)
        {
            // Same rule, applied to the third-level footer.
            gfSubSubRubro.Visible = Convert.ToInt32(txtSubSubRubroId.Value) > 0;
        }
    }
}
