/*
 * Lays out the report's sections and text boxes, binding detail rows to data fields and footer
 * boxes to group subtotals and distinct counts.
 */
namespace SuperADMINISTRADOR.Web.Reports {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Text;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	
	public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport {

        /// <summary>
        /// Wraps the property setup in ISupportInitialize BeginInit calls on each listed control
        /// and the report itself.
        /// </summary>
        private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosCompras));
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComDescGlobal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComDescGlobal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComExento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComExento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComTasa0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComGravado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComIEPSesp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComIEPSesp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComTasa0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComGravadoIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox132)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox134)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox135)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox136)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox137)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox138)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox140)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox141)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox142)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox143)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox144)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox147)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox149)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox150)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox151)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox152)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox153)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox154)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox155)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox156)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox173)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox174)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox175)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox176)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox177)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox178)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox179)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox180)).BeginInit();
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
            this.textBox22,
            this.txtArtPrecioBase,
            this.txtImporte,
            this.txtLetraImp,
            this.textBox19,
            this.textBox43,
            this.textBox187});
			this.detail.Height = 0.257F;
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
			this.txtArtClave.Left = 0.4000001F;
			this.txtArtClave.Name = "txtArtClave";
			this.txtArtClave.OutputFormat = resources.GetString("txtArtClave.OutputFormat");
			this.txtArtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; verti" +
			"cal-align: middle; ddo-char-set: 1";
			this.txtArtClave.Text = "1234567890123";
			this.txtArtClave.Top = 0F;
			this.txtArtClave.Width = 0.897F;
			// 
			// txtArtNombre
			// 
			this.txtArtNombre.CanShrink = true;
			this.txtArtNombre.DataField = "ArticuloNombre";
			this.txtArtNombre.Height = 0.13F;
			this.txtArtNombre.Left = 1.37F;
			this.txtArtNombre.MultiLine = false;
			this.txtArtNombre.Name = "txtArtNombre";
			this.txtArtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertic" +
			"al-align: middle; ddo-char-set: 1";
			this.txtArtNombre.Text = "123456789012345678901234567890123456789012345";
			this.txtArtNombre.Top = 0F;
			this.txtArtNombre.Width = 2.654F;
			// 
			// txtArtCantidad1
			// 
			this.txtArtCantidad1.CanShrink = true;
			this.txtArtCantidad1.DataField = "=CompraDetalleCantidad1+\" \"+ComDetUnidadMedida1Nombre";
			this.txtArtCantidad1.Height = 0.13F;
			this.txtArtCantidad1.Left = 5.139F;
			this.txtArtCantidad1.MultiLine = false;
			this.txtArtCantidad1.Name = "txtArtCantidad1";
			this.txtArtCantidad1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertic" +
			"al-align: top; ddo-char-set: 1";
			this.txtArtCantidad1.Text = "123456789012";
			this.txtArtCantidad1.Top = 0F;
			this.txtArtCantidad1.Width = 0.6989998F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.DataField = resources.GetString("textBox22.DataField");
			this.textBox22.Height = 0.125F;
			this.textBox22.Left = 0F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
			"ar-set: 1";
			this.textBox22.Text = null;
			this.textBox22.Top = 0.132F;
			this.textBox22.Width = 8.523001F;
			// 
			// txtArtPrecioBase
			// 
			this.txtArtPrecioBase.CanShrink = true;
			this.txtArtPrecioBase.Height = 0.13F;
			this.txtArtPrecioBase.Left = 5.875F;
			this.txtArtPrecioBase.Name = "txtArtPrecioBase";
			this.txtArtPrecioBase.OutputFormat = resources.GetString("txtArtPrecioBase.OutputFormat");
			this.txtArtPrecioBase.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; verti" +
			"cal-align: middle; ddo-char-set: 1";
			this.txtArtPrecioBase.Text = "123456789012";
			this.txtArtPrecioBase.Top = 0F;
			this.txtArtPrecioBase.Width = 0.77F;
			// 
			// txtImporte
			// 
			this.txtImporte.CanShrink = true;
			this.txtImporte.Height = 0.13F;
			this.txtImporte.Left = 6.833F;
			this.txtImporte.Name = "txtImporte";
			this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
			this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; verti" +
			"cal-align: middle; ddo-char-set: 1";
			this.txtImporte.Text = "1234567890123467";
			this.txtImporte.Top = 0F;
			this.txtImporte.Width = 1.018F;
			// 
			// txtLetraImp
			// 
			this.txtLetraImp.CanShrink = true;
			this.txtLetraImp.Height = 0.13F;
			this.txtLetraImp.Left = 7.869001F;
			this.txtLetraImp.Name = "txtLetraImp";
			this.txtLetraImp.OutputFormat = resources.GetString("txtLetraImp.OutputFormat");
			this.txtLetraImp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; verti" +
			"cal-align: middle; ddo-char-set: 1";
			this.txtLetraImp.Text = "1";
			this.txtLetraImp.Top = 0F;
			this.txtLetraImp.Width = 0.08300035F;
			// 
			// textBox19
			// 
			this.textBox19.CanGrow = false;
			this.textBox19.DataField = ".";
			this.textBox19.Height = 0.13F;
			this.textBox19.Left = 7.958F;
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
			this.textBox43.Left = 4.054F;
			this.textBox43.MultiLine = false;
			this.textBox43.Name = "textBox43";
			this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; verti" +
			"cal-align: middle; ddo-char-set: 1";
			this.textBox43.Text = "123456789012";
			this.textBox43.Top = 0F;
			this.textBox43.Width = 0.7879999F;
			// 
			// textBox187
			// 
			this.textBox187.CanGrow = false;
			this.textBox187.DataField = ".";
			this.textBox187.Height = 0.14F;
			this.textBox187.Left = 4.863F;
			this.textBox187.Name = "textBox187";
			this.textBox187.OutputFormat = resources.GetString("textBox187.OutputFormat");
			this.textBox187.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
			"-align: center; ddo-char-set: 1";
			this.textBox187.Text = null;
			this.textBox187.Top = 0F;
			this.textBox187.Width = 0.1930003F;
			// 
			// txtCuentaInv
			// 
			this.txtCuentaInv.CanShrink = true;
			this.txtCuentaInv.DataField = "CuentaInvenClave";
			this.txtCuentaInv.Height = 0.14F;
			this.txtCuentaInv.Left = 7.185F;
			this.txtCuentaInv.Name = "txtCuentaInv";
			this.txtCuentaInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
			"char-set: 1";
			this.txtCuentaInv.Text = "1234";
			this.txtCuentaInv.Top = 0F;
			this.txtCuentaInv.Width = 0.3400005F;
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
            this.textBox44,
            this.textBox115,
            this.textBox117,
            this.textBox39});
			this.groupEncabezados.Height = 0.3425F;
			this.groupEncabezados.Name = "groupEncabezados";
			this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			this.groupEncabezados.Format += new System.EventHandler(this.groupEncabezados_Format);
			// 
			// lblEmpresa
			// 
			this.lblEmpresa.CanShrink = true;
			this.lblEmpresa.Height = 0.14F;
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
			this.lblSucursal.Height = 0.14F;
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
			this.lblDocumento.Height = 0.14F;
			this.lblDocumento.Left = 0.531F;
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
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 1.676F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
			"-decoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "Fecha";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.4F;
			// 
			// lblClienteClave
			// 
			this.lblClienteClave.CanShrink = true;
			this.lblClienteClave.Height = 0.14F;
			this.lblClienteClave.Left = 2.42F;
			this.lblClienteClave.Name = "lblClienteClave";
			this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.lblClienteClave.Text = "Prov.";
			this.lblClienteClave.Top = 0F;
			this.lblClienteClave.Width = 0.4000002F;
			// 
			// lblClienteNombre
			// 
			this.lblClienteNombre.CanShrink = true;
			this.lblClienteNombre.Height = 0.14F;
			this.lblClienteNombre.Left = 2.884F;
			this.lblClienteNombre.Name = "lblClienteNombre";
			this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.lblClienteNombre.Text = "N o m b r e";
			this.lblClienteNombre.Top = 0F;
			this.lblClienteNombre.Width = 1.742F;
			// 
			// lblClaseInv
			// 
			this.lblClaseInv.CanShrink = true;
			this.lblClaseInv.Height = 0.14F;
			this.lblClaseInv.Left = 7.185F;
			this.lblClaseInv.Name = "lblClaseInv";
			this.lblClaseInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.lblClaseInv.Text = "Invent";
			this.lblClaseInv.Top = 0F;
			this.lblClaseInv.Width = 0.3400005F;
			// 
			// lblTitArticulo
			// 
			this.lblTitArticulo.CanShrink = true;
			this.lblTitArticulo.Height = 0.14F;
			this.lblTitArticulo.Left = 0.8770001F;
			this.lblTitArticulo.Name = "lblTitArticulo";
			this.lblTitArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.lblTitArticulo.Text = "Artículo";
			this.lblTitArticulo.Top = 0.15F;
			this.lblTitArticulo.Width = 0.499F;
			// 
			// lblTitArtDescrip
			// 
			this.lblTitArtDescrip.CanShrink = true;
			this.lblTitArtDescrip.Height = 0.14F;
			this.lblTitArtDescrip.Left = 1.716F;
			this.lblTitArtDescrip.Name = "lblTitArtDescrip";
			this.lblTitArtDescrip.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.lblTitArtDescrip.Text = "Descripción";
			this.lblTitArtDescrip.Top = 0.15F;
			this.lblTitArtDescrip.Width = 2.256F;
			// 
			// lblCantidad
			// 
			this.lblCantidad.CanShrink = true;
			this.lblCantidad.Height = 0.14F;
			this.lblCantidad.Left = 5.139F;
			this.lblCantidad.Name = "lblCantidad";
			this.lblCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.lblCantidad.Text = "CantidadUM";
			this.lblCantidad.Top = 0.15F;
			this.lblCantidad.Width = 0.6989998F;
			// 
			// lblPrecioBase
			// 
			this.lblPrecioBase.CanShrink = true;
			this.lblPrecioBase.Height = 0.14F;
			this.lblPrecioBase.Left = 5.875F;
			this.lblPrecioBase.Name = "lblPrecioBase";
			this.lblPrecioBase.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
			"-decoration: underline; ddo-char-set: 1";
			this.lblPrecioBase.Text = "Costo";
			this.lblPrecioBase.Top = 0.15F;
			this.lblPrecioBase.Width = 0.77F;
			// 
			// lblTotImporte
			// 
			this.lblTotImporte.CanShrink = true;
			this.lblTotImporte.Height = 0.14F;
			this.lblTotImporte.Left = 6.731F;
			this.lblTotImporte.Name = "lblTotImporte";
			this.lblTotImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.lblTotImporte.Text = "Importe";
			this.lblTotImporte.Top = 0.15F;
			this.lblTotImporte.Width = 1.018F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.799F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
			"-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "SerieFolio";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.8490001F;
			// 
			// textBox46
			// 
			this.textBox46.CanShrink = true;
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 2.091F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
			"-decoration: underline; ddo-char-set: 1";
			this.textBox46.Text = "Hora";
			this.textBox46.Top = 0F;
			this.textBox46.Width = 0.3100002F;
			// 
			// lblMoneda
			// 
			this.lblMoneda.CanShrink = true;
			this.lblMoneda.Height = 0.14F;
			this.lblMoneda.Left = 6.5F;
			this.lblMoneda.Name = "lblMoneda";
			this.lblMoneda.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.lblMoneda.Text = "MonedaTC";
			this.lblMoneda.Top = 0F;
			this.lblMoneda.Width = 0.6600005F;
			// 
			// textBox45
			// 
			this.textBox45.CanShrink = true;
			this.textBox45.Height = 0.14F;
			this.textBox45.Left = 7.782001F;
			this.textBox45.Name = "textBox45";
			this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.textBox45.Text = "I";
			this.textBox45.Top = 0.15F;
			this.textBox45.Width = 0.07F;
			// 
			// textBox57
			// 
			this.textBox57.CanShrink = true;
			this.textBox57.Height = 0.14F;
			this.textBox57.Left = 7.555F;
			this.textBox57.Name = "textBox57";
			this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.textBox57.Text = "Venci";
			this.textBox57.Top = 0F;
			this.textBox57.Width = 0.5910001F;
			// 
			// textBox44
			// 
			this.textBox44.CanShrink = true;
			this.textBox44.Height = 0.14F;
			this.textBox44.Left = 5.875F;
			this.textBox44.Name = "textBox44";
			this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
			"-decoration: underline; ddo-char-set: 1";
			this.textBox44.Text = "FactProv";
			this.textBox44.Top = 0F;
			this.textBox44.Width = 0.58F;
			// 
			// textBox115
			// 
			this.textBox115.CanShrink = true;
			this.textBox115.Height = 0.14F;
			this.textBox115.Left = 5.139F;
			this.textBox115.Name = "textBox115";
			this.textBox115.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.textBox115.Text = "SerieFol.Orig";
			this.textBox115.Top = 0F;
			this.textBox115.Width = 0.6989998F;
			// 
			// textBox117
			// 
			this.textBox117.CanShrink = true;
			this.textBox117.Height = 0.14F;
			this.textBox117.Left = 4.863F;
			this.textBox117.Name = "textBox117";
			this.textBox117.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
			"decoration: underline; ddo-char-set: 1";
			this.textBox117.Text = "TC";
			this.textBox117.Top = 0F;
			this.textBox117.Width = 0.1930003F;
			// 
			// textBox39
			// 
			this.textBox39.CanShrink = true;
			this.textBox39.Height = 0.14F;
			this.textBox39.Left = 4.054F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
			"-decoration: underline; ddo-char-set: 1";
			this.textBox39.Text = "Kilos";
			this.textBox39.Top = 0.15F;
			this.textBox39.Width = 0.7879999F;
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
            this.textBox131,
            this.textBox185,
            this.textBox186});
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
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
			"har-set: 1";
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
			this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
			"har-set: 1";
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
			this.lblGenTotalGlobal.Left = 3.68F;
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
			this.txtGenTotalGlobal.Left = 6.833F;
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
			this.lblGenIVA.Left = 3.68F;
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
			this.lblGenIEPS.Left = 3.68F;
			this.lblGenIEPS.Name = "lblGenIEPS";
			this.lblGenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			"char-set: 1";
			this.lblGenIEPS.Text = "I.E.P.S.:";
			this.lblGenIEPS.Top = 0.29F;
			this.lblGenIEPS.Width = 1.376F;
			// 
			// lblGenISRRet
			// 
			this.lblGenISRRet.CanShrink = true;
			this.lblGenISRRet.Height = 0.14F;
			this.lblGenISRRet.Left = 3.68F;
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
			this.lblGenIVARet.Left = 3.68F;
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
			this.txtGenIVA.Left = 7.003F;
			this.txtGenIVA.Name = "txtGenIVA";
			this.txtGenIVA.OutputFormat = resources.GetString("txtGenIVA.OutputFormat");
			this.txtGenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			"char-set: 1";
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
			this.txtGenIEPS.Left = 7.003F;
			this.txtGenIEPS.Name = "txtGenIEPS";
			this.txtGenIEPS.OutputFormat = resources.GetString("txtGenIEPS.OutputFormat");
			this.txtGenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			"char-set: 1";
			this.txtGenIEPS.Text = null;
			this.txtGenIEPS.Top = 0.29F;
			this.txtGenIEPS.Width = 0.851F;
			// 
			// txtGenISRRet
			// 
			this.txtGenISRRet.CanShrink = true;
			this.txtGenISRRet.Height = 0.14F;
			this.txtGenISRRet.Left = 7.003F;
			this.txtGenISRRet.Name = "txtGenISRRet";
			this.txtGenISRRet.OutputFormat = resources.GetString("txtGenISRRet.OutputFormat");
			this.txtGenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			"char-set: 1";
			this.txtGenISRRet.Text = null;
			this.txtGenISRRet.Top = 0.582F;
			this.txtGenISRRet.Width = 0.851F;
			// 
			// txtGenIVARet
			// 
			this.txtGenIVARet.CanShrink = true;
			this.txtGenIVARet.Height = 0.14F;
			this.txtGenIVARet.Left = 7.003F;
			this.txtGenIVARet.Name = "txtGenIVARet";
			this.txtGenIVARet.OutputFormat = resources.GetString("txtGenIVARet.OutputFormat");
			this.txtGenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			"char-set: 1";
			this.txtGenIVARet.Text = null;
			this.txtGenIVARet.Top = 0.724F;
			this.txtGenIVARet.Width = 0.851F;
			// 
			// txtSubTotalGlobalGen
			// 
			this.txtSubTotalGlobalGen.CanShrink = true;
			this.txtSubTotalGlobalGen.DataField = "SubtotalProrra";
			this.txtSubTotalGlobalGen.Height = 0.14F;
			this.txtSubTotalGlobalGen.Left = 6.833F;
			this.txtSubTotalGlobalGen.Name = "txtSubTotalGlobalGen";
			this.txtSubTotalGlobalGen.OutputFormat = resources.GetString("txtSubTotalGlobalGen.OutputFormat");
			this.txtSubTotalGlobalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
			"-char-set: 1";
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
			this.lblGenDescGlobal.Left = 3.68F;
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
			this.txtGenDescGlobal.Left = 7.003F;
			this.txtGenDescGlobal.Name = "txtGenDescGlobal";
			this.txtGenDescGlobal.OutputFormat = resources.GetString("txtGenDescGlobal.OutputFormat");
			this.txtGenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
			"-char-set: 1";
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
			this.textBox158.Left = 4.503F;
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
			this.lblGenExento.Top = 1.024F;
			this.lblGenExento.Visible = false;
			this.lblGenExento.Width = 1.188F;
			// 
			// txtGenExento
			// 
			this.txtGenExento.CanShrink = true;
			this.txtGenExento.Height = 0.14F;
			this.txtGenExento.Left = 1.206F;
			this.txtGenExento.Name = "txtGenExento";
			this.txtGenExento.OutputFormat = resources.GetString("txtGenExento.OutputFormat");
			this.txtGenExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			"char-set: 1";
			this.txtGenExento.Text = null;
			this.txtGenExento.Top = 1.024F;
			this.txtGenExento.Width = 1.02F;
			// 
			// txtGenTasa0
			// 
			this.txtGenTasa0.CanShrink = true;
			this.txtGenTasa0.Height = 0.14F;
			this.txtGenTasa0.Left = 3.397F;
			this.txtGenTasa0.Name = "txtGenTasa0";
			this.txtGenTasa0.OutputFormat = resources.GetString("txtGenTasa0.OutputFormat");
			this.txtGenTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			"char-set: 1";
			this.txtGenTasa0.Text = null;
			this.txtGenTasa0.Top = 1.024F;
			this.txtGenTasa0.Width = 1.09F;
			// 
			// txtGenGravado
			// 
			this.txtGenGravado.CanShrink = true;
			this.txtGenGravado.Height = 0.14F;
			this.txtGenGravado.Left = 5.867F;
			this.txtGenGravado.Name = "txtGenGravado";
			this.txtGenGravado.OutputFormat = resources.GetString("txtGenGravado.OutputFormat");
			this.txtGenGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			"char-set: 1";
			this.txtGenGravado.Text = null;
			this.txtGenGravado.Top = 1.024F;
			this.txtGenGravado.Width = 0.8640003F;
			// 
			// lblGenIEPSesp
			// 
			this.lblGenIEPSesp.CanShrink = true;
			this.lblGenIEPSesp.Height = 0.14F;
			this.lblGenIEPSesp.Left = 6.834F;
			this.lblGenIEPSesp.Name = "lblGenIEPSesp";
			this.lblGenIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
			"har-set: 1";
			this.lblGenIEPSesp.Text = "IEPS:";
			this.lblGenIEPSesp.Top = 1.024F;
			this.lblGenIEPSesp.Visible = false;
			this.lblGenIEPSesp.Width = 0.31F;
			// 
			// txtGenIEPSesp
			// 
			this.txtGenIEPSesp.CanShrink = true;
			this.txtGenIEPSesp.Height = 0.14F;
			this.txtGenIEPSesp.Left = 7.169F;
			this.txtGenIEPSesp.Name = "txtGenIEPSesp";
			this.txtGenIEPSesp.OutputFormat = resources.GetString("txtGenIEPSesp.OutputFormat");
			this.txtGenIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
			"char-set: 1";
			this.txtGenIEPSesp.Text = null;
			this.txtGenIEPSesp.Top = 1.024F;
			this.txtGenIEPSesp.Visible = false;
			this.txtGenIEPSesp.Width = 1.02F;
			// 
			// textBox98
			// 
			this.textBox98.CanShrink = true;
			this.textBox98.Height = 0.14F;
			this.textBox98.Left = 2.001F;
			this.textBox98.Name = "textBox98";
			this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
			"har-set: 1";
			this.textBox98.Text = "Comprobantes:";
			this.textBox98.Top = 0F;
			this.textBox98.Width = 0.869F;
			// 
			// txtComprobantesGen
			// 
			this.txtComprobantesGen.CanShrink = true;
			this.txtComprobantesGen.DataField = "IdCompra";
			this.txtComprobantesGen.DistinctField = "IdCompra";
			this.txtComprobantesGen.Height = 0.14F;
			this.txtComprobantesGen.Left = 2.874F;
			this.txtComprobantesGen.Name = "txtComprobantesGen";
			this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
			"char-set: 1";
			this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
			this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesGen.Text = null;
			this.txtComprobantesGen.Top = 0F;
			this.txtComprobantesGen.Width = 0.2730001F;
			// 
			// txtCantidadGen
			// 
			this.txtCantidadGen.CanShrink = true;
			this.txtCantidadGen.DataField = "CompraDetalleCantidad1";
			this.txtCantidadGen.Height = 0.14F;
			this.txtCantidadGen.Left = 5.139F;
			this.txtCantidadGen.MultiLine = false;
			this.txtCantidadGen.Name = "txtCantidadGen";
			this.txtCantidadGen.OutputFormat = resources.GetString("txtCantidadGen.OutputFormat");
			this.txtCantidadGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
			"char-set: 1";
			this.txtCantidadGen.SummaryGroup = "groupEncabezados";
			this.txtCantidadGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadGen.Text = "123456789012";
			this.txtCantidadGen.Top = 0F;
			this.txtCantidadGen.Width = 0.6989998F;
			// 
			// lblGenTasa0
			// 
			this.lblGenTasa0.CanShrink = true;
			this.lblGenTasa0.Height = 0.14F;
			this.lblGenTasa0.Left = 2.258F;
			this.lblGenTasa0.Name = "lblGenTasa0";
			this.lblGenTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
			"har-set: 1";
			this.lblGenTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblGenTasa0.Top = 1.024F;
			this.lblGenTasa0.Visible = false;
			this.lblGenTasa0.Width = 1.12F;
			// 
			// lblGenGravadoIVA
			// 
			this.lblGenGravadoIVA.CanShrink = true;
			this.lblGenGravadoIVA.Height = 0.14F;
			this.lblGenGravadoIVA.Left = 4.503F;
			this.lblGenGravadoIVA.Name = "lblGenGravadoIVA";
			this.lblGenGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
			"char-set: 1";
			this.lblGenGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblGenGravadoIVA.Top = 1.024F;
			this.lblGenGravadoIVA.Visible = false;
			this.lblGenGravadoIVA.Width = 1.335F;
			// 
			// textBox105
			// 
			this.textBox105.CanGrow = false;
			this.textBox105.DataField = ".";
			this.textBox105.Height = 0.14F;
			this.textBox105.Left = 7.958F;
			this.textBox105.Name = "textBox105";
			this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
			"-align: center; ddo-char-set: 1";
			this.textBox105.Text = null;
			this.textBox105.Top = 0F;
			this.textBox105.Width = 0.08300035F;
			// 
			// textBox106
			// 
			this.textBox106.CanGrow = false;
			this.textBox106.DataField = ".";
			this.textBox106.Height = 0.14F;
			this.textBox106.Left = 7.958F;
			this.textBox106.Name = "textBox106";
			this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
			this.textBox106.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
			"-align: center; ddo-char-set: 1";
			this.textBox106.Text = null;
			this.textBox106.Top = 0.143F;
			this.textBox106.Width = 0.08300035F;
			// 
			// textBox110
			// 
			this.textBox110.CanGrow = false;
			this.textBox110.DataField = ".";
			this.textBox110.Height = 0.14F;
			this.textBox110.Left = 7.958F;
			this.textBox110.Name = "textBox110";
			this.textBox110.OutputFormat = resources.GetString("textBox110.OutputFormat");
			this.textBox110.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
			"-align: center; ddo-char-set: 1";
			this.textBox110.Text = null;
			this.textBox110.Top = 0.29F;
			this.textBox110.Width = 0.08300035F;
			// 
			// textBox111
			// 
			this.textBox111.CanGrow = false;
			this.textBox111.DataField = ".";
			this.textBox111.Height = 0.14F;
			this.textBox111.Left = 7.958F;
			this.textBox111.Name = "textBox111";
			this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
			this.textBox111.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
			"-align: center; ddo-char-set: 1";
			this.textBox111.Text = null;
			this.textBox111.Top = 0.434F;
			this.textBox111.Width = 0.08300035F;
			// 
			// textBox112
			// 
			this.textBox112.CanGrow = false;
			this.textBox112.DataField = ".";
			this.textBox112.Height = 0.14F;
			this.textBox112.Left = 7.958F;
			this.textBox112.Name = "textBox112";
			this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
			this.textBox112.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
			"-align: center; ddo-char-set: 1";
			this.textBox112.Text = null;
			this.textBox112.Top = 0.582F;
			this.textBox112.Width = 0.08300035F;
			// 
			// textBox113
			// 
			this.textBox113.CanGrow = false;
			this.textBox113.DataField = ".";
			this.textBox113.Height = 0.14F;
			this.textBox113.Left = 7.958F;
        }
    }
}
