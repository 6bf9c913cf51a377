/*
 * Maintenance page for ConceptoEntradaSalida records driven by the ctrlAP persistence control. The
 * constructor configures ctrlAP (entity and list types, and the key and focus controls by name)
 * and subscribes handlers. On the first Loaded it wires the parent page's FormComplete and print
 * events and the generic-information capture events. FormComplete fetches the first pending entity
 * by Clave. Each search result becomes the DataContext and updates the entry/exit label from the
 * selected key.
 */
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ConceptosEntradasSalidasInventario : PaginaBase
    {
        /// <summary>
        /// Looked up anew on every access by searching the visual parents for a PaginaBase.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
        }

        /// <summary>
        /// True until the first Loaded finishes, so the parent events are subscribed only once even
        /// if Loaded fires again.
        /// </summary>
        private bool cargandoForma = true;

        public ConceptosEntradasSalidasInventario()
        {
            // Obligatorio para inicializar las variables
            InitializeComponent();
            // Runs before any Loaded event, so ctrlAP is fully configured before FormComplete asks
            // it for an entity.
            InicializarAP();

            // todas las cargas de datos deben de hacerse en este evento
            this.Loaded += new System.Windows.RoutedEventHandler(ConceptosdeInventarios_Loaded);

            cboClave.ElementoSeleccionado += new EventHandler(cboClave_ElementoSeleccionado);
        }

        void cboClave_ElementoSeleccionado(object sender, EventArgs e)
        {
            ShowTipoConcepto();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Loads the first pending record keyed by Clave and moves focus to cboClave once it
            // arrives.
            ctrlAP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.PrimeroPendiente, 0, "Clave", busy_ConceptosdeInventario, (s, a) =>
            {
                cboClave.Foco(0);
            });
        }

        private void ConceptosdeInventarios_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                PaginaBase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);
                PaginaBase.btnImprimir_onClick += new System.EventHandler(PaginaBase_btnImprimir_onClick);

                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina ="Ayuda04-01-3Inventarios-Conceptos-Entrada-Salida-Inventarios.htm";
                }
                
                cargandoForma = false;

                txtInformacionGenerica.Aceptar_Click += new System.EventHandler(txtInformacionGenerica_Aceptar_Click);
                txtInformacionGenerica.AntesAbrirCaptura += new System.EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            }

        }

        /// <summary>
        /// Before the capture opens, it receives the current entity's InformacionGenerica, or a new
        /// empty one when that is null, plus the parent toolbar and ctrlAP.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((ConceptoEntradaSalida)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((ConceptoEntradaSalida)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// The sender is the edited InformacionGenerica; it is written back onto the entity in the
        /// DataContext.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((ConceptoEntradaSalida)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionConceptosEntradasSalidasInventario CtrlImpresion = new PopupImpresionConceptosEntradasSalidasInventario(null);
            CtrlImpresion.Show();
        }

        /// <summary>
        /// Each found entity becomes the form's DataContext, and the label is refreshed for its
        /// key.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

            ctrlAP.TotalRegistros();

            ShowTipoConcepto();
        }

        private void InicializarAP()
        {
            ctrlAP.Busy = busy_ConceptosdeInventario;
            ctrlAP.TipoEntidad = typeof(ConceptoEntradaSalida);
            ctrlAP.TipoEntidadLista = typeof(ListaConceptoEntradaSalida);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlValidarDuplicado = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";

            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Inventarios-Cuentas", "");
            };

            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
                txtNombre.Focus();
            };


            ctrlAP.ResultadoBusqueda += new System.EventHandler(ctrlAP_ResultadoBusqueda);

        }

        /// <summary>
        /// Parses the selected item's Clave text as an integer, so a non-numeric Clave throws.
        /// Below 100 shows entries, 101 to 199 shows exits, and 201 shows initial inventory. For
        /// example, "150" gives "Salidas o Abonos". Values of 100, 200 or above 201 leave the label
        /// unchanged.
        /// </summary>
        void ShowTipoConcepto()
        {
            // A SelectedId of 0 or less means no key is chosen, and the label keeps its previous
            // text.
            if (cboClave.SelectedId > 0)
            {
                int i = int.Parse(((ConsultaGenerica)cboClave.SelectedItem).Clave);

                if (i < 100)
                {
                    lblEntradaSalida.Text = "Entradas o Cargos";
                }
                if (i > 100 && i < 200)
                {
                    lblEntradaSalida.Text = "Salidas o Abonos";
                }

                if (i == 201)
                {
                    lblEntradaSalida.Text = "Inventario Inicial(Entrada)";
                }
            }

        }

    }
}
