/*
 * Shows a commission-line catalog page whose ctrlCatalogo loads its accounts once, on the first
 * Loaded event. The current LineaComision is whatever LayoutRoot_Fuente.DataContext holds, so
 * reading and writing it goes through the bindings of that subtree. A structure link is shown only
 * when the permission allows it. The link opens a PopupEstructuraNivel for the LinComision level,
 * and when that popup raises CerrarEstructuraCodigos the catalog reloads with the same call used
 * on first load.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Catalogos;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Administrador;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class ctrlCatalogoLineasComisionesPagina : PaginaBase
    {
        #region CONSTRUCTOR

        private Principal _principal;
        /// <summary>
        /// Loaded can fire again whenever the control is re-added to the visual tree, so this flag
        /// keeps the first-load work from running twice.
        /// </summary>
        private bool _loaded;//para controlar un loader
        public ctrlCatalogoLineasComisionesPagina(Principal principal, int idEntidad = 0)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ctrlCatalogoLineasComisionesPagina_Loaded);

            _principal = principal;
            _loaded = false;//para controlar el loader

            // The link is collapsed, taking no layout space, when PermisosUsuario.VerConfiguracion
            // is false.
            lblPantallaEstructuraLineas.Visibility = Principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
            lblPantallaEstructuraLineas.Hipervinculo_onClick += (s, a) =>
            {
                var popupEstructura = new PopupEstructuraNivel(enumTipoNivel.LinComision, 0, 0, 0);
                // The handler is attached before Show so that closing the popup always triggers
                // the reload.
                popupEstructura.CerrarEstructuraCodigos += (ss, aa) =>
                {
                    ctrlCatalogo.CargarCuentas(null);
                };
                popupEstructura.Show();
            };
        }

        void ctrlCatalogoLineasComisionesPagina_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)//controla un loader
            {
                // EsCatalogo is set to false before the first account load.
                PaginaBase.EsCatalogo = false;

                ctrlCatalogo.CargarCuentas(null);

                _loaded = true;
            }
        }

        #endregion

        #region PROPIEDADES

        /// <summary>
        /// The ancestor is looked up through AdministradorPersistencia.ObtenerPadre on every read,
        /// not cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
        
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
        
        public LineaComision LineaComisionActual
        {
            get
            {
                // A null DataContext casts to null, but a DataContext of any other type throws
                // InvalidCastException here.
                return (LineaComision)LayoutRoot_Fuente.DataContext;
            }
            set
            {
                LayoutRoot_Fuente.DataContext = value;
            }
        }

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        
        #endregion
    }
}
