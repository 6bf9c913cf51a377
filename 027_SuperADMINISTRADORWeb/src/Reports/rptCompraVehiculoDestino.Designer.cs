namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptCompraVehiculoDestino 
	{
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptCompraVehiculoDestino));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtArtClave = new DataDynamics.ActiveReports.TextBox();
            this.txtArtNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtArtCantidad1 = new DataDynamics.ActiveReports.TextBox();
            this.txtArtPrecioBase = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtLetraImp = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox181 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
            this.lblTitArticulo = new DataDynamics.ActiveReports.TextBox();
            this.lblTitArtDescrip = new DataDynamics.ActiveReports.TextBox();
            this.lblCantidad = new DataDynamics.ActiveReports.TextBox();
            this.lblPrecioBase = new DataDynamics.ActiveReports.TextBox();
            this.lblTotImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.footerEncabezados = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
            this.lblGenTotalGlobal = new DataDynamics.ActiveReports.TextBox();
            this.txtGenTotalGlobal = new DataDynamics.ActiveReports.TextBox();
            this.lblGenIVA = new DataDynamics.ActiveReports.TextBox();
            this.lblGenIEPS = new DataDynamics.ActiveReports.TextBox();
            this.lblGenISRRet = new DataDynamics.ActiveReports.TextBox();
            this.lblGenIVARet = new DataDynamics.ActiveReports.TextBox();
            this.txtGenIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtGenIEPS = new DataDynamics.ActiveReports.TextBox();
            this.txtGenISRRet = new DataDynamics.ActiveReports.TextBox();
            this.txtGenIVARet = new DataDynamics.ActiveReports.TextBox();
            this.txtSubTotalGlobalGen = new DataDynamics.ActiveReports.TextBox();
            this.lblGenDescGlobal = new DataDynamics.ActiveReports.TextBox();
            this.txtGenDescGlobal = new DataDynamics.ActiveReports.TextBox();
            this.textBox158 = new DataDynamics.ActiveReports.TextBox();
            this.lblGenExento = new DataDynamics.ActiveReports.TextBox();
            this.txtGenExento = new DataDynamics.ActiveReports.TextBox();
            this.txtGenTasa0 = new DataDynamics.ActiveReports.TextBox();
            this.txtGenGravado = new DataDynamics.ActiveReports.TextBox();
            this.lblGenIEPSesp = new DataDynamics.ActiveReports.TextBox();
            this.txtGenIEPSesp = new DataDynamics.ActiveReports.TextBox();
            this.textBox98 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesGen = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadGen = new DataDynamics.ActiveReports.TextBox();
            this.lblGenTasa0 = new DataDynamics.ActiveReports.TextBox();
            this.lblGenGravadoIVA = new DataDynamics.ActiveReports.TextBox();
            this.textBox105 = new DataDynamics.ActiveReports.TextBox();
            this.textBox106 = new DataDynamics.ActiveReports.TextBox();
            this.textBox110 = new DataDynamics.ActiveReports.TextBox();
            this.textBox111 = new DataDynamics.ActiveReports.TextBox();
            this.textBox112 = new DataDynamics.ActiveReports.TextBox();
            this.textBox113 = new DataDynamics.ActiveReports.TextBox();
            this.textBox114 = new DataDynamics.ActiveReports.TextBox();
            this.textBox129 = new DataDynamics.ActiveReports.TextBox();
            this.textBox131 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.footerSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox391 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucIVA = new DataDynamics.ActiveReports.TextBox();
            this.lblSucIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtSucIEPS = new DataDynamics.ActiveReports.TextBox();
            this.txtSucISRRet = new DataDynamics.ActiveReports.TextBox();
            this.lblSucIEPS = new DataDynamics.ActiveReports.TextBox();
            this.lblSucISRRet = new DataDynamics.ActiveReports.TextBox();
            this.txtSucIVARet = new DataDynamics.ActiveReports.TextBox();
            this.lblSucIVARet = new DataDynamics.ActiveReports.TextBox();
            this.textBox417 = new DataDynamics.ActiveReports.TextBox();
            this.lblSucTotalGlobal = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtSucTotalGlobal = new DataDynamics.ActiveReports.TextBox();
            this.txtSubTotalGlobalSuc = new DataDynamics.ActiveReports.TextBox();
            this.lblSucDescGlobal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucDescGlobal = new DataDynamics.ActiveReports.TextBox();
            this.textBox133 = new DataDynamics.ActiveReports.TextBox();
            this.lblSucExento = new DataDynamics.ActiveReports.TextBox();
            this.txtSucExento = new DataDynamics.ActiveReports.TextBox();
            this.txtSucTasa0 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucGravado = new DataDynamics.ActiveReports.TextBox();
            this.lblSucIEPSesp = new DataDynamics.ActiveReports.TextBox();
            this.txtSucIEPSesp = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox93 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadSuc = new DataDynamics.ActiveReports.TextBox();
            this.lblSucTasa0 = new DataDynamics.ActiveReports.TextBox();
            this.lblSucGravadoIVA = new DataDynamics.ActiveReports.TextBox();
            this.textBox84 = new DataDynamics.ActiveReports.TextBox();
            this.textBox86 = new DataDynamics.ActiveReports.TextBox();
            this.textBox88 = new DataDynamics.ActiveReports.TextBox();
            this.textBox90 = new DataDynamics.ActiveReports.TextBox();
            this.textBox91 = new DataDynamics.ActiveReports.TextBox();
            this.textBox92 = new DataDynamics.ActiveReports.TextBox();
            this.textBox94 = new DataDynamics.ActiveReports.TextBox();
            this.textBox125 = new DataDynamics.ActiveReports.TextBox();
            this.textBox126 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.footerEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox429 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpIVA = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpIEPS = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpISRRet = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpIEPS = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpISRRet = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpIVARet = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpIVARet = new DataDynamics.ActiveReports.TextBox();
            this.textBox455 = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpTotalGlobal = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpTotalGlobal = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtSubTotalGlobalEmp = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpDescGlobal = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpDescGlobal = new DataDynamics.ActiveReports.TextBox();
            this.textBox145 = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpExento = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpExento = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpTasa0 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpGravado = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpIEPSesp = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpIEPSesp = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox95 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadEmp = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpTasa0 = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpGravadoIVA = new DataDynamics.ActiveReports.TextBox();
            this.textBox96 = new DataDynamics.ActiveReports.TextBox();
            this.textBox99 = new DataDynamics.ActiveReports.TextBox();
            this.textBox100 = new DataDynamics.ActiveReports.TextBox();
            this.textBox101 = new DataDynamics.ActiveReports.TextBox();
            this.textBox102 = new DataDynamics.ActiveReports.TextBox();
            this.textBox103 = new DataDynamics.ActiveReports.TextBox();
            this.textBox104 = new DataDynamics.ActiveReports.TextBox();
            this.textBox127 = new DataDynamics.ActiveReports.TextBox();
            this.textBox128 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.groupVehiculo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox132 = new DataDynamics.ActiveReports.TextBox();
            this.textBox134 = new DataDynamics.ActiveReports.TextBox();
            this.textBox135 = new DataDynamics.ActiveReports.TextBox();
            this.textBox136 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterVehiculo = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox137 = new DataDynamics.ActiveReports.TextBox();
            this.txtVehiIVA = new DataDynamics.ActiveReports.TextBox();
            this.textBox140 = new DataDynamics.ActiveReports.TextBox();
            this.textBox150 = new DataDynamics.ActiveReports.TextBox();
            this.textBox151 = new DataDynamics.ActiveReports.TextBox();
            this.textBox152 = new DataDynamics.ActiveReports.TextBox();
            this.textBox153 = new DataDynamics.ActiveReports.TextBox();
            this.textBox154 = new DataDynamics.ActiveReports.TextBox();
            this.textBox157 = new DataDynamics.ActiveReports.TextBox();
            this.textBox159 = new DataDynamics.ActiveReports.TextBox();
            this.textBox160 = new DataDynamics.ActiveReports.TextBox();
            this.textBox161 = new DataDynamics.ActiveReports.TextBox();
            this.textBox162 = new DataDynamics.ActiveReports.TextBox();
            this.textBox163 = new DataDynamics.ActiveReports.TextBox();
            this.textBox164 = new DataDynamics.ActiveReports.TextBox();
            this.textBox165 = new DataDynamics.ActiveReports.TextBox();
            this.textBox166 = new DataDynamics.ActiveReports.TextBox();
            this.textBox167 = new DataDynamics.ActiveReports.TextBox();
            this.textBox168 = new DataDynamics.ActiveReports.TextBox();
            this.textBox169 = new DataDynamics.ActiveReports.TextBox();
            this.textBox170 = new DataDynamics.ActiveReports.TextBox();
            this.textBox171 = new DataDynamics.ActiveReports.TextBox();
            this.textBox172 = new DataDynamics.ActiveReports.TextBox();
            this.textBox175 = new DataDynamics.ActiveReports.TextBox();
            this.textBox178 = new DataDynamics.ActiveReports.TextBox();
            this.textBox179 = new DataDynamics.ActiveReports.TextBox();
            this.textBox180 = new DataDynamics.ActiveReports.TextBox();
            this.groupOrigenDestino = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterDestino = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtODIVA = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtCantidad1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtPrecioBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLetraImp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox181)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitArtDescrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrecioBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox158)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox111)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox131)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox391)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox417)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox133)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox94)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox126)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox429)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox455)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox145)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox132)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox134)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox135)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox136)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox137)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVehiIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox140)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox150)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox151)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox152)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox153)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox154)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox157)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox159)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox160)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox161)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox162)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox163)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox164)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox165)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox166)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox167)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox168)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox169)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox171)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox172)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox175)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox178)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox179)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox180)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtODIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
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
            this.txtArtClave,
            this.txtArtNombre,
            this.txtArtCantidad1,
            this.txtArtPrecioBase,
            this.txtImporte,
            this.txtLetraImp,
            this.textBox19,
            this.textBox43,
            this.textBox181,
            this.textBox11});
            this.detail.Height = 0.1479167F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            this.detail.AfterPrint += new System.EventHandler(this.detail_AfterPrint);
            // 
            // txtArtClave
            // 
            this.txtArtClave.CanShrink = true;
            this.txtArtClave.DataField = "ArticuloClave";
            this.txtArtClave.Height = 0.13F;
            this.txtArtClave.Left = 1.521F;
            this.txtArtClave.Name = "txtArtClave";
            this.txtArtClave.OutputFormat = resources.GetString("txtArtClave.OutputFormat");
            this.txtArtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
            this.txtArtClave.Text = "123456789012";
            this.txtArtClave.Top = 0F;
            this.txtArtClave.Width = 0.7770001F;
            // 
            // txtArtNombre
            // 
            this.txtArtNombre.CanShrink = true;
            this.txtArtNombre.DataField = "ArticuloNombre";
            this.txtArtNombre.Height = 0.13F;
            this.txtArtNombre.Left = 2.325F;
            this.txtArtNombre.MultiLine = false;
            this.txtArtNombre.Name = "txtArtNombre";
            this.txtArtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertic" +
    "al-align: middle; ddo-char-set: 1";
            this.txtArtNombre.Text = "123456789012345678901234567890123456789012345";
            this.txtArtNombre.Top = 0F;
            this.txtArtNombre.Width = 2.014F;
            // 
            // txtArtCantidad1
            // 
            this.txtArtCantidad1.CanShrink = true;
            this.txtArtCantidad1.DataField = "=CompraDetalleCantidad1+\" \"+ComDetUnidadMedida1Nombre";
            this.txtArtCantidad1.Height = 0.13F;
            this.txtArtCantidad1.Left = 5.1F;
            this.txtArtCantidad1.MultiLine = false;
            this.txtArtCantidad1.Name = "txtArtCantidad1";
            this.txtArtCantidad1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertic" +
    "al-align: middle; ddo-char-set: 1";
            this.txtArtCantidad1.Text = "123456789012";
            this.txtArtCantidad1.Top = 0F;
            this.txtArtCantidad1.Width = 0.6480001F;
            // 
            // txtArtPrecioBase
            // 
            this.txtArtPrecioBase.CanShrink = true;
            this.txtArtPrecioBase.Height = 0.13F;
            this.txtArtPrecioBase.Left = 5.775F;
            this.txtArtPrecioBase.Name = "txtArtPrecioBase";
            this.txtArtPrecioBase.OutputFormat = resources.GetString("txtArtPrecioBase.OutputFormat");
            this.txtArtPrecioBase.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
            this.txtArtPrecioBase.Text = "3,456,789,03";
            this.txtArtPrecioBase.Top = 0F;
            this.txtArtPrecioBase.Width = 0.6950004F;
            // 
            // txtImporte
            // 
            this.txtImporte.CanShrink = true;
            this.txtImporte.Height = 0.13F;
            this.txtImporte.Left = 6.49F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
            this.txtImporte.Text = "1234567890123467";
            this.txtImporte.Top = 0F;
            this.txtImporte.Width = 1.018F;
            // 
            // txtLetraImp
            // 
            this.txtLetraImp.CanShrink = true;
            this.txtLetraImp.Height = 0.13F;
            this.txtLetraImp.Left = 7.54F;
            this.txtLetraImp.Name = "txtLetraImp";
            this.txtLetraImp.OutputFormat = resources.GetString("txtLetraImp.OutputFormat");
            this.txtLetraImp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertic" +
    "al-align: middle; ddo-char-set: 1";
            this.txtLetraImp.Text = "1";
            this.txtLetraImp.Top = 0F;
            this.txtLetraImp.Width = 0.078F;
            // 
            // textBox19
            // 
            this.textBox19.CanGrow = false;
            this.textBox19.DataField = ".";
            this.textBox19.Height = 0.13F;
            this.textBox19.Left = 7.628F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.083F;
            // 
            // textBox43
            // 
            this.textBox43.CanShrink = true;
            this.textBox43.DataField = "TotalKilos";
            this.textBox43.Height = 0.13F;
            this.textBox43.Left = 4.359F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertic" +
    "al-align: middle; ddo-char-set: 1";
            this.textBox43.Text = "123456789012";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.7180002F;
            // 
            // textBox181
            // 
            this.textBox181.CanShrink = true;
            this.textBox181.DataField = "= CompraSerie + CompraFolio + (CompraEstado==false? \"C\":\"\" )";
            this.textBox181.Height = 0.14F;
            this.textBox181.Left = 0F;
            this.textBox181.Name = "textBox181";
            this.textBox181.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox181.Text = "1234567890c";
            this.textBox181.Top = 0F;
            this.textBox181.Width = 0.85F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEncabezados
            // 
            this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTitArticulo,
            this.lblTitArtDescrip,
            this.lblCantidad,
            this.lblPrecioBase,
            this.lblTotImporte,
            this.textBox2,
            this.textBox45,
            this.textBox39,
            this.textBox10});
            this.groupEncabezados.Height = 0.24875F;
            this.groupEncabezados.Name = "groupEncabezados";
            this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupEncabezados.Format += new System.EventHandler(this.groupEncabezados_Format);
            // 
            // lblTitArticulo
            // 
            this.lblTitArticulo.CanShrink = true;
            this.lblTitArticulo.Height = 0.14F;
            this.lblTitArticulo.Left = 1.521F;
            this.lblTitArticulo.Name = "lblTitArticulo";
            this.lblTitArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.lblTitArticulo.Text = "Artículo";
            this.lblTitArticulo.Top = 0F;
            this.lblTitArticulo.Width = 0.7770001F;
            // 
            // lblTitArtDescrip
            // 
            this.lblTitArtDescrip.CanShrink = true;
            this.lblTitArtDescrip.Height = 0.14F;
            this.lblTitArtDescrip.Left = 2.325F;
            this.lblTitArtDescrip.Name = "lblTitArtDescrip";
            this.lblTitArtDescrip.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.lblTitArtDescrip.Text = "Descripción";
            this.lblTitArtDescrip.Top = 0F;
            this.lblTitArtDescrip.Width = 2.014F;
            // 
            // lblCantidad
            // 
            this.lblCantidad.CanShrink = true;
            this.lblCantidad.Height = 0.14F;
            this.lblCantidad.Left = 5.1F;
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.lblCantidad.Text = "CantidadUM";
            this.lblCantidad.Top = 0F;
            this.lblCantidad.Width = 0.6480001F;
            // 
            // lblPrecioBase
            // 
            this.lblPrecioBase.CanShrink = true;
            this.lblPrecioBase.Height = 0.14F;
            this.lblPrecioBase.Left = 5.775F;
            this.lblPrecioBase.Name = "lblPrecioBase";
            this.lblPrecioBase.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblPrecioBase.Text = "Costo";
            this.lblPrecioBase.Top = 0F;
            this.lblPrecioBase.Width = 0.6950003F;
            // 
            // lblTotImporte
            // 
            this.lblTotImporte.CanShrink = true;
            this.lblTotImporte.Height = 0.14F;
            this.lblTotImporte.Left = 7.051F;
            this.lblTotImporte.Name = "lblTotImporte";
            this.lblTotImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.lblTotImporte.Text = "Importe";
            this.lblTotImporte.Top = 0F;
            this.lblTotImporte.Width = 0.46F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "SerieFolio";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.8290001F;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 7.54F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.textBox45.Text = "I";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.07F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 4.359F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox39.Text = "Kilos";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.7179998F;
            // 
            // footerEncabezados
            // 
            this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox37,
            this.txtRegistrosGen,
            this.lblGenTotalGlobal,
            this.txtGenTotalGlobal,
            this.lblGenIVA,
            this.lblGenIEPS,
            this.lblGenISRRet,
            this.lblGenIVARet,
            this.txtGenIVA,
            this.txtGenIEPS,
            this.txtGenISRRet,
            this.txtGenIVARet,
            this.txtSubTotalGlobalGen,
            this.lblGenDescGlobal,
            this.txtGenDescGlobal,
            this.textBox158,
            this.lblGenExento,
            this.txtGenExento,
            this.txtGenTasa0,
            this.txtGenGravado,
            this.lblGenIEPSesp,
            this.txtGenIEPSesp,
            this.textBox98,
            this.txtComprobantesGen,
            this.txtCantidadGen,
            this.lblGenTasa0,
            this.lblGenGravadoIVA,
            this.textBox105,
            this.textBox106,
            this.textBox110,
            this.textBox111,
            this.textBox112,
            this.textBox113,
            this.textBox114,
            this.textBox129,
            this.textBox131});
            this.footerEncabezados.Height = 1.164F;
            this.footerEncabezados.Name = "footerEncabezados";
            this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.829F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox8.Text = "Total General.";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.127F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 3.163F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.textBox37.Text = "Renglones:";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.628F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "IdDetalle";
            this.txtRegistrosGen.DistinctField = "IdDetalle";
            this.txtRegistrosGen.Height = 0.14F;
            this.txtRegistrosGen.Left = 3.817F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupEncabezados";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.386F;
            // 
            // lblGenTotalGlobal
            // 
            this.lblGenTotalGlobal.CanShrink = true;
            this.lblGenTotalGlobal.Height = 0.14F;
            this.lblGenTotalGlobal.Left = 3.393F;
            this.lblGenTotalGlobal.Name = "lblGenTotalGlobal";
            this.lblGenTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.lblGenTotalGlobal.Text = "Total:";
            this.lblGenTotalGlobal.Top = 0.874F;
            this.lblGenTotalGlobal.Width = 1.376F;
            // 
            // txtGenTotalGlobal
            // 
            this.txtGenTotalGlobal.CanShrink = true;
            this.txtGenTotalGlobal.DataField = "TotalProrra";
            this.txtGenTotalGlobal.Height = 0.14F;
            this.txtGenTotalGlobal.Left = 6.49F;
            this.txtGenTotalGlobal.Name = "txtGenTotalGlobal";
            this.txtGenTotalGlobal.OutputFormat = resources.GetString("txtGenTotalGlobal.OutputFormat");
            this.txtGenTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtGenTotalGlobal.SummaryGroup = "groupEncabezados";
            this.txtGenTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGenTotalGlobal.Text = null;
            this.txtGenTotalGlobal.Top = 0.874F;
            this.txtGenTotalGlobal.Width = 1.018F;
            // 
            // lblGenIVA
            // 
            this.lblGenIVA.CanShrink = true;
            this.lblGenIVA.Height = 0.14F;
            this.lblGenIVA.Left = 3.397F;
            this.lblGenIVA.Name = "lblGenIVA";
            this.lblGenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.lblGenIVA.Text = "I.V.A.:";
            this.lblGenIVA.Top = 0.434F;
            this.lblGenIVA.Width = 1.376F;
            // 
            // lblGenIEPS
            // 
            this.lblGenIEPS.CanShrink = true;
            this.lblGenIEPS.Height = 0.14F;
            this.lblGenIEPS.Left = 3.397F;
            this.lblGenIEPS.Name = "lblGenIEPS";
            this.lblGenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.lblGenIEPS.Text = "I.E.P.S.:";
            this.lblGenIEPS.Top = 0.29F;
            this.lblGenIEPS.Width = 1.376F;
            // 
            // lblGenISRRet
            // 
            this.lblGenISRRet.CanShrink = true;
            this.lblGenISRRet.Height = 0.14F;
            this.lblGenISRRet.Left = 3.397F;
            this.lblGenISRRet.Name = "lblGenISRRet";
            this.lblGenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.lblGenISRRet.Text = "ISR Retenido:";
            this.lblGenISRRet.Top = 0.582F;
            this.lblGenISRRet.Width = 1.376F;
            // 
            // lblGenIVARet
            // 
            this.lblGenIVARet.CanShrink = true;
            this.lblGenIVARet.Height = 0.14F;
            this.lblGenIVARet.Left = 3.397F;
            this.lblGenIVARet.Name = "lblGenIVARet";
            this.lblGenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.lblGenIVARet.Text = "IVA Retenido:";
            this.lblGenIVARet.Top = 0.724F;
            this.lblGenIVARet.Width = 1.376F;
            // 
            // txtGenIVA
            // 
            this.txtGenIVA.CanShrink = true;
            this.txtGenIVA.Height = 0.14F;
            this.txtGenIVA.Left = 6.66F;
            this.txtGenIVA.Name = "txtGenIVA";
            this.txtGenIVA.OutputFormat = resources.GetString("txtGenIVA.OutputFormat");
            this.txtGenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtGenIVA.SummaryGroup = "groupEncabezados";
            this.txtGenIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGenIVA.Text = null;
            this.txtGenIVA.Top = 0.434F;
            this.txtGenIVA.Width = 0.851F;
            // 
            // txtGenIEPS
            // 
            this.txtGenIEPS.CanShrink = true;
            this.txtGenIEPS.Height = 0.14F;
            this.txtGenIEPS.Left = 6.66F;
            this.txtGenIEPS.Name = "txtGenIEPS";
            this.txtGenIEPS.OutputFormat = resources.GetString("txtGenIEPS.OutputFormat");
            this.txtGenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtGenIEPS.Text = null;
            this.txtGenIEPS.Top = 0.29F;
            this.txtGenIEPS.Width = 0.851F;
            // 
            // txtGenISRRet
            // 
            this.txtGenISRRet.CanShrink = true;
            this.txtGenISRRet.Height = 0.14F;
            this.txtGenISRRet.Left = 6.66F;
            this.txtGenISRRet.Name = "txtGenISRRet";
            this.txtGenISRRet.OutputFormat = resources.GetString("txtGenISRRet.OutputFormat");
            this.txtGenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtGenISRRet.Text = null;
            this.txtGenISRRet.Top = 0.582F;
            this.txtGenISRRet.Width = 0.851F;
            // 
            // txtGenIVARet
            // 
            this.txtGenIVARet.CanShrink = true;
            this.txtGenIVARet.Height = 0.14F;
            this.txtGenIVARet.Left = 6.66F;
            this.txtGenIVARet.Name = "txtGenIVARet";
            this.txtGenIVARet.OutputFormat = resources.GetString("txtGenIVARet.OutputFormat");
            this.txtGenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtGenIVARet.Text = null;
            this.txtGenIVARet.Top = 0.724F;
            this.txtGenIVARet.Width = 0.851F;
            // 
            // txtSubTotalGlobalGen
            // 
            this.txtSubTotalGlobalGen.CanShrink = true;
            this.txtSubTotalGlobalGen.DataField = "SubtotalProrra";
            this.txtSubTotalGlobalGen.Height = 0.14F;
            this.txtSubTotalGlobalGen.Left = 6.49F;
            this.txtSubTotalGlobalGen.Name = "txtSubTotalGlobalGen";
            this.txtSubTotalGlobalGen.OutputFormat = resources.GetString("txtSubTotalGlobalGen.OutputFormat");
            this.txtSubTotalGlobalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSubTotalGlobalGen.SummaryGroup = "groupEncabezados";
            this.txtSubTotalGlobalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalGen.Text = null;
            this.txtSubTotalGlobalGen.Top = 0F;
            this.txtSubTotalGlobalGen.Width = 1.018F;
            // 
            // lblGenDescGlobal
            // 
            this.lblGenDescGlobal.CanShrink = true;
            this.lblGenDescGlobal.Height = 0.14F;
            this.lblGenDescGlobal.Left = 3.397F;
            this.lblGenDescGlobal.Name = "lblGenDescGlobal";
            this.lblGenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.lblGenDescGlobal.Text = "Descuento Global:";
            this.lblGenDescGlobal.Top = 0.143F;
            this.lblGenDescGlobal.Width = 1.376F;
            // 
            // txtGenDescGlobal
            // 
            this.txtGenDescGlobal.CanShrink = true;
            this.txtGenDescGlobal.DataField = "DescuentoGlobalPorImporte";
            this.txtGenDescGlobal.Height = 0.14F;
            this.txtGenDescGlobal.Left = 6.66F;
            this.txtGenDescGlobal.Name = "txtGenDescGlobal";
            this.txtGenDescGlobal.OutputFormat = resources.GetString("txtGenDescGlobal.OutputFormat");
            this.txtGenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtGenDescGlobal.SummaryGroup = "groupEncabezados";
            this.txtGenDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtGenDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGenDescGlobal.Text = null;
            this.txtGenDescGlobal.Top = 0.143F;
            this.txtGenDescGlobal.Width = 0.851F;
            // 
            // textBox158
            // 
            this.textBox158.CanShrink = true;
            this.textBox158.Height = 0.14F;
            this.textBox158.Left = 4.216F;
            this.textBox158.Name = "textBox158";
            this.textBox158.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox158.Text = "Subtotal:";
            this.textBox158.Top = 0F;
            this.textBox158.Width = 0.553F;
            // 
            // lblGenExento
            // 
            this.lblGenExento.CanShrink = true;
            this.lblGenExento.Height = 0.14F;
            this.lblGenExento.Left = 0F;
            this.lblGenExento.Name = "lblGenExento";
            this.lblGenExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.lblGenExento.Text = "Subtotal Exento IVA:";
			
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
        }
	}
}
