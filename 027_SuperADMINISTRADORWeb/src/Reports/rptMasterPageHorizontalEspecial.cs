/*
 * Builds a landscape page-header report whose detail section holds a single subreport for the
 * body. When data initializes, the header gets a company name, the report title from parameter 1,
 * the current time and an optional range text. The company name comes from an NHibernate lookup on
 * parameter 0 when the key is valid, and a non-blank NombreEmpresa parameter overrides it.
 * Otherwise a fixed demonstration name is used. On format, the header can shrink after the first
 * page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate.Criterion;
using NHibernate;
using SuperADMINISTRADOR.Core;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptMasterPageHorizontalEspecial : ActiveReport
	{
		ISession db;
		bool _ocultarEncabezado;
		bool _claveValida;
		/// <summary>
		/// Count of formatted headers: it is 0 only for the first header, then 1 for every later
		/// one.
		/// </summary>
		int x = 0;

		public rptMasterPageHorizontalEspecial(ISession db, bool ocultarEncabezados, bool esClaveValida)
		{
			InitializeComponent();
			this.db = db;
			_claveValida = esClaveValida;
			_ocultarEncabezado = ocultarEncabezados;
		}
		 
		private void rptMasterPageHorizontal_DataInitialize(object sender, System.EventArgs eArgs)
		{
			string nombreEmpresa = string.Empty;
			if (_claveValida)
			{
				// Parameter 0 must be a numeric company Id, since Convert.ToInt32 throws on other
				// text.
				if (!string.IsNullOrEmpty(this.Parameters[0].Value) && db!=null)
				{
					ICriteria c = db.CreateCriteria(typeof(Empresa))
						.Add(Restrictions.Eq("Id", Convert.ToInt32(this.Parameters[0].Value)))
						.SetProjection(Projections.Property("Nombre"));
					nombreEmpresa = c.UniqueResult().ToString();

					// Only a non-blank value replaces the looked-up name, so "  " keeps the
					// database name.
					if (this.Parameters["NombreEmpresa"] != null)
					{
						if (this.Parameters["NombreEmpresa"].Value != null)
						{
							if (this.Parameters["NombreEmpresa"].Value.ToString().Trim().ToString() != "")
							{
								nombreEmpresa = this.Parameters["NombreEmpresa"].Value.ToString();
							}
						}
					}
				}
			}
			else 
			{
				nombreEmpresa = "DEMOSTRACION SOFTWARE EJEMPLO PROHIBIDO SU USO COMERCIAL, S.A. DE C.V.";
			}
			// An empty name, for example with no parameter 0 or no session, falls back to the
			// product name.
			lblEmpresa.Text = !string.IsNullOrEmpty(nombreEmpresa) ? nombreEmpresa : "SuperADMINISTRADOR";
			lblNombreReporte.Text = this.Parameters[1].Value;
			lblFecha.Text = System.DateTime.Now.ToString();
			if (this.Parameters["Rango"] != null)
			{
				rango.Text = this.Parameters["Rango"].Value;
			}
		}

		private void pageHeader_Format(object sender, EventArgs eArgs)
		{
			// With no range text, the header is set to a fixed 0.35 in height.
			if (rango.Text == "")
			{
				pageHeader.Height = 0.35f;
			}

			if (_ocultarEncabezado)
			{
				// On pages after the first, title and company are hidden and the date and
				// page-counter row moves to the top, so the header fits in 0.13 in.
				if (x == 1)
				{
					lblNombreReporte.Visible = false;
					lblEmpresa.Visible = false;

					pageHeader.Height = 0.13f;
					lblFecha.Location = new PointF(lblFecha.Location.X, 0);
					label2.Location = new PointF(label2.Location.X, 0);
					txtN.Location = new PointF(txtN.Location.X, 0);
					label1.Location = new PointF(label1.Location.X, 0);
					txtM.Location = new PointF(txtM.Location.X, 0);
				}
				else
				{
					pageHeader.Visible = true;
					x++;
				}
			}
		}

		private void rptMasterPageHorizontal_PageStart(object sender, EventArgs eArgs)
		{
			
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMasterPageHorizontalEspecial));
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
			this.pageHeader.Height = 0.319F;
			this.pageHeader.Name = "pageHeader";
			this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
			// 
			// lblFecha
			// 
			this.lblFecha.Height = 0.15F;
			this.lblFecha.HyperLink = null;
			this.lblFecha.Left = 0.4F;
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
				"r-set: 1";
			this.lblFecha.Text = "09/09/2009 03:30 pm";
			this.lblFecha.Top = 0.094F;
			this.lblFecha.Width = 7.496F;
			// 
			// lblNombreReporte
			// 
			this.lblNombreReporte.Height = 0.15F;
			this.lblNombreReporte.HyperLink = null;
			this.lblNombreReporte.Left = 0F;
			this.lblNombreReporte.Name = "lblNombreReporte";
			this.lblNombreReporte.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.lblNombreReporte.Text = "NOMBRE DEL REPORTE";
			this.lblNombreReporte.Top = 0.194F;
			this.lblNombreReporte.Width = 10.885F;
			// 
			// lblEmpresa
			// 
			this.lblEmpresa.Height = 0.15F;
			this.lblEmpresa.HyperLink = null;
			this.lblEmpresa.Left = 7.450581E-09F;
			this.lblEmpresa.Name = "lblEmpresa";
			this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
			this.lblEmpresa.Text = "EMPRESA";
			this.lblEmpresa.Top = 0F;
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
			this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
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
			this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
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
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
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
			this.rango.Top = 0.302F;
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
			this.subReportMaster.Left = 0F;
			this.subReportMaster.Name = "subReportMaster";
			this.subReportMaster.Report = null;
			this.subReportMaster.ReportName = "subReportMaster";
			this.subReportMaster.Top = 0F;
			this.subReportMaster.Width = 10.885F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// rptMasterPageHorizontalEspecial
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
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norma" +
				"l; font-size: 10pt; color: Black; ddo-char-set: 204", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ddo-char-set: 204", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style" +
				": italic; ddo-char-set: 204", "Heading2", "Normal"));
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
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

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
		/// <summary>
		/// Public, and its Report is still null after InitializeComponent.
		/// </summary>
		public SubReport subReportMaster;
		private DataDynamics.ActiveReports.Label rango;
	}
}
