/*
 * Lays out an ActiveReports report of records grouped by four nested keys (ClaveEmpresa,
 * ClaveSucursal, ClaveAtendio, ClaveSolicito), each detail row showing Reporte, Solucion, Fecha
 * and Estado.Nombre. The constructor builds every section through InitializeComponent. Sections
 * are added headers outermost to innermost, then detail, then footers in reverse, so each group
 * nests inside the previous one. A group breaks each time its key value changes between
 * consecutive rows.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptSoportesUsuarios : DataDynamics.ActiveReports.ActiveReport
	{
		public rptSoportesUsuarios()
		{
			InitializeComponent();
		}

		#region ActiveReport Designer generated code
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// Column-label band; unlike the other group headers it sets no DataField.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
		/// <summary>
		/// Kept hidden and zero-height, so the Empresa group closes without output.
		/// </summary>
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooter2;
		private DataDynamics.ActiveReports.GroupHeader groupHeadeAtendio;
		private DataDynamics.ActiveReports.GroupFooter groupFooter3;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSolicito;
		private DataDynamics.ActiveReports.GroupFooter groupFooter4;
		private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox54;
		private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.TextBox textBox130;
		private DataDynamics.ActiveReports.TextBox textBox129;
		private DataDynamics.ActiveReports.TextBox textBox119;
		private DataDynamics.ActiveReports.TextBox textBox120;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox5;
        /// <summary>
        /// Detail boxes share Left and Width with the labels in groupEtiquetas (0/3.49, 3.51/3.533,
        /// 7.063/0.876, 7.959/0.468); move both together.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// BeginInit on every control precedes the property setup, and the matching EndInit calls
		/// run only after all sections are added.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSoportesUsuarios));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeadeAtendio = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox130 = new DataDynamics.ActiveReports.TextBox();
            this.textBox129 = new DataDynamics.ActiveReports.TextBox();
            this.textBox119 = new DataDynamics.ActiveReports.TextBox();
            this.textBox120 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderSolicito = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter4 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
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
            this.txtClienteNombre,
            this.textBox3,
            this.textBox12,
            this.textBox13});
            this.detail.Height = 0.1458333F;
            this.detail.Name = "detail";
            // 
            // txtClienteNombre
            // 
            this.txtClienteNombre.CanShrink = true;
            this.txtClienteNombre.DataField = "Reporte";
            this.txtClienteNombre.Height = 0.125F;
            this.txtClienteNombre.Left = 0F;
            this.txtClienteNombre.Name = "txtClienteNombre";
            this.txtClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtClienteNombre.Text = null;
            this.txtClienteNombre.Top = 0F;
            this.txtClienteNombre.Width = 3.49F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "Solucion";
            this.textBox3.Height = 0.125F;
            this.textBox3.Left = 3.51F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 3.533F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.DataField = "Fecha";
            this.textBox12.Height = 0.125F;
            this.textBox12.Left = 7.063F;
            this.textBox12.MultiLine = false;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.8760004F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.DataField = "Estado.Nombre";
            this.textBox13.Height = 0.125F;
            this.textBox13.Left = 7.959001F;
            this.textBox13.MultiLine = false;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.4679993F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.textBox20,
            this.textBox1,
            this.textBox2,
            this.textBox4,
            this.textBox7,
            this.textBox11,
            this.textBox5});
            this.groupEtiquetas.Height = 0.3165834F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.16F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Emp";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.28F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.16F;
            this.textBox20.Left = 0.31F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.2400001F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.16F;
            this.textBox1.Left = 1.539F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Solicitó";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.938F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.16F;
            this.textBox2.Left = 0.5700001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Atendio";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.949F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.16F;
            this.textBox4.Left = 0F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Reporte";
            this.textBox4.Top = 0.16F;
            this.textBox4.Width = 3.49F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.16F;
            this.textBox7.Left = 7.959001F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "Estado";
            this.textBox7.Top = 0.16F;
            this.textBox7.Width = 0.4679998F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.16F;
            this.textBox11.Left = 3.51F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Solución";
            this.textBox11.Top = 0.16F;
            this.textBox11.Width = 3.533F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.16F;
            this.textBox5.Left = 7.063F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Fecha y hora";
            this.textBox5.Top = 0.16F;
            this.textBox5.Width = 0.8760003F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupHeaderEmpresa.DataField = "ClaveEmpresa";
            this.groupHeaderEmpresa.Height = 0.1354167F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "Empresa.Clave";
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
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "Empresa.Nombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.854F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.573F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.txtSucursal});
            this.groupHeaderSucursal.DataField = "ClaveSucursal";
            this.groupHeaderSucursal.Height = 0.135F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            // 
            // textBox54
            // 
            this.textBox54.DataField = "Empresa.Clave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.28F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "Sucursal.Clave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.31F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.24F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "Sucursal.Nombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.854F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 7.573F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0.21875F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // groupHeadeAtendio
            // 
            this.groupHeadeAtendio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox130,
            this.textBox129,
            this.textBox119,
            this.textBox120});
            this.groupHeadeAtendio.DataField = "ClaveAtendio";
            this.groupHeadeAtendio.Height = 0.135F;
            this.groupHeadeAtendio.Name = "groupHeadeAtendio";
            // 
            // textBox130
            // 
            this.textBox130.DataField = "Empresa.Clave";
            this.textBox130.Height = 0.14F;
            this.textBox130.Left = 0F;
            this.textBox130.MultiLine = false;
            this.textBox130.Name = "textBox130";
            this.textBox130.OutputFormat = resources.GetString("textBox130.OutputFormat");
            this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox130.Text = null;
            this.textBox130.Top = 0F;
            this.textBox130.Width = 0.28F;
            // 
            // textBox129
            // 
            this.textBox129.DataField = "Sucursal.Clave";
            this.textBox129.Height = 0.14F;
            this.textBox129.Left = 0.31F;
            this.textBox129.Name = "textBox129";
            this.textBox129.OutputFormat = resources.GetString("textBox129.OutputFormat");
            this.textBox129.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox129.Text = null;
            this.textBox129.Top = 0F;
            this.textBox129.Width = 0.24F;
            // 
            // textBox119
            // 
            this.textBox119.DataField = "UsuarioAtiende.Clave";
            this.textBox119.Height = 0.14F;
            this.textBox119.Left = 0.854F;
            this.textBox119.Name = "textBox119";
            this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
            this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox119.Text = null;
            this.textBox119.Top = 0F;
            this.textBox119.Width = 0.443F;
            // 
            // textBox120
            // 
            this.textBox120.DataField = "UsuarioAtiende.Nombre";
            this.textBox120.Height = 0.14F;
            this.textBox120.Left = 1.362F;
            this.textBox120.Name = "textBox120";
            this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox120.Text = null;
            this.textBox120.Top = 0F;
            this.textBox120.Width = 7.065F;
            // 
            // groupFooter3
            // 
            this.groupFooter3.Height = 0F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // groupHeaderSolicito
            // 
            this.groupHeaderSolicito.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox8,
            this.textBox9,
            this.textBox10});
            this.groupHeaderSolicito.DataField = "ClaveSolicito";
            this.groupHeaderSolicito.Height = 0.135F;
            this.groupHeaderSolicito.Name = "groupHeaderSolicito";
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Sucursal.Clave";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.31F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.24F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "Empresa.Clave";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.28F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "UsuarioSolicita.Clave";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.8540001F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.443F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "UsuarioSolicita.Nombre";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 1.362F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 7.065F;
            // 
            // groupFooter4
            // 
            this.groupFooter4.Height = 0.219F;
            this.groupFooter4.Name = "groupFooter4";
            // 
            // rptSoportesUsuarios
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.520833F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeadeAtendio);
            this.Sections.Add(this.groupHeaderSolicito);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter4);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weigh" +
                        "t: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
                        "yle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
