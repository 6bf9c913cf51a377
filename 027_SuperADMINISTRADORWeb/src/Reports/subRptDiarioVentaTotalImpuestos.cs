/*
 * An ActiveReports subreport that lists sales rows (account name, record number, subtotal, IVA,
 * total), with a group header of column captions and a group footer that subtotals the same
 * columns. The constructor stores its settings. DataInitialize then hides the detail when asked,
 * moves the IVA and total columns left, hides the IEPS percentage and applies the chosen font.
 * FetchData hides the detail when the source has exactly one row. The footer's Format handler
 * works out the IVA percentage from the footer's own subtotals.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public class subRptDiarioVentaTotalImpuestos : DataDynamics.ActiveReports.ActiveReport
	{
        private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox txtCuentaVentaNombre;
		private DataDynamics.ActiveReports.TextBox txtSubtotal;
		private DataDynamics.ActiveReports.TextBox txtIva;
		private DataDynamics.ActiveReports.TextBox txtTotal;
		private DataDynamics.ActiveReports.TextBox txtContador;
		private DataDynamics.ActiveReports.TextBox textBox112;
		private DataDynamics.ActiveReports.TextBox textBox173;
		private DataDynamics.ActiveReports.TextBox textBox176;
		private DataDynamics.ActiveReports.TextBox textBox177;
		private DataDynamics.ActiveReports.TextBox textBox343;
		private DataDynamics.ActiveReports.TextBox textBox344;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label lblcontador;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.Label label5;
        /// <summary>
        /// Font selector read in DataInitialize: "1", "2" or "3"; any other value keeps Verdana 8.
        /// </summary>
        private string _TipoLetra;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region ActiveReport Designer generated code









		/// <summary>
		/// Sections are added in print order: page header, group header, detail, group footer, page
		/// footer. Each footer text box with SummaryType SubTotal sums its DataField over the
		/// groupHeader1 group.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subRptDiarioVentaTotalImpuestos));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCuentaVentaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotal = new DataDynamics.ActiveReports.TextBox();
            this.txtIva = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtContador = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox112 = new DataDynamics.ActiveReports.TextBox();
            this.textBox173 = new DataDynamics.ActiveReports.TextBox();
            this.textBox176 = new DataDynamics.ActiveReports.TextBox();
            this.textBox177 = new DataDynamics.ActiveReports.TextBox();
            this.textBox343 = new DataDynamics.ActiveReports.TextBox();
            this.textBox344 = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.lblcontador = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.label5 = new DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaVentaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox173)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox176)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox177)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox343)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox344)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblcontador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.CanGrow = false;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCuentaVentaNombre,
            this.txtSubtotal,
            this.txtIva,
            this.txtTotal,
            this.txtContador,
            this.textBox344});
            this.detail.Height = 0.15F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtCuentaVentaNombre
            // 
            this.txtCuentaVentaNombre.DataField = "NombreCuenta";
            this.txtCuentaVentaNombre.Height = 0.15F;
            this.txtCuentaVentaNombre.Left = 0F;
            this.txtCuentaVentaNombre.Name = "txtCuentaVentaNombre";
            this.txtCuentaVentaNombre.OutputFormat = resources.GetString("txtCuentaVentaNombre.OutputFormat");
            this.txtCuentaVentaNombre.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtCuentaVentaNombre.Text = null;
            this.txtCuentaVentaNombre.Top = 0F;
            this.txtCuentaVentaNombre.Width = 2.289F;
            // 
            // txtSubtotal
            // 
            this.txtSubtotal.CanShrink = true;
            this.txtSubtotal.DataField = "SubTotal";
            this.txtSubtotal.Height = 0.15F;
            this.txtSubtotal.Left = 4.767002F;
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.OutputFormat = resources.GetString("txtSubtotal.OutputFormat");
            this.txtSubtotal.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtSubtotal.Top = 0F;
            this.txtSubtotal.Width = 1.02F;
            // 
            // txtIva
            // 
            this.txtIva.DataField = "Iva";
            this.txtIva.Height = 0.15F;
            this.txtIva.Left = 5.826F;
            this.txtIva.Name = "txtIva";
            this.txtIva.OutputFormat = resources.GetString("txtIva.OutputFormat");
            this.txtIva.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtIva.Top = 0F;
            this.txtIva.Width = 0.88F;
            // 
            // txtTotal
            // 
            this.txtTotal.CanShrink = true;
            this.txtTotal.DataField = "Total";
            this.txtTotal.Height = 0.15F;
            this.txtTotal.Left = 6.73F;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.OutputFormat = resources.GetString("txtTotal.OutputFormat");
            this.txtTotal.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtTotal.Text = null;
            this.txtTotal.Top = 0F;
            this.txtTotal.Width = 1.02F;
            // 
            // txtContador
            // 
            this.txtContador.CanShrink = true;
            this.txtContador.DataField = "NumRegistro";
            this.txtContador.Height = 0.15F;
            this.txtContador.Left = 3.271F;
            this.txtContador.Name = "txtContador";
            this.txtContador.OutputFormat = resources.GetString("txtContador.OutputFormat");
            this.txtContador.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtContador.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtContador.Text = null;
            this.txtContador.Top = 0F;
            this.txtContador.Width = 0.6700001F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label1,
            this.lblcontador,
            this.label2,
            this.label3,
            this.label4,
            this.label5});
            this.groupHeader1.Height = 0.15F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // groupFooter1
            // 
            this.groupFooter1.CanGrow = false;
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox112,
            this.textBox173,
            this.textBox176,
            this.textBox177,
            this.textBox343});
            this.groupFooter1.Height = 0.15F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // textBox112
            // 
            this.textBox112.CanShrink = true;
            this.textBox112.DataField = "NumRegistro";
            this.textBox112.Height = 0.15F;
            this.textBox112.Left = 3.271F;
            this.textBox112.Name = "textBox112";
            this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
            this.textBox112.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.textBox112.SummaryGroup = "groupHeader1";
            this.textBox112.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox112.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox112.Top = 0F;
            this.textBox112.Width = 0.6700001F;
            // 
            // textBox173
            // 
            this.textBox173.CanShrink = true;
            this.textBox173.DataField = "Total";
            this.textBox173.Height = 0.15F;
            this.textBox173.Left = 6.73F;
            this.textBox173.Name = "textBox173";
            this.textBox173.OutputFormat = resources.GetString("textBox173.OutputFormat");
            this.textBox173.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox173.SummaryGroup = "groupHeader1";
            this.textBox173.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox173.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox173.Text = "0.00";
            this.textBox173.Top = 0F;
            this.textBox173.Width = 1.02F;
            // 
            // textBox176
            // 
            this.textBox176.DataField = "Iva";
            this.textBox176.Height = 0.15F;
            this.textBox176.Left = 5.826F;
            this.textBox176.Name = "textBox176";
            this.textBox176.OutputFormat = resources.GetString("textBox176.OutputFormat");
            this.textBox176.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox176.SummaryGroup = "groupHeader1";
            this.textBox176.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox176.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox176.Text = "0.00";
            this.textBox176.Top = 0F;
            this.textBox176.Width = 0.88F;
            // 
            // textBox177
            // 
            this.textBox177.CanShrink = true;
            this.textBox177.DataField = "SubTotal";
            this.textBox177.Height = 0.15F;
            this.textBox177.Left = 4.767F;
            this.textBox177.Name = "textBox177";
            this.textBox177.OutputFormat = resources.GetString("textBox177.OutputFormat");
            this.textBox177.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox177.SummaryGroup = "groupHeader1";
            this.textBox177.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox177.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox177.Text = "0.00";
            this.textBox177.Top = 0.003F;
            this.textBox177.Width = 1.02F;
            // 
            // textBox343
            // 
            this.textBox343.DataField = "IVAPorc";
            this.textBox343.Height = 0.14F;
            this.textBox343.Left = 7.782001F;
            this.textBox343.Name = "textBox343";
            this.textBox343.OutputFormat = resources.GetString("textBox343.OutputFormat");
            this.textBox343.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox343.Text = "0.00%";
            this.textBox343.Top = 0F;
            this.textBox343.Width = 0.53F;
            // 
            // textBox344
            // 
            this.textBox344.DataField = "IEPSTrasladadoPorc";
            this.textBox344.Height = 0.14F;
            this.textBox344.Left = 7.782001F;
            this.textBox344.Name = "textBox344";
            this.textBox344.OutputFormat = resources.GetString("textBox344.OutputFormat");
            this.textBox344.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 1";
            this.textBox344.Text = "00.00%";
            this.textBox344.Top = 0F;
            this.textBox344.Width = 0.53F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 0F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.label1.Text = "Desglose por tipo de IVA:";
            this.label1.Top = 0F;
            this.label1.Width = 2.289F;
            // 
            // lblcontador
            // 
            this.lblcontador.Height = 0.15F;
            this.lblcontador.HyperLink = null;
            this.lblcontador.Left = 3.271F;
            this.lblcontador.Name = "lblcontador";
            this.lblcontador.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
            this.lblcontador.Text = "Registros: ";
            this.lblcontador.Top = 0F;
            this.lblcontador.Width = 0.67F;
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 4.767F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
            this.label2.Text = "Subtotal";
            this.label2.Top = 0F;
            this.label2.Width = 1.02F;
            // 
            // label3
            // 
            this.label3.Height = 0.15F;
            this.label3.HyperLink = null;
            this.label3.Left = 5.826F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
            this.label3.Text = "IVA";
            this.label3.Top = 0F;
            this.label3.Width = 0.8800001F;
            // 
            // label4
            // 
            this.label4.Height = 0.15F;
            this.label4.HyperLink = null;
            this.label4.Left = 6.73F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
            this.label4.Text = "Total";
            this.label4.Top = 0F;
            this.label4.Width = 1.02F;
            // 
            // label5
            // 
            this.label5.Height = 0.15F;
            this.label5.HyperLink = null;
            this.label5.Left = 7.782001F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
            this.label5.Text = "%IVA";
            this.label5.Top = 0F;
            this.label5.Width = 0.53F;
            // 
            // subRptDiarioVentaTotalImpuestos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.548543F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
                        "ize: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
                        "yle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.subRptAsientoContableVentaDetalle_FetchData);
            this.DataInitialize += new System.EventHandler(this.subRptDiarioVentaAcumulado_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaVentaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox173)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox176)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox177)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox343)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox344)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblcontador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
        #endregion
		private string EtiquetaTotal = "";
		//Si es cero muestra todo, si es 1 solo muestra los totales
		private int _SinDetalle = 0;
		private int _ConSangria = 0;

		/// <summary>
		/// InitializeComponent must run before the fields are set so the sections and controls
		/// exist before the DataInitialize and Format handlers touch them.
		/// </summary>
		public subRptDiarioVentaTotalImpuestos(string etiquetaTotal, int sinDetalle, int ConSangria, string TipoLetra)
		{
			InitializeComponent();
			EtiquetaTotal = etiquetaTotal;
			_SinDetalle = sinDetalle;
			_ConSangria = ConSangria;
			_TipoLetra = TipoLetra;
		}
		private void subRptAsientoContableVentaDetalle_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{
			// The cast requires DataSource to be an IList of DiarioVentaAcumulado; any other
			// source throws here. With a single row, only the footer shows its values.
			int NumRegistros = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVentaAcumulado>)this.DataSource).Count;
			if (NumRegistros == 1)
			{
				detail.Visible = false;
			}
		}

		private void detail_Format(object sender, System.EventArgs e)
		{

		}
        private void subRptDiarioVentaAcumulado_DataInitialize(object sender, System.EventArgs e)
        {
            // A value of 1 hides every detail row; any other value leaves them shown.
            if (_SinDetalle == 1)
            {
                detail.Visible = false;
            }

            // Moves txtIva one step of 0.85 in left, from 5.826 to 4.976.
            txtIva.Location = new System.Drawing.PointF(txtIva.Location.X - 0.85f, txtIva.Location.Y);
            
            // Four steps of 0.85 move txtTotal 3.4 in left, from 6.73 to 3.33.
            for (int i = 0; i < 4; i++)
            {
                txtTotal.Location = new System.Drawing.PointF(txtTotal.Location.X - 0.85f, txtTotal.Location.Y);
            }
            
            textBox176.Location = new System.Drawing.PointF(textBox176.Location.X - 0.85f, textBox176.Location.Y);
            // Moves the percentage box from 7.782 to 6.932, the slot freed by the hidden IEPS box.
            textBox343.Location = new System.Drawing.PointF(textBox343.Location.X - 0.85f, textBox343.Location.Y);
            textBox344.Visible = false;

            // Moves the footer total the same 3.4 in as txtTotal, from 6.73 to 3.33, so the two
            // stay aligned.
            for (int i = 0; i < 4; i++)
            {
                textBox173.Location = new System.Drawing.PointF(textBox173.Location.X - 0.85f, textBox173.Location.Y);
            }
                                      
            // Defaults are Verdana 8. "1" selects Arial 7, "2" selects Arial 8, and "3" repeats
            // the defaults.
            string TipoLetra = "Verdana";
            int TamanioLetra = 8;
            if (_TipoLetra == "1")
            {
                TipoLetra = "Arial";
                TamanioLetra = 7;
            }
            if (_TipoLetra == "2")
            {
                TipoLetra = "Arial";
                TamanioLetra = 8;
            }
            if (_TipoLetra == "3")
            {
                TipoLetra = "Verdana";
                TamanioLetra = 8;
            }
                        
            txtCuentaVentaNombre.Font = new System.Drawing.Font(TipoLetra, TamanioLetra);
            lblcontador.Font = new System.Drawing.Font(TipoLetra, TamanioLetra);
            txtContador.Font = new System.Drawing.Font(TipoLetra, TamanioLetra);
            txtSubtotal.Font = new System.Drawing.Font(TipoLetra, TamanioLetra);
            txtIva.Font = new System.Drawing.Font(TipoLetra, TamanioLetra);
            txtTotal.Font = new System.Drawing.Font(TipoLetra, TamanioLetra);
            // Footer boxes get the same face and size as the detail, but in bold.
            textBox112.Font = new System.Drawing.Font(TipoLetra, TamanioLetra, System.Drawing.FontStyle.Bold);
            textBox177.Font = new System.Drawing.Font(TipoLetra, TamanioLetra, System.Drawing.FontStyle.Bold);
            textBox176.Font = new System.Drawing.Font(TipoLetra, TamanioLetra, System.Drawing.FontStyle.Bold);
            textBox173.Font = new System.Drawing.Font(TipoLetra, TamanioLetra, System.Drawing.FontStyle.Bold);
            textBox344.Font = new System.Drawing.Font(TipoLetra, TamanioLetra, System.Drawing.FontStyle.Bold);
            textBox343.Font = new System.Drawing.Font(TipoLetra, TamanioLetra, System.Drawing.FontStyle.Bold);
        }
        private void groupFooter1_Format(object sender, System.EventArgs e)
        {
            // At footer time txtSubtotal holds the last row's text. It equals the group subtotal
            // when, for example, the group has one row.
            if (txtSubtotal.Text == textBox177.Text)
            {
                detail.Visible = false;

            }
            // Example: IVA subtotal 16.00 over subtotal 100.00 gives 16.00 * 100 / 100 → "16.00%".
            // The test is on the formatted text, so a zero subtotal is caught only if it renders
            // exactly as "0.00".
            if (textBox177.Text != "0.00")
            {
                textBox343.Text = ((decimal.Parse(textBox176.Text) / decimal.Parse(textBox177.Text)) * 100).ToString("0.00") + "%";
            }
            else
            {
                textBox343.Visible = false;
            }
        }
    }
}
