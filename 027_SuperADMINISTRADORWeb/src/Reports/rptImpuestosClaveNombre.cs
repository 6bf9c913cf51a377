/*
 * Defines an ActiveReports layout that prints one tax record per detail row, under underlined
 * column headings in the group header, with a record count in the group footer.
 * InitializeComponent builds the sections and controls and hooks FetchData. FetchData reads the
 * report's DataSource as a list of object arrays and fills the detail text boxes from the row at
 * index i, then advances i.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptImpuestosClaveNombre : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail details;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox5;
        /// <summary>
        /// In the group footer this box counts Clave values, nulls included, as a running subtotal
        /// over all records.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtClave;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.TextBox txtTasa;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox txtImpuestoTipoNombre;
        private DataDynamics.ActiveReports.TextBox txtNombreFactura;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox txtTasaNombre;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox1;

		protected override void Dispose(bool disposing)
		{
			base.Dispose( disposing );
		}
		#region ActiveReport Designer generated code

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptImpuestosClaveNombre));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.details = new DataDynamics.ActiveReports.Detail();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtClave = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtImpuestoTipoNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtTasa = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.txtTasaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpuestoTipoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTasa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTasaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // details
            // 
            this.details.ColumnSpacing = 0F;
            this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombre,
            this.txtClave,
            this.txtNombreFactura,
            this.txtImpuestoTipoNombre,
            this.txtTasa,
            this.textBox7});
            this.details.Height = 0.2626666F;
            this.details.Name = "details";
            // 
            // txtNombre
            // 
            this.txtNombre.Height = 0.14F;
            this.txtNombre.Left = 0.237F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 2.397F;
            // 
            // txtClave
            // 
            this.txtClave.Height = 0.14F;
            this.txtClave.Left = 0F;
            this.txtClave.Name = "txtClave";
            this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            this.txtClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtClave.Text = "000";
            this.txtClave.Top = 0F;
            this.txtClave.Width = 0.217F;
            // 
            // txtNombreFactura
            // 
            this.txtNombreFactura.Height = 0.14F;
            this.txtNombreFactura.Left = 2.655F;
            this.txtNombreFactura.Name = "txtNombreFactura";
            this.txtNombreFactura.OutputFormat = resources.GetString("txtNombreFactura.OutputFormat");
            this.txtNombreFactura.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreFactura.Top = 0F;
            this.txtNombreFactura.Width = 1.26F;
            // 
            // txtImpuestoTipoNombre
            // 
            this.txtImpuestoTipoNombre.Height = 0.14F;
            this.txtImpuestoTipoNombre.Left = 4.61F;
            this.txtImpuestoTipoNombre.Name = "txtImpuestoTipoNombre";
            this.txtImpuestoTipoNombre.OutputFormat = resources.GetString("txtImpuestoTipoNombre.OutputFormat");
            this.txtImpuestoTipoNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.txtImpuestoTipoNombre.Text = null;
            this.txtImpuestoTipoNombre.Top = 0F;
            this.txtImpuestoTipoNombre.Width = 3.455F;
            // 
            // txtTasa
            // 
            this.txtTasa.Height = 0.14F;
            this.txtTasa.Left = 3.935F;
            this.txtTasa.Name = "txtTasa";
            this.txtTasa.OutputFormat = resources.GetString("txtTasa.OutputFormat");
            this.txtTasa.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTasa.Text = null;
            this.txtTasa.Top = 0F;
            this.txtTasa.Width = 0.6550002F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.2039998F;
            this.textBox7.Left = 0F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; ddo-char-set: 0";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.16F;
            this.textBox7.Width = 8.065001F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTasaNombre,
            this.textBox2,
            this.textBox3,
            this.textBox8,
            this.textBox15,
            this.textBox1});
            this.groupHeader1.Height = 0.24F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.textBox6,
            this.line2,
            this.textBox9});
            this.groupFooter1.Height = 0.1880834F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.12F;
            this.textBox5.Left = 0.965F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 0";
            this.textBox5.Text = "No. Impuestos:";
            this.textBox5.Top = 0.021F;
            this.textBox5.Width = 0.763F;
            // 
            // textBox6
            // 
            this.textBox6.CountNullValues = true;
            this.textBox6.DataField = "Clave";
            this.textBox6.Height = 0.12F;
            this.textBox6.Left = 1.75F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0.02F;
            this.textBox6.Width = 0.6F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.01F;
            this.line2.Width = 8.085F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.085F;
            this.line2.Y1 = 0.01F;
            this.line2.Y2 = 0.01F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.12F;
            this.textBox9.Left = 0F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Courier New; font-size: 6pt; font-weight: bold; ddo-char-set: 0";
            this.textBox9.Text = "Total general:";
            this.textBox9.Top = 0.023F;
            this.textBox9.Width = 0.763F;
            // 
            // txtTasaNombre
            // 
            this.txtTasaNombre.Height = 0.14F;
            this.txtTasaNombre.Left = 5.81F;
            this.txtTasaNombre.Name = "txtTasaNombre";
            this.txtTasaNombre.Style = "font-family: Courier New; font-size: 6.75pt; font-weight: bold; text-decoration: un" +
                "derline; ddo-char-set: 0";
            this.txtTasaNombre.Text = "Código contables en Ventas y Compras";
            this.txtTasaNombre.Top = 0F;
            this.txtTasaNombre.Width = 2.125F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 4.61F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Courier New; font-size: 6.75pt; font-weight: bold; text-decoration: un" +
                "derline; ddo-char-set: 0";
            this.textBox2.Text = "Impuesto Tipo";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.825F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 3.935F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Courier New; font-size: 6.75pt; font-weight: bold; text-decoration: un" +
                "derline; ddo-char-set: 0";
            this.textBox3.Text = "%/Cuota";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.429F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 2.655F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Courier New; font-size: 6.75pt; font-weight: bold; text-decoration: un" +
                "derline; ddo-char-set: 0";
            this.textBox8.Text = "Nombre en Factura";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.023F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0.237F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "N o m b r e\r\n";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.6799999F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Imp";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.217F;
            // 
            // rptImpuestosClaveNombre
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.115833F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.details);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule(@"font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font" +
                        "-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptImpuestosClaveNombre_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpuestoTipoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTasa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTasaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

        /// <summary>
        /// Index of the next DataSource row; it grows by one on every FetchData call, including
        /// calls past the last row.
        /// </summary>
        private int i = 0;
        /// <summary>
        /// Cached row count, where zero means not yet read, so an empty DataSource is counted again
        /// on each call.
        /// </summary>
        private int totalRegistros = 0;
		public rptImpuestosClaveNombre()
		{
			//
			// Required for ActiveReports Designer support
			//
			InitializeComponent();
		}

        private void rptImpuestosClaveNombre_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            if (totalRegistros == 0)
            {
                // DataSource must implement IList<object>, or this cast throws.
                totalRegistros = ((System.Collections.Generic.IList<object>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource).Count;
            }

            if (i < totalRegistros)
            {
                object obj = ((System.Collections.Generic.IList<object>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)[i];

                this.txtClave.Text = ((object[])obj)[0].ToString();
                this.txtNombre.Text = ((object[])obj)[1].ToString();
                this.txtNombreFactura.Text = ((object[])obj)[2].ToString();
                // Elements 3, 5 and 6 are joined with two spaces, so "A", "B" and "C" give "A  B
                // C"; each row needs at least seven non-null elements.
                this.txtImpuestoTipoNombre.Text = ((object[])obj)[3].ToString() + "  " + ((object[])obj)[5].ToString() + "  " + ((object[])obj)[6].ToString();
                this.txtTasa.Text = ((object[])obj)[4].ToString();
            }
            i++;
        }

	}
}
