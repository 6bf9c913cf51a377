/*
 * Sets up the AdminP persistence administrator for NivelPuntos entities, whose generic search
 * opens under the "CRM - Campañas" title, and binds whatever entity it finds to LayoutRoot_Fuente.
 * When RequestManager raises FormComplete, the popup asks AdminP for an entity by key and prepares
 * a hidden focus message. Each search result replaces the data context and moves focus to the
 * campaign combo. The generic-information box edits the bound entity's InformacionGenerica: the
 * value is read just before capture opens and written back when the user accepts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using Lite.Library;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupCampanias : Popup
    {
        #region Constructor
        public PopupCampanias()
            : base((UserControlContainer)(Application.Current.RootVisual))
        {
            InitializeComponent();
            // AdminP is configured after InitializeComponent because its settings refer to
            // controls that the XAML creates, such as busy_campanias, cboCampanias and txtNombre.
            IniciaAdministrador();
            this.Loaded += new RoutedEventHandler(PopupCampanias_Loaded);
            // The first entity load is tied to RequestManager's FormComplete event rather than to
            // Loaded, so it waits for that signal.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }
        #endregion

        #region Eventos

        private void IniciaAdministrador()
        {
            this.AdminP.Busy = this.busy_campanias;
            this.AdminP.TipoEntidad = typeof(NivelPuntos);
            this.AdminP.TipoEntidadLista = typeof(ListaNivelPuntos);
            this.AdminP.PropiedadClave = "Clave";
            this.AdminP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "CRM - Campañas", string.Empty);
            };

            this.AdminP.ResultadoBusqueda += new EventHandler(AdminP_ResultadoBusqueda);
            // Controls are passed by their Name strings, so renaming cboCampanias or txtNombre in
            // XAML requires changing these three assignments too.
            this.AdminP.ControlClave = cboCampanias.Name;
            this.AdminP.ControlFoco = txtNombre.Name;
            this.AdminP.ControlValidarDuplicado = txtNombre.Name;
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Loads by the key property named in PropiedadClave ("Clave") and passes 0 in both
            // numeric arguments; the completion callback is empty, so nothing runs here when the
            // load finishes.
            this.AdminP.ObtenerEntidad(enumTipoBusquedaEntidad.PorClave, 0, AdminP.PropiedadClave, busy_campanias, (s, a) =>
            {
            }, 0);

            // The message is anchored to LayoutRoot_Fuente with a 190-pixel left margin and
            // collapsed right away, so it starts out hidden.
            this.AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar(string.Empty, this.LayoutRoot_Fuente, new Thickness(190, 0, 0, 0), enumColorMensajeFoco.Azul);
            this.AdminP.MensajeNuevo.Visibility = Visibility.Collapsed;
        }

        void PopupCampanias_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            this.txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);

            this.bb.MostrarBoton(enumTipoBoton.Cancelar, true);
            this.bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            this.bb.MostrarBoton(enumTipoBoton.Salir, true);
            this.bb.btnSalir_onClick += (s, a) =>
            {
                this.Close();
            };
            this.bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
        }

        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // If the entity has no InformacionGenerica, the control gets a new empty instance
            // instead of null; the entity itself stays null until Aceptar_Click stores the edited
            // object.
            this.txtInformacionGenerica.EntidadInformacionGenerica = ((NivelPuntos)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((NivelPuntos)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                this.txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            this.txtInformacionGenerica.Barra = this.bb;
            this.txtInformacionGenerica.Ap = this.AdminP;
        }

        /// <summary>
        /// The control passes the edited InformacionGenerica as sender, and it is stored on the
        /// bound NivelPuntos.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((NivelPuntos)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        private void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            var popup = new PopupImpresionCampanias();
            popup.Show();
        }

        void AdminP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The data context must be a NivelPuntos because both generic-information handlers
            // cast it back to that type.
            this.LayoutRoot_Fuente.DataContext = (NivelPuntos)AdminP.Entidad;
            cboCampanias.Foco(100);
        }
        #endregion
    }
}
