using NHibernate;
using NHibernate.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioComprasSQLFechaFactProv : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// The detail section prints once for each data row, which here means once per supplier
		/// invoice. Every group header and footer below prints around runs of these rows.
		/// </summary>
		/// <summary>
		/// Each GroupHeader comes with a matching GroupFooter. ActiveReports starts a new group
		/// when the header's DataField value changes from one row to the next. The rows must
		/// therefore arrive sorted by every grouping key in nesting order. Otherwise the same
		/// company or branch opens more than once and its sums are split.
		/// </summary>
		/// <summary>
		/// A footer prints after the last row of its group. Any sum or count placed here covers
		/// exactly that group's rows and resets when the next group starts.
		/// </summary>
		/// <summary>
		/// The report header prints once before any group and the report footer once after all of
		/// them. A summary placed in the footer spans the whole data source, not a single group.
		/// </summary>
		/// <summary>
		/// These boxes hold the record counts shown with the group sums. Each one must reset at the
		/// same group break as its footer, or a level's count absorbs rows from the groups before
		/// it.
		/// </summary>
		/// <summary>
		/// A header and footer pair like this still takes part in the group break logic even if its
		/// key never changes. In that case it prints once around all rows, much like the report
		/// header and footer.
		/// </summary>
		/// <summary>
		/// Every group inserted between existing ones adds another level that the incoming rows
		/// must also be sorted by. It also needs its own footer for its subtotal, tax, withholding
		/// and total sums.
		/// </summary>
		/// <summary>
		/// An NHibernate ISession is not thread safe, and its first-level cache grows with every
		/// entity it loads. A session held by this report should serve only one report run on one
		/// thread.
		/// </summary>
		private ISession db;

		/// <summary>
		/// Dispose(bool) follows the .NET dispose pattern. The Dispose() call from user code
		/// arrives here with true, and a finalizer arrives with false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed members of this report may be released inside this branch. When
			// disposing is false, the call comes from the finalizer, and other managed objects may
			// already have been finalized.
			if (disposing)
			{
			}
			// The base call has to run whether disposing is true or false, so it stays outside the
			// branch. Without it, the ActiveReport base class never releases the resources it
			// holds for its sections and controls.
			base.Dispose(disposing);
		}
	}
}
