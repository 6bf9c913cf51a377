using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core.Commands;
using SuperADMINISTRADOR.Core.Util;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptAcumuladodeVentasPorCantidadaTotales.
	/// </summary>
	public partial class rptAcumuladodeVentasPorCantidadaTotales : DataDynamics.ActiveReports.ActiveReport
	{

	}
}
