using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Web.Controllers;
using SuperADMINISTRADOR.Core;
using NHibernate;

using System.Data.SqlClient;
using NHibernate.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioVentasCotizaciones.
    /// </summary>
    public partial class rptDiarioVentasCotizaciones : ActiveReport
    {
        /// <summary>
        /// Sections and controls of the printed layout. None of them is assigned in this file, so
        /// renaming or removing one needs the matching change wherever the layout is built.
        /// </summary>
        /// <summary>
        /// Record-count boxes for the general, company, branch and document summary levels,
        /// matching the count summaries described for each grouping level.
        /// </summary>
        /// <summary>
        /// Grouping sections for credit or cash sale, salesperson, worker and issuing user. Each
        /// header is paired with its own footer so that every level can print its own subtotal, tax
        /// and total summary.
        /// </summary>
        /// <summary>
        /// NHibernate session held for the life of this report instance. An ISession is not
        /// thread-safe, so one instance of the report should not be filled from several threads at
        /// once.
        /// </summary>
        ISession db;

        /// <summary>
        /// Dispose does not close db. The session's lifetime is left to whatever code supplies it,
        /// so it must be closed there after the report has run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, not from a finalizer. Only on
            // that path may managed members such as db or the layout controls be touched.
            if (disposing)
            {
            }
            // base.Dispose must run on both paths, or the ActiveReport base class keeps its own
            // resources. Any cleanup added above should stay before this call.
            base.Dispose(disposing);
        }
    }
}
