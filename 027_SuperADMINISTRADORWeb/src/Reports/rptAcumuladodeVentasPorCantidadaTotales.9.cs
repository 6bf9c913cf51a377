using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptAcumuladodeVentasPorCantidadaTotales.
	/// </summary>
	public partial class rptAcumuladodeVentasPorCantidadaTotales : DataDynamics.ActiveReports.ActiveReport
	{

	}
}
