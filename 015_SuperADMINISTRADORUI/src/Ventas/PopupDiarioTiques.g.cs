#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Ventas {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    public partial class PopupDiarioTiques : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.BusyIndicator busy_diario_tiques;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldset1;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldset2;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtNombreReporte;
        
        internal VelleLio.Silverlight.Controls.ctrlFecha cfFechaDesde;
        
        internal VelleLio.Silverlight.Controls.ctrlFecha cfFechaHasta;
        
        internal VelleLio.Silverlight.Controls.ComboText cboContenido;
        
        internal VelleLio.Silverlight.Controls.ComboText cboOrdenadoPrimeroPor;
        
        internal VelleLio.Silverlight.Controls.ComboText cboOrdenadoDespuesPor;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkEmpresa;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkSucursal;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroEmpresa;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroSucursal;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroSerie;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroFolio;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroSerieTique;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroFolioTique;
        
        internal VelleLio.Silverlight.Controls.ComboText cboEstadoFacturacion;
        
        internal VelleLio.Silverlight.Controls.ComboText cboEstadoVigencia;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroVendedor;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroTrabajador;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroUsuarioElabora;
        
        internal VelleLio.Silverlight.Controls.BarraBotones bbDiarioTiques;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/PopupDiarioTiques.xaml", System.UriKind.Relative));
            this.busy_diario_tiques = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_diario_tiques")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.fieldset1 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset1")));
            this.fieldset2 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset2")));
            this.txtNombreReporte = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNombreReporte")));
            this.cfFechaDesde = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("cfFechaDesde")));
            this.cfFechaHasta = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("cfFechaHasta")));
            this.cboContenido = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboContenido")));
            this.cboOrdenadoPrimeroPor = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboOrdenadoPrimeroPor")));
            this.cboOrdenadoDespuesPor = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboOrdenadoDespuesPor")));
            this.chkEmpresa = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkEmpresa")));
            this.chkSucursal = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkSucursal")));
            this.txtFiltroEmpresa = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroEmpresa")));
            this.txtFiltroSucursal = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroSucursal")));
            this.txtFiltroSerie = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroSerie")));
            this.txtFiltroFolio = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroFolio")));
            this.txtFiltroSerieTique = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroSerieTique")));
            this.txtFiltroFolioTique = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroFolioTique")));
            this.cboEstadoFacturacion = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEstadoFacturacion")));
            this.cboEstadoVigencia = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEstadoVigencia")));
            this.txtFiltroVendedor = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroVendedor")));
            this.txtFiltroTrabajador = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroTrabajador")));
            this.txtFiltroUsuarioElabora = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroUsuarioElabora")));
            this.bbDiarioTiques = ((VelleLio.Silverlight.Controls.BarraBotones)(this.FindName("bbDiarioTiques")));
        }
    }
}

#pragma warning restore 1591
