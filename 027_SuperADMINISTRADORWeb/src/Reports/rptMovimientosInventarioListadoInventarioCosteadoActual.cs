using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Retenciones;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Contabilidad;
using VelleLio.Base;
using SuperADMINISTRADOR.Validation;
using ClosedXML.Excel;
using DataDynamics.ActiveReports;
using Microsoft.CSharp;
using DataDynamics.ActiveReports.Document;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Drawing2D;
using NHibernate.Linq;
using DataDynamics.ActiveReports.Export.Pdf;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptMovimientosInventarioListadoInventarioCosteadoActual : ActiveReport {
		/// <summary>
		/// The page, report and group sections are kept as fields so that code elsewhere in the
		/// partial class can reach them by name.
		/// </summary>
		/// <summary>
		/// Each grouping level (labels, company, branch, inventory account, line, sub-line,
		/// sub-sub-line, category, supplier) is declared as a header and footer pair. Adding or
		/// removing a level means handling both.
		/// </summary>
		/// <summary>
		/// Each group footer has its own set of total boxes: a label, a stock total, a
		/// converted-stock total and an amount total. Keep the four in step when changing a level.
		/// </summary>
		/// <summary>
		/// The converted-unit columns sit beside the stock and unit-of-measure columns on the
		/// detail line. The per-level converted totals use the suffixes EM, SU, CU, LI, SL, SSL and
		/// CA.
		/// </summary>
		/// <summary>
		/// Unlike the other levels, the supplier group header and footer are not named after their
		/// level. Find their boxes through these section fields rather than by name.
		/// </summary>
		/// <summary>
		/// The sub-sub-line level has its own converted-stock total, txtExistenciaConver1SSL, along
		/// with its stock and amount totals.
		/// </summary>
		/// <summary>
		/// Each report instance opens its own NHibernate session here, in a field initializer, so
		/// the session exists before any constructor body runs.
		/// </summary>
		NHibernate.ISession db = MvcApplication.GetNewSession();

		/// <summary>
		/// The disposing flag is true when called from Dispose() and false from a finalizer.
		/// Managed members should only be touched when it is true.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			// The base call runs on both paths so that the sections and resources held by
			// ActiveReports are released.
			base.Dispose( disposing );
		}
	}
}
