using System.Web;
using VelleLio.Infraestructure;
using NHibernate;
using NHibernate.Util;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptMovimientosInventarioListadoInventarioConsolidado : ActiveReport {
        /// <summary>
        /// Each GroupHeader field pairs with the GroupFooter of the same suffix; the report groups
        /// by company, branch, inventory account, line, subline and category, so each level needs
        /// its own header and footer pair to print a subtotal.
        /// </summary>
        /// <summary>
        /// txtCol1 to txtCol7 are the column captions for the up to seven stock columns, and
        /// txtExistenciaTotal sums them per item; keep the captions and the per-group fields
        /// numbered alike so a caption lines up with its column.
        /// </summary>
        /// <summary>
        /// The suffix number on these subtotal fields matches the column caption of the same
        /// number; an unsuffixed field such as txtExistenciaEmpresa is the first column, so at each
        /// level the fields run from that unsuffixed one through 7, plus Total.
        /// </summary>
        /// <summary>
        /// These footer captions label the account, line, subline and category subtotal rows, one
        /// per group level.
        /// </summary>
        /// <summary>
        /// The NHibernate session used by this report; it is held as a field, so its lifetime is
        /// tied to the report instance.
        /// </summary>
        private ISession db;

        /// <summary>
        /// The disposing flag is true when called through Dispose() and false from a finalizer; the
        /// base call must run on both paths so ActiveReports releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }
    }
}
