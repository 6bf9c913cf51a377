using System;
using System.ComponentModel;
using System.Resources;


namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Resumen de descripción para rptComprasCompradorSucursalCategoriaAnualizado.
	/// </summary>
	public class rptComprasCompradorSucursalCategoriaAnualizado : DataDynamics.ActiveReports.ActiveReport
	{
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;

        #region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox txtSuc;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox d1;
        private DataDynamics.ActiveReports.TextBox d3;
        private DataDynamics.ActiveReports.TextBox d4;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox g4;
        private DataDynamics.ActiveReports.TextBox g3;
        private DataDynamics.ActiveReports.TextBox g1;
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox v4;
        private DataDynamics.ActiveReports.TextBox v3;
        private DataDynamics.ActiveReports.TextBox v1;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox s1;
        private DataDynamics.ActiveReports.TextBox s4;
        private DataDynamics.ActiveReports.TextBox s3;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;

        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de reportes ActiveReports
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptComprasCompradorSucursalCategoriaAnualizado));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.d1 = new DataDynamics.ActiveReports.TextBox();
            this.d3 = new DataDynamics.ActiveReports.TextBox();
            this.d4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.g4 = new DataDynamics.ActiveReports.TextBox();
            this.g3 = new DataDynamics.ActiveReports.TextBox();
            this.g1 = new DataDynamics.ActiveReports.TextBox();
            this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.v4 = new DataDynamics.ActiveReports.TextBox();
            this.v3 = new DataDynamics.ActiveReports.TextBox();
            this.v1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.s1 = new DataDynamics.ActiveReports.TextBox();
            this.s4 = new DataDynamics.ActiveReports.TextBox();
            this.s3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();

            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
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
            this.textBox1,
            this.d1,
            this.d3,
            this.d4,
            this.textBox28});
            this.detail.Height = 0.15625F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox1
            // 
            this.textBox1.DataField = "NombreCategoria";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 2.886F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; white-s" +
                "pace: nowrap; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.687F;
            // 
            // d1
            // 
            this.d1.DataField = "Enero";
            this.d1.Height = 0.14F;
            this.d1.Left = 4.633F;
            this.d1.Name = "d1";
            this.d1.OutputFormat = resources.GetString("d1.OutputFormat");
            this.d1.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.d1.Text = null;
            this.d1.Top = 0F;
            this.d1.Width = 0.8229998F;
            // 
            // d3
            // 
            this.d3.DataField = "Febrero";
            this.d3.Height = 0.14F;
            this.d3.Left = 5.53F;
            this.d3.Name = "d3";
            this.d3.OutputFormat = resources.GetString("d3.OutputFormat");
            this.d3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.d3.Text = null;
            this.d3.Top = 0F;
            this.d3.Width = 0.8229998F;
            // 
            // d4
            // 
            this.d4.DataField = "Abril";
            this.d4.Height = 0.14F;
            this.d4.Left = 6.429F;
            this.d4.Name = "d4";
            this.d4.OutputFormat = resources.GetString("d4.OutputFormat");
            this.d4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.d4.Text = null;
            this.d4.Top = 0F;
            this.d4.Width = 0.8229998F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = "Marzo";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 7.326F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox28.Text = null;
            this.textBox28.Top = -4.656613E-09F;
            this.textBox28.Width = 0.9259999F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.textBox6,
            this.textBox7,
            this.textBox27,
            this.txtSuc,
            this.textBox12});
            this.groupEtiquetas.Height = 0.1770833F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.16F;
            this.textBox3.Left = 4.633F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "SUBTOTAL";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.8229998F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.16F;
            this.textBox6.Left = 6.429F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "IEPS";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.8229998F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.16F;
            this.textBox7.Left = 5.53F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "I.V.A";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.8229998F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.16F;
            this.textBox27.Left = 7.326F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox27.Text = "TOTAL";
            this.textBox27.Top = -4.656613E-09F;
            this.textBox27.Width = 0.9259993F;
            // 
            // txtSuc
            // 
            this.txtSuc.CanShrink = true;
            this.txtSuc.Height = 0.16F;
            this.txtSuc.Left = 1.418F;
            this.txtSuc.Name = "txtSuc";
            this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.txtSuc.Text = "Sucursal";
            this.txtSuc.Top = 0F;
            this.txtSuc.Width = 0.876F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.16F;
            this.textBox12.Left = 0.24F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "C o m p r a d o r";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.876F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label4,
            this.textBox33,
            this.g4,
            this.g3,
            this.g1});
            this.groupFooterEtiquetas.Height = 0.3020833F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            // 
            // label4
            // 
            this.label4.Height = 0.15F;
            this.label4.HyperLink = null;
            this.label4.Left = 0F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.label4.Text = "Total General";
            this.label4.Top = 0F;
            this.label4.Width = 1.385F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "Marzo";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 7.326F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox33.SummaryGroup = "groupEtiquetas";
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.textBox33.Text = null;
            this.textBox33.Top = -4.656613E-09F;
            this.textBox33.Width = 0.9259993F;
            // 
            // g4
            // 
            this.g4.DataField = "Abril";
            this.g4.Height = 0.14F;
            this.g4.Left = 6.429F;
            this.g4.Name = "g4";
            this.g4.OutputFormat = resources.GetString("g4.OutputFormat");
            this.g4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.g4.SummaryGroup = "groupEtiquetas";
            this.g4.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.g4.Text = null;
            this.g4.Top = 0F;
            this.g4.Width = 0.8229998F;
            // 
            // g3
            // 
            this.g3.DataField = "Febrero";
            this.g3.Height = 0.14F;
            this.g3.Left = 5.53F;
            this.g3.Name = "g3";
            this.g3.OutputFormat = resources.GetString("g3.OutputFormat");
            this.g3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.g3.SummaryGroup = "groupEtiquetas";
            this.g3.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.g3.Text = null;
            this.g3.Top = 0F;
            this.g3.Width = 0.8229998F;
            // 
            // g1
            // 
            this.g1.DataField = "Enero";
            this.g1.Height = 0.14F;
            this.g1.Left = 4.633F;
            this.g1.Name = "g1";
            this.g1.OutputFormat = resources.GetString("g1.OutputFormat");
            this.g1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.g1.SummaryGroup = "groupEtiquetas";
            this.g1.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.g1.Text = null;
            this.g1.Top = 0F;
            this.g1.Width = 0.8229998F;
            // 
            // groupVendedor
            // 
            this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox43,
            this.v4,
            this.v3,
            this.v1,
            this.textBox57});
            this.groupVendedor.DataField = "NombreComprador";
            this.groupVendedor.Height = 0.17125F;
            this.groupVendedor.Name = "groupVendedor";
            this.groupVendedor.Format += new System.EventHandler(this.groupVendedor_Format);
            this.groupVendedor.BeforePrint += new System.EventHandler(this.groupVendedor_BeforePrint);
            // 
            // textBox43
            // 
            this.textBox43.DataField = "NombreComprador";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 0.24F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; white-space: nowrap; ddo" +
                "-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 2.646F;
            // 
            // v4
            // 
            this.v4.DataField = "Abril";
            this.v4.Height = 0.14F;
            this.v4.Left = 6.429F;
            this.v4.Name = "v4";
            this.v4.OutputFormat = resources.GetString("v4.OutputFormat");
            this.v4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.v4.SummaryGroup = "groupVendedor";
            this.v4.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.v4.Text = null;
            this.v4.Top = 0F;
            this.v4.Visible = false;
            this.v4.Width = 0.8229998F;
            // 
            // v3
            // 
            this.v3.DataField = "Febrero";
            this.v3.Height = 0.14F;
            this.v3.Left = 5.53F;
            this.v3.Name = "v3";
            this.v3.OutputFormat = resources.GetString("v3.OutputFormat");
            this.v3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.v3.SummaryGroup = "groupVendedor";
            this.v3.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.v3.Text = null;
            this.v3.Top = 0F;
            this.v3.Visible = false;
            this.v3.Width = 0.8229998F;
            // 
            // v1
            // 
            this.v1.DataField = "Enero";
            this.v1.Height = 0.14F;
            this.v1.Left = 4.633F;
            this.v1.Name = "v1";
            this.v1.OutputFormat = resources.GetString("v1.OutputFormat");
            this.v1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.v1.SummaryGroup = "groupVendedor";
            this.v1.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.v1.Text = null;
            this.v1.Top = 0F;
            this.v1.Visible = false;
            this.v1.Width = 0.8229998F;
            // 
            // textBox57
            // 
            this.textBox57.DataField = "Marzo";
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 7.326F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox57.SummaryGroup = "groupVendedor";
            this.textBox57.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.textBox57.Text = null;
            this.textBox57.Top = -4.656613E-09F;
            this.textBox57.Visible = false;
            this.textBox57.Width = 0.9259993F;
            // 
            // groupFooterVendedor
            // 
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label1,
            this.textBox4,
            this.textBox5,
            this.textBox8,
            this.textBox9,
            this.textBox10});
            this.groupFooterVendedor.Height = 0.1875F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.24F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label1.Text = "Total Comprador";
            this.label1.Top = 0F;
            this.label1.Width = 0.916F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "Enero";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 4.633F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox4.SummaryGroup = "groupVendedor";
            this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.textBox4.Text = null;
            this.textBox4.Top = 4.656613E-09F;
            this.textBox4.Width = 0.823F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "Febrero";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 5.529999F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox5.SummaryGroup = "groupVendedor";
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.textBox5.Text = null;
            this.textBox5.Top = 4.656613E-09F;
            this.textBox5.Width = 0.823F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "Abril";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 6.429F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox8.SummaryGroup = "groupVendedor";
            this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.textBox8.Text = null;
            this.textBox8.Top = 4.656613E-09F;
            this.textBox8.Width = 0.823F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "Marzo";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 7.326F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox9.SummaryGroup = "groupVendedor";
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.9259993F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "NombreComprador";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 2.636F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; white-space: nowrap; ddo" +
                "-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 1.677F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.txtSucursal});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // textBox2
            // 
            this.textBox2.DataField = "SucursalClave";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 1.418F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.22F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 1.688F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 6.564001F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label2,
            this.textBox29,
            this.s1,
            this.s4,
      this.s3,
            this.textBox11});
            this.groupFooterSucursal.Height = 0.1979167F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 2.022F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.label2.Text = "Total Sucursal";
            this.label2.Top = 0F;
            this.label2.Width = 0.7970001F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "Marzo";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 7.326F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox29.SummaryGroup = "groupSucursal";
            this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.textBox29.Text = null;
            this.textBox29.Top = -4.656613E-09F;
            this.textBox29.Width = 0.9259993F;
            // 
            // s1
            // 
            this.s1.DataField = "Enero";
            this.s1.Height = 0.14F;
            this.s1.Left = 4.633F;
            this.s1.Name = "s1";
            this.s1.OutputFormat = resources.GetString("s1.OutputFormat");
            this.s1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.s1.SummaryGroup = "groupSucursal";
            this.s1.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.s1.Text = null;
            this.s1.Top = 0F;
            this.s1.Width = 0.8229998F;
            // 
            // s4
            // 
            this.s4.DataField = "Abril";
            this.s4.Height = 0.14F;
            this.s4.Left = 6.429F;
            this.s4.Name = "s4";
            this.s4.OutputFormat = resources.GetString("s4.OutputFormat");
            this.s4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.s4.SummaryGroup = "groupSucursal";
            this.s4.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.s4.Text = null;
            this.s4.Top = 0F;
            this.s4.Width = 0.8229998F;
            // 
            // s3
            // 
            this.s3.DataField = "Febrero";
            this.s3.Height = 0.14F;
            this.s3.Left = 5.53F;
            this.s3.Name = "s3";
            this.s3.OutputFormat = resources.GetString("s3.OutputFormat");
            this.s3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.s3.SummaryGroup = "groupSucursal";
            this.s3.SummaryType = DataDynamics.ActiveReports.SummaryType.GroupSubtotal;
            this.s3.Text = null;
            this.s3.Top = 0F;
            this.s3.Width = 0.8229998F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "SucursalNombre";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 2.886F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 1.427F;
            // 
            // rptComprasCompradorSucursalCategoriaAnualizado
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.3125F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupVendedor);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weig" +
                        "ht: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; " +
                        "font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		#endregion
        #endregion

        public rptComprasCompradorSucursalCategoriaAnualizado(int ordenado,bool saltoSucursal)
        {
            InitializeComponent();
        }

        private void groupVendedor_Format(object sender, EventArgs e)
        {

        }

        private void detail_Format(object sender, EventArgs e)
        {
           
        }
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {

        }
        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {

        }

        private void groupVendedor_BeforePrint(object sender, EventArgs e)
        {
            
        }
    }
}
