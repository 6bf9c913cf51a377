/*
 * Lays out an ActiveReports report of opportunity rows nested by EmpresaNombre, SucursalNombre,
 * AgrupadorNombre and Id, printing Monto, Costo and Utilidad per row and as subtotals in each
 * group footer, plus a "Total General" line. Each footer's Format handler compares its subtotal
 * text with the neighbouring level's and hides the footer when they match, so a level that adds
 * nothing new is not printed. Unless the instance is built for totals, detail_Format walks the
 * DataSource list with a shared counter. For each row it attaches call, meeting and task
 * subreports, which show in the footer of the per-Id group.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptPronosticosOportunidades.
	/// </summary>
	public class rptPronosticosOportunidades : DataDynamics.ActiveReports.ActiveReport
	{
        private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEncabezados;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.TextBox txtEmp;
		private DataDynamics.ActiveReports.TextBox txtSuc;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox62;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.GroupHeader groupAgrupadorOportunidad;
		private DataDynamics.ActiveReports.GroupFooter groupFooterAgrupadorOportunidad;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox9;
		/// <summary>
		/// Detail-row values of Monto, Costo and Utilidad, compared against the txtA* subtotals to
		/// decide whether the grouping footer shows.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtD2;
		private DataDynamics.ActiveReports.TextBox txtD3;
		private DataDynamics.ActiveReports.TextBox txtD4;
		private DataDynamics.ActiveReports.TextBox txtA1;
		private DataDynamics.ActiveReports.TextBox txtA2;
		private DataDynamics.ActiveReports.TextBox txtA3;
		private DataDynamics.ActiveReports.TextBox txtA4;
		private DataDynamics.ActiveReports.TextBox txtG2;
		private DataDynamics.ActiveReports.TextBox txtG1;
		private DataDynamics.ActiveReports.TextBox txtG3;
		private DataDynamics.ActiveReports.TextBox txtG4;
		private DataDynamics.ActiveReports.TextBox txtE1;
		private DataDynamics.ActiveReports.TextBox txtE2;
		private DataDynamics.ActiveReports.TextBox txtE3;
		private DataDynamics.ActiveReports.TextBox txtE4;
		private DataDynamics.ActiveReports.TextBox txtS1;
		private DataDynamics.ActiveReports.TextBox txtS2;
		private DataDynamics.ActiveReports.TextBox txtS3;
		private DataDynamics.ActiveReports.TextBox txtS4;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.TextBox textBox46;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_4;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.CheckBox checkBox1;
		private DataDynamics.ActiveReports.SubReport reporteLlamadas;
		private DataDynamics.ActiveReports.SubReport reporteReuniones;
		private DataDynamics.ActiveReports.SubReport reporteTareas;
        private DataDynamics.ActiveReports.GroupHeader groupHeader2;
		/// <summary>
		/// Footer of the per-Id group that hosts the three subreports; InitializeComponent starts
		/// it hidden.
		/// </summary>
		private DataDynamics.ActiveReports.GroupFooter groupFooterSubReportes;

        /// <summary>
        /// When true, detail_Format builds no subreports and their footer stays hidden.
        /// </summary>
        private bool _esTotales = false;
        /// <summary>
        /// Position in the DataSource list of the row being formatted; detail_Format advances it
        /// once per detail pass and nothing resets it.
        /// </summary>
        private int i = 0;

		public rptPronosticosOportunidades(bool esTotales)
		{
			// Required for the Activereport Designer
			InitializeComponent();
            // Only the non-totals variant reveals the subreport footer that detail_Format fills.
            if (!esTotales)
            {
                this.groupFooterSubReportes.Visible = true;
            }
            this._esTotales = esTotales;
		}

		#region ActiveReports Designer generated code

        private void groupFooterEncabezados_Format(object sender, System.EventArgs e)
        {
            // Equality is on the joined formatted text: E boxes "1,500", "900", "600" give
            // "1,500900600", and identical G text hides the general total, as when one company
            // holds every row.
            string E2 = string.Format("{0}{1}{2}", this.txtE2.Text, this.txtE3.Text, this.txtE4.Text);
            string G2 = string.Format("{0}{1}{2}", this.txtG2.Text, this.txtG3.Text, this.txtG4.Text);

            this.groupFooterEncabezados.Visible = !E2.Equals(G2);
        }

        /// <summary>
        /// The current detail row equals the grouping subtotal when the group holds only that row,
        /// so the subtotal line would repeat it and is hidden.
        /// </summary>
        private void groupFooterAgrupadorOportunidad_Format(object sender, System.EventArgs e)
        {
            string D2 = string.Format("{0}{1}{2}", this.txtD2.Text, this.txtD3.Text, this.txtD4.Text);
            string A2 = string.Format("{0}{1}{2}", this.txtA2.Text, this.txtA3.Text, this.txtA4.Text);

            this.groupFooterAgrupadorOportunidad.Visible = !D2.Equals(A2);
        }

        /// <summary>
        /// Hides the branch total when it matches the subtotal of the last grouping, as when the
        /// branch has a single grouping.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, System.EventArgs e)
        {
            string A2 = string.Format("{0}{1}{2}", this.txtA2.Text, this.txtA3.Text, this.txtA4.Text);
            string S2 = string.Format("{0}{1}{2}", this.txtS2.Text, this.txtS3.Text, this.txtS4.Text);

            this.groupFooterSucursal.Visible = !S2.Equals(A2);
        }

        /// <summary>
        /// Hides the company total when it matches the branch total, as when the company has one
        /// branch.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
        {
            string S2 = string.Format("{0}{1}{2}", this.txtS2.Text, this.txtS3.Text, this.txtS4.Text);
            string E2 = string.Format("{0}{1}{2}", this.txtE2.Text, this.txtE3.Text, this.txtE4.Text);

            this.groupFooterEmpresa.Visible = !E2.Equals(S2);
        }

		/// <summary>
		/// Picks the list item by the counter i rather than by the current record, so it depends on
		/// detail rows being formatted once each, in DataSource order.
		/// </summary>
		private void detail_Format(object sender, System.EventArgs e)
		{
			if (!_esTotales)
			{
				// DataSource must be an IList<object>; any other type makes this cast throw
				// InvalidCastException.
				System.Collections.Generic.IList<object> pronosticos = (System.Collections.Generic.IList<object>)base.DataSource;
				if (pronosticos.Count > 0)
				{
					// Dynamic binding: the item must expose Llamadas, Reuniones and Tareas lists,
					// and these are resolved only when this code runs.
					dynamic pronostico = pronosticos[i];

					System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Llamada> llamadas = pronostico.Llamadas;
					// Each row gets its own subreport instance bound to that row's list, so rows
					// do not share data.
					subRptLlamadasOportunidad subReport = new subRptLlamadasOportunidad();
					subReport.DataSource = llamadas;
					reporteLlamadas.Report = subReport;
	                // An empty list hides its subreport; a non-empty one shows it again, since a
	                // previous row may have hidden it.
	                if (llamadas.Count == 0)
	                {
	                    this.reporteLlamadas.Visible = false;
	                }
					else
					{
	                    this.reporteLlamadas.Visible = true;
					}

					System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Reunion> reuniones = pronostico.Reuniones;
					subRptReunionesOportunidad subReport2 = new subRptReunionesOportunidad();
					subReport2.DataSource = reuniones;
					reporteReuniones.Report = subReport2;
	                if (reuniones.Count == 0)
					{
						this.reporteReuniones.Visible = false;
					}
	                else
					{
						this.reporteReuniones.Visible = true;
					}

					System.Collections.Generic.IList<SuperADMINISTRADOR.Core.Tarea> tareas = pronostico.Tareas;
					subRptTareasOportunidad subReport3 = new subRptTareasOportunidad();
					subReport3.DataSource = tareas;
	                reporteTareas.Report = subReport3;
					if (tareas.Count == 0)
					{
						this.reporteTareas.Visible = false;
					}
					else
					{
						this.reporteTareas.Visible = true;
					}
				}

	            // Advanced even when the list is empty, which keeps i in step with the detail
	            // passes.
	            i++;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            // This class releases nothing of its own here; cleanup is left to the base report.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sections.Add order sets the nesting: headers go outermost first and footers in reverse,
        /// so the Id group and groupFooterSubReportes wrap each detail row innermost. Each subtotal
        /// box resets on the group named in its SummaryGroup.
        /// </summary>
        private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptPronosticosOportunidades));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.ctrl_vencido_4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.txtD2 = new DataDynamics.ActiveReports.TextBox();
			this.txtD3 = new DataDynamics.ActiveReports.TextBox();
			this.txtD4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.checkBox1 = new DataDynamics.ActiveReports.CheckBox();
			this.reporteLlamadas = new DataDynamics.ActiveReports.SubReport();
			this.reporteReuniones = new DataDynamics.ActiveReports.SubReport();
			this.reporteTareas = new DataDynamics.ActiveReports.SubReport();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox62 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEncabezados = new DataDynamics.ActiveReports.GroupFooter();
			this.txtG2 = new DataDynamics.ActiveReports.TextBox();
			this.txtG1 = new DataDynamics.ActiveReports.TextBox();
			this.txtG3 = new DataDynamics.ActiveReports.TextBox();
			this.txtG4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.txtE1 = new DataDynamics.ActiveReports.TextBox();
			this.txtE2 = new DataDynamics.ActiveReports.TextBox();
			this.txtE3 = new DataDynamics.ActiveReports.TextBox();
			this.txtE4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmp = new DataDynamics.ActiveReports.TextBox();
			this.txtSuc = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.txtS1 = new DataDynamics.ActiveReports.TextBox();
			this.txtS2 = new DataDynamics.ActiveReports.TextBox();
			this.txtS3 = new DataDynamics.ActiveReports.TextBox();
			this.txtS4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.groupAgrupadorOportunidad = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterAgrupadorOportunidad = new DataDynamics.ActiveReports.GroupFooter();
			this.txtA1 = new DataDynamics.ActiveReports.TextBox();
			this.txtA2 = new DataDynamics.ActiveReports.TextBox();
			this.txtA3 = new DataDynamics.ActiveReports.TextBox();
			this.txtA4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterSubReportes = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtD2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtD3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtD4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtG2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtG1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtG3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtG4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtE1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtE2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtE3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtE4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtS1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtS2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtS3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtS4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtA1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtA2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtA3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtA4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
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
            this.ctrl_vencido_4,
            this.textBox7,
            this.textBox8,
            this.textBox9,
            this.txtD2,
            this.txtD3,
            this.txtD4,
            this.textBox32,
            this.textBox37,
            this.textBox42,
            this.textBox10,
            this.textBox11,
            this.checkBox1});
			this.detail.Height = 0.2404167F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// ctrl_vencido_4
			// 
			this.ctrl_vencido_4.DataField = "Nombre";
			this.ctrl_vencido_4.Height = 0.14F;
			this.ctrl_vencido_4.Left = 0.145F;
			this.ctrl_vencido_4.Name = "ctrl_vencido_4";
			this.ctrl_vencido_4.OutputFormat = resources.GetString("ctrl_vencido_4.OutputFormat");
			this.ctrl_vencido_4.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.ctrl_vencido_4.Text = null;
			this.ctrl_vencido_4.Top = 0F;
			this.ctrl_vencido_4.Width = 2.729F;
			// 
			// textBox7
			// 
			this.textBox7.DataField = "ClienteNombre";
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 2.894F;
			this.textBox7.MultiLine = false;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 2.38F;
			// 
			// textBox8
			// 
			this.textBox8.DataField = "AgrupadorNombre";
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 5.304F;
			this.textBox8.MultiLine = false;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.textBox8.Text = null;
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.8840003F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = "FechaCierre";
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 6.218F;
			this.textBox9.MultiLine = false;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.6150002F;
			// 
			// txtD2
			// 
			this.txtD2.DataField = "Monto";
			this.txtD2.Height = 0.14F;
			this.txtD2.Left = 7.651F;
			this.txtD2.MultiLine = false;
			this.txtD2.Name = "txtD2";
			this.txtD2.OutputFormat = resources.GetString("txtD2.OutputFormat");
			this.txtD2.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtD2.Text = null;
			this.txtD2.Top = 0F;
			this.txtD2.Width = 0.7689999F;
			// 
			// txtD3
			// 
			this.txtD3.DataField = "Costo";
			this.txtD3.Height = 0.14F;
			this.txtD3.Left = 8.440001F;
			this.txtD3.MultiLine = false;
			this.txtD3.Name = "txtD3";
			this.txtD3.OutputFormat = resources.GetString("txtD3.OutputFormat");
			this.txtD3.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtD3.Text = null;
			this.txtD3.Top = 0F;
			this.txtD3.Width = 0.769F;
			// 
			// txtD4
			// 
			this.txtD4.DataField = "Utilidad";
			this.txtD4.Height = 0.14F;
			this.txtD4.Left = 9.239F;
			this.txtD4.MultiLine = false;
			this.txtD4.Name = "txtD4";
			this.txtD4.OutputFormat = resources.GetString("txtD4.OutputFormat");
			this.txtD4.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtD4.Text = null;
			this.txtD4.Top = 0F;
			this.txtD4.Width = 0.769F;
			// 
			// textBox32
			// 
			this.textBox32.DataField = "= Avance.ToString(\"#,##0\") + \"%\"";
			this.textBox32.Height = 0.14F;
			this.textBox32.Left = 10.028F;
			this.textBox32.MultiLine = false;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox32.Text = null;
			this.textBox32.Top = 0F;
			this.textBox32.Width = 0.4539995F;
			// 
			// textBox37
			// 
			this.textBox37.DataField = "EstadoNombre";
			this.textBox37.Height = 0.14F;
			this.textBox37.Left = 6.853F;
			this.textBox37.Name = "textBox37";
			this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; text-align: left; white-space: nowrap; ddo-" +
                "char-set: 1";
            this.textBox37.Text = null;
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.7680001F;
			// 
			// textBox42
			// 
			this.textBox42.Height = 0.14F;
			this.textBox42.Left = 10.502F;
			this.textBox42.MultiLine = false;
			this.textBox42.Name = "textBox42";
			this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
			this.textBox42.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox42.Text = null;
			this.textBox42.Top = 0F;
			this.textBox42.Width = 0.06299973F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = "ConsignadoInFo";
			this.textBox10.Height = 0.01F;
			this.textBox10.Left = 0.7730001F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.textBox10.Text = null;
			this.textBox10.Top = 0.17F;
			this.textBox10.Width = 9.709001F;
			// 
			// textBox11
			// 
			this.textBox11.DataField = "ContactosInfo";
			this.textBox11.Height = 0.01F;
			this.textBox11.Left = 0.7730001F;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.textBox11.Text = null;
			this.textBox11.Top = 0.2F;
			this.textBox11.Width = 9.709002F;
			// 
			// checkBox1
			// 
            this.checkBox1.Checked = true;
			this.checkBox1.Height = 0.13F;
			this.checkBox1.Left = 0F;
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Style = "";
            this.checkBox1.Text = "";
			this.checkBox1.Top = 0F;
            this.checkBox1.Width = 0.1670001F;
			// 
			// reporteLlamadas
			// 
			this.reporteLlamadas.CloseBorder = false;
			this.reporteLlamadas.DataField = "Llamadas";
			this.reporteLlamadas.Height = 0.024F;
			this.reporteLlamadas.Left = 0.7730001F;
			this.reporteLlamadas.Name = "reporteLlamadas";
			this.reporteLlamadas.Report = null;
            this.reporteLlamadas.ReportName = "reporteLlamadas";
			this.reporteLlamadas.Top = 0F;
			this.reporteLlamadas.Width = 9.709001F;
			// 
			// reporteReuniones
			// 
			this.reporteReuniones.CloseBorder = false;
			this.reporteReuniones.DataField = "Reuniones";
			this.reporteReuniones.Height = 0.02399998F;
			this.reporteReuniones.Left = 0.7730001F;
			this.reporteReuniones.Name = "reporteReuniones";
			this.reporteReuniones.Report = null;
			this.reporteReuniones.ReportName = "reporteReuniones";
			this.reporteReuniones.Top = 0.044F;
			this.reporteReuniones.Width = 9.709F;
			// 
			// reporteTareas
			// 
			this.reporteTareas.CloseBorder = false;
			this.reporteTareas.DataField = "Tareas";
			this.reporteTareas.Height = 0.024F;
			this.reporteTareas.Left = 0.7730001F;
			this.reporteTareas.Name = "reporteTareas";
			this.reporteTareas.Report = null;
			this.reporteTareas.ReportName = "reporteTareas";
			this.reporteTareas.Top = 0.08800001F;
			this.reporteTareas.Width = 9.709F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
			// 
			// groupEncabezados
			// 
			this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox62,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox5,
            this.textBox6,
            this.textBox16,
            this.textBox31,
            this.textBox36});
			this.groupEncabezados.Height = 0.15625F;
			this.groupEncabezados.Name = "groupEncabezados";
			// 
			// textBox62
			// 
			this.textBox62.CanShrink = true;
			this.textBox62.Height = 0.14F;
			this.textBox62.Left = 0F;
			this.textBox62.Name = "textBox62";
			this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox62.Text = "Cliente Final";
			this.textBox62.Top = 0F;
			this.textBox62.Width = 2.874F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 2.894F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Cliente/Distribuidor";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 2.38F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 5.304F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "No. Parte";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.8840003F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 6.218F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Cierre";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.6150002F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 7.651F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Monto";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.7690002F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 8.440001F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Costo";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.7690002F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 9.239F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = "Utilidad";
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.7690002F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.Height = 0.14F;
			this.textBox31.Left = 10.028F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = "Avance";
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.4540014F;
			// 
			// textBox36
			// 
			this.textBox36.CanShrink = true;
			this.textBox36.Height = 0.14F;
			this.textBox36.Left = 6.853F;
			this.textBox36.Name = "textBox36";
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox36.Text = "Estado";
			this.textBox36.Top = 0F;
			this.textBox36.Width = 0.7680001F;
			// 
			// groupFooterEncabezados
			// 
			this.groupFooterEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtG2,
            this.txtG1,
            this.txtG3,
            this.txtG4,
            this.textBox41,
            this.textBox46});
			this.groupFooterEncabezados.Height = 0.14F;
			this.groupFooterEncabezados.Name = "groupFooterEncabezados";
			this.groupFooterEncabezados.Format += new System.EventHandler(this.groupFooterEncabezados_Format);
			// 
			// txtG2
			// 
			this.txtG2.DataField = "Monto";
			this.txtG2.Height = 0.14F;
			this.txtG2.Left = 7.651F;
			this.txtG2.MultiLine = false;
			this.txtG2.Name = "txtG2";
			this.txtG2.OutputFormat = resources.GetString("txtG2.OutputFormat");
			this.txtG2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtG2.SummaryGroup = "groupEncabezados";
			this.txtG2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtG2.Text = null;
			this.txtG2.Top = 0F;
			this.txtG2.Width = 0.769F;
			// 
			// txtG1
			// 
			this.txtG1.CanShrink = true;
			this.txtG1.Height = 0.14F;
			this.txtG1.Left = 5.897001F;
			this.txtG1.Name = "txtG1";
			this.txtG1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtG1.Text = "Total General";
			this.txtG1.Top = 0F;
			this.txtG1.Width = 1.724001F;
			// 
			// txtG3
			// 
			this.txtG3.DataField = "Costo";
			this.txtG3.Height = 0.14F;
			this.txtG3.Left = 8.440002F;
			this.txtG3.MultiLine = false;
			this.txtG3.Name = "txtG3";
			this.txtG3.OutputFormat = resources.GetString("txtG3.OutputFormat");
			this.txtG3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtG3.SummaryGroup = "groupEncabezados";
			this.txtG3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtG3.Text = null;
			this.txtG3.Top = 0F;
			this.txtG3.Width = 0.769F;
			// 
			// txtG4
			// 
			this.txtG4.DataField = "Utilidad";
			this.txtG4.Height = 0.14F;
			this.txtG4.Left = 9.239001F;
			this.txtG4.MultiLine = false;
			this.txtG4.Name = "txtG4";
			this.txtG4.OutputFormat = resources.GetString("txtG4.OutputFormat");
			this.txtG4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtG4.SummaryGroup = "groupEncabezados";
			this.txtG4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtG4.Text = null;
			this.txtG4.Top = 0F;
			this.txtG4.Width = 0.769F;
			// 
			// textBox41
			// 
			this.textBox41.CanShrink = true;
			this.textBox41.Height = 0.14F;
			this.textBox41.Left = 2.183F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: right; ddo-char-set: 1";
			this.textBox41.Text = ".";
			this.textBox41.Top = 0F;
			this.textBox41.Width = 3.689F;
			// 
			// textBox46
			// 
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 10.028F;
			this.textBox46.MultiLine = false;
			this.textBox46.Name = "textBox46";
			this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
			this.textBox46.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox46.Text = null;
			this.textBox46.Top = 0F;
			this.textBox46.Width = 0.06299972F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresa,
            this.txtHeaderEmpresa});
			this.groupEmpresa.DataField = "EmpresaNombre";
			this.groupEmpresa.Height = 0.15625F;
			this.groupEmpresa.Name = "groupEmpresa";
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.DataField = "EmpresaNombre";
			this.txtEmpresa.Height = 0.14F;
			this.txtEmpresa.Left = 0.56F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 7.749F;
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = 0.14F;
			this.txtHeaderEmpresa.Left = 0F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.28F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtE1,
            this.txtE2,
            this.txtE3,
            this.txtE4,
            this.textBox35,
            this.textBox40,
            this.textBox45});
			this.groupFooterEmpresa.Height = 0.292F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			// 
			// txtE1
			// 
			this.txtE1.CanShrink = true;
			this.txtE1.Height = 0.14F;
			this.txtE1.Left = 5.917F;
			this.txtE1.Name = "txtE1";
			this.txtE1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtE1.Text = "Total Empresa";
			this.txtE1.Top = 0F;
			this.txtE1.Width = 1.724001F;
			// 
			// txtE2
			// 
			this.txtE2.DataField = "Monto";
			this.txtE2.Height = 0.14F;
			this.txtE2.Left = 7.671001F;
			this.txtE2.MultiLine = false;
			this.txtE2.Name = "txtE2";
			this.txtE2.OutputFormat = resources.GetString("txtE2.OutputFormat");
			this.txtE2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtE2.SummaryGroup = "groupEmpresa";
			this.txtE2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtE2.Text = null;
			this.txtE2.Top = 0F;
			this.txtE2.Width = 0.769F;
			// 
			// txtE3
			// 
			this.txtE3.DataField = "Costo";
			this.txtE3.Height = 0.14F;
			this.txtE3.Left = 8.460004F;
			this.txtE3.MultiLine = false;
			this.txtE3.Name = "txtE3";
			this.txtE3.OutputFormat = resources.GetString("txtE3.OutputFormat");
			this.txtE3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtE3.SummaryGroup = "groupEmpresa";
			this.txtE3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtE3.Text = null;
			this.txtE3.Top = 0F;
			this.txtE3.Width = 0.769F;
			// 
			// txtE4
			// 
			this.txtE4.DataField = "Utilidad";
			this.txtE4.Height = 0.14F;
			this.txtE4.Left = 9.259003F;
			this.txtE4.MultiLine = false;
			this.txtE4.Name = "txtE4";
			this.txtE4.OutputFormat = resources.GetString("txtE4.OutputFormat");
			this.txtE4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtE4.SummaryGroup = "groupEmpresa";
			this.txtE4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtE4.Text = null;
			this.txtE4.Top = 0F;
			this.txtE4.Width = 0.769F;
			// 
			// textBox35
			// 
			this.textBox35.CanShrink = true;
			this.textBox35.Height = 0.14F;
			this.textBox35.Left = 2.203F;
			this.textBox35.Name = "textBox35";
			this.textBox35.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: right; ddo-char-set: 1";
			this.textBox35.Text = ".";
			this.textBox35.Top = 0.152F;
			this.textBox35.Width = 7.908F;
			// 
			// textBox40
			// 
			this.textBox40.CanShrink = true;
			this.textBox40.Height = 0.14F;
			this.textBox40.Left = 2.203F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: right; ddo-char-set: 1";
			this.textBox40.Text = ".";
			this.textBox40.Top = 0F;
			this.textBox40.Width = 3.689F;
			// 
			// textBox45
			// 
			this.textBox45.Height = 0.14F;
			this.textBox45.Left = 10.048F;
			this.textBox45.MultiLine = false;
			this.textBox45.Name = "textBox45";
			this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
			this.textBox45.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox45.Text = null;
			this.textBox45.Top = 0F;
			this.textBox45.Width = 0.06299972F;
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.txtEmp,
            this.txtSuc});
			this.groupSucursal.DataField = "SucursalNombre";
			this.groupSucursal.Height = 0.15625F;
			this.groupSucursal.Name = "groupSucursal";
			// 
			// textBox4
			// 
			this.textBox4.DataField = "SucursalNombre";
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 0.56F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 7.749F;
			// 
			// txtEmp
			// 
			this.txtEmp.DataField = "EmpresaClave";
			this.txtEmp.Height = 0.14F;
			this.txtEmp.Left = 0F;
			this.txtEmp.MultiLine = false;
			this.txtEmp.Name = "txtEmp";
			this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
			this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.txtEmp.Text = null;
			this.txtEmp.Top = 0F;
			this.txtEmp.Width = 0.28F;
			// 
			// txtSuc
			// 
			this.txtSuc.DataField = "SucursalClave";
			this.txtSuc.Height = 0.14F;
			this.txtSuc.Left = 0.3F;
			this.txtSuc.MultiLine = false;
			this.txtSuc.Name = "txtSuc";
			this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
			this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.txtSuc.Text = null;
			this.txtSuc.Top = 0F;
			this.txtSuc.Width = 0.24F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtS1,
            this.txtS2,
            this.txtS3,
            this.txtS4,
            this.textBox34,
            this.textBox39,
            this.textBox44});
			this.groupFooterSucursal.Height = 0.313F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			// 
			// txtS1
			// 
			this.txtS1.CanShrink = true;
			this.txtS1.DataField = "= \"Total \" + SucursalNombre";
			this.txtS1.Height = 0.14F;
			this.txtS1.Left = 5.917F;
			this.txtS1.Name = "txtS1";
			this.txtS1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtS1.Text = "Total Sucursal";
			this.txtS1.Top = 0F;
			this.txtS1.Width = 1.724001F;
			// 
			// txtS2
			// 
			this.txtS2.DataField = "Monto";
			this.txtS2.Height = 0.14F;
			this.txtS2.Left = 7.671F;
			this.txtS2.MultiLine = false;
			this.txtS2.Name = "txtS2";
			this.txtS2.OutputFormat = resources.GetString("txtS2.OutputFormat");
			this.txtS2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtS2.SummaryGroup = "groupSucursal";
			this.txtS2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtS2.Text = null;
			this.txtS2.Top = 0F;
			this.txtS2.Width = 0.769F;
			// 
			// txtS3
			// 
			this.txtS3.DataField = "Costo";
			this.txtS3.Height = 0.14F;
			this.txtS3.Left = 8.460002F;
			this.txtS3.MultiLine = false;
			this.txtS3.Name = "txtS3";
			this.txtS3.OutputFormat = resources.GetString("txtS3.OutputFormat");
			this.txtS3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtS3.SummaryGroup = "groupSucursal";
			this.txtS3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtS3.Text = null;
			this.txtS3.Top = 0F;
			this.txtS3.Width = 0.769F;
			// 
			// txtS4
			// 
			this.txtS4.DataField = "Utilidad";
			this.txtS4.Height = 0.14F;
			this.txtS4.Left = 9.259F;
			this.txtS4.MultiLine = false;
			this.txtS4.Name = "txtS4";
			this.txtS4.OutputFormat = resources.GetString("txtS4.OutputFormat");
			this.txtS4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtS4.SummaryGroup = "groupSucursal";
			this.txtS4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtS4.Text = null;
			this.txtS4.Top = 0F;
			this.txtS4.Width = 0.7690001F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.Height = 0.14F;
			this.textBox34.Left = 2.203F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: right; ddo-char-set: 1";
			this.textBox34.Text = ".";
			this.textBox34.Top = 0.16F;
			this.textBox34.Width = 7.888F;
			// 
			// textBox39
			// 
			this.textBox39.CanShrink = true;
			this.textBox39.Height = 0.14F;
			this.textBox39.Left = 2.203F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: right; ddo-char-set: 1";
			this.textBox39.Text = ".";
			this.textBox39.Top = 0F;
			this.textBox39.Width = 3.689F;
			// 
			// textBox44
			// 
			this.textBox44.Height = 0.14F;
			this.textBox44.Left = 10.048F;
			this.textBox44.MultiLine = false;
			this.textBox44.Name = "textBox44";
			this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
			this.textBox44.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox44.Text = null;
			this.textBox44.Top = 0F;
			this.textBox44.Width = 0.06299972F;
			// 
			// groupAgrupadorOportunidad
			// 
			this.groupAgrupadorOportunidad.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox14,
            this.textBox15});
			this.groupAgrupadorOportunidad.DataField = "AgrupadorNombre";
			this.groupAgrupadorOportunidad.Height = 0.15625F;
			this.groupAgrupadorOportunidad.Name = "groupAgrupadorOportunidad";
			// 
			// textBox14
			// 
			this.textBox14.DataField = "AgrupadorNombre";
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 0.56F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 7.749001F;
			// 
			// textBox15
			// 
			this.textBox15.DataField = "AgrupadorClave";
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 0.3F;
			this.textBox15.MultiLine = false;
			this.textBox15.Name = "textBox15";
			this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox15.Text = null;
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.24F;
			// 
			// groupFooterAgrupadorOportunidad
			// 
			this.groupFooterAgrupadorOportunidad.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtA1,
            this.txtA2,
            this.txtA3,
            this.txtA4,
            this.textBox33,
            this.textBox38,
            this.textBox43});
			this.groupFooterAgrupadorOportunidad.Height = 0.315F;
			this.groupFooterAgrupadorOportunidad.Name = "groupFooterAgrupadorOportunidad";
			this.groupFooterAgrupadorOportunidad.Format += new System.EventHandler(this.groupFooterAgrupadorOportunidad_Format);
			// 
			// txtA1
			// 
			this.txtA1.CanShrink = true;
			this.txtA1.DataField = "= \"Total \" + AgrupadorNombre";
			this.txtA1.Height = 0.14F;
			this.txtA1.Left = 5.897F;
			this.txtA1.Name = "txtA1";
			this.txtA1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtA1.Text = "Total";
			this.txtA1.Top = 0F;
			this.txtA1.Width = 1.724F;
			// 
			// txtA2
			// 
			this.txtA2.DataField = "Monto";
			this.txtA2.Height = 0.14F;
			this.txtA2.Left = 7.651F;
			this.txtA2.MultiLine = false;
			this.txtA2.Name = "txtA2";
			this.txtA2.OutputFormat = resources.GetString("txtA2.OutputFormat");
			this.txtA2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtA2.SummaryGroup = "groupAgrupadorOportunidad";
			this.txtA2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtA2.Text = null;
			this.txtA2.Top = 0F;
			this.txtA2.Width = 0.769F;
			// 
			// txtA3
			// 
			this.txtA3.DataField = "Costo";
			this.txtA3.Height = 0.14F;
			this.txtA3.Left = 8.440004F;
			this.txtA3.MultiLine = false;
			this.txtA3.Name = "txtA3";
			this.txtA3.OutputFormat = resources.GetString("txtA3.OutputFormat");
			this.txtA3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtA3.SummaryGroup = "groupAgrupadorOportunidad";
			this.txtA3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtA3.Text = null;
			this.txtA3.Top = 0F;
			this.txtA3.Width = 0.769F;
			// 
			// txtA4
			// 
			this.txtA4.DataField = "Utilidad";
			this.txtA4.Height = 0.14F;
			this.txtA4.Left = 9.239004F;
			this.txtA4.MultiLine = false;
			this.txtA4.Name = "txtA4";
			this.txtA4.OutputFormat = resources.GetString("txtA4.OutputFormat");
			this.txtA4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtA4.SummaryGroup = "groupAgrupadorOportunidad";
			this.txtA4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtA4.Text = null;
			this.txtA4.Top = 0F;
			this.txtA4.Width = 0.769F;
			// 
			// textBox33
			// 
			this.textBox33.CanShrink = true;
			this.textBox33.Height = 0.14F;
			this.textBox33.Left = 2.183F;
			this.textBox33.Name = "textBox33";
			this.textBox33.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: right; ddo-char-set: 1";
			this.textBox33.Text = ".";
			this.textBox33.Top = 0.16F;
			this.textBox33.Width = 7.908F;
			// 
			// textBox38
			// 
			this.textBox38.CanShrink = true;
			this.textBox38.Height = 0.14F;
			this.textBox38.Left = 2.183F;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: right; ddo-char-set: 1";
			this.textBox38.Text = ".";
			this.textBox38.Top = 0F;
			this.textBox38.Width = 3.689F;
			// 
			// textBox43
			// 
			this.textBox43.Height = 0.14F;
			this.textBox43.Left = 10.028F;
			this.textBox43.MultiLine = false;
			this.textBox43.Name = "textBox43";
			this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
			this.textBox43.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox43.Text = null;
			this.textBox43.Top = 0F;
			this.textBox43.Width = 0.06299972F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Height = 0F;
            this.groupHeader1.Name = "groupHeader1";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
			// 
			// groupHeader2
			// 
            this.groupHeader2.DataField = "Id";
			this.groupHeader2.Height = 0F;
            this.groupHeader2.Name = "groupHeader2";
			// 
			// groupFooterSubReportes
			// 
			this.groupFooterSubReportes.CanShrink = true;
			this.groupFooterSubReportes.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.reporteReuniones,
            this.reporteLlamadas,
            this.reporteTareas});
			this.groupFooterSubReportes.Height = 0.2708333F;
            this.groupFooterSubReportes.Name = "groupFooterSubReportes";
            this.groupFooterSubReportes.Visible = false;
			// 
			// rptPronosticosOportunidades
			// 
			this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 10.59408F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.groupEncabezados);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupAgrupadorOportunidad);
			this.Sections.Add(this.groupHeader2);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterSubReportes);
			this.Sections.Add(this.groupFooterAgrupadorOportunidad);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEncabezados);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
                        "e: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtD2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtD3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtD4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtG2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtG1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtG3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtG4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtE1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtE2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtE3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtE4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtS1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtS2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtS3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtS4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtA1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtA2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtA3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtA4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

        #endregion
    }
}
