/*
 * Defines a landscape ActiveReports master page whose header carries the company name, report
 * title, date, page count and an optional address line, and whose detail section holds one
 * subreport. The constructor stores the NHibernate session and the display flags. DataInitialize
 * fills the header once from Parameters, looking up the company when the key is valid.
 * pageHeader_Format then adjusts the header's height and contents each time it is formatted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Reports;

using System.Net.Mail;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptMasterPageHorizontal.
    /// </summary>
    public class rptMasterPageHorizontal : ActiveReport
    {

        #region Variables
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.Label lblFecha;
        private DataDynamics.ActiveReports.Label lblNombreReporte;
        private DataDynamics.ActiveReports.Label lblEmpresa;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox txtN;
        private DataDynamics.ActiveReports.TextBox txtM;
        private DataDynamics.ActiveReports.Label label1;
        public DataDynamics.ActiveReports.SubReport subReportMaster;
        private DataDynamics.ActiveReports.Label rango;
        public DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.TextBox lblDireccionEmpresa;
        /// <summary>
        /// This session is used only to load the company in DataInitialize, and the lookup is
        /// skipped when it is null.
        /// </summary>
        private ISession db;
        private bool _ocultarEncabezado;
        /// <summary>
        /// When this flag is false, the header shows a fixed demonstration company name instead of
        /// the database lookup.
        /// </summary>
        private bool _claveValida;
        private bool _imprimirDireccion;
        private bool _imprimirFechayHora;

        #endregion Variables

        #region Constructor
        /// <summary>
        /// Counts header formats while headers are being hidden; it stops at 1, after which each
        /// header is drawn compact.
        /// </summary>
        private int x = 0;
        #endregion

        #region Eventos

        /// <summary>
        /// Initializes the Report.
        /// </summary>
        public rptMasterPageHorizontal(ISession db, bool ocultarEncabezados, bool esClaveValida,bool imprimirDireccion = false, bool imprimirFechayHora = true)
        {
            InitializeComponent();
            this.db = db;
            _claveValida = esClaveValida;
            _ocultarEncabezado = ocultarEncabezados;
            _imprimirDireccion = imprimirDireccion;
            _imprimirFechayHora = imprimirFechayHora;
            lblFecha.Visible = _imprimirFechayHora;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// txtN is a running page count (SummaryRunning.All) and txtM is the total page count,
        /// which together form "Hoja: N de M". The rango and address labels start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMasterPageHorizontal));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.lblFecha = new DataDynamics.ActiveReports.Label();
            this.lblNombreReporte = new DataDynamics.ActiveReports.Label();
            this.lblEmpresa = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtN = new DataDynamics.ActiveReports.TextBox();
            this.txtM = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.rango = new DataDynamics.ActiveReports.Label();
            this.lblDireccionEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.subReportMaster = new DataDynamics.ActiveReports.SubReport();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rango)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDireccionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblFecha,
            this.lblNombreReporte,
            this.lblEmpresa,
            this.label2,
            this.txtN,
            this.txtM,
            this.label1,
            this.rango,
            this.lblDireccionEmpresa});
            this.pageHeader.Height = 0.52F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
            // 
            // lblFecha
            // 
            this.lblFecha.Height = 0.15F;
            this.lblFecha.HyperLink = null;
            this.lblFecha.Left = 0.4F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblFecha.Text = "09/09/2009 03:30 pm";
            this.lblFecha.Top = 0.094F;
            this.lblFecha.Width = 1.591F;
            // 
            // lblNombreReporte
            // 
            this.lblNombreReporte.Height = 0.15F;
            this.lblNombreReporte.HyperLink = null;
            this.lblNombreReporte.Left = 0F;
            this.lblNombreReporte.Name = "lblNombreReporte";
            this.lblNombreReporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.lblNombreReporte.Text = "NOMBRE DEL REPORTE";
            this.lblNombreReporte.Top = 0.264F;
            this.lblNombreReporte.Width = 10.885F;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.Height = 0.15F;
            this.lblEmpresa.HyperLink = null;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.lblEmpresa.Text = "EMPRESA";
            this.lblEmpresa.Top = 0.03F;
            this.lblEmpresa.Width = 10.885F;
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 8.747001F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.label2.Text = "Hoja:";
            this.label2.Top = 0.094F;
            this.label2.Width = 0.566F;
            // 
            // txtN
            // 
            this.txtN.Height = 0.15F;
            this.txtN.Left = 9.343F;
            this.txtN.Name = "txtN";
            this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtN.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtN.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtN.Text = "#";
            this.txtN.Top = 0.094F;
            this.txtN.Width = 0.344F;
            // 
            // txtM
            // 
            this.txtM.Height = 0.15F;
            this.txtM.Left = 9.987F;
            this.txtM.Name = "txtM";
            this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtM.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtM.Text = "#";
            this.txtM.Top = 0.094F;
            this.txtM.Width = 0.344F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 9.725F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.label1.Text = "de";
            this.label1.Top = 0.094F;
            this.label1.Width = 0.222F;
            // 
            // rango
            // 
            this.rango.Height = 0.14F;
            this.rango.HyperLink = null;
            this.rango.Left = 0F;
            this.rango.Name = "rango";
            this.rango.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.rango.Text = "";
            this.rango.Top = 0.3719999F;
            this.rango.Visible = false;
            this.rango.Width = 10.43F;
            // 
            // lblDireccionEmpresa
            // 
            this.lblDireccionEmpresa.CanGrow = false;
            this.lblDireccionEmpresa.CanShrink = true;
            this.lblDireccionEmpresa.Height = 0.098F;
            this.lblDireccionEmpresa.Left = 2.012F;
            this.lblDireccionEmpresa.Name = "lblDireccionEmpresa";
            this.lblDireccionEmpresa.Style = "font-family: Arial; font-size: 5pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.lblDireccionEmpresa.Text = "Direccion de la Empresa";
            this.lblDireccionEmpresa.Top = 0.144F;
            this.lblDireccionEmpresa.Visible = false;
            this.lblDireccionEmpresa.Width = 7.005f;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subReportMaster});
            this.detail.Height = 1.291732F;
            this.detail.Name = "detail";
            // 
            // subReportMaster
            // 
            this.subReportMaster.CloseBorder = false;
            this.subReportMaster.Height = 1.291732F;
            this.subReportMaster.Left = 0F;
            this.subReportMaster.Name = "subReportMaster";
            this.subReportMaster.Report = null;
            this.subReportMaster.ReportName = "subReportMaster";
            this.subReportMaster.Top = 0F;
            this.subReportMaster.Width = 11.024F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // rptMasterPageHorizontal
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.1968504F;
            this.PageSettings.Margins.Left = 0.1968504F;
            this.PageSettings.Margins.Right = 0.1968504F;
            this.PageSettings.Margins.Top = 0.1968504F;
            this.PageSettings.Orientation = DataDynamics.ActiveReports.Document.PageOrientation.Landscape;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 11.024F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norm" +
                        "al; font-size: 10pt; color: Black; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ddo-char-set: 204", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
                        "italic; ddo-char-set: 204", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ddo-char-set: 204", "Heading3", "Normal"));
            this.PageStart += new System.EventHandler(this.rptMasterPageHorizontal_PageStart);
            this.DataInitialize += new System.EventHandler(this.rptMasterPageHorizontal_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rango)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDireccionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion



        #endregion
        /// <summary>
        /// Parameters[0] holds the company id and Parameters[1] holds the report title. The
        /// optional NombreEmpresa and Rango parameters are read by name.
        /// </summary>
        private void rptMasterPageHorizontal_DataInitialize(object sender, System.EventArgs e)
        {
            string nombreEmpresa = string.Empty;
            string direccionRfc = string.Empty;

            if(_claveValida)
            {
                // With an empty id or no session, the name stays empty and the header falls back
                // to "SuperADMINISTRADOR".
                if (!String.IsNullOrEmpty(Parameters[0].Value) && this.db != null)
                {
                    ICriteria c = this.db.CreateCriteria(typeof(EmpresaDTO))
                    .Add(Restrictions.Eq("Id", Convert.ToInt32(Parameters[0].Value)));

                    EmpresaDTO empDTO = (EmpresaDTO)c.UniqueResult();
               

                    nombreEmpresa = empDTO.Nombre;

                    // This produces text in the form "<DireccionFormatoReporte> R.F.C. <Rfc>" for
                    // the address line.
                    direccionRfc = string.Format("{0} R.F.C. {1}",empDTO.Direccion.DireccionFormatoReporte,empDTO.Rfc);
                    //PARA QUE CAMBIE EL NOMBRE DE LA EMPRESA SI SE CAMBIA, NO EL BIND DEL FRAMEWORK P QUE ESO NO SE ACTUALIZA YA EN EL PARAMETRO SINO EN EL LABEL DE LA EMPRESA PARA ALGUNOS REPORTES QUE NO MANEJAN EL BIND
                    if (Parameters["NombreEmpresa"] != null)
                    {
                        // A non-blank NombreEmpresa parameter overrides the name loaded from the
                        // database.
                        if (Parameters["NombreEmpresa"].Value != null)
                        {
                            if (Parameters["NombreEmpresa"].Value.ToString().Trim().ToString() != "")
                                nombreEmpresa = Parameters["NombreEmpresa"].Value.ToString();
                        }
                    }
                }
            }
            else
            {
                nombreEmpresa = "DEMOSTRACION VELLELIO PROHIBIDO SU USO COMERCIAL, S.A. DE C.V.";
            }
            this.lblEmpresa.Text = !String.IsNullOrEmpty(nombreEmpresa) ? nombreEmpresa : "SuperADMINISTRADOR";
            this.lblNombreReporte.Text = Parameters[1].Value;
            // The date uses DateTime.Now in the current culture's default format.
            this.lblFecha.Text = System.DateTime.Now.ToString();
            this.lblFecha.Visible = _imprimirFechayHora;
            this.lblDireccionEmpresa.Text = direccionRfc;
            this.lblDireccionEmpresa.Visible = _imprimirDireccion;
            // rango stays invisible, so its text only decides the header height in
            // pageHeader_Format.
            if (Parameters["Rango"] != null)
            {
                this.rango.Text = Parameters["Rango"].Value;
            }

        }

        /// <summary>
        /// With no rango text, the header shrinks from the designed 0.52 to 0.35.
        /// </summary>
        private void pageHeader_Format(object sender, System.EventArgs e)
        {
            if(rango.Text == "")
            {
                pageHeader.Height = 0.350F;

            }

            // The first header is drawn in full and only increments x. Every later header hides
            // the company and title, shrinks to 0.13 and moves the date and page labels to the
            // top.
            if (_ocultarEncabezado)
            {
                if (x == 1)
                {
                    lblNombreReporte.Visible = false;
                    lblEmpresa.Visible = false;
                    pageHeader.Height = 0.13F;
                    // Only Y changes; each label keeps its designed X position.
                    lblFecha.Location = new System.Drawing.PointF(lblFecha.Location.X,0F);
                    label2.Location = new System.Drawing.PointF(label2.Location.X, 0F);
                    txtN.Location = new System.Drawing.PointF(txtN.Location.X, 0F);
                    label1.Location = new System.Drawing.PointF(label1.Location.X, 0F);
                    txtM.Location = new System.Drawing.PointF(txtM.Location.X, 0F);
                }
                else
                {
                    pageHeader.Visible = true;
                    x++;
                }
            }

        }

        private void rptMasterPageHorizontal_PageStart(object sender, System.EventArgs e)
        {

        }

    }
}
