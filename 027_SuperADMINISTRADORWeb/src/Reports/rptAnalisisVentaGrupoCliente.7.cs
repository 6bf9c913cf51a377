/*
 * Lays out a report that subtotals VentaNeta and SaldoFinal by GrupoTipoId, then GrupoId.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptAnalisisVentaGrupoCliente.
	/// </summary>
	public partial class rptAnalisisVentaGrupoCliente : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Sections are added outermost first, so each ghGrupoTipo group encloses its ghGrupo
		/// groups.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptAnalisisVentaGrupoCliente));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.subSucursales = new DataDynamics.ActiveReports.SubReport();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalGeneralVN = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalGeneralSF = new DataDynamics.ActiveReports.TextBox();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.line12 = new DataDynamics.ActiveReports.Line();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalME = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalGeneralVNME = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalGeneralSFME = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalMayoreoVN = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalMayoreoSF = new DataDynamics.ActiveReports.TextBox();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtMesActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtRangoMes = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghGrupo = new DataDynamics.ActiveReports.GroupHeader();
            this.txtGrupoNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtVentaNeta = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeVenta = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoFinal = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeGlobal = new DataDynamics.ActiveReports.TextBox();
            this.txtGrupoId = new DataDynamics.ActiveReports.TextBox();
            this.txtGrupoMostrarDetalle = new DataDynamics.ActiveReports.TextBox();
            this.gfGrupo = new DataDynamics.ActiveReports.GroupFooter();
            this.ghGrupoTipo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtGrupoTipoId = new DataDynamics.ActiveReports.TextBox();
            this.gfGrupoTipo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralVN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralSF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralVNME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralSFME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalMayoreoVN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalMayoreoSF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRangoMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentaNeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoMostrarDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Format += new System.EventHandler(this.reportHeader1_Format);
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subSucursales,
            this.textBox8,
            this.txtTotalGeneralVN,
            this.txtTotalGeneralSF,
            this.line7,
            this.line9,
            this.line10,
            this.line12,
            this.textBox10,
            this.textBox11,
            this.textBox15,
            this.textBox17,
            this.txtTotalME,
            this.txtTotalGeneralVNME,
            this.txtTotalGeneralSFME});
            this.reportFooter1.Height = 1.3695F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // subSucursales
            // 
            this.subSucursales.CloseBorder = false;
            this.subSucursales.Height = 0.17F;
            this.subSucursales.Left = 0F;
            this.subSucursales.Name = "subSucursales";
            this.subSucursales.Report = null;
            this.subSucursales.ReportName = "subSucursales";
            this.subSucursales.Top = 0.39F;
            this.subSucursales.Width = 8.49F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.02F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox8.Text = "Total General Moneda Nacional:  ";
            this.textBox8.Top = 1.027F;
            this.textBox8.Width = 3.458F;
            // 
            // txtTotalGeneralVN
            // 
            this.txtTotalGeneralVN.Height = 0.14F;
            this.txtTotalGeneralVN.Left = 3.519F;
            this.txtTotalGeneralVN.Name = "txtTotalGeneralVN";
            this.txtTotalGeneralVN.OutputFormat = resources.GetString("txtTotalGeneralVN.OutputFormat");
            this.txtTotalGeneralVN.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalGeneralVN.Text = null;
            this.txtTotalGeneralVN.Top = 1.027F;
            this.txtTotalGeneralVN.Width = 0.821F;
            // 
            // txtTotalGeneralSF
            // 
            this.txtTotalGeneralSF.Height = 0.14F;
            this.txtTotalGeneralSF.Left = 4.901F;
            this.txtTotalGeneralSF.Name = "txtTotalGeneralSF";
            this.txtTotalGeneralSF.OutputFormat = resources.GetString("txtTotalGeneralSF.OutputFormat");
            this.txtTotalGeneralSF.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalGeneralSF.Text = null;
            this.txtTotalGeneralSF.Top = 1.027F;
            this.txtTotalGeneralSF.Width = 1.14F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 3.592F;
            this.line7.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.9970002F;
            this.line7.Width = 0.7480021F;
            this.line7.X1 = 3.592F;
            this.line7.X2 = 4.340002F;
            this.line7.Y1 = 0.9970002F;
            this.line7.Y2 = 0.9970002F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 3.592F;
            this.line9.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 1.019F;
            this.line9.Width = 0.7480018F;
            this.line9.X1 = 3.592F;
            this.line9.X2 = 4.340002F;
            this.line9.Y1 = 1.019F;
            this.line9.Y2 = 1.019F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 5.036F;
            this.line10.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.9970002F;
            this.line10.Width = 1.008002F;
            this.line10.X1 = 5.036F;
            this.line10.X2 = 6.044002F;
            this.line10.Y1 = 0.9970002F;
            this.line10.Y2 = 0.9970002F;
            // 
            // line12
            // 
            this.line12.Height = 0F;
            this.line12.Left = 5.036F;
            this.line12.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 1.019F;
            this.line12.Width = 1.008003F;
            this.line12.X1 = 5.036F;
            this.line12.X2 = 6.044003F;
            this.line12.Y1 = 1.019F;
            this.line12.Y2 = 1.019F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 3.522F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-size: 8.5pt; font-weight: bold; text-align: center; text-decoration: underlin" +
                "e";
            this.textBox10.Text = "MES";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.821F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 3.522F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 8.5pt; font-weight: bold; text-align: center; text-decoration: underlin" +
                "e";
            this.textBox11.Text = "I M P O R T E";
            this.textBox11.Top = 0.16F;
            this.textBox11.Width = 0.821F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 4.904F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: underlin" +
                "e";
            this.textBox15.Text = "I M P O R T E";
            this.textBox15.Top = 0.16F;
            this.textBox15.Width = 1.14F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 4.767F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 8.5pt; font-weight: bold; text-align: center; text-decoration: underlin" +
                "e";
            this.textBox17.Text = "ENERO - DICIEMBRE";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 1.279999F;
            // 
            // txtTotalME
            // 
            this.txtTotalME.Height = 0.14F;
            this.txtTotalME.Left = 0.02F;
            this.txtTotalME.Name = "txtTotalME";
            this.txtTotalME.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalME.Text = "Total General Moneda Extranjera:  ";
            this.txtTotalME.Top = 1.2295F;
            this.txtTotalME.Width = 3.458F;
            // 
            // txtTotalGeneralVNME
            // 
            this.txtTotalGeneralVNME.Height = 0.14F;
            this.txtTotalGeneralVNME.Left = 3.519F;
            this.txtTotalGeneralVNME.Name = "txtTotalGeneralVNME";
            this.txtTotalGeneralVNME.OutputFormat = resources.GetString("txtTotalGeneralVNME.OutputFormat");
            this.txtTotalGeneralVNME.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalGeneralVNME.Text = null;
            this.txtTotalGeneralVNME.Top = 1.2295F;
            this.txtTotalGeneralVNME.Width = 0.821F;
            // 
            // txtTotalGeneralSFME
            // 
            this.txtTotalGeneralSFME.Height = 0.14F;
            this.txtTotalGeneralSFME.Left = 4.901F;
            this.txtTotalGeneralSFME.Name = "txtTotalGeneralSFME";
            this.txtTotalGeneralSFME.OutputFormat = resources.GetString("txtTotalGeneralSFME.OutputFormat");
            this.txtTotalGeneralSFME.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalGeneralSFME.Text = null;
            this.txtTotalGeneralSFME.Top = 1.2295F;
            this.txtTotalGeneralSFME.Width = 1.14F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0.02F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox13.Text = "TOTAL MAYOREO:  ";
            this.textBox13.Top = 0.13F;
            this.textBox13.Width = 3.458F;
            // 
            // txtTotalMayoreoVN
            // 
            this.txtTotalMayoreoVN.DataField = "VentaNeta";
            this.txtTotalMayoreoVN.Height = 0.14F;
            this.txtTotalMayoreoVN.Left = 3.519F;
            this.txtTotalMayoreoVN.Name = "txtTotalMayoreoVN";
            this.txtTotalMayoreoVN.OutputFormat = resources.GetString("txtTotalMayoreoVN.OutputFormat");
            this.txtTotalMayoreoVN.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalMayoreoVN.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalMayoreoVN.Text = null;
            this.txtTotalMayoreoVN.Top = 0.13F;
            this.txtTotalMayoreoVN.Width = 0.8210001F;
            // 
            // txtTotalMayoreoSF
            // 
            this.txtTotalMayoreoSF.DataField = "SaldoFinal";
            this.txtTotalMayoreoSF.Height = 0.14F;
            this.txtTotalMayoreoSF.Left = 4.901F;
            this.txtTotalMayoreoSF.Name = "txtTotalMayoreoSF";
            this.txtTotalMayoreoSF.OutputFormat = resources.GetString("txtTotalMayoreoSF.OutputFormat");
            this.txtTotalMayoreoSF.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalMayoreoSF.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalMayoreoSF.Text = null;
            this.txtTotalMayoreoSF.Top = 0.13F;
            this.txtTotalMayoreoSF.Width = 1.143F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 3.592F;
            this.line3.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.09999992F;
            this.line3.Width = 0.7480011F;
            this.line3.X1 = 3.592F;
            this.line3.X2 = 4.340001F;
            this.line3.Y1 = 0.09999992F;
            this.line3.Y2 = 0.09999992F;
            // 
            // line8
            // 
            this.line8.Height = 8.195639E-08F;
            this.line8.Left = 5.036F;
            this.line8.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.09999992F;
            this.line8.Width = 1.008001F;
            this.line8.X1 = 5.036F;
            this.line8.X2 = 6.044001F;
            this.line8.Y1 = 0.1F;
            this.line8.Y2 = 0.09999992F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.txtMesActual,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.txtRangoMes,
            this.textBox1});
            this.ghTitulos.Height = 0.3F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.ghTitulos.Format += new System.EventHandler(this.ghTitulos_Format);
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.1F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8.5pt; font-weight: bold; text-align: left; text-decoration: underline" +
                "";
            this.textBox2.Text = "Grupo";
            this.textBox2.Top = 0.16F;
            this.textBox2.Width = 1.5F;
            // 
            // txtMesActual
            // 
            this.txtMesActual.Height = 0.14F;
            this.txtMesActual.Left = 3.519F;
            this.txtMesActual.Name = "txtMesActual";
            this.txtMesActual.Style = "font-size: 8.5pt; font-weight: bold; text-align: center; text-decoration: underlin" +
                "e";
            this.txtMesActual.Text = "MES";
            this.txtMesActual.Top = 0F;
            this.txtMesActual.Width = 0.8210001F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 3.519F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 8.5pt; font-weight: bold; text-align: center; text-decoration: underlin" +
                "e";
            this.textBox3.Text = "I M P O R T E";
            this.textBox3.Top = 0.16F;
            this.textBox3.Width = 0.8210001F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 4.36F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8.5pt; font-weight: bold; text-align: center; text-decoration: underlin" +
                "e";
            this.textBox4.Text = "%";
            this.textBox4.Top = 0.16F;
            this.textBox4.Width = 0.4F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 4.901F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: underlin" +
                "e";
            this.textBox5.Text = "I M P O R T E";
            this.textBox5.Top = 0.16F;
            this.textBox5.Width = 1.14F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 6.064F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8.5pt; font-weight: bold; text-align: center; text-decoration: underlin" +
                "e";
            this.textBox6.Text = "%";
            this.textBox6.Top = 0.16F;
            this.textBox6.Width = 0.4F;
            // 
            // txtRangoMes
            // 
            this.txtRangoMes.Height = 0.14F;
            this.txtRangoMes.Left = 4.764F;
            this.txtRangoMes.Name = "txtRangoMes";
            this.txtRangoMes.Style = "font-size: 8.5pt; font-weight: bold; text-align: center; text-decoration: underlin" +
                "e";
            this.txtRangoMes.Text = "ENERO - DICIEMBRE";
            this.txtRangoMes.Top = 0F;
            this.txtRangoMes.Width = 1.279999F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.02F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8.5pt; font-weight: bold; text-align: left; text-decoration: underline" +
                "";
            this.textBox1.Text = "Grupo Tipo";
            this.textBox1.Top = 0F;
            this.textBox1.Visible = false;
            this.textBox1.Width = 1.54F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox13,
            this.txtTotalMayoreoVN,
            this.txtTotalMayoreoSF,
            this.line3,
            this.line8});
            this.gfTitulos.Height = 0.27F;
            this.gfTitulos.Name = "gfTitulos";
            // 
            // ghGrupo
            // 
            this.ghGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtGrupoNombre,
            this.txtVentaNeta,
            this.txtPorcentajeVenta,
            this.txtSaldoFinal,
            this.txtPorcentajeGlobal,
            this.txtGrupoId,
            this.txtGrupoMostrarDetalle});
            this.ghGrupo.DataField = "GrupoId";
            this.ghGrupo.Height = 0.14F;
            this.ghGrupo.Name = "ghGrupo";
            this.ghGrupo.Format += new System.EventHandler(this.ghGrupo_Format);
            // 
            // txtGrupoNombre
            // 
            this.txtGrupoNombre.DataField = "GrupoNombre";
            this.txtGrupoNombre.Height = 0.14F;
            this.txtGrupoNombre.Left = 0.1F;
            this.txtGrupoNombre.Name = "txtGrupoNombre";
            this.txtGrupoNombre.Style = "font-size: 8.5pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtGrupoNombre.Text = null;
            this.txtGrupoNombre.Top = 0F;
            this.txtGrupoNombre.Width = 3.378F;
            // 
            // txtVentaNeta
            // 
            this.txtVentaNeta.DataField = "VentaNeta";
            this.txtVentaNeta.Height = 0.14F;
            this.txtVentaNeta.Left = 3.519F;
            this.txtVentaNeta.Name = "txtVentaNeta";
            this.txtVentaNeta.OutputFormat = resources.GetString("txtVentaNeta.OutputFormat");
            this.txtVentaNeta.Style = "font-size: 8.5pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtVentaNeta.SummaryGroup = "ghGrupo";
            this.txtVentaNeta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVentaNeta.Text = null;
            this.txtVentaNeta.Top = 0F;
            this.txtVentaNeta.Width = 0.8210001F;
            // 
            // txtPorcentajeVenta
            // 
            this.txtPorcentajeVenta.Height = 0.14F;
            this.txtPorcentajeVenta.Left = 4.36F;
            this.txtPorcentajeVenta.Name = "txtPorcentajeVenta";
            this.txtPorcentajeVenta.OutputFormat = resources.GetString("txtPorcentajeVenta.OutputFormat");
            this.txtPorcentajeVenta.Style = "font-size: 8.5pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtPorcentajeVenta.Text = null;
            this.txtPorcentajeVenta.Top = 0F;
            this.txtPorcentajeVenta.Width = 0.4F;
            // 
            // txtSaldoFinal
            // 
            this.txtSaldoFinal.DataField = "SaldoFinal";
            this.txtSaldoFinal.Height = 0.14F;
            this.txtSaldoFinal.Left = 4.901F;
            this.txtSaldoFinal.Name = "txtSaldoFinal";
            this.txtSaldoFinal.OutputFormat = resources.GetString("txtSaldoFinal.OutputFormat");
            this.txtSaldoFinal.Style = "font-size: 8.5pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSaldoFinal.SummaryGroup = "ghGrupo";
            this.txtSaldoFinal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoFinal.Text = null;
            this.txtSaldoFinal.Top = 0F;
            this.txtSaldoFinal.Width = 1.143F;
            // 
            // txtPorcentajeGlobal
            // 
            this.txtPorcentajeGlobal.Height = 0.14F;
            this.txtPorcentajeGlobal.Left = 6.064F;
            this.txtPorcentajeGlobal.Name = "txtPorcentajeGlobal";
            this.txtPorcentajeGlobal.OutputFormat = resources.GetString("txtPorcentajeGlobal.OutputFormat");
            this.txtPorcentajeGlobal.Style = "font-size: 8.5pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtPorcentajeGlobal.Text = null;
            this.txtPorcentajeGlobal.Top = 0F;
            this.txtPorcentajeGlobal.Width = 0.4F;
            // 
            // txtGrupoId
            // 
            this.txtGrupoId.DataField = "GrupoId";
            this.txtGrupoId.Height = 0.14F;
            this.txtGrupoId.Left = 0.1F;
            this.txtGrupoId.Name = "txtGrupoId";
            this.txtGrupoId.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtGrupoId.Text = null;
            this.txtGrupoId.Top = 1.723F;
            this.txtGrupoId.Visible = false;
            this.txtGrupoId.Width = 3.378F;
            // 
            // txtGrupoMostrarDetalle
            // 
            this.txtGrupoMostrarDetalle.DataField = "GrupoMostrarDetalle";
            this.txtGrupoMostrarDetalle.Height = 0.14F;
            this.txtGrupoMostrarDetalle.Left = 0.1F;
            this.txtGrupoMostrarDetalle.Name = "txtGrupoMostrarDetalle";
            this.txtGrupoMostrarDetalle.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtGrupoMostrarDetalle.Text = null;
            this.txtGrupoMostrarDetalle.Top = 1.9255F;
            this.txtGrupoMostrarDetalle.Visible = false;
            this.txtGrupoMostrarDetalle.Width = 3.378F;
            // 
            // gfGrupo
            // 
            this.gfGrupo.Height = 0F;
            this.gfGrupo.Name = "gfGrupo";
            this.gfGrupo.Format += new System.EventHandler(this.gfGrupo_Format);
            // 
            // ghGrupoTipo
            // 
            this.ghGrupoTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.txtGrupoTipoId});
            this.ghGrupoTipo.DataField = "GrupoTipoId";
            this.ghGrupoTipo.Height = 0.12F;
            this.ghGrupoTipo.Name = "ghGrupoTipo";
            this.ghGrupoTipo.Format += new System.EventHandler(this.ghGrupoTipo_Format);
            // 
            // textBox18
            // 
            this.textBox18.DataField = "GrupoTipoNombre";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0.02F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-size: 8.5pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Visible = false;
            this.textBox18.Width = 3.458F;
            // 
            // txtGrupoTipoId
            // 
            this.txtGrupoTipoId.DataField = "GrupoTipoId";
            this.txtGrupoTipoId.Height = 0.14F;
            this.txtGrupoTipoId.Left = 0.02F;
            this.txtGrupoTipoId.Name = "txtGrupoTipoId";
            this.txtGrupoTipoId.Style = "font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; white-" +
                "space: inherit";
            this.txtGrupoTipoId.Text = null;
            this.txtGrupoTipoId.Top = 1.222F;
            this.txtGrupoTipoId.Visible = false;
            this.txtGrupoTipoId.Width = 3.458F;
            // 
            // gfGrupoTipo
            // 
            this.gfGrupoTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox9,
            this.textBox12,
            this.textBox19,
            this.textBox20,
            this.line1,
            this.line2,
            this.line5,
            this.line6});
            this.gfGrupoTipo.Height = 0.35F;
            this.gfGrupoTipo.Name = "gfGrupoTipo";
            this.gfGrupoTipo.Format += new System.EventHandler(this.gfGrupoTipo_Format);
            // 
            // textBox7
            // 
            this.textBox7.DataField = "=\"Total \" + GrupoTipoNombre + \":  \"";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.02F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox7.Text = "Total:  ";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 3.458F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "VentaNeta";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 3.518999F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox9.SummaryGroup = "ghGrupoTipo";
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.821F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 4.360002F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.4F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "SaldoFinal";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 4.901F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox19.SummaryGroup = "ghGrupoTipo";
            this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 1.143F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 6.064F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.4F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 3.592F;
            this.line1.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.01F;
            this.line1.Width = 0.7480001F;
            this.line1.X1 = 3.592F;
            this.line1.X2 = 4.34F;
            this.line1.Y1 = 0.01F;
            this.line1.Y2 = 0.01F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 4.422F;
            this.line2.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.01F;
            this.line2.Visible = false;
            this.line2.Width = 0.302002F;
            this.line2.X1 = 4.422F;
            this.line2.X2 = 4.724002F;
            this.line2.Y1 = 0.01F;
            this.line2.Y2 = 0.01F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 5.036F;
            this.line5.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.01F;
            this.line5.Width = 1.008003F;
            this.line5.X1 = 5.036F;
            this.line5.X2 = 6.044003F;
            this.line5.Y1 = 0.01F;
            this.line5.Y2 = 0.01F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 6.125999F;
            this.line6.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.01F;
            this.line6.Visible = false;
            this.line6.Width = 0.302001F;
            this.line6.X1 = 6.125999F;
            this.line6.X2 = 6.428F;
            this.line6.Y1 = 0.01F;
            this.line6.Y2 = 0.01F;
            // 
            // rptAnalisisVentaGrupoCliente
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.510418F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghGrupoTipo);
            this.Sections.Add(this.ghGrupo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfGrupo);
            this.Sections.Add(this.gfGrupoTipo);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
                        "mal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
                        "e: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralVN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralSF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralVNME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralSFME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalMayoreoVN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalMayoreoSF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRangoMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentaNeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoMostrarDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoTipoId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
