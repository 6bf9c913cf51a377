/*
 * Code-behind for the treasury charge/credit concepts page, which edits
 * ConceptoIngresoEgresoTesoreria records through the ctrlAP persistence control. The constructor
 * configures ctrlAP. On the first Loaded the page wires into the parent page's request manager,
 * print button and help page; when the form completes, ctrlAP loads an entity by key. Each search
 * result is bound as the DataContext, and a label then shows whether the selected key is an inflow
 * or an outflow concept. The generic-information popup reads from and writes back to that same
 * DataContext, so it needs a search to have run first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Tesoreria.CatalagosTes {
    public partial class ConceptosTesoreria : PaginaBase {
        /// <summary>
        /// Recomputed on every access through ObtenerPadre and may be null, for example when no
        /// parent PaginaBase is found.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        /// <summary>
        /// Ensures the handlers in the Loaded event are attached only the first time, since Loaded
        /// can fire again and would otherwise subscribe duplicates.
        /// </summary>
        private bool cargandoForma = true;

        public ConceptosTesoreria() {
            InitializeComponent();
            InicializarAP();

            Loaded += new RoutedEventHandler(ConceptosTesoreria_Loaded);
            cboClave.ElementoSeleccionado += new EventHandler(cboClave_ElementoSeleccionado);
        }

        private void ConceptosTesoreria_Loaded(object sender, RoutedEventArgs e) {
            if (cargandoForma) {
                if (PaginaBase != null) {
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.AyudaPagina = "Ayuda07-01-1Tesoreria-Conceptos_Cargo-Abono.htm";
                }
                cargandoForma = false;
                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            }
        }

        /// <summary>
        /// Casts the DataContext set by ctrlAP_ResultadoBusqueda, so the popup gives the editor
        /// either the current InformacionGenerica or a new empty one when it is null.
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, System.EventArgs e) {
            txtInformacionGenerica.EntidadInformacionGenerica = ((ConceptoIngresoEgresoTesoreria)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            if (((ConceptoIngresoEgresoTesoreria)LayoutRoot_Fuente.DataContext).InformacionGenerica == null) {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// The popup passes the accepted InformacionGenerica as sender, and it replaces the one on
        /// the bound concept.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, System.EventArgs e) {
            ((ConceptoIngresoEgresoTesoreria)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }


        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e) {
            (new PopupImpresionConceptosEntradasSalidasTesoreria(null)).Show();
        }

        /// <summary>
        /// After the form completes, asks ctrlAP to fetch an entity by the "Clave" property,
        /// showing busy_conceptos_tesoreria while it runs, and then focuses the key combo.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e) {
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_conceptos_tesoreria, (s, a) => {
                cboClave.Foco(0);
            });
        }

        /// <summary>
        /// The control names are strings that must match elements in the XAML: txtNombre gets focus
        /// and is checked for duplicates, and cboClave supplies the key.
        /// </summary>
        private void InicializarAP() {
            ctrlAP.Busy = busy_conceptos_tesoreria;
            ctrlAP.TipoEntidad = typeof(ConceptoIngresoEgresoTesoreria);
            ctrlAP.TipoEntidadLista = typeof(ListaConceptoIngresoEgresoTesoreria);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlValidarDuplicado = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";

            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) => {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria-Conceptos_CargosAbonos_Tesoreria");
            };
            ctrlAP.ResultadoClaveSiguiente += (s, a) => {
                txtNombre.Focus();
            };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
        }

        /// <summary>
        /// Refreshes the record count and rebinds the form. The label update is deferred 150 ms
        /// through a one-shot timer so that it reads cboClave after the new DataContext has been
        /// applied.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, System.EventArgs e) {
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            Tools.TimerUnaSolaVez(150, (s, a) => {
                MostrarTipoConcepto();
            });
        }

        private void cboClave_ElementoSeleccionado(object sender, System.EventArgs e) {
            MostrarTipoConcepto();
        }

        /// <summary>
        /// The key must parse as an integer, or int.Parse throws. Keys below 100 show "Entradas o
        /// Cargos", and keys 101 to 199 show "Salidas o Abonos"; for example, 150 gives Salidas. A
        /// key of exactly 100, of 200 or more, or no selection at all (SelectedId 0) leaves the
        /// label as it was.
        /// </summary>
        private void MostrarTipoConcepto() {
            if (cboClave.SelectedId > 0) {
                var nClave = int.Parse(((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboClave.SelectedItem).Clave);
                if (nClave < 100) {
                    lblEntradaSalida.Text = "Entradas o Cargos";
                }
                if (nClave > 100 && nClave < 200) {
                    lblEntradaSalida.Text = "Salidas o Abonos";
                }
            }
        }

    }
}
