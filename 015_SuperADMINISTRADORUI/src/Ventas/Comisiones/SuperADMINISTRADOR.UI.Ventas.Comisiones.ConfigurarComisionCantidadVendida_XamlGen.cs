/*
 * Loads the page's XAML markup and binds each named element to a field of the same name. The other
 * half of the partial class can use these fields only after InitializeComponent has run.
 */
#pragma warning disable 1591
namespace SuperADMINISTRADOR.UI.Ventas.Comisiones {
    
    
    public partial class ConfigurarComisionCantidadVendida : VelleLio.Silverlight.Controls.PaginaBase {
        
        /// <summary>
        /// The busy indicator handed to ctrlAP during initialization.
        /// </summary>
        internal System.Windows.Controls.BusyIndicator busy_comisiones;
        
        /// <summary>
        /// The container whose DataContext holds the commission being edited.
        /// </summary>
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal VelleLio.Silverlight.Controls.AdministradorPersistencia ctrlAP;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblEmpresa;
        
        internal VelleLio.Silverlight.Controls.ComboText cboEmpresas;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblSucursal;
        
        internal VelleLio.Silverlight.Controls.ComboText cboSucursales;
        
        internal VelleLio.Silverlight.Controls.ctrlGrid gridComisiones;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldset2;
        
        internal VelleLio.Silverlight.Controls.ctrlInformacionGenericaDatos txtInformacionGenerica;
        
        /// <summary>
        /// Makes InitializeComponent load the markup and look up the fields only once, even if
        /// called again.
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/Comisiones/ConfigurarComisionCantidadVend" +
                        "ida.xaml", System.UriKind.Relative));
            this.busy_comisiones = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_comisiones")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.ctrlAP = ((VelleLio.Silverlight.Controls.AdministradorPersistencia)(this.FindName("ctrlAP")));
            this.lblEmpresa = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblEmpresa")));
            this.cboEmpresas = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEmpresas")));
            this.lblSucursal = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblSucursal")));
            this.cboSucursales = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboSucursales")));
            this.gridComisiones = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridComisiones")));
            this.fieldset2 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset2")));
            this.txtInformacionGenerica = ((VelleLio.Silverlight.Controls.ctrlInformacionGenericaDatos)(this.FindName("txtInformacionGenerica")));
        }
    }
}

#pragma warning restore 1591
