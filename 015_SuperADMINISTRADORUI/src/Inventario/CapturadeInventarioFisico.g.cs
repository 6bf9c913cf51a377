#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Inventario {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    public partial class CapturadeInventarioFisico : VelleLio.Silverlight.Controls.PaginaBase {
        
        internal System.Windows.Controls.BusyIndicator busy_CapturadeInventarioFisico;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldset3;
        
        internal VelleLio.Silverlight.Controls.AdministradorPersistencia ctrlAP;
        
        internal VelleLio.Silverlight.Controls.ctrlGrid gridDetalleMID;
        
        internal SuperADMINISTRADOR.UI.Catalagos.ctrlConversiones panelConversiones;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta4;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtNumRegistros;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblImportarDesdeArchivo;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtExistenciaSistema;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtConteoFisico;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtPendientePorSurtir;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtDiferencia;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblObservaciones;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtObservaciones;
        
        internal VelleLio.Silverlight.Controls.Boton btnAplicarAjustes;
        
        internal System.Windows.Controls.StackPanel btnAplicarAjustesSP;
        
        internal VelleLio.Silverlight.Controls.Boton btnLimpiarDetalleParaImportar;
        
        internal System.Windows.Controls.StackPanel btnLimpiarDetalleSP;
        
        internal VelleLio.Silverlight.Controls.Boton btnRecalculardiferencias;
        
        internal System.Windows.Controls.StackPanel btnRecalculardiferenciasSP;
        
        internal VelleLio.Silverlight.Controls.ctrlFileUpload ctrlFile;
        
        internal VelleLio.Silverlight.Controls.Boton btnImportarCapturaDesdeArchivo;
        
        internal System.Windows.Controls.StackPanel btnImportarCapturaDesdeArchivoSP;
        
        internal VelleLio.Silverlight.Controls.Boton btnImportarCapturaConLotesDesdeArchivo;
        
        internal System.Windows.Controls.StackPanel btnImportarCapturaConLotesDesdeArchivoSP;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblLayout;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkSugerirConceptosPredefinidos;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkEsParaAplicacionGlobal;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkEsParaVehiculo;
        
        internal VelleLio.Silverlight.Controls.ComboText cboConceptoESEntradas;
        
        internal VelleLio.Silverlight.Controls.ComboText cboConceptoESSalidas;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtCapturoMovimiento;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldset2;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtNumero;
        
        internal VelleLio.Silverlight.Controls.ComboText cboEmpresa;
        
        internal VelleLio.Silverlight.Controls.ComboText cboSucursal;
        
        internal VelleLio.Silverlight.Controls.ComboText cboCuentaInventario;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblEmpresa;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta5;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta6;
        
        internal VelleLio.Silverlight.Controls.ctrlFecha dfFecha;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta7;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta8;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta9;
        
        internal VelleLio.Silverlight.Controls.ctrlFecha dfFechaAplicado;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtHoraAplicado;
        
        internal VelleLio.Silverlight.Controls.ctrlFecha dfFechaCancelado;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblAplicado;
        
        internal VelleLio.Silverlight.Controls.NotificacionNuevo txtAplicada;
        
        internal VelleLio.Silverlight.Controls.NotificacionNuevo txtCancelado;
        
        internal VelleLio.Silverlight.Controls.NotificacionNuevo txtNoEditableAutomatico;
        
        internal VelleLio.Silverlight.Controls.Boton btnAnularAplicacion;
        
        internal System.Windows.Controls.StackPanel btnAnularAplicarAjustesSP;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Inventario/CapturadeInventarioFisico.xaml", System.UriKind.Relative));
            this.busy_CapturadeInventarioFisico = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_CapturadeInventarioFisico")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.fieldset3 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset3")));
            this.ctrlAP = ((VelleLio.Silverlight.Controls.AdministradorPersistencia)(this.FindName("ctrlAP")));
            this.gridDetalleMID = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridDetalleMID")));
            this.panelConversiones = ((SuperADMINISTRADOR.UI.Catalagos.ctrlConversiones)(this.FindName("panelConversiones")));
            this.etiqueta4 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta4")));
            this.txtNumRegistros = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNumRegistros")));
            this.lblImportarDesdeArchivo = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblImportarDesdeArchivo")));
            this.txtExistenciaSistema = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtExistenciaSistema")));
            this.txtConteoFisico = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtConteoFisico")));
            this.txtPendientePorSurtir = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtPendientePorSurtir")));
            this.txtDiferencia = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtDiferencia")));
            this.lblObservaciones = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblObservaciones")));
            this.txtObservaciones = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtObservaciones")));
            this.btnAplicarAjustes = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAplicarAjustes")));
            this.btnAplicarAjustesSP = ((System.Windows.Controls.StackPanel)(this.FindName("btnAplicarAjustesSP")));
            this.btnLimpiarDetalleParaImportar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnLimpiarDetalleParaImportar")));
            this.btnLimpiarDetalleSP = ((System.Windows.Controls.StackPanel)(this.FindName("btnLimpiarDetalleSP")));
            this.btnRecalculardiferencias = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnRecalculardiferencias")));
            this.btnRecalculardiferenciasSP = ((System.Windows.Controls.StackPanel)(this.FindName("btnRecalculardiferenciasSP")));
            this.ctrlFile = ((VelleLio.Silverlight.Controls.ctrlFileUpload)(this.FindName("ctrlFile")));
            this.btnImportarCapturaDesdeArchivo = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnImportarCapturaDesdeArchivo")));
            this.btnImportarCapturaDesdeArchivoSP = ((System.Windows.Controls.StackPanel)(this.FindName("btnImportarCapturaDesdeArchivoSP")));
            this.btnImportarCapturaConLotesDesdeArchivo = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnImportarCapturaConLotesDesdeArchivo")));
            this.btnImportarCapturaConLotesDesdeArchivoSP = ((System.Windows.Controls.StackPanel)(this.FindName("btnImportarCapturaConLotesDesdeArchivoSP")));
            this.lblLayout = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblLayout")));
            this.chkSugerirConceptosPredefinidos = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkSugerirConceptosPredefinidos")));
            this.chkEsParaAplicacionGlobal = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkEsParaAplicacionGlobal")));
            this.chkEsParaVehiculo = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkEsParaVehiculo")));
            this.cboConceptoESEntradas = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboConceptoESEntradas")));
            this.cboConceptoESSalidas = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboConceptoESSalidas")));
            this.txtCapturoMovimiento = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtCapturoMovimiento")));
            this.fieldset2 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset2")));
            this.txtNumero = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNumero")));
            this.cboEmpresa = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEmpresa")));
            this.cboSucursal = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboSucursal")));
            this.cboCuentaInventario = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboCuentaInventario")));
            this.lblEmpresa = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblEmpresa")));
            this.etiqueta5 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta5")));
            this.etiqueta6 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta6")));
            this.dfFecha = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("dfFecha")));
            this.etiqueta7 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta7")));
            this.etiqueta8 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta8")));
            this.etiqueta9 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta9")));
            this.dfFechaAplicado = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("dfFechaAplicado")));
            this.txtHoraAplicado = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtHoraAplicado")));
            this.dfFechaCancelado = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("dfFechaCancelado")));
            this.lblAplicado = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblAplicado")));
            this.txtAplicada = ((VelleLio.Silverlight.Controls.NotificacionNuevo)(this.FindName("txtAplicada")));
            this.txtCancelado = ((VelleLio.Silverlight.Controls.NotificacionNuevo)(this.FindName("txtCancelado")));
            this.txtNoEditableAutomatico = ((VelleLio.Silverlight.Controls.NotificacionNuevo)(this.FindName("txtNoEditableAutomatico")));
            this.btnAnularAplicacion = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAnularAplicacion")));
            this.btnAnularAplicarAjustesSP = ((System.Windows.Controls.StackPanel)(this.FindName("btnAnularAplicarAjustesSP")));
        }
    }
}

#pragma warning restore 1591
