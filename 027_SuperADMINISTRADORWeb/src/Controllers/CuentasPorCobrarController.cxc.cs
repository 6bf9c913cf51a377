using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        /// <summary>
        /// The report that visualizador builds and runs (as CuentasPorPagarController's and ReportesController's rpt).
        /// </summary>
        private ActiveReport rpt = new ActiveReport();
    }
}
