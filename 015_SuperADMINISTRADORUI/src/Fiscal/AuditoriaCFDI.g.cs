#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Fiscal {
    using System;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    
    
    public partial class AuditoriaCFDI : VelleLio.Silverlight.Controls.PaginaBase {
        
        internal System.Windows.Media.LinearGradientBrush lgbBase;
        
        internal System.Windows.Media.LinearGradientBrush lgbBase_over;
        
        internal System.Windows.Controls.BusyIndicator busyIndicator;
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFolio;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtSerie;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtUUID;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtRFCReceptor;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtRazonSocialReceptor;
        
        internal VelleLio.Silverlight.Controls.ctrlFecha ctrlFechaInicio;
        
        internal VelleLio.Silverlight.Controls.ctrlFecha ctrlFechaFin;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkCancelada;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblSincronizar;
        
        internal VelleLio.Silverlight.Controls.Boton btnBuscar;
        
        internal System.Windows.Controls.StackPanel btnBuscarSP;
        
        internal VelleLio.Silverlight.Controls.ctrlGrid gridCFDI;
        
        internal VelleLio.Silverlight.Controls.ctrlGridPaginador paginador;
        
        internal System.Windows.Controls.TextBlock txtTotalRegistros;
        
        internal VelleLio.Silverlight.Controls.Boton btnExportar;
        
        internal System.Windows.Controls.Image imgExportar;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Fiscal/AuditoriaCFDI.xaml", System.UriKind.Relative));
            this.lgbBase = ((System.Windows.Media.LinearGradientBrush)(this.FindName("lgbBase")));
            this.lgbBase_over = ((System.Windows.Media.LinearGradientBrush)(this.FindName("lgbBase_over")));
            this.busyIndicator = ((System.Windows.Controls.BusyIndicator)(this.FindName("busyIndicator")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.txtFolio = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFolio")));
            this.txtSerie = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtSerie")));
            this.txtUUID = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtUUID")));
            this.txtRFCReceptor = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtRFCReceptor")));
            this.txtRazonSocialReceptor = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtRazonSocialReceptor")));
            this.ctrlFechaInicio = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("ctrlFechaInicio")));
            this.ctrlFechaFin = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("ctrlFechaFin")));
            this.chkCancelada = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkCancelada")));
            this.lblSincronizar = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblSincronizar")));
            this.btnBuscar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnBuscar")));
            this.btnBuscarSP = ((System.Windows.Controls.StackPanel)(this.FindName("btnBuscarSP")));
            this.gridCFDI = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridCFDI")));
            this.paginador = ((VelleLio.Silverlight.Controls.ctrlGridPaginador)(this.FindName("paginador")));
            this.txtTotalRegistros = ((System.Windows.Controls.TextBlock)(this.FindName("txtTotalRegistros")));
            this.btnExportar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnExportar")));
            this.imgExportar = ((System.Windows.Controls.Image)(this.FindName("imgExportar")));
        }
    }
}

#pragma warning restore 1591
