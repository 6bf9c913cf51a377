#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Contabilidad {
    using System;
    using VelleLio.Silverlight.Controls;
    using SuperADMINISTRADOR.UI.Core;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    
    
    public partial class PopupEstadoCuentaContable : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Media.LinearGradientBrush lgbBase;
        
        internal System.Windows.Media.LinearGradientBrush lgbBase_over;
        
        internal System.Windows.Controls.BusyIndicator busy_popup_asientos_contables;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldEstadoCuenta;
        
        internal VelleLio.Silverlight.Controls.ctrlGrid grdAcumulados;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblTotalSaldoAnterior;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblTotalCargosAcumulados;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblTotalAbonosAcumulados;
        
        internal VelleLio.Silverlight.Controls.CajaTexto lblTotalSAldoActual;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Contabilidad/CapturaPoliza/PopupEstadoCuentaCon" +
                        "table.xaml", System.UriKind.Relative));
            this.lgbBase = ((System.Windows.Media.LinearGradientBrush)(this.FindName("lgbBase")));
            this.lgbBase_over = ((System.Windows.Media.LinearGradientBrush)(this.FindName("lgbBase_over")));
            this.busy_popup_asientos_contables = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_popup_asientos_contables")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.fieldEstadoCuenta = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldEstadoCuenta")));
            this.grdAcumulados = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("grdAcumulados")));
            this.lblTotalSaldoAnterior = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblTotalSaldoAnterior")));
            this.lblTotalCargosAcumulados = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblTotalCargosAcumulados")));
            this.lblTotalAbonosAcumulados = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblTotalAbonosAcumulados")));
            this.lblTotalSAldoActual = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("lblTotalSAldoActual")));
        }
    }
}

#pragma warning restore 1591
