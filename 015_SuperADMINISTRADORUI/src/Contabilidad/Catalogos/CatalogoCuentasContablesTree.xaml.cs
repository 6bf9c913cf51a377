/*
 * Shows the accounting-account catalogue for one company and leaves the loading itself to the
 * embedded ctrlCatalogo control. Changing the company combo stores that company's key as the last
 * one used, through ServiciosCapturaPoliza, and then reloads the accounts. On the first Loaded
 * event the page subscribes to the parent page's FormComplete. There it picks the starting
 * company: the saved key if it matches a combo item, otherwise the connection's company. A link,
 * shown only to users with configuration permission, opens the level-structure popup and reloads
 * the catalogue when it closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ViewModels;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Contabilidad.Catalogos
{
    public partial class CatalogoCuentasContablesTree : PaginaBase
    {
        #region DATOS GENERALES
        /// <summary>
        /// Set after the first Loaded so that the parent-page handlers are attached only once, even
        /// if Loaded is raised again.
        /// </summary>
        private Boolean _loaded;
        private Principal _principal;
        #endregion

        #region PROPIEDADES
        /// <summary>
        /// Finds the enclosing PaginaBase through ObtenerPadre each time it is read, which is why
        /// it is only used from the Loaded handler and not in the constructor.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }
        /// <summary>
        /// The current account is whatever object is bound as the DataContext of LayoutRoot_Fuente,
        /// and the cast throws if another type is bound.
        /// </summary>
        public CuentaContable CuentaContableActual
        {
            get { return (CuentaContable)this.LayoutRoot_Fuente.DataContext; }
            set { this.LayoutRoot_Fuente.DataContext = value; }
        }
        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        #endregion

        #region CONSTRUCTORES
        public CatalogoCuentasContablesTree(Principal principal, int idEntidad = 0)
        {
            InitializeComponent();

            this._principal = principal;
            this._loaded = false;
            this.Loaded += new RoutedEventHandler(CatalogoCuentasContablesTree_Loaded);

            // The company is saved before the reload so the stored key always matches the company
            // being shown.
            this.cboEmpresas.ElementoSeleccionado += (s, a) => 
            {
                GuardarUltimaFecha();
                CargarCuentas(this.cboEmpresas.SelectedId); 
            };
            // Reads the Principal property, which depends on _principal having been assigned a few
            // lines earlier.
            this.lblPantallaEstructuraLineas.Visibility = Principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
            this.lblPantallaEstructuraLineas.Hipervinculo_onClick += (s, a) => 
            {
                // SelectedId 0 means no company is chosen, so the popup is not opened and focus
                // returns to the combo.
                if (this.cboEmpresas.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe seleccionar una Empresas.",
                        enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { this.cboEmpresas.Foco(100); });
                }
                else
                {
                    PopupEstructuraNivel _estructura = new PopupEstructuraNivel(enumTipoNivel.Lineas_2, 0, this.cboEmpresas.SelectedId, 0);
                    // Calls ctrlCatalogo directly rather than this page's CargarCuentas, so
                    // BussyIndicatorPantalla is not assigned again on this path.
                    _estructura.CerrarEstructuraCodigos += (ss, aa) => { this.ctrlCatalogo.CargarCuentas(this.cboEmpresas.SelectedId); };
                    _estructura.Show();
                }
            };
        }
        #endregion

        #region CONTROLES
        #endregion

        #region EVENTOS
        private void CatalogoCuentasContablesTree_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._loaded)
            {
                this.PaginaBase.RequestManager.FormComplete += (s, a) =>
                    {
                        int idEmpresa = this._principal.DatosConexion.idEmpresa;

                        // The saved Empresa text is the Clave written by GuardarUltimaFecha. For
                        // example, "3" parses to 3, and an item with ClaveNumero 3 and Id 17 makes
                        // idEmpresa 17. If the text is non-numeric or no item matches, the
                        // connection's company stays. If several items match, the last one wins.
                        rptContabilidadUltimaFechaUI _ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(this._principal);
                        if (!string.IsNullOrEmpty(_ultimaFecha.Empresa))
                        {
                            int claveEmpresa = 0;
                            if (int.TryParse(_ultimaFecha.Empresa, out claveEmpresa))
                                foreach (ConsultaGenerica empresaLista in this.cboEmpresas.ListaItems)
                                    if (empresaLista.ClaveNumero == claveEmpresa)
                                        idEmpresa = empresaLista.Id;
                        }

                        this.cboEmpresas.SelectedId = idEmpresa;

                        CargarCuentas(idEmpresa);

                        this.PaginaBase.EsCatalogo = false;
                        this.PaginaBase.AyudaPagina = "Ayuda08-01-1Contabilidad-Cuentas.htm";
                    };

                PaginaBase.btnImprimir_onClick += (s, a) =>
                    {
                        PopupImpresionCuentasContables _impresion = new PopupImpresionCuentasContables(PaginaPrincipal, 0);
                        _impresion.Show();
                    };

                this._loaded = true;
            }
        }
        #endregion

        #region METODOS
        private void GuardarUltimaFecha()
        {
            rptContabilidadUltimaFechaUI _ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(this._principal);
            // Stores the selected item's Clave text, which the Loaded handler later parses back as
            // an integer key.
            _ultimaFecha.Empresa = ((ConsultaGenerica)this.cboEmpresas.SelectedItem).Clave;
            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(_ultimaFecha);
        }
        private void CargarCuentas(int idEmpresa)
        {
            // Hands the busy indicator to the catalogue control before loading so it can show
            // progress during the load.
            this.ctrlCatalogo.BussyIndicatorPantalla = this.busy_catalogo_cuentas_contables;
            this.ctrlCatalogo.CargarCuentas(idEmpresa);
        }
        #endregion
    }
}
