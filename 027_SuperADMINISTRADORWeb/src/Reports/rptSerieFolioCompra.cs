/*
 * Builds an ActiveReports layout that lists one row per record, showing comprobante, serie and
 * esquema keys and names, optionally grouped by EmpresaClave and then SucursalClave. The
 * constructor splits a pipe-separated parameter string; its second part picks between the grouped
 * layout and a flat one. The DataInitialize handler reads the first part and can drop grouping
 * altogether. Group footers count distinct Id values for each branch and company, and
 * footerEncabezados gives an overall count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptSerieFolioCompra.
    /// </summary>
    public class rptSerieFolioCompra : ActiveReport
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// Column-heading band placed outside the company and branch groups and set to repeat on
        /// every page; its footer holds the overall distinct count.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private DataDynamics.ActiveReports.TextBox lblEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEncabezados;
        private DataDynamics.ActiveReports.TextBox lblSucursal;
        private DataDynamics.ActiveReports.TextBox lblDocumento;
        private DataDynamics.ActiveReports.TextBox txtArtClave;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        /// <summary>
        /// Breaks on SucursalClave inside groupEmpresa, which breaks on EmpresaClave, so branch
        /// subtotals reset within each company.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter footerSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEmpresa;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox391;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox txtComprobantesSuc;
        private DataDynamics.ActiveReports.TextBox textBox429;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox txtComprobantesEmp;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox txtComprobantesGen;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.Label label35;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label2;

        String dateFieldgrupos = string.Empty;
        bool EmpresaVisible = false;
        int _i = 0;
        int contador = 0;
        /// <summary>
        /// Set only by the string constructor: element 1 is read there and element 0 in the
        /// DataInitialize handler.
        /// </summary>
        string[] _parametros;

        public rptSerieFolioCompra(string extraParametros)
        {
            InitializeComponent();
            // The input needs at least two parts, or index 1 throws IndexOutOfRangeException; for
            // example, "ninguno|0" gives {"ninguno","0"}.
            _parametros = extraParametros.Split('|');
            // For "1", the group headers carry the company and branch keys, so the per-row copies
            // in textBox3 and textBox4 are hidden to avoid repeating them.
            if (_parametros[1] == "1")
            {
                groupEmpresa.Visible = true;
                groupSucursal.Visible = true;
                footerSucursal.Visible = true;
                footerEmpresa.Visible = true;
               
                textBox3.Visible = false;
                textBox4.Visible = false;              
            }
            else
            {
                // Any value other than "1" removes the group bands, so each detail row shows its
                // own EmpresaClave and SucursalClave instead.
                groupEmpresa.Visible = false;
                groupSucursal.Visible = false;
                footerSucursal.Visible = false;
                footerEmpresa.Visible = false;
             
                textBox3.Visible = true;
                textBox4.Visible = true;
        
            }           
        }

        /// <summary>
        /// Runs only the designer setup, leaving _parametros null, while the DataInitialize handler
        /// indexes it; running the report depends on the string constructor.
        /// </summary>
        public rptSerieFolioCompra()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// When the first part is "ninguno", both group headers are hidden and their DataField
        /// cleared, so no breaks occur; footers keep the visibility the constructor gave them, so
        /// "ninguno|1" still leaves footerSucursal and footerEmpresa visible.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
        {
            switch (_parametros[0])
            {
                case "ninguno":
                    this.groupEmpresa.Visible = false;
                    this.groupEmpresa.DataField = "";
                    this.groupSucursal.Visible = false;
                    this.groupSucursal.DataField = "";
                    
                    break;

                default:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void detail_Format(object sender, EventArgs e)
        {
       
        }

        private void rptVerificadorDocumentosVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
    
        }

        private void footerSucursal_Format(object sender, EventArgs e)
        {
           
        }

        private void footerEmpresa_Format(object sender, EventArgs e)
        {
           
        }

        private void footerEncabezados_Format(object sender, EventArgs e)
        {
        
        }

        private void rptSolicitudCompra_ReportStart(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Sections are added outermost first (heading band, company, branch, detail, then footers
        /// in reverse), and that order sets the nesting. Each count box uses DCount with
        /// DistinctField Id, so rows sharing an Id are counted once, and SummaryGroup ties each
        /// subtotal to the group whose break resets it.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSerieFolioCompra));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtArtClave = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox82 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
            this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.lblSucursal = new DataDynamics.ActiveReports.TextBox();
            this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.footerEncabezados = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox98 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesGen = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.footerSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox391 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox93 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.footerEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox429 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox95 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesEmp = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.label35 = new DataDynamics.ActiveReports.Label();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox391)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox429)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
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
            this.txtArtClave,
            this.textBox9,
            this.textBox6,
            this.textBox82,
            this.textBox3,
            this.textBox4,
            this.textBox1,
            this.textBox7,
            this.textBox10});
            this.detail.Height = 0.15F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtArtClave
            // 
            this.txtArtClave.CanShrink = true;
            this.txtArtClave.DataField = "ComprobanteClave";
            this.txtArtClave.Height = 0.125F;
            this.txtArtClave.Left = 0.541F;
            this.txtArtClave.Name = "txtArtClave";
            this.txtArtClave.OutputFormat = resources.GetString("txtArtClave.OutputFormat");
            this.txtArtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; vertical-align: middle; ddo-char-set: 1";
            this.txtArtClave.Text = "12";
            this.txtArtClave.Top = 0F;
            this.txtArtClave.Width = 0.24F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = ".";
            this.textBox9.Height = 0.125F;
            this.textBox9.Left = 8.374001F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.08300035F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "SerieNombre";
            this.textBox6.Height = 0.125F;
            this.textBox6.Left = 2.994F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox6.Text = "123456789012345678";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 2.255F;
            // 
            // textBox82
            // 
            this.textBox82.CanShrink = true;
            this.textBox82.DataField = "SerieClave";
            this.textBox82.Height = 0.125F;
            this.textBox82.Left = 2.258F;
            this.textBox82.Name = "textBox82";
            this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
            this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox82.Text = "1234";
            this.textBox82.Top = 0F;
            this.textBox82.Width = 0.696F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.01041666F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEncabezados
            // 
            this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.lblSucursal,
            this.lblDocumento,
            this.textBox2,
            this.textBox5});
            this.groupEncabezados.Height = 0.1654167F;
            this.groupEncabezados.Name = "groupEncabezados";
            this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.CanShrink = true;
            this.lblEmpresa.Height = 0.14F;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblEmpresa.Text = "Emp";
            this.lblEmpresa.Top = 0F;
            this.lblEmpresa.Width = 0.26F;
            // 
            // lblSucursal
            // 
            this.lblSucursal.CanShrink = true;
            this.lblSucursal.Height = 0.14F;
            this.lblSucursal.Left = 0.288F;
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblSucursal.Text = "Suc";
            this.lblSucursal.Top = 0F;
            this.lblSucursal.Width = 0.22F;
            // 
            // lblDocumento
            // 
            this.lblDocumento.CanShrink = true;
            this.lblDocumento.Height = 0.14F;
            this.lblDocumento.Left = 0.541F;
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblDocumento.Text = "TCo";
            this.lblDocumento.Top = 0F;
            this.lblDocumento.Width = 0.24F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 2.258F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Serie";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.696F;
            // 
            // footerEncabezados
            // 
            this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox98,
            this.txtComprobantesGen,
            this.textBox16,
            this.label2});
            this.footerEncabezados.Height = 0.2858333F;
            this.footerEncabezados.Name = "footerEncabezados";
            this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.802F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox8.Text = "Total General.";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.9800001F;
            // 
            // textBox98
            // 
            this.textBox98.CanShrink = true;
            this.textBox98.Height = 0.14F;
            this.textBox98.Left = 1.931F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox98.Text = "Reg.:";
            this.textBox98.Top = 0F;
            this.textBox98.Width = 0.4450002F;
            // 
            // txtComprobantesGen
            // 
            this.txtComprobantesGen.CanShrink = true;
            this.txtComprobantesGen.DataField = "Id";
            this.txtComprobantesGen.DistinctField = "Id";
            this.txtComprobantesGen.Height = 0.14F;
            this.txtComprobantesGen.Left = 2.404F;
            this.txtComprobantesGen.Name = "txtComprobantesGen";
            this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
            this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesGen.Text = null;
            this.txtComprobantesGen.Top = 0F;
            this.txtComprobantesGen.Width = 0.3230001F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = ".";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 8.374001F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.08300035F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.12F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox54.Text = "123";
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.26F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.288F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderSucursal.Text = "123";
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.22F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "SucursalNombre";
            this.textBox41.Height = 0.12F;
            this.textBox41.Left = 0.8100001F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 7.423001F;
            // 
            // footerSucursal
            // 
            this.footerSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox391,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc,
            this.textBox14,
            this.label35});
            this.footerSucursal.Height = 0.2754167F;
            this.footerSucursal.Name = "footerSucursal";
            this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
            // 
            // textBox391
            // 
            this.textBox391.CanShrink = true;
            this.textBox391.Height = 0.14F;
            this.textBox391.Left = 0.802F;
            this.textBox391.Name = "textBox391";
            this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox391.Text = "Total Sucursal.";
            this.textBox391.Top = 0F;
            this.textBox391.Width = 0.9800001F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.DataField = "Sucursal.Clave";
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 0.278F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox49.Text = "123";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.22F;
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.DataField = "Empresa.Clave";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 0F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox50.Text = "123";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.26F;
            // 
            // textBox93
            // 
            this.textBox93.CanShrink = true;
            this.textBox93.Height = 0.14F;
            this.textBox93.Left = 1.931F;
            this.textBox93.Name = "textBox93";
            this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox93.Text = "Reg.:";
            this.textBox93.Top = 0F;
            this.textBox93.Width = 0.4450002F;
            // 
            // txtComprobantesSuc
            // 
            this.txtComprobantesSuc.CanShrink = true;
            this.txtComprobantesSuc.DataField = "Id";
            this.txtComprobantesSuc.DistinctField = "Id";
            this.txtComprobantesSuc.Height = 0.14F;
            this.txtComprobantesSuc.Left = 2.404F;
            this.txtComprobantesSuc.Name = "txtComprobantesSuc";
            this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
            this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesSuc.Text = null;
            this.txtComprobantesSuc.Top = 0F;
            this.txtComprobantesSuc.Width = 0.3230001F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = ".";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 8.374001F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.08300035F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.12F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.26F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "EmpresaNombre";
            this.textBox40.Height = 0.12F;
            this.textBox40.Left = 0.8100001F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 7.419F;
            // 
            // footerEmpresa
            // 
            this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.textBox15,
            this.label1});
            this.footerEmpresa.Height = 0.2545833F;
            this.footerEmpresa.Name = "footerEmpresa";
            this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
            // 
            // textBox429
            // 
            this.textBox429.CanShrink = true;
            this.textBox429.Height = 0.14F;
            this.textBox429.Left = 0.802F;
            this.textBox429.Name = "textBox429";
            this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox429.Text = "Total Empresa.";
            this.textBox429.Top = 0F;
            this.textBox429.Width = 0.9800001F;
            // 
            // textBox71
            // 
            this.textBox71.CanShrink = true;
            this.textBox71.DataField = "Empresa.Clave";
            this.textBox71.Height = 0.14F;
            this.textBox71.Left = 0F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox71.Text = "123";
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.26F;
            // 
            // textBox95
            // 
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.14F;
            this.textBox95.Left = 1.931F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox95.Text = "Reg.:";
            this.textBox95.Top = 0F;
            this.textBox95.Width = 0.4450002F;
            // 
            // txtComprobantesEmp
            // 
            this.txtComprobantesEmp.CanShrink = true;
            this.txtComprobantesEmp.DataField = "Id";
            this.txtComprobantesEmp.DistinctField = "Id";
            this.txtComprobantesEmp.Height = 0.14F;
            this.txtComprobantesEmp.Left = 2.404F;
            this.txtComprobantesEmp.Name = "txtComprobantesEmp";
            this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
            this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesEmp.Text = null;
            this.txtComprobantesEmp.Top = 0F;
            this.txtComprobantesEmp.Width = 0.3230001F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = ".";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 8.374001F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.08300035F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Height = 0F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 0.02083333F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // textBox3
            // 
            this.textBox3.DataField = "SucursalClave";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 0.288F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox3.Text = "123";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.22F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "EmpresaClave";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox4.Text = "123";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.26F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "ComprobanteNombre";
            this.textBox1.Height = 0.125F;
            this.textBox1.Left = 0.8100001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox1.Text = "123456789012345678";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.425F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 5.269F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Esquema";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.696F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "EsquemaClave";
            this.textBox7.Height = 0.125F;
            this.textBox7.Left = 5.269001F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox7.Text = "1234";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.696F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "EsquemaNombre";
            this.textBox10.Height = 0.125F;
            this.textBox10.Left = 6.005F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox10.Text = "123456789012345678";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 2.255F;
            // 
            // label35
            // 
            this.label35.Height = 0.1F;
            this.label35.HyperLink = null;
            this.label35.Left = 0F;
            this.label35.Name = "label35";
            this.label35.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label35.Text = "";
            this.label35.Top = 0.15F;
            this.label35.Width = 10.2F;
            // 
            // label1
            // 
            this.label1.Height = 0.1F;
            this.label1.HyperLink = null;
            this.label1.Left = 0F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label1.Text = "";
            this.label1.Top = 0.15F;
            this.label1.Width = 10.2F;
            // 
            // label2
            // 
            this.label2.Height = 0.1F;
            this.label2.HyperLink = null;
            this.label2.Left = 0F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label2.Text = "";
            this.label2.Top = 0.15F;
            this.label2.Width = 10.2F;
            // 
            // rptSerieFolioCompra
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.490833F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupEncabezados);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.footerSucursal);
            this.Sections.Add(this.footerEmpresa);
            this.Sections.Add(this.footerEncabezados);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
            this.ReportStart += new System.EventHandler(this.rptSolicitudCompra_ReportStart);
            this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
