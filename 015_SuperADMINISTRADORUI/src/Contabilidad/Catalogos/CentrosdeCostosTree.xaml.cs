/*
 * Shows a company's cost-center catalog in a tree and remembers which company was last picked. The
 * constructor wires the company selector and the level-structure link. The Loaded handler runs its
 * setup once and subscribes to the parent page's FormComplete. When that fires, it picks the
 * starting company, preferring the saved last company over the connection's own. Every company
 * change saves the new choice through ServiciosCapturaPoliza before the tree reloads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad.Catalogos
{
    public partial class CentrosdeCostosTree : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Looked up on every access by walking up to the enclosing PaginaBase ancestor, so it only
        /// resolves once this control sits inside one.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }

        /// <summary>
        /// Loaded can fire again when the control is re-added to the tree; this flag stops the page
        /// handlers from being subscribed twice.
        /// </summary>
        private bool _loaded;
        private Principal PaginaPrincipal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }

        /// <summary>
        /// The current cost center is simply whatever is bound as the DataContext of
        /// LayoutRoot_Fuente.
        /// </summary>
        public CentroCosto CentroCostoActual
        {
            get { return (CentroCosto)this.LayoutRoot_Fuente.DataContext; }
            set { this.LayoutRoot_Fuente.DataContext = value; }
        }

        #endregion

        #region Constructor
        private Principal _principal;
        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        public CentrosdeCostosTree(Principal principal, int idEntidad = 0)
        {
            InitializeComponent();
            this._principal = principal;
            _loaded = false;
            this.Loaded += new RoutedEventHandler(CentrosdeCostosTree_Loaded);
            // The selection is saved before reloading, so the next visit starts on this company.
            cboEmpresas.ElementoSeleccionado += (s, a) =>
            {
                GuardarUltimaFecha();
                CargarCuentas(cboEmpresas.SelectedId);
                
            };
            // The structure link is shown only to users with the VerConfiguracion permission.
            lblPantallaEstructuraLineas.Visibility = Principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
            lblPantallaEstructuraLineas.Hipervinculo_onClick += (s, a) =>
            {
                // A SelectedId of 0 means no company is chosen, so the popup is never opened
                // without one.
                if (cboEmpresas.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe seleccionar una Empresas.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cboEmpresas.Foco(100); });
                    return;
                }
                PopupEstructuraNivel p = new PopupEstructuraNivel(enumTipoNivel.CC, 0, cboEmpresas.SelectedId);
                // Closing the structure popup reloads the catalog so it reflects the current level
                // layout.
                p.CerrarEstructuraCodigos += (ss, aa) =>
                {
                    ctrlCatalogo.CargarCuentas(cboEmpresas.SelectedId);
                };
                p.Show();
            };
        }
        #endregion

        #region Eventos
        private void CentrosdeCostosTree_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                PaginaBase.RequestManager.FormComplete += (s, a) =>
                {
                    // For example, a saved Empresa of "12" selects the combo item whose
                    // ClaveNumero is 12, using that item's Id. If the text doesn't parse or
                    // nothing matches, the connection's company stays selected. If several items
                    // match, the last one wins.
                    int idempresa = _principal.DatosConexion.idEmpresa;
                    rptContabilidadUltimaFechaUI ultima = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
                    if (!String.IsNullOrEmpty(ultima.Empresa))
                    {
                        int idEmpresaUltimaPoliza = 0;
                        if (int.TryParse(ultima.Empresa, out idEmpresaUltimaPoliza))
                        {
                            foreach (ConsultaGenerica cg in cboEmpresas.ListaItems)
                            {
                                if (cg.ClaveNumero == idEmpresaUltimaPoliza)
                                {
                                    idempresa = cg.Id;
                                }
                            }
                        }
                    }
                    cboEmpresas.SelectedId = idempresa;
                    CargarCuentas(idempresa);
                    PaginaBase.EsCatalogo = false;
                    if (PaginaBase != null)
                    {
                        PaginaBase.AyudaPagina = "Ayuda08-01-3Contabilidad-Centros-Costos.htm"; 
                    }
                };

                // The print button opens the cost-center print popup for the main page.
                PaginaBase.btnImprimir_onClick += (s, a) =>
                {
                    PopupImpresionCentrosdeCostos cuentasImpresion = new PopupImpresionCentrosdeCostos(PaginaPrincipal);
                    cuentasImpresion.Show();
                };
                _loaded = true;
            }
        }

        #endregion

        /// <summary>
        /// Reads the stored record, replaces only its Empresa with the selected item's Clave, and
        /// writes it back, so the record's other fields are kept.
        /// </summary>
        private void GuardarUltimaFecha()
        {
            rptContabilidadUltimaFechaUI ultima = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            ultima.Empresa = ((ConsultaGenerica)cboEmpresas.SelectedItem).Clave;
            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(ultima);
        }

        /// <summary>
        /// The busy indicator is assigned before each load, so the catalog control has it to show
        /// while it loads.
        /// </summary>
        private void CargarCuentas(int idEmpresa)
        {
            ctrlCatalogo.BussyIndicatorPantalla = busy_catalogo_cuentas_contables;
            ctrlCatalogo.CargarCuentas(idEmpresa);
        }
    }
}
