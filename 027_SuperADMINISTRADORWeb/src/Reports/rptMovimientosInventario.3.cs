using SuperADMINISTRADOR.Contabilidad;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMovimientosInventario.
	/// </summary>
	public partial class rptMovimientosInventario : DataDynamics.ActiveReports.ActiveReport
	{

	}
}
