/*
 * Builds the layout of a sales report grouped by company, branch and five line levels, with
 * subtotals per group and grand totals.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVentasNetas : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Group headers are added outermost first and footers in reverse order, so the order of
		/// the Sections.Add calls sets how groups nest.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVentasNetas));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox167 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox76 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalGeneralImporteVentasPeriodo = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalGeneralImporteVentasAcumulado = new DataDynamics.ActiveReports.TextBox();
            this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumulado = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.lblSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox102 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEncabezados = new DataDynamics.ActiveReports.GroupFooter();
            this.groupLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox84 = new DataDynamics.ActiveReports.TextBox();
            this.textBox85 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalVentasPeriodo = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalVentasAcumulado = new DataDynamics.ActiveReports.TextBox();
            this.textBox126 = new DataDynamics.ActiveReports.TextBox();
            this.textBox127 = new DataDynamics.ActiveReports.TextBox();
            this.textBox135 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox140 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooterEmpresa = new DataDynamics.ActiveReports.ReportFooter();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox171 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox80 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox130 = new DataDynamics.ActiveReports.TextBox();
            this.textBox170 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox99 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox128 = new DataDynamics.ActiveReports.TextBox();
            this.textBox129 = new DataDynamics.ActiveReports.TextBox();
            this.textBox169 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.groupSubsublinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox87 = new DataDynamics.ActiveReports.TextBox();
            this.textBox91 = new DataDynamics.ActiveReports.TextBox();
            this.textBox92 = new DataDynamics.ActiveReports.TextBox();
            this.textBox97 = new DataDynamics.ActiveReports.TextBox();
            this.textBox98 = new DataDynamics.ActiveReports.TextBox();
            this.textBox100 = new DataDynamics.ActiveReports.TextBox();
            this.textBox101 = new DataDynamics.ActiveReports.TextBox();
            this.textBox103 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubsublinea = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.textBox122 = new DataDynamics.ActiveReports.TextBox();
            this.textBox123 = new DataDynamics.ActiveReports.TextBox();
            this.textBox133 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.groupSubsubsublinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox88 = new DataDynamics.ActiveReports.TextBox();
            this.textBox93 = new DataDynamics.ActiveReports.TextBox();
            this.textBox94 = new DataDynamics.ActiveReports.TextBox();
            this.textBox104 = new DataDynamics.ActiveReports.TextBox();
            this.textBox105 = new DataDynamics.ActiveReports.TextBox();
            this.textBox107 = new DataDynamics.ActiveReports.TextBox();
            this.textBox108 = new DataDynamics.ActiveReports.TextBox();
            this.textBox110 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubsubsublinea = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox69 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox73 = new DataDynamics.ActiveReports.TextBox();
            this.textBox74 = new DataDynamics.ActiveReports.TextBox();
            this.textBox75 = new DataDynamics.ActiveReports.TextBox();
            this.textBox120 = new DataDynamics.ActiveReports.TextBox();
            this.textBox121 = new DataDynamics.ActiveReports.TextBox();
            this.textBox132 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.groupSubsubsubsublinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox89 = new DataDynamics.ActiveReports.TextBox();
            this.textBox95 = new DataDynamics.ActiveReports.TextBox();
            this.textBox96 = new DataDynamics.ActiveReports.TextBox();
            this.textBox111 = new DataDynamics.ActiveReports.TextBox();
            this.textBox112 = new DataDynamics.ActiveReports.TextBox();
            this.textBox114 = new DataDynamics.ActiveReports.TextBox();
            this.textBox115 = new DataDynamics.ActiveReports.TextBox();
            this.textBox117 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubsubsubsublinea = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox77 = new DataDynamics.ActiveReports.TextBox();
            this.textBox78 = new DataDynamics.ActiveReports.TextBox();
            this.textBox79 = new DataDynamics.ActiveReports.TextBox();
            this.textBox81 = new DataDynamics.ActiveReports.TextBox();
            this.textBox82 = new DataDynamics.ActiveReports.TextBox();
            this.textBox83 = new DataDynamics.ActiveReports.TextBox();
            this.textBox118 = new DataDynamics.ActiveReports.TextBox();
            this.textBox119 = new DataDynamics.ActiveReports.TextBox();
            this.textBox131 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.groupSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreLinea = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox86 = new DataDynamics.ActiveReports.TextBox();
            this.textBox90 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalVentasAcumuladoSublinea = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalVentasPeriodoSublinea = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox124 = new DataDynamics.ActiveReports.TextBox();
            this.textBox125 = new DataDynamics.ActiveReports.TextBox();
            this.textBox134 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox167)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralImporteVentasPeriodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralImporteVentasAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasPeriodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox126)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox135)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox140)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox171)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox169)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox87)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox133)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox94)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox132)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox111)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox115)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox117)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox131)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasAcumuladoSublinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasPeriodoSublinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox124)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox134)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox30,
            this.textBox32,
            this.textBox33,
            this.textBox1,
            this.textBox167,
            this.textBox47,
            this.textBox76});
            this.detail.Height = 0.161F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox20
            // 
            this.textBox20.DataField = "=NombreConcepto.ToString().Replace(\"\\\\n\", \" \");";
            this.textBox20.Height = 0.161F;
            this.textBox20.Left = 1.439F;
            this.textBox20.MultiLine = false;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 0";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 2.819F;
            // 
            // textBox30
            // 
            this.textBox30.CanGrow = false;
            this.textBox30.CanShrink = true;
            this.textBox30.DataField = "ImporteVentasPeriodo";
            this.textBox30.Height = 0.161F;
            this.textBox30.Left = 4.81F;
            this.textBox30.MultiLine = false;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox30.Text = "0";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.9589996F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "FechaPoliza";
            this.textBox32.Height = 0.161F;
            this.textBox32.Left = 0.809F;
            this.textBox32.MultiLine = false;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white-" +
    "space: nowrap; ddo-char-set: 1";
            this.textBox32.Text = "120312";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.6F;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.DataField = "= Serie + DocuNumero + (EstadoSAT==false? \"C\":\"\" )";
            this.textBox33.Height = 0.161F;
            this.textBox33.Left = 0.301F;
            this.textBox33.MultiLine = false;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; whi" +
    "te-space: nowrap; ddo-char-set: 1";
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.491F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "ImporteVentas";
            this.textBox1.Height = 0.161F;
            this.textBox1.Left = 7.120997F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox1.Text = "0";
            this.textBox1.Top = 7.450581E-09F;
            this.textBox1.Width = 0.9590001F;
            // 
            // textBox167
            // 
            this.textBox167.CanShrink = true;
            this.textBox167.Height = 0.161F;
            this.textBox167.Left = 0.02F;
            this.textBox167.MultiLine = false;
            this.textBox167.Name = "textBox167";
            this.textBox167.OutputFormat = resources.GetString("textBox167.OutputFormat");
            this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; whi" +
    "te-space: nowrap; ddo-char-set: 1";
            this.textBox167.Text = "    ";
            this.textBox167.Top = 0F;
            this.textBox167.Width = 0.261F;
            // 
            // textBox47
            // 
            this.textBox47.CanGrow = false;
            this.textBox47.CanShrink = true;
            this.textBox47.Height = 0.161F;
            this.textBox47.Left = 5.769F;
            this.textBox47.MultiLine = false;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox47.Text = ".";
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.08600041F;
            // 
            // textBox76
            // 
            this.textBox76.CanGrow = false;
            this.textBox76.CanShrink = true;
            this.textBox76.Height = 0.161F;
            this.textBox76.Left = 8.107F;
            this.textBox76.MultiLine = false;
            this.textBox76.Name = "textBox76";
            this.textBox76.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox76.Text = ".";
            this.textBox76.Top = 0F;
            this.textBox76.Width = 0.08600041F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // textBox13
            // 
            this.textBox13.CanGrow = false;
            this.textBox13.CanShrink = true;
            this.textBox13.DataField = "NumeroVentasPeriodo";
            this.textBox13.Height = 0.161F;
            this.textBox13.Left = 4.29F;
            this.textBox13.MultiLine = false;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
            this.textBox13.SummaryGroup = "groupLinea";
            this.textBox13.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox13.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox13.Text = "0";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.5F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.161F;
            this.textBox14.Left = 1.439F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 0";
            this.textBox14.Text = "Total General:";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 2.819F;
            // 
            // txtTotalGeneralImporteVentasPeriodo
            // 
            this.txtTotalGeneralImporteVentasPeriodo.CanGrow = false;
            this.txtTotalGeneralImporteVentasPeriodo.CanShrink = true;
            this.txtTotalGeneralImporteVentasPeriodo.DataField = "ImporteVentasPeriodo";
            this.txtTotalGeneralImporteVentasPeriodo.Height = 0.161F;
            this.txtTotalGeneralImporteVentasPeriodo.Left = 4.81F;
            this.txtTotalGeneralImporteVentasPeriodo.MultiLine = false;
            this.txtTotalGeneralImporteVentasPeriodo.Name = "txtTotalGeneralImporteVentasPeriodo";
            this.txtTotalGeneralImporteVentasPeriodo.OutputFormat = resources.GetString("txtTotalGeneralImporteVentasPeriodo.OutputFormat");
            this.txtTotalGeneralImporteVentasPeriodo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.txtTotalGeneralImporteVentasPeriodo.SummaryGroup = "groupLinea";
            this.txtTotalGeneralImporteVentasPeriodo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalGeneralImporteVentasPeriodo.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalGeneralImporteVentasPeriodo.Text = "0";
            this.txtTotalGeneralImporteVentasPeriodo.Top = 0F;
            this.txtTotalGeneralImporteVentasPeriodo.Width = 0.9589996F;
            // 
            // textBox17
            // 
            this.textBox17.CanGrow = false;
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "NumeroVentas";
            this.textBox17.Height = 0.161F;
            this.textBox17.Left = 6.599999F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
            this.textBox17.SummaryGroup = "groupLinea";
            this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox17.Text = "0";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.5010004F;
            // 
            // txtTotalGeneralImporteVentasAcumulado
            // 
            this.txtTotalGeneralImporteVentasAcumulado.CanGrow = false;
            this.txtTotalGeneralImporteVentasAcumulado.CanShrink = true;
            this.txtTotalGeneralImporteVentasAcumulado.DataField = "ImporteVentas";
            this.txtTotalGeneralImporteVentasAcumulado.Height = 0.161F;
            this.txtTotalGeneralImporteVentasAcumulado.Left = 7.120997F;
            this.txtTotalGeneralImporteVentasAcumulado.MultiLine = false;
            this.txtTotalGeneralImporteVentasAcumulado.Name = "txtTotalGeneralImporteVentasAcumulado";
            this.txtTotalGeneralImporteVentasAcumulado.OutputFormat = resources.GetString("txtTotalGeneralImporteVentasAcumulado.OutputFormat");
            this.txtTotalGeneralImporteVentasAcumulado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.txtTotalGeneralImporteVentasAcumulado.SummaryGroup = "groupLinea";
            this.txtTotalGeneralImporteVentasAcumulado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalGeneralImporteVentasAcumulado.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalGeneralImporteVentasAcumulado.Text = "0";
            this.txtTotalGeneralImporteVentasAcumulado.Top = 0F;
            this.txtTotalGeneralImporteVentasAcumulado.Width = 0.9590001F;
            // 
            // groupEncabezados
            // 
            this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.txtAcumulado,
            this.textBox29,
            this.textBox31,
            this.lblEmpresa,
            this.lblSucursal,
            this.textBox19,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox102});
            this.groupEncabezados.Height = 0.35875F;
            this.groupEncabezados.Name = "groupEncabezados";
            this.groupEncabezados.Format += new System.EventHandler(this.groupEncabezados_Format);
            // 
            // textBox26
            // 
            this.textBox26.Height = 0.161F;
            this.textBox26.Left = 4.29F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox26.Text = "- - P e r í o d o - -";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 1.479F;
            // 
            // txtAcumulado
            // 
            this.txtAcumulado.Height = 0.161F;
            this.txtAcumulado.Left = 6.601F;
            this.txtAcumulado.Name = "txtAcumulado";
            this.txtAcumulado.OutputFormat = resources.GetString("txtAcumulado.OutputFormat");
            this.txtAcumulado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.txtAcumulado.Text = "- - A c u m u l a d o - -";
            this.txtAcumulado.Top = 0F;
            this.txtAcumulado.Width = 1.479999F;
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.161F;
            this.textBox29.Left = 8.097F;
            this.textBox29.MultiLine = false;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; text-decoration: underline; white-space: nowrap; ddo-char-set: 1" +
    "";
            this.textBox29.Text = ".";
            this.textBox29.Top = 0.175F;
            this.textBox29.Width = 0.08600044F;
            // 
            // textBox31
            // 
            this.textBox31.CanGrow = false;
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.161F;
            this.textBox31.Left = 4.29F;
            this.textBox31.MultiLine = false;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox31.Text = "Renglón";
            this.textBox31.Top = 0.175F;
            this.textBox31.Width = 0.5F;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.CanShrink = true;
            this.lblEmpresa.Height = 0.161F;
            this.lblEmpresa.Left = 0.02F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblEmpresa.Text = "Emp";
            this.lblEmpresa.Top = 0.175F;
            this.lblEmpresa.Width = 0.261F;
            // 
            // lblSucursal
            // 
            this.lblSucursal.CanShrink = true;
            this.lblSucursal.Height = 0.161F;
            this.lblSucursal.Left = 0.301F;
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblSucursal.Text = "Suc";
            this.lblSucursal.Top = 0.175F;
            this.lblSucursal.Width = 0.245F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.161F;
            this.textBox19.Left = 0.569F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Línea Sublíneas";
            this.textBox19.Top = 0.175F;
            this.textBox19.Width = 3.689F;
            // 
            // textBox42
            // 
            this.textBox42.Height = 0.161F;
            this.textBox42.Left = 4.81F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; text-align: right; text-decoration: underlin" +
    "e; ddo-char-set: 1";
            this.textBox42.Text = "Importe";
            this.textBox42.Top = 0.175F;
            this.textBox42.Width = 0.9590001F;
            // 
            // textBox43
            // 
            this.textBox43.CanGrow = false;
            this.textBox43.CanShrink = true;
            this.textBox43.Height = 0.161F;
            this.textBox43.Left = 6.599999F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox43.Text = "Renglón";
            this.textBox43.Top = 0.175F;
            this.textBox43.Width = 0.5010004F;
            // 
            // textBox44
            // 
            this.textBox44.Height = 0.161F;
            this.textBox44.Left = 7.120997F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; text-align: right; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox44.Text = "Importe";
            this.textBox44.Top = 0.175F;
            this.textBox44.Width = 0.9590001F;
            // 
            // textBox102
            // 
            this.textBox102.CanGrow = false;
            this.textBox102.CanShrink = true;
            this.textBox102.Height = 0.161F;
            this.textBox102.Left = 8.097F;
            this.textBox102.MultiLine = false;
            this.textBox102.Name = "textBox102";
            this.textBox102.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox102.Text = ".";
            this.textBox102.Top = 0F;
            this.textBox102.Width = 0.08600041F;
            // 
            // groupFooterEncabezados
            // 
            this.groupFooterEncabezados.Height = 0F;
            this.groupFooterEncabezados.Name = "groupFooterEncabezados";
            // 
            // groupLinea
            // 
            this.groupLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21,
            this.textBox52,
            this.textBox53,
            this.textBox56,
            this.textBox57,
            this.textBox59,
            this.textBox84,
            this.textBox85,
            this.textBox8});
            this.groupLinea.DataField = "Linea";
            this.groupLinea.Height = 0.161F;
            this.groupLinea.Name = "groupLinea";
            this.groupLinea.BeforePrint += new System.EventHandler(this.groupLinea_BeforePrint);
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "NombreLinea";
            this.textBox21.Height = 0.161F;
            this.textBox21.Left = 0.569F;
            this.textBox21.MultiLine = false;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 0";
            this.textBox21.Text = "AQUI VA EL NOMBRE DE LA LINEA DEL NIVEL UNO";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 3.689F;
            // 
            // textBox52
            // 
            this.textBox52.CanGrow = false;
            this.textBox52.CanShrink = true;
            this.textBox52.DataField = "NumeroVentasPeriodo";
            this.textBox52.Height = 0.161F;
            this.textBox52.Left = 4.29F;
            this.textBox52.MultiLine = false;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox52.SummaryGroup = "groupLinea";
            this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox52.Text = "0";
            this.textBox52.Top = 0F;
            this.textBox52.Visible = false;
            this.textBox52.Width = 0.5F;
            // 
            // textBox53
            // 
            this.textBox53.DataField = "ImporteVentasPeriodo";
            this.textBox53.Height = 0.161F;
            this.textBox53.Left = 4.81F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox53.SummaryGroup = "groupLinea";
            this.textBox53.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox53.Text = "0";
            this.textBox53.Top = 0F;
            this.textBox53.Visible = false;
            this.textBox53.Width = 0.9589996F;
            // 
            // textBox56
            // 
            this.textBox56.CanGrow = false;
            this.textBox56.CanShrink = true;
            this.textBox56.DataField = "NumeroVentas";
            this.textBox56.Height = 0.161F;
            this.textBox56.Left = 6.599999F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox56.SummaryGroup = "groupLinea";
            this.textBox56.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox56.Text = "0";
            this.textBox56.Top = 7.450581E-09F;
            this.textBox56.Visible = false;
            this.textBox56.Width = 0.5010004F;
            // 
            // textBox57
            // 
            this.textBox57.DataField = "ImporteVentas";
            this.textBox57.Height = 0.161F;
            this.textBox57.Left = 7.120997F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox57.SummaryGroup = "groupLinea";
            this.textBox57.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox57.Text = "0";
            this.textBox57.Top = 7.450581E-09F;
            this.textBox57.Visible = false;
            this.textBox57.Width = 0.9590001F;
            // 
            // textBox59
            // 
            this.textBox59.CanGrow = false;
            this.textBox59.CanShrink = true;
            this.textBox59.Height = 0.161F;
            this.textBox59.Left = 8.107F;
            this.textBox59.MultiLine = false;
            this.textBox59.Name = "textBox59";
            this.textBox59.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox59.Text = ".";
            this.textBox59.Top = 0F;
            this.textBox59.Width = 0.08600044F;
            // 
            // textBox84
            // 
            this.textBox84.DataField = "ClaveEmpresa";
            this.textBox84.Height = 0.161F;
            this.textBox84.Left = 0.02F;
            this.textBox84.MultiLine = false;
            this.textBox84.Name = "textBox84";
            this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
            this.textBox84.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox84.Text = null;
            this.textBox84.Top = 0F;
            this.textBox84.Width = 0.261F;
            // 
            // textBox85
            // 
            this.textBox85.DataField = "ClaveSucursal";
            this.textBox85.Height = 0.161F;
            this.textBox85.Left = 0.301F;
            this.textBox85.Name = "textBox85";
            this.textBox85.OutputFormat = resources.GetString("textBox85.OutputFormat");
            this.textBox85.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox85.Text = null;
            this.textBox85.Top = 0F;
            this.textBox85.Width = 0.245F;
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.161F;
            this.textBox8.Left = 5.769F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox8.Text = ".";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.08600041F;
            // 
            // groupFooterLinea
            // 
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.txtTotalVentasPeriodo,
            this.textBox9,
            this.textBox10,
            this.txtTotalVentasAcumulado,
            this.textBox126,
            this.textBox127,
            this.textBox135,
            this.textBox60,
            this.textBox140});
            this.groupFooterLinea.Height = 0.2F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            this.groupFooterLinea.Format += new System.EventHandler(this.groupFooterLinea_Format);
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.161F;
            this.textBox6.Left = 1.439F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 0";
            this.textBox6.Text = "Total Línea:";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 2.819F;
            // 
            // txtTotalVentasPeriodo
            // 
            this.txtTotalVentasPeriodo.CanGrow = false;
            this.txtTotalVentasPeriodo.CanShrink = true;
            this.txtTotalVentasPeriodo.DataField = "ImporteVentasPeriodo";
            this.txtTotalVentasPeriodo.Height = 0.161F;
            this.txtTotalVentasPeriodo.Left = 4.81F;
            this.txtTotalVentasPeriodo.MultiLine = false;
            this.txtTotalVentasPeriodo.Name = "txtTotalVentasPeriodo";
            this.txtTotalVentasPeriodo.OutputFormat = resources.GetString("txtTotalVentasPeriodo.OutputFormat");
            this.txtTotalVentasPeriodo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.txtTotalVentasPeriodo.SummaryGroup = "groupLinea";
            this.txtTotalVentasPeriodo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalVentasPeriodo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalVentasPeriodo.Text = "0";
            this.txtTotalVentasPeriodo.Top = 0F;
            this.txtTotalVentasPeriodo.Width = 0.9589996F;
            // 
            // textBox9
            // 
            this.textBox9.CanGrow = false;
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "NumeroVentas";
            this.textBox9.Height = 0.161F;
            this.textBox9.Left = 6.599999F;
            this.textBox9.MultiLine = false;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
            this.textBox9.SummaryGroup = "groupLinea";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = "0";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.5010004F;
            // 
            // textBox10
            // 
            this.textBox10.CanGrow = false;
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "NumeroVentasPeriodo";
            this.textBox10.Height = 0.161F;
            this.textBox10.Left = 4.29F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
            this.textBox10.SummaryGroup = "groupLinea";
            this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = "0";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.5F;
            // 
            // txtTotalVentasAcumulado
            // 
            this.txtTotalVentasAcumulado.DataField = "ImporteVentas";
            this.txtTotalVentasAcumulado.Height = 0.161F;
            this.txtTotalVentasAcumulado.Left = 7.120997F;
            this.txtTotalVentasAcumulado.Name = "txtTotalVentasAcumulado";
            this.txtTotalVentasAcumulado.OutputFormat = resources.GetString("txtTotalVentasAcumulado.OutputFormat");
            this.txtTotalVentasAcumulado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.txtTotalVentasAcumulado.SummaryGroup = "groupLinea";
            this.txtTotalVentasAcumulado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalVentasAcumulado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalVentasAcumulado.Text = "0";
            this.txtTotalVentasAcumulado.Top = 0F;
            this.txtTotalVentasAcumulado.Width = 0.9590001F;
            // 
            // textBox126
            // 
            this.textBox126.DataField = "ClaveEmpresa";
            this.textBox126.Height = 0.161F;
            this.textBox126.Left = 0.02F;
            this.textBox126.MultiLine = false;
            this.textBox126.Name = "textBox126";
            this.textBox126.OutputFormat = resources.GetString("textBox126.OutputFormat");
            this.textBox126.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox126.Text = null;
            this.textBox126.Top = 0F;
            this.textBox126.Width = 0.261F;
            // 
            // textBox127
            // 
            this.textBox127.DataField = "ClaveSucursal";
            this.textBox127.Height = 0.161F;
            this.textBox127.Left = 0.301F;
            this.textBox127.Name = "textBox127";
            this.textBox127.OutputFormat = resources.GetString("textBox127.OutputFormat");
            this.textBox127.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox127.Text = null;
            this.textBox127.Top = 0F;
            this.textBox127.Width = 0.245F;
            // 
            // textBox135
            // 
            this.textBox135.CanShrink = true;
            this.textBox135.DataField = "NombreLinea";
            this.textBox135.Height = 0.161F;
            this.textBox135.Left = 0.569F;
            this.textBox135.MultiLine = false;
            this.textBox135.Name = "textBox135";
            this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 0";
            this.textBox135.Text = "AQUI VA EL NOMBRE DE LAS LINEAS DE NIVEL MAYOR A UNO";
            this.textBox135.Top = 0F;
            this.textBox135.Width = 0.84F;
            // 
            // textBox60
            // 
            this.textBox60.CanGrow = false;
            this.textBox60.CanShrink = true;
            this.textBox60.Height = 0.161F;
            this.textBox60.Left = 5.769F;
            this.textBox60.MultiLine = false;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox60.Text = ".";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 0.08600041F;
            // 
            // textBox140
            // 
            this.textBox140.CanGrow = false;
            this.textBox140.CanShrink = true;
            this.textBox140.Height = 0.161F;
            this.textBox140.Left = 8.107F;
            this.textBox140.MultiLine = false;
            this.textBox140.Name = "textBox140";
            this.textBox140.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox140.Text = ".";
            this.textBox140.Top = 0F;
            this.textBox140.Width = 0.08600041F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooterEmpresa
            // 
            this.reportFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox13,
            this.textBox14,
            this.txtTotalGeneralImporteVentasPeriodo,
            this.textBox17,
            this.txtTotalGeneralImporteVentasAcumulado,
            this.textBox25,
            this.textBox171,
            this.textBox72});
            this.reportFooterEmpresa.Height = 0.2F;
            this.reportFooterEmpresa.Name = "reportFooterEmpresa";
            this.reportFooterEmpresa.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.161F;
            this.textBox25.Left = 8.107F;
            this.textBox25.MultiLine = false;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-" +
    "align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox25.Text = ".";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.08600044F;
            // 
            // textBox171
            // 
            this.textBox171.CanShrink = true;
            this.textBox171.Height = 0.161F;
            this.textBox171.Left = 0.02F;
            this.textBox171.MultiLine = false;
            this.textBox171.Name = "textBox171";
            this.textBox171.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 0";
            this.textBox171.Text = "AQUI VA EL NOMBRE DE LAS LINEAS DE NIVEL MAYOR A UNO";
            this.textBox171.Top = 0F;
            this.textBox171.Width = 1.389F;
            // 
            // textBox72
            // 
            this.textBox72.CanGrow = false;
            this.textBox72.CanShrink = true;
            this.textBox72.Height = 0.161F;
            this.textBox72.Left = 5.769F;
            this.textBox72.MultiLine = false;
            this.textBox72.Name = "textBox72";
            this.textBox72.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox72.Text = ".";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.08600041F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40,
            this.textBox80});
            this.groupHeaderEmpresa.DataField = "ClaveEmpresa";
            this.groupHeaderEmpresa.Height = 0.1714167F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            this.groupHeaderEmpresa.Visible = false;
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "ClaveEmpresa";
            this.txtHeaderEmpresa.Height = 0.161F;
            this.txtHeaderEmpresa.Left = 0.02F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.261F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "NombreEmpresa";
            this.textBox40.Height = 0.161F;
            this.textBox40.Left = 0.569F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 6.585F;
            // 
            // textBox80
            // 
            this.textBox80.CanGrow = false;
            this.textBox80.CanShrink = true;
            this.textBox80.Height = 0.161F;
            this.textBox80.Left = 7.154F;
            this.textBox80.MultiLine = false;
            this.textBox80.Name = "textBox80";
            this.textBox80.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox80.Text = ".";
            this.textBox80.Top = 0F;
            this.textBox80.Width = 0.08600041F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox23,
            this.textBox24,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.textBox130,
            this.textBox170,
            this.textBox39,
            this.textBox68});
            this.groupFooterEmpresa.Height = 0.2F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Visible = false;
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.161F;
            this.textBox23.Left = 1.439F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 0";
            this.textBox23.Text = "Total Empresa:";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 2.819F;
            // 
            // textBox24
            // 
            this.textBox24.CanGrow = false;
            this.textBox24.CanShrink = true;
            this.textBox24.DataField = "ImporteVentasPeriodo";
            this.textBox24.Height = 0.161F;
            this.textBox24.Left = 4.81F;
            this.textBox24.MultiLine = false;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox24.SummaryGroup = "groupHeaderEmpresa";
            this.textBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox24.Text = "0";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.9589996F;
            // 
            // textBox35
            // 
            this.textBox35.CanGrow = false;
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "NumeroVentas";
            this.textBox35.Height = 0.161F;
            this.textBox35.Left = 6.599999F;
            this.textBox35.MultiLine = false;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
            this.textBox35.SummaryGroup = "groupHeaderEmpresa";
            this.textBox35.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox35.Text = "0";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.5010004F;
            // 
            // textBox36
            // 
            this.textBox36.CanGrow = false;
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "NumeroVentasPeriodo";
            this.textBox36.Height = 0.161F;
            this.textBox36.Left = 4.29F;
            this.textBox36.MultiLine = false;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
            this.textBox36.SummaryGroup = "groupHeaderEmpresa";
            this.textBox36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Text = "0";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.5F;
            // 
            // textBox37
            // 
            this.textBox37.DataField = "ImporteVentas";
            this.textBox37.Height = 0.161F;
            this.textBox37.Left = 7.120997F;
            this.textBox37.MultiLine = false;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox37.SummaryGroup = "groupHeaderEmpresa";
            this.textBox37.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Text = "0";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.9590001F;
            // 
            // textBox130
            // 
            this.textBox130.DataField = "ClaveEmpresa";
            this.textBox130.Height = 0.161F;
            this.textBox130.Left = 0.02F;
            this.textBox130.MultiLine = false;
            this.textBox130.Name = "textBox130";
            this.textBox130.OutputFormat = resources.GetString("textBox130.OutputFormat");
            this.textBox130.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox130.Text = null;
            this.textBox130.Top = 0F;
            this.textBox130.Width = 0.261F;
            // 
            // textBox170
            // 
            this.textBox170.CanShrink = true;
            this.textBox170.Height = 0.161F;
            this.textBox170.Left = 0.569F;
            this.textBox170.MultiLine = false;
            this.textBox170.Name = "textBox170";
            this.textBox170.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 0";
            this.textBox170.Text = "AQUI VA EL NOMBRE DE LAS LINEAS DE NIVEL MAYOR A UNO";
            this.textBox170.Top = 0F;
            this.textBox170.Width = 0.84F;
            // 
            // textBox39
            // 
            this.textBox39.CanGrow = false;
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.161F;
            this.textBox39.Left = 5.769F;
            this.textBox39.MultiLine = false;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox39.Text = ".";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.08600041F;
            // 
            // textBox68
            // 
            this.textBox68.CanGrow = false;
            this.textBox68.CanShrink = true;
            this.textBox68.Height = 0.161F;
            this.textBox68.Left = 8.107F;
            this.textBox68.MultiLine = false;
            this.textBox68.Name = "textBox68";
            this.textBox68.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox68.Text = ".";
            this.textBox68.Top = 0F;
            this.textBox68.Width = 0.08600041F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41,
            this.textBox99});
            this.groupHeaderSucursal.DataField = "ClaveSucursal";
            this.groupHeaderSucursal.Height = 0.161F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            this.groupHeaderSucursal.Visible = false;
            // 
            // textBox54
            // 
            this.textBox54.DataField = "ClaveEmpresa";
            this.textBox54.Height = 0.161F;
            this.textBox54.Left = 0.02F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.261F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "ClaveSucursal";
            this.txtHeaderSucursal.Height = 0.161F;
            this.txtHeaderSucursal.Left = 0.301F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.245F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "NombreSucursal";
            this.textBox41.Height = 0.161F;
            this.textBox41.Left = 0.569F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 6.585F;
            // 
            // textBox99
            // 
            this.textBox99.CanGrow = false;
            this.textBox99.CanShrink = true;
            this.textBox99.Height = 0.161F;
            this.textBox99.Left = 7.154F;
            this.textBox99.MultiLine = false;
            this.textBox99.Name = "textBox99";
            this.textBox99.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox99.Text = ".";
            this.textBox99.Top = 0F;
            this.textBox99.Width = 0.08600041F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.textBox5,
            this.textBox11,
            this.textBox12,
            this.textBox15,
            this.textBox128,
            this.textBox129,
            this.textBox169,
            this.textBox18,
            this.textBox64});
            this.groupFooterSucursal.Height = 0.2F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Visible = false;
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.161F;
            this.textBox3.Left = 1.439F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 0";
            this.textBox3.Text = "Total Sucursal:";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 2.819F;
            // 
            // textBox5
            // 
            this.textBox5.CanGrow = false;
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "ImporteVentasPeriodo";
            this.textBox5.Height = 0.161F;
            this.textBox5.Left = 4.81F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox5.SummaryGroup = "groupHeaderSucursal";
            this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox5.Text = "0";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.9589996F;
            // 
            // textBox11
            // 
            this.textBox11.CanGrow = false;
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "NumeroVentas";
            this.textBox11.Height = 0.161F;
            this.textBox11.Left = 6.599999F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox11.SummaryGroup = "groupHeaderSucursal";
            this.textBox11.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox11.Text = "0";
            this.textBox11.Top = 7.450581E-09F;
            this.textBox11.Width = 0.5010004F;
            // 
            // textBox12
            // 
            this.textBox12.CanGrow = false;
            this.textBox12.CanShrink = true;
            this.textBox12.DataField = "NumeroVentasPeriodo";
            this.textBox12.Height = 0.161F;
            this.textBox12.Left = 4.29F;
            this.textBox12.MultiLine = false;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox12.SummaryGroup = "groupHeaderSucursal";
            this.textBox12.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox12.Text = "0";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.5F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "ImporteVentas";
            this.textBox15.Height = 0.161F;
            this.textBox15.Left = 7.120997F;
            this.textBox15.MultiLine = false;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox15.SummaryGroup = "groupHeaderSucursal";
            this.textBox15.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox15.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox15.Text = "0";
            this.textBox15.Top = 7.450581E-09F;
            this.textBox15.Width = 0.9590001F;
            // 
            // textBox128
            // 
            this.textBox128.DataField = "ClaveEmpresa";
            this.textBox128.Height = 0.161F;
            this.textBox128.Left = 0.02F;
            this.textBox128.MultiLine = false;
            this.textBox128.Name = "textBox128";
            this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
            this.textBox128.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox128.Text = null;
            this.textBox128.Top = 0F;
            this.textBox128.Width = 0.261F;
            // 
            // textBox129
            // 
            this.textBox129.DataField = "ClaveSucursal";
            this.textBox129.Height = 0.161F;
            this.textBox129.Left = 0.301F;
            this.textBox129.Name = "textBox129";
            this.textBox129.OutputFormat = resources.GetString("textBox129.OutputFormat");
            this.textBox129.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox129.Text = null;
            this.textBox129.Top = 0F;
            this.textBox129.Width = 0.245F;
            // 
            // textBox169
            // 
            this.textBox169.CanShrink = true;
            this.textBox169.Height = 0.161F;
            this.textBox169.Left = 0.569F;
            this.textBox169.MultiLine = false;
            this.textBox169.Name = "textBox169";
            this.textBox169.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 0";
            this.textBox169.Text = "AQUI VA EL NOMBRE DE LAS LINEAS DE NIVEL MAYOR A UNO";
            this.textBox169.Top = 0F;
            this.textBox169.Width = 0.84F;
            // 
            // textBox18
            // 
            this.textBox18.CanGrow = false;
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.161F;
            this.textBox18.Left = 5.769F;
            this.textBox18.MultiLine = false;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = -3.72529E-09F;
            this.textBox18.Width = 0.08600041F;
            // 
            // textBox64
            // 
            this.textBox64.CanGrow = false;
            this.textBox64.CanShrink = true;
            this.textBox64.Height = 0.161F;
            this.textBox64.Left = 8.107F;
            this.textBox64.MultiLine = false;
            this.textBox64.Name = "textBox64";
            this.textBox64.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox64.Text = ".";
            this.textBox64.Top = 0F;
            this.textBox64.Width = 0.08600041F;
            // 
            // groupSubsublinea
            // 
            this.groupSubsublinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox87,
            this.textBox91,
            this.textBox92,
            this.textBox97,
            this.textBox98,
            this.textBox100,
            this.textBox101,
            this.textBox103,
            this.textBox27});
            this.groupSubsublinea.DataField = "Linea3";
            this.groupSubsublinea.Height = 0.161F;
            this.groupSubsublinea.Name = "groupSubsublinea";
            this.groupSubsublinea.Visible = false;
            // 
            // textBox87
            // 
            this.textBox87.CanShrink = true;
            this.textBox87.DataField = "NombreLinea3";
            this.textBox87.Height = 0.161F;
            this.textBox87.Left = 0.569F;
            this.textBox87.MultiLine = false;
            this.textBox87.Name = "textBox87";
            this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 0";
            this.textBox87.Text = "AQUI VA EL NOMBRE DE LA LINEA DEL NIVEL UNO";
            this.textBox87.Top = 0F;
            this.textBox87.Width = 3.689F;
            // 
            // textBox91
            // 
            this.textBox91.DataField = "ClaveEmpresa";
            this.textBox91.Height = 0.161F;
            this.textBox91.Left = 0.02F;
            this.textBox91.MultiLine = false;
            this.textBox91.Name = "textBox91";
            this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
            this.textBox91.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox91.Text = null;
            this.textBox91.Top = 0F;
            this.textBox91.Width = 0.261F;
            // 
            // textBox92
            // 
            this.textBox92.DataField = "ClaveSucursal";
            this.textBox92.Height = 0.161F;
            this.textBox92.Left = 0.301F;
            this.textBox92.Name = "textBox92";
            this.textBox92.OutputFormat = resources.GetString("textBox92.OutputFormat");
            this.textBox92.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox92.Text = null;
            this.textBox92.Top = 0F;
            this.textBox92.Width = 0.245F;
            // 
            // textBox97
            // 
            this.textBox97.CanGrow = false;
            this.textBox97.CanShrink = true;
            this.textBox97.DataField = "NumeroVentasPeriodo";
            this.textBox97.Height = 0.161F;
            this.textBox97.Left = 4.29F;
            this.textBox97.MultiLine = false;
            this.textBox97.Name = "textBox97";
            this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox97.SummaryGroup = "groupSubsublinea";
            this.textBox97.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox97.Text = "0";
            this.textBox97.Top = 0F;
            this.textBox97.Visible = false;
            this.textBox97.Width = 0.5F;
            // 
            // textBox98
            // 
            this.textBox98.DataField = "ImporteVentasPeriodo";
            this.textBox98.Height = 0.161F;
            this.textBox98.Left = 4.81F;
            this.textBox98.Name = "textBox98";
            this.textBox98.OutputFormat = resources.GetString("textBox98.OutputFormat");
            this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox98.SummaryGroup = "groupSubsublinea";
            this.textBox98.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox98.Text = "0";
            this.textBox98.Top = 0F;
            this.textBox98.Visible = false;
            this.textBox98.Width = 0.9589996F;
            // 
            // textBox100
            // 
            this.textBox100.CanGrow = false;
            this.textBox100.CanShrink = true;
            this.textBox100.DataField = "NumeroVentas";
            this.textBox100.Height = 0.161F;
            this.textBox100.Left = 6.599999F;
            this.textBox100.MultiLine = false;
            this.textBox100.Name = "textBox100";
            this.textBox100.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox100.SummaryGroup = "groupSubsublinea";
            this.textBox100.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox100.Text = "0";
            this.textBox100.Top = 7.450581E-09F;
            this.textBox100.Visible = false;
            this.textBox100.Width = 0.5010004F;
            // 
            // textBox101
            // 
            this.textBox101.DataField = "ImporteVentas";
            this.textBox101.Height = 0.161F;
            this.textBox101.Left = 7.120997F;
            this.textBox101.Name = "textBox101";
            this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
            this.textBox101.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox101.SummaryGroup = "groupSubsublinea";
            this.textBox101.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox101.Text = "0";
            this.textBox101.Top = 7.450581E-09F;
            this.textBox101.Visible = false;
            this.textBox101.Width = 0.9590001F;
            // 
            // textBox103
            // 
            this.textBox103.CanGrow = false;
            this.textBox103.CanShrink = true;
            this.textBox103.Height = 0.161F;
            this.textBox103.Left = 8.107F;
            this.textBox103.MultiLine = false;
            this.textBox103.Name = "textBox103";
            this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox103.Text = ".";
            this.textBox103.Top = 0F;
            this.textBox103.Width = 0.08600044F;
            // 
            // textBox27
            // 
            this.textBox27.CanGrow = false;
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.161F;
            this.textBox27.Left = 5.769F;
            this.textBox27.MultiLine = false;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox27.Text = ".";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.08600041F;
            // 
            // groupFooterSubsublinea
            // 
            this.groupFooterSubsublinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox61,
            this.textBox62,
            this.textBox63,
            this.textBox65,
            this.textBox66,
            this.textBox67,
            this.textBox122,
            this.textBox123,
            this.textBox133,
            this.textBox55});
            this.groupFooterSubsublinea.Height = 0.2F;
            this.groupFooterSubsublinea.Name = "groupFooterSubsublinea";
            this.groupFooterSubsublinea.Visible = false;
            this.groupFooterSubsublinea.Format += new System.EventHandler(this.groupFooterSubsublinea_Format);
            // 
            // textBox61
            // 
            this.textBox61.CanGrow = false;
            this.textBox61.CanShrink = true;
            this.textBox61.Height = 0.161F;
            this.textBox61.Left = 8.107F;
            this.textBox61.MultiLine = false;
            this.textBox61.Name = "textBox61";
            this.textBox61.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox61.Text = ".";
            this.textBox61.Top = 0F;
            this.textBox61.Width = 0.08600044F;
            // 
            // textBox62
            // 
            this.textBox62.DataField = "ImporteVentas";
            this.textBox62.Height = 0.161F;
            this.textBox62.Left = 7.120997F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox62.SummaryGroup = "groupSubsublinea";
            this.textBox62.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox62.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox62.Text = "0";
            this.textBox62.Top = 7.450581E-09F;
            this.textBox62.Width = 0.9590001F;
            // 
            // textBox63
            // 
            this.textBox63.CanGrow = false;
            this.textBox63.CanShrink = true;
            this.textBox63.DataField = "NumeroVentas";
            this.textBox63.Height = 0.161F;
            this.textBox63.Left = 6.599999F;
            this.textBox63.MultiLine = false;
            this.textBox63.Name = "textBox63";
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox63.SummaryGroup = "groupSubsublinea";
            this.textBox63.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox63.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox63.Text = "0";
            this.textBox63.Top = 7.450581E-09F;
            this.textBox63.Width = 0.5010004F;
            // 
            // textBox65
            // 
            this.textBox65.CanGrow = false;
            this.textBox65.CanShrink = true;
            this.textBox65.DataField = "ImporteVentasPeriodo";
            this.textBox65.Height = 0.161F;
            this.textBox65.Left = 4.81F;
            this.textBox65.MultiLine = false;
            this.textBox65.Name = "textBox65";
            this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox65.SummaryGroup = "groupSubsublinea";
            this.textBox65.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox65.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox65.Text = "0";
            this.textBox65.Top = 0F;
            this.textBox65.Width = 0.9589996F;
            // 
            // textBox66
            // 
            this.textBox66.CanGrow = false;
            this.textBox66.CanShrink = true;
            this.textBox66.DataField = "NumeroVentasPeriodo";
            this.textBox66.Height = 0.161F;
            this.textBox66.Left = 4.29F;
            this.textBox66.MultiLine = false;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox66.SummaryGroup = "groupSubsublinea";
            this.textBox66.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox66.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox66.Text = "0";
            this.textBox66.Top = 0F;
            this.textBox66.Width = 0.5F;
            // 
            // textBox67
            // 
            this.textBox67.CanShrink = true;
            this.textBox67.Height = 0.161F;
            this.textBox67.Left = 1.439F;
            this.textBox67.MultiLine = false;
            this.textBox67.Name = "textBox67";
            this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 0";
            this.textBox67.Text = "Total Subsublínea:";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 2.819F;
            // 
            // textBox122
            // 
            this.textBox122.DataField = "ClaveEmpresa";
            this.textBox122.Height = 0.161F;
            this.textBox122.Left = 0.02F;
            this.textBox122.MultiLine = false;
            this.textBox122.Name = "textBox122";
            this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
            this.textBox122.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox122.Text = null;
            this.textBox122.Top = 0F;
            this.textBox122.Width = 0.261F;
            // 
            // textBox123
            // 
            this.textBox123.DataField = "ClaveSucursal";
            this.textBox123.Height = 0.161F;
            this.textBox123.Left = 0.301F;
            this.textBox123.Name = "textBox123";
            this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
            this.textBox123.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox123.Text = null;
            this.textBox123.Top = 0F;
            this.textBox123.Width = 0.245F;
            // 
            // textBox133
            // 
            this.textBox133.CanShrink = true;
            this.textBox133.DataField = "=NombreLinea3";
            this.textBox133.Height = 0.161F;
            this.textBox133.Left = 0.569F;
            this.textBox133.MultiLine = false;
            this.textBox133.Name = "textBox133";
            this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 0";
            this.textBox133.Text = "AQUI VA EL NOMBRE DE LAS LINEAS DE NIVEL MAYOR A UNO";
            this.textBox133.Top = 0F;
            this.textBox133.Width = 0.84F;
            // 
            // textBox55
            // 
            this.textBox55.CanGrow = false;
            this.textBox55.CanShrink = true;
            this.textBox55.Height = 0.161F;
            this.textBox55.Left = 5.769F;
            this.textBox55.MultiLine = false;
            this.textBox55.Name = "textBox55";
            this.textBox55.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox55.Text = ".";
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.08600041F;
            // 
            // groupSubsubsublinea
            // 
            this.groupSubsubsublinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox88,
            this.textBox93,
            this.textBox94,
            this.textBox104,
            this.textBox105,
            this.textBox107,
            this.textBox108,
            this.textBox110,
            this.textBox28});
            this.groupSubsubsublinea.DataField = "Linea4";
            this.groupSubsubsublinea.Height = 0.161F;
            this.groupSubsubsublinea.Name = "groupSubsubsublinea";
            this.groupSubsubsublinea.Visible = false;
            // 
            // textBox88
            // 
            this.textBox88.CanShrink = true;
            this.textBox88.DataField = "NombreLinea4";
            this.textBox88.Height = 0.161F;
            this.textBox88.Left = 0.569F;
            this.textBox88.MultiLine = false;
            this.textBox88.Name = "textBox88";
            this.textBox88.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 0";
            this.textBox88.Text = "AQUI VA EL NOMBRE DE LA LINEA DEL NIVEL UNO";
            this.textBox88.Top = 0F;
            this.textBox88.Width = 3.689F;
            // 
            // textBox93
            // 
            this.textBox93.DataField = "ClaveEmpresa";
            this.textBox93.Height = 0.161F;
            this.textBox93.Left = 0.02F;
            this.textBox93.MultiLine = false;
            this.textBox93.Name = "textBox93";
            this.textBox93.OutputFormat = resources.GetString("textBox93.OutputFormat");
            this.textBox93.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox93.Text = null;
            this.textBox93.Top = 0F;
            this.textBox93.Width = 0.261F;
            // 
            // textBox94
            // 
            this.textBox94.DataField = "ClaveSucursal";
            this.textBox94.Height = 0.161F;
            this.textBox94.Left = 0.301F;
            this.textBox94.Name = "textBox94";
            this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
            this.textBox94.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox94.Text = null;
            this.textBox94.Top = 0F;
            this.textBox94.Width = 0.245F;
            // 
            // textBox104
            // 
            this.textBox104.CanGrow = false;
            this.textBox104.CanShrink = true;
            this.textBox104.DataField = "NumeroVentasPeriodo";
            this.textBox104.Height = 0.161F;
            this.textBox104.Left = 4.29F;
            this.textBox104.MultiLine = false;
            this.textBox104.Name = "textBox104";
            this.textBox104.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox104.SummaryGroup = "groupSubsubsublinea";
            this.textBox104.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox104.Text = "0";
            this.textBox104.Top = 0F;
            this.textBox104.Visible = false;
            this.textBox104.Width = 0.5F;
            // 
            // textBox105
            // 
            this.textBox105.DataField = "ImporteVentasPeriodo";
            this.textBox105.Height = 0.161F;
            this.textBox105.Left = 4.81F;
            this.textBox105.Name = "textBox105";
            this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
            this.textBox105.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox105.SummaryGroup = "groupSubsubsublinea";
            this.textBox105.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox105.Text = "0";
            this.textBox105.Top = 0F;
            this.textBox105.Visible = false;
            this.textBox105.Width = 0.9589996F;
            // 
            // textBox107
            // 
            this.textBox107.CanGrow = false;
            this.textBox107.CanShrink = true;
            this.textBox107.DataField = "NumeroVentas";
            this.textBox107.Height = 0.161F;
            this.textBox107.Left = 6.599999F;
            this.textBox107.MultiLine = false;
            this.textBox107.Name = "textBox107";
            this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox107.SummaryGroup = "groupSubsubsublinea";
            this.textBox107.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox107.Text = "0";
            this.textBox107.Top = 7.450581E-09F;
            this.textBox107.Visible = false;
            this.textBox107.Width = 0.5010004F;
            // 
            // textBox108
            // 
            this.textBox108.DataField = "ImporteVentas";
            this.textBox108.Height = 0.161F;
            this.textBox108.Left = 7.120997F;
            this.textBox108.Name = "textBox108";
            this.textBox108.OutputFormat = resources.GetString("textBox108.OutputFormat");
            this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox108.SummaryGroup = "groupSubsubsublinea";
            this.textBox108.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox108.Text = "0";
            this.textBox108.Top = 7.450581E-09F;
            this.textBox108.Visible = false;
            this.textBox108.Width = 0.9590001F;
            // 
            // textBox110
            // 
            this.textBox110.CanGrow = false;
            this.textBox110.CanShrink = true;
            this.textBox110.Height = 0.161F;
            this.textBox110.Left = 8.107F;
            this.textBox110.MultiLine = false;
            this.textBox110.Name = "textBox110";
            this.textBox110.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox110.Text = ".";
            this.textBox110.Top = 0F;
            this.textBox110.Width = 0.08600044F;
            // 
            // textBox28
            // 
            this.textBox28.CanGrow = false;
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.161F;
            this.textBox28.Left = 5.769F;
            this.textBox28.MultiLine = false;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox28.Text = ".";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.08600041F;
            // 
            // groupFooterSubsubsublinea
            // 
            this.groupFooterSubsubsublinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox69,
            this.textBox70,
            this.textBox71,
            this.textBox73,
            this.textBox74,
            this.textBox75,
            this.textBox120,
            this.textBox121,
            this.textBox132,
            this.textBox50});
            this.groupFooterSubsubsublinea.Height = 0.2F;
            this.groupFooterSubsubsublinea.Name = "groupFooterSubsubsublinea";
            this.groupFooterSubsubsublinea.Visible = false;
            this.groupFooterSubsubsublinea.Format += new System.EventHandler(this.groupFooterSubsubsublinea_Format);
            // 
            // textBox69
            // 
            this.textBox69.CanGrow = false;
            this.textBox69.CanShrink = true;
            this.textBox69.Height = 0.161F;
            this.textBox69.Left = 8.107F;
            this.textBox69.MultiLine = false;
            this.textBox69.Name = "textBox69";
            this.textBox69.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox69.Text = ".";
            this.textBox69.Top = 0F;
            this.textBox69.Width = 0.08600044F;
            // 
            // textBox70
            // 
            this.textBox70.DataField = "ImporteVentas";
            this.textBox70.Height = 0.161F;
            this.textBox70.Left = 7.120997F;
            this.textBox70.Name = "textBox70";
            this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox70.SummaryGroup = "groupSubsubsublinea";
            this.textBox70.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox70.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox70.Text = "0";
            this.textBox70.Top = 7.450581E-09F;
            this.textBox70.Width = 0.9590001F;
            // 
            // textBox71
            // 
            this.textBox71.CanGrow = false;
            this.textBox71.CanShrink = true;
            this.textBox71.DataField = "NumeroVentas";
            this.textBox71.Height = 0.161F;
            this.textBox71.Left = 6.599999F;
            this.textBox71.MultiLine = false;
            this.textBox71.Name = "textBox71";
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox71.SummaryGroup = "groupSubsubsublinea";
            this.textBox71.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox71.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox71.Text = "0";
            this.textBox71.Top = 7.450581E-09F;
            this.textBox71.Width = 0.5010004F;
            // 
            // textBox73
            // 
            this.textBox73.CanGrow = false;
            this.textBox73.CanShrink = true;
            this.textBox73.DataField = "ImporteVentasPeriodo";
            this.textBox73.Height = 0.161F;
            this.textBox73.Left = 4.81F;
            this.textBox73.MultiLine = false;
            this.textBox73.Name = "textBox73";
            this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
            this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox73.SummaryGroup = "groupSubsubsublinea";
            this.textBox73.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox73.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox73.Text = "0";
            this.textBox73.Top = 0F;
            this.textBox73.Width = 0.9589996F;
            // 
            // textBox74
            // 
            this.textBox74.CanGrow = false;
            this.textBox74.CanShrink = true;
            this.textBox74.DataField = "NumeroVentasPeriodo";
            this.textBox74.Height = 0.161F;
            this.textBox74.Left = 4.29F;
            this.textBox74.MultiLine = false;
            this.textBox74.Name = "textBox74";
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox74.SummaryGroup = "groupSubsubsublinea";
            this.textBox74.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox74.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox74.Text = "0";
            this.textBox74.Top = 0F;
            this.textBox74.Width = 0.5F;
            // 
            // textBox75
            // 
            this.textBox75.CanShrink = true;
            this.textBox75.Height = 0.161F;
            this.textBox75.Left = 1.439F;
            this.textBox75.MultiLine = false;
            this.textBox75.Name = "textBox75";
            this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 0";
            this.textBox75.Text = "Total Subsubsublínea:";
            this.textBox75.Top = 0F;
            this.textBox75.Width = 2.819F;
            // 
            // textBox120
            // 
            this.textBox120.DataField = "ClaveEmpresa";
            this.textBox120.Height = 0.161F;
            this.textBox120.Left = 0.02F;
            this.textBox120.MultiLine = false;
            this.textBox120.Name = "textBox120";
            this.textBox120.OutputFormat = resources.GetString("textBox120.OutputFormat");
            this.textBox120.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox120.Text = null;
            this.textBox120.Top = 0F;
            this.textBox120.Width = 0.261F;
            // 
            // textBox121
            // 
            this.textBox121.DataField = "ClaveSucursal";
            this.textBox121.Height = 0.161F;
            this.textBox121.Left = 0.301F;
            this.textBox121.Name = "textBox121";
            this.textBox121.OutputFormat = resources.GetString("textBox121.OutputFormat");
            this.textBox121.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox121.Text = null;
            this.textBox121.Top = 0F;
            this.textBox121.Width = 0.245F;
            // 
            // textBox132
            // 
            this.textBox132.CanShrink = true;
            this.textBox132.DataField = "=NombreLinea4";
            this.textBox132.Height = 0.161F;
            this.textBox132.Left = 0.569F;
            this.textBox132.MultiLine = false;
            this.textBox132.Name = "textBox132";
            this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 0";
            this.textBox132.Text = "AQUI VA EL NOMBRE DE LAS LINEAS DE NIVEL MAYOR A UNO";
            this.textBox132.Top = 0F;
            this.textBox132.Width = 0.84F;
            // 
            // textBox50
            // 
            this.textBox50.CanGrow = false;
            this.textBox50.CanShrink = true;
            this.textBox50.Height = 0.161F;
            this.textBox50.Left = 5.769F;
            this.textBox50.MultiLine = false;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox50.Text = ".";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.08600041F;
            // 
            // groupSubsubsubsublinea
            // 
            this.groupSubsubsubsublinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox89,
            this.textBox95,
            this.textBox96,
            this.textBox111,
            this.textBox112,
            this.textBox114,
            this.textBox115,
            this.textBox117,
            this.textBox34});
            this.groupSubsubsubsublinea.DataField = "Linea5";
            this.groupSubsubsubsublinea.Height = 0.161F;
            this.groupSubsubsubsublinea.Name = "groupSubsubsubsublinea";
            this.groupSubsubsubsublinea.Visible = false;
            // 
            // textBox89
            // 
            this.textBox89.CanShrink = true;
            this.textBox89.DataField = "NombreLinea5";
            this.textBox89.Height = 0.161F;
            this.textBox89.Left = 0.569F;
            this.textBox89.MultiLine = false;
            this.textBox89.Name = "textBox89";
            this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 0";
            this.textBox89.Text = "AQUI VA EL NOMBRE DE LA LINEA DEL NIVEL UNO";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 3.689F;
            // 
            // textBox95
            // 
            this.textBox95.DataField = "ClaveSucursal";
            this.textBox95.Height = 0.161F;
            this.textBox95.Left = 0.301F;
            this.textBox95.Name = "textBox95";
            this.textBox95.OutputFormat = resources.GetString("textBox95.OutputFormat");
            this.textBox95.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox95.Text = null;
            this.textBox95.Top = 0F;
            this.textBox95.Width = 0.245F;
            // 
            // textBox96
            // 
            this.textBox96.DataField = "ClaveEmpresa";
            this.textBox96.Height = 0.161F;
            this.textBox96.Left = 0.02F;
            this.textBox96.MultiLine = false;
            this.textBox96.Name = "textBox96";
            this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
            this.textBox96.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox96.Text = null;
            this.textBox96.Top = 0F;
            this.textBox96.Width = 0.261F;
            // 
            // textBox111
            // 
            this.textBox111.CanGrow = false;
            this.textBox111.CanShrink = true;
            this.textBox111.DataField = "NumeroVentasPeriodo";
            this.textBox111.Height = 0.161F;
            this.textBox111.Left = 4.29F;
            this.textBox111.MultiLine = false;
            this.textBox111.Name = "textBox111";
            this.textBox111.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox111.SummaryGroup = "groupSubsubsubsublinea";
            this.textBox111.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox111.Text = "0";
            this.textBox111.Top = 0F;
            this.textBox111.Visible = false;
            this.textBox111.Width = 0.5F;
            // 
            // textBox112
            // 
            this.textBox112.DataField = "ImporteVentasPeriodo";
            this.textBox112.Height = 0.161F;
            this.textBox112.Left = 4.81F;
            this.textBox112.Name = "textBox112";
            this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
            this.textBox112.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox112.SummaryGroup = "groupSubsubsubsublinea";
            this.textBox112.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox112.Text = "0";
            this.textBox112.Top = 0F;
            this.textBox112.Visible = false;
            this.textBox112.Width = 0.9589996F;
            // 
            // textBox114
            // 
            this.textBox114.CanGrow = false;
            this.textBox114.CanShrink = true;
            this.textBox114.DataField = "NumeroVentas";
            this.textBox114.Height = 0.161F;
            this.textBox114.Left = 6.599999F;
            this.textBox114.MultiLine = false;
            this.textBox114.Name = "textBox114";
            this.textBox114.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox114.SummaryGroup = "groupSubsubsubsublinea";
            this.textBox114.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox114.Text = "0";
            this.textBox114.Top = 7.450581E-09F;
            this.textBox114.Visible = false;
            this.textBox114.Width = 0.5010004F;
            // 
            // textBox115
            // 
            this.textBox115.DataField = "ImporteVentas";
            this.textBox115.Height = 0.161F;
            this.textBox115.Left = 7.120997F;
            this.textBox115.Name = "textBox115";
            this.textBox115.OutputFormat = resources.GetString("textBox115.OutputFormat");
            this.textBox115.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox115.SummaryGroup = "groupSubsubsubsublinea";
            this.textBox115.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox115.Text = "0";
            this.textBox115.Top = 7.450581E-09F;
            this.textBox115.Visible = false;
            this.textBox115.Width = 0.9590001F;
            // 
            // textBox117
            // 
            this.textBox117.CanGrow = false;
            this.textBox117.CanShrink = true;
            this.textBox117.Height = 0.161F;
            this.textBox117.Left = 8.107F;
            this.textBox117.MultiLine = false;
            this.textBox117.Name = "textBox117";
            this.textBox117.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox117.Text = ".";
            this.textBox117.Top = 0F;
            this.textBox117.Width = 0.08600044F;
            // 
            // textBox34
            // 
            this.textBox34.CanGrow = false;
            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.161F;
            this.textBox34.Left = 5.769F;
            this.textBox34.MultiLine = false;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox34.Text = ".";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.08600041F;
            // 
            // groupFooterSubsubsubsublinea
            // 
            this.groupFooterSubsubsubsublinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox77,
            this.textBox78,
            this.textBox79,
            this.textBox81,
            this.textBox82,
            this.textBox83,
            this.textBox118,
            this.textBox119,
            this.textBox131,
            this.textBox38});
            this.groupFooterSubsubsubsublinea.Height = 0.2F;
            this.groupFooterSubsubsubsublinea.Name = "groupFooterSubsubsubsublinea";
            this.groupFooterSubsubsubsublinea.Visible = false;
            this.groupFooterSubsubsubsublinea.Format += new System.EventHandler(this.groupFooterSubsubsubsublinea_Format);
            this.groupFooterSubsubsubsublinea.BeforePrint += new System.EventHandler(this.groupFooterSubsubsubsublinea_BeforePrint);
            // 
            // textBox77
            // 
            this.textBox77.CanGrow = false;
            this.textBox77.CanShrink = true;
            this.textBox77.Height = 0.161F;
            this.textBox77.Left = 8.107F;
            this.textBox77.MultiLine = false;
            this.textBox77.Name = "textBox77";
            this.textBox77.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox77.Text = ".";
            this.textBox77.Top = 0F;
            this.textBox77.Width = 0.08600044F;
            // 
            // textBox78
            // 
            this.textBox78.DataField = "ImporteVentas";
            this.textBox78.Height = 0.161F;
            this.textBox78.Left = 7.120997F;
            this.textBox78.Name = "textBox78";
            this.textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
            this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox78.SummaryGroup = "groupSubsubsubsublinea";
            this.textBox78.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox78.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox78.Text = "0";
            this.textBox78.Top = 7.450581E-09F;
            this.textBox78.Width = 0.9590001F;
            // 
            // textBox79
            // 
            this.textBox79.CanGrow = false;
            this.textBox79.CanShrink = true;
            this.textBox79.DataField = "NumeroVentas";
            this.textBox79.Height = 0.161F;
            this.textBox79.Left = 6.599999F;
            this.textBox79.MultiLine = false;
            this.textBox79.Name = "textBox79";
            this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox79.SummaryGroup = "groupSubsubsubsublinea";
            this.textBox79.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox79.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox79.Text = "0";
            this.textBox79.Top = 7.450581E-09F;
            this.textBox79.Width = 0.5010004F;
            // 
            // textBox81
            // 
            this.textBox81.CanGrow = false;
            this.textBox81.CanShrink = true;
            this.textBox81.DataField = "ImporteVentasPeriodo";
            this.textBox81.Height = 0.161F;
            this.textBox81.Left = 4.81F;
            this.textBox81.MultiLine = false;
            this.textBox81.Name = "textBox81";
            this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
            this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox81.SummaryGroup = "groupSubsubsubsublinea";
            this.textBox81.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox81.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox81.Text = "0";
            this.textBox81.Top = 0F;
            this.textBox81.Width = 0.9589996F;
            // 
            // textBox82
            // 
            this.textBox82.CanGrow = false;
            this.textBox82.CanShrink = true;
            this.textBox82.DataField = "NumeroVentasPeriodo";
            this.textBox82.Height = 0.161F;
            this.textBox82.Left = 4.29F;
            this.textBox82.MultiLine = false;
            this.textBox82.Name = "textBox82";
            this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox82.SummaryGroup = "groupSubsubsubsublinea";
            this.textBox82.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox82.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox82.Text = "0";
            this.textBox82.Top = 0F;
            this.textBox82.Width = 0.5F;
            // 
            // textBox83
            // 
            this.textBox83.CanShrink = true;
            this.textBox83.Height = 0.161F;
            this.textBox83.Left = 1.439F;
            this.textBox83.MultiLine = false;
            this.textBox83.Name = "textBox83";
            this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 0";
            this.textBox83.Text = "Total Subsubsubsublínea:";
            this.textBox83.Top = 0F;
            this.textBox83.Width = 2.819F;
            // 
            // textBox118
            // 
            this.textBox118.DataField = "ClaveEmpresa";
            this.textBox118.Height = 0.161F;
            this.textBox118.Left = 0.02F;
            this.textBox118.MultiLine = false;
            this.textBox118.Name = "textBox118";
            this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
            this.textBox118.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox118.Text = null;
            this.textBox118.Top = 0F;
            this.textBox118.Width = 0.261F;
            // 
            // textBox119
            // 
            this.textBox119.DataField = "ClaveSucursal";
            this.textBox119.Height = 0.161F;
            this.textBox119.Left = 0.301F;
            this.textBox119.Name = "textBox119";
            this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
            this.textBox119.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox119.Text = null;
            this.textBox119.Top = 0F;
            this.textBox119.Width = 0.245F;
            // 
            // textBox131
            // 
            this.textBox131.CanShrink = true;
            this.textBox131.DataField = "=NombreLinea5";
            this.textBox131.Height = 0.161F;
            this.textBox131.Left = 0.569F;
            this.textBox131.MultiLine = false;
            this.textBox131.Name = "textBox131";
            this.textBox131.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 0";
            this.textBox131.Text = "AQUI VA EL NOMBRE DE LA LINEA DEL NIVEL UNO";
            this.textBox131.Top = 0F;
            this.textBox131.Width = 0.84F;
            // 
            // textBox38
            // 
            this.textBox38.CanGrow = false;
            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.161F;
            this.textBox38.Left = 5.769F;
            this.textBox38.MultiLine = false;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox38.Text = ".";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.08600041F;
            // 
            // groupSubLinea
            // 
            this.groupSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreLinea,
            this.textBox7,
            this.textBox46,
            this.textBox48,
            this.textBox49,
            this.textBox51,
            this.textBox86,
            this.textBox90,
            this.textBox16});
            this.groupSubLinea.DataField = "Linea2";
            this.groupSubLinea.Height = 0.161F;
            this.groupSubLinea.Name = "groupSubLinea";
            this.groupSubLinea.Visible = false;
            this.groupSubLinea.BeforePrint += new System.EventHandler(this.groupSubLinea_BeforePrint);
            // 
            // txtNombreLinea
            // 
            this.txtNombreLinea.CanShrink = true;
            this.txtNombreLinea.DataField = "NombreLinea2";
            this.txtNombreLinea.Height = 0.161F;
            this.txtNombreLinea.Left = 0.569F;
            this.txtNombreLinea.MultiLine = false;
            this.txtNombreLinea.Name = "txtNombreLinea";
            this.txtNombreLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 0";
            this.txtNombreLinea.Text = "AQUI VA EL NOMBRE DE LAS LINEAS DE NIVEL MAYOR A UNO";
            this.txtNombreLinea.Top = 0F;
            this.txtNombreLinea.Width = 3.689F;
            // 
            // textBox7
            // 
            this.textBox7.CanGrow = false;
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "NumeroVentasPeriodo";
            this.textBox7.Height = 0.161F;
            this.textBox7.Left = 4.29F;
            this.textBox7.MultiLine = false;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox7.SummaryGroup = "groupSubLinea";
            this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox7.Text = "0";
            this.textBox7.Top = 0F;
            this.textBox7.Visible = false;
            this.textBox7.Width = 0.5F;
            // 
            // textBox46
            // 
            this.textBox46.DataField = "ImporteVentasPeriodo";
            this.textBox46.Height = 0.161F;
            this.textBox46.Left = 4.81F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox46.SummaryGroup = "groupSubLinea";
            this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox46.Text = "0";
            this.textBox46.Top = 0F;
            this.textBox46.Visible = false;
            this.textBox46.Width = 0.9589996F;
            // 
            // textBox48
            // 
            this.textBox48.CanGrow = false;
            this.textBox48.CanShrink = true;
            this.textBox48.DataField = "NumeroVentas";
            this.textBox48.Height = 0.161F;
            this.textBox48.Left = 6.599999F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox48.SummaryGroup = "groupSubLinea";
            this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox48.Text = "0";
            this.textBox48.Top = 7.450581E-09F;
            this.textBox48.Visible = false;
            this.textBox48.Width = 0.5010004F;
            // 
            // textBox49
            // 
            this.textBox49.DataField = "ImporteVentas";
            this.textBox49.Height = 0.161F;
            this.textBox49.Left = 7.120997F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox49.SummaryGroup = "groupSubLinea";
            this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox49.Text = "0";
            this.textBox49.Top = 7.450581E-09F;
            this.textBox49.Visible = false;
            this.textBox49.Width = 0.9590001F;
            // 
            // textBox51
            // 
            this.textBox51.CanGrow = false;
            this.textBox51.CanShrink = true;
            this.textBox51.Height = 0.161F;
            this.textBox51.Left = 8.107F;
            this.textBox51.MultiLine = false;
            this.textBox51.Name = "textBox51";
            this.textBox51.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox51.Text = ".";
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.08600044F;
            // 
            // textBox86
            // 
            this.textBox86.DataField = "ClaveEmpresa";
            this.textBox86.Height = 0.161F;
            this.textBox86.Left = 0.02F;
            this.textBox86.MultiLine = false;
            this.textBox86.Name = "textBox86";
            this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
            this.textBox86.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox86.Text = null;
            this.textBox86.Top = 0F;
            this.textBox86.Width = 0.261F;
            // 
            // textBox90
            // 
            this.textBox90.DataField = "ClaveSucursal";
            this.textBox90.Height = 0.161F;
            this.textBox90.Left = 0.301F;
            this.textBox90.Name = "textBox90";
            this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
            this.textBox90.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox90.Text = null;
            this.textBox90.Top = 0F;
            this.textBox90.Width = 0.245F;
            // 
            // textBox16
            // 
            this.textBox16.CanGrow = false;
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.161F;
            this.textBox16.Left = 5.769F;
            this.textBox16.MultiLine = false;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox16.Text = ".";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.08600041F;
            // 
            // groupFooterSubLinea
            // 
            this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.txtTotalVentasAcumuladoSublinea,
            this.textBox4,
            this.txtTotalVentasPeriodoSublinea,
            this.textBox22,
            this.textBox45,
            this.textBox124,
            this.textBox125,
            this.textBox134,
            this.textBox58});
            this.groupFooterSubLinea.Height = 0.2F;
            this.groupFooterSubLinea.Name = "groupFooterSubLinea";
            this.groupFooterSubLinea.Format += new System.EventHandler(this.groupFooterSubLinea_Format);
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.161F;
            this.textBox2.Left = 8.107F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox2.Text = ".";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.08600044F;
            // 
            // txtTotalVentasAcumuladoSublinea
            // 
            this.txtTotalVentasAcumuladoSublinea.DataField = "ImporteVentas";
            this.txtTotalVentasAcumuladoSublinea.Height = 0.161F;
            this.txtTotalVentasAcumuladoSublinea.Left = 7.120997F;
            this.txtTotalVentasAcumuladoSublinea.Name = "txtTotalVentasAcumuladoSublinea";
            this.txtTotalVentasAcumuladoSublinea.OutputFormat = resources.GetString("txtTotalVentasAcumuladoSublinea.OutputFormat");
            this.txtTotalVentasAcumuladoSublinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.txtTotalVentasAcumuladoSublinea.SummaryGroup = "groupSubLinea";
            this.txtTotalVentasAcumuladoSublinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalVentasAcumuladoSublinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalVentasAcumuladoSublinea.Text = "0";
            this.txtTotalVentasAcumuladoSublinea.Top = 7.450581E-09F;
            this.txtTotalVentasAcumuladoSublinea.Width = 0.9590001F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.CanShrink = true;
            this.textBox4.DataField = "NumeroVentas";
            this.textBox4.Height = 0.161F;
            this.textBox4.Left = 6.599999F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
            this.textBox4.SummaryGroup = "groupSubLinea";
            this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox4.Text = "0";
            this.textBox4.Top = 7.450581E-09F;
            this.textBox4.Width = 0.5010004F;
            // 
            // txtTotalVentasPeriodoSublinea
            // 
            this.txtTotalVentasPeriodoSublinea.CanGrow = false;
            this.txtTotalVentasPeriodoSublinea.CanShrink = true;
            this.txtTotalVentasPeriodoSublinea.DataField = "ImporteVentasPeriodo";
            this.txtTotalVentasPeriodoSublinea.Height = 0.161F;
            this.txtTotalVentasPeriodoSublinea.Left = 4.81F;
            this.txtTotalVentasPeriodoSublinea.MultiLine = false;
            this.txtTotalVentasPeriodoSublinea.Name = "txtTotalVentasPeriodoSublinea";
            this.txtTotalVentasPeriodoSublinea.OutputFormat = resources.GetString("txtTotalVentasPeriodoSublinea.OutputFormat");
            this.txtTotalVentasPeriodoSublinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.txtTotalVentasPeriodoSublinea.SummaryGroup = "groupSubLinea";
            this.txtTotalVentasPeriodoSublinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalVentasPeriodoSublinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalVentasPeriodoSublinea.Text = "0";
            this.txtTotalVentasPeriodoSublinea.Top = 0F;
            this.txtTotalVentasPeriodoSublinea.Width = 0.9589996F;
            // 
            // textBox22
            // 
            this.textBox22.CanGrow = false;
            this.textBox22.CanShrink = true;
            this.textBox22.DataField = "NumeroVentasPeriodo";
            this.textBox22.Height = 0.161F;
            this.textBox22.Left = 4.29F;
            this.textBox22.MultiLine = false;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox22.SummaryGroup = "groupSubLinea";
            this.textBox22.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox22.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox22.Text = "0";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.5F;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.Height = 0.161F;
            this.textBox45.Left = 1.439F;
            this.textBox45.MultiLine = false;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 0";
            this.textBox45.Text = "Total Sublínea:";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 2.819F;
            // 
            // textBox124
            // 
            this.textBox124.DataField = "ClaveEmpresa";
            this.textBox124.Height = 0.161F;
            this.textBox124.Left = 0.02F;
            this.textBox124.MultiLine = false;
            this.textBox124.Name = "textBox124";
            this.textBox124.OutputFormat = resources.GetString("textBox124.OutputFormat");
            this.textBox124.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox124.Text = null;
            this.textBox124.Top = 0F;
            this.textBox124.Width = 0.261F;
            // 
            // textBox125
            // 
            this.textBox125.DataField = "ClaveSucursal";
            this.textBox125.Height = 0.161F;
            this.textBox125.Left = 0.301F;
            this.textBox125.Name = "textBox125";
            this.textBox125.OutputFormat = resources.GetString("textBox125.OutputFormat");
            this.textBox125.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.textBox125.Text = null;
            this.textBox125.Top = 0F;
            this.textBox125.Width = 0.245F;
            // 
            // textBox134
            // 
            this.textBox134.CanShrink = true;
            this.textBox134.DataField = "=NombreLinea2";
            this.textBox134.Height = 0.161F;
            this.textBox134.Left = 0.569F;
            this.textBox134.MultiLine = false;
            this.textBox134.Name = "textBox134";
            this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 0";
            this.textBox134.Text = "AQUI VA EL NOMBRE DE LAS LINEAS DE NIVEL MAYOR A UNO";
            this.textBox134.Top = 0F;
            this.textBox134.Width = 0.84F;
            // 
            // textBox58
            // 
            this.textBox58.CanGrow = false;
            this.textBox58.CanShrink = true;
            this.textBox58.Height = 0.161F;
            this.textBox58.Left = 5.769F;
            this.textBox58.MultiLine = false;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox58.Text = ".";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.08600041F;
            // 
            // rptVentasNetas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.240837F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEncabezados);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupLinea);
            this.Sections.Add(this.groupSubLinea);
            this.Sections.Add(this.groupSubsublinea);
            this.Sections.Add(this.groupSubsubsublinea);
            this.Sections.Add(this.groupSubsubsubsublinea);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterSubsubsubsublinea);
            this.Sections.Add(this.groupFooterSubsubsublinea);
            this.Sections.Add(this.groupFooterSubsublinea);
            this.Sections.Add(this.groupFooterSubLinea);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEncabezados);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooterEmpresa);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVentasNetas_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptVentasNetas_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox167)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralImporteVentasPeriodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralImporteVentasAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasPeriodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox126)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox135)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox140)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox171)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox170)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox169)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox133)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox132)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox111)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox115)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox117)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox131)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasAcumuladoSublinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasPeriodoSublinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox124)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox134)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}


	}
}
