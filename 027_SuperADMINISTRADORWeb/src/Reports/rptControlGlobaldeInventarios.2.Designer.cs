using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptControlGlobaldeInventarios : DataDynamics.ActiveReports.ActiveReport
	{
		#region ActiveReport Designer generated code
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptControlGlobaldeInventarios));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCantidad2 = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloClave = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad1 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad3 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad4 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad6 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad7 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad8 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad9 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad10 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad11 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad12 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad13 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad14 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoActual = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
            this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.txtCol1 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol3 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol4 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol6 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol7 = new DataDynamics.ActiveReports.TextBox();
            this.txtColSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtCol8 = new DataDynamics.ActiveReports.TextBox();
            this.txtColSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtCol9 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol10 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol11 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol12 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol13 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol14 = new DataDynamics.ActiveReports.TextBox();
            this.txtColImporteCostoActual = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpresaHeader = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSaldoActualEM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad7EM = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorEM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad1EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad2EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad3EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad4EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad5EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad8EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad9EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad10EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad6EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCountEM = new DataDynamics.ActiveReports.TextBox();
            this.txtfooterEM = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosEM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad11EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad12EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad13EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad14EM = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoActualEM = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSaldoActualSU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad10SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad9SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad8SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad6SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad5SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad4SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad3SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad2SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad1SU = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorSU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad7SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCountSU = new DataDynamics.ActiveReports.TextBox();
            this.txtfooterSU = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad11SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad12SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad13SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad14SU = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoActualSU = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSaldoActualCI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad10CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad9CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad8CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad6CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad5CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad4CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad3CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad2CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad1CI = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorCI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad7CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCountCI = new DataDynamics.ActiveReports.TextBox();
            this.txtfooterCI = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosCI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad11CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad12CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad13CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad14CI = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoActualCI = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSaldoActualCA = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorCA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad1CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad2CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad3CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad4CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad5CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad6CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad7CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad8CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad9CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad10CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCountCA = new DataDynamics.ActiveReports.TextBox();
            this.txtfooterCA = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosCA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad11CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad12CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad13CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad14CA = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoActualCA = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderLineas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox97 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSaldoActualLI = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorLI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad1LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad2LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad3LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad4LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad5LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad6LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad7LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad8LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad9LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad10LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCountLI = new DataDynamics.ActiveReports.TextBox();
            this.txtfooterLI = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosLI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad11LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad12LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad13LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad14LI = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoActualLI = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSaldoActualSL = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorSL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad1SL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad2SL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad3SL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad4SL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad5SL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad6SL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad7SL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad8SL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad9SL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad10SL = new DataDynamics.ActiveReports.TextBox();
            this.txtCountSL = new DataDynamics.ActiveReports.TextBox();
            this.textBox96 = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterSL = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSL = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.line12 = new DataDynamics.ActiveReports.Line();
            this.txtCantidad11SL = new DataDynamics.ActiveReports.TextBox();
            this.line13 = new DataDynamics.ActiveReports.Line();
            this.txtCantidad12SL = new DataDynamics.ActiveReports.TextBox();
            this.line14 = new DataDynamics.ActiveReports.Line();
            this.txtCantidad13SL = new DataDynamics.ActiveReports.TextBox();
            this.line15 = new DataDynamics.ActiveReports.Line();
            this.txtCantidad14SL = new DataDynamics.ActiveReports.TextBox();
            this.line16 = new DataDynamics.ActiveReports.Line();
            this.line17 = new DataDynamics.ActiveReports.Line();
            this.txtImporteCostoActualSL = new DataDynamics.ActiveReports.TextBox();
            this.txtCol15 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol16 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol17 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol18 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad15 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad16 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad17 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad18 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad19 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad15SL = new DataDynamics.ActiveReports.TextBox();
            this.line18 = new DataDynamics.ActiveReports.Line();
            this.txtCantidad16SL = new DataDynamics.ActiveReports.TextBox();
            this.line19 = new DataDynamics.ActiveReports.Line();
            this.txtCantidad17SL = new DataDynamics.ActiveReports.TextBox();
            this.line20 = new DataDynamics.ActiveReports.Line();
            this.txtCantidad18SL = new DataDynamics.ActiveReports.TextBox();
            this.line21 = new DataDynamics.ActiveReports.Line();
            this.txtCantidad19SL = new DataDynamics.ActiveReports.TextBox();
            this.line22 = new DataDynamics.ActiveReports.Line();
            this.txtCantidad15LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad16LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad17LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad18LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad19LI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad15CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad16CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad17CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad18CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad19CA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad15CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad16CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad17CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad18CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad19CI = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad15SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad16SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad17SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad18SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad19SU = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad15EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad16EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad17EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad18EM = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad19EM = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColImporteCostoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresaHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad7EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad1EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad2EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad3EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad4EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad5EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad8EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad9EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad10EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad6EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfooterEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad11EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad12EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad13EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad14EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad10SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad9SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad8SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad6SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad5SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad4SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad3SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad2SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad1SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad7SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfooterSU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad11SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad12SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad13SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad14SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualSU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad10CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad9CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad8CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad6CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad5CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad4CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad3CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad2CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad1CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad7CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfooterCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad11CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad12CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad13CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad14CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad1CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad2CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad3CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad4CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad5CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad6CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad7CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad8CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad9CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad10CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfooterCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad11CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad12CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad13CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad14CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualLI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorLI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad1LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad2LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad3LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad4LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad5LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad6LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad7LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad8LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad9LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad10LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountLI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfooterLI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosLI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad11LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad12LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad13LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad14LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualLI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad1SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad2SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad3SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad4SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad5SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad6SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad7SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad8SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad9SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad10SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad11SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad12SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad13SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad14SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoActualSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad15SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad16SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad17SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad18SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad19SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad15LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad16LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad17LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad18LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad19LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad15CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad16CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad17CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad18CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad19CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad15CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad16CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad17CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad18CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad19CI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad15SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad16SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad17SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad18SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad19SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad15EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad16EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad17EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad18EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad19EM)).BeginInit();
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
            this.txtCantidad2,
            this.txtArticuloClave,
            this.txtArticuloDescripcion,
            this.txtCantidad1,
            this.txtCantidad3,
            this.txtCantidad4,
            this.txtCantidad5,
            this.txtCantidad6,
            this.txtCantidad7,
            this.txtSaldoAnterior,
            this.txtCantidad8,
            this.txtSaldoActual,
            this.txtCantidad9,
            this.txtCantidad10,
            this.txtCantidad11,
            this.txtCantidad12,
            this.txtCantidad13,
            this.txtCantidad14,
            this.txtImporteCostoActual,
            this.txtCantidad15,
            this.txtCantidad16,
            this.txtCantidad17,
            this.txtCantidad18,
            this.txtCantidad19});
            this.detail.Height = 0.133F;
            this.detail.Name = "detail";
            // 
            // txtCantidad2
            // 
            this.txtCantidad2.CanShrink = true;
            this.txtCantidad2.DataField = "C2_Cantidad";
            this.txtCantidad2.Height = 0.125F;
            this.txtCantidad2.Left = 3.977987F;
            this.txtCantidad2.Name = "txtCantidad2";
            this.txtCantidad2.OutputFormat = resources.GetString("txtCantidad2.OutputFormat");
            this.txtCantidad2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad2.Text = null;
            this.txtCantidad2.Top = 0F;
            this.txtCantidad2.Width = 0.59F;
            // 
            // txtArticuloClave
            // 
            this.txtArticuloClave.CanShrink = true;
            this.txtArticuloClave.DataField = "ArticuloClave";
            this.txtArticuloClave.Height = 0.125F;
            this.txtArticuloClave.Left = 0F;
            this.txtArticuloClave.Name = "txtArticuloClave";
            this.txtArticuloClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtArticuloClave.Text = null;
            this.txtArticuloClave.Top = 0F;
            this.txtArticuloClave.Width = 0.972F;
            // 
            // txtArticuloDescripcion
            // 
            this.txtArticuloDescripcion.CanGrow = false;
            this.txtArticuloDescripcion.DataField = "ArticuloNombre";
            this.txtArticuloDescripcion.Height = 0.125F;
            this.txtArticuloDescripcion.Left = 0.987F;
            this.txtArticuloDescripcion.MultiLine = false;
            this.txtArticuloDescripcion.Name = "txtArticuloDescripcion";
            this.txtArticuloDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; vertical-align: middle; white-space: nowrap; ddo-char-set: 1";
            this.txtArticuloDescripcion.Text = null;
            this.txtArticuloDescripcion.Top = 0F;
            this.txtArticuloDescripcion.Width = 1.735F;
            // 
            // txtCantidad1
            // 
            this.txtCantidad1.CanShrink = true;
            this.txtCantidad1.DataField = "C1_Cantidad";
            this.txtCantidad1.Height = 0.125F;
            this.txtCantidad1.Left = 3.359F;
            this.txtCantidad1.Name = "txtCantidad1";
            this.txtCantidad1.OutputFormat = resources.GetString("txtCantidad1.OutputFormat");
            this.txtCantidad1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad1.Text = null;
            this.txtCantidad1.Top = 0F;
            this.txtCantidad1.Width = 0.592F;
            // 
            // txtCantidad3
            // 
            this.txtCantidad3.CanShrink = true;
            this.txtCantidad3.DataField = "C3_Cantidad";
            this.txtCantidad3.Height = 0.125F;
            this.txtCantidad3.Left = 4.589989F;
            this.txtCantidad3.Name = "txtCantidad3";
            this.txtCantidad3.OutputFormat = resources.GetString("txtCantidad3.OutputFormat");
            this.txtCantidad3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad3.Text = null;
            this.txtCantidad3.Top = 0F;
            this.txtCantidad3.Width = 0.59F;
            // 
            // txtCantidad4
            // 
            this.txtCantidad4.CanShrink = true;
            this.txtCantidad4.DataField = "C4_Cantidad";
            this.txtCantidad4.Height = 0.125F;
            this.txtCantidad4.Left = 5.201986F;
            this.txtCantidad4.Name = "txtCantidad4";
            this.txtCantidad4.OutputFormat = resources.GetString("txtCantidad4.OutputFormat");
            this.txtCantidad4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad4.Text = null;
            this.txtCantidad4.Top = 0F;
            this.txtCantidad4.Width = 0.59F;
            // 
            // txtCantidad5
            // 
            this.txtCantidad5.CanShrink = true;
            this.txtCantidad5.DataField = "C5_Cantidad";
            this.txtCantidad5.Height = 0.125F;
            this.txtCantidad5.Left = 5.817986F;
            this.txtCantidad5.Name = "txtCantidad5";
            this.txtCantidad5.OutputFormat = resources.GetString("txtCantidad5.OutputFormat");
            this.txtCantidad5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad5.Text = null;
            this.txtCantidad5.Top = 0F;
            this.txtCantidad5.Width = 0.59F;
            // 
            // txtCantidad6
            // 
            this.txtCantidad6.CanShrink = true;
            this.txtCantidad6.DataField = "C6_Cantidad";
            this.txtCantidad6.Height = 0.125F;
            this.txtCantidad6.Left = 6.43699F;
            this.txtCantidad6.Name = "txtCantidad6";
            this.txtCantidad6.OutputFormat = resources.GetString("txtCantidad6.OutputFormat");
            this.txtCantidad6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad6.Text = null;
            this.txtCantidad6.Top = 0F;
            this.txtCantidad6.Width = 0.59F;
            // 
            // txtCantidad7
            // 
            this.txtCantidad7.CanShrink = true;
            this.txtCantidad7.DataField = "C7_Cantidad";
            this.txtCantidad7.Height = 0.125F;
            this.txtCantidad7.Left = 7.048988F;
            this.txtCantidad7.Name = "txtCantidad7";
            this.txtCantidad7.OutputFormat = resources.GetString("txtCantidad7.OutputFormat");
            this.txtCantidad7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad7.Text = null;
            this.txtCantidad7.Top = 0F;
            this.txtCantidad7.Width = 0.59F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.CanShrink = true;
            this.txtSaldoAnterior.DataField = "SaldoAnterior";
            this.txtSaldoAnterior.Height = 0.125F;
            this.txtSaldoAnterior.Left = 2.739F;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtSaldoAnterior.Text = null;
            this.txtSaldoAnterior.Top = 0F;
            this.txtSaldoAnterior.Width = 0.59F;
            // 
            // txtCantidad8
            // 
            this.txtCantidad8.CanShrink = true;
            this.txtCantidad8.DataField = "C8_Cantidad";
            this.txtCantidad8.Height = 0.125F;
            this.txtCantidad8.Left = 7.668981F;
            this.txtCantidad8.Name = "txtCantidad8";
            this.txtCantidad8.OutputFormat = resources.GetString("txtCantidad8.OutputFormat");
            this.txtCantidad8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad8.Text = null;
            this.txtCantidad8.Top = 0F;
            this.txtCantidad8.Width = 0.59F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.CanShrink = true;
            this.txtSaldoActual.DataField = "SaldoActual";
            this.txtSaldoActual.Height = 0.125F;
            this.txtSaldoActual.Left = 14.847F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 0.008F;
            this.txtSaldoActual.Width = 0.59F;
            // 
            // txtCantidad9
            // 
            this.txtCantidad9.CanShrink = true;
            this.txtCantidad9.DataField = "C9_Cantidad";
            this.txtCantidad9.Height = 0.125F;
            this.txtCantidad9.Left = 8.298987F;
            this.txtCantidad9.Name = "txtCantidad9";
            this.txtCantidad9.OutputFormat = resources.GetString("txtCantidad9.OutputFormat");
            this.txtCantidad9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad9.Text = null;
            this.txtCantidad9.Top = 0F;
            this.txtCantidad9.Width = 0.59F;
            // 
            // txtCantidad10
            // 
            this.txtCantidad10.CanShrink = true;
            this.txtCantidad10.DataField = "C10_Cantidad";
            this.txtCantidad10.Height = 0.125F;
            this.txtCantidad10.Left = 8.916987F;
            this.txtCantidad10.Name = "txtCantidad10";
            this.txtCantidad10.OutputFormat = resources.GetString("txtCantidad10.OutputFormat");
            this.txtCantidad10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad10.Text = null;
            this.txtCantidad10.Top = 0F;
            this.txtCantidad10.Width = 0.59F;
            // 
            // txtCantidad11
            // 
            this.txtCantidad11.CanShrink = true;
            this.txtCantidad11.DataField = "C11_Cantidad";
            this.txtCantidad11.Height = 0.125F;
            this.txtCantidad11.Left = 9.506991F;
            this.txtCantidad11.Name = "txtCantidad11";
            this.txtCantidad11.OutputFormat = resources.GetString("txtCantidad11.OutputFormat");
            this.txtCantidad11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad11.Text = null;
            this.txtCantidad11.Top = 0F;
            this.txtCantidad11.Width = 0.59F;
            // 
            // txtCantidad12
            // 
            this.txtCantidad12.CanShrink = true;
            this.txtCantidad12.DataField = "C12_Cantidad";
            this.txtCantidad12.Height = 0.125F;
            this.txtCantidad12.Left = 10.12399F;
            this.txtCantidad12.Name = "txtCantidad12";
            this.txtCantidad12.OutputFormat = resources.GetString("txtCantidad12.OutputFormat");
            this.txtCantidad12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad12.Text = null;
            this.txtCantidad12.Top = 0F;
            this.txtCantidad12.Width = 0.59F;
            // 
            // txtCantidad13
            // 
            this.txtCantidad13.CanShrink = true;
            this.txtCantidad13.DataField = "C13_Cantidad";
            this.txtCantidad13.Height = 0.125F;
            this.txtCantidad13.Left = 10.69399F;
            this.txtCantidad13.Name = "txtCantidad13";
            this.txtCantidad13.OutputFormat = resources.GetString("txtCantidad13.OutputFormat");
            this.txtCantidad13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad13.Text = null;
            this.txtCantidad13.Top = 0F;
            this.txtCantidad13.Width = 0.59F;
            // 
            // txtCantidad14
            // 
            this.txtCantidad14.CanShrink = true;
            this.txtCantidad14.DataField = "C14_Cantidad";
            this.txtCantidad14.Height = 0.125F;
            this.txtCantidad14.Left = 11.26399F;
            this.txtCantidad14.Name = "txtCantidad14";
            this.txtCantidad14.OutputFormat = resources.GetString("txtCantidad14.OutputFormat");
            this.txtCantidad14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad14.Text = null;
            this.txtCantidad14.Top = 0F;
            this.txtCantidad14.Width = 0.59F;
            // 
            // txtImporteCostoActual
            // 
            this.txtImporteCostoActual.CanShrink = true;
            this.txtImporteCostoActual.DataField = "ImporteCostoActual";
            this.txtImporteCostoActual.Height = 0.125F;
            this.txtImporteCostoActual.Left = 15.437F;
            this.txtImporteCostoActual.Name = "txtImporteCostoActual";
            this.txtImporteCostoActual.OutputFormat = resources.GetString("txtImporteCostoActual.OutputFormat");
            this.txtImporteCostoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtImporteCostoActual.Text = null;
            this.txtImporteCostoActual.Top = 0.008F;
            this.txtImporteCostoActual.Width = 0.59F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0.25F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblArticuloServicioClave,
            this.lblArticuloServicioDescripcion,
            this.txtCol1,
            this.txtCol2,
            this.txtCol3,
            this.txtCol4,
            this.txtCol5,
            this.txtCol6,
            this.txtCol7,
            this.txtColSaldoAnterior,
            this.txtCol8,
            this.txtColSaldoActual,
            this.txtCol9,
            this.txtCol10,
            this.txtCol11,
            this.txtCol12,
            this.txtCol13,
            this.txtCol14,
            this.txtColImporteCostoActual,
            this.txtCol15,
            this.txtCol16,
            this.txtCol17,
            this.txtCol18,
            this.txtCol19});
            this.groupHeaderEtiquetas.Height = 0.319F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblArticuloServicioClave
            // 
            this.lblArticuloServicioClave.CanShrink = true;
            this.lblArticuloServicioClave.Height = 0.151F;
            this.lblArticuloServicioClave.Left = 5.960464E-08F;
            this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
            this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; vertical-align: bottom; ddo-char-set: 1";
            this.lblArticuloServicioClave.Text = "Artículo";
            this.lblArticuloServicioClave.Top = 0.16F;
            this.lblArticuloServicioClave.Width = 0.972F;
            // 
            // lblArticuloServicioDescripcion
            // 
            this.lblArticuloServicioDescripcion.CanShrink = true;
            this.lblArticuloServicioDescripcion.Height = 0.151F;
            this.lblArticuloServicioDescripcion.Left = 0.987F;
            this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
            this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; vertical-align: bottom; ddo-char-set: 1";
            this.lblArticuloServicioDescripcion.Text = "Descripción";
            this.lblArticuloServicioDescripcion.Top = 0.16F;
            this.lblArticuloServicioDescripcion.Width = 1.735F;
            // 
            // txtCol1
            // 
            this.txtCol1.CanShrink = true;
            this.txtCol1.Height = 0.312F;
            this.txtCol1.Left = 3.359F;
            this.txtCol1.Name = "txtCol1";
            this.txtCol1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; vertical-align: bottom; ddo-char-set: 1";
            this.txtCol1.Text = "No Conc.";
            this.txtCol1.Top = 0F;
            this.txtCol1.Width = 0.5919999F;
            // 
            // txtCol2
            // 
            this.txtCol2.CanShrink = true;
            this.txtCol2.Height = 0.311F;
            this.txtCol2.Left = 3.977986F;
            this.txtCol2.Name = "txtCol2";
            this.txtCol2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; vertical-align: bottom; ddo-char-set: 1";
            this.txtCol2.Text = "No Conc.";
            this.txtCol2.Top = 0F;
            this.txtCol2.Width = 0.59F;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
		#endregion
	}
}
