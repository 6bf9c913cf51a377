#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Compras {
    
    
    public partial class PopupAgenciaAduanal : VelleLio.Silverlight.Controls.Popup {
        
        internal VelleLio.Silverlight.Controls.Popup popPrincipal;
        
        internal System.Windows.Controls.BusyIndicator busy_articulo_Condicion_pago;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldset1;
        
        internal VelleLio.Silverlight.Controls.BarraBotones bbCondicionPago;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtNombre;

        internal SuperADMINISTRADOR.UI.Catalagos.ctrlDireccionDatos txtDomicilio;
        
        internal VelleLio.Silverlight.Controls.ctrlInformacionGenericaDatos txtInformacionGenerica;
        
        internal VelleLio.Silverlight.Controls.AdministradorPersistencia AdmPers;
        
        internal VelleLio.Silverlight.Controls.ctrlMensajeFoco ctrlMensajeFoco1;
        
        internal VelleLio.Silverlight.Controls.ComboText cboCondicion;
        
        internal VelleLio.Silverlight.Controls.CajaTexto cajaTexto1;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtContacto1;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtContacto2;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtContacto3;
        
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
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Compras/PopupAgenciaAduanal.xaml", System.UriKind.Relative));
            this.popPrincipal = ((VelleLio.Silverlight.Controls.Popup)(this.FindName("popPrincipal")));
            this.busy_articulo_Condicion_pago = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_articulo_Condicion_pago")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.fieldset1 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset1")));
            this.bbCondicionPago = ((VelleLio.Silverlight.Controls.BarraBotones)(this.FindName("bbCondicionPago")));
            this.txtNombre = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNombre")));
            this.txtDomicilio = ((SuperADMINISTRADOR.UI.Catalagos.ctrlDireccionDatos)(this.FindName("txtDomicilio")));
            this.txtInformacionGenerica = ((VelleLio.Silverlight.Controls.ctrlInformacionGenericaDatos)(this.FindName("txtInformacionGenerica")));
            this.AdmPers = ((VelleLio.Silverlight.Controls.AdministradorPersistencia)(this.FindName("AdmPers")));
            this.ctrlMensajeFoco1 = ((VelleLio.Silverlight.Controls.ctrlMensajeFoco)(this.FindName("ctrlMensajeFoco1")));
            this.cboCondicion = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboCondicion")));
            this.cajaTexto1 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("cajaTexto1")));
            this.txtContacto1 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtContacto1")));
            this.txtContacto2 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtContacto2")));
            this.txtContacto3 = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtContacto3")));
        }
    }
}

#pragma warning restore 1591
