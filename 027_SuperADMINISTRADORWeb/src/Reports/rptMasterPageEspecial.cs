/*
 * Defines a letter-size ActiveReports page frame whose detail section holds one subreport, and
 * whose header shows the company name, the report title, the print time, "Hoja: N de M" and an
 * optional range line. DataInitialize fills the header from the report Parameters, looking up the
 * company name through the NHibernate session. It uses fixed demonstration text when the key flag
 * is false. pageHeader_Format then shrinks the header after its first formatting when headers are
 * to be hidden, and counts those passes in the field x.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using System;
using System.ComponentModel;
using System.Drawing;



namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptMasterPageEspecial : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// May be null, in which case the company lookup is skipped.
        /// </summary>
        ISession db;
        private bool _ocultarEncabezado, _claveValida;
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private Label lblFecha;
        private Label lblNombreReporte;
        private Label label2;
        /// <summary>
        /// Running PageCount over all pages gives the current page number; txtM, without running,
        /// gives the total.
        /// </summary>
        private TextBox txtN;
        private TextBox txtM;
        private Label label1;
        /// <summary>
        /// Public so the caller can set its Report; the designer leaves it null.
        /// </summary>
        public SubReport subReportMaster;
        private TextBox lblEmpresa;
        private TextBox rango;
        /// <summary>
        /// Counts header formats; only goes from 0 to 1.
        /// </summary>
        int x = 0;
        public rptMasterPageEspecial(ISession db, bool ocultarEncabezados, bool esClaveValida)
		{
			InitializeComponent();
            this.db = db;
            _claveValida = esClaveValida;
            _ocultarEncabezado = ocultarEncabezados;
		}
      
        private void rptMasterPage_DataInitialize(object sender, EventArgs e)
        {
            string nombreEmpresa = string.Empty;
            if (_claveValida)
            {
                // Parameters[0] carries the company Id; if it is empty or db is null, the name
                // stays empty and falls back to "SuperADMINISTRADOR".
                if (!string.IsNullOrEmpty(Parameters[0].Value) && db != null)
                {
                    // Projects only the Nombre column of the Empresa whose Id matches.
                    var idEmpresa = db.CreateCriteria(typeof(Empresa)).Add(Restrictions.Eq("Id", Convert.ToInt32(Parameters[0].Value))).SetProjection(Projections.Property("Nombre")).UniqueResult();
                    nombreEmpresa = idEmpresa.ToString();
                    if (Parameters["NombreEmpresa"] != null)
                    {
                        if (Parameters["NombreEmpresa"].Value != null)
                        {
                            // A NombreEmpresa parameter that is not blank after trimming overrides
                            // the name read from the database.
                            if (Parameters["NombreEmpresa"].Value.ToString().Trim().ToString() != "")
                            {
                                nombreEmpresa = Parameters["NombreEmpresa"].Value.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                nombreEmpresa = "DEMOSTRACION EMPRESA MODELO PROHIBIDO SU USO COMERCIAL, S.A. DE C.V.";
            }
            lblEmpresa.Text = !string.IsNullOrEmpty(nombreEmpresa) ? nombreEmpresa : "SuperADMINISTRADOR";
            // Positional: Parameters[1] is the report title.
            lblNombreReporte.Text = Parameters[1].Value;
            lblFecha.Text = DateTime.Now.ToString();
            if (Parameters["Rango"] != null)
            {
                rango.Text = Parameters["Rango"].Value;
            }
        }

        private void pageHeader_Format(object sender, EventArgs e)
        {
            if (rango.Text == "")
            {
                pageHeader.Height = 0.35f;
            }
            if (_ocultarEncabezado)
            {
                // From the second format onward, with x at 1, the title and company rows are
                // hidden and the date and page fields move to the top.
                if (x == 1)
                {
                    lblNombreReporte.Visible = false;
                    lblEmpresa.Visible = false;
                    pageHeader.Height = 0.13f;
                    lblFecha.Location = new PointF(
                    lblFecha.Location.X, 0f);
                    label2.Location = new PointF(
                    label2.Location.X, 0f);
                    txtN.Location = new PointF(
                    txtN.Location.X, 0f);
                    label1.Location = new PointF(
                    label1.Location.X, 0f);
                    txtM.Location = new PointF(
                    txtM.Location.X, 0f);
                }
                else
                {
                    pageHeader.Visible = true;
                    x++;
                }
            }

        }
        private void rptMasterPage_ReportStart(object sender, EventArgs e)
        {
        }

        private void rptMasterPage_PageStart(object sender, EventArgs e)
        {
        }

		#region ActiveReports Designer generated code


		/// <summary>
		/// Nothing beyond the base class is released.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMasterPageEspecial));

            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.lblFecha = new DataDynamics.ActiveReports.Label();
            this.lblNombreReporte = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtN = new DataDynamics.ActiveReports.TextBox();
            this.txtM = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.rango = new DataDynamics.ActiveReports.TextBox();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.subReportMaster = new DataDynamics.ActiveReports.SubReport();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rango)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblFecha,
            this.lblNombreReporte,
            this.label2,
            this.txtN,
            this.txtM,
            this.label1,
            this.lblEmpresa,
            this.rango});
            this.pageHeader.Height = 0.319F;
            this.pageHeader.Name = "pageHeader";
            pageHeader.Format += new EventHandler(pageHeader_Format);
            // 
            // lblFecha
            // 
            this.lblFecha.Height = 0.15F;
            this.lblFecha.HyperLink = null;
            this.lblFecha.Left = 0.16F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.lblFecha.Text = "09/09/2009 03:30 pm";
            this.lblFecha.Top = 0.105F;
            this.lblFecha.Width = 3.352F;
            // 
            // lblNombreReporte
            // 
            this.lblNombreReporte.Height = 0.15F;
            this.lblNombreReporte.HyperLink = null;
            this.lblNombreReporte.Left = 0F;
            this.lblNombreReporte.Name = "lblNombreReporte";
            this.lblNombreReporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.lblNombreReporte.Text = "NOMBRE DEL REPORTE";
            this.lblNombreReporte.Top = 0.206F;
            this.lblNombreReporte.Width = 8.532F;
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 4.47F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.label2.Text = "Hoja:";
            this.label2.Top = 0.105F;
            this.label2.Width = 2.992F;
            // 
            // txtN
            // 
            this.txtN.Height = 0.15F;
            this.txtN.Left = 7.471999F;
            this.txtN.Name = "txtN";
            this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtN.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtN.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtN.Text = "1234#";
            this.txtN.Top = 0.105F;
            this.txtN.Width = 0.32F;
            // 
            // txtM
            // 
            this.txtM.Height = 0.15F;
            this.txtM.Left = 8.095003F;
            this.txtM.Name = "txtM";
            this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtM.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtM.Text = "#";
            this.txtM.Top = 0.105F;
            this.txtM.Width = 0.4049997F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 7.813998F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
    "har-set: 1";
            this.label1.Text = "de";
            this.label1.Top = 0.105F;
            this.label1.Width = 0.207F;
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
            this.lblEmpresa.Width = 8.532F;
            // 
            // rango
            // 
            this.rango.CanShrink = true;
            this.rango.Height = 0.139F;
            this.rango.Left = 0F;
            this.rango.Name = "rango";
            this.rango.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
            this.rango.Text = null;
            this.rango.Top = 0.331F;
            this.rango.Visible = false;
            this.rango.Width = 8.706F;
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
            this.subReportMaster.Height = 1.292F;
            this.subReportMaster.Left = 0F;
            this.subReportMaster.Name = "subReportMaster";
            this.subReportMaster.Report = null;
            this.subReportMaster.ReportName = "subReportMaster";
            this.subReportMaster.Top = 0F;
            this.subReportMaster.Width = 8.74F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // rptMasterPageEspecial
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.1968504F;
            this.PageSettings.Margins.Left = 0.1968504F;
            this.PageSettings.Margins.Right = 0.1968504F;
            this.PageSettings.Margins.Top = 0.1968504F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.746F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
                        "mal; font-size: 10pt; color: Black; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptMasterPage_ReportStart);
            this.PageStart += new System.EventHandler(this.rptMasterPage_PageStart);
            this.DataInitialize += new System.EventHandler(this.rptMasterPage_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rango)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
    }
}
