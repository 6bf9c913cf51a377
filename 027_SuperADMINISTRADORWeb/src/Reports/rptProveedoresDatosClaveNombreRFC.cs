/*
 * Lays out an ActiveReports listing with one row per record showing enterprise key, branch key,
 * key, name and RFC, grouped by the sucursalId field under a header with the enterprise and branch
 * keys and names. Column captions sit in a header that repeats on each page, and its key caption
 * is replaced at format time with the text given to the constructor. The group footer and the
 * report footer each count records on the clave field. The report footer's Format handler hides
 * its own line, keys and count when its label and count text match the group footer's.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptProveedoresDatosClaveNombreRFC.
	/// </summary>
	public class rptProveedoresDatosClaveNombreRFC : DataDynamics.ActiveReports.ActiveReport
	{
        public rptProveedoresDatosClaveNombreRFC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Caption for lblClienteProveedor; it stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private string _nombreClase; 
        public rptProveedoresDatosClaveNombreRFC(string nombreClase)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Set after InitializeComponent, and read by groupHeader1_Format every time the header
            // is formatted.
            _nombreClase = nombreClase;
        }


        private void groupHeader1_Format(object sender, System.EventArgs eArgs)
        {
            // Runs on every format of groupHeader1, including its repeats on each page, and
            // overwrites the designer caption "Proveedor"; with the parameterless constructor the
            // value assigned is null.
            lblClienteProveedor.Text = _nombreClase; 
        }

        private void reportFooter1_Format(object sender, System.EventArgs eArgs)
        {
            // Label and count are concatenated on both sides, so with "Registros:" and "12" on
            // each the strings are both "Registros:12" and the footer is hidden; because both
            // labels read "Registros:", only the counts decide. The group footer text is whatever
            // its last format left.
            if (gf1TotalRegistros.Text + gf1TotalRegistrosValue.Text == rf1TotalRegistros.Text + rf1TotalRegistrosValue.Text)
            {
                rfLine.Visible = false;
                rfEmpresaClave.Visible = false;
                rfSucursalClave.Visible = false; 
                rf1TotalRegistros.Visible = false;
                rf1TotalRegistrosValue.Visible = false; 
            }
            else
            {
                // Visibility is set explicitly in both branches, so a footer hidden by an earlier
                // format is shown again when the totals differ.
                rfLine.Visible = true ;
                rfEmpresaClave.Visible = true ;
                rfSucursalClave.Visible = true; 
                rf1TotalRegistros.Visible = true ;
                rf1TotalRegistrosValue.Visible = true ; 
            }
        }

        private void detail_Format(object sender, System.EventArgs eArgs)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }



		#region ActiveReport Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptProveedoresDatosClaveNombreRFC));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtciudad = new DataDynamics.ActiveReports.Label();
			this.txtestado = new DataDynamics.ActiveReports.Label();
			this.txtempresaClave = new DataDynamics.ActiveReports.TextBox();
			this.txtsucursalClave = new DataDynamics.ActiveReports.TextBox();
			this.txtclave = new DataDynamics.ActiveReports.TextBox();
			this.txtnombre = new DataDynamics.ActiveReports.TextBox();
			this.txtrfc = new DataDynamics.ActiveReports.TextBox();
			this.txtCondicionesPagoClave = new DataDynamics.ActiveReports.TextBox();
			this.txtCondicionesPagoNombre = new DataDynamics.ActiveReports.TextBox();
			this.txttipoClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.txttipoClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.gf1TotalRegistros = new DataDynamics.ActiveReports.Label();
			this.gf1TotalRegistrosValue = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.linTotCli = new DataDynamics.ActiveReports.Line();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.rf1TotalRegistros = new DataDynamics.ActiveReports.Label();
			this.rf1TotalRegistrosValue = new DataDynamics.ActiveReports.TextBox();
			this.rfEmpresaClave = new DataDynamics.ActiveReports.TextBox();
			this.rfSucursalClave = new DataDynamics.ActiveReports.TextBox();
			this.rfLine = new DataDynamics.ActiveReports.Line();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.lblClienteProveedor = new DataDynamics.ActiveReports.Label();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.label11 = new DataDynamics.ActiveReports.Label();
			this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.txtciudad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtestado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtempresaClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsucursalClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtclave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtnombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtrfc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCondicionesPagoClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCondicionesPagoNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txttipoClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txttipoClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gf1TotalRegistros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gf1TotalRegistrosValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rf1TotalRegistros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rf1TotalRegistrosValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rfEmpresaClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rfSucursalClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtciudad,
            this.txtestado,
            this.txtempresaClave,
            this.txtsucursalClave,
            this.txtclave,
            this.txtnombre,
            this.txtrfc,
            this.txtCondicionesPagoClave,
            this.txtCondicionesPagoNombre,
            this.txttipoClienteClave,
            this.txttipoClienteNombre});
			this.detail.Height = 0.1975835F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtciudad
			// 
			this.txtciudad.DataField = "ciudad";
			this.txtciudad.Height = 0.13F;
			this.txtciudad.HyperLink = null;
			this.txtciudad.Left = 6.159F;
			this.txtciudad.Name = "txtciudad";
			this.txtciudad.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-decoration: non" +
				"e; ddo-char-set: 1";
			this.txtciudad.Text = "Ciudad y Estado";
			this.txtciudad.Top = 1.198F;
			this.txtciudad.Width = 1.537999F;
			// 
			// txtestado
			// 
			this.txtestado.DataField = "estado";
			this.txtestado.Height = 0.13F;
			this.txtestado.HyperLink = null;
			this.txtestado.Left = 6.159F;
			this.txtestado.Name = "txtestado";
			this.txtestado.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-decoration: non" +
				"e; ddo-char-set: 1";
			this.txtestado.Text = "Ciudad y Estado";
			this.txtestado.Top = 1.328F;
			this.txtestado.Width = 1.537999F;
			// 
			// txtempresaClave
			// 
			this.txtempresaClave.DataField = "empresaClave";
			this.txtempresaClave.Height = 0.161F;
			this.txtempresaClave.Left = 0.01F;
			this.txtempresaClave.Name = "txtempresaClave";
			this.txtempresaClave.OutputFormat = resources.GetString("txtempresaClave.OutputFormat");
			this.txtempresaClave.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: center";
			this.txtempresaClave.Text = null;
			this.txtempresaClave.Top = 0F;
			this.txtempresaClave.Width = 0.303F;
			// 
			// txtsucursalClave
			// 
			this.txtsucursalClave.DataField = "sucursalClave";
			this.txtsucursalClave.Height = 0.161F;
			this.txtsucursalClave.Left = 0.313F;
			this.txtsucursalClave.Name = "txtsucursalClave";
			this.txtsucursalClave.OutputFormat = resources.GetString("txtsucursalClave.OutputFormat");
			this.txtsucursalClave.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: center";
			this.txtsucursalClave.Text = null;
			this.txtsucursalClave.Top = 0F;
			this.txtsucursalClave.Width = 0.271F;
			// 
			// txtclave
			// 
			this.txtclave.DataField = "clave";
			this.txtclave.Height = 0.161F;
			this.txtclave.Left = 0.5840001F;
			this.txtclave.Name = "txtclave";
			this.txtclave.OutputFormat = resources.GetString("txtclave.OutputFormat");
			this.txtclave.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: right";
			this.txtclave.Text = null;
			this.txtclave.Top = 0F;
			this.txtclave.Width = 0.6869999F;
			// 
			// txtnombre
			// 
			this.txtnombre.DataField = "nombre";
			this.txtnombre.Height = 0.161F;
			this.txtnombre.Left = 1.365F;
			this.txtnombre.Name = "txtnombre";
			this.txtnombre.OutputFormat = resources.GetString("txtnombre.OutputFormat");
			this.txtnombre.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: left";
			this.txtnombre.Text = null;
			this.txtnombre.Top = 0F;
			this.txtnombre.Width = 2.761F;
			// 
			// txtrfc
			// 
			this.txtrfc.DataField = "rfc";
			this.txtrfc.Height = 0.161F;
			this.txtrfc.Left = 4.23F;
			this.txtrfc.Name = "txtrfc";
			this.txtrfc.OutputFormat = resources.GetString("txtrfc.OutputFormat");
			this.txtrfc.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: left";
			this.txtrfc.Text = null;
			this.txtrfc.Top = 0F;
			this.txtrfc.Width = 1.095F;
			// 
			// txtCondicionesPagoClave
			// 
			this.txtCondicionesPagoClave.DataField = "CondicionesPagoClave";
			this.txtCondicionesPagoClave.Height = 0.13F;
			this.txtCondicionesPagoClave.Left = 6.752F;
			this.txtCondicionesPagoClave.Name = "txtCondicionesPagoClave";
			this.txtCondicionesPagoClave.OutputFormat = resources.GetString("txtCondicionesPagoClave.OutputFormat");
			this.txtCondicionesPagoClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left" +
				"";
			this.txtCondicionesPagoClave.Text = null;
			this.txtCondicionesPagoClave.Top = 0.938F;
			this.txtCondicionesPagoClave.Width = 1.147F;
			// 
			// txtCondicionesPagoNombre
			// 
			this.txtCondicionesPagoNombre.DataField = "CondicionesPagoNombre";
			this.txtCondicionesPagoNombre.Height = 0.13F;
			this.txtCondicionesPagoNombre.Left = 6.752F;
			this.txtCondicionesPagoNombre.Name = "txtCondicionesPagoNombre";
			this.txtCondicionesPagoNombre.OutputFormat = resources.GetString("txtCondicionesPagoNombre.OutputFormat");
			this.txtCondicionesPagoNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left" +
				"";
			this.txtCondicionesPagoNombre.Text = null;
			this.txtCondicionesPagoNombre.Top = 1.068F;
			this.txtCondicionesPagoNombre.Width = 1.147F;
			// 
			// txttipoClienteClave
			// 
			this.txttipoClienteClave.DataField = "tipoClienteClave";
			this.txttipoClienteClave.Height = 0.13F;
			this.txttipoClienteClave.Left = 7.697001F;
			this.txttipoClienteClave.Name = "txttipoClienteClave";
			this.txttipoClienteClave.OutputFormat = resources.GetString("txttipoClienteClave.OutputFormat");
			this.txttipoClienteClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left" +
				"";
			this.txttipoClienteClave.Text = null;
			this.txttipoClienteClave.Top = 1.198F;
			this.txttipoClienteClave.Width = 0.9069993F;
			// 
			// txttipoClienteNombre
			// 
			this.txttipoClienteNombre.DataField = "tipoClienteNombre";
			this.txttipoClienteNombre.Height = 0.13F;
			this.txttipoClienteNombre.Left = 7.697001F;
			this.txttipoClienteNombre.Name = "txttipoClienteNombre";
			this.txttipoClienteNombre.OutputFormat = resources.GetString("txttipoClienteNombre.OutputFormat");
			this.txttipoClienteNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left" +
				"";
			this.txttipoClienteNombre.Text = null;
			this.txttipoClienteNombre.Top = 1.328F;
			this.txttipoClienteNombre.Width = 0.9069993F;
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.line1});
			this.groupSucursal.DataField = "sucursalId";
			this.groupSucursal.Height = 0.2395834F;
			this.groupSucursal.Name = "groupSucursal";
			// 
			// textBox1
			// 
			this.textBox1.DataField = "empresaClave";
			this.textBox1.Height = 0.161F;
			this.textBox1.Left = 0.01F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right";
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.24F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "empresaNombre";
			this.textBox2.Height = 0.161F;
			this.textBox2.Left = 0.25F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: left";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 3.636F;
			// 
			// textBox3
			// 
			this.textBox3.DataField = "sucursalClave";
			this.textBox3.Height = 0.161F;
			this.textBox3.Left = 3.886F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.24F;
			// 
			// textBox4
			// 
			this.textBox4.DataField = "sucursalNombre";
			this.textBox4.Height = 0.161F;
			this.textBox4.Left = 4.126F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: left";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 4.153001F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 0.01F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.158F;
			this.line1.Width = 8.279001F;
			this.line1.X1 = 0.01F;
			this.line1.X2 = 8.289001F;
			this.line1.Y1 = 0.158F;
			this.line1.Y2 = 0.158F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.gf1TotalRegistros,
            this.gf1TotalRegistrosValue,
            this.textBox5,
            this.textBox6,
            this.linTotCli});
			this.groupFooter1.Height = 0.25F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// gf1TotalRegistros
			// 
			this.gf1TotalRegistros.Height = 0.161F;
			this.gf1TotalRegistros.HyperLink = null;
			this.gf1TotalRegistros.Left = 0.5840001F;
			this.gf1TotalRegistros.Name = "gf1TotalRegistros";
			this.gf1TotalRegistros.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right; text" +
				"-decoration: none; ddo-char-set: 1";
			this.gf1TotalRegistros.Text = "Registros:";
			this.gf1TotalRegistros.Top = 0F;
			this.gf1TotalRegistros.Width = 2.289F;
			// 
			// gf1TotalRegistrosValue
			// 
			this.gf1TotalRegistrosValue.DataField = "clave";
			this.gf1TotalRegistrosValue.Height = 0.161F;
			this.gf1TotalRegistrosValue.Left = 2.873F;
			this.gf1TotalRegistrosValue.Name = "gf1TotalRegistrosValue";
			this.gf1TotalRegistrosValue.OutputFormat = resources.GetString("gf1TotalRegistrosValue.OutputFormat");
			this.gf1TotalRegistrosValue.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right";
			this.gf1TotalRegistrosValue.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.gf1TotalRegistrosValue.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.gf1TotalRegistrosValue.Text = null;
			this.gf1TotalRegistrosValue.Top = 0F;
			this.gf1TotalRegistrosValue.Width = 0.825F;
			// 
			// textBox5
			// 
			this.textBox5.DataField = "empresaClave";
			this.textBox5.Height = 0.161F;
			this.textBox5.Left = 0.01F;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: center";
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.303F;
			// 
			// textBox6
			// 
			this.textBox6.DataField = "sucursalClave";
			this.textBox6.Height = 0.161F;
			this.textBox6.Left = 0.313F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: center";
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.2710001F;
			// 
			// linTotCli
			// 
			this.linTotCli.Height = 0F;
			this.linTotCli.Left = 0.01F;
			this.linTotCli.LineWeight = 1F;
			this.linTotCli.Name = "linTotCli";
			this.linTotCli.Top = 0F;
			this.linTotCli.Width = 8.279001F;
			this.linTotCli.X1 = 0.01F;
			this.linTotCli.X2 = 8.289001F;
			this.linTotCli.Y1 = 0F;
			this.linTotCli.Y2 = 0F;
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.rf1TotalRegistros,
            this.rf1TotalRegistrosValue,
            this.rfEmpresaClave,
            this.rfSucursalClave,
            this.rfLine});
			this.reportFooter1.Height = 0.25F;
			this.reportFooter1.Name = "reportFooter1";
			this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			// 
			// rf1TotalRegistros
			// 
			this.rf1TotalRegistros.Height = 0.161F;
			this.rf1TotalRegistros.HyperLink = null;
			this.rf1TotalRegistros.Left = 0.5840001F;
			this.rf1TotalRegistros.Name = "rf1TotalRegistros";
			this.rf1TotalRegistros.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right; text" +
				"-decoration: none; ddo-char-set: 1";
			this.rf1TotalRegistros.Text = "Registros:";
			this.rf1TotalRegistros.Top = 0F;
			this.rf1TotalRegistros.Width = 2.289F;
			// 
			// rf1TotalRegistrosValue
			// 
			this.rf1TotalRegistrosValue.DataField = "clave";
			this.rf1TotalRegistrosValue.Height = 0.161F;
			this.rf1TotalRegistrosValue.Left = 2.873F;
			this.rf1TotalRegistrosValue.Name = "rf1TotalRegistrosValue";
			this.rf1TotalRegistrosValue.OutputFormat = resources.GetString("rf1TotalRegistrosValue.OutputFormat");
			this.rf1TotalRegistrosValue.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right";
			this.rf1TotalRegistrosValue.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.rf1TotalRegistrosValue.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.rf1TotalRegistrosValue.Text = null;
			this.rf1TotalRegistrosValue.Top = 0F;
			this.rf1TotalRegistrosValue.Width = 0.825F;
			// 
			// rfEmpresaClave
			// 
			this.rfEmpresaClave.DataField = "empresaClave";
			this.rfEmpresaClave.Height = 0.161F;
			this.rfEmpresaClave.Left = 0.01F;
			this.rfEmpresaClave.Name = "rfEmpresaClave";
			this.rfEmpresaClave.OutputFormat = resources.GetString("rfEmpresaClave.OutputFormat");
			this.rfEmpresaClave.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: center";
			this.rfEmpresaClave.Text = null;
			this.rfEmpresaClave.Top = 0F;
			this.rfEmpresaClave.Width = 0.303F;
			// 
			// rfSucursalClave
			// 
			this.rfSucursalClave.DataField = "sucursalClave";
			this.rfSucursalClave.Height = 0.161F;
			this.rfSucursalClave.Left = 0.313F;
			this.rfSucursalClave.Name = "rfSucursalClave";
			this.rfSucursalClave.OutputFormat = resources.GetString("rfSucursalClave.OutputFormat");
			this.rfSucursalClave.Style = "font-family: Verdana; font-size: 8pt; font-weight: normal; text-align: center";
			this.rfSucursalClave.Text = null;
			this.rfSucursalClave.Top = 0F;
			this.rfSucursalClave.Width = 0.2710001F;
			// 
			// rfLine
			// 
			this.rfLine.Height = 0F;
			this.rfLine.Left = 0F;
			this.rfLine.LineWeight = 1F;
			this.rfLine.Name = "rfLine";
			this.rfLine.Top = 0F;
			this.rfLine.Width = 8.279F;
			this.rfLine.X1 = 0F;
			this.rfLine.X2 = 8.279F;
			this.rfLine.Y1 = 0F;
			this.rfLine.Y2 = 0F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label2,
            this.label3,
            this.lblClienteProveedor,
            this.label1,
            this.label11});
			this.groupHeader1.Height = 0.1776667F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// label2
			// 
			this.label2.Height = 0.161F;
			this.label2.HyperLink = null;
			this.label2.Left = 0.313F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-decoration: underl" +
				"ine; ddo-char-set: 1";
			this.label2.Text = "Suc";
			this.label2.Top = 0F;
			this.label2.Width = 0.271F;
			// 
			// label3
			// 
			this.label3.Height = 0.161F;
			this.label3.HyperLink = null;
			this.label3.Left = 1.365F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-decoration: underl" +
				"ine; ddo-char-set: 1";
			this.label3.Text = "Nombre";
			this.label3.Top = 0F;
			this.label3.Width = 2.761F;
			// 
			// lblClienteProveedor
			// 
			this.lblClienteProveedor.Height = 0.161F;
			this.lblClienteProveedor.HyperLink = null;
			this.lblClienteProveedor.Left = 0.5840001F;
			this.lblClienteProveedor.Name = "lblClienteProveedor";
			this.lblClienteProveedor.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-align: right; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.lblClienteProveedor.Text = "Proveedor";
			this.lblClienteProveedor.Top = 0F;
			this.lblClienteProveedor.Width = 0.6869999F;
			// 
			// label1
			// 
			this.label1.Height = 0.161F;
			this.label1.HyperLink = null;
			this.label1.Left = 0F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-decoration: underl" +
				"ine; ddo-char-set: 1";
			this.label1.Text = "Emp";
			this.label1.Top = 0F;
			this.label1.Width = 0.313F;
			// 
			// label11
			// 
			this.label11.Height = 0.161F;
			this.label11.HyperLink = null;
			this.label11.Left = 4.23F;
			this.label11.Name = "label11";
			this.label11.Style = "font-family: Verdana; font-size: 8pt; font-weight: bold; text-decoration: underl" +
				"ine; ddo-char-set: 1";
			this.label11.Text = "R.F.C.";
			this.label11.Top = 0F;
			this.label11.Width = 1.271F;
			// 
			// groupFooter2
			// 
			this.groupFooter2.Height = 0F;
			this.groupFooter2.Name = "groupFooter2";
			// 
			// rptProveedoresDatosClaveNombreRFC
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.312833F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.groupFooter2);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
						"ize: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
						"italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtciudad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtestado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtempresaClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtsucursalClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtclave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtnombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtrfc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCondicionesPagoClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCondicionesPagoNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txttipoClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txttipoClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gf1TotalRegistros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gf1TotalRegistrosValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rf1TotalRegistros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rf1TotalRegistrosValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rfEmpresaClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rfSucursalClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		private DataDynamics.ActiveReports.Detail detail;
		/// <summary>
		/// Breaks each time sucursalId changes between consecutive rows, so rows must come ordered
		/// by that field to get one header per branch.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.Label rf1TotalRegistros;
        private DataDynamics.ActiveReports.TextBox rf1TotalRegistrosValue;
        private DataDynamics.ActiveReports.Label txtciudad;
        private DataDynamics.ActiveReports.Label txtestado;
        private DataDynamics.ActiveReports.TextBox txtempresaClave;
        private DataDynamics.ActiveReports.TextBox txtsucursalClave;
        private DataDynamics.ActiveReports.TextBox txtclave;
        private DataDynamics.ActiveReports.TextBox txtnombre;
        private DataDynamics.ActiveReports.TextBox txtrfc;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox txtCondicionesPagoClave;
        private DataDynamics.ActiveReports.TextBox txtCondicionesPagoNombre;
        private DataDynamics.ActiveReports.TextBox txttipoClienteClave;
        private DataDynamics.ActiveReports.TextBox txttipoClienteNombre;
        private DataDynamics.ActiveReports.Label gf1TotalRegistros;
        /// <summary>
        /// Counts the clave field with a GrandTotal summary, the same setup as
        /// rf1TotalRegistrosValue, which reportFooter1_Format compares against.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox gf1TotalRegistrosValue;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Label lblClienteProveedor;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox rfEmpresaClave;
        private DataDynamics.ActiveReports.TextBox rfSucursalClave;
        private DataDynamics.ActiveReports.Line linTotCli;
        private DataDynamics.ActiveReports.Line rfLine;
        private DataDynamics.ActiveReports.Line line1;
	}
}
