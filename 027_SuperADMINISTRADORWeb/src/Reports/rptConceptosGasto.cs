/*
 * Builds a printed list of expense concepts (ConceptoGasto), grouped by catalog number, with a
 * record count in the closing footer. FetchData walks the report's DataSource list by the counter
 * i. On the first record it queries the catalog's EstructuraNivel of Tipo 5 through the NHibernate
 * session and keeps it for every later row. It uses that structure to indent and zero-pad each
 * key.
 */
namespace SuperADMINISTRADOR.Web.Reports {
	using System.Resources;
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	using System.Linq;
	using NHibernate;
	using NHibernate.Linq;
	using NHibernate.Criterion;
	using SuperADMINISTRADOR.Core;
	using System.Collections;

	public class rptConceptosGasto : DataDynamics.ActiveReports.ActiveReport {
		#region ActiveReports Designer generated code

		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox txtTotalRegistros;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Label label8;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.TextBox txtClave;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.GroupHeader ghCatalogo;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.GroupFooter groupFooter2;
		private DataDynamics.ActiveReports.TextBox txtNumeroCatalogoId;

		protected override void Dispose(bool disposing) {
			if (disposing) {
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptConceptosGasto));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.label8 = new DataDynamics.ActiveReports.Label();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalRegistros = new DataDynamics.ActiveReports.TextBox();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.ghCatalogo = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.txtNumeroCatalogoId = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroCatalogoId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClave,
            this.textBox1,
            this.textBox41,
            this.textBox4,
            this.textBox43});
			this.detail.Height = 0.5565459F;
			this.detail.Name = "detail";
			// 
			// txtClave
			// 
			this.txtClave.Height = 0.17F;
			this.txtClave.Left = 0.02F;
			this.txtClave.Name = "txtClave";
			this.txtClave.Style = "font-family: Arial; font-size: 8pt";
			this.txtClave.Text = "0004";
			this.txtClave.Top = 0F;
			this.txtClave.Width = 0.448F;
			// 
			// textBox1
			// 
			this.textBox1.DataField = "Nombre";
			this.textBox1.Height = 0.17F;
			this.textBox1.Left = 0.488F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt";
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 7.406F;
			// 
			// textBox41
			// 
			this.textBox41.DataField = "InformacionGenerica.InfoFormatoReporte";
			this.textBox41.Height = 0.17F;
			this.textBox41.Left = 1.29F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.textBox41.Text = "Alta";
			this.textBox41.Top = 0.19F;
			this.textBox41.Width = 6.604001F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.17F;
			this.textBox4.Left = 0.02F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox4.Text = "Alta/Cambio/Baja:\r\n";
			this.textBox4.Top = 0.19F;
			this.textBox4.Width = 1.25F;
			// 
			// textBox43
			// 
			this.textBox43.CanGrow = false;
			this.textBox43.Height = 0.17F;
			this.textBox43.Left = 0.02F;
			this.textBox43.Name = "textBox43";
			this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 0";
			this.textBox43.Text = null;
			this.textBox43.Top = 0.37F;
			this.textBox43.Width = 7.874F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label8,
            this.line1});
			this.groupHeader1.Height = 0.1874999F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// label8
			// 
			this.label8.Height = 0.17F;
			this.label8.HyperLink = null;
			this.label8.Left = 0.02F;
			this.label8.Name = "label8";
			this.label8.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-decoration: underlin" +
    "e; ddo-char-set: 1";
			this.label8.Text = "Concepto de Gastos";
			this.label8.Top = 0F;
			this.label8.Width = 1.25F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 0.008F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.17F;
			this.line1.Width = 8.052F;
			this.line1.X1 = 0.008F;
			this.line1.X2 = 8.06F;
			this.line1.Y1 = 0.17F;
			this.line1.Y2 = 0.17F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalRegistros,
            this.label1,
            this.line2});
			this.groupFooter1.Height = 0.3648334F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// txtTotalRegistros
			// 
			this.txtTotalRegistros.DataField = "Id";
			this.txtTotalRegistros.Height = 0.17F;
			this.txtTotalRegistros.Left = 1.644F;
			this.txtTotalRegistros.Name = "txtTotalRegistros";
			this.txtTotalRegistros.Style = "font-family: Arial; font-size: 7pt; ddo-char-set: 1";
			this.txtTotalRegistros.Text = null;
			this.txtTotalRegistros.Top = 0.04F;
			this.txtTotalRegistros.Width = 0.739F;
			// 
			// label1
			// 
			this.label1.Height = 0.17F;
			this.label1.HyperLink = null;
			this.label1.Left = 0.02F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; ddo-char-set: 1";
			this.label1.Text = "No. Conceptos de Gastos:";
			this.label1.Top = 0.04F;
			this.label1.Width = 1.604F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 0F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0F;
			this.line2.Width = 8.052F;
			this.line2.X1 = 0F;
			this.line2.X2 = 8.052F;
			this.line2.Y1 = 0F;
			this.line2.Y2 = 0F;
			// 
			// ghCatalogo
			// 
			this.ghCatalogo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.txtNumeroCatalogoId});
			this.ghCatalogo.DataField = "NumeroCatalogoId";
			this.ghCatalogo.Height = 0.25F;
			this.ghCatalogo.Name = "ghCatalogo";
			this.ghCatalogo.Format += new System.EventHandler(this.ghCatalogo_Format);
			// 
			// groupFooter2
			// 
			this.groupFooter2.Height = 0F;
			this.groupFooter2.Name = "groupFooter2";
			// 
			// textBox2
			// 
			this.textBox2.DataField = "NumeroCatalogoNombre";
			this.textBox2.Height = 0.17F;
			this.textBox2.Left = 0.02F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 7.874001F;
			// 
			// txtNumeroCatalogoId
			// 
			this.txtNumeroCatalogoId.DataField = "NumeroCatalogoId";
			this.txtNumeroCatalogoId.Height = 0.17F;
			this.txtNumeroCatalogoId.Left = 0.01999998F;
			this.txtNumeroCatalogoId.Name = "txtNumeroCatalogoId";
			this.txtNumeroCatalogoId.Style = "font-family: Arial; font-size: 8pt";
			this.txtNumeroCatalogoId.Text = null;
			this.txtNumeroCatalogoId.Top = 0.952F;
			this.txtNumeroCatalogoId.Visible = false;
			this.txtNumeroCatalogoId.Width = 1.604F;
			// 
			// rptConceptosGasto
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.174F;
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.ghCatalogo);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter2);
			this.Sections.Add(this.groupFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
            "nt-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
            "yle: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptConceptosGasto_FetchData);
			this.ReportStart += new System.EventHandler(this.rptConceptosGasto_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroCatalogoId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		/// <summary>
		/// NHibernate session passed to the constructor and used only for the level-structure query
		/// in FetchData.
		/// </summary>
		ISession db;

		/// <summary>
		/// Index of the next DataSource record; once all are consumed it equals the record count
		/// shown in the footer.
		/// </summary>
		int i = 0;

		public rptConceptosGasto(ISession db)
			: base() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.db = db;
		}

		bool buscarEstructura = true;
		/// <summary>
		/// Looked up once, from the first record's catalog, then reused for all rows.
		/// </summary>
		EstructuraNivel est;

		private void rptConceptosGasto_FetchData(object sender, ActiveReport.FetchEventArgs eArgs) {
			// DataSource must be an IList<object> holding ConceptoGasto items.
			if (i < ((IList<object>)((ActiveReport)sender).DataSource).Count) {
				object data = ((IList<object>)((ActiveReport)sender).DataSource)[i];
				ConceptoGasto co = (ConceptoGasto)data;
				if (this.buscarEstructura) {
					buscarEstructura = false;
					IQuery query = db.CreateQuery("from EstructuraNivel as estr where estr.Tipo = 5 and estr.NumeroCatalogo.Id = :numeroCatalogoId");
					query.SetParameter("numeroCatalogoId", co.NumeroCatalogo.Id);
					this.est = query.UniqueResult<EstructuraNivel>();
				}

				// NombresNiveles is indexed from NumeroNivel - 1, so levels start at 1; e.g. level
				// 2, 3 digits, Clave 7 gives three spaces then "007".
				txtClave.Text = RenderEspacios(((ConceptoGasto)data).NumeroNivel) + ((ConceptoGasto)data).Clave.ToString(RenderCeros(est.NombresNiveles[((ConceptoGasto)data).NumeroNivel - 1].NumeroDigitos));
				
				i++;
			} else {
				this.txtTotalRegistros.Text = this.i.ToString();
			}
		}

		/// <summary>
		/// Returns nCeros zeros as a custom numeric format string; zero or less yields an empty
		/// string.
		/// </summary>
		private string RenderCeros(int nCeros) {
			string res = "";
			for (int i = 0; i < nCeros; i++) {
				res = res + "0";
			}
			return res;
		}

		/// <summary>
		/// Three spaces per level above 1; level 1 or below yields an empty string.
		/// </summary>
		private string RenderEspacios(int nivel) {
			string res = "";
			nivel = (nivel - 1) * 3;
			for (int i = 0; i < nivel; i++) {
				res = res + " ";
			}

			return res;
		}

		private void rptConceptosGasto_ReportStart(object sender, EventArgs e) {
		}

		private void ghCatalogo_Format(object sender, EventArgs e) {
		}
	}
}
