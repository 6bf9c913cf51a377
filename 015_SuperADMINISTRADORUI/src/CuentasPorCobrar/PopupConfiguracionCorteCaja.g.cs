#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar {
    
    
    /// <summary>
    /// PopupConfiguracionCorteCaja
    /// </summary>
    public partial class PopupConfiguracionCorteCaja : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.BusyIndicator busy_config_corte_caja;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal VelleLio.Silverlight.Controls.ComboText cboEmpresas;
        
        internal VelleLio.Silverlight.Controls.ComboText cboSucursales;
        
        internal VelleLio.Silverlight.Controls.ComboText cboMetodo;
        
        internal VelleLio.Silverlight.Controls.ComboText cboChequera;
        
        internal VelleLio.Silverlight.Controls.Boton btnAceptar;
        
        internal VelleLio.Silverlight.Controls.Boton btnCancelar;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/CuentasPorCobrar/PopupConfiguracionCorteCaja.xaml", System.UriKind.Relative));
            this.busy_config_corte_caja = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_config_corte_caja")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.cboEmpresas = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEmpresas")));
            this.cboSucursales = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboSucursales")));
            this.cboMetodo = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboMetodo")));
            this.cboChequera = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboChequera")));
            this.btnAceptar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAceptar")));
            this.btnCancelar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnCancelar")));
        }
    }
}

#pragma warning restore 1591
