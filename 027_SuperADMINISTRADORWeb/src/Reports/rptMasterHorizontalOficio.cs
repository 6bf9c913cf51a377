/*
 * Prints a page header around a single subreport. The detail section holds only subReportMaster,
 * which is public and starts with no report. The page header shows the company name, report title,
 * print time, a page count and an optional range line. The constructor stores the session and two
 * flags, and DataInitialize fills the labels from Parameters. pageHeader_Format runs for each page
 * and uses the shared counter x to decide when to trim the header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMasterHorizontalOficio.
	/// </summary>
	public class rptMasterHorizontalOficio : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Used only in DataInitialize to look up the company name; when it is null, the lookup is
		/// skipped.
		/// </summary>
		ISession db;
        /// <summary>
        /// Counts header formats while headers are hidden: it is 0 before the first page's header
        /// and 1 after it, and never goes higher.
        /// </summary>
        private int x = 0;
		private bool _ocultarEncabezado;
		private bool _claveValida;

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

		public rptMasterHorizontalOficio(ISession db, bool ocultarEncabezados, bool esClaveValida)
		{
			InitializeComponent();
			this.db = db;
			_claveValida = esClaveValida;
			_ocultarEncabezado = ocultarEncabezados;

		}
		private void rptMasterHorizontalOficio_PageStart(object sender, EventArgs e)
		{

		}
		private void rptMasterHorizontalOficio_DataInitialize(object sender, EventArgs e)
		{
			string Empresa = string.Empty;

			#region Obtencion de Empresa que emite el reporte
			// When the key is not valid, a fixed demonstration company name is used and the
			// parameters are ignored.
			if (_claveValida)
			{
				// Parameters[0] holds the company id; Convert.ToInt32 throws FormatException if it
				// is not numeric.
				if (!string.IsNullOrEmpty(Parameters[0].Value) && db != null)
				{
					ICriteria cEmpresa = db.CreateCriteria(typeof(Empresa)).Add(Restrictions.Eq("Id", Convert.ToInt32(Parameters[0].Value)))
									.SetProjection(Projections.Property("Nombre"));
					Empresa = cEmpresa.UniqueResult().ToString();
					// A non-blank "NombreEmpresa" parameter replaces the name read from the
					// database.
					if (Parameters["NombreEmpresa"] != null)
					{
						if (Parameters["NombreEmpresa"].Value != null)
						{
							if (Parameters["NombreEmpresa"].Value.ToString().Trim().ToString() != "")
							{
								Empresa = Parameters["NombreEmpresa"].Value.ToString();
							}
						}
					}
				}
			}
			else
			{
				Empresa = "DEMOSTRACION VELLELIO PROHIBIDO SU USO COMERCIAL, S.A. DE C.V.";
			}

			#endregion

			// Falls back to "SuperADMINISTRADOR" when no name was set, for example with a valid
			// key but an empty company id.
			lblEmpresa.Text = (!string.IsNullOrEmpty(Empresa)) ? Empresa : "SuperADMINISTRADOR";
			lblNombreReporte.Text = Parameters[1].Value;
			lblFecha.Text = DateTime.Now.ToString();

			#region Mostrar el rango de las fechas del mes a consultar
			if (Parameters["Rango"] != null)
			{
				rango.Text = Parameters["Rango"].Value;
			}
			#endregion
		}

		private void pageHeader_Format(object sender, EventArgs e)
		{
			// With no range text, the header shrinks from 0.412 to 0.35 inches, dropping most of
			// the range line, which sits at top 0.272.
			if (rango.Text == "")
			{
				pageHeader.Height = 0.35f;
			}
			if (_ocultarEncabezado)
			{
				// For example, page 1 finds x at 0, keeps the full header and sets x to 1. Later
				// pages hide the company and title, shrink the header to 0.13 and move the date
				// and page count to top 0.
				if (x == 1)
				{
					lblNombreReporte.Visible = false;
					lblEmpresa.Visible = false;

					pageHeader.Height = 0.13f;
					lblFecha.Location = new System.Drawing.PointF(lblFecha.Location.X, 0);
					label2.Location = new System.Drawing.PointF(label2.Location.X, 0);
					txtN.Location = new System.Drawing.PointF(txtN.Location.X, 0);
					label1.Location = new System.Drawing.PointF(label1.Location.X, 0);
					txtM.Location = new System.Drawing.PointF(txtM.Location.X, 0);
				}
				else
				{
					pageHeader.Visible = true;
					x++;
				}
			}
		}
		private void rptMasterHorizontalOficio_ReportStart(object sender, EventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMasterHorizontalOficio));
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
			this.lblFecha.Width = 7.496F;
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
			this.lblNombreReporte.Width = 10.885F;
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
			this.lblEmpresa.Width = 10.885F;
			// 
			// label2
			// 
			this.label2.Height = 0.15F;
			this.label2.HyperLink = null;
			this.label2.Left = 8.747F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.label2.Text = "Hoja:";
			this.label2.Top = 0.064F;
			this.label2.Width = 0.566F;
			// 
			// txtN
			// 
			this.txtN.Height = 0.15F;
			this.txtN.Left = 9.343F;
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
			this.txtM.Left = 9.987F;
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
			this.label1.Left = 9.725F;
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
			this.rango.Width = 10.43F;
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
			this.subReportMaster.Left = 0.04F;
			this.subReportMaster.Name = "subReportMaster";
			this.subReportMaster.Report = null;
			this.subReportMaster.ReportName = "subReportMaster";
			this.subReportMaster.Top = 0F;
			this.subReportMaster.Width = 13.125F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0.25F;
			this.pageFooter.Name = "pageFooter";
			// 
			// rptMasterHorizontalOficio
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 13.21667F;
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
