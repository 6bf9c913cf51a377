#pragma warning disable 1591


namespace SuperADMINISTRADOR.UI.CuentasPorCobrar.DispersiondePagos {
    
    
    public partial class PopupDispersiondePagosPorDestino : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.BusyIndicator busy_DispersionPagosPorDestino;
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtTipoComprobante;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtSerieComrpobante;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFolioComrpobante;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFechaEmision;
        
        internal VelleLio.Silverlight.Controls.NotificacionNuevo txtGeneradoActualizar;
        
        internal VelleLio.Silverlight.Controls.NotificacionNuevo txtPolizaGenerada;
        
        internal VelleLio.Silverlight.Controls.ctrlGrid gridDetalle;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtTotalImporteOriginal;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtTotalImporteVenta;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtTotalCargoVenta1;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtTotalCargoVenta2;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtTotalCargoVenta3;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtTotalImportePagado;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtTotalDiferencia;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldset2;

        internal VelleLio.Silverlight.Controls.CajaTexto txtCuentacontableVentas;

        internal VelleLio.Silverlight.Controls.CajaTexto txtCuentacontableDescuentos;

        internal VelleLio.Silverlight.Controls.CajaTexto txtCuentacontableGastosVenta1;

        internal VelleLio.Silverlight.Controls.CajaTexto txtCuentacontableGastosVenta2;

        internal VelleLio.Silverlight.Controls.CajaTexto txtCuentacontableGastosVenta3;

        internal VelleLio.Silverlight.Controls.CajaTexto txtCuentacontableTesoreria;

        internal VelleLio.Silverlight.Controls.CajaTexto txtCuentacontableDeOrdenParaVentas;

        internal VelleLio.Silverlight.Controls.CajaTexto txtCuentacontableContraCuentaVentas;

        internal VelleLio.Silverlight.Controls.Fieldset fieldset3;

        internal VelleLio.Silverlight.Controls.CajaTexto txtMoneda;

        internal VelleLio.Silverlight.Controls.CajaTexto txtTipodeCambio;

        internal VelleLio.Silverlight.Controls.CajaTexto txtTipodeCambioDocumento;

        internal VelleLio.Silverlight.Controls.CajaTexto txtCuentacontableDeGananciaCambiaria;

        internal VelleLio.Silverlight.Controls.CajaTexto txtCuentacontablePerdidaCambiaria;

        internal VelleLio.Silverlight.Controls.Boton btnImprimirRep;

        internal System.Windows.Controls.Image imgImprimir;

        internal VelleLio.Silverlight.Controls.Boton btnExportarXls;

        internal System.Windows.Controls.Image imgExportar;

        internal VelleLio.Silverlight.Controls.Boton btnGenerarActualizarPoliza;

        internal System.Windows.Controls.Image imgGenerarPoliza;

        internal VelleLio.Silverlight.Controls.Boton btnGuardar;

        internal System.Windows.Controls.Image imgGuardar;

        internal VelleLio.Silverlight.Controls.Boton btnCancelar;

        internal System.Windows.Controls.Image imgCancelar;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/CuentasPorCobrar/DispersiondePagos/PopupDispersionde" +
                        "PagosPorDestino.xaml", System.UriKind.Relative));
            this.busy_DispersionPagosPorDestino = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_DispersionPagosPorDestino")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.txtTipoComprobante = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtTipoComprobante")));
            this.txtSerieComrpobante = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtSerieComrpobante")));
            this.txtFolioComrpobante = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFolioComrpobante")));
            this.txtFechaEmision = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFechaEmision")));
            this.txtGeneradoActualizar = ((VelleLio.Silverlight.Controls.NotificacionNuevo)(this.FindName("txtGeneradoActualizar")));
            this.txtPolizaGenerada = ((VelleLio.Silverlight.Controls.NotificacionNuevo)(this.FindName("txtPolizaGenerada")));
            this.gridDetalle = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridDetalle")));
            this.txtTotalImporteOriginal = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtTotalImporteOriginal")));
            this.txtTotalImporteVenta = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtTotalImporteVenta")));
            this.txtTotalCargoVenta1 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtTotalCargoVenta1")));
            this.txtTotalCargoVenta2 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtTotalCargoVenta2")));
            this.txtTotalCargoVenta3 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtTotalCargoVenta3")));
            this.txtTotalImportePagado = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtTotalImportePagado")));
            this.txtTotalDiferencia = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtTotalDiferencia")));
            this.fieldset2 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset2")));
            this.txtCuentacontableVentas = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuentacontableVentas")));
            this.txtCuentacontableDescuentos = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuentacontableDescuentos")));
            this.txtCuentacontableGastosVenta1 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuentacontableGastosVenta1")));
            this.txtCuentacontableGastosVenta2 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuentacontableGastosVenta2")));
            this.txtCuentacontableGastosVenta3 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuentacontableGastosVenta3")));
            this.txtCuentacontableTesoreria = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuentacontableTesoreria")));
            this.txtCuentacontableDeOrdenParaVentas = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuentacontableDeOrdenParaVentas")));
            this.txtCuentacontableContraCuentaVentas = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuentacontableContraCuentaVentas")));
            this.fieldset3 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset3")));
            this.txtMoneda = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtMoneda")));
            this.txtTipodeCambio = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtTipodeCambio")));
            this.txtTipodeCambioDocumento = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtTipodeCambioDocumento")));
            this.txtCuentacontableDeGananciaCambiaria = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuentacontableDeGananciaCambiaria")));
            this.txtCuentacontablePerdidaCambiaria = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCuentacontablePerdidaCambiaria")));
            this.btnImprimirRep = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnImprimirRep")));
            this.imgImprimir = ((System.Windows.Controls.Image)(this.FindName("imgImprimir")));
            this.btnExportarXls = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnExportarXls")));
            this.imgExportar = ((System.Windows.Controls.Image)(this.FindName("imgExportar")));
            this.btnGenerarActualizarPoliza = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnGenerarActualizarPoliza")));
            this.imgGenerarPoliza = ((System.Windows.Controls.Image)(this.FindName("imgGenerarPoliza")));
            this.btnGuardar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnGuardar")));
            this.imgGuardar = ((System.Windows.Controls.Image)(this.FindName("imgGuardar")));
            this.btnCancelar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnCancelar")));
            this.imgCancelar = ((System.Windows.Controls.Image)(this.FindName("imgCancelar")));
        }
    }
}

#pragma warning restore 1591
