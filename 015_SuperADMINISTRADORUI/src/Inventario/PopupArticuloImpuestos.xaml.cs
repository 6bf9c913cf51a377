/*
 * Lets the user look up, edit and save an ArticuloImpuestoAplicable record in a popup, with
 * Pmanager doing the searching and saving. The constructor configures Pmanager first. The first
 * Loaded pass then hooks the form-complete request, the help page and the generic-information
 * capture control. When the form's requests complete, Pmanager fetches an entity, and its search
 * result becomes the DataContext of LayoutRoot_Fuente, which later handlers cast back to
 * ArticuloImpuestoAplicable. Before saving, the ids chosen in the five cboImpuestoLocalRetenido
 * combos are copied onto that entity, and then the save runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupArticuloImpuestos : Popup
    {
        /// <summary>
        /// The base popup receives the application's root visual as its container; the as-cast
        /// yields null if that visual is not a UserControlContainer.
        /// </summary>
        public PopupArticuloImpuestos()
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            InitializeComponent();
            
            // Pmanager is configured before Loaded, so its result handlers are attached before any
            // request can fire.
            InicializarAP();

            Loaded += new RoutedEventHandler(PopupArticuloImpuestos_Loaded);
            
            bbPopupArticuloImpuestos.btnImprimir_onClick += new EventHandler(bbPopupArticuloImpuestos_btnImprimir_onClick);
            bbPopupArticuloImpuestos.btnSalir_onClick += new EventHandler(bbPopupArticuloImpuestos_btnSalir_onClick);

            TieneBotonAyuda = true;
        }

        /// <summary>
        /// Raised by the exit button just before Close, with an empty string as sender.
        /// </summary>
        public event EventHandler CerrarArticulosImpuestos;

        private Popup PaginaBase
        {
            get
            {
                // Asks AdministradorPersistencia.ObtenerPadre for a parent of type Popup; this
                // runs again on every access rather than being stored.
                return (Popup)AdministradorPersistencia.ObtenerPadre(typeof(Popup), this, "");
            }
        }

        void bbPopupArticuloImpuestos_btnSalir_onClick(object sender, EventArgs e)
        {
            if (CerrarArticulosImpuestos != null)
            {
                CerrarArticulosImpuestos("", new EventArgs());
            }

            // Subscribers are notified first, so they run while the popup is still open.
            this.Close();
        }

        void bbPopupArticuloImpuestos_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print popup is built with null and shown on its own; this popup stays open.
            PopupImpresionArticuloImpuestos P = new PopupImpresionArticuloImpuestos(null);

            ((Popup)P).Show();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Once the form's requests complete, asks Pmanager for an entity by ENTIDAD_ID with 0
            // and the "Clave" property, showing the busy indicator; the callback then calls
            // Foco(0) on cboTablaImpuestos.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.ENTIDAD_ID, 0, "Clave", busy_Articulo_Impuestos, (s, a) =>
            {
                cboTablaImpuestos.Foco(0);
            }, 0);
        }

        #region Control de Foco

        /// <summary>
        /// Stays true until the first Loaded pass, so a repeated Loaded does not attach the
        /// subscriptions below a second time.
        /// </summary>
        private bool cargandoForma = true;

        #endregion

        void PopupArticuloImpuestos_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                base.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda00-20ImpuestoAplicableVenta-Compra.htm";
                }
                cargandoForma = false;
                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            }

            // Sits outside the guard, so both buttons are shown again on every load.
            bbPopupArticuloImpuestos.MostrarBoton(enumTipoBoton.btnImprimir, true);
            bbPopupArticuloImpuestos.MostrarBoton(enumTipoBoton.btnEliminar, true);
        }

        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Gives the capture control the entity's InformacionGenerica, or a fresh empty one
            // when it is null. The fresh object reaches the entity only through Aceptar_Click.
            txtInformacionGenerica.EntidadInformacionGenerica = ((ArticuloImpuestoAplicable)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((ArticuloImpuestoAplicable)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = Pmanager;
        }

        /// <summary>
        /// Aceptar passes the edited InformacionGenerica as sender. It is stored on the entity only
        /// on accept, so closing the capture any other way leaves the entity unchanged.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((ArticuloImpuestoAplicable)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The other handlers cast this DataContext to ArticuloImpuestoAplicable, so they
            // depend on this binding.
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            Pmanager.TotalRegistros();
        }
        
        private void InicializarAP()
        {
            Pmanager.Busy = busy_Articulo_Impuestos;

            Pmanager.TipoEntidad = typeof(ArticuloImpuestoAplicable);
            Pmanager.TipoEntidadLista = typeof(ListaArticuloImpuestoAplicable);

            // These strings name controls and a property, and they must match the XAML element
            // names and the entity's property names.
            Pmanager.ControlFoco = "txtNombreImpuesto";
            Pmanager.ControlValidarDuplicado = "txtNombreImpuesto";
            Pmanager.ControlClave = "cboTablaImpuestos";
            Pmanager.PropiedadClave = "Clave";
            
            Pmanager.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Impuestos Aplicables", "", null, false, null, null, "");
            };

            Pmanager.ResultadoClaveSiguiente += (s, a) =>
            {
                txtNombreImpuesto.Focus();
            };

            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
        }

        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Only ids above zero are copied. A combo at 0 leaves the entity's existing reference
            // as it was, so emptying a combo does not clear it. For example, SelectedId 7 gives an
            // ImpuestoVentaCompra whose only set field is Id = 7.
            if (cboImpuestoLocalRetenido.SelectedId > 0)
            {
                ((ArticuloImpuestoAplicable)LayoutRoot_Fuente.DataContext).ImpLocalRetenido = new ImpuestoVentaCompra { Id = cboImpuestoLocalRetenido.SelectedId };
            }
            if (cboImpuestoLocalRetenido2.SelectedId > 0)
            {
                ((ArticuloImpuestoAplicable)LayoutRoot_Fuente.DataContext).ImpLocalRetenido2 = new ImpuestoVentaCompra { Id = cboImpuestoLocalRetenido2.SelectedId };
            }
            if (cboImpuestoLocalRetenido3.SelectedId > 0)
            {
                ((ArticuloImpuestoAplicable)LayoutRoot_Fuente.DataContext).ImpLocalRetenido3 = new ImpuestoVentaCompra { Id = cboImpuestoLocalRetenido3.SelectedId };
            }
            if (cboImpuestoLocalRetenido4.SelectedId > 0)
            {
                ((ArticuloImpuestoAplicable)LayoutRoot_Fuente.DataContext).ImpLocalRetenido4 = new ImpuestoVentaCompra { Id = cboImpuestoLocalRetenido4.SelectedId };
            }
            if (cboImpuestoLocalRetenido5.SelectedId > 0)
            {
                ((ArticuloImpuestoAplicable)LayoutRoot_Fuente.DataContext).ImpLocalRetenido5 = new ImpuestoVentaCompra { Id = cboImpuestoLocalRetenido5.SelectedId };
            }
            // The save runs only after all five combo checks have updated the entity.
            Pmanager.EjecutarGrabar();
        }
    }
}
