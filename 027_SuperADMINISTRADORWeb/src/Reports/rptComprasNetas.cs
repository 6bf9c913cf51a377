/*
 * Declares a report type derived from ActiveReports' ActiveReport that holds private references to
 * its layout sections and text boxes, plus a Dispose override. The section fields come as
 * header/footer pairs for the page, the report and several groups, and the rest are text boxes. No
 * member of this class reads or writes any field, and the only behaviour it defines is disposal,
 * which defers to the base report.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
 
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptComprasNetas.
	/// </summary>
	public partial class rptComprasNetas : ActiveReport
	{

		#region Fields

		/// <summary>
		/// Page-level sections; like every field here they have no initializer, so each is null
		/// until something assigns it.
		/// </summary>
		private PageHeader pageHeader;
		private Detail detail;
		private PageFooter pageFooter;
		/// <summary>
		/// Group sections are declared as header/footer pairs sharing a name stem, such as
		/// groupLinea with groupFooterLinea, and a new grouping level is expected to follow the
		/// same pairing.
		/// </summary>
		private GroupHeader groupEncabezados;
		private GroupFooter groupFooterEncabezados;
		private GroupHeader groupLinea;
		private GroupFooter groupFooterLinea;
		/// <summary>
		/// The report footer carries the Empresa stem in its name but is a ReportFooter, distinct
		/// from the groupFooterEmpresa group footer declared below.
		/// </summary>
		private ReportHeader reportHeader1;
		private ReportFooter reportFooterEmpresa;
		private GroupHeader groupSubLinea;
		private GroupFooter groupFooterSubLinea;
		/// <summary>
		/// Most text boxes carry only a number, so their names do not reveal which section or value
		/// they belong to.
		/// </summary>
		private TextBox textBox26;
		private TextBox txtAcumulado;
		private TextBox textBox31;
		private TextBox lblEmpresa;
		private TextBox lblSucursal;
		private TextBox textBox19;
		private TextBox textBox42;
		private TextBox textBox43;
		private TextBox textBox44;
		/// <summary>
		/// Empresa and Sucursal each have their own group header/footer pair, apart from the header
		/// text boxes txtHeaderEmpresa and txtHeaderSucursal declared just after.
		/// </summary>
		private GroupHeader groupHeaderEmpresa;
		private GroupFooter groupFooterEmpresa;
		private GroupHeader groupHeaderSucursal;
		private GroupFooter groupFooterSucursal;
		private TextBox textBox40;
		private TextBox txtHeaderEmpresa;
		private TextBox textBox41;
		private TextBox txtHeaderSucursal;
		private TextBox textBox54;
		private TextBox textBox21;
		private TextBox textBox52;
		private TextBox textBox53;
		private TextBox textBox56;
		private TextBox textBox57;
		private TextBox textBox59;
		private TextBox textBox84;
		private TextBox textBox85;
		private TextBox textBox23;
		private TextBox textBox24;
		private TextBox textBox35;
		private TextBox textBox36;
		private TextBox textBox37;
		private TextBox textBox39;
		private TextBox textBox130;
		private TextBox textBox3;
		private TextBox textBox5;
		private TextBox textBox11;
		private TextBox textBox12;
		private TextBox textBox15;
		private TextBox textBox18;
		private TextBox textBox128;
		private TextBox textBox129;
		private TextBox textBox13;
		private TextBox textBox14;
		private TextBox txtTotalGeneralImporteVentasPeriodo;
		private TextBox textBox17;
		private TextBox txtTotalGeneralImporteVentasAcumulado;
		private TextBox textBox25;
		private TextBox txtNombreLinea;
		private TextBox textBox2;
		private TextBox textBox46;
		private TextBox textBox48;
		private TextBox textBox49;
		private TextBox textBox51;
		private TextBox textBox86;
		private TextBox textBox90;
		private TextBox textBox20;
		private TextBox textBox30;
		private TextBox textBox32;
		private TextBox textBox33;
		private TextBox textBox1;
		private TextBox textBox167;
		/// <summary>
		/// Below groupSubLinea the sub-line groups go three more levels deep, each adding one more
		/// "sub" to the name and again declared as a header/footer pair.
		/// </summary>
		private GroupHeader groupSubsublinea;
		private GroupFooter groupFooterSubsublinea;
		private GroupHeader groupSubsubsublinea;
		private GroupFooter groupFooterSubsubsublinea;
		private TextBox textBox87;
		private TextBox textBox91;
		private TextBox textBox92;
		private TextBox textBox97;
		private TextBox textBox98;
		private TextBox textBox100;
		private TextBox textBox101;
		private TextBox textBox103;
		private TextBox textBox88;
		private TextBox textBox93;
		private TextBox textBox94;
		private TextBox textBox104;
		private TextBox textBox105;
		private TextBox textBox107;
		private TextBox textBox108;
		private TextBox textBox110;
		private GroupHeader groupSubsubsubsublinea;
		private GroupFooter groupFooterSubsubsubsublinea;
		private TextBox textBox89;
		private TextBox textBox95;
		private TextBox textBox96;
		private TextBox textBox111;
		private TextBox textBox112;
		private TextBox textBox114;
		private TextBox textBox115;
		private TextBox textBox117;
		private TextBox textBox77;
		private TextBox textBox78;
		private TextBox textBox79;
		private TextBox textBox81;
		private TextBox textBox82;
		private TextBox textBox83;
		private TextBox textBox118;
		private TextBox textBox119;
		private TextBox textBox131;
		private TextBox textBox69;
		private TextBox textBox70;
		private TextBox textBox71;
		private TextBox textBox73;
		private TextBox textBox74;
		private TextBox textBox75;
		private TextBox textBox120;
		private TextBox textBox121;
		private TextBox textBox132;
		private TextBox textBox61;
		private TextBox textBox62;
		private TextBox textBox63;
		private TextBox textBox65;
		private TextBox textBox66;
		private TextBox textBox67;
		private TextBox textBox122;
		private TextBox textBox123;
		private TextBox textBox133;
		private TextBox textBox4;
		private TextBox txtTotalVentasAcumuladoSublinea;
		private TextBox textBox7;
		private TextBox txtTotalVentasPeriodoSublinea;
		private TextBox textBox22;
		private TextBox textBox45;
		private TextBox textBox124;
		private TextBox textBox125;
		private TextBox textBox134;
		private TextBox textBox6;
		private TextBox txtTotalVentasPeriodo;
		private TextBox textBox9;
		private TextBox textBox10;
		private TextBox txtTotalVentasAcumulado;
		private TextBox txtTotalLineas;
		private TextBox textBox126;
		private TextBox textBox127;
		private TextBox textBox135;
		private TextBox textBox8;

		#endregion



		#region Dispose

		/// <summary>
		/// Forwards the disposing flag and adds nothing else, so the class releases no resources of
		/// its own.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Passing disposing through unchanged keeps the base report's split between managed
			// and unmanaged cleanup, and removing this call would skip the base disposal entirely.
			base.Dispose(disposing);
		}

		#endregion
	}
}
