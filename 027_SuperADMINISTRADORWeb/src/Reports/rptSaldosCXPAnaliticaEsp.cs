/*
 * Defines an ActiveReports layout with one detail row per record. Each row shows a combined Clave
 * and Nombre field followed by nine right-aligned amount fields. A group header holds the column
 * headings and repeats on every page, and the report footer prints bold subtotals of the same nine
 * fields under a "Total General" label. The constructor builds the layout and then replaces five
 * heading captions. Before each detail row prints, detail_Format hides zero amounts and turns dots
 * into commas.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    
    public class rptSaldosCXPAnaliticaEsp : DataDynamics.ActiveReports.ActiveReport {
        
        private DataDynamics.ActiveReports.Detail detail;

        private DataDynamics.ActiveReports.ReportHeader reportHeader1;

        private DataDynamics.ActiveReports.ReportFooter reportFooter1;

        /// <summary>
        /// Its DataField is an expression that joins Clave and Nombre with a space, not a single
        /// column.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_4;

        private DataDynamics.ActiveReports.Label label24;

        /// <summary>
        /// detail_Format finds txt1 to txt9 by their Name strings "txt1" to "txt9", so renaming any
        /// of them breaks that lookup.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txt1;

        private DataDynamics.ActiveReports.TextBox txt2;

        private DataDynamics.ActiveReports.TextBox txt3;

        private DataDynamics.ActiveReports.TextBox txt4;

        private DataDynamics.ActiveReports.TextBox txt5;

        private DataDynamics.ActiveReports.TextBox txt6;

        private DataDynamics.ActiveReports.TextBox txt7;

        private DataDynamics.ActiveReports.TextBox txt8;

        private DataDynamics.ActiveReports.TextBox txt9;

        private DataDynamics.ActiveReports.GroupHeader groupHeader1;

        private DataDynamics.ActiveReports.TextBox textBox66;

        /// <summary>
        /// The constructor overwrites the design-time captions of lbl1 to lbl5.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lbl1;

        private DataDynamics.ActiveReports.TextBox lbl2;

        private DataDynamics.ActiveReports.TextBox textBox1;

        private DataDynamics.ActiveReports.TextBox textBox2;

        private DataDynamics.ActiveReports.TextBox textBox3;

        private DataDynamics.ActiveReports.TextBox textBox4;

        private DataDynamics.ActiveReports.TextBox textBox5;

        private DataDynamics.ActiveReports.TextBox lbl4;

        private DataDynamics.ActiveReports.TextBox lbl3;

        private DataDynamics.ActiveReports.TextBox lbl5;

        private DataDynamics.ActiveReports.TextBox textBox9;

        private DataDynamics.ActiveReports.GroupFooter groupFooter1;

        /// <summary>
        /// textBox21 to textBox29 subtotal the same data fields as txt1 to txt9, with groupHeader1
        /// as the summary group.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox21;

        private DataDynamics.ActiveReports.TextBox textBox22;

        private DataDynamics.ActiveReports.TextBox textBox23;

        private DataDynamics.ActiveReports.TextBox textBox24;

        private DataDynamics.ActiveReports.TextBox textBox25;

        private DataDynamics.ActiveReports.TextBox textBox26;

        private DataDynamics.ActiveReports.TextBox textBox27;

        private DataDynamics.ActiveReports.TextBox textBox28;

        private DataDynamics.ActiveReports.TextBox textBox29;

        public rptSaldosCXPAnaliticaEsp(string etiquetas)
        {
            // This call must come first, because the lbl fields stay null until
            // InitializeComponent creates them.
            this.InitializeComponent();
            // The parts map in order to lbl1 (AlDia column), lbl2 (AlMes), lbl3 (Mes1), lbl4
            // (Mes2) and lbl5 (Mes3). With fewer than five parts, the array indexing throws, and
            // any extra parts are ignored.
            string[] arr = etiquetas.Split(new char[] {
                        '|'});
            
            this.lbl1.Text = arr[0];
            this.lbl2.Text = arr[1];
            this.lbl3.Text = arr[2];
            this.lbl4.Text = arr[3];
            this.lbl5.Text = arr[4];
        }
        
        private void detail_Format(object sender, System.EventArgs e)
        {
            // For each amount text, decimal.Parse uses the current culture and throws if the text
            // does not parse. A value of zero is blanked, and any other value has every "."
            // replaced by ",", so "12.50" becomes "12,50".
            for(int i =1;i<=9;i++)
            {
                if(decimal.Parse(((DataDynamics.ActiveReports.TextBox)this.Sections["detail"].Controls["txt"+i]).Text) == 0)
                {
                    ((DataDynamics.ActiveReports.TextBox)this.Sections["detail"].Controls["txt"+i]).Text = "";
                }
                else
                {
                    ((DataDynamics.ActiveReports.TextBox)this.Sections["detail"].Controls["txt"+i]).Text = ((DataDynamics.ActiveReports.TextBox)this.Sections["detail"].Controls["txt"+i]).Text.Replace(".",",");
                }
            }
        }
        
        /// <summary>
        /// Nothing is released here beyond what the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The sections are added in order: an empty report header, the repeating heading group,
        /// the detail row, a hidden group footer and the totals footer. The detail Format event is
        /// wired to detail_Format here.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldosCXPAnaliticaEsp));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.ctrl_vencido_4 = new DataDynamics.ActiveReports.TextBox();
            this.txt1 = new DataDynamics.ActiveReports.TextBox();
            this.txt2 = new DataDynamics.ActiveReports.TextBox();
            this.txt3 = new DataDynamics.ActiveReports.TextBox();
            this.txt4 = new DataDynamics.ActiveReports.TextBox();
            this.txt5 = new DataDynamics.ActiveReports.TextBox();
            this.txt6 = new DataDynamics.ActiveReports.TextBox();
            this.txt7 = new DataDynamics.ActiveReports.TextBox();
            this.txt8 = new DataDynamics.ActiveReports.TextBox();
            this.txt9 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.lbl1 = new DataDynamics.ActiveReports.TextBox();
            this.lbl2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.lbl4 = new DataDynamics.ActiveReports.TextBox();
            this.lbl3 = new DataDynamics.ActiveReports.TextBox();
            this.lbl5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.CanGrow = false;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.ctrl_vencido_4,
                        this.txt1,
                        this.txt2,
                        this.txt3,
                        this.txt4,
                        this.txt5,
                        this.txt6,
                        this.txt7,
                        this.txt8,
                        this.txt9});
            this.detail.Height = 0.155F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // ctrl_vencido_4
            // 
            this.ctrl_vencido_4.DataField = "= Clave +\" \"+ Nombre";
            this.ctrl_vencido_4.Height = 0.14F;
            this.ctrl_vencido_4.Left = 0F;
            this.ctrl_vencido_4.MultiLine = false;
            this.ctrl_vencido_4.Name = "ctrl_vencido_4";
            this.ctrl_vencido_4.OutputFormat = resources.GetString("ctrl_vencido_4.OutputFormat");
            this.ctrl_vencido_4.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.ctrl_vencido_4.Text = "1234567";
            this.ctrl_vencido_4.Top = 0F;
            this.ctrl_vencido_4.Width = 1.635F;
            // 
            // txt1
            // 
            this.txt1.DataField = "SaldoAnterior";
            this.txt1.Height = 0.14F;
            this.txt1.Left = 1.655F;
            this.txt1.MultiLine = false;
            this.txt1.Name = "txt1";
            this.txt1.OutputFormat = resources.GetString("txt1.OutputFormat");
            this.txt1.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt1.Text = "0.00";
            this.txt1.Top = 0F;
            this.txt1.Width = 0.8320003F;
            // 
            // txt2
            // 
            this.txt2.DataField = "Pagos";
            this.txt2.Height = 0.14F;
            this.txt2.Left = 2.507F;
            this.txt2.MultiLine = false;
            this.txt2.Name = "txt2";
            this.txt2.OutputFormat = resources.GetString("txt2.OutputFormat");
            this.txt2.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt2.Text = "0.00";
            this.txt2.Top = 0F;
            this.txt2.Width = 0.832F;
            // 
            // txt3
            // 
            this.txt3.DataField = "Compras";
            this.txt3.Height = 0.14F;
            this.txt3.Left = 3.369F;
            this.txt3.MultiLine = false;
            this.txt3.Name = "txt3";
            this.txt3.OutputFormat = resources.GetString("txt3.OutputFormat");
            this.txt3.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt3.Text = "0.00";
            this.txt3.Top = 0F;
            this.txt3.Width = 0.832F;
            // 
            // txt4
            // 
            this.txt4.DataField = "SaldoActual";
            this.txt4.Height = 0.14F;
            this.txt4.Left = 4.221F;
            this.txt4.MultiLine = false;
            this.txt4.Name = "txt4";
            this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
            this.txt4.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt4.Text = "0.00";
            this.txt4.Top = 0F;
            this.txt4.Width = 0.832F;
            // 
            // txt5
            // 
            this.txt5.DataField = "AlDia";
            this.txt5.Height = 0.14F;
            this.txt5.Left = 5.093F;
            this.txt5.MultiLine = false;
            this.txt5.Name = "txt5";
            this.txt5.OutputFormat = resources.GetString("txt5.OutputFormat");
            this.txt5.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt5.Text = "0.00";
            this.txt5.Top = 0F;
            this.txt5.Width = 0.832F;
            // 
            // txt6
            // 
            this.txt6.DataField = "AlMes";
            this.txt6.Height = 0.14F;
            this.txt6.Left = 5.945F;
            this.txt6.MultiLine = false;
            this.txt6.Name = "txt6";
            this.txt6.OutputFormat = resources.GetString("txt6.OutputFormat");
            this.txt6.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt6.Text = "0.00";
            this.txt6.Top = 0F;
            this.txt6.Width = 0.8260004F;
            // 
            // txt7
            // 
            this.txt7.DataField = "Mes1";
            this.txt7.Height = 0.14F;
            this.txt7.Left = 6.821F;
            this.txt7.MultiLine = false;
            this.txt7.Name = "txt7";
            this.txt7.OutputFormat = resources.GetString("txt7.OutputFormat");
            this.txt7.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt7.Text = "0.00";
            this.txt7.Top = 0F;
            this.txt7.Width = 0.8320003F;
            // 
            // txt8
            // 
            this.txt8.DataField = "Mes2";
            this.txt8.Height = 0.14F;
            this.txt8.Left = 7.673F;
            this.txt8.MultiLine = false;
            this.txt8.Name = "txt8";
            this.txt8.OutputFormat = resources.GetString("txt8.OutputFormat");
            this.txt8.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt8.Text = "0.00";
            this.txt8.Top = 0F;
            this.txt8.Width = 0.8260004F;
            // 
            // txt9
            // 
            this.txt9.DataField = "Mes3";
            this.txt9.Height = 0.14F;
            this.txt9.Left = 8.519F;
            this.txt9.MultiLine = false;
            this.txt9.Name = "txt9";
            this.txt9.OutputFormat = resources.GetString("txt9.OutputFormat");
            this.txt9.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt9.Text = "0.00";
            this.txt9.Top = 0F;
            this.txt9.Width = 0.8260008F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Tag = "";
            // 
            // reportFooter1
            // 
            this.reportFooter1.CanShrink = true;
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.label24,
                        this.textBox21,
                        this.textBox22,
                        this.textBox23,
                        this.textBox24,
                        this.textBox25,
                        this.textBox26,
                        this.textBox27,
                        this.textBox28,
                        this.textBox29});
            this.reportFooter1.Height = 0.2333333F;
            this.reportFooter1.KeepTogether = true;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // label24
            // 
            this.label24.Height = 0.14F;
            this.label24.HyperLink = null;
            this.label24.Left = 0F;
            this.label24.MultiLine = false;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label24.Text = "Total General";
            this.label24.Top = 0F;
            this.label24.Width = 1.635F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "SaldoAnterior";
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 1.655F;
            this.textBox21.MultiLine = false;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox21.SummaryGroup = "groupHeader1";
            this.textBox21.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox21.Text = "0.00";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.832F;
            // 
            // textBox22
            // 
            this.textBox22.DataField = "Pagos";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 2.507F;
            this.textBox22.MultiLine = false;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox22.SummaryGroup = "groupHeader1";
            this.textBox22.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox22.Text = "0.00";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.832F;
            // 
            // textBox23
            // 
            this.textBox23.DataField = "Compras";
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 3.369F;
            this.textBox23.MultiLine = false;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox23.SummaryGroup = "groupHeader1";
            this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox23.Text = "0.00";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.832F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "SaldoActual";
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 4.220999F;
            this.textBox24.MultiLine = false;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox24.SummaryGroup = "groupHeader1";
            this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox24.Text = "0.00";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.832F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "AlDia";
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 5.092999F;
            this.textBox25.MultiLine = false;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox25.SummaryGroup = "groupHeader1";
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = "0.00";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.832F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "AlMes";
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 5.944999F;
            this.textBox26.MultiLine = false;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox26.SummaryGroup = "groupHeader1";
            this.textBox26.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox26.Text = "0.00";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.8260008F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "Mes1";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 6.821F;
            this.textBox27.MultiLine = false;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox27.SummaryGroup = "groupHeader1";
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = "0.00";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.832F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = "Mes2";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 7.672999F;
            this.textBox28.MultiLine = false;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox28.SummaryGroup = "groupHeader1";
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = "0.00";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.8260008F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "Mes3";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 8.518999F;
            this.textBox29.MultiLine = false;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox29.SummaryGroup = "groupHeader1";
            this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox29.Text = "0.00";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.8260008F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox66,
                        this.lbl1,
                        this.lbl2,
                        this.textBox1,
                        this.textBox2,
                        this.textBox3,
                        this.textBox4,
                        this.textBox5,
                        this.lbl4,
                        this.lbl3,
                        this.lbl5,
                        this.textBox9});
            this.groupHeader1.Height = 0.3625833F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox66
            // 
            this.textBox66.CanShrink = true;
            this.textBox66.Height = 0.155F;
            this.textBox66.Left = 0F;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox66.Text = "Proveedor";
            this.textBox66.Top = 0.175F;
            this.textBox66.Width = 1.635F;
            // 
            // lbl1
            // 
            this.lbl1.CanShrink = true;
            this.lbl1.Height = 0.155F;
            this.lbl1.Left = 5.093F;
            this.lbl1.Name = "lbl1";
            this.lbl1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lbl1.Text = "al día";
            this.lbl1.Top = 0.175F;
            this.lbl1.Width = 0.832F;
            // 
            // lbl2
            // 
            this.lbl2.CanShrink = true;
            this.lbl2.Height = 0.155F;
            this.lbl2.Left = 5.945F;
            this.lbl2.Name = "lbl2";
            this.lbl2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lbl2.Text = "al mes";
            this.lbl2.Top = 0.175F;
            this.lbl2.Width = 0.8260002F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.155F;
            this.textBox1.Left = 1.655F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Saldo anterior";
            this.textBox1.Top = 0.175F;
            this.textBox1.Width = 0.832F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.155F;
            this.textBox2.Left = 2.507F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Pagos";
            this.textBox2.Top = 0.175F;
            this.textBox2.Width = 0.832F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.155F;
            this.textBox3.Left = 3.369F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Compras";
            this.textBox3.Top = 0.175F;
            this.textBox3.Width = 0.832F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.155F;
            this.textBox4.Left = 4.221F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Saldo actual";
            this.textBox4.Top = 0.175F;
            this.textBox4.Width = 0.832F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.CharacterSpacing = 10F;
            this.textBox5.Height = 0.155F;
            this.textBox5.Left = 5.093F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "VENCIDO";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 1.678F;
            // 
            // lbl4
            // 
            this.lbl4.CanShrink = true;
            this.lbl4.Height = 0.155F;
            this.lbl4.Left = 7.673F;
            this.lbl4.Name = "lbl4";
            this.lbl4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lbl4.Text = "Mes 2";
            this.lbl4.Top = 0.175F;
            this.lbl4.Width = 0.826F;
            // 
            // lbl3
            // 
            this.lbl3.CanShrink = true;
            this.lbl3.Height = 0.155F;
            this.lbl3.Left = 6.821001F;
            this.lbl3.Name = "lbl3";
            this.lbl3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lbl3.Text = "Mes 1";
            this.lbl3.Top = 0.175F;
            this.lbl3.Width = 0.832F;
            // 
            // lbl5
            // 
            this.lbl5.CanShrink = true;
            this.lbl5.Height = 0.155F;
            this.lbl5.Left = 8.519F;
            this.lbl5.Name = "lbl5";
            this.lbl5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lbl5.Text = "Mes 3";
            this.lbl5.Top = 0.175F;
            this.lbl5.Width = 0.826F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.CharacterSpacing = 10F;
            this.textBox9.Height = 0.155F;
            this.textBox9.Left = 6.821F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = "POR VENCER";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 2.524001F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0.02083333F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // rptSaldosCXPAnaliticaEsp
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.752582F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: n" +
                        "ormal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                        "talic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
