/*
 * Shows a popup for creating, changing, looking up and printing one debtor or guarantor record,
 * chosen by the constructor argument (1 means Deudor, any other value Aval). The constructor loads
 * the XAML controls, then sets up the persistence manager AdmPers with the entity types, key
 * property and controls. AdmPers loads and saves the record: each search result becomes the form's
 * DataContext, and every save first stamps the person type. The address control reads and writes
 * the Direccion property of that DataContext through dynamic binding.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    public class PopupDeudorAval : VelleLio.Silverlight.Controls.Popup {
        
        /// <summary>
        /// Holds the constructor's tipo; it selects Deudor versus Aval types, labels and person
        /// type throughout the class.
        /// </summary>
        private int tipoPantalla;
        
        internal VelleLio.Silverlight.Controls.Popup popPrincipal;
        
        internal System.Windows.Controls.BusyIndicator busy_popup_deudor_aval;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal VelleLio.Silverlight.Controls.Fieldset fieldset1;
        
        internal VelleLio.Silverlight.Controls.BarraBotones bbDeudorAval;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtNombre;
        
        internal VelleLio.Silverlight.Controls.AdministradorPersistencia AdmPers;
        
        internal VelleLio.Silverlight.Controls.ctrlMensajeFoco ctrlMensajeFoco1;
        
        internal VelleLio.Silverlight.Controls.ComboText cboDeudorAval;
        
        internal SuperADMINISTRADOR.UI.Catalagos.ctrlDireccionDatos txtDomicilio;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtRFC;
        
        private bool _contentLoaded;

        /// <summary>
        /// Raised on close with the boxed tipoPantalla integer as sender, so a handler can tell
        /// which kind of popup closed.
        /// </summary>
        public event EventHandler CerrarPopUpDeudorAval;

        /// <summary>
        /// Crea una instancia de PopupDeudorAval
        /// </summary>
        /// <param name="tipo">1 Deudor, cualquier otro valor Aval</param>
        public PopupDeudorAval(int tipo, SuperADMINISTRADOR.UI.Home.Principal p = null) : 
                base((VelleLio.Silverlight.Controls.UserControlContainer)(System.Windows.Application.Current.RootVisual))
        {
            // Must run before IniciarAP, because AdmPers and the other control fields are only
            // assigned by FindName inside InitializeComponent.
            InitializeComponent();
            tipoPantalla = tipo;
            IniciarAP();
            cboDeudorAval.NombreEntidad = tipo == 1 ? "Deudor" : "Aval";
            Loaded += PopupCondicionPago_Loaded;
            Closed += PopupDeudorAval_Closed;
            bbDeudorAval.btnSalir_onClick += bbDeudorAval_btnSalir_onClick;
            RequestManager.FormComplete += RequestManager_FormComplete;
            txtDomicilio.Aceptar_Click += txtDomicilio_Aceptar_Click;
            txtDomicilio.AntesAbrirCaptura += txtDomicilio_AntesAbrirCaptura;
        }

        private void PopupCondicionPago_Loaded(object sender, RoutedEventArgs e)
        {
            fieldset1.Etiqueta = string.Format("Identificación de {0}", tipoPantalla == 1 ? "Deudor" : "Aval");
            popPrincipal.Titulo = string.Format("{0} (Altas, Bajas, Cambios, Consulta y/o Impresión)", tipoPantalla == 1 ? "Deudor" : "Aval");
            // Requests the entity by key "Clave"; focus moves to the key combo only inside the
            // completion callback, after the load finishes.
            AdmPers.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.IdBool, 0, "Clave", busy_popup_deudor_aval, (s, a) =>
            {
                cboDeudorAval.Foco(700);
            });
            bbDeudorAval.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.ImprimirE, true);
            bbDeudorAval.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Buscar, true);
        }

        private void IniciarAP()
        {
            AdmPers.Busy = busy_popup_deudor_aval;
            // Both the entity type and its list type switch together, so tipo 1 gives
            // Deudor/ListaDeudor and tipo 2 gives Aval/ListaAval.
            AdmPers.TipoEntidad = tipoPantalla == 1 ? typeof(SuperADMINISTRADOR.UI.Core.Deudor) : typeof(SuperADMINISTRADOR.UI.Core.Aval);
            AdmPers.TipoEntidadLista = tipoPantalla == 1 ? typeof(SuperADMINISTRADOR.UI.Core.ListaDeudor) : typeof(SuperADMINISTRADOR.UI.Core.ListaAval);
            AdmPers.PropiedadClave = "Clave";
            AdmPers.ControlClave = "cboDeudorAval";
            AdmPers.ControlFoco = "txtNombre";

            // Opens the generic search with the entity name ("Deudor" or "Aval") and an empty
            // second text.
            AdmPers.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica(
                    (VelleLio.Silverlight.Controls.AdministradorPersistencia)s,
                    tipoPantalla == 1 ? "Deudor" : "Aval",
                    "");
            };

            AdmPers.ResultadoBusqueda += AdmPers_ResultadoBusqueda;
            AdmPers.AntesGrabarEntidad += AdmPers_AntesGrabarEntidad;
        }

        /// <summary>
        /// Forwards tipoPantalla rather than this popup as the sender.
        /// </summary>
        private void PopupDeudorAval_Closed(object sender, EventArgs e) => CerrarPopUpDeudorAval(tipoPantalla, new EventArgs());

        private void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Creates an empty Direccion on first capture, so the address control never receives
            // null; dynamic lets this work for both Deudor and Aval.
            if (((dynamic)LayoutRoot_Fuente.DataContext).Direccion == null)
                ((dynamic)LayoutRoot_Fuente.DataContext).Direccion = new SuperADMINISTRADOR.UI.Core.Direccion();

            txtDomicilio.EntidadDireccion = ((dynamic)LayoutRoot_Fuente.DataContext).Direccion;
            txtDomicilio.Barra = bbDeudorAval;
        }

        /// <summary>
        /// The address control passes the edited Direccion as sender, and it replaces the
        /// DataContext's address.
        /// </summary>
        private void txtDomicilio_Aceptar_Click(object sender, EventArgs e) => ((dynamic)LayoutRoot_Fuente.DataContext).Direccion = (SuperADMINISTRADOR.UI.Core.Direccion)sender;

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            AdmPers.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.IdBool, 0, "Clave", busy_popup_deudor_aval, (s, a) =>
                {
                    cboDeudorAval.Foco(700);
                });
            // Creates the red focus message at a 350 left margin inside LayoutRoot_Fuente, then
            // hides it right away, leaving it ready for AdmPers.
            AdmPers.MensajeNuevo = VelleLio.Silverlight.Controls.ctrlMensajeFoco.Mostrar("", LayoutRoot_Fuente, new Thickness(350, 0, 0, 0), VelleLio.Silverlight.Controls.enumColorMensajeFoco.Rojo);
            AdmPers.MensajeNuevo.Visibility = Visibility.Collapsed;
        }

        private void bbDeudorAval_btnSalir_onClick(object sender, EventArgs e) => this.Close();

        /// <summary>
        /// Sets TipoPersona to DeudorPF or AvalPF on the entity before saving, then starts the save
        /// itself, so every record saved from here carries the person type.
        /// </summary>
        private void AdmPers_AntesGrabarEntidad(object sender, EventArgs e)
        {
            ((dynamic)AdmPers.Entidad).TipoPersona = tipoPantalla == 1 ? SuperADMINISTRADOR.UI.Core.enumTipoPersonaPagare.DeudorPF : SuperADMINISTRADOR.UI.Core.enumTipoPersonaPagare.AvalPF;
            AdmPers.EjecutarGrabar();
        }

        /// <summary>
        /// Binding the whole layout to the found entity refreshes every field at once.
        /// </summary>
        private void AdmPers_ResultadoBusqueda(object sender, EventArgs e) => LayoutRoot_Fuente.DataContext = AdmPers.Entidad;

        /// <summary>
        /// The _contentLoaded flag makes repeated calls do nothing, so the XAML loads and the
        /// fields are bound only once.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new Uri("/SuperADMINISTRADOR.UI;component/CuentasPorCobrar/PopupDeudorAval.xaml", UriKind.Relative));
            popPrincipal = (VelleLio.Silverlight.Controls.Popup)FindName("popPrincipal");
            busy_popup_deudor_aval = (System.Windows.Controls.BusyIndicator)FindName("busy_popup_deudor_aval");
            LayoutRoot_Fuente = (System.Windows.Controls.Grid)FindName("LayoutRoot_Fuente");
            fieldset1 = (VelleLio.Silverlight.Controls.Fieldset)FindName("fieldset1");
            bbDeudorAval = (VelleLio.Silverlight.Controls.BarraBotones)FindName("bbDeudorAval");
            txtNombre = (VelleLio.Silverlight.Controls.CajaTexto)FindName("txtNombre");
            AdmPers = (VelleLio.Silverlight.Controls.AdministradorPersistencia)FindName("AdmPers");
            ctrlMensajeFoco1 = (VelleLio.Silverlight.Controls.ctrlMensajeFoco)FindName("ctrlMensajeFoco1");
            cboDeudorAval = (VelleLio.Silverlight.Controls.ComboText)FindName("cboDeudorAval");
            txtDomicilio = (SuperADMINISTRADOR.UI.Catalagos.ctrlDireccionDatos)FindName("txtDomicilio");
            txtRFC = (VelleLio.Silverlight.Controls.CajaTexto)FindName("txtRFC");
        }
    }
}
