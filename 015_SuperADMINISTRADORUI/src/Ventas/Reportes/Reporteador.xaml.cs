/*
 * Declares the named elements of the page's markup and binds them in InitializeComponent, which
 * loads the XAML and looks up each element by name. The other partial half builds its report form
 * into these panels, rows and fieldsets.
 */
namespace SuperADMINISTRADOR.UI.Ventas.Reportes {
    
    
    /// <summary>
    /// Interaction logic for Reporteador.xaml
    /// </summary>
    public partial class Reporteador : VelleLio.Silverlight.Controls.PaginaBase {
        
        internal System.Windows.Controls.BusyIndicator busy_reporte_utileria;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal System.Windows.Controls.RowDefinition rowOpcionesReporte;
        
        internal System.Windows.Controls.RowDefinition rowFiltrosReporte;
        
        internal VelleLio.Silverlight.Controls.Fieldset fsOpcionesReporte;
        
        internal VelleLio.Silverlight.Controls.Fieldset fsFiltroDatos;
        
        internal VelleLio.Silverlight.Controls.ComboText cboReportes;
        
        internal VelleLio.Silverlight.Controls.Etiqueta LabelEditarFormato;
        
        internal System.Windows.Controls.StackPanel spOpcionesReporte;
        
        internal System.Windows.Controls.StackPanel spFiltroDatos;

        /// <summary>
        /// Once set, later InitializeComponent calls return early, so the markup is loaded and the
        /// fields are assigned only once.
        /// </summary>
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/Reportes/Reporteador.xaml", System.UriKind.Relative));
            this.busy_reporte_utileria = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_reporte_utileria")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.rowOpcionesReporte = ((System.Windows.Controls.RowDefinition)(this.FindName("rowOpcionesReporte")));
            this.rowFiltrosReporte = ((System.Windows.Controls.RowDefinition)(this.FindName("rowFiltrosReporte")));
            this.fsOpcionesReporte = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fsOpcionesReporte")));
            this.fsFiltroDatos = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fsFiltroDatos")));
            this.cboReportes = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboReportes")));
            this.LabelEditarFormato = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("LabelEditarFormato")));
            this.spOpcionesReporte = ((System.Windows.Controls.StackPanel)(this.FindName("spOpcionesReporte")));
            this.spFiltroDatos = ((System.Windows.Controls.StackPanel)(this.FindName("spFiltroDatos")));
        }
    }
}
