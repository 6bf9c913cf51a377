#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    public partial class FacturasPorEntregar : VelleLio.Silverlight.Controls.PaginaBase {
        
        internal System.Windows.Controls.BusyIndicator busy_kilometraje;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldset1;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtNombreReporte;
        
        internal VelleLio.Silverlight.Controls.ctrlFecha cfFechaDesde;
        
        internal VelleLio.Silverlight.Controls.ctrlFecha cfFechaHasta;
        
        internal VelleLio.Silverlight.Controls.ComboText cboContenido;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldset2;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroEmpresa;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroSucursal;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroSerie;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroCliente;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroMoneda;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroUsuarioElabora;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroCuenta;

        internal VelleLio.Silverlight.Controls.ComboText cboEntrega;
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/ControlSalidaCaseta/FacturasPorEntregar" +
                    ".xaml", System.UriKind.Relative));
            this.busy_kilometraje = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_kilometraje")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.fieldset1 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset1")));
            this.txtNombreReporte = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNombreReporte")));
            this.cfFechaDesde = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("cfFechaDesde")));
            this.cfFechaHasta = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("cfFechaHasta")));
            this.cboContenido = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboContenido")));
            this.fieldset2 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset2")));
            this.txtFiltroEmpresa = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroEmpresa")));
            this.txtFiltroSucursal = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroSucursal")));
            this.txtFiltroSerie = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroSerie")));
            this.txtFiltroCliente = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroCliente")));
            this.txtFiltroMoneda = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroMoneda")));
            this.txtFiltroUsuarioElabora = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroUsuarioElabora")));
            this.txtFiltroCuenta = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroCuenta")));
            this.cboEntrega = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEntrega")));
        }
    }
}

#pragma warning restore 1591
