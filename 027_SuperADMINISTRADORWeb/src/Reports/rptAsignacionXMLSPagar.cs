namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptAsignacionXMLSPagar.
	/// </summary>
	public partial class rptAsignacionXMLSPagar : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// These controls are private fields of a partial class, so every part of the class refers
		/// to them by name. A rename or removal has to be carried to each use in the class, or it
		/// no longer compiles.
		/// </summary>
		/// <summary>
		/// In ActiveReports each GroupHeader is paired with a GroupFooter. The footer prints only
		/// after all detail records for the header's current group value, so per-group figures
		/// belong in the footer.
		/// </summary>
		/// <summary>
		/// This group, together with the user/cash register and concept groups below, makes up the
		/// report's breakdown. A group breaks correctly only when the bound rows arrive sorted by
		/// its grouping field.
		/// </summary>
		/// <summary>
		/// A SubReport control runs a separate report instance inside this one for the detail
		/// lines. It has its own data source, and none of the parent's groups or fields apply
		/// inside it.
		/// </summary>
		/// <summary>
		/// This second SubReport holds the accumulated figures. Like the detail subreport, it needs
		/// its own report and data assigned before it renders, or it prints empty.
		/// </summary>
		private int _tipo;
		
		/// <summary>
		/// This override follows the standard Dispose(bool) pattern, and the report's resources are
		/// released through it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the call came from Dispose() and other managed objects may
			// still be released here. When it is false, the call came from the finalizer, and only
			// unmanaged state may be touched because referenced objects may already be finalized.
			if ( disposing )
			{
			}
			// The base call sits outside the if block so it runs on both paths. ActiveReport then
			// releases its own sections, controls and document on every disposal, and an override
			// that skipped this call would leave them held.
			base.Dispose(disposing);
		}
	}
}
