/*
 * Edits an ArticulosPorcentajeVentaReOrdenPeriodo record tied to a company, a branch and an
 * inventory account, with twelve period percentage boxes, through the Pmanager persistence
 * control. The constructor configures Pmanager, and the first Loaded event hooks the request
 * manager's FormComplete, which loads the record and syncs the three combos to it. Choosing a
 * company reloads the branch combo filtered by that company. Before saving, the combo selections
 * are copied onto the entity, its key is set, and then the save runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCapturaPorcentajesSobreVentadeArticulosParaCompraSugerida : Popup
    {
        /// <summary>
        /// The base receives the application's root visual, which must be a UserControlContainer or
        /// the cast throws.
        /// </summary>
        public PopupCapturaPorcentajesSobreVentadeArticulosParaCompraSugerida()
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            // InicializarAP must come after InitializeComponent, because it reads Pmanager and the
            // busy indicator, which are assigned only once the XAML has loaded.
            InicializarAP();

            Loaded +=
                new RoutedEventHandler(PopupCapturaPorcentajesSobreVentadeArticulosParaCompraSugerida_Loaded);

            TieneBotonAyuda = true;
        }

        private Popup PaginaBase
        {
            get
            {
                // Finds the nearest Popup ancestor of this control through the persistence helper;
                // the Loaded handler checks it for null before use.
                return (Popup)AdministradorPersistencia.ObtenerPadre(typeof(Popup), this, "");
            }
        }

        private void bbPopupCapturaPorcentajesSobreVentadeArticulosParaCompraSugerida_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        private void bbPopupCapturaPorcentajesSobreVentadeArticulosParaCompraSugerida_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Opens a separate print popup, passing null as its constructor argument.
            PopupImpresionArticuloImpuestos popup_personalizado = new PopupImpresionArticuloImpuestos(null);
            popup_personalizado.Show();
        }

        #region Manager
        private void RequestManager_FormComplete(object sender, System.EventArgs e)
        {
            // Requests a single (Scalar) entity by the Clave property while
            // busy_Articulo_Porcentajes shows; the callback runs once Pmanager.Entidad holds the
            // result, and it binds the form to it.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.Scalar, 0, "Clave", this.busy_Articulo_Porcentajes, (s, arg) =>
            {
                this.LayoutRoot_Fuente.DataContext = Pmanager.Entidad;

                // Combos are synced only when they already hold items; a null Empresa leaves the
                // company combo untouched.
                if (this.cboEmpresas.Count > 0 && ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Empresa != null)
                {
                    this.cboEmpresas.SelectedId = ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Empresa.Id;
                }
                if (this.cboSucursales.Count > 0)
                {
                    if (((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Sucursal != null)
                        this.cboSucursales.SelectedId = ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Sucursal.Id;
                }
                else
                {
                    // With an empty branch combo, it is first refilled for the selected company,
                    // and the stored branch is selected only in the Recargar callback, once the
                    // items exist; a company Id of 0 skips the reload.
                    if (cboEmpresas.SelectedId != 0)
                        this.cboSucursales.Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id=" + cboEmpresas.SelectedId, (ss, aa) =>
                        {
                            ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Empresa.Id = cboEmpresas.SelectedId;
                            if (((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Sucursal != null)
                                this.cboSucursales.SelectedId = ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Sucursal.Id;
                        }, null);
                }


                if (cboCuentaInventarios.Count > 0 && ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).CuentaInventario != null)
                {
                    this.cboCuentaInventarios.SelectedId = ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).CuentaInventario.Id;
                }

                txtPorcentajePeriodo1.Foco(0);

            }, 0);
        }
        #endregion Manager

        #region Eventos
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboEmpresaElementoSeleccionado();
        }

        private void cboEmpresaElementoSeleccionado()
        {
            // An Id of 0 means no company is selected, so the branch list is left as it is;
            // otherwise the branches are reloaded for that company, and once they load, Empresa is
            // replaced by a DTO carrying only the Id and the entity's branch is reselected if it
            // has one.
            if (this.cboEmpresas.SelectedId != 0)
                this.cboSucursales.Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id=" + cboEmpresas.SelectedId, (s, a) =>
                {
                    ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId };
                    if (((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Sucursal != null)
                        this.cboSucursales.SelectedId = ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Sucursal.Id;
                }, null);
        }

        /// <summary>
        /// Makes sure FormComplete is subscribed and the help page is set only on the first Loaded
        /// event, since Loaded fires again whenever the popup is added back to the visual tree.
        /// </summary>
        private bool cargandoForma = true;
        private void PopupCapturaPorcentajesSobreVentadeArticulosParaCompraSugerida_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                this.PopupBase.RequestManager.FormComplete +=
                    new EventHandler(RequestManager_FormComplete);

                //AYUDA
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda00-20ImpuestoAplicableVenta-Compra.htm";
                }

                cargandoForma = false;
            }
        }

        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Rebinds the form to the entity Pmanager found, then asks it for the record count.
            this.LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            Pmanager.TotalRegistros();
        }

        #endregion Eventos

        #region Capturar
        private void InicializarAP()
        {
            // Tells Pmanager which entity and list types to use, which controls hold the focus and
            // the key (by name), and which property is the key.
            Pmanager.Busy = busy_Articulo_Porcentajes;
            Pmanager.TipoEntidad = typeof(ArticulosPorcentajeVentaReOrdenPeriodo);
            Pmanager.TipoEntidadLista = typeof(ListaArticulosPorcentajeVentaReOrdenPeriodo);
            Pmanager.ControlFoco = "txtPorcentajePeriodo1";
            Pmanager.ControlClave = "cboEmpresas";
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // A generic search result opens the shared search dialog with a reorder sales
                // percentage title.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s,
                                                                    "Porcentaje de Venta para ReOrden", "");
            };
            Pmanager.ResultadoClaveSiguiente += (s, a) =>
            {
                txtPorcentajePeriodo1.Foco(0);
            };
            Pmanager.ResultadoBusqueda += new System.EventHandler(Pmanager_ResultadoBusqueda);
            // Its handler fills the entity's references and key and then starts the save itself.
            Pmanager.AntesGrabarEntidad += new System.EventHandler(Pmanager_AntesGrabarEntidad);
        }

        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Each combo becomes a reference holding only the selected Id, and 0, meaning no
            // selection, is stored as null.
            if (cboEmpresas.SelectedId != 0)
                ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId };
            else
                ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Empresa = null;

            if (cboSucursales.SelectedId != 0)
                ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId };
            else
                ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Sucursal = null;

            if (cboCuentaInventarios.SelectedId != 0)
                ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).CuentaInventario = new CuentaInventario() { Id = cboCuentaInventarios.SelectedId };
            else
                ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).CuentaInventario = null;


            // A new record (Id 0) gets Clave 1000; an existing one copies its Id, so Id 57 gives
            // Clave 57.
            if (((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Id == 0)
            {
                ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Clave = 1000;
            }
            else
            {
                ((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Clave = int.Parse(((ArticulosPorcentajeVentaReOrdenPeriodo)Pmanager.Entidad).Id.ToString());
            }

            // The save runs only after the references and Clave above are set.
            Pmanager.EjecutarGrabar();
        }
        #endregion Capturar

        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
        }
    }
}
