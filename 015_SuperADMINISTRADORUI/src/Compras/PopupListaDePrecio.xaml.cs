/*
 * Code-behind for a popup that edits a price list through the `Pmanager` persistence manager, with
 * a grid of margin rows by category. All wiring happens once, on the first `Loaded`: events from
 * the host page's request manager, its print button, the save pipeline, the grid and the type
 * combo. When the host finishes its sub-forms, the entity is fetched by key; the search-result
 * handler then binds it, fills the grid and sets control visibility. Before each save, the grid
 * rows are copied into the entity before the save runs, and promotion-only controls show only
 * while the type combo reads "5".
 */
using System;
using System.Windows;
using System.Windows.Controls;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

using System.Windows.Browser;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;



namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupListaDePrecio : VelleLio.Silverlight.Controls.PaginaBase
    {


        /// <summary>
        /// Looks up the `Home.Principal` ancestor through `ObtenerPadre` on every access; only the
        /// currency hyperlink uses it.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, ""); }
        }

        public PopupListaDePrecio()
        {
            this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupListaDePrecio_Loaded);
            
        }

        /// <summary>
        /// Looks up the nearest `PaginaBase` ancestor on every access; it can be null, and the
        /// setup that depends on it is guarded.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// `Loaded` can fire again when the control is re-added to the visual tree; this flag keeps
        /// handlers from being attached a second time, which would make each save, print or search
        /// run twice.
        /// </summary>
        private bool _loaded;
        private void PopupListaDePrecio_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded)
                return;
            _loaded = true;

            if (PaginaBase != null)
            {
                //Responder al evento de fin de subformas/ si es que las hay sin importar cuales sean
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                PaginaBase.AyudaPagina = "Ayuda02-17-7Ventas-ListaPreciosConfigurada.htm";

                // Promotion controls start hidden; `ActivarControlesPromosion` shows them once the
                // type is known.
                chkNoPermiteDescuento.Visibility = System.Windows.Visibility.Collapsed;
                txtVigenciaDesde.Visibility = System.Windows.Visibility.Collapsed;
                txtVigenciaHasta.Visibility = System.Windows.Visibility.Collapsed;

            }

            PaginaBase.btnImprimir_onClick += new EventHandler(bbListadePrecio_btnImprimir_onClick);
            // Before saving, when the grid has data, the grid's current list replaces
            // `CategoriaUtilidadDetalle`, so row edits are saved with the entity. The handler then
            // calls `EjecutarGrabar` itself to carry out the save.
            Pmanager.AntesGrabarEntidad += (s, a) =>
            {
                if (gridMargenCosto.FuenteDatos != null)
                {
                    ListaDePrecio listaDePrecio = (ListaDePrecio)Pmanager.Entidad;
                    listaDePrecio.CategoriaUtilidadDetalle = (ListadeListaPrecioCategoriaUtilidad)gridMargenCosto.ObtenerListaDatos();
                }

                Pmanager.EjecutarGrabar();

            };

            // After a save, a one-shot timer fires after 2000 ms. It takes the button bar out of
            // modify mode and puts focus back on the key combo.
            Pmanager.DespuesGrabarEntidad += (s, a) =>
            {

                //quitarmeroja
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(2000, (ss, aa) => {
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    cboListaPrecio.Foco(0);
                });
            };

            // These types decide what class new grid rows get and what `ObtenerListaDatos`
            // returns, which is what the cast in the pre-save handler relies on.
            gridMargenCosto.TipoEntidadCaptura = typeof(ListaPrecioCategoriaUtilidad);
            gridMargenCosto.TipoEntidadCapturaLista = typeof(ListadeListaPrecioCategoriaUtilidad);
            gridMargenCosto.FinEdicionRenglon += new EventHandler(gridMargenCosto_FinEdicionRenglon);
            cboTipo.ElementoSeleccionado += new EventHandler(cboTipo_ElementoSeleccionado);
            
            InicializarAP();
        }

        void cboTipo_ElementoSeleccionado(object sender, EventArgs e)
        {
            ActivarControlesPromosion(cboTipo.Text);
        }

        private void ActivarControlesPromosion(string clave) {

            // The comparison is on the combo's text. Any other value, including empty text,
            // collapses the three promotion controls.
            if (clave == "5")
            {
                chkNoPermiteDescuento.Visibility = System.Windows.Visibility.Visible;
                txtVigenciaDesde.Visibility = System.Windows.Visibility.Visible;
                txtVigenciaHasta.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                chkNoPermiteDescuento.Visibility = System.Windows.Visibility.Collapsed;
                txtVigenciaDesde.Visibility = System.Windows.Visibility.Collapsed;
                txtVigenciaHasta.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        void bbListadePrecio_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {

            // A null previous id is set to 0 before the lookup runs.
            if (Pmanager.IdAnterior == null)
                Pmanager.IdAnterior = 0;

            // Fetches the entity by the `Clave` property with value 0. The callback binds the
            // entity, blanks a key combo showing "0" so a new record shows an empty key, and
            // focuses the combo.
            Pmanager.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.Clave, 0, "Clave", this.busy_otros_cargos, (s, a) =>
            {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                if (cboListaPrecio.Text == "0")
                {
                    cboListaPrecio.Text = "";
                }
                cboListaPrecio.Foco(0);

            }, 0);

            // Creates a red focus message at a left margin of 280 inside the bound layout. It
            // stays collapsed until the manager shows it.
            Pmanager.MensajeNuevo = ctrlMensajeFoco.Mostrar(
                                "", LayoutRoot_Fuente, new System.Windows.Thickness(280, 0, 0, 0), enumColorMensajeFoco.Rojo);
            Pmanager.MensajeNuevo.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// After a row edit, the text of the column-0 combo is copied into the selected row's
        /// category name, so the name saved matches what the user picked.
        /// </summary>
        private void gridMargenCosto_FinEdicionRenglon(object sender, EventArgs e)
        {
            ((ListaPrecioCategoriaUtilidad)gridMargenCosto.ItemSeleccionado).Categoria.Nombre = ((ComboText)gridMargenCosto.ObtenerControlColumna(0)).Text;
        }

        /// <summary>
        /// Runs when the manager returns an entity. The five utility boxes follow
        /// `PorcentageSobrePrecioBase`, the same rule the checkbox click applies. The grid shows
        /// the entity's detail list, except that an entity with `Id` 0 gets a new empty list. Last,
        /// the promotion controls are updated from the type combo.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;

            if (((ListaDePrecio)Pmanager.Entidad).PorcentageSobrePrecioBase)
            {
                txtUtilidad1.Visibility = System.Windows.Visibility.Visible;
                txtUtilidad2.Visibility = System.Windows.Visibility.Visible;
                txtUtilidad3.Visibility = System.Windows.Visibility.Visible;
                txtUtilidad4.Visibility = System.Windows.Visibility.Visible;
                txtUtilidad5.Visibility = System.Windows.Visibility.Visible;
            }else{
                txtUtilidad1.Visibility = System.Windows.Visibility.Collapsed;
                txtUtilidad2.Visibility = System.Windows.Visibility.Collapsed;
                txtUtilidad3.Visibility = System.Windows.Visibility.Collapsed;
                txtUtilidad4.Visibility = System.Windows.Visibility.Collapsed;
                txtUtilidad5.Visibility = System.Windows.Visibility.Collapsed;
            }

            ListaDePrecio entidadTemporal = (ListaDePrecio)Pmanager.Entidad;
            gridMargenCosto.FuenteDatos = entidadTemporal.CategoriaUtilidadDetalle;

            if (entidadTemporal.Id == 0)
                gridMargenCosto.FuenteDatos = new ListadeListaPrecioCategoriaUtilidad();

            ActivarControlesPromosion(cboTipo.Text);
        }

        /// <summary>
        /// Sets up the persistence manager: the busy indicator, the entity and list types, the
        /// control to focus, the control that triggers duplicate validation, and the key control
        /// bound to `Clave`.
        /// </summary>
        private void InicializarAP()
        {
            Pmanager.Busy = busy_otros_cargos;
            Pmanager.TipoEntidad = typeof(ListaDePrecio);

            Pmanager.TipoEntidadLista = typeof(ListaListaDePrecio);

            Pmanager.ControlFoco = "txtNombre";
            // nombre del control que obligara a validar en los campos personalizados de Formula
            Pmanager.ControlValidarDuplicado = "txtNombre";
            Pmanager.ControlClave = "cboListaPrecio";
            Pmanager.PropiedadClave = "Clave";

            // A generic search opens the shared search window titled for price lists.
            Pmanager.ResultadoObtenerBusquedaGenerica += (s, a) =>
                {
                    ServiciosBusquedaGenerica.MostrarBusquedaGenerica(
                        (AdministradorPersistencia)s,
                        "Compras - Lista de Precio");
                    
                };
            // When the next key is assigned, focus moves to the name field.
            Pmanager.ResultadoClaveSiguiente += (s, a) =>
                {
                    txtNombre.Focus();

                };
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            chkUtilidadSobrePrecioBase.Click += new EventHandler(chkUtilidadSobrePrecioBase_Click);
        }

        /// <summary>
        /// Keeps the utility boxes in step with the checkbox while the user edits. Loading an
        /// entity sets them separately in `Pmanager_ResultadoBusqueda`.
        /// </summary>
        void chkUtilidadSobrePrecioBase_Click(object sender, EventArgs e)
        {
            if (((CajaCheck)sender).IsChecked)
            {
                txtUtilidad1.Visibility = System.Windows.Visibility.Visible;
                txtUtilidad2.Visibility = System.Windows.Visibility.Visible;
                txtUtilidad3.Visibility = System.Windows.Visibility.Visible;
                txtUtilidad4.Visibility = System.Windows.Visibility.Visible;
                txtUtilidad5.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                txtUtilidad1.Visibility = System.Windows.Visibility.Collapsed;
                txtUtilidad2.Visibility = System.Windows.Visibility.Collapsed;
                txtUtilidad3.Visibility = System.Windows.Visibility.Collapsed;
                txtUtilidad4.Visibility = System.Windows.Visibility.Collapsed;
                txtUtilidad5.Visibility = System.Windows.Visibility.Collapsed;
            }
            
        }

        /// <summary>
        /// Opens the price-list print popup, passing null for both of its constructor arguments.
        /// </summary>
        private void Imprimir()
        {
            //Generando El reporte manualmente en el Popup
            PopupImpresionListaDePrecio PopupImpresion = new PopupImpresionListaDePrecio(null, null);
            PopupImpresion.Show();
        }

        /// <summary>
        /// Opens the "Monedas" screen through the main page, so it needs a `Home.Principal`
        /// ancestor.
        /// </summary>
        private void cboMoneda_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Monedas");

        }

    }
}
