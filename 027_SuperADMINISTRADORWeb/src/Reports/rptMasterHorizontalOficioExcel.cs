/*
 * Builds an ActiveReports page frame whose header shows the company name, report title, current
 * date and time, a page "Hoja: N de M" count, and an optional range line, while the detail band
 * only holds the public subReportMaster slot for content supplied from outside. The constructor
 * stores an NHibernate session and two flags that the event handlers later read. DataInitialize
 * fills the header labels from report parameters, looking up the company name through the session
 * when the key flag is set. pageHeader_Format then uses the rango text and the hide flag, together
 * with the counter x, to decide the header's height and which labels stay visible.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptMasterHorizontalOficioExcel.
    /// </summary>
    public class rptMasterHorizontalOficioExcel : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Used only in DataInitialize; when null, the company lookup is skipped and the header
        /// falls back to the default name.
        /// </summary>
        private NHibernate.ISession db = null;
        private bool _ocultarEncabezado = false;// to hides report header in subreports.
        /// <summary>
        /// When false, DataInitialize ignores every company parameter and shows a fixed
        /// demonstration name.
        /// </summary>
        private bool _claveValida = false;
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.Label lblFecha;
        private DataDynamics.ActiveReports.Label lblNombreReporte;
        private DataDynamics.ActiveReports.Label lblEmpresa;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox txtN;
        private DataDynamics.ActiveReports.TextBox txtM;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label rango;
        public DataDynamics.ActiveReports.SubReport subReportMaster;
        /// <summary>
        /// Counts header formats while hiding is on; it only rises from 0 to 1, so the header is
        /// shown in full exactly once.
        /// </summary>
        private int x = 0;
		public rptMasterHorizontalOficioExcel( NHibernate.ISession db, bool ocultarEncabezados, bool esClaveValida)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.db = db;
            _claveValida = esClaveValida;
            _ocultarEncabezado = ocultarEncabezados;
        }
        /// <summary>
        /// PageStart Event.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">EventArgs</param> 

        private void rptMasterHorizontalOficio_PageStart(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Se determinan los parámetros del reporte que se obtendrán de la base de datos relacionados
        /// con la empresa y el nombre del reporte
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">EventArgs</param>
        private void rptMasterHorizontalOficio_DataInitialize(object sender, System.EventArgs e)
        {
            string nombreEmpresa = string.Empty;
            if (_claveValida)
            {
                // Parameters[0] must hold a numeric company Id because Convert.ToInt32 parses it;
                // the query projects only the Nombre column of the matching Empresa.
                if (!string.IsNullOrEmpty(Parameters[0].Value) && (null != db))
                {
                    NHibernate.ICriteria crit = db.CreateCriteria(typeof(SuperADMINISTRADOR.Core.Empresa));
                    crit.Add(NHibernate.Criterion.Restrictions.Eq("Id", Convert.ToInt32(base.Parameters[0].Value)));
                    crit.SetProjection(NHibernate.Criterion.Projections.Property("Nombre"));

                    nombreEmpresa = crit.UniqueResult().ToString();

                    // A non-blank NombreEmpresa parameter overrides the name read from the
                    // database; a missing, null or whitespace-only value keeps the database name.
                    if (Parameters["NombreEmpresa"] != null)
                    {
                        if (Parameters["NombreEmpresa"].Value != null)
                        {
                            if (Parameters["NombreEmpresa"].Value.ToString().Trim().ToString() != "")
                                nombreEmpresa = Parameters["NombreEmpresa"].Value.ToString();
                        }
                    }
                }
            }
            else
                nombreEmpresa = "DEMOSTRACION VELLELIO PROHIBIDO SU USO COMERCIAL, S.A. DE C.V.";


            // For example, a valid key with an empty Parameters[0] leaves nombreEmpresa empty, so
            // the label shows "SuperADMINISTRADOR".
            this.lblEmpresa.Text = (!string.IsNullOrEmpty(nombreEmpresa)) ? nombreEmpresa : "SuperADMINISTRADOR";
            
            // Parameters[1] is read by position and holds the report title.
            this.lblNombreReporte.Text = base.Parameters[1].Value;
            this.lblFecha.Text = DateTime.Now.ToString();

            if (Parameters["Rango"] != null)
            {
                this.rango.Text = Parameters["Rango"].Value;
            }
        }
        /// <summary>
        /// Ajusta la altura del encabezado de página y oculta el encabezado repetido cuando así se indica.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">EventArgs</param>
        private void pageHeader_Format(object sender, System.EventArgs e)
        {
            // With no range text the header drops from 0.412 to 0.350, cutting off the band where
            // rango sits at top 0.272.
            if (rango.Text == "")
            {
                this.pageHeader.Height = 0.350F;
            }

            if (_ocultarEncabezado)
            {
                // The first format with hiding on increments x and shows the full header. Every
                // later format hides the company and title, shrinks the header to 0.130, and moves
                // the date and page numbering to the top.
                if (x == 1)//save a second page header, ar creates a pageheader automatically
                {
                    this.lblNombreReporte.Visible = false;
                    this.lblEmpresa.Visible = false;
                    this.pageHeader.Height = 0.130F;
                    this.lblFecha.Location = new System.Drawing.PointF(this.lblFecha.Location.X, 0F);
                    this.label2.Location = new System.Drawing.PointF(this.label2.Location.X, 0F);
                    this.txtN.Location = new System.Drawing.PointF(this.txtN.Location.X, 0F);
                    this.label1.Location = new System.Drawing.PointF(this.label1.Location.X, 0F);
                    this.txtM.Location = new System.Drawing.PointF(this.txtM.Location.X, 0F);
                }
                else
                {
                    this.pageHeader.Visible = true;
                    x++;
                }
            }
        }
        private void rptMasterHorizontalOficio_ReportStart(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the sections and wires the handlers. txtN uses a running page count and txtM a
        /// plain page count, giving the current page and the page total.
        /// </summary>
        private void InitializeComponent()
        {
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.lblFecha = new DataDynamics.ActiveReports.Label();
            this.lblNombreReporte = new DataDynamics.ActiveReports.Label();
            this.lblEmpresa = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtN = new DataDynamics.ActiveReports.TextBox();
            this.txtM = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.rango = new DataDynamics.ActiveReports.Label();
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
            this.rango});
            this.pageHeader.Height = 0.412F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
            // 
            // lblFecha
            // 
            this.lblFecha.Height = 0.15F;
            this.lblFecha.HyperLink = null;
            this.lblFecha.Left = 0.4F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.lblFecha.Text = "09/09/2009 03:30 pm";
            this.lblFecha.Top = 0.064F;
            this.lblFecha.Width = 15.722F;
            // 
            // lblNombreReporte
            // 
            this.lblNombreReporte.Height = 0.15F;
            this.lblNombreReporte.HyperLink = null;
            this.lblNombreReporte.Left = 0F;
            this.lblNombreReporte.Name = "lblNombreReporte";
            this.lblNombreReporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.lblNombreReporte.Text = "NOMBRE DEL REPORTE";
            this.lblNombreReporte.Top = 0.164F;
            this.lblNombreReporte.Width = 17.426F;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.Height = 0.15F;
            this.lblEmpresa.HyperLink = null;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.lblEmpresa.Text = "EMPRESA";
            this.lblEmpresa.Top = 0F;
            this.lblEmpresa.Width = 17.426F;
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 16.132F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label2.Text = "Hoja:";
            this.label2.Top = 0.064F;
            this.label2.Width = 0.2960005F;
            // 
            // txtN
            // 
            this.txtN.Height = 0.15F;
            this.txtN.Left = 16.448F;
            this.txtN.Name = "txtN";
            this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtN.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtN.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtN.Text = "#";
            this.txtN.Top = 0.064F;
            this.txtN.Width = 0.344F;
            // 
            // txtM
            // 
            this.txtM.Height = 0.15F;
            this.txtM.Left = 17.082F;
            this.txtM.Name = "txtM";
            this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtM.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtM.Text = "#";
            this.txtM.Top = 0.064F;
            this.txtM.Width = 0.344F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 16.82F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.label1.Text = "de";
            this.label1.Top = 0.064F;
            this.label1.Width = 0.222F;
            // 
            // rango
            // 
            this.rango.Height = 0.14F;
            this.rango.HyperLink = null;
            this.rango.Left = 0F;
            this.rango.Name = "rango";
            this.rango.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.rango.Text = "";
            this.rango.Top = 0.272F;
            this.rango.Visible = false;
            this.rango.Width = 17.426F;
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
            this.subReportMaster.Left = 0.09F;
            this.subReportMaster.Name = "subReportMaster";
            this.subReportMaster.Report = null;
            this.subReportMaster.ReportName = "subReportMaster";
            this.subReportMaster.Top = 0F;
            this.subReportMaster.Width = 17.336F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.25F;
            this.pageFooter.Name = "pageFooter";
            // 
            // rptMasterHorizontalOficioExcel
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 17.52083F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptMasterHorizontalOficio_ReportStart);
            this.PageStart += new System.EventHandler(this.rptMasterHorizontalOficio_PageStart);
            this.DataInitialize += new System.EventHandler(this.rptMasterHorizontalOficio_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rango)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
