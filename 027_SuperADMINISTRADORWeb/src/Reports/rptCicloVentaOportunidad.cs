/*
 * Prints a sales opportunity's cycle stage by stage. A header band shows the opportunity name and
 * its progress percentage, and a group per Orden value shows the stage number and name. The detail
 * band holds three subreports for that stage's calls, meetings and tasks. The detail Format
 * handler picks the current stage from the data source by a running counter, builds fresh
 * subreport instances over that stage's lists, and hides any subreport whose list is null or
 * empty.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptCicloVentaOportunidad.
	/// </summary>
	public class rptCicloVentaOportunidad : DataDynamics.ActiveReports.ActiveReport
	{
		public rptCicloVentaOportunidad()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region ActiveReport Designer generated code

		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
		private DataDynamics.ActiveReports.TextBox txt;
		private DataDynamics.ActiveReports.GroupHeader groupCiclo;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.Line line1;
		/// <summary>
		/// The three subreport containers are stacked in the detail band: calls on top, meetings
		/// below and tasks last. Their Report objects are assigned at format time, not here.
		/// </summary>
		private DataDynamics.ActiveReports.SubReport reporteReuniones;
		private DataDynamics.ActiveReports.SubReport reporteLlamadas;
		private DataDynamics.ActiveReports.SubReport reporteTareas;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptCicloVentaOportunidad));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.txt = new DataDynamics.ActiveReports.TextBox();
			this.groupCiclo = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.reporteReuniones = new DataDynamics.ActiveReports.SubReport();
			this.reporteLlamadas = new DataDynamics.ActiveReports.SubReport();
			this.reporteTareas = new DataDynamics.ActiveReports.SubReport();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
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
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.reporteReuniones,
				this.reporteLlamadas,
				this.reporteTareas});
			this.detail.Height = 0.1354167F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupEtiquetas
			// 
			this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txt,
				this.textBox5,
				this.textBox6});
			this.groupEtiquetas.Height = 0.1770833F;
			this.groupEtiquetas.Name = "groupEtiquetas";
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Height = 0F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			// 
			// txt
			// 
			this.txt.DataField = "= \"Oportunidad: \" + Oportunidad.Nombre";
			this.txt.Height = 0.161F;
			this.txt.Left = 0.03F;
			this.txt.Name = "txt";
			this.txt.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.txt.Text = null;
			this.txt.Top = 0F;
			this.txt.Width = 5.745F;
			// 
			// groupCiclo
			// 
			this.groupCiclo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.textBox1,
				this.line1,
				this.textBox2});
			this.groupCiclo.DataField = "Orden";
			this.groupCiclo.Height = 0.2291666F;
			this.groupCiclo.Name = "groupCiclo";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// textBox1
			// 
			this.textBox1.DataField = "Nombre";
			this.textBox1.Height = 0.161F;
			this.textBox1.Left = 0.228F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox1.Text = null;
			this.textBox1.Top = 0.04F;
			this.textBox1.Width = 8.110001F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 4.768372E-07F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.231F;
			this.line1.Width = 8.337999F;
			this.line1.X1 = 8.338F;
			this.line1.X2 = 4.768372E-07F;
			this.line1.Y1 = 0.231F;
			this.line1.Y2 = 0.231F;
			// 
			// reporteReuniones
			// 
			this.reporteReuniones.CloseBorder = false;
			this.reporteReuniones.DataField = "Reuniones";
			this.reporteReuniones.Height = 0.02399998F;
			this.reporteReuniones.Left = 0.02999973F;
			this.reporteReuniones.Name = "reporteReuniones";
			this.reporteReuniones.Report = null;
			this.reporteReuniones.ReportName = "reporteReuniones";
			this.reporteReuniones.Top = 0.044F;
			this.reporteReuniones.Width = 8.308001F;
			// 
			// reporteLlamadas
			// 
			this.reporteLlamadas.CloseBorder = false;
			this.reporteLlamadas.DataField = "Llamadas";
			this.reporteLlamadas.Height = 0.024F;
			this.reporteLlamadas.Left = 0.02999973F;
			this.reporteLlamadas.Name = "reporteLlamadas";
			this.reporteLlamadas.Report = null;
			this.reporteLlamadas.ReportName = "reporteLlamadas";
			this.reporteLlamadas.Top = 3.72529E-09F;
			this.reporteLlamadas.Width = 8.308001F;
			// 
			// reporteTareas
			// 
			this.reporteTareas.CloseBorder = false;
			this.reporteTareas.DataField = "Tareas";
			this.reporteTareas.Height = 0.024F;
			this.reporteTareas.Left = 0.02999973F;
			this.reporteTareas.Name = "reporteTareas";
			this.reporteTareas.Report = null;
			this.reporteTareas.ReportName = "reporteTareas";
			this.reporteTareas.Top = 0.088F;
			this.reporteTareas.Width = 8.308001F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "= Orden + \".- \"";
			this.textBox2.Height = 0.161F;
			this.textBox2.Left = 0F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0.04F;
			this.textBox2.Width = 0.188F;
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.161F;
			this.textBox5.Left = 5.815F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox5.Text = "Avance:";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.5000003F;
			// 
			// textBox6
			// 
			this.textBox6.DataField = "Oportunidad.PorcentajeAvance";
			this.textBox6.Height = 0.161F;
			this.textBox6.Left = 6.354F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.349F;
			// 
			// rptCicloVentaOportunidad
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.416667F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupEtiquetas);
			this.Sections.Add(this.groupCiclo);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		#endregion

        /// <summary>
        /// Index of the stage whose detail band is being formatted; it advances once per Format
        /// event.
        /// </summary>
        private int i = 0;
        private void detail_Format(object sender, System.EventArgs eArgs)
        {
            // The data source is expected to be an IList of EtapaVenta, and etapas[i] assumes each
            // detail Format call matches the next element in list order.
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.EtapaVenta> etapas = (System.Collections.Generic.IList<SuperADMINISTRADOR.Core.EtapaVenta>)DataSource;

            if (etapas.Count > 0)
            {
                System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Llamada> llamadas = etapas[i].Llamadas;
                // A new subreport object is created for each stage, so each band renders only that
                // stage's calls rather than the previous stage's data.
                subRptLlamadasOportunidad subllamadas = new subRptLlamadasOportunidad();
                subllamadas.DataSource = llamadas;
                this.reporteLlamadas.Report = subllamadas;

                // A null list and an empty list both hide the container, so nothing is printed for
                // calls in that stage.
                if (llamadas != null)
                {
                    if (llamadas.Count == 0)
                    {
                        this.reporteLlamadas.Visible = false;
                    }
                    else
                    {
                        this.reporteLlamadas.Visible = true;
                    }
                }
                else
                {
                    this.reporteLlamadas.Visible = false;
                }



                System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Reunion> reuniones = etapas[i].Reuniones;
                subRptReunionesOportunidad subreuniones = new subRptReunionesOportunidad();
                subreuniones.DataSource = reuniones;
                this.reporteReuniones.Report = subreuniones;

                if (reuniones != null)
                {
                    if (reuniones.Count == 0)
                    {
                        this.reporteReuniones.Visible = false;
                    }
                    else
                    {
                        this.reporteReuniones.Visible = true;
                    }
                }
                else
                {
                    this.reporteReuniones.Visible = false;
                }



                System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Tarea> tareas = etapas[i].Tareas;
                subRptTareasOportunidad subtareas = new subRptTareasOportunidad();
                subtareas.DataSource = tareas;
                this.reporteTareas.Report = subtareas;

                if (tareas != null)
                {
                    if (tareas.Count == 0)
                    {
                        this.reporteTareas.Visible = false;
                    }
                    else
                    {
                        this.reporteTareas.Visible = true;
                    }
                }
                else
                {
                    this.reporteTareas.Visible = false;
                }


            }
            // Advanced even when the list is empty, which keeps the counter in step with the
            // number of Format calls.
            i++;
        }
	}
}
