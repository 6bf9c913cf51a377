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
using ActiveReports.Web;
using System.Drawing.Drawing2D;
using DataDynamics.ActiveReports.Toc;
using NHibernate.Linq;
using DataDynamics.ActiveReports.Export.Pdf;
using SuperADMINISTRADOR.Web.Utils;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptMovimientosInventarioListadoInventarioCosteadoActual : ActiveReport {
		/// <summary>
		/// The page, report and group sections are kept as fields so that code elsewhere in the
		/// partial class can reach them by name.
		/// </summary>
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		/// <summary>
		/// Each grouping level (labels, company, branch, inventory account, line, sub-line,
		/// sub-sub-line, category, supplier) is declared as a header and footer pair. Adding or
		/// removing a level means handling both.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
		private DataDynamics.ActiveReports.TextBox lblArticuloServicioClave;
		private DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion;
		private DataDynamics.ActiveReports.TextBox lblExistencia1;
		private DataDynamics.ActiveReports.TextBox lblCostoFinal;
		private DataDynamics.ActiveReports.TextBox lblImporteImporteInv;
		private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox2;
		/// <summary>
		/// Each group footer has its own set of total boxes: a label, a stock total, a
		/// converted-stock total and an amount total. Keep the four in step when changing a level.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTotalEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.TextBox txtClaveSucursal;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.GroupHeader groupCuentaInventario;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario;
		private DataDynamics.ActiveReports.TextBox txtTotalLinea;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox txtCostoFinal;
		private DataDynamics.ActiveReports.TextBox txtExistencia;
		private DataDynamics.ActiveReports.TextBox txtImporteInventario;
		private DataDynamics.ActiveReports.TextBox txtArticuloServicio;
		private DataDynamics.ActiveReports.TextBox txtImporteEmpresa;
		private DataDynamics.ActiveReports.TextBox txtExistenciaEmpresa;
		private DataDynamics.ActiveReports.TextBox txtImporteSucursal;
		private DataDynamics.ActiveReports.TextBox txtExistenciaSucursal;
		private DataDynamics.ActiveReports.TextBox txtImporteLinea;
		private DataDynamics.ActiveReports.TextBox txtExistenciaLinea;
		private DataDynamics.ActiveReports.TextBox txtTotalSucursal;
		private DataDynamics.ActiveReports.TextBox txtClaveEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupLinea;
		private DataDynamics.ActiveReports.TextBox txtClaveLineaEnc;
		private DataDynamics.ActiveReports.TextBox txtNombreLineaEnc;
		private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
		private DataDynamics.ActiveReports.GroupHeader groupSubLinea;
		private DataDynamics.ActiveReports.TextBox txtClaveSubLineaEnc;
		private DataDynamics.ActiveReports.TextBox txtNombreSubLineaEnc;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
		private DataDynamics.ActiveReports.TextBox txtTotalCuentaInventario;
		private DataDynamics.ActiveReports.TextBox txtExistenciaCuentaInventario;
		private DataDynamics.ActiveReports.TextBox txtImporteCuentaInventario;
		private DataDynamics.ActiveReports.TextBox txtTotalSubLinea;
		private DataDynamics.ActiveReports.TextBox txtExistenciaSubLinea;
		private DataDynamics.ActiveReports.TextBox txtImporteSubLinea;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox lblTotalSubLinea;
		private DataDynamics.ActiveReports.TextBox lblTotalEmpresa;
		private DataDynamics.ActiveReports.TextBox lblTotalSucursal;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox lblTotalCuenta;
		private DataDynamics.ActiveReports.TextBox lblTotalLinea;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox txtUnidadMedida1;
		/// <summary>
		/// The converted-unit columns sit beside the stock and unit-of-measure columns on the
		/// detail line. The per-level converted totals use the suffixes EM, SU, CU, LI, SL, SSL and
		/// CA.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtExistenciaConver1;
		private DataDynamics.ActiveReports.TextBox txtUnidadMedidaConver1;
		private DataDynamics.ActiveReports.TextBox lblUnidadMedida1;
		private DataDynamics.ActiveReports.TextBox txtlblExistenciaConver1;
		private DataDynamics.ActiveReports.TextBox txtLblUnidadMedidaConver1;
		private DataDynamics.ActiveReports.TextBox txtExistenciaConver1EM;
		private DataDynamics.ActiveReports.TextBox txtExistenciaConver1SU;
		private DataDynamics.ActiveReports.TextBox txtExistenciaConver1CU;
		private DataDynamics.ActiveReports.TextBox txtExistenciaConver1LI;
		private DataDynamics.ActiveReports.TextBox txtExistenciaConver1SL;
		private DataDynamics.ActiveReports.GroupHeader groupCategoria;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
		private DataDynamics.ActiveReports.TextBox lblTotalCategoria;
		private DataDynamics.ActiveReports.TextBox txtTotalCategoria;
		private DataDynamics.ActiveReports.TextBox txtExistenciaCategoria;
		private DataDynamics.ActiveReports.TextBox txtExistenciaConver1CA;
		private DataDynamics.ActiveReports.TextBox txtImporteCategoria;
		private DataDynamics.ActiveReports.TextBox textBox34;
		/// <summary>
		/// Unlike the other levels, the supplier group header and footer are not named after their
		/// level. Find their boxes through these section fields rather than by name.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderProveedor;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.TextBox txtNombreArticuloDetalle;
		private DataDynamics.ActiveReports.TextBox txtCodigoProvedor;
		private DataDynamics.ActiveReports.TextBox lblCodigoProvedor;
		/// <summary>
		/// The sub-sub-line level has its own converted-stock total, txtExistenciaConver1SSL, along
		/// with its stock and amount totals.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSubSubLinea;
		private DataDynamics.ActiveReports.TextBox txtClaveSubSubLineaEnc;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox txtNombreSubSubLineaEnc;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSubSubLinea;
		private DataDynamics.ActiveReports.TextBox lblTotalSubSubLinea;
		private DataDynamics.ActiveReports.TextBox txtTotalSubSubLinea;
		private DataDynamics.ActiveReports.TextBox txtExistenciaSubSubLinea;
		private DataDynamics.ActiveReports.TextBox txtImporteSubSubLinea;
		private DataDynamics.ActiveReports.TextBox textBox49;
		private DataDynamics.ActiveReports.TextBox txtExistenciaConver1SSL;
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
