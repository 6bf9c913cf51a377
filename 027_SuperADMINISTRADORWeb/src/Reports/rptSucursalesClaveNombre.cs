/*
 * Fills an ActiveReports listing of companies and their branches from a DataSource that is a list
 * of object-array rows. The rows are read one at a time by index in FetchData. That handler writes
 * the current row's columns into the detail text boxes. It also compares the row's company column
 * with the previous row, either counting a new company or flagging a repeat. detail_Format then
 * reads that flag to hide the repeated company code and name. The group footer shows the company
 * count.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	#region

	using System;
	using System.Collections.Generic;
	using System.Resources;

	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;

	#endregion

	public class rptSucursalesClaveNombre : ActiveReport
	{
		private Detail detail;
		private TextBox textBox1;
		private TextBox textBox23;
		private TextBox textBox24;
		private TextBox textBox25;
		private GroupHeader groupHeader1;
		private GroupFooter groupFooter1;
		private TextBox textBox45;
		private TextBox textBox46;
		private TextBox textBox10;
		private TextBox textBox9;
		private TextBox textBox7;
		private Line line3;
		private TextBox textBox18;
		private TextBox textBox28;
		private TextBox textBox19;
		private TextBox textBox6;
		private TextBox textBox8;
		private TextBox textBox11;
		private TextBox textBox12;
		private TextBox textBox2;

		/// <summary>
		/// Index of the next row to read. After each fetch it equals the number of rows read so
		/// far.
		/// </summary>
		private int i = 0;
		private bool empIgual = false;
		/// <summary>
		/// Starts at 1 so the first row's company is counted without a comparison.
		/// </summary>
		private int contEmp = 1;

		public rptSucursalesClaveNombre()
		{
			this.InitializeComponent();
		}

		private void rptSucursales_DataInitialize(object sender, EventArgs e)
		{
		}

		private void rptSucursales_FetchData(
			object sender, ActiveReport.FetchEventArgs eArgs)
		{
			// Requires DataSource to be an IList<object> whose items are object[] rows.
			int count =
				((IList<object>)((ActiveReport)sender).DataSource)
				.Count;

			if (this.i < count)
			{
				// Column 0 is shown zero-padded to three digits, so 7 becomes "007". A null gives
				// an empty string.
				this.textBox28.Text = ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[0] == null ? "" : string.Format("{0:00#}", ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[0]);
				this.textBox10.Text = ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[0] == null ? "" : string.Format("{0:00#}", ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[0]);
				this.textBox23.Text = ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[1] == null ? "" : ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[1].ToString();
				this.textBox24.Text = ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[2] == null ? "" : string.Format("{0:00#}", ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[2]);
				this.textBox25.Text = ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[3] == null ? "" : ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[3].ToString();
				// Column 4 is padded to two digits and joined to column 5 with "=". For example, 4
				// and "X" give "04=X".
				this.textBox7.Text = ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[4] == null ? "" : string.Format("{0:0#}", ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[4]) + "=" + ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[5];

				if (this.i > 0)
				{
					// Trace with company column 1, 1, 2: the row at i=1 matches its predecessor
					// and sets empIgual. The row at i=2 differs and raises contEmp to 2.
					if (((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i])[0].ToString() != ((object[])((IList<object>)((ActiveReport)sender).DataSource)[this.i - 1])[0].ToString())
					{
						this.contEmp++;
					}
					else
					{
						this.empIgual = true;
					}
				}

				this.i++;
			}
		}

		private void detail_Format(object sender, EventArgs e)
		{
			// FetchData has already advanced i, so i > 1 means the row being formatted is not the
			// first.
			if (this.i > 1)
			{
				if (this.empIgual)
				{
					this.textBox10.Visible = false;
					this.textBox23.Visible = false;
					// Moves the second-line boxes up by 0.15 to fill the space left by the hidden
					// first-line boxes. The flag is then cleared.
					this.textBox28.Location = new System.Drawing.PointF(this.textBox28.Location.X, this.textBox28.Location.Y - 0.15F);
					this.textBox24.Location = new System.Drawing.PointF(this.textBox24.Location.X, this.textBox24.Location.Y - 0.15F);
					this.textBox25.Location = new System.Drawing.PointF(this.textBox25.Location.X, this.textBox25.Location.Y - 0.15F);
					this.textBox7.Location = new System.Drawing.PointF(this.textBox7.Location.X, this.textBox7.Location.Y - 0.15F);
					this.empIgual = false;
				}
				else
				{
					this.textBox10.Visible = true;
					this.textBox23.Visible = true;
				}
			}
		}

		private void rptSucursales_ReportStart(object sender, EventArgs e)
		{
		}

		private void groupFooter1_BeforePrint(object sender, EventArgs e)
		{
			// Shows the count of distinct consecutive company values gathered in FetchData.
			textBox12.Text = this.contEmp.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(rptSucursalesClaveNombre));
			this.detail = new Detail();
			this.textBox23 = new TextBox();
			this.textBox24 = new TextBox();
			this.textBox25 = new TextBox();
			this.textBox10 = new TextBox();
			this.textBox7 = new TextBox();
			this.textBox28 = new TextBox();
			this.textBox6 = new TextBox();
			this.textBox2 = new TextBox();
			this.line3 = new Line();
			this.textBox1 = new TextBox();
			this.groupHeader1 = new GroupHeader();
			this.textBox9 = new TextBox();
			this.textBox18 = new TextBox();
			this.textBox19 = new TextBox();
			this.groupFooter1 = new GroupFooter();
			this.textBox45 = new TextBox();
			this.textBox46 = new TextBox();
			this.textBox8 = new TextBox();
			this.textBox11 = new TextBox();
			this.textBox12 = new TextBox();
			((System.ComponentModel.ISupportInitialize)this.textBox23).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox24).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox25).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox10).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox7).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox28).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox6).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox9).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox18).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox19).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox45).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox46).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox8).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox11).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textBox12).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			// 
			// detail
			// 
			this.detail.CanShrink = true;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new ARControl[] {
				this.textBox23,
				this.textBox24,
				this.textBox25,
				this.textBox10,
				this.textBox7,
				this.textBox28,
				this.textBox6,
				this.textBox2});
			this.detail.Height = 0.3775F;
			this.detail.Name = "detail";
			this.detail.Format += new EventHandler(this.detail_Format);
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.Height = 0.14F;
			this.textBox23.Left = 0.589F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox23.Text = "Empresa Ejemplo s.a. de c.v";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 7.326F;
			// 
			// textBox24
			// 
			this.textBox24.CanGrow = false;
			this.textBox24.Height = 0.14F;
			this.textBox24.Left = 0.243F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox24.Text = "001\r\n";
			this.textBox24.Top = 0.16F;
			this.textBox24.Width = 0.21F;
			// 
			// textBox25
			// 
			this.textBox25.CanShrink = true;
			this.textBox25.Height = 0.14F;
			this.textBox25.Left = 0.589F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox25.Text = "Matriz\r\n";
			this.textBox25.Top = 0.16F;
			this.textBox25.Width = 2.133F;
			// 
			// textBox10
			// 
			this.textBox10.CanGrow = false;
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 0.01F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox10.Text = "001";
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.21F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 2.752F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox7.Text = "12345678901234567890123456789012345";
			this.textBox7.Top = 0.16F;
			this.textBox7.Width = 2.08F;
			// 
			// textBox28
			// 
			this.textBox28.CanGrow = false;
			this.textBox28.Height = 0.14F;
			this.textBox28.Left = 0.01F;
			this.textBox28.Name = "textBox28";
			this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			this.textBox28.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox28.Text = "001";
			this.textBox28.Top = 0.16F;
			this.textBox28.Width = 0.21F;
			// 
			// textBox6
			// 
			this.textBox6.CanGrow = false;
			this.textBox6.Height = 0.13F;
			this.textBox6.Left = 0F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0.315F;
			this.textBox6.Width = 7.915F;
			// 
			// textBox2
			// 
			this.textBox2.CanGrow = false;
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.243F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.21F;
			// 
			// line3
			// 
			this.line3.Height = 0.003999949F;
			this.line3.Left = 0F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0F;
			this.line3.Width = 7.97F;
			this.line3.X1 = 0F;
			this.line3.X2 = 7.97F;
			this.line3.Y1 = 0.003999949F;
			this.line3.Y2 = 0F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 0.01F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Emp";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.21F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new ARControl[] {
				this.textBox1,
				this.textBox9,
				this.textBox18,
				this.textBox19});
			this.groupHeader1.Height = 0.24F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.RepeatStyle = RepeatStyle.OnPageIncludeNoDetail;
			// 
			// textBox9
			// 
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 0.243F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox9.Text = "Suc";
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.21F;
			// 
			// textBox18
			// 
			this.textBox18.Height = 0.14F;
			this.textBox18.Left = 0.589F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = "N o m b r e";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.6850001F;
			// 
			// textBox19
			// 
			this.textBox19.Height = 0.14F;
			this.textBox19.Left = 2.752F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox19.Text = "Grupo para totales";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 1.091F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new ARControl[] {
				this.textBox45,
				this.textBox46,
				this.line3,
				this.textBox8,
				this.textBox11,
				this.textBox12});
			this.groupFooter1.Height = 0.2050278F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.BeforePrint += new EventHandler(this.groupFooter1_BeforePrint);
			// 
			// textBox45
			// 
			this.textBox45.Height = 0.14F;
			this.textBox45.Left = 2.267F;
			this.textBox45.Name = "textBox45";
			this.textBox45.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox45.Text = "Sucursales:";
			this.textBox45.Top = 0.023F;
			this.textBox45.Width = 0.7039999F;
			// 
			// textBox46
			// 
			this.textBox46.CountNullValues = true;
			this.textBox46.DataField = "Clave";
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 2.971F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox46.SummaryFunc = SummaryFunc.Count;
			this.textBox46.SummaryRunning = SummaryRunning.All;
			this.textBox46.SummaryType = SummaryType.GrandTotal;
			this.textBox46.Text = null;
			this.textBox46.Top = 0.023F;
			this.textBox46.Width = 0.6250015F;
			// 
			// textBox8
			// 
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 0F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox8.Text = "Total General:";
			this.textBox8.Top = 0.023F;
			this.textBox8.Width = 0.8520001F;
			// 
			// textBox11
			// 
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 1.04F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox11.Text = "No. Empresas:";
			this.textBox11.Top = 0.023F;
			this.textBox11.Width = 0.829F;
			// 
			// textBox12
			// 
			this.textBox12.CountNullValues = true;
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 1.869F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox12.SummaryFunc = SummaryFunc.Count;
			this.textBox12.Text = null;
			this.textBox12.Top = 0.023F;
			this.textBox12.Width = 0.3980001F;
			// 
			// rptSucursalesClaveNombre
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.095167F;
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.ShowParameterUI = false;
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 204", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ddo-char-set: 204", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new ActiveReport.FetchEventHandler(this.rptSucursales_FetchData);
			this.ReportStart += new EventHandler(this.rptSucursales_ReportStart);
			this.DataInitialize += new EventHandler(this.rptSucursales_DataInitialize);
			((System.ComponentModel.ISupportInitialize)this.textBox23).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox24).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox25).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox10).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox7).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox28).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox9).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox18).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox19).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox45).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox46).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox8).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox11).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textBox12).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
		}
	}
}
