#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Ventas {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    public partial class PopupComprobanteCreditoCliente : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.BusyIndicator busy_resumen;
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtLimite;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtUtilizado;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtdisponible;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblEstadoCredito;
        
        internal VelleLio.Silverlight.Controls.Boton btnAceptar;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtVencer;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtVencido;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblTipoCredito;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/PopupComprobanteCreditoCliente.xaml", System.UriKind.Relative));
            this.busy_resumen = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_resumen")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.txtLimite = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtLimite")));
            this.txtUtilizado = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtUtilizado")));
            this.txtdisponible = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtdisponible")));
            this.lblEstadoCredito = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblEstadoCredito")));
            this.btnAceptar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAceptar")));
            this.txtVencer = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtVencer")));
            this.txtVencido = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtVencido")));
            this.lblTipoCredito = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblTipoCredito")));
        }
    }
}

#pragma warning restore 1591
