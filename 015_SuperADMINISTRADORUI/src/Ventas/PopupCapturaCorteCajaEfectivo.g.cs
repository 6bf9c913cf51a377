#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Ventas {
    using VelleLio.Silverlight.Controls;
    using System;
    using System.Diagnostics;
    using System.Net.NetworkInformation;
    using System.Resources;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Automation.Provider;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Interop;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Resources;
    using System.Windows.Threading;
    
    
    public partial class PopupCapturaCorteCajaEfectivo : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal VelleLio.Silverlight.Controls.Boton btnAceptar;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblTotalImporte;
        
        internal VelleLio.Silverlight.Controls.Boton btnCancelar;
        
        internal VelleLio.Silverlight.Controls.ctrlGrid gridDetalle;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/PopupCapturaCorteCajaEfectivo.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.btnAceptar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAceptar")));
            this.lblTotalImporte = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblTotalImporte")));
            this.btnCancelar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnCancelar")));
            this.gridDetalle = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridDetalle")));
        }
    }
}

#pragma warning restore 1591
