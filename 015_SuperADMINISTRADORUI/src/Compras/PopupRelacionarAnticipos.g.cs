#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Compras {
    using VelleLio.Silverlight.Controls;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    public partial class PopupRelacionarAnticipos : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.BusyIndicator busy;
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtAplicar;
        
        internal VelleLio.Silverlight.Controls.Boton btnAceptar;
        
        internal VelleLio.Silverlight.Controls.Boton btnCancelar;
        
        internal VelleLio.Silverlight.Controls.ctrlGrid gridAnticipos;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblAnticipo;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblPagar;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblProveedor;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Compras/PopupRelacionarAnticipos.xaml", System.UriKind.Relative));
            this.busy = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.txtAplicar = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtAplicar")));
            this.btnAceptar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAceptar")));
            this.btnCancelar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnCancelar")));
            this.gridAnticipos = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridAnticipos")));
            this.lblAnticipo = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblAnticipo")));
            this.lblPagar = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblPagar")));
            this.lblProveedor = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblProveedor")));
        }
    }
}

#pragma warning restore 1591
