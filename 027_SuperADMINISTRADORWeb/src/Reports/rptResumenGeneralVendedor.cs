/*
 * Master report that lays out a single sub-report in its group header and, when the run starts,
 * hands that sub-report the master's own data source.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptResumenGeneralVendedor : DataDynamics.ActiveReports.ActiveReport
    {
        public rptResumenGeneralVendedor()
        {
            InitializeComponent();
        }

        private void rptResumenGeneralVendedor_ReportStart(object sender, EventArgs e)
        {
            SubRptResumenVendedorLineas subReporte = new SubRptResumenVendedorLineas();
            // The sub-report is created at each report start and reads the same data source as the
            // master.
            subReporte.DataSource = this.DataSource;
            subRptResumenVendedorLineas.Report = subReporte;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
