/*
 * Builds an ActiveReports listing of rptProntoPagos rows with subtotals at several levels. The
 * constructor turns the string options in ParametrosExtras into flags. DataInitialize uses those
 * flags to switch the company, branch and supplier groups on or off before any data is read. At
 * each footer level the report sums Total, Descuento and Saldo and shows a distinct count of
 * IdMov. The footer Format handlers can hide a footer or force a page break after it.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Report sections nest in the order added in InitializeComponent: general, column labels,
    /// company, branch, supplier, detail, then the footers in reverse order.
    /// </summary>
    public class rptProntoPago : DataDynamics.ActiveReports.ActiveReport {
        NHibernate.ISession db;
        /// <summary>
        /// ParametrosExtras needs at least three entries or indexing throws. Entry 2 is later
        /// passed to bool.Parse in the footer Format handlers, so it must read "true" or "false"
        /// (any case) or the report fails while rendering. A single value drives both the company
        /// and branch page breaks.
        /// </summary>
        public rptProntoPago(string[] ParametrosExtras, NHibernate.ISession db, int IdEmpresa) {
            this.db = db;
            InitializeComponent();
            saltoEmpresa = ParametrosExtras[2];
            saltoSucursal = ParametrosExtras[2];
            // Trim lets padded input such as " ninguno " still match and yield "2". Any other text
            // yields "1", which keeps the company and branch groups.
            agrupadosEmpSuc = ParametrosExtras[1].Trim() == "ninguno" ? "2" : "1";

            // This is an exact, untrimmed, case-sensitive match. When it matches, the supplier
            // grouping is dropped in DataInitialize.
            if (ParametrosExtras[0] == "d.FechaVencimiento") {
                porFecha = true;
            }
            this.IdEmpresa = IdEmpresa;
        }

        /// <summary>
        /// Both break flags default to "false", but the constructor always overwrites them from
        /// entry 2.
        /// </summary>
        string saltoEmpresa = "false";
        string saltoSucursal = "false";
        bool porFecha = false;
        int IdEmpresa = 0;
        /// <summary>
        /// Row cursor advanced by FetchData. It starts at 0 and is never reset, so a second run of
        /// the same instance starts past the end.
        /// </summary>
        int y = 0;

        /// <summary>
        /// After construction this holds "1" (grouped) or "2" (no company/branch grouping). The
        /// "false" default is never read.
        /// </summary>
        string agrupadosEmpSuc = "false";

        /* 
         | Sección de inicialización de los datos del reporte
         | 
        */
        private void rptDiarioCompras_DataInitialize(object sender, System.EventArgs e) {
            // Clearing DataField stops the engine from breaking on EmpresaClave/SucursalClave.
            // Hiding the header and footer removes their rows. Only the general totals, plus
            // supplier totals when enabled, remain.
            if (agrupadosEmpSuc == "2") {
                this.groupEmpresa.Visible = false;
                this.groupEmpresa.DataField = "";
                this.groupFooterEmpresa.Visible = false;

                this.groupSucursal.Visible = false;
                this.groupSucursal.DataField = "";
                this.groupFooterSucursal.Visible = false;


            }

            // The else branch restores ProveedorClave as the group key. Supplier subtotals are
            // only correct if the data arrives ordered by that key, because a group breaks each
            // time the value changes.
            if (porFecha) {
                this.groupFooterProveedor.Visible = false;
                this.groupProveedor.Visible = false;
                this.groupProveedor.DataField = "";
            } else {
                this.groupFooterProveedor.Visible = true;
                this.groupProveedor.Visible = true;
                this.groupProveedor.DataField = "ProveedorClave";
            }



        }

        /// <summary>
        /// When entry 2 is "true", NewPage.After starts a new page after every branch footer.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, System.EventArgs e) {
            string f2 = this.textBox8.Text;

            if (bool.Parse(saltoSucursal)) this.groupFooterSucursal.NewPage = (DataDynamics.ActiveReports.NewPage)DataDynamics.ActiveReports.NewPage.After;
        }

        /// <summary>
        /// Hides the company footer when the formatted text of textBox7 equals that of textBox8.
        /// Nothing sets Visible back to true, so once hidden the footer stays hidden for the rest
        /// of the run.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, System.EventArgs e) {

            string f2 = this.textBox8.Text;
            string f7 = this.textBox7.Text;

            if (f7 == f2) {
                this.groupFooterEmpresa.Visible = false;
            }
            if (bool.Parse(saltoEmpresa)) this.groupFooterEmpresa.NewPage = (DataDynamics.ActiveReports.NewPage)DataDynamics.ActiveReports.NewPage.After;
        }

        /// <summary>
        /// Casts DataSource to IList&lt;rptProntoPagos&gt;, so any other source type throws
        /// InvalidCastException. The bound check keeps indexing inside the list. y still increments
        /// on every call, and eArgs.EOF is left to the engine.
        /// </summary>
        private void rptDiarioVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs) {
            int tamano = ((IList<rptProntoPagos>)((ActiveReport)sender).DataSource).Count;
            if (y < tamano) {
                rptProntoPagos reg = ((IList<rptProntoPagos>)((ActiveReport)sender).DataSource)[y];
            }

            y++;
        }

        /// <summary>
        /// Wired to groupFooterGeneral's Format event. It joins textBox1 with the label texts
        /// textBox2–4 and hides the general footer when that string equals the text of textBox7 or
        /// textBox8.
        /// </summary>
        private void reportFooterReport_Format(object sender, System.EventArgs e) {
            string f2 = this.textBox8.Text;
            string f7 = this.textBox7.Text;
            string f24 = this.textBox1.Text + this.textBox2.Text + this.textBox3.Text + this.textBox4.Text;

            if (f24 == f7 || f24 == f2) {
                this.groupFooterGeneral.Visible = false;
            }

        }

        /// <summary>
        /// This and the following empty handlers are attached with += in InitializeComponent.
        /// Deleting one also requires deleting its subscription line.
        /// </summary>
        private void reportHeaderReport_BeforePrint(object sender, System.EventArgs e) {

        }

        private void groupEtiquetas_BeforePrint(object sender, System.EventArgs e) {

        }

        private void detail_BeforePrint(object sender, System.EventArgs e) {

        }

        private void groupFooterProveedor_BeforePrint(object sender, System.EventArgs e) {

        }

        private void groupFooterDocumento_BeforePrint(object sender, System.EventArgs e) {

        }

        private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e) {

        }

        private void groupFooterEmpresa_BeforePrint(object sender, System.EventArgs e) {

        }

        private void reportFooterGeneral_BeforePrint(object sender, System.EventArgs e) {

        }

        private void groupEtiquetas_Format(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// No extra resources are held, so disposal is left to the base report.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These controls are created and positioned only in InitializeComponent. Their names do
        /// not always match their bindings; for example, txtClienteClave shows ProveedorClave.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterGeneral;
        private DataDynamics.ActiveReports.ReportHeader reportHeaderReport;
        private DataDynamics.ActiveReports.ReportFooter reportFooterGeneral;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtClienteClave;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        private DataDynamics.ActiveReports.TextBox txtSubtotalEnc;
        private DataDynamics.ActiveReports.TextBox lblClienteClave;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox lblSubtotal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.GroupHeader groupGeneral;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox textBox79;
        private DataDynamics.ActiveReports.GroupHeader groupProveedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
        private DataDynamics.ActiveReports.TextBox textBox92;
        private DataDynamics.ActiveReports.Label label18;
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.TextBox textBox84;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.Label label17;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox99;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox26;

        /// <summary>
        /// The Sections.Add order defines how groups nest. Summary boxes use SubTotal with
        /// SummaryRunning.Group, so each resets when its SummaryGroup changes. DCount on IdMov
        /// counts distinct movements, so duplicate rows for one IdMov count once. Event handlers
        /// are attached after layout, and every BeginInit has a matching EndInit.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptProntoPago));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtSerieFolioEst = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtClienteClave = new DataDynamics.ActiveReports.TextBox();
            this.txtClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalEnc = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.textBox77 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblClienteClave = new DataDynamics.ActiveReports.TextBox();
            this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.lblSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox99 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterGeneral = new DataDynamics.ActiveReports.GroupFooter();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.label12 = new DataDynamics.ActiveReports.Label();
            this.textBox78 = new DataDynamics.ActiveReports.TextBox();
            this.textBox79 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeaderReport = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooterGeneral = new DataDynamics.ActiveReports.ReportFooter();
            this.groupGeneral = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupProveedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox80 = new DataDynamics.ActiveReports.TextBox();
            this.textBox81 = new DataDynamics.ActiveReports.TextBox();
            this.textBox98 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox92 = new DataDynamics.ActiveReports.TextBox();
            this.label18 = new DataDynamics.ActiveReports.Label();
            this.label16 = new DataDynamics.ActiveReports.Label();
            this.textBox84 = new DataDynamics.ActiveReports.TextBox();
            this.textBox82 = new DataDynamics.ActiveReports.TextBox();
            this.label17 = new DataDynamics.ActiveReports.Label();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox16,
            this.txtSerieFolioEst,
            this.textBox17,
            this.txtClienteClave,
            this.txtClienteNombre,
            this.txtSubtotalEnc,
            this.textBox46,
            this.textBox5,
            this.textBox6,
            this.textBox9,
            this.textBox18,
            this.textBox27});
            this.detail.Height = 0.142F;
            this.detail.Name = "detail";
            this.detail.CanShrink = true;
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.DataField = "EmpresaClave";
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox16.Text = "123";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.28F;
            // 
            // txtSerieFolioEst
            // 
            this.txtSerieFolioEst.CanShrink = true;
            this.txtSerieFolioEst.DataField = "= Serie + Folio ";
            this.txtSerieFolioEst.Height = 0.125F;
            this.txtSerieFolioEst.Left = 0.56F;
            this.txtSerieFolioEst.Name = "txtSerieFolioEst";
            this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txtSerieFolioEst.Text = "123456789c";
            this.txtSerieFolioEst.Top = 0F;
            this.txtSerieFolioEst.Width = 0.739F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "SucursalClave";
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 0.3F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox17.Text = "123";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.24F;
            // 
            // txtClienteClave
            // 
            this.txtClienteClave.CanShrink = true;
            this.txtClienteClave.DataField = "ProveedorClave";
            this.txtClienteClave.Height = 0.125F;
            this.txtClienteClave.Left = 1.32F;
            this.txtClienteClave.Name = "txtClienteClave";
            this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
            this.txtClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtClienteClave.Text = "1234567";
            this.txtClienteClave.Top = 0F;
            this.txtClienteClave.Width = 0.492F;
            // 
            // txtClienteNombre
            // 
            this.txtClienteNombre.CanShrink = true;
            this.txtClienteNombre.DataField = "ProveedorNombre";
            this.txtClienteNombre.Height = 0.125F;
            this.txtClienteNombre.Left = 1.895F;
            this.txtClienteNombre.MultiLine = false;
            this.txtClienteNombre.Name = "txtClienteNombre";
            this.txtClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtClienteNombre.Text = "12345678901234567890123456789012345678";
            this.txtClienteNombre.Top = 0F;
            this.txtClienteNombre.Width = 1.772F;
            // 
            // txtSubtotalEnc
            // 
            this.txtSubtotalEnc.CanShrink = true;
            this.txtSubtotalEnc.DataField = "RenderFechaVencimiento";
            this.txtSubtotalEnc.Height = 0.125F;
            this.txtSubtotalEnc.Left = 5.099F;
            this.txtSubtotalEnc.Name = "txtSubtotalEnc";
            this.txtSubtotalEnc.OutputFormat = resources.GetString("txtSubtotalEnc.OutputFormat");
            this.txtSubtotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txtSubtotalEnc.Text = "1234567890123";
            this.txtSubtotalEnc.Top = 0F;
            this.txtSubtotalEnc.Width = 0.6160003F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.DataField = "FacturaProveedor";
            this.textBox46.Height = 0.125F;
            this.textBox46.Left = 3.677F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox46.Text = "1234567";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.8019999F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "RenderPorcProntoPago";
            this.textBox5.Height = 0.125F;
            this.textBox5.Left = 5.725F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox5.Text = "1234567";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.4359998F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "Descuento";
            this.textBox6.Height = 0.125F;
            this.textBox6.Left = 6.161F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox6.Text = "1234567";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.6160001F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "Total";
            this.textBox9.Height = 0.125F;
            this.textBox9.Left = 6.787F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox9.Text = "1234567";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.8160004F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.DataField = "Saldo";
            this.textBox18.Height = 0.125F;
            this.textBox18.Left = 7.613F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox18.Text = "1234567";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.7059999F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.14F;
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
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.28F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.9300001F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.289001F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox41,
            this.label1,
            this.label7,
            this.txtRegistrosEmp,
            this.label11,
            this.textBox77,
            this.textBox1,
            this.textBox7,
            this.textBox24});
            this.groupFooterEmpresa.Height = 0.2895F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox41
            // 
            this.textBox41.CanShrink = true;
            this.textBox41.DataField = "EmpresaClave";
            this.textBox41.Height = 0.15F;
            this.textBox41.Left = 0F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox41.Text = "123";
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.28F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 1.182F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label1.Text = "Total Empresa.";
            this.label1.Top = 0F;
            this.label1.Width = 1.68F;
            // 
            // label7
            // 
            this.label7.Height = 0.1F;
            this.label7.HyperLink = null;
            this.label7.Left = 0F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; " +
                "ddo-char-set: 1";
            this.label7.Text = "";
            this.label7.Top = 0.162F;
            this.label7.Width = 8.219001F;
            // 
            // txtRegistrosEmp
            // 
            this.txtRegistrosEmp.CanShrink = true;
            this.txtRegistrosEmp.DataField = "IdMov";
            this.txtRegistrosEmp.DistinctField = "IdMov";
            this.txtRegistrosEmp.Height = 0.15F;
            this.txtRegistrosEmp.Left = 3.677F;
            this.txtRegistrosEmp.Name = "txtRegistrosEmp";
            this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
            this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosEmp.Text = null;
            this.txtRegistrosEmp.Top = 0F;
            this.txtRegistrosEmp.Width = 0.386F;
            // 
            // label11
            // 
            this.label11.Height = 0.15F;
            this.label11.HyperLink = null;
            this.label11.Left = 3F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label11.Text = "Registros: ";
            this.label11.Top = 0F;
            this.label11.Width = 0.67F;
            // 
            // textBox77
            // 
            this.textBox77.CanShrink = true;
            this.textBox77.Height = 0.15F;
            this.textBox77.Left = 0.3F;
            this.textBox77.Name = "textBox77";
            this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox77.Text = null;
            this.textBox77.Top = 0F;
            this.textBox77.Width = 0.24F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "Total";
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 6.787F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox1.SummaryGroup = "groupEmpresa";
            this.textBox1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox1.Text = "1234567";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.8160004F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "Descuento";
            this.textBox7.Height = 0.15F;
            this.textBox7.Left = 6.161F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox7.SummaryGroup = "groupEmpresa";
            this.textBox7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox7.Text = "1234567";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.6160001F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.DataField = "Saldo";
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 7.613F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox24.SummaryGroup = "groupEmpresa";
            this.textBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox24.Text = "1234567";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.7060001F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderSucursal,
            this.txtSucursal,
            this.textBox54});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.3F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.24F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.9300001F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 7.289001F;
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.28F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.label2,
            this.label6,
            this.txtRegistrosSuc,
            this.label10,
            this.textBox12,
            this.textBox13,
            this.textBox23});
            this.groupFooterSucursal.Height = 0.262F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.DataField = "SucursalClave";
            this.textBox38.Height = 0.15F;
            this.textBox38.Left = 0.3F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox38.Text = "123";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.24F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "EmpresaClave";
            this.textBox39.Height = 0.15F;
            this.textBox39.Left = 0F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox39.Text = "123";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.28F;
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 1.182F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label2.Text = "Total Sucursal.";
            this.label2.Top = 0F;
            this.label2.Width = 1.68F;
            // 
            // label6
            // 
            this.label6.Height = 0.1F;
            this.label6.HyperLink = null;
            this.label6.Left = 0F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; " +
                "ddo-char-set: 1";
            this.label6.Text = "";
            this.label6.Top = 0.162F;
            this.label6.Width = 8.219001F;
            // 
            // txtRegistrosSuc
            // 
            this.txtRegistrosSuc.CanShrink = true;
            this.txtRegistrosSuc.DataField = "IdMov";
            this.txtRegistrosSuc.DistinctField = "IdMov";
            this.txtRegistrosSuc.Height = 0.15F;
            this.txtRegistrosSuc.Left = 3.677F;
            this.txtRegistrosSuc.Name = "txtRegistrosSuc";
            this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
            this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosSuc.Text = null;
            this.txtRegistrosSuc.Top = 0F;
            this.txtRegistrosSuc.Width = 0.386F;
            // 
            // label10
            // 
            this.label10.Height = 0.15F;
            this.label10.HyperLink = null;
            this.label10.Left = 3F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label10.Text = "Registros: ";
            this.label10.Top = 0F;
            this.label10.Width = 0.67F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.DataField = "Total";
            this.textBox12.Height = 0.15F;
            this.textBox12.Left = 6.787F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox12.SummaryGroup = "groupSucursal";
            this.textBox12.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox12.Text = "1234567";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.8160004F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.DataField = "Descuento";
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 6.161F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox13.SummaryGroup = "groupSucursal";
            this.textBox13.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox13.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox13.Text = "1234567";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.6160001F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.DataField = "Saldo";
            this.textBox23.Height = 0.15F;
            this.textBox23.Left = 7.613F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox23.SummaryGroup = "groupSucursal";
            this.textBox23.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox23.Text = "1234567";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.7060001F;
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.CanGrow = false;
            this.groupEtiquetas.CanShrink = true;
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblClienteClave,
            this.lblClienteNombre,
            this.textBox22,
            this.lblSubtotal,
            this.textBox19,
            this.textBox20,
            this.textBox99,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox15,
            this.textBox26});
            this.groupEtiquetas.Height = 0.16F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupEtiquetas.BeforePrint += new System.EventHandler(this.groupEtiquetas_BeforePrint);
            this.groupEtiquetas.Format += new System.EventHandler(this.groupEtiquetas_Format);
            // 
            // lblClienteClave
            // 
            this.lblClienteClave.CanShrink = true;
            this.lblClienteClave.Height = 0.155F;
            this.lblClienteClave.Left = 1.32F;
            this.lblClienteClave.Name = "lblClienteClave";
            this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblClienteClave.Text = "Proveedor";
            this.lblClienteClave.Top = 0F;
            this.lblClienteClave.Width = 0.5450002F;
            // 
            // lblClienteNombre
            // 
            this.lblClienteNombre.CanShrink = true;
            this.lblClienteNombre.Height = 0.155F;
            this.lblClienteNombre.Left = 1.895F;
            this.lblClienteNombre.Name = "lblClienteNombre";
            this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblClienteNombre.Text = "Nombre";
            this.lblClienteNombre.Top = 0F;
            this.lblClienteNombre.Width = 1.782F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.155F;
            this.textBox22.Left = 0.56F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = "SerieFolio";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.739F;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.CanShrink = true;
            this.lblSubtotal.Height = 0.155F;
            this.lblSubtotal.Left = 5.099F;
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblSubtotal.Text = "Fecha Venc";
            this.lblSubtotal.Top = 0F;
            this.lblSubtotal.Width = 0.6160003F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.16F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Emp";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.28F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.16F;
            this.textBox20.Left = 0.3F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.24F;
            // 
            // textBox99
            // 
            this.textBox99.CanShrink = true;
            this.textBox99.Height = 0.155F;
            this.textBox99.Left = 3.677F;
            this.textBox99.Name = "textBox99";
            this.textBox99.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox99.Text = "FactProv";
            this.textBox99.Top = 0F;
            this.textBox99.Width = 0.8019999F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.155F;
            this.textBox2.Left = 5.725F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "%P/Pag";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.4359998F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.155F;
            this.textBox3.Left = 6.161F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Descuento";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.6160001F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.155F;
            this.textBox4.Left = 6.787F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Total";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.8160004F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.155F;
            this.textBox15.Left = 7.613F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Saldo";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.7060001F;
            // 
            // groupFooterGeneral
            // 
            this.groupFooterGeneral.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label5,
            this.txtRegistrosGen,
            this.label8,
            this.label12,
            this.textBox78,
            this.textBox79,
            this.textBox8,
            this.textBox14,
            this.textBox25});
            this.groupFooterGeneral.Height = 0.2790833F;
            this.groupFooterGeneral.Name = "groupFooterGeneral";
            this.groupFooterGeneral.BeforePrint += new System.EventHandler(this.reportFooterGeneral_BeforePrint);
            this.groupFooterGeneral.Format += new System.EventHandler(this.reportFooterReport_Format);
            // 
            // label5
            // 
            this.label5.Height = 0.15F;
            this.label5.HyperLink = null;
            this.label5.Left = 1.182F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label5.Text = "Total General.";
            this.label5.Top = 0F;
            this.label5.Width = 1.68F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "IdMov";
            this.txtRegistrosGen.DistinctField = "IdMov";
            this.txtRegistrosGen.Height = 0.15F;
            this.txtRegistrosGen.Left = 3.677F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupGeneral";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.386F;
            // 
            // label8
            // 
            this.label8.Height = 0.1F;
            this.label8.HyperLink = null;
            this.label8.Left = 0F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; " +
                "ddo-char-set: 1";
            this.label8.Text = "";
            this.label8.Top = 0.17F;
            this.label8.Width = 8.219001F;
            // 
            // label12
            // 
            this.label12.Height = 0.15F;
            this.label12.HyperLink = null;
            this.label12.Left = 3F;
            this.label12.Name = "label12";
            this.label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label12.Text = "Registros: ";
            this.label12.Top = 0F;
            this.label12.Width = 0.67F;
            // 
            // textBox78
            // 
            this.textBox78.CanShrink = true;
            this.textBox78.Height = 0.15F;
            this.textBox78.Left = 0F;
            this.textBox78.Name = "textBox78";
            this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox78.Text = null;
            this.textBox78.Top = 0F;
            this.textBox78.Width = 0.28F;
            // 
            // textBox79
            // 
            this.textBox79.CanShrink = true;
            this.textBox79.Height = 0.15F;
            this.textBox79.Left = 0.3F;
            this.textBox79.Name = "textBox79";
            this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox79.Text = null;
            this.textBox79.Top = 0F;
            this.textBox79.Width = 0.24F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "Total";
            this.textBox8.Height = 0.15F;
            this.textBox8.Left = 6.787F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox8.SummaryGroup = "groupGeneral";
            this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox8.Text = "1234567";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.8160004F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.DataField = "Descuento";
            this.textBox14.Height = 0.15F;
            this.textBox14.Left = 6.161F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox14.SummaryGroup = "groupGeneral";
            this.textBox14.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox14.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox14.Text = "1234567";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.6160001F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.DataField = "Saldo";
            this.textBox25.Height = 0.15F;
            this.textBox25.Left = 7.613F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox25.SummaryGroup = "groupGeneral";
            this.textBox25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = "1234567";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.7060001F;
            // 
            // reportHeaderReport
            // 
            this.reportHeaderReport.Height = 0F;
            this.reportHeaderReport.Name = "reportHeaderReport";
            this.reportHeaderReport.BeforePrint += new System.EventHandler(this.reportHeaderReport_BeforePrint);
            // 
            // reportFooterGeneral
            // 
            this.reportFooterGeneral.Height = 0F;
            this.reportFooterGeneral.Name = "reportFooterGeneral";
            // 
            // groupGeneral
            // 
            this.groupGeneral.Height = 0F;
            this.groupGeneral.Name = "groupGeneral";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // groupProveedor
            // 
            this.groupProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox53,
            this.textBox80,
            this.textBox81,
            this.textBox98});
            this.groupProveedor.Height = 0.14F;
            this.groupProveedor.Name = "groupProveedor";
            // 
            // textBox53
            // 
            this.textBox53.DataField = "ProveedorNombre";
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 1.411F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Width = 7.289001F;
            // 
            // textBox80
            // 
            this.textBox80.DataField = "ProveedorClave";
            this.textBox80.Height = 0.14F;
            this.textBox80.Left = 0.9300001F;
            this.textBox80.Name = "textBox80";
            this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            this.textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox80.Text = null;
            this.textBox80.Top = 0F;
            this.textBox80.Width = 0.443F;
            // 
            // textBox81
            // 
            this.textBox81.DataField = "SucursalClave";
            this.textBox81.Height = 0.14F;
            this.textBox81.Left = 0.3F;
            this.textBox81.Name = "textBox81";
            this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
            this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox81.Text = null;
            this.textBox81.Top = 0F;
            this.textBox81.Width = 0.24F;
            // 
            // textBox98
            // 
            this.textBox98.DataField = "EmpresaClave";
            this.textBox98.Height = 0.14F;
            this.textBox98.Left = 0F;
            this.textBox98.MultiLine = false;
            this.textBox98.Name = "textBox98";
            this.textBox98.OutputFormat = resources.GetString("textBox98.OutputFormat");
            this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox98.Text = null;
            this.textBox98.Top = 0F;
            this.textBox98.Width = 0.28F;
            // 
            // groupFooterProveedor
            // 
            this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox92,
            this.label18,
            this.label16,
            this.textBox84,
            this.textBox82,
            this.label17,
            this.textBox10,
            this.textBox11,
            this.textBox21});
            this.groupFooterProveedor.Height = 0.2790833F;
            this.groupFooterProveedor.Name = "groupFooterProveedor";
            this.groupFooterProveedor.BeforePrint += new System.EventHandler(this.groupFooterProveedor_BeforePrint);
            // 
            // textBox92
            // 
            this.textBox92.CanShrink = true;
            this.textBox92.DataField = "IdMov";
            this.textBox92.DistinctField = "IdMov";
            this.textBox92.Height = 0.15F;
            this.textBox92.Left = 3.677F;
            this.textBox92.Name = "textBox92";
            this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox92.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox92.SummaryGroup = "groupProveedor";
            this.textBox92.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox92.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox92.Text = null;
            this.textBox92.Top = 0F;
            this.textBox92.Width = 0.386F;
            // 
            // label18
            // 
            this.label18.Height = 0.15F;
            this.label18.HyperLink = null;
            this.label18.Left = 3F;
            this.label18.Name = "label18";
            this.label18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label18.Text = "Registros: ";
            this.label18.Top = 0F;
            this.label18.Width = 0.67F;
            // 
            // label16
            // 
            this.label16.Height = 0.15F;
            this.label16.HyperLink = null;
            this.label16.Left = 1.182F;
            this.label16.Name = "label16";
            this.label16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.label16.Text = "Total Proveedor.";
            this.label16.Top = 0F;
            this.label16.Width = 1.68F;
            // 
            // textBox84
            // 
            this.textBox84.CanShrink = true;
            this.textBox84.DataField = "SucursalClave";
            this.textBox84.Height = 0.15F;
            this.textBox84.Left = 0.3F;
            this.textBox84.Name = "textBox84";
            this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
            this.textBox84.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox84.Text = "123";
            this.textBox84.Top = 0F;
            this.textBox84.Width = 0.24F;
            // 
            // textBox82
            // 
            this.textBox82.CanShrink = true;
            this.textBox82.DataField = "EmpresaClave";
            this.textBox82.Height = 0.15F;
            this.textBox82.Left = 0F;
            this.textBox82.Name = "textBox82";
            this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
            this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox82.Text = "123";
            this.textBox82.Top = 0F;
            this.textBox82.Width = 0.28F;
            // 
            // label17
            // 
            this.label17.Height = 0.1F;
            this.label17.HyperLink = null;
            this.label17.Left = 0F;
            this.label17.Name = "label17";
            this.label17.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; " +
                "ddo-char-set: 1";
            this.label17.Text = "";
            this.label17.Top = 0.162F;
            this.label17.Width = 8.219001F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "Total";
            this.textBox10.Height = 0.15F;
            this.textBox10.Left = 6.787F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox10.SummaryGroup = "groupProveedor";
            this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = "1234567";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.8160004F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "Descuento";
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 6.161F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox11.SummaryGroup = "groupProveedor";
            this.textBox11.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox11.Text = "1234567";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.6160001F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "Saldo";
            this.textBox21.Height = 0.15F;
            this.textBox21.Left = 7.613F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox21.SummaryGroup = "groupProveedor";
            this.textBox21.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox21.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox21.Text = "1234567";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.7060001F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.155F;
            this.textBox26.Left = 4.479F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox26.Text = "Fecha PP";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.6160003F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "RenderFechaProntoPago";
            this.textBox27.Height = 0.125F;
            this.textBox27.Left = 4.479F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox27.Text = "1234567890123";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.6160003F;
            // 
            // rptProntoPago
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.358334F;
            this.Sections.Add(this.reportHeaderReport);
            this.Sections.Add(this.groupGeneral);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupProveedor);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterProveedor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterGeneral);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooterGeneral);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptDiarioVentas_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptDiarioCompras_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

    }
}
