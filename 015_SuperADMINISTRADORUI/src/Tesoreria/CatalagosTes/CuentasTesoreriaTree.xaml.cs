/*
 * Shows the treasury account catalog for one company and branch, chosen with two combo boxes. The
 * constructor wires the combos so that choosing a company saves its key, reloads that company's
 * branches and moves focus to the branch combo, while choosing a branch loads the accounts. The
 * first Loaded event hooks the parent page's form-complete event. That handler restores the
 * connection's branch and the last saved company, then loads the accounts. A link, visible only
 * with the configuration permission, opens the level-structure popup and reloads the accounts when
 * the popup closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.GridPaginadores.PaginadoresGenericos;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Catalagos;


namespace SuperADMINISTRADOR.UI.Tesoreria.CatalagosTes
{
    public partial class CuentasTesoreriaTree : PaginaBase
    {
        /// <summary>
        /// Guards the Loaded handler so its event subscriptions are added once, even if the control
        /// is loaded again.
        /// </summary>
        private bool _loaded;
        private Principal _principal;
     
        /// <summary>
        /// Backed by the DataContext of LayoutRoot_Fuente, so reading it returns whatever object
        /// was last bound there, cast to the level type.
        /// </summary>
        public SuperADMINISTRADOR.UI.Core.CuentaTesoreriaNivel CuentaActual
        {
            get { return (SuperADMINISTRADOR.UI.Core.CuentaTesoreriaNivel)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        public CuentasTesoreriaTree(Principal principal, int idEntidad = 0)
        {
            InitializeComponent();
            _principal = principal;

            _loaded = false;
            this.Loaded += new RoutedEventHandler(CentrosdeCostosTree_Loaded);
            // The key is saved before the branches reload, so the stored company matches the
            // current choice.
            cboEmpresas.ElementoSeleccionado += (s, a) =>
            {
                GuardarUltimaFecha();
                RecargarSucursales(cboEmpresas.SelectedId, (ss, aa) =>
                {
                    cboSucursales.Foco(0);
                });
            };
            cboSucursales.ElementoSeleccionado += (s, a) =>
            {
                CargarCuentas(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            };
            
            // Reads the Principal property, which returns _principal, so this must run after
            // _principal is set above.
            lblPantallaEstructuraLineas.Visibility = Principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
            lblPantallaEstructuraLineas.Hipervinculo_onClick += (s, a) =>
            {
                // A SelectedId of 0 means no company is chosen, and the popup needs a company id.
                if (cboEmpresas.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe seleccionar una Empresas.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { this.cboEmpresas.Foco(100); });
                    return;
                }
                var popup = new PopupEstructuraNivel(SuperADMINISTRADOR.UI.Core.enumTipoNivel.CuentasTesoreria, 0, cboEmpresas.SelectedId, 0);
                popup.CerrarEstructuraCodigos += (ss, aa) =>
                    {
                        // Branches come from the current combo values, not the ones used when the
                        // popup opened.
                        ctrlCatalogo.CargarCuentas(cboEmpresas.SelectedId, cboSucursales.SelectedId, null);
                    };
                popup.Show();
                
            };
        }

        void CentrosdeCostosTree_Loaded(object sender, RoutedEventArgs e)
        {
            // Later Loaded events skip the whole block.
            if (!_loaded)
            {
                if (PaginaBase != null)
                    PaginaBase.AyudaPagina = "Ayuda07-01-2Tesoreria-Cuentas.htm";

                PaginaBase.RequestManager.FormComplete += (s, a) =>
                {
                    int _idEmpresa = _principal.DatosConexion.idEmpresa;
                    int _idSucursal = _principal.DatosConexion.idSucursal;
                    // Branches are reloaded first so the saved branch id exists in the combo when
                    // it is assigned in the callback.
                    RecargarSucursales(_idEmpresa, (rs, ra) =>
                    {
                        cboSucursales.SelectedId = _idSucursal;

                        var ultimaFechaUI = SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
                        if (!String.IsNullOrEmpty(ultimaFechaUI.Empresa))
                        {
                            int empresa = 0;
                            // The saved value is a company key, not an id. For example, "3"
                            // matches the item whose ClaveNumero is 3 and replaces _idEmpresa with
                            // that item's Id, such as 17. If several items match, the last one
                            // wins.
                            if (int.TryParse(ultimaFechaUI.Empresa, out empresa))
                            {
                                foreach (var item in cboEmpresas.ListaItems)
                                {
                                    if (item.ClaveNumero == empresa)
                                    {
                                        _idEmpresa = item.Id;
                                    }
                                }
                            }

                        }
                        // When no saved key parses or matches, the company from the connection
                        // data is kept.
                        cboEmpresas.SelectedId = _idEmpresa;
                        CargarCuentas( _idEmpresa, _idSucursal);
                        PaginaBase.EsCatalogo = false;
                    });
                };

                PaginaBase.btnImprimir_onClick += (s, a) =>
                {
                    var op = new PopupImpresionCuentaTesoreria(Principal);
                    op.Show();
                };


                _loaded = true;
            }
        }

        /// <summary>
        /// Loads the stored last-typed record, replaces only its Empresa with the selected
        /// company's Clave, and writes the record back for the load path to read later.
        /// </summary>
        private void GuardarUltimaFecha()
        {
           var ultimaFechaUI = SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
           ultimaFechaUI.Empresa = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboEmpresas.SelectedItem).Clave;
           SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(ultimaFechaUI);
        }

        /// <summary>
        /// The filter text is built from the id, so id 5 gives "entidad.Empresa.Id=5". The optional
        /// callback runs after the reload, with a null sender.
        /// </summary>
        private void RecargarSucursales(int idEmpresa,EventHandler callback = null)
        {
            cboSucursales.Recargar("entidad.Empresa.Id="+ idEmpresa, (s, a) =>
            {
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }

            }, null,"0");
        }

        /// <summary>
        /// The busy indicator is assigned before each load so the catalog control shows it on this
        /// page.
        /// </summary>
        private void CargarCuentas(int idEmpresa, int idSucursal)
        {
            ctrlCatalogo.BussyIndicatorPantalla = busy_catalogo_cuentas_contables;
            ctrlCatalogo.CargarCuentas(idEmpresa, idSucursal,null); 
              
        }

        /// <summary>
        /// Searches the ancestors again on every access rather than caching, so it can return null
        /// before the control is in the tree.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }
       
    }
}
