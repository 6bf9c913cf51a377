/*
 * Lays out a one-page (8.5 by 11 inch) ActiveReports summary of one shipment: origin and
 * destination company and branch, the platform, date, folio, observations, three subreports and a
 * ten-step timeline. The constructor runs the designer setup and then writes the step headings
 * from the configuration object. When data binds, the DataInitialize handler reads the first item
 * of DataSource, attaches the subreports and works out elapsed days and a status label. The caller
 * must pass the configuration and set DataSource before running the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Data;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptEnvioPlataforma.
    /// </summary>
    public class rptEnvioPlataforma : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Kept so DataInitialize can add up its day allowances when the report runs.
        /// </summary>
        private SuperADMINISTRADOR.Core.ConfiguracionEnvioPlataforma _config;

        public rptEnvioPlataforma(SuperADMINISTRADOR.Core.ConfiguracionEnvioPlataforma config)
        {
            // Must run first, because it creates lbl1 to lbl10; setting their Text before this
            // would hit null fields.
            InitializeComponent();
            _config = config;
            // Overwrites the designer's placeholder digit with a numbered heading. A null Texto1
            // gives "1.- ", since string concatenation treats null as empty.
            lbl1.Text = "1.- " + config.Texto1;
            lbl2.Text = "2.- " + config.Texto2;
            lbl3.Text = "3.- " + config.Texto3;
            lbl4.Text = "4.- " + config.Texto4;
            lbl5.Text = "5.- " + config.Texto5;
            lbl6.Text = "6.- " + config.Texto6;
            lbl7.Text = "7.- " + config.Texto7;
            lbl8.Text = "8.- " + config.Texto8;
            lbl9.Text = "9.- " + config.Texto9;
            lbl10.Text = "10.- " + config.Texto10;


        }

        /// <summary>
        /// The disposing branch holds no work of its own, so only the base report releases
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.Shape shape1;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Shape shape2;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.TextBox txtDiasTranscurridos;
        private DataDynamics.ActiveReports.SubReport rptCompras;
        private DataDynamics.ActiveReports.SubReport rptVentas;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Label lbl1;
        private DataDynamics.ActiveReports.TextBox txtfecha1;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.TextBox txtComentario1;
        private DataDynamics.ActiveReports.Label lbl2;
        private DataDynamics.ActiveReports.TextBox txtfecha2;
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.TextBox txtComentario2;
        private DataDynamics.ActiveReports.Label lbl3;
        private DataDynamics.ActiveReports.TextBox txtfecha3;
        private DataDynamics.ActiveReports.Label label18;
        private DataDynamics.ActiveReports.TextBox txtComentario3;
        private DataDynamics.ActiveReports.Label lbl4;
        private DataDynamics.ActiveReports.TextBox txtfecha4;
        private DataDynamics.ActiveReports.Label label20;
        private DataDynamics.ActiveReports.TextBox txtComentario4;
        private DataDynamics.ActiveReports.Label lbl5;
        private DataDynamics.ActiveReports.Label lbl6;
        private DataDynamics.ActiveReports.TextBox txtfecha6;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox txtComentario6;
        private DataDynamics.ActiveReports.Label lbl7;
        private DataDynamics.ActiveReports.TextBox txtfecha7;
        private DataDynamics.ActiveReports.Label label26;
        private DataDynamics.ActiveReports.TextBox txtComentario7;
        private DataDynamics.ActiveReports.Label lbl8;
        private DataDynamics.ActiveReports.TextBox txtfecha8;
        private DataDynamics.ActiveReports.Label label28;
        private DataDynamics.ActiveReports.TextBox txtComentario8;
        private DataDynamics.ActiveReports.Label lbl9;
        private DataDynamics.ActiveReports.TextBox txtfecha9;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.TextBox txtComentario9;
        private DataDynamics.ActiveReports.Label lbl10;
        private DataDynamics.ActiveReports.TextBox txtfecha10;
        private DataDynamics.ActiveReports.Label label32;
        private DataDynamics.ActiveReports.TextBox txtComentario10;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.Label label15;
        private DataDynamics.ActiveReports.Label lblEstado;
        private DataDynamics.ActiveReports.Shape shape3;
        private DataDynamics.ActiveReports.Shape shape4;
        private DataDynamics.ActiveReports.Shape shape5;
        private DataDynamics.ActiveReports.SubReport subReportSucursales;
        /// <summary>
        /// Designer layout. Each TextBox with a DataField shows that property of the bound item;
        /// those without one (txtDiasTranscurridos, lblEstado) are set in code. The subreports
        /// start with Report null and get one in DataInitialize. Step 5 has no date or Estado
        /// field; subReportSucursales sits below its heading instead.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptEnvioPlataforma));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.lblEstado = new DataDynamics.ActiveReports.Label();
            this.shape5 = new DataDynamics.ActiveReports.Shape();
            this.shape1 = new DataDynamics.ActiveReports.Shape();
            this.label13 = new DataDynamics.ActiveReports.Label();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.shape2 = new DataDynamics.ActiveReports.Shape();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.txtDiasTranscurridos = new DataDynamics.ActiveReports.TextBox();
            this.rptCompras = new DataDynamics.ActiveReports.SubReport();
            this.rptVentas = new DataDynamics.ActiveReports.SubReport();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.label12 = new DataDynamics.ActiveReports.Label();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.lbl1 = new DataDynamics.ActiveReports.Label();
            this.txtfecha1 = new DataDynamics.ActiveReports.TextBox();
            this.label14 = new DataDynamics.ActiveReports.Label();
            this.txtComentario1 = new DataDynamics.ActiveReports.TextBox();
            this.lbl2 = new DataDynamics.ActiveReports.Label();
            this.txtfecha2 = new DataDynamics.ActiveReports.TextBox();
            this.label16 = new DataDynamics.ActiveReports.Label();
            this.txtComentario2 = new DataDynamics.ActiveReports.TextBox();
            this.lbl3 = new DataDynamics.ActiveReports.Label();
            this.txtfecha3 = new DataDynamics.ActiveReports.TextBox();
            this.label18 = new DataDynamics.ActiveReports.Label();
            this.txtComentario3 = new DataDynamics.ActiveReports.TextBox();
            this.lbl4 = new DataDynamics.ActiveReports.Label();
            this.txtfecha4 = new DataDynamics.ActiveReports.TextBox();
            this.label20 = new DataDynamics.ActiveReports.Label();
            this.txtComentario4 = new DataDynamics.ActiveReports.TextBox();
            this.lbl5 = new DataDynamics.ActiveReports.Label();
            this.lbl6 = new DataDynamics.ActiveReports.Label();
            this.txtfecha6 = new DataDynamics.ActiveReports.TextBox();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.txtComentario6 = new DataDynamics.ActiveReports.TextBox();
            this.lbl7 = new DataDynamics.ActiveReports.Label();
            this.txtfecha7 = new DataDynamics.ActiveReports.TextBox();
            this.label26 = new DataDynamics.ActiveReports.Label();
            this.txtComentario7 = new DataDynamics.ActiveReports.TextBox();
            this.lbl8 = new DataDynamics.ActiveReports.Label();
            this.txtfecha8 = new DataDynamics.ActiveReports.TextBox();
            this.label28 = new DataDynamics.ActiveReports.Label();
            this.txtComentario8 = new DataDynamics.ActiveReports.TextBox();
            this.lbl9 = new DataDynamics.ActiveReports.Label();
            this.txtfecha9 = new DataDynamics.ActiveReports.TextBox();
            this.label30 = new DataDynamics.ActiveReports.Label();
            this.txtComentario9 = new DataDynamics.ActiveReports.TextBox();
            this.lbl10 = new DataDynamics.ActiveReports.Label();
            this.txtfecha10 = new DataDynamics.ActiveReports.TextBox();
            this.label32 = new DataDynamics.ActiveReports.Label();
            this.txtComentario10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.label15 = new DataDynamics.ActiveReports.Label();
            this.shape3 = new DataDynamics.ActiveReports.Shape();
            this.shape4 = new DataDynamics.ActiveReports.Shape();
            this.subReportSucursales = new DataDynamics.ActiveReports.SubReport();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasTranscurridos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEstado,
            this.shape5,
            this.shape1,
            this.label13,
            this.label1,
            this.label2,
            this.shape2,
            this.label3,
            this.label4,
            this.label5,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.label6,
            this.label7,
            this.textBox6,
            this.label8,
            this.txtDiasTranscurridos,
            this.rptCompras,
            this.rptVentas,
            this.label9,
            this.label10,
            this.textBox8,
            this.label11,
            this.label12,
            this.line1,
            this.lbl1,
            this.txtfecha1,
            this.label14,
            this.txtComentario1,
            this.lbl2,
            this.txtfecha2,
            this.label16,
            this.txtComentario2,
            this.lbl3,
            this.txtfecha3,
            this.label18,
            this.txtComentario3,
            this.lbl4,
            this.txtfecha4,
            this.label20,
            this.txtComentario4,
            this.lbl5,
            this.lbl6,
            this.txtfecha6,
            this.label24,
            this.txtComentario6,
            this.lbl7,
            this.txtfecha7,
            this.label26,
            this.txtComentario7,
            this.lbl8,
            this.txtfecha8,
            this.label28,
            this.txtComentario8,
            this.lbl9,
            this.txtfecha9,
            this.label30,
            this.txtComentario9,
            this.lbl10,
            this.txtfecha10,
            this.label32,
            this.txtComentario10,
            this.textBox7,
            this.label15,
            this.shape3,
            this.shape4,
            this.subReportSucursales});
            this.detail.Height = 7.740501F;
            this.detail.Name = "detail";
            // 
            // lblEstado
            // 
            this.lblEstado.Height = 0.2839999F;
            this.lblEstado.HyperLink = null;
            this.lblEstado.Left = 0.107F;
            this.lblEstado.LineSpacing = 1F;
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Style = "color: Green; font-family: Arial; font-size: 18pt; text-align: center; vertical-a" +
                "lign: middle; ddo-font-vertical: none";
            this.lblEstado.Text = "";
            this.lblEstado.Top = 2.648F;
            this.lblEstado.Width = 8.155001F;
            // 
            // shape5
            // 
            this.shape5.Height = 0.565F;
            this.shape5.Left = 3.499F;
            this.shape5.Name = "shape5";
            this.shape5.RoundingRadius = 9.999999F;
            this.shape5.Top = 0.747F;
            this.shape5.Width = 2.78F;
            // 
            // shape1
            // 
            this.shape1.Height = 0.564F;
            this.shape1.Left = 0.052F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = 9.999999F;
            this.shape1.Top = 0.082F;
            this.shape1.Width = 3.427F;
            // 
            // label13
            // 
            this.label13.Height = 0.165F;
            this.label13.HyperLink = null;
            this.label13.Left = 0.147F;
            this.label13.Name = "label13";
            this.label13.Style = "background-color: White; font-family: Arial; font-size: 10pt; font-weight: bold" +
                "; text-align: left; vertical-align: top; ddo-char-set: 1";
            this.label13.Text = "Envía plataforma:";
            this.label13.Top = 0F;
            this.label13.Width = 0.5260001F;
            // 
            // label1
            // 
            this.label1.Height = 0.165F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.147F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; vert" +
                "ical-align: top; ddo-char-set: 1";
            this.label1.Text = "Empresa:";
            this.label1.Top = 0.228F;
            this.label1.Width = 0.7130001F;
            // 
            // label2
            // 
            this.label2.Height = 0.165F;
            this.label2.HyperLink = null;
            this.label2.Left = 0.147F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; vert" +
                "ical-align: top; ddo-char-set: 1";
            this.label2.Text = "Sucursal:";
            this.label2.Top = 0.413F;
            this.label2.Width = 0.713F;
            // 
            // shape2
            // 
            this.shape2.Height = 0.564F;
            this.shape2.Left = 0.052F;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = 9.999999F;
            this.shape2.Top = 0.748F;
            this.shape2.Width = 3.427F;
            // 
            // label3
            // 
            this.label3.Height = 0.165F;
            this.label3.HyperLink = null;
            this.label3.Left = 0.147F;
            this.label3.Name = "label3";
            this.label3.Style = "background-color: White; font-family: Arial; font-size: 10pt; font-weight: bold" +
                "; text-align: left; vertical-align: top; ddo-char-set: 1";
            this.label3.Text = "Recibe plataforma:";
            this.label3.Top = 0.666F;
            this.label3.Width = 0.5260001F;
            // 
            // label4
            // 
            this.label4.Height = 0.165F;
            this.label4.HyperLink = null;
            this.label4.Left = 0.147F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; vert" +
                "ical-align: top; ddo-char-set: 1";
            this.label4.Text = "Empresa:";
            this.label4.Top = 0.894F;
            this.label4.Width = 0.713F;
            // 
            // label5
            // 
            this.label5.Height = 0.165F;
            this.label5.HyperLink = null;
            this.label5.Left = 0.147F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; vert" +
                "ical-align: top; ddo-char-set: 1";
            this.label5.Text = "Sucursal:";
            this.label5.Top = 1.079F;
            this.label5.Width = 0.713F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "EmpresaOrigen.Nombre";
            this.textBox1.Height = 0.165F;
            this.textBox1.Left = 0.8800001F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.228F;
            this.textBox1.Width = 2.569F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "SucursalOrigen.Nombre";
            this.textBox2.Height = 0.165F;
            this.textBox2.Left = 0.8800001F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.413F;
            this.textBox2.Width = 2.569F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "EmpresaDestino.Nombre";
            this.textBox3.Height = 0.165F;
            this.textBox3.Left = 0.8800001F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0.8940001F;
            this.textBox3.Width = 2.569F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "SucursalDestino.Nombre";
            this.textBox4.Height = 0.1650001F;
            this.textBox4.Left = 0.8800001F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 1.079F;
            this.textBox4.Width = 2.569F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "FechaRegistro";
            this.textBox5.Height = 0.165F;
            this.textBox5.Left = 7.088F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0.063F;
            this.textBox5.Width = 1.184F;
            // 
            // label6
            // 
            this.label6.Height = 0.165F;
            this.label6.HyperLink = null;
            this.label6.Left = 6.355F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label6.Text = "Fecha:";
            this.label6.Top = 0.063F;
            this.label6.Width = 0.713F;
            // 
            // label7
            // 
            this.label7.Height = 0.165F;
            this.label7.HyperLink = null;
            this.label7.Left = 6.355F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label7.Text = "Folio:";
            this.label7.Top = 0.248F;
            this.label7.Width = 0.713F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Folio";
            this.textBox6.Height = 0.165F;
            this.textBox6.Left = 7.088F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0.248F;
            this.textBox6.Width = 1.184F;
            // 
            // label8
            // 
            this.label8.Height = 0.165F;
            this.label8.HyperLink = null;
            this.label8.Left = 6.355F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label8.Text = "Días transcurridos";
            this.label8.Top = 0.531F;
            this.label8.Width = 1.917F;
            // 
            // txtDiasTranscurridos
            // 
            this.txtDiasTranscurridos.Height = 0.5780001F;
            this.txtDiasTranscurridos.Left = 6.355F;
            this.txtDiasTranscurridos.Name = "txtDiasTranscurridos";
            this.txtDiasTranscurridos.OutputFormat = resources.GetString("txtDiasTranscurridos.OutputFormat");
            this.txtDiasTranscurridos.Style = "font-family: Arial; font-size: 40pt; font-weight: normal; text-align: center; v" +
                "ertical-align: middle; ddo-char-set: 1";
            this.txtDiasTranscurridos.Text = "0";
            this.txtDiasTranscurridos.Top = 0.716F;
            this.txtDiasTranscurridos.Width = 1.917F;
            // 
            // rptCompras
            // 
            this.rptCompras.CloseBorder = false;
            this.rptCompras.Height = 0.302F;
            this.rptCompras.Left = 0.107F;
            this.rptCompras.Name = "rptCompras";
            this.rptCompras.Report = null;
            this.rptCompras.ReportName = "Compras";
            this.rptCompras.Top = 1.645F;
            this.rptCompras.Width = 3F;
            // 
            // rptVentas
            // 
            this.rptVentas.CloseBorder = false;
            this.rptVentas.Height = 0.3020001F;
            this.rptVentas.Left = 4.93F;
            this.rptVentas.Name = "rptVentas";
            this.rptVentas.Report = null;
            this.rptVentas.ReportName = "Ventas";
            this.rptVentas.Top = 1.645F;
            this.rptVentas.Width = 3F;
            // 
            // label9
            // 
            this.label9.Height = 0.165F;
            this.label9.HyperLink = null;
            this.label9.Left = 0.107F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: left; verti" +
                "cal-align: top; ddo-char-set: 1";
            this.label9.Text = "COMPROBANTES DE COMPRAS";
            this.label9.Top = 1.46F;
            this.label9.Width = 3F;
            // 
            // label10
            // 
            this.label10.Height = 0.165F;
            this.label10.HyperLink = null;
            this.label10.Left = 4.929999F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: left; verti" +
                "cal-align: top; ddo-char-set: 1";
            this.label10.Text = "COMPROBANTES DE VENTAS";
            this.label10.Top = 1.46F;
            this.label10.Width = 3F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "Observaciones";
            this.textBox8.Height = 0.165F;
            this.textBox8.Left = 0.107F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; dd" +
                "o-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 2.172F;
            this.textBox8.Width = 8.165001F;
            // 
            // label11
            // 
            this.label11.Height = 0.165F;
            this.label11.HyperLink = null;
            this.label11.Left = 0.107F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: left; vert" +
                "ical-align: top; ddo-char-set: 1";
            this.label11.Text = "Observaciones";
            this.label11.Top = 1.977F;
            this.label11.Width = 8.165F;
            // 
            // label12
            // 
            this.label12.Height = 0.165F;
            this.label12.HyperLink = null;
            this.label12.Left = 0.107F;
            this.label12.Name = "label12";
            this.label12.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; ver" +
                "tical-align: top; ddo-char-set: 1";
            this.label12.Text = "Análisis del proceso de envío";
            this.label12.Top = 2.447F;
            this.label12.Width = 8.165F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.1169999F;
            this.line1.LineWeight = 3F;
            this.line1.Name = "line1";
            this.line1.Top = 2.632F;
            this.line1.Width = 8.155001F;
            this.line1.X1 = 8.272F;
            this.line1.X2 = 0.1169999F;
            this.line1.Y1 = 2.632F;
            this.line1.Y2 = 2.632F;
            // 
            // lbl1
            // 
            this.lbl1.Height = 0.165F;
            this.lbl1.HyperLink = null;
            this.lbl1.Left = 0.117F;
            this.lbl1.Name = "lbl1";
            this.lbl1.Style = "color: Blue; font-family: Arial; font-size: 10pt; font-weight: bold; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.lbl1.Text = "1";
            this.lbl1.Top = 2.955F;
            this.lbl1.Width = 8.165F;
            // 
            // txtfecha1
            // 
            this.txtfecha1.DataField = "FechaSalidaPuerto";
            this.txtfecha1.Height = 0.165F;
            this.txtfecha1.Left = 0.8570001F;
            this.txtfecha1.Name = "txtfecha1";
            this.txtfecha1.OutputFormat = resources.GetString("txtfecha1.OutputFormat");
            this.txtfecha1.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 1";
            this.txtfecha1.Text = null;
            this.txtfecha1.Top = 3.14F;
            this.txtfecha1.Width = 0.7360001F;
            // 
            // label14
            // 
            this.label14.Height = 0.165F;
            this.label14.HyperLink = null;
            this.label14.Left = 0.117F;
            this.label14.Name = "label14";
            this.label14.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label14.Text = "Fecha:";
            this.label14.Top = 3.14F;
            this.label14.Width = 0.72F;
            // 
            // txtComentario1
            // 
            this.txtComentario1.DataField = "Estado1";
            this.txtComentario1.Height = 0.165F;
            this.txtComentario1.Left = 1.613F;
            this.txtComentario1.Name = "txtComentario1";
            this.txtComentario1.OutputFormat = resources.GetString("txtComentario1.OutputFormat");
            this.txtComentario1.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; dd" +
                "o-char-set: 1";
            this.txtComentario1.Text = null;
            this.txtComentario1.Top = 3.14F;
            this.txtComentario1.Width = 6.669F;
            // 
            // lbl2
            // 
            this.lbl2.Height = 0.165F;
            this.lbl2.HyperLink = null;
            this.lbl2.Left = 0.117F;
            this.lbl2.Name = "lbl2";
            this.lbl2.Style = "color: Blue; font-family: Arial; font-size: 10pt; font-weight: bold; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.lbl2.Text = "2";
            this.lbl2.Top = 3.425F;
            this.lbl2.Width = 8.165F;
            // 
            // txtfecha2
            // 
            this.txtfecha2.DataField = "FechaRecepcionPuertoDestino";
            this.txtfecha2.Height = 0.165F;
            this.txtfecha2.Left = 0.8570001F;
            this.txtfecha2.Name = "txtfecha2";
            this.txtfecha2.OutputFormat = resources.GetString("txtfecha2.OutputFormat");
            this.txtfecha2.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 1";
            this.txtfecha2.Text = null;
            this.txtfecha2.Top = 3.613F;
            this.txtfecha2.Width = 0.736F;
            // 
            // label16
            // 
            this.label16.Height = 0.165F;
            this.label16.HyperLink = null;
            this.label16.Left = 0.117F;
            this.label16.Name = "label16";
            this.label16.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label16.Text = "Fecha:";
            this.label16.Top = 3.613F;
            this.label16.Width = 0.72F;
            // 
            // txtComentario2
            // 
            this.txtComentario2.DataField = "Estado2";
            this.txtComentario2.Height = 0.165F;
            this.txtComentario2.Left = 1.613F;
            this.txtComentario2.Name = "txtComentario2";
            this.txtComentario2.OutputFormat = resources.GetString("txtComentario2.OutputFormat");
            this.txtComentario2.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; dd" +
                "o-char-set: 1";
            this.txtComentario2.Text = null;
            this.txtComentario2.Top = 3.613F;
            this.txtComentario2.Width = 6.669F;
            // 
            // lbl3
            // 
            this.lbl3.Height = 0.165F;
            this.lbl3.HyperLink = null;
            this.lbl3.Left = 0.117F;
            this.lbl3.Name = "lbl3";
            this.lbl3.Style = "color: Blue; font-family: Arial; font-size: 10pt; font-weight: bold; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.lbl3.Text = "3";
            this.lbl3.Top = 3.908F;
            this.lbl3.Width = 8.165F;
            // 
            // txtfecha3
            // 
            this.txtfecha3.DataField = "FechaSucursalDestinoVaAlPuerto";
            this.txtfecha3.Height = 0.165F;
            this.txtfecha3.Left = 0.8570001F;
            this.txtfecha3.Name = "txtfecha3";
            this.txtfecha3.OutputFormat = resources.GetString("txtfecha3.OutputFormat");
            this.txtfecha3.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 1";
            this.txtfecha3.Text = null;
            this.txtfecha3.Top = 4.195999F;
            this.txtfecha3.Width = 0.736F;
            // 
            // label18
            // 
            this.label18.Height = 0.165F;
            this.label18.HyperLink = null;
            this.label18.Left = 0.1170001F;
            this.label18.Name = "label18";
            this.label18.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label18.Text = "Fecha:";
            this.label18.Top = 4.195999F;
            this.label18.Width = 0.72F;
            // 
            // txtComentario3
            // 
            this.txtComentario3.DataField = "Estado3";
            this.txtComentario3.Height = 0.165F;
            this.txtComentario3.Left = 1.613F;
            this.txtComentario3.Name = "txtComentario3";
            this.txtComentario3.OutputFormat = resources.GetString("txtComentario3.OutputFormat");
            this.txtComentario3.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; dd" +
                "o-char-set: 1";
            this.txtComentario3.Text = null;
            this.txtComentario3.Top = 4.195999F;
            this.txtComentario3.Width = 6.669F;
            // 
            // lbl4
            // 
            this.lbl4.Height = 0.165F;
            this.lbl4.HyperLink = null;
            this.lbl4.Left = 0.117F;
            this.lbl4.Name = "lbl4";
            this.lbl4.Style = "color: Blue; font-family: Arial; font-size: 10pt; font-weight: bold; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.lbl4.Text = "4";
            this.lbl4.Top = 4.481F;
            this.lbl4.Width = 8.165F;
            // 
            // txtfecha4
            // 
            this.txtfecha4.DataField = "FechaSucursalDestinoReparteMercancia";
            this.txtfecha4.Height = 0.165F;
            this.txtfecha4.Left = 0.8570001F;
            this.txtfecha4.Name = "txtfecha4";
            this.txtfecha4.OutputFormat = resources.GetString("txtfecha4.OutputFormat");
            this.txtfecha4.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 1";
            this.txtfecha4.Text = null;
            this.txtfecha4.Top = 4.669003F;
            this.txtfecha4.Width = 0.736F;
            // 
            // label20
            // 
            this.label20.Height = 0.165F;
            this.label20.HyperLink = null;
            this.label20.Left = 0.117F;
            this.label20.Name = "label20";
            this.label20.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label20.Text = "Fecha:";
            this.label20.Top = 4.669003F;
            this.label20.Width = 0.72F;
            // 
            // txtComentario4
            // 
            this.txtComentario4.DataField = "Estado4";
            this.txtComentario4.Height = 0.165F;
            this.txtComentario4.Left = 1.613F;
            this.txtComentario4.Name = "txtComentario4";
            this.txtComentario4.OutputFormat = resources.GetString("txtComentario4.OutputFormat");
            this.txtComentario4.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; dd" +
                "o-char-set: 1";
            this.txtComentario4.Text = null;
            this.txtComentario4.Top = 4.669003F;
            this.txtComentario4.Width = 6.669F;
            // 
            // lbl5
            // 
            this.lbl5.Height = 0.165F;
            this.lbl5.HyperLink = null;
            this.lbl5.Left = 0.117F;
            this.lbl5.Name = "lbl5";
            this.lbl5.Style = "color: Blue; font-family: Arial; font-size: 10pt; font-weight: bold; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.lbl5.Text = "5";
            this.lbl5.Top = 4.964F;
            this.lbl5.Width = 8.165F;
            // 
            // lbl6
            // 
            this.lbl6.Height = 0.165F;
            this.lbl6.HyperLink = null;
            this.lbl6.Left = 0.117F;
            this.lbl6.Name = "lbl6";
            this.lbl6.Style = "color: Blue; font-family: Arial; font-size: 10pt; font-weight: bold; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.lbl6.Text = "6";
            this.lbl6.Top = 5.436999F;
            this.lbl6.Width = 8.165F;
            // 
            // txtfecha6
            // 
            this.txtfecha6.DataField = "FechaSucursalDestinEnviaPlataformaAlPuerto";
            this.txtfecha6.Height = 0.165F;
            this.txtfecha6.Left = 0.857F;
            this.txtfecha6.Name = "txtfecha6";
            this.txtfecha6.OutputFormat = resources.GetString("txtfecha6.OutputFormat");
            this.txtfecha6.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 1";
            this.txtfecha6.Text = null;
            this.txtfecha6.Top = 5.625001F;
            this.txtfecha6.Width = 0.736F;
            // 
            // label24
            // 
            this.label24.Height = 0.165F;
            this.label24.HyperLink = null;
            this.label24.Left = 0.117F;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label24.Text = "Fecha:";
            this.label24.Top = 5.625001F;
            this.label24.Width = 0.72F;
            // 
            // txtComentario6
            // 
            this.txtComentario6.DataField = "Estado6";
            this.txtComentario6.Height = 0.165F;
            this.txtComentario6.Left = 1.613F;
            this.txtComentario6.Name = "txtComentario6";
            this.txtComentario6.OutputFormat = resources.GetString("txtComentario6.OutputFormat");
            this.txtComentario6.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; dd" +
                "o-char-set: 1";
            this.txtComentario6.Text = null;
            this.txtComentario6.Top = 5.625001F;
            this.txtComentario6.Width = 6.669F;
            // 
            // lbl7
            // 
            this.lbl7.Height = 0.165F;
            this.lbl7.HyperLink = null;
            this.lbl7.Left = 0.117F;
            this.lbl7.Name = "lbl7";
            this.lbl7.Style = "color: Blue; font-family: Arial; font-size: 10pt; font-weight: bold; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.lbl7.Text = "7";
            this.lbl7.Top = 5.91F;
            this.lbl7.Width = 8.165F;
            // 
            // txtfecha7
            // 
            this.txtfecha7.DataField = "FechaPlataformaLlegaPuertoParaRegresar";
            this.txtfecha7.Height = 0.165F;
            this.txtfecha7.Left = 0.857F;
            this.txtfecha7.Name = "txtfecha7";
            this.txtfecha7.OutputFormat = resources.GetString("txtfecha7.OutputFormat");
            this.txtfecha7.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 1";
            this.txtfecha7.Text = null;
            this.txtfecha7.Top = 6.098001F;
            this.txtfecha7.Width = 0.736F;
            // 
            // label26
            // 
            this.label26.Height = 0.165F;
            this.label26.HyperLink = null;
            this.label26.Left = 0.117F;
            this.label26.Name = "label26";
            this.label26.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label26.Text = "Fecha:";
            this.label26.Top = 6.098001F;
            this.label26.Width = 0.72F;
            // 
            // txtComentario7
            // 
            this.txtComentario7.DataField = "Estado7";
            this.txtComentario7.Height = 0.165F;
            this.txtComentario7.Left = 1.613F;
            this.txtComentario7.Name = "txtComentario7";
            this.txtComentario7.OutputFormat = resources.GetString("txtComentario7.OutputFormat");
            this.txtComentario7.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; dd" +
                "o-char-set: 1";
            this.txtComentario7.Text = null;
            this.txtComentario7.Top = 6.098001F;
            this.txtComentario7.Width = 6.669F;
            // 
            // lbl8
            // 
            this.lbl8.Height = 0.165F;
            this.lbl8.HyperLink = null;
            this.lbl8.Left = 0.117F;
            this.lbl8.Name = "lbl8";
            this.lbl8.Style = "color: Blue; font-family: Arial; font-size: 10pt; font-weight: bold; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.lbl8.Text = "8";
            this.lbl8.Top = 6.382999F;
            this.lbl8.Width = 8.165F;
            // 
            // txtfecha8
            // 
            this.txtfecha8.DataField = "FechaSucursalDestinoRegresaPlataformaAlPuertoOrigen";
            this.txtfecha8.Height = 0.165F;
            this.txtfecha8.Left = 0.857F;
            this.txtfecha8.Name = "txtfecha8";
            this.txtfecha8.OutputFormat = resources.GetString("txtfecha8.OutputFormat");
            this.txtfecha8.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 1";
            this.txtfecha8.Text = null;
            this.txtfecha8.Top = 6.571F;
            this.txtfecha8.Width = 0.736F;
            // 
            // label28
            // 
            this.label28.Height = 0.165F;
            this.label28.HyperLink = null;
            this.label28.Left = 0.117F;
            this.label28.Name = "label28";
            this.label28.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label28.Text = "Fecha:";
            this.label28.Top = 6.571F;
            this.label28.Width = 0.72F;
            // 
            // txtComentario8
            // 
            this.txtComentario8.DataField = "Estado8";
            this.txtComentario8.Height = 0.165F;
            this.txtComentario8.Left = 1.613F;
            this.txtComentario8.Name = "txtComentario8";
            this.txtComentario8.OutputFormat = resources.GetString("txtComentario8.OutputFormat");
            this.txtComentario8.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; dd" +
                "o-char-set: 1";
            this.txtComentario8.Text = null;
            this.txtComentario8.Top = 6.571F;
            this.txtComentario8.Width = 6.669F;
            // 
            // lbl9
            // 
            this.lbl9.Height = 0.165F;
            this.lbl9.HyperLink = null;
            this.lbl9.Left = 0.117F;
            this.lbl9.Name = "lbl9";
            this.lbl9.Style = "color: Blue; font-family: Arial; font-size: 10pt; font-weight: bold; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.lbl9.Text = "9";
            this.lbl9.Top = 6.865999F;
            this.lbl9.Width = 8.165F;
            // 
            // txtfecha9
            // 
            this.txtfecha9.DataField = "FechaPuertoRegresaPlataforma";
            this.txtfecha9.Height = 0.165F;
            this.txtfecha9.Left = 0.857F;
            this.txtfecha9.Name = "txtfecha9";
            this.txtfecha9.OutputFormat = resources.GetString("txtfecha9.OutputFormat");
            this.txtfecha9.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 1";
            this.txtfecha9.Text = null;
            this.txtfecha9.Top = 7.054002F;
            this.txtfecha9.Width = 0.736F;
            // 
            // label30
            // 
            this.label30.Height = 0.165F;
            this.label30.HyperLink = null;
            this.label30.Left = 0.117F;
            this.label30.Name = "label30";
            this.label30.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label30.Text = "Fecha:";
            this.label30.Top = 7.054002F;
            this.label30.Width = 0.72F;
            // 
            // txtComentario9
            // 
            this.txtComentario9.DataField = "Estado9";
            this.txtComentario9.Height = 0.165F;
            this.txtComentario9.Left = 1.613F;
            this.txtComentario9.Name = "txtComentario9";
            this.txtComentario9.OutputFormat = resources.GetString("txtComentario9.OutputFormat");
            this.txtComentario9.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; dd" +
                "o-char-set: 1";
            this.txtComentario9.Text = null;
            this.txtComentario9.Top = 7.054002F;
            this.txtComentario9.Width = 6.669F;
            // 
            // lbl10
            // 
            this.lbl10.Height = 0.165F;
            this.lbl10.HyperLink = null;
            this.lbl10.Left = 0.117F;
            this.lbl10.Name = "lbl10";
            this.lbl10.Style = "color: Blue; font-family: Arial; font-size: 10pt; font-weight: bold; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.lbl10.Text = "10";
            this.lbl10.Top = 7.358999F;
            this.lbl10.Width = 8.165F;
            // 
            // txtfecha10
            // 
            this.txtfecha10.DataField = "FechaPlataformaLlegaDeRegreso";
            this.txtfecha10.Height = 0.165F;
            this.txtfecha10.Left = 0.857F;
            this.txtfecha10.Name = "txtfecha10";
            this.txtfecha10.OutputFormat = resources.GetString("txtfecha10.OutputFormat");
            this.txtfecha10.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 1";
            this.txtfecha10.Text = null;
            this.txtfecha10.Top = 7.547002F;
            this.txtfecha10.Width = 0.736F;
            // 
            // label32
            // 
            this.label32.Height = 0.165F;
            this.label32.HyperLink = null;
            this.label32.Left = 0.117F;
            this.label32.Name = "label32";
            this.label32.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: right; ve" +
                "rtical-align: top; ddo-char-set: 1";
            this.label32.Text = "Fecha:";
            this.label32.Top = 7.547002F;
            this.label32.Width = 0.72F;
            // 
            // txtComentario10
            // 
            this.txtComentario10.DataField = "Estado10";
            this.txtComentario10.Height = 0.165F;
            this.txtComentario10.Left = 1.613F;
            this.txtComentario10.Name = "txtComentario10";
            this.txtComentario10.OutputFormat = resources.GetString("txtComentario10.OutputFormat");
            this.txtComentario10.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: left; dd" +
                "o-char-set: 1";
            this.txtComentario10.Text = null;
            this.txtComentario10.Top = 7.547002F;
            this.txtComentario10.Width = 6.669F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "Plataforma.Nombre";
            this.textBox7.Height = 0.165F;
            this.textBox7.Left = 3.555F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.8940001F;
            this.textBox7.Width = 2.669F;
            // 
            // label15
            // 
            this.label15.Height = 0.165F;
            this.label15.HyperLink = null;
            this.label15.Left = 4.293F;
            this.label15.Name = "label15";
            this.label15.Style = "background-color: White; font-family: Arial; font-size: 10pt; font-weight: bold" +
                "; text-align: center; vertical-align: top; ddo-char-set: 1";
            this.label15.Text = "PLATAFORMA";
            this.label15.Top = 0.666F;
            this.label15.Width = 1.142F;
            // 
            // shape3
            // 
            this.shape3.Height = 0.424F;
            this.shape3.Left = 6.312F;
            this.shape3.Name = "shape3";
            this.shape3.RoundingRadius = 9.999999F;
            this.shape3.Top = 0.02F;
            this.shape3.Width = 1.99F;
            // 
            // shape4
            // 
            this.shape4.Height = 0.8540001F;
            this.shape4.Left = 6.312F;
            this.shape4.Name = "shape4";
            this.shape4.RoundingRadius = 9.999999F;
            this.shape4.Top = 0.47F;
            this.shape4.Width = 1.99F;
            // 
            // subReportSucursales
            // 
            this.subReportSucursales.CloseBorder = false;
            this.subReportSucursales.Height = 0.05900002F;
            this.subReportSucursales.Left = 0.117F;
            this.subReportSucursales.Name = "subReportSucursales";
            this.subReportSucursales.Report = null;
            this.subReportSucursales.ReportName = "subReportSucursales";
            this.subReportSucursales.Top = 5.148F;
            this.subReportSucursales.Width = 8.165001F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Height = 0F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // rptEnvioPlataforma
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.334585F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: no" +
                        "rmal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
                        "yle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.DataInitialize += new System.EventHandler(this.rptEnvioPlataforma_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.lblEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasTranscurridos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentario10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        /// <summary>
        /// Runs once data binding starts, wired near the end of InitializeComponent. If neither
        /// date below has a value, the designer defaults stay: "0" elapsed days and an empty
        /// status.
        /// </summary>
        private void rptEnvioPlataforma_DataInitialize(object sender, EventArgs e)
        {
            // Requires DataSource to be an IList of EnvioPlataforma with at least one item. Only
            // the first item is used. An empty list gives null here, and the next line then
            // throws.
            SuperADMINISTRADOR.Core.EnvioPlataforma env = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.EnvioPlataforma>)this.DataSource).FirstOrDefault();
            // Purchase vouchers go in the left subreport.
            subRptComprasPlataforma cp = new subRptComprasPlataforma();
            cp.DataSource = env.DetalleCompras;
            rptCompras.Report = cp;

            // Sale vouchers use the same subreport type as purchases, fed from the other list.
            subRptComprasPlataforma vp = new subRptComprasPlataforma();
            vp.DataSource = env.DetalleVentas;
            rptVentas.Report = vp;

            // Lists the goods handed out to branches, placed under the step 5 heading.
            subRptEnvioPlataformaSucursales sbs = new subRptEnvioPlataformaSucursales();
            sbs.DataSource = env.MercanciaRepartidaSucursales;
            subReportSucursales.Report = sbs;

            if (env.FechaSalidaPuerto.HasValue)
            {
                // Counts days from departure to today. Today is midnight and Days truncates, so a
                // departure on the 1st at 15:00 read on the 11th gives 9.
                this.txtDiasTranscurridos.Text = (System.DateTime.Today - env.FechaSalidaPuerto.Value).Days.ToString("");
                this.lblEstado.Text = "EN TRANSCURSO";
                this.lblEstado.ForeColor = System.Drawing.Color.Gray;
            }

            // Checked after the in-transit block, so a completed shipment replaces both its day
            // count and its status.
            if (env.FechaPlataformaLlegaDeRegreso.HasValue)
            {
                // Requires FechaSalidaPuerto to have a value, since Value throws otherwise.
                // Departure is cut to its date, so departure on the 1st and return on the 25th at
                // 00:00 gives 24.
                this.txtDiasTranscurridos.Text = (env.FechaPlataformaLlegaDeRegreso.Value - new System.DateTime(env.FechaSalidaPuerto.Value.Year, env.FechaSalidaPuerto.Value.Month, env.FechaSalidaPuerto.Value.Day)).Days.ToString("");

                // Total allowed round trip is the sum of the nine configured stage durations, for
                // example 2+3+2+2+3+2+2+2+2 = 20.
                int totalDiasTiempo = _config.NDiasDevolverPlataforma + _config.NDiasPlataformaLlegaAlOrigen + _config.NDiasPlataformaLLegaAlPuertoParaRegresar + _config.NDiasPlataformaLlegaCiudadDelPuerto + _config.NDiasPuertoDestino + _config.NDiasPuertoRegresaPlataformaAlOrigen + _config.NDiasSucursalDestinoRecibeMercancia + _config.NDiasSucursalEnviaASucursales + _config.NDiasSucursalVaAlPuerto;
                // This uses the full departure time, not the date-only value above. With a 20-day
                // total, 24 days is late (red), and exactly 20 still counts as on time (green).
                if ((env.FechaPlataformaLlegaDeRegreso.Value - env.FechaSalidaPuerto.Value).Days > totalDiasTiempo)
                {
                    this.lblEstado.Text = "COMPLETADO CON RETRASO";
                    this.lblEstado.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.lblEstado.Text = "COMPLETADO SIN RETRASO";
                    this.lblEstado.ForeColor = System.Drawing.Color.Green;
                }
            }
        }

    }
}
