#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar {
    
    
    public partial class ClientesDeudores : VelleLio.Silverlight.Controls.PaginaBase {
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/CuentasPorCobrar/ClientesDeudores.xaml", System.UriKind.Relative));
            this.busy_clientes = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_clientes")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.fieldsetCliente = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldsetCliente")));
            this.Pmanager = ((VelleLio.Silverlight.Controls.AdministradorPersistencia)(this.FindName("Pmanager")));
            this.cboEmpresas = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEmpresas")));
            this.cboSucursales = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboSucursales")));
            this.txtNombre = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNombre")));
            this.tabPadre = ((System.Windows.Controls.TabControl)(this.FindName("tabPadre")));
            this.tabGenerales = ((System.Windows.Controls.TabItem)(this.FindName("tabGenerales")));
            this.fieldset5 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset5")));
            this.lblContactosCotizacion = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblContactosCotizacion")));
            this.txtDomicilio = ((SuperADMINISTRADOR.UI.Catalagos.ctrlDireccionDatos)(this.FindName("txtDomicilio")));
            this.txtContacto1 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtContacto1")));
            this.txtContacto2 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtContacto2")));
            this.txtContacto3 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtContacto3")));
            this.txtCURP = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCURP")));
            this.txtRFC = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtRFC")));
            this.txtComentarioG = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtComentarioG")));
            this.tabCorreos = ((System.Windows.Controls.TabItem)(this.FindName("tabCorreos")));
            this.etiqueta4 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta4")));
            this.etiqueta1 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta1")));
            this.tabPermisos = ((System.Windows.Controls.TabItem)(this.FindName("tabPermisos")));
            this.fieldset3 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset3")));
            this.fieldset2 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset2")));
            this.cboClase = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboClase")));
            this.cmbTipoUsuario = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cmbTipoUsuario")));
            this.cmbGrupo = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cmbGrupo")));
            this.txtClienteCabecera = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtClienteCabecera")));
            this.lblNombreCabecera = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblNombreCabecera")));
            this.cboTotalReporte = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboTotalReporte")));
            this.txtLimiteCredito = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtLimiteCredito")));
            this.chkSuspenderCred = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkSuspenderCred")));
            this.txtVentaLimite = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtVentaLimite")));
            this.cboListadePrecio = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboListadePrecio")));
            this.cboListadePrecio2 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboListadePrecio2")));
            this.txtCreditoDisponible = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCreditoDisponible")));
            this.cajaCheck2 = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("cajaCheck2")));
            this.cboRegion = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboRegion")));
            this.imgMapa = ((System.Windows.Controls.Image)(this.FindName("imgMapa")));
            this.txtDescuento = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtDescuento")));
            this.cboNivelSocioEconomico = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboNivelSocioEconomico")));
            this.cajaCheck5 = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("cajaCheck5")));
            this.txtMargenMinimo = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtMargenMinimo")));
            this.chkSuspenderAutomatico = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkSuspenderAutomatico")));
            this.comboText5 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("comboText5")));
            this.tabVendedorTrabajador = ((System.Windows.Controls.TabItem)(this.FindName("tabVendedorTrabajador")));
            this.cboMoneda = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboMoneda")));
            this.cboMoneda2 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboMoneda2")));
            this.presupuesto1 = ((SuperADMINISTRADOR.UI.Catalagos.ctrlPresupuesto)(this.FindName("presupuesto1")));
            this.lblAyudaAddenda = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblAyudaAddenda")));
            this.txtCodigoNomina = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCodigoNomina")));
            this.cboCondicionPago = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboCondicionPago")));
            this.cboMetodoPago = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboMetodoPago")));
            this.cboMetodoPago2 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboMetodoPago2")));
            this.cboTipoEntrega = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboTipoEntrega")));
            this.cboConducto = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboConducto")));
            this.cajaTexto4 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("cajaTexto4")));
            this.cboVendedorAsignado = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboVendedorAsignado")));
            this.cboTrabajadorPropServicio = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboTrabajadorPropServicio")));
            this.cboAddenda = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboAddenda")));
            this.chkEsDemo = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkEsDemo")));
            this.cajaCheck1 = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("cajaCheck1")));
            this.txtCuenta = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuenta")));
            this.cboVendedorAsignado2 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboVendedorAsignado2")));
            this.lblFirmaAutoriza = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblFirmaAutoriza")));
            this.lblVerFirmas = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblVerFirmas")));
            this.chkUsaLayout = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkUsaLayout")));
            this.cboTipoCalculoExtranjero = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboTipoCalculoExtranjero")));
            this.cboUsoCFDI = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboUsoCFDI")));
            this.etiqueta5 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta5")));
            this.lblCopiarClienteConsignado = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblCopiarClienteConsignado")));
            this.txtConsignado = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtConsignado")));
            this.lblNombreConsignado = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblNombreConsignado")));
            this.cajaCheck4 = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("cajaCheck4")));
            this.txtClienteCartera = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtClienteCartera")));
            this.txtCuenta2 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuenta2")));
            this.txtCuenta3 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuenta3")));
            this.cajaCheck6 = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("cajaCheck6")));
            this.cboCobrador = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboCobrador")));
            this.cajaCheck7 = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("cajaCheck7")));
            this.lblCuentas = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblCuentas")));
            this.cboFormaPago = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboFormaPago")));
            this.lblDepartamentos = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblDepartamentos")));
            this.cajaCheck8 = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("cajaCheck8")));
            this.cboRegimen = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboRegimen")));
            this.tabProgVisita = ((System.Windows.Controls.TabItem)(this.FindName("tabProgVisita")));
            this.fieldsetCob = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldsetCob")));
            this.chkLunesC = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkLunesC")));
            this.chkMartesC = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkMartesC")));
            this.chkMiercolesC = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkMiercolesC")));
            this.chkJuevesC = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkJuevesC")));
            this.chkViernesC = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkViernesC")));
            this.chkSabadoC = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkSabadoC")));
            this.fieldset7 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset7")));
            this.chkLunesR = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkLunesR")));
            this.chkMartesR = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkMartesR")));
            this.chkMiercolesR = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkMiercolesR")));
            this.chkJuevesR = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkJuevesR")));
            this.chkViernesR = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkViernesR")));
            this.chkSabadoR = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkSabadoR")));
            this.comboText1 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("comboText1")));
            this.comboText2 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("comboText2")));
            this.comboText3 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("comboText3")));
            this.comboText4 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("comboText4")));
            this.tabComercio = ((System.Windows.Controls.TabItem)(this.FindName("tabComercio")));
            this.txtRegistroFiscal = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtRegistroFiscal")));
            this.ctrlDireccionDatosSAT = ((SuperADMINISTRADOR.UI.Catalagos.ctrlDireccionSATDatos)(this.FindName("ctrlDireccionDatosSAT")));
            this.tabDiversos = ((System.Windows.Controls.TabItem)(this.FindName("tabDiversos")));
            this.fieldset1 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset1")));
            this.textBlock7 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock7")));
            this.cboDisponible1 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDisponible1")));
            this.cboDisponible2 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDisponible2")));
            this.cboDisponible3 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDisponible3")));
            this.cboDisponible4 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDisponible4")));
            this.cboDisponible5 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDisponible5")));
            this.cboDisponible6 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDisponible6")));
            this.cboDisponible7 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDisponible7")));
            this.cboDisponible8 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDisponible8")));
            this.cboDisponible9 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDisponible9")));
            this.LinkCodigosContables = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("LinkCodigosContables")));
            this.txtDiasParaVencimientosdePedidos = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtDiasParaVencimientosdePedidos")));
            this.txtPorcentajeAutorizadoSurtimientodePedidos = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPorcentajeAutorizadoSurtimientodePedidos")));
            this.txtReferenciaBancaria = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtReferenciaBancaria")));
            this.fieldset6 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset6")));
            this.cboDisponibles = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDisponibles")));
            this.cajaTexto1 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("cajaTexto1")));
            this.txtCodigoContable2 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCodigoContable2")));
            this.txtCodigoContable3 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCodigoContable3")));
            this.txtCodigoContable4 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCodigoContable4")));
            this.txtCodigoContable5 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCodigoContable5")));
            this.txtCodigoContable6 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCodigoContable6")));
            this.txtCodigoContable7 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCodigoContable7")));
            this.txtCodigoContable8 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCodigoContable8")));
            this.txtCodigoContable9 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCodigoContable9")));
            this.txtCentroCosto = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCentroCosto")));
            this.txtInformacionGenerica = ((VelleLio.Silverlight.Controls.ctrlInformacionGenericaDatos)(this.FindName("txtInformacionGenerica")));
            this.tabFacturas = ((System.Windows.Controls.TabItem)(this.FindName("tabFacturas")));
            this.cboTipoComp = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboTipoComp")));
            this.gridMovimientos = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridMovimientos")));
            this.paginador = ((VelleLio.Silverlight.Controls.ctrlGridPaginador)(this.FindName("paginador")));
            this.cmbTipoPersona = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cmbTipoPersona")));
            this.txtNomCorto = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNomCorto")));
            this.etiqueta3 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta3")));
            this.lblApellidoP = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblApellidoP")));
            this.cboCliente = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("cboCliente")));
            this.txtImpreso = ((VelleLio.Silverlight.Controls.NotificacionNuevo)(this.FindName("txtImpreso")));
            this.txtCodigoRuta = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCodigoRuta")));
            this.listaClientes = ((System.Windows.Controls.Primitives.Popup)(this.FindName("listaClientes")));
            this.lstItems = ((System.Windows.Controls.ListBox)(this.FindName("lstItems")));
            this.lblSAT = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblSAT")));
            this.etiqueta2 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta2")));
            this.txtNombreTimbrar = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNombreTimbrar")));
        }
    }
}

#pragma warning restore 1591
