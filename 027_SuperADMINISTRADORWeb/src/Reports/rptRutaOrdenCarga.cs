/*
 * Defines an ActiveReports layout that lists records grouped by vehicle, with each detail row
 * showing serie/folio, issue date, a composed address, distance and duration. All values come from
 * `DataField` bindings and designer-set summaries, because every event handler body is empty. The
 * layout nests an outer label group, hidden company and branch groups, and a vehicle group around
 * the detail rows. Groups break when their key field changes value, so the bound rows must arrive
 * ordered by `EmpresaClave`, `SucursalClave` and `VehiculoClave`, or the same key prints in
 * several blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Drawing.Printing;
using System.Data;
using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The layout is built entirely in `InitializeComponent`; the fields below are its sections and
    /// controls.
    /// </summary>
    public class rptRutaOrdenCarga : DataDynamics.ActiveReports.ActiveReport
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// This header prints the two rows of underlined column captions. Its footer counts `Folio`
        /// values and draws two signature lines.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private int i = 0;
        private DataDynamics.ActiveReports.TextBox lblTotalGeneral;

        /// <summary>
        /// Breaks on `SucursalClave` but is created with `Visible = false`, so it only scopes the
        /// branch-level count.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox textBox2;

        private DataDynamics.ActiveReports.TextBox textBox3;
        /// <summary>
        /// Breaks on `EmpresaClave` and is hidden, like the branch group it encloses.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;

        private DataDynamics.ActiveReports.TextBox txtClaveEmpSuc;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtClaveSuc;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox66;
        private DataDynamics.ActiveReports.TextBox txtAbono;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox36;
                private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox88;
        private DataDynamics.ActiveReports.TextBox textBox56;
        /// <summary>
        /// Bound to `SucursalClave` but styled with a transparent colour, so it takes space without
        /// showing text.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalClaveSucursal;
        private DataDynamics.ActiveReports.TextBox textBox55;
        /// <summary>
        /// Holds a subtotal of `Abono` but is itself hidden.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalSucursalCabecera;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox59;
        /// <summary>
        /// Despite its name, this group breaks on `VehiculoClave`. It prints vehicle, driver,
        /// helper and user once per vehicle, above that vehicle's detail rows.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupSerieFolioRemision;
        /// <summary>
        /// Zero height, so closing a vehicle group adds no space.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox85;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox textBox73;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private int totalRegistros;
        
       
        /// <summary>
        /// `InitializeComponent` must run here so the sections and bindings exist before the report
        /// is given data.
        /// </summary>
        public rptRutaOrdenCarga(string extraParams)
        {
            
            InitializeComponent();
        }

        /// <summary>
        /// Empty, so each row's fields reach the controls unchanged from the data source.
        /// </summary>
        private void rptMovimientosPagos_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs) 
        {
        }

        private void groupEmpresa_Format(object sender, System.EventArgs e)
        {
        }

        private void groupFooterEtiquetas_Format(object sender, System.EventArgs e)
        {
            
        }

        private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
        {
            
       

        }


        private void groupFooterSucursal_Format(object sender, System.EventArgs e)
        {

           
        }

        private void groupFooterUsuarioElabora_Format(object sender, System.EventArgs e)
        {
         
            
        }

        private void groupFooterVendedor_Format(object sender, System.EventArgs e)
        {
          
        }

        private void groupFooterCliente_Format(object sender, System.EventArgs e)
        {
           
        }

        private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e)
        {
        }

        private void groupVehiculo_Format(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Empty; the detail row's address is built by the expression binding on `textBox88`
        /// instead.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
           
        }

        /// <summary>
        /// The `disposing` branch releases nothing of its own; `base.Dispose` frees what the
        /// `ActiveReport` holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        /// <summary>
        /// The order of the `Sections.Add` calls sets the nesting: labels outermost, then company,
        /// branch, vehicle and detail, with footers added in reverse. Each `Folio` count uses
        /// `SummaryRunning.Group` with its own `SummaryGroup`, so it restarts at every break of
        /// that group.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRutaOrdenCarga));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox88 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtAbono = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.textBox73 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveEmpSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSucursalCabecera = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox85 = new DataDynamics.ActiveReports.TextBox();
            this.groupSerieFolioRemision = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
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
            this.textBox88,
            this.textBox10,
            this.textBox32,
            this.line1,
            this.line2,
            this.line3,
            this.textBox5,
            this.textBox6});
            this.detail.Height = 0.5010277F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox88
            // 
            this.textBox88.CanGrow = false;
            this.textBox88.DataField = "=Pais+\" \"+Estado+\" \"+Municipio+\" \"+Ciudad+\" \"+Colonia+\" \"+ Calle +\" \" +Numero";
            this.textBox88.Height = 0.14F;
            this.textBox88.Left = 1.461F;
            this.textBox88.Name = "textBox88";
            this.textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
            this.textBox88.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox88.Text = null;
            this.textBox88.Top = 0F;
            this.textBox88.Width = 4.806F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "SerieFolio";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.019F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.807F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "FechaEmision";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 0.85F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox32.Text = "06/07/2019";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.587F;
            // 
            // line1
            // 
            this.line1.Height = 0.333F;
            this.line1.Left = 0.437F;
            this.line1.LineWeight = 3F;
            this.line1.Name = "line1";
            this.line1.Top = 0.164F;
            this.line1.Width = 0.002999991F;
            this.line1.X1 = 0.44F;
            this.line1.X2 = 0.437F;
            this.line1.Y1 = 0.164F;
            this.line1.Y2 = 0.497F;
            // 
            // line2
            // 
            this.line2.Height = 0.135F;
            this.line2.Left = 0.43F;
            this.line2.LineWeight = 3F;
            this.line2.Name = "line2";
            this.line2.Top = 0.3620001F;
            this.line2.Width = 0.09900001F;
            this.line2.X1 = 0.529F;
            this.line2.X2 = 0.43F;
            this.line2.Y1 = 0.3620001F;
            this.line2.Y2 = 0.4970001F;
            // 
            // line3
            // 
            this.line3.Height = 0.1350001F;
            this.line3.Left = 0.341F;
            this.line3.LineWeight = 3F;
            this.line3.Name = "line3";
            this.line3.Top = 0.362F;
            this.line3.Width = 0.08900002F;
            this.line3.X1 = 0.341F;
            this.line3.X2 = 0.43F;
            this.line3.Y1 = 0.362F;
            this.line3.Y2 = 0.4970001F;
            // 
            // textBox5
            // 
            this.textBox5.CanGrow = false;
            this.textBox5.DataField = "CadenaDistancia";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 6.285F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.8880001F;
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.DataField = "CadenaDuracion";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 7.202F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.9109999F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "=VehiculoClave + \" \"+ VehiculoNombre";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 1.754F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 6.964F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox22.Text = "99,000.00";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.5309997F;
            // 
            // txtAbono
            // 
            this.txtAbono.Height = 0.14F;
            this.txtAbono.Left = 7.495F;
            this.txtAbono.Name = "txtAbono";
            this.txtAbono.OutputFormat = resources.GetString("txtAbono.OutputFormat");
            this.txtAbono.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtAbono.Text = null;
            this.txtAbono.Top = 0F;
            this.txtAbono.Width = 0.5309997F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 8.567F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = ".";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.0439992F;
            // 
            // textBox17
            // 
            this.textBox17.CanGrow = false;
            this.textBox17.DataField = "Chofer";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 1.874F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 1.644F;
            // 
            // textBox53
            // 
            this.textBox53.CanGrow = false;
            this.textBox53.DataField = "UsuarioCarga";
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 5.412F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Width = 1.494F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox3,
            this.textBox66,
            this.textBox21,
            this.textBox58,
            this.textBox59,
            this.textBox16,
            this.textBox20,
            this.textBox57,
            this.textBox61,
            this.textBox1,
            this.textBox4});
            this.groupEtiquetas.Height = 0.3041667F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 1.874F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Chofer";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 1.764F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 6.914001F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Capacidad";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.5609999F;
            // 
            // textBox66
            // 
            this.textBox66.CanShrink = true;
            this.textBox66.Height = 0.15F;
            this.textBox66.Left = 0F;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox66.Text = "Vehiculo";
            this.textBox66.Top = 0F;
            this.textBox66.Width = 1.844F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.15F;
            this.textBox21.Left = 5.412F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = "UsuarioELabora";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 1.494F;
            // 
            // textBox58
            // 
            this.textBox58.CanShrink = true;
            this.textBox58.Height = 0.15F;
            this.textBox58.Left = 7.485F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox58.Text = "Tot Carga";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.5309997F;
            // 
            // textBox59
            // 
            this.textBox59.CanShrink = true;
            this.textBox59.Height = 0.15F;
            this.textBox59.Left = 8.03602F;
            this.textBox59.Name = "textBox59";
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox59.Text = "Diferencia";
            this.textBox59.Top = 0F;
            this.textBox59.Width = 0.5309997F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.15F;
            this.textBox16.Left = 0.807F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = "Fecha";
            this.textBox16.Top = 0.161F;
            this.textBox16.Width = 0.5869999F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.15F;
            this.textBox20.Left = -3.72529E-09F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Serie/Folio";
            this.textBox20.Top = 0.161F;
            this.textBox20.Width = 0.807F;
            // 
            // textBox57
            // 
            this.textBox57.CanShrink = true;
            this.textBox57.Height = 0.15F;
            this.textBox57.Left = 1.458F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox57.Text = "Direccion ";
            this.textBox57.Top = 0.15F;
            this.textBox57.Width = 4.809F;
            // 
            // textBox61
            // 
            this.textBox61.CanShrink = true;
            this.textBox61.Height = 0.15F;
            this.textBox61.Left = 3.658F;
            this.textBox61.Name = "textBox61";
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox61.Text = "Ayudante";
            this.textBox61.Top = 0F;
            this.textBox61.Width = 1.744F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 6.285F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Distancia";
            this.textBox1.Top = 0.15F;
            this.textBox1.Width = 0.8880001F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 7.202F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Duracion Entrega";
            this.textBox4.Top = 0.15F;
            this.textBox4.Width = 0.9110001F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.textBox49,
            this.textBox50,
            this.textBox37,
            this.textBox56,
            this.textBox70,
            this.textBox71,
            this.textBox72,
            this.textBox73});
            this.groupFooterEtiquetas.Height = 0.5520834F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanShrink = true;
            this.lblTotalGeneral.Height = 0.14F;
            this.lblTotalGeneral.Left = 0.5409999F;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General";
            this.lblTotalGeneral.Top = 0F;
            this.lblTotalGeneral.Width = 1.517F;
            // 
            // textBox49
            // 
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 2.922F;
            this.textBox49.MultiLine = false;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox49.Text = "Comprobantes:";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 1.025F;
            // 
            // textBox50
            // 
            this.textBox50.CanGrow = false;
            this.textBox50.CanShrink = true;
            this.textBox50.DataField = "Folio";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 3.957F;
            this.textBox50.MultiLine = false;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
                "-space: nowrap; ddo-char-set: 1";
            this.textBox50.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox50.SummaryGroup = "groupEtiquetas";
            this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox50.Text = null;
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.398F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 8.567F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = ".";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.0439992F;
            // 
            // textBox56
            // 
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.5210001F;
            // 
            // textBox70
            // 
            this.textBox70.CanShrink = true;
            this.textBox70.Height = 0.14F;
            this.textBox70.Left = 1.458F;
            this.textBox70.Name = "textBox70";
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox70.Text = "Caseta Entrega";
            this.textBox70.Top = 0.412F;
            this.textBox70.Width = 0.8920002F;
            // 
            // textBox71
            // 
            this.textBox71.Height = 0.14F;
            this.textBox71.Left = 5.432F;
            this.textBox71.MultiLine = false;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox71.Text = "Chofer Recibe";
            this.textBox71.Top = 0.412F;
            this.textBox71.Width = 1.025F;
            // 
            // textBox72
            // 
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 0.738F;
            this.textBox72.MultiLine = false;
            this.textBox72.Name = "textBox72";
            this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
            this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox72.Text = "_____________________________________";
            this.textBox72.Top = 0.272F;
            this.textBox72.Width = 2.420001F;
            // 
            // textBox73
            // 
            this.textBox73.Height = 0.14F;
            this.textBox73.Left = 4.723F;
            this.textBox73.MultiLine = false;
            this.textBox73.Name = "textBox73";
            this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
            this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox73.Text = "_____________________________________";
            this.textBox73.Top = 0.272F;
            this.textBox73.Width = 2.420001F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveEmpSuc,
            this.txtSucursal,
            this.txtClaveSuc,
            this.txtTotalSucursalCabecera});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Visible = false;
            // 
            // txtClaveEmpSuc
            // 
            this.txtClaveEmpSuc.DataField = "EmpresaClave";
            this.txtClaveEmpSuc.Height = 0.14F;
            this.txtClaveEmpSuc.Left = 0F;
            this.txtClaveEmpSuc.MultiLine = false;
            this.txtClaveEmpSuc.Name = "txtClaveEmpSuc";
            this.txtClaveEmpSuc.OutputFormat = resources.GetString("txtClaveEmpSuc.OutputFormat");
            this.txtClaveEmpSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtClaveEmpSuc.Text = null;
            this.txtClaveEmpSuc.Top = 0F;
            this.txtClaveEmpSuc.Width = 0.262F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.541F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 6.902F;
            // 
            // txtClaveSuc
            // 
            this.txtClaveSuc.DataField = "SucursalClave";
            this.txtClaveSuc.Height = 0.14F;
            this.txtClaveSuc.Left = 0.282F;
            this.txtClaveSuc.Name = "txtClaveSuc";
            this.txtClaveSuc.OutputFormat = resources.GetString("txtClaveSuc.OutputFormat");
            this.txtClaveSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtClaveSuc.Text = null;
            this.txtClaveSuc.Top = 0F;
            this.txtClaveSuc.Width = 0.239F;
            // 
            // txtTotalSucursalCabecera
            // 
            this.txtTotalSucursalCabecera.DataField = "Abono";
            this.txtTotalSucursalCabecera.Height = 0.14F;
            this.txtTotalSucursalCabecera.Left = 7.473001F;
            this.txtTotalSucursalCabecera.Name = "txtTotalSucursalCabecera";
            this.txtTotalSucursalCabecera.OutputFormat = resources.GetString("txtTotalSucursalCabecera.OutputFormat");
            this.txtTotalSucursalCabecera.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
                "o-char-set: 1";
            this.txtTotalSucursalCabecera.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSucursalCabecera.Text = null;
            this.txtTotalSucursalCabecera.Top = 0F;
            this.txtTotalSucursalCabecera.Visible = false;
            this.txtTotalSucursalCabecera.Width = 0.8689993F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox45,
            this.textBox46,
            this.textBox31,
            this.txtTotalClaveSucursal});
            this.groupFooterSucursal.Height = 0.25F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Visible = false;
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 0.5409999F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox27.Text = "Total Sucursal";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 1.517F;
            // 
            // textBox45
            // 
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 2.922F;
            this.textBox45.MultiLine = false;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox45.Text = "Comprobantes:";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 1.025F;
            // 
            // textBox46
            // 
            this.textBox46.CanGrow = false;
            this.textBox46.CanShrink = true;
            this.textBox46.DataField = "Folio";
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 3.957F;
            this.textBox46.MultiLine = false;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
                "-space: nowrap; ddo-char-set: 1";
            this.textBox46.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox46.SummaryGroup = "groupSucursal";
            this.textBox46.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.398F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 8.567F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = ".";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.0439992F;
            // 
            // txtTotalClaveSucursal
            // 
            this.txtTotalClaveSucursal.DataField = "SucursalClave";
            this.txtTotalClaveSucursal.Height = 0.14F;
            this.txtTotalClaveSucursal.Left = 0F;
            this.txtTotalClaveSucursal.Name = "txtTotalClaveSucursal";
            this.txtTotalClaveSucursal.OutputFormat = resources.GetString("txtTotalClaveSucursal.OutputFormat");
            this.txtTotalClaveSucursal.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; t" +
                "ext-align: center; ddo-char-set: 1";
            this.txtTotalClaveSucursal.Text = null;
            this.txtTotalClaveSucursal.Top = 0F;
            this.txtTotalClaveSucursal.Width = 0.5210001F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.1354167F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.262F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.541F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 6.902F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox28,
            this.textBox47,
            this.textBox48,
            this.textBox36,
            this.textBox55});
            this.groupFooterEmpresa.Height = 0.25F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Visible = false;
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 0.5409999F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox28.Text = "Total Empresa";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 1.517F;
            // 
            // textBox47
            // 
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 2.922F;
            this.textBox47.MultiLine = false;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox47.Text = "Comprobantes:";
            this.textBox47.Top = 0F;
            this.textBox47.Width = 1.025F;
            // 
            // textBox48
            // 
            this.textBox48.CanGrow = false;
            this.textBox48.CanShrink = true;
            this.textBox48.DataField = "Folio";
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 3.957F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
                "-space: nowrap; ddo-char-set: 1";
            this.textBox48.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox48.SummaryGroup = "groupEmpresa";
            this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox48.Text = null;
            this.textBox48.Top = 0F;
            this.textBox48.Width = 0.398F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 8.567F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox36.Text = ".";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.0439992F;
            // 
            // textBox55
            // 
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.5210001F;
            // 
            // textBox85
            // 
            this.textBox85.Height = 0.14F;
            this.textBox85.Left = 8.036F;
            this.textBox85.Name = "textBox85";
            this.textBox85.OutputFormat = resources.GetString("textBox85.OutputFormat");
            this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
                "o-char-set: 1";
            this.textBox85.Text = null;
            this.textBox85.Top = 0F;
            this.textBox85.Width = 0.5309997F;
            // 
            // groupSerieFolioRemision
            // 
            this.groupSerieFolioRemision.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox17,
            this.textBox53,
            this.textBox22,
            this.txtAbono,
            this.textBox85,
            this.textBox23,
            this.textBox62});
            this.groupSerieFolioRemision.DataField = "VehiculoClave";
            this.groupSerieFolioRemision.Height = 0.15F;
            this.groupSerieFolioRemision.Name = "groupSerieFolioRemision";
            // 
            // textBox62
            // 
            this.textBox62.CanGrow = false;
            this.textBox62.DataField = "Ayudante";
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 3.658F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox62.Text = null;
            this.textBox62.Top = 0F;
            this.textBox62.Width = 1.664F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // rptRutaOrdenCarga
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.635F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupSerieFolioRemision);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                        "t-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMovimientosPagos_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalCabecera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
