/*
 * Defines rptVentasNetas as a partial ActiveReports report that inherits its rendering from
 * ActiveReport and, in this declaration, holds only layout objects and disposal. The section
 * fields are one report header and footer, one page header and footer, one detail section and
 * eight GroupHeader/GroupFooter pairs, and every other field is a TextBox control. Several text
 * box names pair a period value with an accumulated value at more than one level of the layout.
 * Disposal adds no work of its own and passes straight to the base class, which handles releasing
 * the report's resources.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVentasNetas.
	/// </summary>
	public partial class rptVentasNetas : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Page-level sections: in ActiveReports the page header and footer print on every page of
        /// the output, and detail prints once for each data row.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// Each GroupHeader field has a matching GroupFooter field, and the two bracket the rows of
        /// one group. Removing one half of a pair breaks that bracketing. This pair is the
        /// Encabezados group.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEncabezados;
        /// <summary>
        /// Header and footer pair for the Linea group. Its footer is a separate section from
        /// groupFooterSubLinea.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupLinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
        /// <summary>
        /// The names in this run pair txtTotalVentasPeriodo with txtTotalVentasAcumulado, and
        /// txtTotalGeneralImporteVentasPeriodo with txtTotalGeneralImporteVentasAcumulado. A change
        /// to one value of a pair usually needs the same change to its partner.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtTotalVentasPeriodo;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox txtTotalVentasAcumulado;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox txtTotalGeneralImporteVentasPeriodo;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtTotalGeneralImporteVentasAcumulado;
        private DataDynamics.ActiveReports.TextBox textBox21;
        /// <summary>
        /// The report header prints once at the start of the output, and reportFooterEmpresa prints
        /// once at the end. That timing comes from their ReportHeader and ReportFooter types,
        /// whatever the field names suggest.
        /// </summary>
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox1;
        /// <summary>
        /// Header and footer pair for the Empresa group. txtHeaderEmpresa and textBox40 are
        /// declared next to it.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox40;
        /// <summary>
        /// Header and footer pair for the Sucursal group. txtHeaderSucursal is declared with it.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox15;
        /// <summary>
        /// Despite the lbl prefix, lblEmpresa and lblSucursal are TextBox controls like the rest,
        /// not Label controls. Code that reaches them must use the TextBox API.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblEmpresa;
        private DataDynamics.ActiveReports.TextBox lblSucursal;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        /// <summary>
        /// txtAcumulado carries an accumulated value in its name but has no period partner in its
        /// name, unlike the totals above.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtAcumulado;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox59;
        /// <summary>
        /// Header and footer pair for the Subsublinea group. The groups with deeper Sub prefixes
        /// that follow each get their own pair.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupSubsublinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubsublinea;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox textBox66;
        private DataDynamics.ActiveReports.TextBox textBox67;
        /// <summary>
        /// Header and footer pair for the Subsubsublinea group.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupSubsubsublinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubsubsublinea;
        private DataDynamics.ActiveReports.TextBox textBox69;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox73;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox textBox75;
        /// <summary>
        /// Header and footer pair for the Subsubsubsublinea group, the deepest prefix among the
        /// group names.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupSubsubsubsublinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubsubsubsublinea;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox textBox79;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox textBox83;
        /// <summary>
        /// Numbered text boxes carry no role in their names. A rename or removal must be matched at
        /// every place the field is referenced, or the report will fail to compile.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox87;
        private DataDynamics.ActiveReports.TextBox textBox88;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox textBox84;
        private DataDynamics.ActiveReports.TextBox textBox85;
        private DataDynamics.ActiveReports.TextBox textBox91;
        private DataDynamics.ActiveReports.TextBox textBox92;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox textBox94;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox textBox96;
        private DataDynamics.ActiveReports.TextBox textBox97;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox textBox100;
        private DataDynamics.ActiveReports.TextBox textBox101;
        private DataDynamics.ActiveReports.TextBox textBox103;
        private DataDynamics.ActiveReports.TextBox textBox104;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.TextBox textBox107;
        private DataDynamics.ActiveReports.TextBox textBox108;
        private DataDynamics.ActiveReports.TextBox textBox110;
        private DataDynamics.ActiveReports.TextBox textBox111;
        private DataDynamics.ActiveReports.TextBox textBox112;
        private DataDynamics.ActiveReports.TextBox textBox114;
        private DataDynamics.ActiveReports.TextBox textBox115;
        private DataDynamics.ActiveReports.TextBox textBox117;
        private DataDynamics.ActiveReports.TextBox textBox126;
        private DataDynamics.ActiveReports.TextBox textBox127;
        private DataDynamics.ActiveReports.TextBox textBox130;
        private DataDynamics.ActiveReports.TextBox textBox128;
        private DataDynamics.ActiveReports.TextBox textBox129;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox textBox118;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox135;
        private DataDynamics.ActiveReports.TextBox textBox133;
        private DataDynamics.ActiveReports.TextBox textBox132;
        private DataDynamics.ActiveReports.TextBox textBox131;
        /// <summary>
        /// groupSubLinea is declared apart from the other group headers, and its footer,
        /// groupFooterSubLinea, appears further down. Field declaration order has no effect on
        /// where sections print, because ActiveReports orders sections by the report's section
        /// collection.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupSubLinea;
        /// <summary>
        /// txtNombreLinea is declared beside groupSubLinea.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtNombreLinea;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox86;
        private DataDynamics.ActiveReports.TextBox textBox90;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
        private DataDynamics.ActiveReports.TextBox textBox2;
        /// <summary>
        /// Period and accumulated totals for the SubLinea level, following the same pairing as the
        /// report-wide totals declared earlier.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalVentasAcumuladoSublinea;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox txtTotalVentasPeriodoSublinea;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox124;
        private DataDynamics.ActiveReports.TextBox textBox125;
        private DataDynamics.ActiveReports.TextBox textBox134;
        private DataDynamics.ActiveReports.TextBox textBox167;
        private DataDynamics.ActiveReports.TextBox textBox171;
        private DataDynamics.ActiveReports.TextBox textBox170;
        private DataDynamics.ActiveReports.TextBox textBox169;
        /// <summary>
        /// Another run of numbered text boxes with no role in their names, running through
        /// textBox140.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox76;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox102;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox textBox99;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox68;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox140;

        /// <summary>
        /// Overrides ActiveReport disposal without adding cleanup of its own. The disposing flag
        /// goes to the base unchanged, so the base class sees exactly how disposal was triggered.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// In the standard .NET dispose pattern, disposing is true on an explicit Dispose call
			// and false when called from a finalizer. Only the true path may touch other managed
			// objects, which may already be finalized on the false path.
			if( disposing )
			{
			}
			// This call sits outside the if, so base cleanup runs on both the explicit and the
			// finalizer path. Dropping it would leave the ActiveReport base class's resources
			// unreleased.
			base.Dispose( disposing );
		}
	}
}
