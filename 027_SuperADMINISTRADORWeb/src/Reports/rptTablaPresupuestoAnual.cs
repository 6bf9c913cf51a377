/*
 * Prints a budget table with one row per record: a group header carries the title and twelve month
 * labels, the detail row shows Clave, Nombre and twelve monthly amounts, and the group footer
 * counts the records. Clave and Nombre come through DataField binding. The month boxes are filled
 * by hand in FetchData, which uses the counter i to read the matching element from the DataSource
 * list. Because nothing here resets i, one instance lines up with its rows for a single pass only.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptTablaPresupuestoAnual.
	/// </summary>
	public class rptTablaPresupuestoAnual : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.Detail details;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		/// <summary>
		/// The footer pair: textBox5 is a fixed caption and textBox6 is a grand-total Count of
		/// Clave over all rows, counting null values too.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox txtClave;
		private DataDynamics.ActiveReports.TextBox txtNombre;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.TextBox textBox7;
		/// <summary>
		/// Month heading labels in the group header, each placed above its detail column; lblVenta
		/// carries the January label.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox lblVenta;
		/// <summary>
		/// Detail boxes with no DataField, so they show only what FetchData writes into them.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtEnero;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox txtFebrero;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox txtMarzo;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox txtAbril;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox txtMayo;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox txtJunio;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox txtJulio;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox txtAgosto;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox txtSeptiembre;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox txtOctubre;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox txtNoviembre;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox txtDiciembre;

		/// <summary>
		/// Index of the next list element to show, counting FetchData calls since construction.
		/// </summary>
		int i = 0;
        public rptTablaPresupuestoAnual()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void rptTablaPresupuestoAnual_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // The cast needs DataSource to be exactly a List<object> whose elements are
            // TablaPresupuestoAnual; any other list type or element type throws
            // InvalidCastException.
            System.Collections.IList lista = (System.Collections.Generic.List<object>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource;
            // Once i passes the last index, the month boxes keep the text they were given last.
            if (i < lista.Count)
            {
                txtEnero.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Enero.ToString();
                txtFebrero.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Febrero.ToString();
                txtMarzo.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Marzo.ToString();
                txtAbril.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Abril.ToString();
                txtMayo.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Mayo.ToString();
                txtJunio.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Junio.ToString();
                txtJulio.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Julio.ToString();
                txtAgosto.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Agosto.ToString();
                txtSeptiembre.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Septiembre.ToString();
                txtOctubre.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Octubre.ToString();
                txtNoviembre.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Noviembre.ToString();
                txtDiciembre.Text = ((SuperADMINISTRADOR.Core.TablaPresupuestoAnual)(lista[i])).Diciembre.ToString();
            }
            
            // The increment sits outside the guard, so i moves forward on every call whether or
            // not a row was filled.
            i++;
        }

        /// <summary>
        /// Wired to groupHeader1.Format, but the body is empty.
        /// </summary>
        private void groupHeader1_Format(object sender, System.EventArgs e)
        {
            
        }

		/// <summary>
		/// Holds no resources of its own, so it only defers to the base report.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the sections and adds them in print order: a page header and page footer of zero
		/// height around groupHeader1, details and groupFooter1. It also attaches the FetchData
		/// handler that fills the month columns.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptTablaPresupuestoAnual));
			DataDynamics.ActiveReports.PageHeader pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.details = new DataDynamics.ActiveReports.Detail();
			this.txtClave = new DataDynamics.ActiveReports.TextBox();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtEnero = new DataDynamics.ActiveReports.TextBox();
			this.txtFebrero = new DataDynamics.ActiveReports.TextBox();
			this.txtMarzo = new DataDynamics.ActiveReports.TextBox();
			this.txtAbril = new DataDynamics.ActiveReports.TextBox();
			this.txtMayo = new DataDynamics.ActiveReports.TextBox();
			this.txtJunio = new DataDynamics.ActiveReports.TextBox();
			this.txtJulio = new DataDynamics.ActiveReports.TextBox();
			this.txtAgosto = new DataDynamics.ActiveReports.TextBox();
			this.txtSeptiembre = new DataDynamics.ActiveReports.TextBox();
			this.txtOctubre = new DataDynamics.ActiveReports.TextBox();
			this.txtNoviembre = new DataDynamics.ActiveReports.TextBox();
			this.txtDiciembre = new DataDynamics.ActiveReports.TextBox();
			this.lblVenta = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEnero)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFebrero)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMarzo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbril)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMayo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJunio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJulio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAgosto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSeptiembre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOctubre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoviembre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiciembre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			pageHeader.Height = 0f;
			pageHeader.Name = "pageHeader";
			// 
			// details
			// 
			this.details.ColumnSpacing = 0f;
			this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.txtClave,
			this.txtNombre,
			this.txtEnero,
			this.txtFebrero,
			this.txtMarzo,
			this.txtAbril,
			this.txtMayo,
			this.txtJunio,
			this.txtJulio,
			this.txtAgosto,
			this.txtSeptiembre,
			this.txtOctubre,
			this.txtNoviembre,
			this.txtDiciembre});
			this.details.Height = 0.13375f;
			this.details.Name = "details";
			// 
			// txtClave
			// 
			this.txtClave.DataField = "Clave";
			this.txtClave.Height = 0.13f;
			this.txtClave.Left = 0f;
			this.txtClave.Name = "txtClave";
			this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
			this.txtClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtClave.Text = "01";
			this.txtClave.Top = 0f;
			this.txtClave.Width = 0.175f;
			// 
			// txtNombre
			// 
			this.txtNombre.DataField = "Nombre";
			this.txtNombre.Height = 0.13f;
			this.txtNombre.Left = 0.213f;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtNombre.Text = null;
			this.txtNombre.Top = 0f;
			this.txtNombre.Width = 1.161f;
			// 
			// txtEnero
			// 
			this.txtEnero.Height = 0.13f;
			this.txtEnero.Left = 1.595f;
			this.txtEnero.Name = "txtEnero";
			this.txtEnero.OutputFormat = resources.GetString("txtEnero.OutputFormat");
			this.txtEnero.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtEnero.Top = 2.980232E-08f;
			this.txtEnero.Width = 0.3750001f;
			// 
			// txtFebrero
			// 
			this.txtFebrero.Height = 0.13f;
			this.txtFebrero.Left = 2.023f;
			this.txtFebrero.Name = "txtFebrero";
			this.txtFebrero.OutputFormat = resources.GetString("txtFebrero.OutputFormat");
			this.txtFebrero.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtFebrero.Text = null;
			this.txtFebrero.Top = 0.002f;
			this.txtFebrero.Width = 0.3750001f;
			// 
			// txtMarzo
			// 
			this.txtMarzo.Height = 0.13f;
			this.txtMarzo.Left = 2.449f;
			this.txtMarzo.Name = "txtMarzo";
			this.txtMarzo.OutputFormat = resources.GetString("txtMarzo.OutputFormat");
			this.txtMarzo.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtMarzo.Text = null;
			this.txtMarzo.Top = 0f;
			this.txtMarzo.Width = 0.3750001f;
			// 
			// txtAbril
			// 
			this.txtAbril.Height = 0.13f;
			this.txtAbril.Left = 2.862f;
			this.txtAbril.Name = "txtAbril";
			this.txtAbril.OutputFormat = resources.GetString("txtAbril.OutputFormat");
			this.txtAbril.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtAbril.Text = null;
			this.txtAbril.Top = 0.002f;
			this.txtAbril.Width = 0.3750001f;
			// 
			// txtMayo
			// 
			this.txtMayo.Height = 0.13f;
			this.txtMayo.Left = 3.276f;
			this.txtMayo.Name = "txtMayo";
			this.txtMayo.OutputFormat = resources.GetString("txtMayo.OutputFormat");
			this.txtMayo.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtMayo.Text = null;
			this.txtMayo.Top = 0.002f;
			this.txtMayo.Width = 0.3750001f;
			// 
			// txtJunio
			// 
			this.txtJunio.Height = 0.13f;
			this.txtJunio.Left = 3.677f;
			this.txtJunio.Name = "txtJunio";
			this.txtJunio.OutputFormat = resources.GetString("txtJunio.OutputFormat");
			this.txtJunio.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtJunio.Text = null;
			this.txtJunio.Top = 0.004f;
			this.txtJunio.Width = 0.3750001f;
			// 
			// txtJulio
			// 
			this.txtJulio.Height = 0.13f;
			this.txtJulio.Left = 4.093f;
			this.txtJulio.Name = "txtJulio";
			this.txtJulio.OutputFormat = resources.GetString("txtJulio.OutputFormat");
			this.txtJulio.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtJulio.Text = null;
			this.txtJulio.Top = 0.002f;
			this.txtJulio.Width = 0.3750001f;
			// 
			// txtAgosto
			// 
			this.txtAgosto.Height = 0.13f;
			this.txtAgosto.Left = 4.495f;
			this.txtAgosto.Name = "txtAgosto";
			this.txtAgosto.OutputFormat = resources.GetString("txtAgosto.OutputFormat");
			this.txtAgosto.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtAgosto.Text = null;
			this.txtAgosto.Top = 0.004f;
			this.txtAgosto.Width = 0.3750001f;
			// 
			// txtSeptiembre
			// 
			this.txtSeptiembre.Height = 0.13f;
			this.txtSeptiembre.Left = 4.902f;
			this.txtSeptiembre.Name = "txtSeptiembre";
			this.txtSeptiembre.OutputFormat = resources.GetString("txtSeptiembre.OutputFormat");
			this.txtSeptiembre.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtSeptiembre.Text = null;
			this.txtSeptiembre.Top = 0f;
			this.txtSeptiembre.Width = 0.3750001f;
			// 
			// txtOctubre
			// 
			this.txtOctubre.Height = 0.13f;
			this.txtOctubre.Left = 5.31f;
			this.txtOctubre.Name = "txtOctubre";
			this.txtOctubre.OutputFormat = resources.GetString("txtOctubre.OutputFormat");
			this.txtOctubre.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtOctubre.Text = null;
			this.txtOctubre.Top = 0f;
			this.txtOctubre.Width = 0.3750001f;
			// 
			// txtNoviembre
			// 
			this.txtNoviembre.Height = 0.13f;
			this.txtNoviembre.Left = 5.706f;
			this.txtNoviembre.Name = "txtNoviembre";
			this.txtNoviembre.OutputFormat = resources.GetString("txtNoviembre.OutputFormat");
			this.txtNoviembre.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtNoviembre.Text = null;
			this.txtNoviembre.Top = 0f;
			this.txtNoviembre.Width = 0.3750001f;
			// 
			// txtDiciembre
			// 
			this.txtDiciembre.Height = 0.13f;
			this.txtDiciembre.Left = 6.115f;
			this.txtDiciembre.Name = "txtDiciembre";
			this.txtDiciembre.OutputFormat = resources.GetString("txtDiciembre.OutputFormat");
			this.txtDiciembre.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtDiciembre.Text = null;
			this.txtDiciembre.Top = 0f;
			this.txtDiciembre.Width = 0.3750001f;
			// 
			// lblVenta
			// 
			this.lblVenta.Height = 0.13f;
			this.lblVenta.Left = 1.73f;
			this.lblVenta.Name = "lblVenta";
			this.lblVenta.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.lblVenta.Text = "Ene";
			this.lblVenta.Top = 0.01f;
			this.lblVenta.Width = 0.24f;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.13f;
			this.textBox1.Left = 2.117f;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox1.Text = "Feb";
			this.textBox1.Top = 0.01f;
			this.textBox1.Width = 0.2810003f;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.13f;
			this.textBox2.Left = 2.553f;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox2.Text = "Mar";
			this.textBox2.Top = 0.01f;
			this.textBox2.Width = 0.271f;
			// 
			// textBox10
			// 
			this.textBox10.Height = 0.13f;
			this.textBox10.Left = 2.956f;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox10.Text = "Abr";
			this.textBox10.Top = 0.01f;
			this.textBox10.Width = 0.2810002f;
			// 
			// textBox12
			// 
			this.textBox12.Height = 0.13f;
			this.textBox12.Left = 3.38f;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox12.Text = "May";
			this.textBox12.Top = 0.01f;
			this.textBox12.Width = 0.2710002f;
			// 
			// textBox14
			// 
			this.textBox14.Height = 0.13f;
			this.textBox14.Left = 3.75f;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox14.Text = "Jun";
			this.textBox14.Top = 0.01f;
			this.textBox14.Width = 0.3020006f;
			// 
			// textBox16
			// 
			this.textBox16.Height = 0.13f;
			this.textBox16.Left = 4.166f;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox16.Text = "Jul";
			this.textBox16.Top = 0.01f;
			this.textBox16.Width = 0.3020001f;
			// 
			// textBox18
			// 
			this.textBox18.Height = 0.13f;
			this.textBox18.Left = 4.589f;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox18.Text = "ago";
			this.textBox18.Top = 0.01f;
			this.textBox18.Width = 0.2810002f;
			// 
			// textBox20
			// 
			this.textBox20.Height = 0.13f;
			this.textBox20.Left = 4.932f;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox20.Text = "Sep";
			this.textBox20.Top = 0.01f;
			this.textBox20.Width = 0.3450004f;
			// 
			// textBox22
			// 
			this.textBox22.Height = 0.13f;
			this.textBox22.Left = 5.434f;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox22.Text = "Oct";
			this.textBox22.Top = 0.01f;
			this.textBox22.Width = 0.251001f;
			// 
			// textBox24
			// 
			this.textBox24.Height = 0.13f;
			this.textBox24.Left = 5.788f;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox24.Text = "Nov";
			this.textBox24.Top = 0.01f;
			this.textBox24.Width = 0.2929994f;
			// 
			// textBox26
			// 
			this.textBox26.Height = 0.13f;
			this.textBox26.Left = 6.144f;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox26.Text = "Dic";
			this.textBox26.Top = 0.01f;
			this.textBox26.Width = 0.3459998f;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0f;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.textBox7,
			this.lblVenta,
			this.textBox1,
			this.textBox2,
			this.textBox10,
			this.textBox12,
			this.textBox14,
			this.textBox16,
			this.textBox18,
			this.textBox20,
			this.textBox22,
			this.textBox24,
			this.textBox26});
			this.groupHeader1.Height = 0.148f;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// textBox7
			// 
			this.textBox7.Height = 0.13f;
			this.textBox7.Left = 0f;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox7.Text = "Presupuesto Anual";
			this.textBox7.Top = 0f;
			this.textBox7.Width = 1.374f;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.textBox5,
			this.textBox6,
			this.line2});
			this.groupFooter1.Height = 0.1479167f;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.13f;
			this.textBox5.Left = 0.005f;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Courier New; font-size: 6.75pt; font-weight: bold; ddo-char-set: 0";
			this.textBox5.Text = "No. Distrubuciones Mensuales:";
			this.textBox5.Top = 0.021f;
			this.textBox5.Width = 1.741f;
			// 
			// textBox6
			// 
			this.textBox6.CountNullValues = true;
			this.textBox6.DataField = "Clave";
			this.textBox6.Height = 0.13f;
			this.textBox6.Left = 1.785f;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox6.Text = "textBox6";
			this.textBox6.Top = 0.021f;
			this.textBox6.Width = 0.625f;
			// 
			// line2
			// 
			this.line2.Height = 0f;
			this.line2.Left = 0f;
			this.line2.LineWeight = 1f;
			this.line2.Name = "line2";
			this.line2.Top = 0f;
			this.line2.Width = 8.085f;
			this.line2.X1 = 0f;
			this.line2.X2 = 8.085f;
			this.line2.Y1 = 0f;
			this.line2.Y2 = 0f;
			// 
			// rptTablaPresupuestoAnual
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Left = 0.5f;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.666f;
			this.Sections.Add(pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.details);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.ShowParameterUI = false;
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptTablaPresupuestoAnual_FetchData);
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEnero)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFebrero)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMarzo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbril)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMayo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJunio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJulio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAgosto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSeptiembre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOctubre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoviembre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiciembre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
