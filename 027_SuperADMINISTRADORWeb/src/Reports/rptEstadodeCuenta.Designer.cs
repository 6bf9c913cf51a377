namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadodeCuenta
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detalle;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.TextBox txtCta;
        private DataDynamics.ActiveReports.TextBox txtNombreCliente;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtCargos;
        private DataDynamics.ActiveReports.TextBox txtAbonos;
        private DataDynamics.ActiveReports.TextBox txtSaldoActual;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorCuenta;
        private DataDynamics.ActiveReports.TextBox txtCargosCuenta;
        private DataDynamics.ActiveReports.TextBox txtAbonosCuenta;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualCuenta;
        private DataDynamics.ActiveReports.TextBox lblTotalGeneral;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorGeneral;
        private DataDynamics.ActiveReports.TextBox txtCargosGeneral;
        private DataDynamics.ActiveReports.TextBox txtAbonosGeneral;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualGeneral;
        private DataDynamics.ActiveReports.TextBox txtClaveCliente;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.SubReport subRptAuxiliares;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox61;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptEstadodeCuenta));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detalle = new DataDynamics.ActiveReports.Detail();
            this.subRptAuxiliares = new DataDynamics.ActiveReports.SubReport();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCta = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonos = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detalle
            // 
            this.detalle.CanGrow = false;
            this.detalle.ColumnSpacing = 0F;
            this.detalle.Height = 0F;
            this.detalle.Name = "detalle";
            // 
            // subRptAuxiliares
            // 
            this.subRptAuxiliares.CloseBorder = false;
            this.subRptAuxiliares.Height = 0.5F;
            this.subRptAuxiliares.Left = 0F;
            this.subRptAuxiliares.Name = "subRptAuxiliares";
            this.subRptAuxiliares.Report = null;
            this.subRptAuxiliares.ReportName = "Reporte Totales Periodo";
            this.subRptAuxiliares.Top = 0.15F;
            this.subRptAuxiliares.Width = 8.296F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.1987499F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Height = 0F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox14.Text = "Cuenta:";
            this.textBox14.Top = 0.13F;
            this.textBox14.Width = 0.6F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox15.Text = "Cliente:";
            this.textBox15.Top = 0.53F;
            this.textBox15.Width = 0.6F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.CanGrow = false;
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.txtSaldoAnteriorGeneral,
            this.txtCargosGeneral,
            this.txtAbonosGeneral,
            this.txtSaldoActualGeneral,
            this.textBox53,
            this.textBox18,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox27});
            this.groupFooterEtiquetas.Height = 1.1875F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanShrink = true;
            this.lblTotalGeneral.Height = 0.177F;
            this.lblTotalGeneral.Left = 0.89F;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General";
            this.lblTotalGeneral.Top = 0F;
            this.lblTotalGeneral.Visible = false;
            this.lblTotalGeneral.Width = 3.336F;
            // 
            // txtSaldoAnteriorGeneral
            // 
            this.txtSaldoAnteriorGeneral.CanShrink = true;
            this.txtSaldoAnteriorGeneral.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorGeneral.DistinctField = "ClienteClave";
            this.txtSaldoAnteriorGeneral.Height = 0.177F;
            this.txtSaldoAnteriorGeneral.Left = 4.246F;
            this.txtSaldoAnteriorGeneral.Name = "txtSaldoAnteriorGeneral";
            this.txtSaldoAnteriorGeneral.OutputFormat = resources.GetString("txtSaldoAnteriorGeneral.OutputFormat");
            this.txtSaldoAnteriorGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorGeneral.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoAnteriorGeneral.Text = null;
            this.txtSaldoAnteriorGeneral.Top = 0F;
            this.txtSaldoAnteriorGeneral.Visible = false;
            this.txtSaldoAnteriorGeneral.Width = 1.02F;
            // 
            // txtCargosGeneral
            // 
            this.txtCargosGeneral.CanShrink = true;
            this.txtCargosGeneral.DataField = "ImporteCargo";
            this.txtCargosGeneral.Height = 0.177F;
            this.txtCargosGeneral.Left = 5.296F;
            this.txtCargosGeneral.Name = "txtCargosGeneral";
            this.txtCargosGeneral.OutputFormat = resources.GetString("txtCargosGeneral.OutputFormat");
            this.txtCargosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtCargosGeneral.Text = null;
            this.txtCargosGeneral.Top = 0F;
            this.txtCargosGeneral.Visible = false;
            this.txtCargosGeneral.Width = 1.02F;
            // 
            // txtAbonosGeneral
            // 
            this.txtAbonosGeneral.CanShrink = true;
            this.txtAbonosGeneral.DataField = "ImporteAbono";
            this.txtAbonosGeneral.Height = 0.177F;
            this.txtAbonosGeneral.Left = 6.336F;
            this.txtAbonosGeneral.Name = "txtAbonosGeneral";
            this.txtAbonosGeneral.OutputFormat = resources.GetString("txtAbonosGeneral.OutputFormat");
            this.txtAbonosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAbonosGeneral.Text = null;
            this.txtAbonosGeneral.Top = 0F;
            this.txtAbonosGeneral.Visible = false;
            this.txtAbonosGeneral.Width = 1.02F;
            // 
            // txtSaldoActualGeneral
            // 
            this.txtSaldoActualGeneral.CanShrink = true;
            this.txtSaldoActualGeneral.Height = 0.177F;
            this.txtSaldoActualGeneral.Left = 7.376F;
            this.txtSaldoActualGeneral.Name = "txtSaldoActualGeneral";
            this.txtSaldoActualGeneral.OutputFormat = resources.GetString("txtSaldoActualGeneral.OutputFormat");
            this.txtSaldoActualGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoActualGeneral.Text = null;
            this.txtSaldoActualGeneral.Top = 0F;
            this.txtSaldoActualGeneral.Visible = false;
            this.txtSaldoActualGeneral.Width = 0.9200006F;
            // 
            // textBox53
            // 
            this.textBox53.DataField = ".";
            this.textBox53.Height = 0.177F;
            this.textBox53.Left = 8.307F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Visible = false;
            this.textBox53.Width = 0.05300061F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.16F;
            this.textBox18.Left = 1.681F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox18.Text = "Formulado por ";
            this.textBox18.Top = 1.027F;
            this.textBox18.Width = 1.02F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.16F;
            this.textBox23.Left = 3.628F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox23.Text = "Revisado por";
            this.textBox23.Top = 1.027F;
            this.textBox23.Width = 1.02F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.16F;
            this.textBox24.Left = 5.609004F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox24.Text = "Autorizado por";
            this.textBox24.Top = 1.027F;
            this.textBox24.Width = 1.02F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.16F;
            this.textBox25.Left = 1.484F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox25.Text = "___________________";
            this.textBox25.Top = 0.867F;
            this.textBox25.Width = 1.437F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.16F;
            this.textBox26.Left = 3.421F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox26.Text = "___________________";
            this.textBox26.Top = 0.867F;
            this.textBox26.Width = 1.437F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.16F;
            this.textBox27.Left = 5.404005F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox27.Text = "___________________";
            this.textBox27.Top = 0.867F;
            this.textBox27.Width = 1.437F;
            // 
            // groupCuenta
            // 
            this.groupCuenta.CanGrow = false;
            this.groupCuenta.DataField = "CuentaClave";
            this.groupCuenta.Height = 0F;
            this.groupCuenta.Name = "groupCuenta";
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.CanGrow = false;
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtSaldoAnteriorCuenta,
            this.txtCargosCuenta,
            this.txtAbonosCuenta,
            this.txtSaldoActualCuenta,
            this.textBox52});
            this.groupFooterCuenta.Height = 0.177F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Visible = false;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.177F;
            this.textBox12.Left = 0.8900005F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox12.Text = "Total Cuenta";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 3.336F;
            // 
            // txtSaldoAnteriorCuenta
            // 
            this.txtSaldoAnteriorCuenta.CanShrink = true;
            this.txtSaldoAnteriorCuenta.Height = 0.177F;
            this.txtSaldoAnteriorCuenta.Left = 4.246F;
            this.txtSaldoAnteriorCuenta.Name = "txtSaldoAnteriorCuenta";
            this.txtSaldoAnteriorCuenta.OutputFormat = resources.GetString("txtSaldoAnteriorCuenta.OutputFormat");
            this.txtSaldoAnteriorCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnteriorCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorCuenta.Text = null;
            this.txtSaldoAnteriorCuenta.Top = 0F;
            this.txtSaldoAnteriorCuenta.Width = 1.02F;
            // 
            // txtCargosCuenta
            // 
            this.txtCargosCuenta.CanShrink = true;
            this.txtCargosCuenta.DataField = "ImporteCargo";
            this.txtCargosCuenta.Height = 0.177F;
            this.txtCargosCuenta.Left = 5.296F;
            this.txtCargosCuenta.Name = "txtCargosCuenta";
            this.txtCargosCuenta.OutputFormat = resources.GetString("txtCargosCuenta.OutputFormat");
            this.txtCargosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCargosCuenta.Text = null;
            this.txtCargosCuenta.Top = 0F;
            this.txtCargosCuenta.Width = 1.02F;
            // 
            // txtAbonosCuenta
            // 
            this.txtAbonosCuenta.CanShrink = true;
            this.txtAbonosCuenta.DataField = "ImporteAbono";
            this.txtAbonosCuenta.Height = 0.177F;
            this.txtAbonosCuenta.Left = 6.336F;
            this.txtAbonosCuenta.Name = "txtAbonosCuenta";
            this.txtAbonosCuenta.OutputFormat = resources.GetString("txtAbonosCuenta.OutputFormat");
            this.txtAbonosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtAbonosCuenta.Text = null;
            this.txtAbonosCuenta.Top = 0F;
            this.txtAbonosCuenta.Width = 1.02F;
            // 
            // txtSaldoActualCuenta
            // 
            this.txtSaldoActualCuenta.CanShrink = true;
            this.txtSaldoActualCuenta.Height = 0.177F;
            this.txtSaldoActualCuenta.Left = 7.376F;
            this.txtSaldoActualCuenta.Name = "txtSaldoActualCuenta";
            this.txtSaldoActualCuenta.OutputFormat = resources.GetString("txtSaldoActualCuenta.OutputFormat");
            this.txtSaldoActualCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoActualCuenta.Text = null;
            this.txtSaldoActualCuenta.Top = 0F;
            this.txtSaldoActualCuenta.Width = 0.9200006F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = ".";
            this.textBox52.Height = 0.177F;
            this.textBox52.Left = 8.307F;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
            this.textBox52.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.05300061F;
            // 
            // groupCliente
            // 
            this.groupCliente.CanGrow = false;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCta,
            this.txtNombreCliente,
            this.txtSaldoAnterior,
            this.txtCargos,
            this.txtAbonos,
            this.txtSaldoActual,
            this.txtClaveCliente,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox8,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox13,
            this.textBox17,
            this.textBox19,
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.textBox15,
            this.textBox14,
            this.textBox16,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox7,
            this.textBox29,
            this.textBox30,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.textBox38,
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox45,
            this.textBox46,
            this.textBox47,
            this.textBox28,
            this.textBox48,
            this.textBox49,
            this.textBox50,
            this.textBox51,
            this.textBox55,
            this.textBox56,
            this.textBox57,
            this.textBox58,
            this.textBox59,
            this.textBox60,
            this.textBox61});
            this.groupCliente.DataField = "ClienteClave";
            this.groupCliente.Height = 2.729167F;
            this.groupCliente.Name = "groupCliente";
            // 
            // txtCta
            // 
            this.txtCta.DataField = "CuentaClave";
            this.txtCta.Height = 0.14F;
            this.txtCta.Left = 0.6300001F;
            this.txtCta.Name = "txtCta";
            this.txtCta.OutputFormat = resources.GetString("txtCta.OutputFormat");
            this.txtCta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCta.Text = null;
            this.txtCta.Top = 0.13F;
            this.txtCta.Width = 0.626F;
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.CanGrow = false;
            this.txtNombreCliente.DataField = "Cliente.Nombre";
            this.txtNombreCliente.Height = 0.14F;
            this.txtNombreCliente.Left = 1.266F;
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreCliente.Text = null;
            this.txtNombreCliente.Top = 0.53F;
            this.txtNombreCliente.Width = 7.154F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.CanShrink = true;
            this.txtSaldoAnterior.DataField = "SaldoAnterior";
            this.txtSaldoAnterior.Height = 0.16F;
            this.txtSaldoAnterior.Left = 3.42F;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnterior.Text = null;
            this.txtSaldoAnterior.Top = 1.585F;
            this.txtSaldoAnterior.Width = 1.02F;
            // 
            // txtCargos
            // 
            this.txtCargos.CanShrink = true;
            this.txtCargos.DataField = "Cargos";
            this.txtCargos.Height = 0.16F;
            this.txtCargos.Left = 3.42F;
            this.txtCargos.Name = "txtCargos";
            this.txtCargos.OutputFormat = resources.GetString("txtCargos.OutputFormat");
            this.txtCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtCargos.Text = null;
            this.txtCargos.Top = 1.725F;
            this.txtCargos.Width = 1.02F;
            // 
            // txtAbonos
            // 
            this.txtAbonos.CanShrink = true;
            this.txtAbonos.DataField = "Abonos";
            this.txtAbonos.Height = 0.16F;
            this.txtAbonos.Left = 3.421F;
            this.txtAbonos.Name = "txtAbonos";
            this.txtAbonos.OutputFormat = resources.GetString("txtAbonos.OutputFormat");
            this.txtAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAbonos.Text = null;
            this.txtAbonos.Top = 1.877F;
            this.txtAbonos.Width = 1.02F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.CanShrink = true;
            this.txtSaldoActual.DataField = "SaldoActual";
            this.txtSaldoActual.Height = 0.16F;
            this.txtSaldoActual.Left = 3.421F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 2.017F;
            this.txtSaldoActual.Width = 1.019F;
            // 
            // txtClaveCliente
            // 
            this.txtClaveCliente.DataField = "Cliente.Clave";
            this.txtClaveCliente.Height = 0.14F;
            this.txtClaveCliente.Left = 0.6300001F;
            this.txtClaveCliente.Name = "txtClaveCliente";
            this.txtClaveCliente.OutputFormat = resources.GetString("txtClaveCliente.OutputFormat");
            this.txtClaveCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtClaveCliente.Text = null;
            this.txtClaveCliente.Top = 0.53F;
            this.txtClaveCliente.Width = 0.626F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.16F;
            this.textBox1.Left = 1.266F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox1.Text = "Saldo ANTERIOR";
            this.textBox1.Top = 1.585F;
            this.textBox1.Width = 1.02F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.16F;
            this.textBox2.Left = 1.266F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox2.Text = "Cargos del Mes";
            this.textBox2.Top = 1.725F;
            this.textBox2.Width = 1.02F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.16F;
            this.textBox3.Left = 1.266F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox3.Text = "Abonos del Mes";
            this.textBox3.Top = 1.877F;
            this.textBox3.Width = 1.02F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.16F;
            this.textBox8.Left = 1.266F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox8.Text = "Saldo ACTUAL";
            this.textBox8.Top = 2.017F;
            this.textBox8.Width = 1.02F;
            // 
            // textBox9
            // 
            this.textBox9.CanGrow = false;
            this.textBox9.DataField = "Cliente.Direccion.DireccionFormatoReporteSilver";
            this.textBox9.Height = 0.15F;
            this.textBox9.Left = 1.266F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.6699999F;
            this.textBox9.Width = 7.154F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.16F;
            this.textBox10.Left = 2.316F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Último Movimiento";
            this.textBox10.Top = 1.429F;
            this.textBox10.Width = 1.084F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "=FechaUltimoCargo.ToShortDateString() =\"01/01/0001\"?\"\":FechaUltimoCargo";
            this.textBox11.Height = 0.16F;
            this.textBox11.Left = 2.316F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 1.725F;
            this.textBox11.Width = 1.084F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.DataField = "=FechaUltimoAbono.ToShortDateString() =\"01/01/0001\"?\"\":FechaUltimoAbono";
            this.textBox13.Height = 0.16F;
            this.textBox13.Left = 2.316F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 1.877F;
            this.textBox13.Width = 1.084F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.16F;
            this.textBox17.Left = 3.723F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox17.Text = "I m p o r t e";
            this.textBox17.Top = 1.429F;
            this.textBox17.Width = 0.717F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.16F;
            this.textBox19.Left = 4.767F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox19.Text = "Límite de Crédito";
            this.textBox19.Top = 1.725F;
            this.textBox19.Width = 1.197F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.16F;
            this.textBox20.Left = 4.767F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox20.Text = "Crédito Disponible";
            this.textBox20.Top = 1.877F;
            this.textBox20.Width = 1.197F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "CreditoDisponible";
            this.textBox21.Height = 0.16F;
            this.textBox21.Left = 6.522F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 1.877F;
            this.textBox21.Width = 0.864F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.DataField = "LimiteCredito";
            this.textBox22.Height = 0.16F;
            this.textBox22.Left = 6.522F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 1.725F;
            this.textBox22.Width = 0.864F;
            // 
            // textBox16
            // 
            this.textBox16.CanGrow = false;
            this.textBox16.DataField = "CuentaNombre";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 1.266F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.13F;
            this.textBox16.Width = 7.154F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.DataField = "Cliente.Direccion.Telefono";
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 1.266F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0.812F;
            this.textBox4.Width = 7.154F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.16F;
            this.textBox5.Left = 5.983996F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox5.Text = "en miles";
            this.textBox5.Top = 1.725F;
            this.textBox5.Width = 0.52F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.16F;
            this.textBox6.Left = 5.983996F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox6.Text = "en miles";
            this.textBox6.Top = 1.877F;
            this.textBox6.Width = 0.52F;
            // 
            // textBox7
            // 
            this.textBox7.CanGrow = false;
            this.textBox7.DataField = "GrupoNombre";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 1.266F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.262F;
            this.textBox7.Width = 7.16F;
            // 
            // textBox29
            // 
            this.textBox29.CanGrow = false;
            this.textBox29.DataField = "TipoNombre";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 1.266F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox29.Text = null;
            this.textBox29.Top = 0.394F;
            this.textBox29.Width = 7.157001F;
            // 
            // textBox30
            // 
            this.textBox30.CanGrow = false;
            this.textBox30.DataField = "Cliente.Direccion.Internet";
            this.textBox30.Height = 0.15F;
            this.textBox30.Left = 1.266F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0.9540001F;
            this.textBox30.Width = 7.154F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 1.266F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox31.Text = "Vencido";
            this.textBox31.Top = 2.419999F;
            this.textBox31.Visible = false;
            this.textBox31.Width = 1.02F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 1.266F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox32.Text = "Por Vencer";
            this.textBox32.Top = 2.559999F;
            this.textBox32.Visible = false;
            this.textBox32.Width = 1.02F;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.Height = 0.16F;
            this.textBox33.Left = 3.207F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox33.Text = "T o t a l";
            this.textBox33.Top = 2.269999F;
            this.textBox33.Visible = false;
            this.textBox33.Width = 1.019F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "VencidoTotal";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 3.207F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox34.Text = null;
            this.textBox34.Top = 2.419999F;
            this.textBox34.Visible = false;
            this.textBox34.Width = 1.019F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "PorVencerTotal";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 3.207F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox35.Text = null;
            this.textBox35.Top = 2.559999F;
            this.textBox35.Visible = false;
            this.textBox35.Width = 1.019F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.16F;
            this.textBox36.Left = 4.246F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox36.Text = "de 0 a 15";
            this.textBox36.Top = 2.269999F;
            this.textBox36.Visible = false;
            this.textBox36.Width = 1.02F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.16F;
            this.textBox37.Left = 5.296F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox37.Text = "de 16 a 30";
            this.textBox37.Top = 2.269999F;
            this.textBox37.Visible = false;
            this.textBox37.Width = 1.02F;
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.16F;
            this.textBox38.Left = 6.336F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox38.Text = "de 31 a 45";
            this.textBox38.Top = 2.269999F;
            this.textBox38.Visible = false;
            this.textBox38.Width = 1.02F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "Vencido1";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 4.246F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox39.Text = null;
            this.textBox39.Top = 2.419999F;
            this.textBox39.Visible = false;
            this.textBox39.Width = 1.02F;
            // 
            // textBox40
            // 
            this.textBox40.CanShrink = true;
            this.textBox40.DataField = "PorVencer1";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 4.246F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 2.559999F;
            this.textBox40.Visible = false;
            this.textBox40.Width = 1.02F;
            // 
            // textBox41
            // 
            this.textBox41.CanShrink = true;
            this.textBox41.DataField = "Vencido2";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 5.296F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 2.419999F;
            this.textBox41.Visible = false;
            this.textBox41.Width = 1.02F;
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.DataField = "PorVencer2";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 5.296F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 2.559999F;
            this.textBox42.Visible = false;
            this.textBox42.Width = 1.02F;
            // 
            // textBox43
            // 
            this.textBox43.CanShrink = true;
            this.textBox43.DataField = "Vencido3";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 6.336F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 2.419999F;
            this.textBox43.Visible = false;
            this.textBox43.Width = 1.02F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.DataField = "PorVencer3";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 6.336F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox44.Text = null;
            this.textBox44.Top = 2.559999F;
            this.textBox44.Visible = false;
            this.textBox44.Width = 1.02F;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.Height = 0.16F;
            this.textBox45.Left = 7.376F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox45.Text = "mas de 45";
            this.textBox45.Top = 2.269999F;
            this.textBox45.Visible = false;
            this.textBox45.Width = 0.9200006F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.DataField = "Vencido4";
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 7.376F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox46.Text = null;
            this.textBox46.Top = 2.419999F;
            this.textBox46.Visible = false;
            this.textBox46.Width = 0.9200006F;
            // 
            // textBox47
            // 
            this.textBox47.CanShrink = true;
            this.textBox47.DataField = "PorVencer4";
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 7.376F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox47.Text = null;
            this.textBox47.Top = 2.559999F;
            this.textBox47.Visible = false;
            this.textBox47.Width = 0.9200006F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = ".";
            this.textBox28.Height = 0.16F;
            this.textBox28.Left = 7.390997F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox28.Text = null;
            this.textBox28.Top = 1.725F;
            this.textBox28.Width = 0.053F;
            // 
            // textBox48
            // 
            this.textBox48.DataField = ".";
            this.textBox48.Height = 0.16F;
            this.textBox48.Left = 7.390997F;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox48.Text = null;
            this.textBox48.Top = 1.877F;
            this.textBox48.Width = 0.053F;
            // 
            // textBox49
            // 
            this.textBox49.DataField = ".";
            this.textBox49.Height = 0.16F;
            this.textBox49.Left = 8.307F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox49.Text = null;
            this.textBox49.Top = 1.98F;
            this.textBox49.Width = 0.05300061F;
            // 
            // textBox50
            // 
            this.textBox50.DataField = ".";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 8.307F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox50.Text = null;
            this.textBox50.Top = 2.13F;
            this.textBox50.Width = 0.05300061F;
            // 
            // textBox51
            // 
            this.textBox51.DataField = ".";
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 8.307F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox51.Text = null;
            this.textBox51.Top = 2.27F;
            this.textBox51.Width = 0.05300061F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = ".";
            this.textBox55.Height = 0.16F;
            this.textBox55.Left = 4.453F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 1.585F;
            this.textBox55.Width = 0.053F;
            // 
            // textBox56
            // 
            this.textBox56.DataField = ".";
            this.textBox56.Height = 0.16F;
            this.textBox56.Left = 4.453F;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 1.725F;
            this.textBox56.Width = 0.053F;
            // 
            // textBox57
            // 
            this.textBox57.DataField = ".";
            this.textBox57.Height = 0.16F;
            this.textBox57.Left = 4.453F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox57.Text = null;
            this.textBox57.Top = 1.877F;
            this.textBox57.Width = 0.053F;
            // 
            // textBox58
            // 
            this.textBox58.DataField = ".";
            this.textBox58.Height = 0.16F;
            this.textBox58.Left = 4.453F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox58.Text = null;
            this.textBox58.Top = 2.017F;
            this.textBox58.Width = 0.053F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptAuxiliares,
            this.textBox54});
            this.groupFooterCliente.Height = 0.65625F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // textBox54
            // 
            this.textBox54.DataField = ".";
            this.textBox54.Height = 0.5F;
            this.textBox54.Left = 8.307F;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0.15F;
            this.textBox54.Width = 0.05300061F;
            // 
            // textBox59
            // 
            this.textBox59.CanGrow = false;
            this.textBox59.DataField = "= Consignado == null ? \"\" : Consignado.Nombre";
            this.textBox59.Height = 0.14F;
            this.textBox59.Left = 1.374F;
            this.textBox59.Name = "textBox59";
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox59.Text = null;
            this.textBox59.Top = 1.172F;
            this.textBox59.Width = 7.046F;
            // 
            // textBox60
            // 
            this.textBox60.CanShrink = true;
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 0F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox60.Text = "Consignado:";
            this.textBox60.Top = 1.172F;
            this.textBox60.Width = 0.708F;
            // 
            // textBox61
            // 
            this.textBox61.DataField = "= Consignado == null ? \"\" : Consignado.Clave";
            this.textBox61.Height = 0.14F;
            this.textBox61.Left = 0.7320001F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox61.Text = null;
            this.textBox61.Top = 1.172F;
            this.textBox61.Width = 0.626F;
            // 
            // rptEstadodeCuenta
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.471667F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupCuenta);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detalle);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptEstadodeCuenta_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptEstadodeCuenta_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
