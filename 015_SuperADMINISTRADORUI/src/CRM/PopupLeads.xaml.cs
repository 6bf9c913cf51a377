/*
 * Edit-only window for mobile prospects, built around the persistence manager AdminP. The
 * constructor sets the entity types, key property, key control and search display. When
 * RequestManager signals that the form is complete, the entity is requested by key. Saving goes
 * ahead only for records that already have an Id, because new prospects are created from the
 * mobile application. The address editor reads and writes the Direccion of the entity bound to
 * LayoutRoot_Fuente.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupLeads : Popup
    {
        public PopupLeads()
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            // Required to initialize variables
            InitializeComponent();
            IniciaAdministrador();

            this.Loaded += new RoutedEventHandler(PopupLeads_Loaded);
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Requests the entity by its "Clave" property, with busy_leads as the busy indicator.
            AdminP.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_leads, delegate { return; }, 0);
            // Creates the focus message in blue with a left margin, then collapses it right away
            // so it stays hidden until needed.
            this.AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar("", this.LayoutRoot_Fuente, new Thickness(230, 0, 0, 0), enumColorMensajeFoco.Azul);
            this.AdminP.MensajeNuevo.Visibility = Visibility.Collapsed;
        }

        private void PopupLeads_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtDomicilio.Aceptar_Click += new EventHandler(txtDomicilio_Aceptar_Click);
            this.txtDomicilio.AntesAbrirCaptura += new EventHandler(txtDomicilio_AntesAbrirCaptura);
            bb.MostrarBoton(enumTipoBoton.Buscar);
            bb.MostrarBoton(enumTipoBoton.EstandarSalir);
            bb.MostrarBoton(enumTipoBoton.EstandarGrabarCerrar);
            // Duplicar and Nuevo are hidden, which keeps the window limited to editing existing
            // prospects.
            bb.MostrarBoton(enumTipoBoton.Duplicar, false);
            bb.MostrarBoton(enumTipoBoton.Nuevo, false);
            bb.btnSalir_onClick += delegate { this.Close(); };
            this.AdminP.AntesGrabarEntidad += new EventHandler(AdminP_AntesGrabarEntidad);
        }

        private void AdminP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            ProspectoMovil entidad = (ProspectoMovil)this.LayoutRoot_Fuente.DataContext;
            // An Id above zero marks a stored record; anything else is rejected with a warning and
            // never saved.
            if (entidad.Id > 0)
                this.AdminP.EjecutarGrabar();
            else
                CajaAlerta.Mostrar("No se puede dar de alta, solo modificar.", enumTipoAlerta.Advertencia);
        }

        private void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Before the editor opens, it receives the current entity's address and the popup's
            // button bar.
            this.txtDomicilio.EntidadDireccion = ((ProspectoMovil)this.LayoutRoot_Fuente.DataContext).Direccion;
            this.txtDomicilio.Barra = this.PopupBase.ObtenerBarraBotones();
        }

        private void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
        {
            ((ProspectoMovil)this.LayoutRoot_Fuente.DataContext).Direccion = (Direccion)sender;
            // The sender is the edited address, and it replaces the entity's address; after a
            // one-shot 500 timer, focus goes back to the button bar.
            Tools.TimerUnaSolaVez(500, delegate { this.PopupBase.ObtenerBarraBotones().EnviarFoco(); });
        }

        private void IniciaAdministrador()
        {
            this.AdminP.Busy = this.busy_leads;
            this.AdminP.TipoEntidad = typeof(ProspectoMovil);
            this.AdminP.TipoEntidadLista = typeof(ListaProspectoMovil);
            this.AdminP.PropiedadClave = "Clave";

            // Search results are shown in the generic search window under the title "CRM -
            // Prospectos Móviles".
            this.AdminP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s,
                    "CRM - Prospectos Móviles", "", null, false, null, null, "");
            };
            this.AdminP.ResultadoBusqueda += new EventHandler(AdminP_ResultadoBusqueda);

            // Names the key combo, the field that gets focus, and the field checked for
            // duplicates.
            this.AdminP.ControlClave = "cboProspectoMovil";
            this.AdminP.ControlFoco = "txtNombre";
            this.AdminP.ControlValidarDuplicado = "txtNombre";
        }

        private void AdminP_ResultadoBusqueda(object sender, EventArgs e)
        {
            this.LayoutRoot_Fuente.DataContext = (ProspectoMovil)this.AdminP.Entidad;
            // A found prospect returns focus to the key combo. If nothing was found and the combo
            // reads "0", no prospects exist, so an alert explains this and closes the window on
            // Aceptar.
            if (((ProspectoMovil)this.AdminP.Entidad).Id > 0)
                this.cboProspectoMovil.Foco(300);
            else if (this.cboProspectoMovil.Text == "0")
            {
                CajaAlerta.Mostrar("No existe ningún Prospecto Móvil, para dar de Alta es solo desde la Aplicación para Dispositivos Moviles.",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate { this.Close(); });
            }
        }
    }
}
