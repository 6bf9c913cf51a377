#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza {
    using System;
    using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
    using VelleLio.Silverlight.Controls;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    
    
    public partial class CapturadePolizasUtilerias : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.BusyIndicator busy_importar_archivos;
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal VelleLio.Silverlight.Controls.Fieldset fsVisualizador;
        
        internal System.Windows.Controls.StackPanel btnImportarPolizas;
        
        internal System.Windows.Controls.StackPanel btnImportarCapturaSAT;
        
        internal System.Windows.Controls.StackPanel btnImportarDatosDIOT;
        
        internal System.Windows.Controls.StackPanel spVizualizador;
        
        internal SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid gridPolizas;
        
        internal SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid gridPolizaCapturaSAT;
        
        internal System.Windows.Controls.StackPanel btnImportar;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Contabilidad/CapturaPoliza/CapturadePolizasUt" +
                        "ilerias.xaml", System.UriKind.Relative));
            this.busy_importar_archivos = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_importar_archivos")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.fsVisualizador = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fsVisualizador")));
            this.btnImportarPolizas = ((System.Windows.Controls.StackPanel)(this.FindName("btnImportarPolizas")));
            this.btnImportarCapturaSAT = ((System.Windows.Controls.StackPanel)(this.FindName("btnImportarCapturaSAT")));
            this.btnImportarDatosDIOT = ((System.Windows.Controls.StackPanel)(this.FindName("btnImportarDatosDIOT")));
            this.spVizualizador = ((System.Windows.Controls.StackPanel)(this.FindName("spVizualizador")));
            this.gridPolizas = ((SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid)(this.FindName("gridPolizas")));
            this.gridPolizaCapturaSAT = ((SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid)(this.FindName("gridPolizaCapturaSAT")));
            this.btnImportar = ((System.Windows.Controls.StackPanel)(this.FindName("btnImportar")));
        }
    }
}

#pragma warning restore 1591
