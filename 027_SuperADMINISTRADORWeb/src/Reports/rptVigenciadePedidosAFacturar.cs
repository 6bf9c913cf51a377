/*
 * Builds a letter-size report layout, 8.5 by 11 inches, whose outermost group header prints one
 * row of underlined 8pt column headings. InitializeComponent creates every section and heading, so
 * the constructor must call it before the report runs. Sections nest in the order they are added:
 * headers from the outside in, then footers in reverse.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	using System.Collections.Generic;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	
	public class rptVigenciadePedidosAFacturar : DataDynamics.ActiveReports.ActiveReport
	{
		public rptVigenciadePedidosAFacturar()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Only the base report's cleanup runs, because the disposing branch releases nothing of
		/// its own.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			
			base.Dispose(disposing);
		}

		#region ActiveReports Designer generated code
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		/// <summary>
		/// Heading boxes sit side by side with small gaps: lbl1 spans 0 to 0.262 inches and lbl2
		/// starts at 0.282.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox lbl1;
		private DataDynamics.ActiveReports.TextBox lbl2;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox lbl6;
		private DataDynamics.ActiveReports.TextBox lbl3;
		private DataDynamics.ActiveReports.TextBox lbl4;
		private DataDynamics.ActiveReports.TextBox textBox58;
		private DataDynamics.ActiveReports.TextBox textBox59;
		private DataDynamics.ActiveReports.TextBox lbl5;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		/// <summary>
		/// Headers and footers must stay mirrored around detail in Sections.Add, since their
		/// pairing decides how the groups nest.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVigenciadePedidosAFacturar));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.lbl1 = new DataDynamics.ActiveReports.TextBox();
			this.lbl2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.lbl6 = new DataDynamics.ActiveReports.TextBox();
			this.lbl3 = new DataDynamics.ActiveReports.TextBox();
			this.lbl4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox58 = new DataDynamics.ActiveReports.TextBox();
			this.textBox59 = new DataDynamics.ActiveReports.TextBox();
			this.lbl5 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.lbl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl5)).BeginInit();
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
			this.detail.Height = 0.5333333F;
			this.detail.Name = "detail";
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0.25F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeaderEtiquetas
			// 
			this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									   this.lbl1,
																									   this.lbl2,
																									   this.textBox34,
																									   this.textBox1,
																									   this.textBox2,
																									   this.textBox4,
																									   this.textBox5,
																									   this.lbl6,
																									   this.lbl3,
																									   this.lbl4,
																									   this.textBox58,
																									   this.textBox59,
																									   this.lbl5});
			this.groupHeaderEtiquetas.Height = 0.15F;
			this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Height = 0.25F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			// 
			// groupHeaderEmpresa
			// 
			this.groupHeaderEmpresa.Height = 0.25F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Height = 0.25F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			// 
			// lbl1
			// 
			this.lbl1.CanShrink = true;
			this.lbl1.Height = 0.15F;
			this.lbl1.Left = 0F;
			this.lbl1.Name = "lbl1";
			this.lbl1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.lbl1.Text = "Emp";
			this.lbl1.Top = 0F;
			this.lbl1.Width = 0.262F;
			// 
			// lbl2
			// 
			this.lbl2.CanShrink = true;
			this.lbl2.Height = 0.15F;
			this.lbl2.Left = 0.282F;
			this.lbl2.Name = "lbl2";
			this.lbl2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.lbl2.Text = "Suc";
			this.lbl2.Top = 0F;
			this.lbl2.Width = 0.239F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.Height = 0.15F;
			this.textBox34.Left = 2.078F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.textBox34.Text = "Fecha";
			this.textBox34.Top = 0F;
			this.textBox34.Width = 0.4450001F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.15F;
			this.textBox1.Left = 1.431F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Movto";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.6269999F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.15F;
			this.textBox2.Left = 2.543F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "Serie y Folio";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.872F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.Height = 0.15F;
			this.textBox4.Left = 6.528F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox4.Text = "Importe";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.915F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.15F;
			this.textBox5.Left = 7.473F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "Abono";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.869F;
			// 
			// lbl6
			// 
			this.lbl6.CanShrink = true;
			this.lbl6.Height = 0.15F;
			this.lbl6.Left = 3.787F;
			this.lbl6.Name = "lbl6";
			this.lbl6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.lbl6.Text = "Referencia";
			this.lbl6.Top = 0F;
			this.lbl6.Width = 1.078F;
			// 
			// lbl3
			// 
			this.lbl3.CanShrink = true;
			this.lbl3.Height = 0.15F;
			this.lbl3.Left = 0.541F;
			this.lbl3.Name = "lbl3";
			this.lbl3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.lbl3.Text = "Cta";
			this.lbl3.Top = 0F;
			this.lbl3.Width = 0.34F;
			// 
			// lbl4
			// 
			this.lbl4.CanShrink = true;
			this.lbl4.Height = 0.15F;
			this.lbl4.Left = 0.911F;
			this.lbl4.Name = "lbl4";
			this.lbl4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.lbl4.Text = "Cliente";
			this.lbl4.Top = 0F;
			this.lbl4.Width = 0.5F;
			// 
			// textBox58
			// 
			this.textBox58.CanShrink = true;
			this.textBox58.Height = 0.15F;
			this.textBox58.Left = 4.885F;
			this.textBox58.Name = "textBox58";
			this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
			this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox58.Text = "Subtotal Abono";
			this.textBox58.Top = 0F;
			this.textBox58.Width = 0.835F;
			// 
			// textBox59
			// 
			this.textBox59.CanShrink = true;
			this.textBox59.Height = 0.15F;
			this.textBox59.Left = 5.74F;
			this.textBox59.Name = "textBox59";
			this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
			this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox59.Text = "I.V.A Abono";
			this.textBox59.Top = 0F;
			this.textBox59.Width = 0.768F;
			// 
			// lbl5
			// 
			this.lbl5.CanShrink = true;
			this.lbl5.Height = 0.15F;
			this.lbl5.Left = 3.435F;
			this.lbl5.Name = "lbl5";
			this.lbl5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
				"t-decoration: underline; ddo-char-set: 1";
			this.lbl5.Text = "Mon";
			this.lbl5.Top = 0F;
			this.lbl5.Width = 0.3320001F;
			// 
			// groupHeaderSucursal
			// 
			this.groupHeaderSucursal.Height = 0.25F;
			this.groupHeaderSucursal.Name = "groupHeaderSucursal";
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Height = 0.25F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			// 
			// rptVigenciadePedidosAFacturar
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.416666F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEtiquetas);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupHeaderSucursal);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
						"e: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
						"e: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.lbl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
