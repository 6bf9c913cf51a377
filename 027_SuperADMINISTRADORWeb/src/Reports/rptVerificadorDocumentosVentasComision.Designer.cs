namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosVentasComision.
	/// </summary>
	public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.GroupFooter groupFacturaFooter;
        private DataDynamics.ActiveReports.Label lblFecha;
        private DataDynamics.ActiveReports.TextBox textBox2_2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox txtDesgloseIVA;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.TextBox textBox37_3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.TextBox txtDescuentoGlobal;
        private DataDynamics.ActiveReports.TextBox txtDescuentoGlobalFac;
        private DataDynamics.ActiveReports.TextBox txtComprobantesFac;
        private DataDynamics.ActiveReports.TextBox txtTotalFacturas;
        private DataDynamics.ActiveReports.TextBox txtDesgloseIEPS;
        private DataDynamics.ActiveReports.TextBox txtDesgloseIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtSubTotalFacturas;
        private DataDynamics.ActiveReports.TextBox txtCantidadFac;
        private DataDynamics.ActiveReports.Label lblIvaFolioFac;
        private DataDynamics.ActiveReports.TextBox txtPorcVendedorFac;
        private DataDynamics.ActiveReports.TextBox txtTotVendedorFac;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.Label label20;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorCosto;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorComisionFol;
        private DataDynamics.ActiveReports.TextBox txtComisionTot;
        private DataDynamics.ActiveReports.TextBox txtTotVendComCosto;
        private DataDynamics.ActiveReports.Label lblMonedaImportes;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.TextBox textBox1_2;
        private DataDynamics.ActiveReports.TextBox textBox2_3;
        private DataDynamics.ActiveReports.TextBox textBox3_2;
        private DataDynamics.ActiveReports.TextBox txtVendedorComisionCosto;
        private DataDynamics.ActiveReports.TextBox txtVenComFactor;
        private DataDynamics.ActiveReports.TextBox txtVenComMonto;
        private DataDynamics.ActiveReports.TextBox txtComisionTotal;
        private DataDynamics.ActiveReports.TextBox txtCostoTotal;
        private DataDynamics.ActiveReports.TextBox txtUtilidad;
        private DataDynamics.ActiveReports.TextBox txtPorcTrabajadorFac;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorFac;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorComisionFac;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorComisionCosto;

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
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
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorFol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorFol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorFol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorFol)).BeginInit();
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
            this.txtVendedor,
            this.txtTrabajador,
            this.txtVendedorPorcDetalle,
            this.txtTrabajadorPorcDetalle,
            this.txtVendedorClave});
            this.detail.Height = 0.3187506F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtArtClave
            // 
            this.txtArtClave.CanShrink = true;
            this.txtArtClave.DataField = "ArticuloClave";
            this.txtArtClave.Height = 0.12F;
            this.txtArtClave.Left = 1.246F;
            this.txtArtClave.Name = "txtArtClave";
            this.txtArtClave.OutputFormat = resources.GetString("txtArtClave.OutputFormat");
            this.txtArtClave.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
            this.txtArtClave.Text = "1234567890124";
            this.txtArtClave.Top = 0F;
            this.txtArtClave.Width = 0.8F;
            // 
            // txtArtNombre
            // 
            this.txtArtNombre.CanShrink = true;
            this.txtArtNombre.DataField = "ArticuloNombreSub";
            this.txtArtNombre.Height = 0.12F;
            this.txtArtNombre.Left = 2.132F;
            this.txtArtNombre.MultiLine = false;
            this.txtArtNombre.Name = "txtArtNombre";
            this.txtArtNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; vertic" +
    "al-align: middle; ddo-char-set: 1";
            this.txtArtNombre.Text = "123456789012345678901234567890123456789012345";
            this.txtArtNombre.Top = 0F;
            this.txtArtNombre.Width = 2.654F;
            // 
            // txtArtCantidad1
            // 
            this.txtArtCantidad1.CanShrink = true;
            this.txtArtCantidad1.DataField = "=VentaDetalleCantidad1+\" \"+VenDetUnidadMedida1Nombre";
            this.txtArtCantidad1.Height = 0.12F;
            this.txtArtCantidad1.Left = 4.875F;
            this.txtArtCantidad1.MultiLine = false;
            this.txtArtCantidad1.Name = "txtArtCantidad1";
            this.txtArtCantidad1.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; vertic" +
    "al-align: middle; ddo-char-set: 1";
            this.txtArtCantidad1.Text = "123456789012";
            this.txtArtCantidad1.Top = 2.328306E-10F;
            this.txtArtCantidad1.Width = 0.728F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.DataField = resources.GetString("textBox22.DataField");
            this.textBox22.Height = 0.11F;
            this.textBox22.Left = 1.188F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0.164F;
            this.textBox22.Width = 10.44F;
            // 
            // txtArtPrecioBase
            // 
            this.txtArtPrecioBase.CanShrink = true;
            this.txtArtPrecioBase.DataField = "VentaDetallePrecioBase";
            this.txtArtPrecioBase.Height = 0.12F;
            this.txtArtPrecioBase.Left = 5.615F;
            this.txtArtPrecioBase.Name = "txtArtPrecioBase";
            this.txtArtPrecioBase.OutputFormat = resources.GetString("txtArtPrecioBase.OutputFormat");
            this.txtArtPrecioBase.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; vert" +
    "ical-align: middle; ddo-char-set: 1";
            this.txtArtPrecioBase.Text = "12345678901234";
            this.txtArtPrecioBase.Top = 2.328306E-10F;
            this.txtArtPrecioBase.Width = 0.845F;
            // 
            // txtImporte
            // 
            this.txtImporte.CanShrink = true;
            this.txtImporte.DataField = "VentadetalleSubtotal";
            this.txtImporte.Height = 0.12F;
            this.txtImporte.Left = 6.466F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; vert" +
    "ical-align: middle; ddo-char-set: 1";
            this.txtImporte.Text = "12345678901234567";
            this.txtImporte.Top = 2.328306E-10F;
            this.txtImporte.Width = 1.02F;
            // 
            // txtLetraImp
            // 
            this.txtLetraImp.CanShrink = true;
            this.txtLetraImp.Height = 0.12F;
            this.txtLetraImp.Left = 7.51F;
            this.txtLetraImp.Name = "txtLetraImp";
            this.txtLetraImp.OutputFormat = resources.GetString("txtLetraImp.OutputFormat");
            this.txtLetraImp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; vertic" +
    "al-align: middle; ddo-char-set: 1";
            this.txtLetraImp.Text = "123";
            this.txtLetraImp.Top = 2.328306E-10F;
            this.txtLetraImp.Width = 0.07F;
            // 
            // txtVendedor
            // 
            this.txtVendedor.CanShrink = true;
            this.txtVendedor.Height = 0.1F;
            this.txtVendedor.Left = 8.064001F;
            this.txtVendedor.MultiLine = false;
            this.txtVendedor.Name = "txtVendedor";
            this.txtVendedor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; vert" +
    "ical-align: middle; ddo-char-set: 1";
            this.txtVendedor.Text = null;
            this.txtVendedor.Top = 7.683411E-09F;
            this.txtVendedor.Width = 0.64F;
            // 
            // txtTrabajador
            // 
            this.txtTrabajador.CanGrow = false;
            this.txtTrabajador.Height = 0.1F;
            this.txtTrabajador.Left = 8.975002F;
            this.txtTrabajador.MultiLine = false;
            this.txtTrabajador.Name = "txtTrabajador";
            this.txtTrabajador.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; vert" +
    "ical-align: middle; ddo-char-set: 1";
            this.txtTrabajador.Text = null;
            this.txtTrabajador.Top = 7.450581E-09F;
            this.txtTrabajador.Width = 1.095F;
            // 
            // txtVendedorPorcDetalle
            // 
            this.txtVendedorPorcDetalle.CanShrink = true;
            this.txtVendedorPorcDetalle.Height = 0.1F;
            this.txtVendedorPorcDetalle.Left = 8.704F;
            this.txtVendedorPorcDetalle.MultiLine = false;
            this.txtVendedorPorcDetalle.Name = "txtVendedorPorcDetalle";
            this.txtVendedorPorcDetalle.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; vert" +
    "ical-align: middle; ddo-char-set: 1";
            this.txtVendedorPorcDetalle.Text = null;
            this.txtVendedorPorcDetalle.Top = 7.450581E-09F;
            this.txtVendedorPorcDetalle.Width = 0.27F;
            // 
            // txtTrabajadorPorcDetalle
            // 
            this.txtTrabajadorPorcDetalle.CanShrink = true;
            this.txtTrabajadorPorcDetalle.Height = 0.1F;
            this.txtTrabajadorPorcDetalle.Left = 10.07F;
            this.txtTrabajadorPorcDetalle.MultiLine = false;
            this.txtTrabajadorPorcDetalle.Name = "txtTrabajadorPorcDetalle";
            this.txtTrabajadorPorcDetalle.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; vert" +
    "ical-align: middle; ddo-char-set: 1";
            this.txtTrabajadorPorcDetalle.Text = null;
            this.txtTrabajadorPorcDetalle.Top = 7.450581E-09F;
            this.txtTrabajadorPorcDetalle.Width = 0.27F;
            // 
            // txtVendedorClave
            // 
            this.txtVendedorClave.CanShrink = true;
            this.txtVendedorClave.Height = 0.1F;
            this.txtVendedorClave.Left = 7.627001F;
            this.txtVendedorClave.MultiLine = false;
            this.txtVendedorClave.Name = "txtVendedorClave";
            this.txtVendedorClave.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; vert" +
    "ical-align: middle; ddo-char-set: 1";
            this.txtVendedorClave.Text = null;
            this.txtVendedorClave.Top = 7.450581E-09F;
            this.txtVendedorClave.Width = 0.437F;
            // 
            // txtCuentaInv
            // 
            this.txtCuentaInv.CanShrink = true;
            this.txtCuentaInv.DataField = "CuentaInvenClave";
            this.txtCuentaInv.Height = 0.12F;
            this.txtCuentaInv.Left = 7.175F;
            this.txtCuentaInv.Name = "txtCuentaInv";
            this.txtCuentaInv.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
            this.txtCuentaInv.Text = "1234";
            this.txtCuentaInv.Top = 0F;
            this.txtCuentaInv.Width = 0.263F;
            // 
            // txtListaPrecio
            // 
            this.txtListaPrecio.CanShrink = true;
            this.txtListaPrecio.DataField = "=ListaPrecioClave=\"1\"?\"\":ListaPrecioClave";
            this.txtListaPrecio.Height = 0.12F;
            this.txtListaPrecio.Left = 6.935F;
            this.txtListaPrecio.Name = "txtListaPrecio";
            this.txtListaPrecio.OutputFormat = resources.GetString("txtListaPrecio.OutputFormat");
            this.txtListaPrecio.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
            this.txtListaPrecio.Text = "12";
            this.txtListaPrecio.Top = 0F;
            this.txtListaPrecio.Width = 0.145F;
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
            this.lbllistaPrecio,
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
            this.textBox44,
            this.textBox43,
            this.textBox45,
            this.textBox57});
            this.groupEncabezados.Height = 0.3105001F;
            this.groupEncabezados.Name = "groupEncabezados";
            this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.CanShrink = true;
            this.lblEmpresa.Height = 0.12F;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblEmpresa.Text = "Emp";
            this.lblEmpresa.Top = 0F;
            this.lblEmpresa.Width = 0.233F;
            // 
            // lblSucursal
            // 
            this.lblSucursal.CanShrink = true;
            this.lblSucursal.Height = 0.12F;
            this.lblSucursal.Left = 0.258F;
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblSucursal.Text = "Suc";
            this.lblSucursal.Top = 0F;
            this.lblSucursal.Width = 0.203F;
            // 
            // lblDocumento
            // 
            this.lblDocumento.CanShrink = true;
            this.lblDocumento.Height = 0.12F;
            this.lblDocumento.Left = 0.491F;
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lblDocumento.Text = "TCo";
            this.lblDocumento.Top = 0F;
            this.lblDocumento.Width = 0.213F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.12F;
            this.textBox5.Left = 1.481F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Fecha";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.36F;
            // 
            // lbllistaPrecio
            // 
            this.lbllistaPrecio.CanShrink = true;
            this.lbllistaPrecio.Height = 0.12F;
            this.lbllistaPrecio.Left = 6.925F;
            this.lbllistaPrecio.Name = "lbllistaPrecio";
            this.lbllistaPrecio.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.lbllistaPrecio.Text = "LP";
            this.lbllistaPrecio.Top = 0F;
            this.lbllistaPrecio.Width = 0.148F;
            // 
            // lblClienteClave
            // 
            this.lblClienteClave.CanShrink = true;
            this.lblClienteClave.Height = 0.12F;
            this.lblClienteClave.Left = 2.22F;
            this.lblClienteClave.Name = "lblClienteClave";
            this.lblClienteClave.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblClienteClave.Text = "Cliente";
            this.lblClienteClave.Top = 0F;
            this.lblClienteClave.Width = 0.41F;
            // 
            // lblClienteNombre
            // 
            this.lblClienteNombre.CanShrink = true;
            this.lblClienteNombre.Height = 0.12F;
            this.lblClienteNombre.Left = 2.73F;
            this.lblClienteNombre.Name = "lblClienteNombre";
            this.lblClienteNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblClienteNombre.Text = "N o m b r e";
            this.lblClienteNombre.Top = 0F;
            this.lblClienteNombre.Width = 1.742F;
            // 
            // lblClaseInv
            // 
            this.lblClaseInv.CanShrink = true;
            this.lblClaseInv.Height = 0.12F;
            this.lblClaseInv.Left = 7.095F;
            this.lblClaseInv.Name = "lblClaseInv";
            this.lblClaseInv.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblClaseInv.Text = "Invent";
            this.lblClaseInv.Top = 0F;
            this.lblClaseInv.Width = 0.38F;
            // 
            // lblTitArticulo
            // 
            this.lblTitArticulo.CanShrink = true;
            this.lblTitArticulo.Height = 0.12F;
            this.lblTitArticulo.Left = 1.377F;
            this.lblTitArticulo.Name = "lblTitArticulo";
            this.lblTitArticulo.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblTitArticulo.Text = "Artículo";
            this.lblTitArticulo.Top = 0.15F;
            this.lblTitArticulo.Width = 0.499F;
            // 
            // lblTitArtDescrip
            // 
            this.lblTitArtDescrip.CanShrink = true;
            this.lblTitArtDescrip.Height = 0.12F;
            this.lblTitArtDescrip.Left = 2.216F;
            this.lblTitArtDescrip.Name = "lblTitArtDescrip";
            this.lblTitArtDescrip.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblTitArtDescrip.Text = "Descripción";
            this.lblTitArtDescrip.Top = 0.15F;
            this.lblTitArtDescrip.Width = 2.256F;
            // 
            // lblCantidad
            // 
            this.lblCantidad.CanShrink = true;
            this.lblCantidad.Height = 0.12F;
            this.lblCantidad.Left = 4.875F;
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblCantidad.Text = "CantidadUM";
            this.lblCantidad.Top = 0.15F;
            this.lblCantidad.Width = 0.614F;
            // 
            // lblPrecioBase
            // 
            this.lblPrecioBase.CanShrink = true;
            this.lblPrecioBase.Height = 0.12F;
            this.lblPrecioBase.Left = 6.046F;
            this.lblPrecioBase.Name = "lblPrecioBase";
            this.lblPrecioBase.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblPrecioBase.Text = "Precio ";
            this.lblPrecioBase.Top = 0.15F;
            this.lblPrecioBase.Width = 0.3959999F;
            // 
            // lblTotImporte
            // 
            this.lblTotImporte.CanShrink = true;
            this.lblTotImporte.Height = 0.12F;
            this.lblTotImporte.Left = 7.025F;
            this.lblTotImporte.Name = "lblTotImporte";
            this.lblTotImporte.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblTotImporte.Text = "Importe";
            this.lblTotImporte.Top = 0.15F;
            this.lblTotImporte.Width = 0.4710002F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.12F;
            this.textBox2.Left = 0.759F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "SerieFolio";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.729F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.Height = 0.12F;
            this.textBox46.Left = 1.88F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox46.Text = "Hora";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.28F;
            // 
            // lblMoneda
            // 
            this.lblMoneda.CanShrink = true;
            this.lblMoneda.Height = 0.12F;
            this.lblMoneda.Left = 6.295F;
            this.lblMoneda.Name = "lblMoneda";
            this.lblMoneda.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblMoneda.Text = "MonedaTC";
            this.lblMoneda.Top = 0F;
            this.lblMoneda.Width = 0.5430002F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.Height = 0.12F;
            this.textBox44.Left = 7.617001F;
            this.textBox44.Name = "textBox44";
            this.textBox44.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox44.Text = "Vendedor comisión   % ";
            this.textBox44.Top = 0.15F;
            this.textBox44.Width = 1.335F;
            // 
            // textBox43
            // 
            this.textBox43.CanShrink = true;
            this.textBox43.Height = 0.12F;
            this.textBox43.Left = 8.974F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox43.Text = "Trabajador comisión  % ";
            this.textBox43.Top = 0.15F;
            this.textBox43.Width = 1.358F;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.Height = 0.12F;
            this.textBox45.Left = 7.511F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox45.Text = "I";
            this.textBox45.Top = 0.15F;
            this.textBox45.Width = 0.07F;
            // 
            // textBox57
            // 
            this.textBox57.CanShrink = true;
            this.textBox57.Height = 0.12F;
            this.textBox57.Left = 7.505001F;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox57.Text = "Vencimiento";
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.6710004F;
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
            this.txtTotVendedorGen,
            this.txtTotTrabajadorGen,
            this.txtPorcVendedorGen,
            this.txtPorcTrabajadorGen});
            this.footerEncabezados.Height = 0.9708334F;
            this.footerEncabezados.Name = "footerEncabezados";
            this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.12F;
            this.textBox8.Left = 0.759F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox8.Text = "Total General.";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.087F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.12F;
            this.textBox37.Left = 3.043F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox37.Text = "Renglones:";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.618F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "IdDetalle";
            this.txtRegistrosGen.DistinctField = "IdDetalle";
            this.txtRegistrosGen.Height = 0.12F;
            this.txtRegistrosGen.Left = 3.667F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupEncabezados";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.3860002F;
            // 
            // lblGenTotalGlobal
            // 
            this.lblGenTotalGlobal.CanShrink = true;
            this.lblGenTotalGlobal.Height = 0.12F;
            this.lblGenTotalGlobal.Left = 3.446F;
            this.lblGenTotalGlobal.Name = "lblGenTotalGlobal";
            this.lblGenTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.lblGenTotalGlobal.Text = "Total:";
            this.lblGenTotalGlobal.Top = 0.686F;
            this.lblGenTotalGlobal.Width = 1.326F;
            // 
            // txtGenTotalGlobal
            // 
            this.txtGenTotalGlobal.CanShrink = true;
            this.txtGenTotalGlobal.DataField = "VentadetalleTotal";
            this.txtGenTotalGlobal.Height = 0.12F;
            this.txtGenTotalGlobal.Left = 6.455F;
            this.txtGenTotalGlobal.Name = "txtGenTotalGlobal";
            this.txtGenTotalGlobal.OutputFormat = resources.GetString("txtGenTotalGlobal.OutputFormat");
            this.txtGenTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtGenTotalGlobal.SummaryGroup = "groupEncabezados";
            this.txtGenTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGenTotalGlobal.Text = null;
            this.txtGenTotalGlobal.Top = 0.684F;
            this.txtGenTotalGlobal.Width = 1.054F;
            // 
            // lblGenIVA
            // 
            this.lblGenIVA.CanShrink = true;
            this.lblGenIVA.Height = 0.12F;
            this.lblGenIVA.Left = 3.446F;
            this.lblGenIVA.Name = "lblGenIVA";
            this.lblGenIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.lblGenIVA.Text = "I.V.A.:";
            this.lblGenIVA.Top = 0.34F;
            this.lblGenIVA.Width = 1.326F;
            // 
            // lblGenIEPS
            // 
            this.lblGenIEPS.CanShrink = true;
            this.lblGenIEPS.Height = 0.12F;
            this.lblGenIEPS.Left = 3.446F;
            this.lblGenIEPS.Name = "lblGenIEPS";
            this.lblGenIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.lblGenIEPS.Text = "I.E.P.S.:";
            this.lblGenIEPS.Top = 0.232F;
            this.lblGenIEPS.Width = 1.326F;
            // 
            // lblGenISRRet
            // 
            this.lblGenISRRet.CanShrink = true;
            this.lblGenISRRet.Height = 0.12F;
            this.lblGenISRRet.Left = 3.446F;
            this.lblGenISRRet.Name = "lblGenISRRet";
            this.lblGenISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.lblGenISRRet.Text = "ISR Retenido:";
            this.lblGenISRRet.Top = 0.462F;
            this.lblGenISRRet.Width = 1.326F;
            // 
            // lblGenIVARet
            // 
            this.lblGenIVARet.CanShrink = true;
            this.lblGenIVARet.Height = 0.12F;
            this.lblGenIVARet.Left = 3.446F;
            this.lblGenIVARet.Name = "lblGenIVARet";
            this.lblGenIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.lblGenIVARet.Text = "IVA Retenido:";
            this.lblGenIVARet.Top = 0.5740001F;
            this.lblGenIVARet.Width = 1.326F;
            // 
            // txtGenIVA
            // 
            this.txtGenIVA.CanShrink = true;
            this.txtGenIVA.Height = 0.12F;
            this.txtGenIVA.Left = 6.625F;
            this.txtGenIVA.Name = "txtGenIVA";
            this.txtGenIVA.OutputFormat = resources.GetString("txtGenIVA.OutputFormat");
            this.txtGenIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtGenIVA.Text = null;
            this.txtGenIVA.Top = 0.34F;
            this.txtGenIVA.Width = 0.8869994F;
            // 
            // txtGenIEPS
            // 
            this.txtGenIEPS.CanShrink = true;
            this.txtGenIEPS.Height = 0.12F;
            this.txtGenIEPS.Left = 6.625F;
            this.txtGenIEPS.Name = "txtGenIEPS";
            this.txtGenIEPS.OutputFormat = resources.GetString("txtGenIEPS.OutputFormat");
            this.txtGenIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtGenIEPS.Text = null;
            this.txtGenIEPS.Top = 0.23F;
            this.txtGenIEPS.Width = 0.8869994F;
            // 
            // txtGenISRRet
            // 
            this.txtGenISRRet.CanShrink = true;
            this.txtGenISRRet.Height = 0.12F;
            this.txtGenISRRet.Left = 6.625F;
            this.txtGenISRRet.Name = "txtGenISRRet";
            this.txtGenISRRet.OutputFormat = resources.GetString("txtGenISRRet.OutputFormat");
            this.txtGenISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtGenISRRet.Text = null;
            this.txtGenISRRet.Top = 0.462F;
            this.txtGenISRRet.Width = 0.8869994F;
            // 
            // txtGenIVARet
            // 
            this.txtGenIVARet.CanShrink = true;
            this.txtGenIVARet.Height = 0.12F;
            this.txtGenIVARet.Left = 6.626F;
            this.txtGenIVARet.Name = "txtGenIVARet";
            this.txtGenIVARet.OutputFormat = resources.GetString("txtGenIVARet.OutputFormat");
            this.txtGenIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtGenIVARet.Text = null;
            this.txtGenIVARet.Top = 0.5740001F;
            this.txtGenIVARet.Width = 0.8869994F;
            // 
            // txtSubTotalGlobalGen
            // 
            this.txtSubTotalGlobalGen.CanShrink = true;
            this.txtSubTotalGlobalGen.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalGen.Height = 0.12F;
            this.txtSubTotalGlobalGen.Left = 6.464F;
            this.txtSubTotalGlobalGen.Name = "txtSubTotalGlobalGen";
            this.txtSubTotalGlobalGen.OutputFormat = resources.GetString("txtSubTotalGlobalGen.OutputFormat");
            this.txtSubTotalGlobalGen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtSubTotalGlobalGen.SummaryGroup = "groupEncabezados";
            this.txtSubTotalGlobalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalGen.Text = null;
            this.txtSubTotalGlobalGen.Top = 0F;
            this.txtSubTotalGlobalGen.Width = 1.04F;
            // 
            // lblGenDescGlobal
            // 
            this.lblGenDescGlobal.CanShrink = true;
            this.lblGenDescGlobal.Height = 0.12F;
            this.lblGenDescGlobal.Left = 3.446F;
            this.lblGenDescGlobal.Name = "lblGenDescGlobal";
            this.lblGenDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.lblGenDescGlobal.Text = "Descuento Global:";
            this.lblGenDescGlobal.Top = 0.1100001F;
            this.lblGenDescGlobal.Width = 1.326F;
            // 
            // txtGenDescGlobal
            // 
            this.txtGenDescGlobal.CanShrink = true;
            this.txtGenDescGlobal.Height = 0.12F;
            this.txtGenDescGlobal.Left = 6.624F;
            this.txtGenDescGlobal.Name = "txtGenDescGlobal";
            this.txtGenDescGlobal.OutputFormat = resources.GetString("txtGenDescGlobal.OutputFormat");
            this.txtGenDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtGenDescGlobal.Text = null;
            this.txtGenDescGlobal.Top = 0.1130001F;
            this.txtGenDescGlobal.Width = 0.8869994F;
            // 
            // textBox158
            // 
            this.textBox158.CanShrink = true;
            this.textBox158.Height = 0.12F;
            this.textBox158.Left = 4.216F;
            this.textBox158.Name = "textBox158";
            this.textBox158.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.textBox158.Text = "Subtotal:";
            this.textBox158.Top = 0F;
            this.textBox158.Width = 0.553F;
            // 
            // lblGenExento
            // 
            this.lblGenExento.CanShrink = true;
            this.lblGenExento.Height = 0.12F;
            this.lblGenExento.Left = 0F;
            this.lblGenExento.Name = "lblGenExento";
            this.lblGenExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.lblGenExento.Text = "Subtotal Exento IVA:";
            this.lblGenExento.Top = 0.8060001F;
            this.lblGenExento.Visible = false;
            this.lblGenExento.Width = 1.198F;
            // 
            // txtGenExento
            // 
            this.txtGenExento.CanShrink = true;
            this.txtGenExento.Height = 0.12F;
            this.txtGenExento.Left = 1.206F;
            this.txtGenExento.Name = "txtGenExento";
            this.txtGenExento.OutputFormat = resources.GetString("txtGenExento.OutputFormat");
            this.txtGenExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtGenExento.Text = null;
            this.txtGenExento.Top = 0.807F;
            this.txtGenExento.Width = 1.02F;
            // 
            // txtGenTasa0
            // 
            this.txtGenTasa0.CanShrink = true;
            this.txtGenTasa0.Height = 0.12F;
            this.txtGenTasa0.Left = 3.466F;
            this.txtGenTasa0.Name = "txtGenTasa0";
            this.txtGenTasa0.OutputFormat = resources.GetString("txtGenTasa0.OutputFormat");
            this.txtGenTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtGenTasa0.Text = null;
            this.txtGenTasa0.Top = 0.804F;
            this.txtGenTasa0.Width = 1.02F;
            // 
            // txtGenGravado
            // 
            this.txtGenGravado.CanShrink = true;
            this.txtGenGravado.Height = 0.12F;
            this.txtGenGravado.Left = 5.781F;
            this.txtGenGravado.Name = "txtGenGravado";
            this.txtGenGravado.OutputFormat = resources.GetString("txtGenGravado.OutputFormat");
            this.txtGenGravado.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtGenGravado.Text = null;
            this.txtGenGravado.Top = 0.804F;
            this.txtGenGravado.Width = 1.02F;
            // 
            // lblGenIEPSesp
            // 
            this.lblGenIEPSesp.CanShrink = true;
            this.lblGenIEPSesp.Height = 0.12F;
            this.lblGenIEPSesp.Left = 6.834F;
            this.lblGenIEPSesp.Name = "lblGenIEPSesp";
            this.lblGenIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.lblGenIEPSesp.Text = "IEPS:";
            this.lblGenIEPSesp.Top = 0.804F;
            this.lblGenIEPSesp.Visible = false;
            this.lblGenIEPSesp.Width = 0.32F;
            // 
            // txtGenIEPSesp
            // 
            this.txtGenIEPSesp.CanShrink = true;
            this.txtGenIEPSesp.Height = 0.12F;
            this.txtGenIEPSesp.Left = 7.169F;
            this.txtGenIEPSesp.Name = "txtGenIEPSesp";
            this.txtGenIEPSesp.OutputFormat = resources.GetString("txtGenIEPSesp.OutputFormat");
            this.txtGenIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtGenIEPSesp.Text = null;
            this.txtGenIEPSesp.Top = 0.8060001F;
            this.txtGenIEPSesp.Visible = false;
            this.txtGenIEPSesp.Width = 1.02F;
            // 
            // textBox98
            // 
            this.textBox98.CanShrink = true;
            this.textBox98.Height = 0.12F;
            this.textBox98.Left = 1.841F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox98.Text = "Comprobantes:";
            this.textBox98.Top = 0F;
            this.textBox98.Width = 0.816F;
            // 
            // txtComprobantesGen
            // 
            this.txtComprobantesGen.CanShrink = true;
            this.txtComprobantesGen.DataField = "IdVenta";
            this.txtComprobantesGen.DistinctField = "IdVenta";
            this.txtComprobantesGen.Height = 0.12F;
            this.txtComprobantesGen.Left = 2.644F;
            this.txtComprobantesGen.Name = "txtComprobantesGen";
            this.txtComprobantesGen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
            this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesGen.Text = null;
            this.txtComprobantesGen.Top = 0F;
            this.txtComprobantesGen.Width = 0.403F;
            // 
            // txtCantidadGen
            // 
            this.txtCantidadGen.CanShrink = true;
            this.txtCantidadGen.DataField = "VentaDetalleCantidad1";
            this.txtCantidadGen.Height = 0.12F;
            this.txtCantidadGen.Left = 4.875F;
            this.txtCantidadGen.MultiLine = false;
            this.txtCantidadGen.Name = "txtCantidadGen";
            this.txtCantidadGen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.txtCantidadGen.SummaryGroup = "groupEncabezados";
            this.txtCantidadGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadGen.Text = "123456789012";
            this.txtCantidadGen.Top = 0F;
            this.txtCantidadGen.Width = 0.728F;
            // 
            // lblGenTasa0
            // 
            this.lblGenTasa0.CanShrink = true;
            this.lblGenTasa0.Height = 0.12F;
            this.lblGenTasa0.Left = 2.258F;
            this.lblGenTasa0.Name = "lblGenTasa0";
            this.lblGenTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.lblGenTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblGenTasa0.Top = 0.804F;
            this.lblGenTasa0.Visible = false;
            this.lblGenTasa0.Width = 1.2F;
            // 
            // lblGenGravadoIVA
            // 
            this.lblGenGravadoIVA.CanShrink = true;
            this.lblGenGravadoIVA.Height = 0.12F;
            this.lblGenGravadoIVA.Left = 4.525F;
            this.lblGenGravadoIVA.Name = "lblGenGravadoIVA";
            this.lblGenGravadoIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.lblGenGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblGenGravadoIVA.Top = 0.804F;
            this.lblGenGravadoIVA.Visible = false;
            this.lblGenGravadoIVA.Width = 1.253F;
            // 
            // txtTotVendedorGen
            // 
            this.txtTotVendedorGen.CanShrink = true;
            this.txtTotVendedorGen.Height = 0.12F;
            this.txtTotVendedorGen.Left = 7.645F;
            this.txtTotVendedorGen.MultiLine = false;
            this.txtTotVendedorGen.Name = "txtTotVendedorGen";
            this.txtTotVendedorGen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtTotVendedorGen.Text = null;
            this.txtTotVendedorGen.Top = 0F;
            this.txtTotVendedorGen.Width = 1.059001F;
            // 
            // txtTotTrabajadorGen
            // 
            this.txtTotTrabajadorGen.CanShrink = true;
            this.txtTotTrabajadorGen.Height = 0.12F;
            this.txtTotTrabajadorGen.Left = 8.975F;
            this.txtTotTrabajadorGen.MultiLine = false;
            this.txtTotTrabajadorGen.Name = "txtTotTrabajadorGen";
            this.txtTotTrabajadorGen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtTotTrabajadorGen.Text = null;
            this.txtTotTrabajadorGen.Top = 0F;
            this.txtTotTrabajadorGen.Width = 1.095F;
            // 
            // txtPorcVendedorGen
            // 
            this.txtPorcVendedorGen.CanShrink = true;
            this.txtPorcVendedorGen.Height = 0.12F;
            this.txtPorcVendedorGen.Left = 8.704F;
            this.txtPorcVendedorGen.MultiLine = false;
            this.txtPorcVendedorGen.Name = "txtPorcVendedorGen";
            this.txtPorcVendedorGen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtPorcVendedorGen.Text = null;
            this.txtPorcVendedorGen.Top = 0F;
            this.txtPorcVendedorGen.Width = 0.27F;
            // 
            // txtPorcTrabajadorGen
            // 
            this.txtPorcTrabajadorGen.CanShrink = true;
            this.txtPorcTrabajadorGen.Height = 0.12F;
            this.txtPorcTrabajadorGen.Left = 10.07F;
            this.txtPorcTrabajadorGen.MultiLine = false;
            this.txtPorcTrabajadorGen.Name = "txtPorcTrabajadorGen";
            this.txtPorcTrabajadorGen.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtPorcTrabajadorGen.Text = null;
            this.txtPorcTrabajadorGen.Top = 0F;
            this.txtPorcTrabajadorGen.Width = 0.27F;
            // 
            // groupFactura
            // 
            this.groupFactura.CanShrink = true;
            this.groupFactura.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresa,
            this.txtSucursal,
            this.txtNumeroDocumento,
            this.txtFecha,
            this.txtClienteClave,
            this.txtClienteNombre,
            this.txtHora,
            this.txtSerieFolioEst,
            this.txtMoneda,
            this.txtTipoCambio,
            this.textBox1,
            this.txtCuentaInv,
            this.txtListaPrecio,
            this.textBox58});
            this.groupFactura.DataField = "DocuSerieClave";
            this.groupFactura.Height = 0.4279165F;
            this.groupFactura.Name = "groupFactura";
            this.groupFactura.Format += new System.EventHandler(this.groupFactura_Format);
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.CanShrink = true;
            this.txtEmpresa.DataField = "EmpresaClave";
            this.txtEmpresa.Height = 0.12F;
            this.txtEmpresa.Left = 0F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
            this.txtEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.txtEmpresa.Text = "123";
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 0.233F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.CanShrink = true;
            this.txtSucursal.DataField = "SucursalClave";
            this.txtSucursal.Height = 0.12F;
            this.txtSucursal.Left = 0.258F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
            this.txtSucursal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.txtSucursal.Text = "123";
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 0.203F;
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.CanShrink = true;
            this.txtNumeroDocumento.DataField = "DocumentoClave";
            this.txtNumeroDocumento.Height = 0.12F;
            this.txtNumeroDocumento.Left = 0.491F;
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
            this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
            this.txtNumeroDocumento.Text = "123";
            this.txtNumeroDocumento.Top = 0F;
            this.txtNumeroDocumento.Width = 0.213F;
            // 
            // txtFecha
            // 
            this.txtFecha.CanShrink = true;
            this.txtFecha.DataField = "VentaFecha";
            this.txtFecha.Height = 0.12F;
            this.txtFecha.Left = 1.481F;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
            this.txtFecha.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.txtFecha.Text = "121220";
            this.txtFecha.Top = 0F;
            this.txtFecha.Width = 0.3600001F;
            // 
            // txtClienteClave
            // 
            this.txtClienteClave.CanShrink = true;
            this.txtClienteClave.DataField = "VentaClienteClave";
            this.txtClienteClave.Height = 0.12F;
            this.txtClienteClave.Left = 2.22F;
            this.txtClienteClave.Name = "txtClienteClave";
            this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
            this.txtClienteClave.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.txtClienteClave.Text = "1234567";
            this.txtClienteClave.Top = 0F;
            this.txtClienteClave.Width = 0.41F;
            // 
            // txtClienteNombre
            // 
            this.txtClienteNombre.CanShrink = true;
            this.txtClienteNombre.DataField = "VentaClienteNombre";
            this.txtClienteNombre.Height = 0.12F;
            this.txtClienteNombre.Left = 2.682F;
            this.txtClienteNombre.Name = "txtClienteNombre";
            this.txtClienteNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtClienteNombre.Text = "123456789012345678901234567890123456789012345678901234567890";
        }
    }
}
