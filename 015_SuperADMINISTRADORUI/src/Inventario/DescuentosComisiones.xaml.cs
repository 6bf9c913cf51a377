/*
 * Edits discount and commission records (DescuentoListaPrecio) through ctrlAP, with their
 * PorcentajeDescuento rows edited in gridDescuentos. On Loaded it hooks into the parent PaginaBase
 * for form completion, the New button and printing, then sets up the grid and ctrlAP. When the
 * form completes, the first record by Clave is loaded. A search result binds the entity to
 * LayoutRoot_Fuente and its rows to the grid. Before saving, the grid rows are copied back into
 * the entity. New fills the grid with rows built from the price lists.
 */
using System;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario {
    public partial class DescuentosComisiones : VelleLio.Silverlight.Controls.PaginaBase {

        /// <summary>
        /// Resolved on every access by searching the ancestors for a PaginaBase. It can be null,
        /// which Loaded checks for.
        /// </summary>
        private PaginaBase PBase {
            get {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        public DescuentosComisiones() {
            InitializeComponent();
            this.Loaded += DescuentosComisiones_Loaded;
            gridDescuentos.FinEdicionRenglon += gridDescuentos_FinEdicionRenglon;
            txtInformacionGenerica.Aceptar_Click += txtInformacionGenerica_Aceptar_Click;
            txtInformacionGenerica.AntesAbrirCaptura += txtInformacionGenerica_AntesAbrirCaptura;
            // Choosing a class starts editing the grid, passing 1 to IniciarEdicion.
            cboClase.ElementoSeleccionado += cboClase_ElementoSeleccionado;
            gridDescuentos.ControlAnterior = cboClase;
        }

        private void DescuentosComisiones_btnNuevo_onClick(object sender, EventArgs e) {
            // The sender carries a bool. Only when it is true is the grid replaced by the fetched
            // price-list rows.
            if ((bool)sender) {
                ObtenerListasPrecios((s, a) => {
                    gridDescuentos.FuenteDatos = (ListaPorcentajeDescuento)s;
                });
            }
        }

        private void DescuentosComisiones_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            if (PBase != null) {
                PBase.RequestManager.FormComplete += RequestManager_FormComplete;
                PBase.AyudaPagina = "Ayuda04-07Inventarios-Descuentos-Comisiones.htm";
                PBase.ObtenerBarraBotones().btnNuevo_onClick += DescuentosComisiones_btnNuevo_onClick;
                PBase.btnImprimir_onClick += PBase_btnImprimir_onClick;
            }
            gridDescuentos.ManejaContextMenu = false;
            // These types tell the grid which row entity and which list type it creates.
            gridDescuentos.TipoEntidadCaptura = typeof(PorcentajeDescuento);
            gridDescuentos.TipoEntidadCapturaLista = typeof(ListaPorcentajeDescuento);
            InicializarAP();
        }

        private void RequestManager_FormComplete(object sender, EventArgs e) {
            // Fetches the first entity ordered by "Clave" and, once it arrives, puts focus on
            // cboClave.
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Primero, 0, "Clave", busy_descuentos_comisiones, (s, a) => {
                cboClave.Foco(700);
            }, 0);
        }

        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e) {
            // The DataContext is the current entity. If it has no InformacionGenerica, the editor
            // gets a new empty one. The button bar and ctrlAP are also handed over.
            DescuentoListaPrecio descuento = (DescuentoListaPrecio)LayoutRoot_Fuente.DataContext;
            txtInformacionGenerica.EntidadInformacionGenerica = descuento.InformacionGenerica;
            if (descuento.InformacionGenerica == null) {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = PBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// The editor passes the accepted InformacionGenerica as sender, and it is stored on
        /// ctrlAP's current entity.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e) {
            ((DescuentoListaPrecio)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e) {
            // The grid is given the entity's own PorcentajeDescuento list while the form binds to
            // the entity itself.
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = (DescuentoListaPrecio)ctrlAP.Entidad;
            gridDescuentos.FuenteDatos = ((DescuentoListaPrecio)ctrlAP.Entidad).PorcentajeDescuento;
        }

        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e) {
            DescuentoListaPrecio descuento = (DescuentoListaPrecio)LayoutRoot_Fuente.DataContext;
            // Copies the edited grid rows into the entity before EjecutarGrabar. Without this step
            // the save would send the list from the last load.
            descuento.PorcentajeDescuento = gridDescuentos.ObtenerListaDatos();
            ctrlAP.EjecutarGrabar();
        }

        private void gridDescuentos_FinEdicionRenglon(object sender, EventArgs e) {
            // The sender is an int compared with the grid's row count. Example: with 3 rows,
            // finishing edit 3 sends focus to the button bar.
            if (((int)sender).Equals(gridDescuentos.ObtenerTotalRegistros())) {
                PBase.ObtenerBarraBotones().EnviarFoco();
            }
        }

        private void cboClase_ElementoSeleccionado(object sender, EventArgs e) {
            gridDescuentos.IniciarEdicion(1);
        }

        private void PBase_btnImprimir_onClick(object sender, EventArgs e) {
            // Creates the print popup with a null argument.
            PopupImpresionDescuentosComisiones popup = new PopupImpresionDescuentosComisiones(null);
            popup.Show();
        }

        /// <summary>
        /// Keys records by the Clave property entered in cboClave. New records focus txtNombre, and
        /// duplicates are checked on txtNombre. A generic search opens under the
        /// "Inventarios-Descuentos/Comisiones" title.
        /// </summary>
        private void InicializarAP() {
            ctrlAP.Busy = busy_descuentos_comisiones;
            ctrlAP.TipoEntidad = typeof(DescuentoListaPrecio);
            ctrlAP.TipoEntidadLista = typeof(ListaDescuentoListaPrecio);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) => {
                Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Inventarios-Descuentos/Comisiones", "", null, false, null, null, "");
            };
            ctrlAP.ResultadoClaveSiguiente += (s, a) => {
                txtNombre.Focus();
            };
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
            ctrlAP.ControlValidarDuplicado = "txtNombre";
        }

        /// <summary>
        /// Sends no parameters. The deserialized list reaches the optional callback as its sender,
        /// with empty EventArgs.
        /// </summary>
        private void ObtenerListasPrecios(EventHandler callback = null) {
            new AjaxRequest {
                Uri = "Inventarios/ObtenerListasPreciosSL",
                AjaxResponse = (s, a) => {
                    ListaPorcentajeDescuento lista = (ListaPorcentajeDescuento)JsonManager.ConvertJsonToObject(typeof(ListaPorcentajeDescuento), a.Result);
                    if (callback != null) {
                        callback(lista, new EventArgs());
                    }
                }
            }.Request(null, null);
        }
    }
}
