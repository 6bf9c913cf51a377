/*
 * Builds an ActiveReports page shell: the header shows the company name, address, RFC, print date,
 * report title, an optional range line and a "Hoja N de M" counter, and the detail band holds one
 * public subreport that the caller fills. The constructor stores the display flags. DataInitialize
 * reads parameter 0 as a company Id, loads that company through the NHibernate session, and fills
 * the header text from it and from the other parameters. pageHeader_Format then runs for each
 * rendered header and uses the same flags to hide, resize, restyle and move the header controls.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptMasterPage.
    /// </summary>
    public class rptMasterPage : DataDynamics.ActiveReports.ActiveReport
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.Label lblFecha;
        private DataDynamics.ActiveReports.Label lblNombreReporte;
        private DataDynamics.ActiveReports.Label label2;
        /// <summary>
        /// txtN is a page count running over the whole report, so it prints the current sheet; txtM
        /// has no running total, so it prints the page total.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtN;
        private DataDynamics.ActiveReports.TextBox txtM;
        private DataDynamics.ActiveReports.Label label1;
        public DataDynamics.ActiveReports.SubReport subReportMaster;
        private DataDynamics.ActiveReports.TextBox lblEmpresa;
        private DataDynamics.ActiveReports.TextBox rango;
        private DataDynamics.ActiveReports.TextBox lblDireccionEmpresa;
        private DataDynamics.ActiveReports.TextBox txtRFC;
        public DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// The session is used only in DataInitialize; when it is null the company lookup is
        /// skipped and the header falls back to the default name.
        /// </summary>
        NHibernate.ISession db;
        bool _ocultarEncabezado;
        bool _claveValida;
        bool _imprimirDireccion;
        bool _imprimirRFC;
        bool _imprimirFechayHora;
        bool _ocultarEncabezadosPrimerHoja;
        bool _ocultarNumeroPaginas;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        #region ActiveReports Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMasterPage));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.lblNombreReporte = new DataDynamics.ActiveReports.Label();
            this.lblDireccionEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.lblFecha = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtN = new DataDynamics.ActiveReports.TextBox();
            this.txtM = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.rango = new DataDynamics.ActiveReports.TextBox();
            this.txtRFC = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.subReportMaster = new DataDynamics.ActiveReports.SubReport();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDireccionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rango)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblNombreReporte,
            this.lblDireccionEmpresa,
            this.lblFecha,
            this.label2,
            this.txtN,
            this.txtM,
            this.label1,
            this.rango,
            this.txtRFC,
            this.lblEmpresa});
            this.pageHeader.Height = 0.8854167F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
            // 
            // lblNombreReporte
            // 
            this.lblNombreReporte.Height = 0.15F;
            this.lblNombreReporte.HyperLink = null;
            this.lblNombreReporte.Left = 0F;
            this.lblNombreReporte.Name = "lblNombreReporte";
            this.lblNombreReporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
                "r-set: 1";
            this.lblNombreReporte.Text = "NOMBRE DEL REPORTE";
            this.lblNombreReporte.Top = 0.54F;
            this.lblNombreReporte.Width = 8.518F;
            // 
            // lblDireccionEmpresa
            // 
            this.lblDireccionEmpresa.CanGrow = false;
            this.lblDireccionEmpresa.CanShrink = true;
            this.lblDireccionEmpresa.Height = 0.15F;
            this.lblDireccionEmpresa.Left = 0F;
            this.lblDireccionEmpresa.Name = "lblDireccionEmpresa";
            this.lblDireccionEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.lblDireccionEmpresa.Text = "AV. EJEMPLO #100 COL. CENTRO, CIUDAD MODELO MEXICO";
            this.lblDireccionEmpresa.Top = 0.17F;
            this.lblDireccionEmpresa.Visible = false;
            this.lblDireccionEmpresa.Width = 8.518001F;
            // 
            // lblFecha
            // 
            this.lblFecha.Height = 0.18F;
            this.lblFecha.HyperLink = null;
            this.lblFecha.Left = 0F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblFecha.Text = "09/09/2009 03:30 pm";
            this.lblFecha.Top = 0.34F;
            this.lblFecha.Width = 1.987F;
            // 
            // label2
            // 
            this.label2.Height = 0.18F;
            this.label2.HyperLink = null;
            this.label2.Left = 7.145F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.label2.Text = "Hoja:";
            this.label2.Top = 0.34F;
            this.label2.Width = 0.335F;
            // 
            // txtN
            // 
            this.txtN.Height = 0.18F;
            this.txtN.Left = 7.49F;
            this.txtN.Name = "txtN";
            this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtN.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtN.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtN.Text = "1234#";
            this.txtN.Top = 0.34F;
            this.txtN.Width = 0.32F;
            // 
            // txtM
            // 
            this.txtM.Height = 0.18F;
            this.txtM.Left = 8.113F;
            this.txtM.Name = "txtM";
            this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtM.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtM.Text = "#";
            this.txtM.Top = 0.34F;
            this.txtM.Width = 0.405F;
            // 
            // label1
            // 
            this.label1.Height = 0.18F;
            this.label1.HyperLink = null;
            this.label1.Left = 7.832F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.label1.Text = "de";
            this.label1.Top = 0.34F;
            this.label1.Width = 0.207F;
            // 
            // rango
            // 
            this.rango.CanShrink = true;
            this.rango.Height = 0.15F;
            this.rango.Left = 0F;
            this.rango.Name = "rango";
            this.rango.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.rango.Text = null;
            this.rango.Top = 0.71F;
            this.rango.Visible = false;
            this.rango.Width = 8.518001F;
            // 
            // txtRFC
            // 
            this.txtRFC.CanGrow = false;
            this.txtRFC.CanShrink = true;
            this.txtRFC.Height = 0.18F;
            this.txtRFC.Left = 0F;
            this.txtRFC.Name = "txtRFC";
            this.txtRFC.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txtRFC.Text = "R.F.C. XAXX010101000";
            this.txtRFC.Top = 0.34F;
            this.txtRFC.Visible = false;
            this.txtRFC.Width = 8.518F;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.CanShrink = true;
            this.lblEmpresa.Height = 0.15F;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.lblEmpresa.Text = "Nombre de la Empresa";
            this.lblEmpresa.Top = 0F;
            this.lblEmpresa.Width = 8.518F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subReportMaster});
            this.detail.Height = 1.292F;
            this.detail.Name = "detail";
            // 
            // subReportMaster
            // 
            this.subReportMaster.CloseBorder = false;
            this.subReportMaster.Height = 1.292F;
            this.subReportMaster.Left = 0.4F;
            this.subReportMaster.Name = "subReportMaster";
            this.subReportMaster.Report = null;
            this.subReportMaster.ReportName = "subReportMaster";
            this.subReportMaster.Top = 0F;
            this.subReportMaster.Width = 8.74F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.1333333F;
            this.pageFooter.Name = "pageFooter";
            // 
            // rptMasterPage
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.1968504F;
            this.PageSettings.Margins.Left = 0.1968504F;
            this.PageSettings.Margins.Right = 0.1968504F;
            this.PageSettings.Margins.Top = 0.1968504F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.139999F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
                        "e: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptMasterPage_ReportStart);
            this.PageStart += new System.EventHandler(this.rptMasterPage_PageStart);
            this.DataInitialize += new System.EventHandler(this.rptMasterPage_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDireccionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rango)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
        /// <summary>
        /// This counter is read and incremented in pageHeader_Format; it starts at 0 and grows only
        /// in the branch that shows the header.
        /// </summary>
        int x = 0;
        public rptMasterPage(NHibernate.ISession db,
            bool ocultarEncabezados,
            bool esClaveValida,
            bool imprimirDireccion = false,
            bool imprimirRFC = false,
            bool imprimirFechayHora = true,
            bool ocultarEncabezadosPrimerHoja = false,
            bool ocultarNumeroPaginas = false)
		{
            InitializeComponent();
			this.db = db;
            _claveValida = esClaveValida;
            _ocultarEncabezado = ocultarEncabezados;
            _imprimirDireccion = imprimirDireccion;
            _imprimirRFC = imprimirRFC;
            _imprimirFechayHora = imprimirFechayHora;
            lblFecha.Visible = _imprimirFechayHora;
            _ocultarEncabezadosPrimerHoja = ocultarEncabezadosPrimerHoja;
            _ocultarNumeroPaginas = ocultarNumeroPaginas;
        }

        private void rptMasterPage_DataInitialize(object sender, EventArgs e){
            string empresaNombre = string.Empty;
            string direccion = string.Empty;
            string rfc = string.Empty;

            if (_claveValida)
            {
                // When Parameters[0] is not empty it must parse as an Int32, or Convert.ToInt32
                // throws; an empty value or a null session leaves name, address and RFC empty.
                if (!string.IsNullOrEmpty(Parameters[0].Value) && db != null)
                {
                    var cri = db.CreateCriteria(typeof(SuperADMINISTRADOR.Core.EmpresaDTO))
                        .Add(NHibernate.Criterion.Restrictions.Eq("Id", Convert.ToInt32(Parameters[0].Value)));
                    SuperADMINISTRADOR.Core.EmpresaDTO ooo = (SuperADMINISTRADOR.Core.EmpresaDTO)cri.UniqueResult();
                    empresaNombre = ooo.Nombre;
                    // The result always ends with a space, so direccion is " " rather than empty
                    // when the address flag is off.
                    direccion = string.Format("{0} ", (_imprimirDireccion ? ooo.Direccion.DireccionFormatoReporte : ""));
                    rfc = _imprimirRFC ? string.Format("R.F.C. {0}", ooo.Rfc) : "";
                    txtRFC.Text = _imprimirRFC ? string.Format("R.F.C. {0}", ooo.Rfc) : "";
                    txtRFC.Visible = _imprimirRFC;
                    // A non-blank "NombreEmpresa" parameter replaces the stored company name;
                    // "EmpresaNombre" is consulted only when "NombreEmpresa" is absent, so a blank
                    // "NombreEmpresa" keeps the database name.
                    if (Parameters["NombreEmpresa"] != null) {
                        if (Parameters["NombreEmpresa"].Value != null) {
                            if (Parameters["NombreEmpresa"].Value.ToString().Trim().ToString() != "") {
                                empresaNombre = Parameters["NombreEmpresa"].Value.ToString();                            
                            }
                        }
                    }
                    else if (Parameters["EmpresaNombre"] != null) {
                        if (Parameters["EmpresaNombre"].Value != null) {
                            if (Parameters["EmpresaNombre"].Value.ToString().Trim().ToString() != "") {
                                empresaNombre = Parameters["EmpresaNombre"].Value.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a valid key the database is not queried, and this fixed name is shown
                // instead.
                empresaNombre = "DEMOSTRACION VELLELIO PROHIBIDO SU USO COMERCIAL, S.A. DE C.V.";
            }
            lblEmpresa.Text = (!string.IsNullOrEmpty(empresaNombre) ? empresaNombre : "SuperADMINISTRADOR");
            lblNombreReporte.Text = Parameters[1].Value;
            lblFecha.Text = DateTime.Now.ToString();
            lblFecha.Visible = _imprimirFechayHora;
            lblDireccionEmpresa.Text = direccion;
            // The address row is also visible when only the RFC flag is on; its text is then the
            // single space from direccion.
            lblDireccionEmpresa.Visible = _imprimirDireccion || _imprimirRFC;
            if (Parameters["Rango"] != null)
            {
                rango.Text = Parameters["Rango"].Value;
            }
        }

		private void pageHeader_Format(object sender, EventArgs e)
		{
			// With no range text the header shrinks from 0.885 to 0.7 inches, which drops the
			// range row at top 0.71.
			if (rango.Text == "")
			{
				pageHeader.Height = .7F;
			}
			if (_ocultarEncabezado)
			{
                // While x is 0, or whenever the first-sheet flag is set, the title and company
                // lines are hidden, the date and page counter move to top 0, and the whole header
                // is hidden at 0.13 inch height.
                if (x == 0 || _ocultarEncabezadosPrimerHoja)
                {
                    lblNombreReporte.Visible = false;
                    lblEmpresa.Visible = false;
                    pageHeader.Height = 0.13F;
                    lblFecha.Location = new System.Drawing.PointF(lblFecha.Location.X, 0);
                    label2.Location = new System.Drawing.PointF(label2.Location.X, 0);
                    txtN.Location = new System.Drawing.PointF(txtN.Location.X, 0);
                    label1.Location = new System.Drawing.PointF(label1.Location.X, 0);
                    txtM.Location = new System.Drawing.PointF(txtM.Location.X, 0);
                    pageHeader.Visible = false;
                }
                else {
                    pageHeader.Visible = true;
                    x++;
                }
			}
            label1.Visible = !_ocultarNumeroPaginas;
            txtN.Visible = !_ocultarNumeroPaginas;
            label2.Visible = !_ocultarNumeroPaginas;
            txtM.Visible = !_ocultarNumeroPaginas;

            // These controls get their 8pt font enlarged to 10pt when the RFC is printed;
            // lblDireccionEmpresa is not in the list and keeps 8pt.
            List<object> dataObjets = new List<object>() { lblEmpresa, lblFecha, label1, label2, txtM, txtN, txtRFC, lblNombreReporte, rango };
               
            if (_imprimirRFC)
            {
                foreach (object control in dataObjets)
                {
                    dynamic ctrl = control;
                    // dynamic lets Label and TextBox share one loop, since both expose a string
                    // Style; after the first call no "8pt" remains, so later formats leave the
                    // style unchanged.
                    ctrl.Style = ctrl.Style.Replace("8pt", "10pt");
                }
            }
            if (!_imprimirDireccion)
            {
                // Moves the rows below the address up by 0.17 inch from their current position;
                // for example, lblNombreReporte goes from 0.54 to 0.37 on the first call.
                lblNombreReporte.Location = new System.Drawing.PointF(lblNombreReporte.Location.X, lblNombreReporte.Location.Y - 0.17F);
                rango.Location = new System.Drawing.PointF(rango.Location.X, rango.Location.Y - 0.17F);
                lblFecha.Location = new System.Drawing.PointF(lblFecha.Location.X, lblFecha.Location.Y - 0.17F);
                txtRFC.Location = new System.Drawing.PointF(txtRFC.Location.X, txtRFC.Location.Y - 0.17F);
                label2.Location = new System.Drawing.PointF(label2.Location.X, label2.Location.Y - 0.17F);
                txtN.Location = new System.Drawing.PointF(txtN.Location.X, txtN.Location.Y - 0.17F);
                label1.Location = new System.Drawing.PointF(label1.Location.X, label1.Location.Y - 0.17F);
                txtM.Location = new System.Drawing.PointF(txtM.Location.X, txtM.Location.Y - 0.17F);
            }
        }

        private void rptMasterPage_ReportStart(object sender, EventArgs e)
        {

        }

        private void rptMasterPage_PageStart(object sender, EventArgs e)
        {

        }
    }
}
