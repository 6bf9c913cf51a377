#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Ventas {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    public partial class CorteCajaFacturasCredito : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.BusyIndicator busy_cheques;
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal VelleLio.Silverlight.Controls.ctrlGrid gridDetalle;
        
        internal VelleLio.Silverlight.Controls.Boton btnAceptar;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblTotalImporte;

        internal VelleLio.Silverlight.Controls.Boton btnImprimirCheques;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta1;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta2;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta3;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta4;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta5;
        
        internal VelleLio.Silverlight.Controls.Etiqueta txtSucursal;
        
        internal VelleLio.Silverlight.Controls.Etiqueta txtBanco;
        
        internal VelleLio.Silverlight.Controls.Etiqueta txtTransferencia;
        
        internal VelleLio.Silverlight.Controls.Etiqueta txtFechadia;
        
        internal VelleLio.Silverlight.Controls.Etiqueta txtCuentaBanco;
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/CorteCajaFacturasCredito.xaml", System.UriKind.Relative));
            this.busy_cheques = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_cheques")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.gridDetalle = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridDetalle")));
            this.btnAceptar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAceptar")));
            this.lblTotalImporte = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblTotalImporte")));
            this.btnImprimirCheques = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnImprimirCheques")));
            this.etiqueta1 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta1")));
            this.etiqueta2 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta2")));
            this.etiqueta3 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta3")));
            this.etiqueta4 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta4")));
            this.etiqueta5 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta5")));
            this.txtSucursal = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("txtSucursal")));
            this.txtBanco = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("txtBanco")));
            this.txtTransferencia = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("txtTransferencia")));
            this.txtFechadia = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("txtFechadia")));
            this.txtCuentaBanco = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("txtCuentaBanco")));
        }
    }
}

#pragma warning restore 1591
