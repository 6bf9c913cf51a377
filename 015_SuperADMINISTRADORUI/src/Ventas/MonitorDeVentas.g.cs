#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Ventas {
    
    
    /// <summary>
    /// MonitorDeVentas
    /// </summary>
    public partial class MonitorDeVentas : VelleLio.Silverlight.Controls.PaginaBase {
        
        
        #line 9 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal System.Windows.Controls.Grid grdMonitorVentas;
        
        #line default
        #line hidden
        
        
        #line 24 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal System.Windows.Controls.Border bdrTituloMonitor;
        
        #line default
        #line hidden
        
        
        #line 36 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal System.Windows.Shapes.Rectangle bdrExcel;
        
        #line default
        #line hidden
        
        
        #line 53 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal VelleLio.Silverlight.Controls.ComboText cboEmpresaMonitor;
        
        #line default
        #line hidden
        
        
        #line 68 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal VelleLio.Silverlight.Controls.ctrlFecha ctrlFechaGraficaDesde;
        
        #line default
        #line hidden
        
        
        #line 79 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal VelleLio.Silverlight.Controls.ctrlFecha ctrlFechaGraficaHasta;
        
        #line default
        #line hidden
        
        
        #line 94 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal VelleLio.Silverlight.Controls.ComboText cboDimensiones;
        
        #line default
        #line hidden
        
        
        #line 97 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal Visifire.Charts.Chart graficaTopVendidos;
        
        #line default
        #line hidden
        
        
        #line 105 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal Visifire.Charts.Chart graficaSucursales;
        
        #line default
        #line hidden
        
        
        #line 113 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal Visifire.Charts.Chart graficaVendedores;
        
        #line default
        #line hidden
        
        
        #line 121 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal Visifire.Charts.Chart graficaCategoria;
        
        #line default
        #line hidden
        
        
        #line 127 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal VelleLio.Silverlight.Controls.ComboText cboTipoGrafica4;
        
        #line default
        #line hidden
        
        
        #line 156 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal VelleLio.Silverlight.Controls.ComboText cboTipoGrafica1;
        
        #line default
        #line hidden
        
        
        #line 185 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal VelleLio.Silverlight.Controls.ComboText cboTipoGrafica2;
        
        #line default
        #line hidden
        
        
        #line 214 "..\..\..\Ventas\MonitorDeVentas.xaml"
        internal VelleLio.Silverlight.Controls.ComboText cboTipoGrafica3;
        
        #line default
        #line hidden
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/MonitorDeVentas.xaml", System.UriKind.Relative));
            this.grdMonitorVentas = ((System.Windows.Controls.Grid)(this.FindName("grdMonitorVentas")));
            this.bdrTituloMonitor = ((System.Windows.Controls.Border)(this.FindName("bdrTituloMonitor")));
            this.bdrExcel = ((System.Windows.Shapes.Rectangle)(this.FindName("bdrExcel")));
            this.cboEmpresaMonitor = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEmpresaMonitor")));
            this.ctrlFechaGraficaDesde = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("ctrlFechaGraficaDesde")));
            this.ctrlFechaGraficaHasta = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("ctrlFechaGraficaHasta")));
            this.cboDimensiones = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboDimensiones")));
            this.graficaTopVendidos = ((Visifire.Charts.Chart)(this.FindName("graficaTopVendidos")));
            this.graficaSucursales = ((Visifire.Charts.Chart)(this.FindName("graficaSucursales")));
            this.graficaVendedores = ((Visifire.Charts.Chart)(this.FindName("graficaVendedores")));
            this.graficaCategoria = ((Visifire.Charts.Chart)(this.FindName("graficaCategoria")));
            this.cboTipoGrafica4 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboTipoGrafica4")));
            this.cboTipoGrafica1 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboTipoGrafica1")));
            this.cboTipoGrafica2 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboTipoGrafica2")));
            this.cboTipoGrafica3 = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboTipoGrafica3")));
        }
    }
}

#pragma warning restore 1591
