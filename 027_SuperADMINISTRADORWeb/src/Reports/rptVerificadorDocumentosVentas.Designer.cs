#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosVentas.
	/// </summary>
	partial class rptVerificadorDocumentosVentas
	{
		#region ActiveReport Designer generated code



        private void InitializeComponentPart2()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
            ((System.ComponentModel.ISupportInitialize)(this.textBox307)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox308)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox315)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox316)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadFec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox303)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox304)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalCli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox87)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox299)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox300)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox201)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox227)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosVen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalVen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesVen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox297)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox298)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox146)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGlobalArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox285)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox286)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox353)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox379)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox284)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox283)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox311)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox312)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosTra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalTra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesTra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadTra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox293)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox294)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox139)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadFol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox195)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox281)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox282)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCrediContado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox138)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGlobalPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox156)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPagGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox161)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox162)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox163)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox164)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox165)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox166)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox167)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox287)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox288)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox115)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox116)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox117)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox124)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuIEPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuISRRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuIVARet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox141)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuExento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox144)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosUsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalUsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuTotalGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuDescGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuGravado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuIEPSesp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadUsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox160)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesUsu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuTasa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuGravadoIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox171)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox172)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox173)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox174)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox175)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox176)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox177)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox295)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox296)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox126)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox131)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox132)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox134)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox135)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox136)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox137)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox140)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox142)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox143)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox147)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox149)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox150)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox151)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox152)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox153)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox154)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox155)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox157)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox159)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox168)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox169)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox178)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox179)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox180)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox181)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox182)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox183)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox184)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox185)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox186)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox187)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox188)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox190)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox191)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox192)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox193)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox194)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox301)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox302)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox199)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox202)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox203)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox244)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox245)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox246)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox247)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox248)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox249)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox250)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox251)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox252)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox253)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox254)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox255)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox256)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox257)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox258)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox259)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox260)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox261)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox262)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox263)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox264)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox265)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox266)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox267)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox268)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox269)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox270)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox271)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox272)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox273)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox274)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox275)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox276)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox277)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox278)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox291)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox292)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox204)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox205)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox206)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox207)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox208)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox209)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox210)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox211)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox212)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox213)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox214)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox215)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox216)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox217)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox218)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox219)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox220)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox221)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox222)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox223)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox224)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox225)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox226)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox228)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox229)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox230)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox231)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox232)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox233)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox234)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox235)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox236)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox237)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox238)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox239)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox240)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox241)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox242)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox243)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox289)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox290)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtArtClave,
            this.txtArtNombre,
            this.txtArtCantidad1,
            this.textBox22,
            this.txtArtPrecioBase,
            this.txtImporte,
            this.txtLetraImp,
            this.textBox19,
            this.txtPorcDesc,
            this.textBox279});
            this.detail.Height = 0.284F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtArtClave
            // 
            this.txtArtClave.CanShrink = true;
            this.txtArtClave.DataField = "ArticuloClave";
            this.txtArtClave.Height = 0.135F;
            this.txtArtClave.Left = 0.189F;
            this.txtArtClave.Name = "txtArtClave";
            this.txtArtClave.OutputFormat = resources.GetString("txtArtClave.OutputFormat");
            this.txtArtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
            this.txtArtClave.Text = "12345678901234567890123";
            this.txtArtClave.Top = 0F;
            this.txtArtClave.Width = 1.457F;
            // 
            // txtArtNombre
            // 
            this.txtArtNombre.CanShrink = true;
            this.txtArtNombre.DataField = "ArticuloNombreSub";
            this.txtArtNombre.Height = 0.135F;
            this.txtArtNombre.Left = 1.67F;
            this.txtArtNombre.Name = "txtArtNombre";
            this.txtArtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; verti" +
    "cal-align: middle; ddo-char-set: 1";
            this.txtArtNombre.Text = "123456789012345678901234567890123456";
            this.txtArtNombre.Top = 0F;
            this.txtArtNombre.Width = 2.259F;
            // 
            // txtArtCantidad1
            // 
            this.txtArtCantidad1.CanShrink = true;
            this.txtArtCantidad1.DataField = "=VentaDetalleCantidad1+\" \"+VenDetUnidadMedida1Nombre";
            this.txtArtCantidad1.Height = 0.135F;
            this.txtArtCantidad1.Left = 5.12F;
            this.txtArtCantidad1.MultiLine = false;
            this.txtArtCantidad1.Name = "txtArtCantidad1";
            this.txtArtCantidad1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; verti" +
    "cal-align: middle; ddo-char-set: 1";
            this.txtArtCantidad1.Text = "123456789012";
            this.txtArtCantidad1.Top = 0F;
            this.txtArtCantidad1.Width = 0.728F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.DataField = resources.GetString("textBox22.DataField");
            this.textBox22.Height = 0.13F;
            this.textBox22.Left = 0F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0.154F;
            this.textBox22.Width = 8.099F;
            // 
            // txtArtPrecioBase
            // 
            this.txtArtPrecioBase.CanShrink = true;
            this.txtArtPrecioBase.DataField = "VentaDetallePrecioBase";
            this.txtArtPrecioBase.Height = 0.135F;
            this.txtArtPrecioBase.Left = 5.86F;
            this.txtArtPrecioBase.Name = "txtArtPrecioBase";
            this.txtArtPrecioBase.OutputFormat = resources.GetString("txtArtPrecioBase.OutputFormat");
            this.txtArtPrecioBase.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vert" +
    "ical-align: middle; ddo-char-set: 1";
            this.txtArtPrecioBase.Text = "1234567890123";
            this.txtArtPrecioBase.Top = 2.328306E-10F;
            this.txtArtPrecioBase.Width = 0.845F;
            // 
            // txtImporte
            // 
            this.txtImporte.CanShrink = true;
            this.txtImporte.DataField = "VentadetalleSubtotal";
            this.txtImporte.Height = 0.135F;
            this.txtImporte.Left = 6.735F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vert" +
    "ical-align: middle; ddo-char-set: 1";
            this.txtImporte.Text = "1234567890123467";
            this.txtImporte.Top = 0F;
            this.txtImporte.Width = 1.018F;
            // 
            // txtLetraImp
            // 
            this.txtLetraImp.CanShrink = true;
            this.txtLetraImp.Height = 0.135F;
            this.txtLetraImp.Left = 7.785F;
            this.txtLetraImp.Name = "txtLetraImp";
            this.txtLetraImp.OutputFormat = resources.GetString("txtLetraImp.OutputFormat");
            this.txtLetraImp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; verti" +
    "cal-align: middle; ddo-char-set: 1";
            this.txtLetraImp.Text = "123";
            this.txtLetraImp.Top = 0F;
            this.txtLetraImp.Width = 0.07800037F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = ".";
            this.textBox19.Height = 0.135F;
            this.textBox19.Left = 7.883F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.08300035F;
            // 
            // txtPorcDesc
            // 
            this.txtPorcDesc.CanShrink = true;
            this.txtPorcDesc.DataField = "DetalleDescuentoUnidadMedida1";
            this.txtPorcDesc.Height = 0.135F;
            this.txtPorcDesc.Left = 3.949F;
            this.txtPorcDesc.MultiLine = false;
            this.txtPorcDesc.Name = "txtPorcDesc";
            this.txtPorcDesc.OutputFormat = resources.GetString("txtPorcDesc.OutputFormat");
            this.txtPorcDesc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ver" +
    "tical-align: middle; ddo-char-set: 1";
            this.txtPorcDesc.Text = "00.99";
            this.txtPorcDesc.Top = 0F;
            this.txtPorcDesc.Width = 0.306F;
            // 
            // textBox279
            // 
            this.textBox279.CanShrink = true;
            this.textBox279.DataField = "TotalKilosDetalle";
            this.textBox279.Height = 0.135F;
            this.textBox279.Left = 4.297F;
            this.textBox279.MultiLine = false;
            this.textBox279.Name = "textBox279";
            this.textBox279.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; verti" +
    "cal-align: middle; ddo-char-set: 1";
            this.textBox279.Text = "123456789012";
            this.textBox279.Top = 0F;
            this.textBox279.Width = 0.7579997F;
            // 
            // txtCuentaInv
            // 
            this.txtCuentaInv.CanShrink = true;
            this.txtCuentaInv.DataField = "CuentaInvenClave";
            this.txtCuentaInv.Height = 0.14F;
            this.txtCuentaInv.Left = 7.185F;
            this.txtCuentaInv.Name = "txtCuentaInv";
            this.txtCuentaInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
            this.txtCuentaInv.Text = "1234";
            this.txtCuentaInv.Top = 0F;
            this.txtCuentaInv.Width = 0.3F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEncabezados
            // 
            this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.lblSucursal,
            this.lblDocumento,
            this.textBox5,
            this.lblClienteClave,
            this.lblClienteNombre,
            this.lblClaseInv,
            this.lblTitArticulo,
            this.lblTitArtDescrip,
            this.lblCantidad,
            this.lblPrecioBase,
            this.lblTotImporte,
            this.textBox2,
            this.textBox46,
            this.lblMoneda,
            this.textBox45,
            this.textBox57,
            this.textBox125,
            this.textBox196,
            this.textBox280});
            this.groupEncabezados.Height = 0.3F;
            this.groupEncabezados.Name = "groupEncabezados";
            this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.CanShrink = true;
            this.lblEmpresa.Height = 0.15F;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.lblEmpresa.Text = "Emp";
            this.lblEmpresa.Top = 0F;
            this.lblEmpresa.Width = 0.263F;
            // 
            // lblSucursal
            // 
            this.lblSucursal.CanShrink = true;
            this.lblSucursal.Height = 0.15F;
            this.lblSucursal.Left = 0.278F;
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblSucursal.Text = "Suc";
            this.lblSucursal.Top = 0F;
            this.lblSucursal.Width = 0.223F;
            // 
            // lblDocumento
            // 
            this.lblDocumento.CanShrink = true;
            this.lblDocumento.Height = 0.15F;
            this.lblDocumento.Left = 0.521F;
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblDocumento.Text = "TCo";
            this.lblDocumento.Top = 0F;
            this.lblDocumento.Width = 0.243F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 1.551F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Fecha";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.36F;
            // 
            // lblClienteClave
            // 
            this.lblClienteClave.CanShrink = true;
            this.lblClienteClave.Height = 0.15F;
            this.lblClienteClave.Left = 2.35F;
            this.lblClienteClave.Name = "lblClienteClave";
            this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.lblClienteClave.Text = "Cliente";
            this.lblClienteClave.Top = 0F;
            this.lblClienteClave.Width = 0.4699999F;
            // 
            // lblClienteNombre
            // 
            this.lblClienteNombre.CanShrink = true;
            this.lblClienteNombre.Height = 0.15F;
            this.lblClienteNombre.Left = 2.962F;
            this.lblClienteNombre.Name = "lblClienteNombre";
            this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblClienteNombre.Text = "N o m b r e";
            this.lblClienteNombre.Top = 0F;
            this.lblClienteNombre.Width = 1.742F;
            // 
            // lblClaseInv
            // 
            this.lblClaseInv.CanShrink = true;
            this.lblClaseInv.Height = 0.15F;
            this.lblClaseInv.Left = 7.165F;
            this.lblClaseInv.Name = "lblClaseInv";
            this.lblClaseInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblClaseInv.Text = "Invent";
            this.lblClaseInv.Top = 0F;
            this.lblClaseInv.Width = 0.3400005F;
            // 
            // lblTitArticulo
            // 
            this.lblTitArticulo.CanShrink = true;
            this.lblTitArticulo.Height = 0.15F;
            this.lblTitArticulo.Left = 0.863F;
            this.lblTitArticulo.Name = "lblTitArticulo";
            this.lblTitArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblTitArticulo.Text = "Artículo";
            this.lblTitArticulo.Top = 0.15F;
            this.lblTitArticulo.Width = 0.499F;
            // 
            // lblTitArtDescrip
            // 
            this.lblTitArtDescrip.CanShrink = true;
            this.lblTitArtDescrip.Height = 0.15F;
            this.lblTitArtDescrip.Left = 1.816F;
            this.lblTitArtDescrip.Name = "lblTitArtDescrip";
            this.lblTitArtDescrip.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblTitArtDescrip.Text = "Descripción";
            this.lblTitArtDescrip.Top = 0.15F;
            this.lblTitArtDescrip.Width = 2.113F;
            // 
            // lblCantidad
            // 
            this.lblCantidad.CanShrink = true;
            this.lblCantidad.Height = 0.15F;
            this.lblCantidad.Left = 4.985003F;
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblCantidad.Text = "CantidadUM";
            this.lblCantidad.Top = 0.15F;
            this.lblCantidad.Width = 0.6539976F;
            // 
            // lblPrecioBase
            // 
            this.lblPrecioBase.CanShrink = true;
            this.lblPrecioBase.Height = 0.15F;
            this.lblPrecioBase.Left = 6.156002F;
            this.lblPrecioBase.Name = "lblPrecioBase";
            this.lblPrecioBase.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.lblPrecioBase.Text = "Precio ";
            this.lblPrecioBase.Top = 0.15F;
            this.lblPrecioBase.Width = 0.396F;
            // 
            // lblTotImporte
            // 
            this.lblTotImporte.CanShrink = true;
            this.lblTotImporte.Height = 0.15F;
            this.lblTotImporte.Left = 7.04F;
            this.lblTotImporte.Name = "lblTotImporte";
            this.lblTotImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblTotImporte.Text = "Importe";
            this.lblTotImporte.Top = 0.15F;
            this.lblTotImporte.Width = 0.471F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 0.779F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "SerieFolio";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.729F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.Height = 0.15F;
            this.textBox46.Left = 1.95F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox46.Text = "Hora";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.3100002F;
            // 
            // lblMoneda
            // 
            this.lblMoneda.CanShrink = true;
            this.lblMoneda.Height = 0.15F;
            this.lblMoneda.Left = 6.555F;
            this.lblMoneda.Name = "lblMoneda";
            this.lblMoneda.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblMoneda.Text = "MonedaTC";
            this.lblMoneda.Top = 0F;
            this.lblMoneda.Width = 0.614F;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.Height = 0.15F;
            this.textBox45.Left = 7.54F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox45.Text = "I";
            this.textBox45.Top = 0.15F;
            this.textBox45.Width = 0.07F;
            // 
            // textBox57
            // 
            this.textBox57.CanShrink = true;
            this.textBox57.Height = 0.15F;
            this.textBox57.Left = 7.515F;
            this.textBox57.Name = "textBox57";
        }

		#endregion
	}
}
#pragma warning restore 1591
