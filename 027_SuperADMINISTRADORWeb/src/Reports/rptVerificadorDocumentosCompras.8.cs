using System;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports;
using System.Web.Hosting;
using SuperADMINISTRADOR.Web.Reports;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptVerificadorDocumentosCompras : ActiveReport {

        /// <summary>
        /// Runs per invoice group, so both branches must set visibility and height, or the previous
        /// group's values carry over.
        /// </summary>
        private void groupFactura_Format( object sender, System.EventArgs e ) {
            // Whitespace-only note text counts as empty.
            if ( textBox1.Text.Trim() != "" ) {
                textBox1.Visible = true;
                groupFactura.Height = ( float )0.30;
            } else {
                textBox1.Visible = false;
                groupFactura.Height = ( float )0.15;
            }
        }

    }
}
