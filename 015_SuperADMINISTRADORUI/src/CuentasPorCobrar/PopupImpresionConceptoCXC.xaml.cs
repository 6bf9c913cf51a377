/*
 * Shows a popup that collects report filters for charge and credit concepts: accounts payable when
 * the type is 2, accounts receivable for any other value. On load it sets up the buttons and fills
 * the two combos. It then restores the last values entered, read from isolated storage, as the
 * DataContext of LayoutRoot_Fuente. Each of the three date pairs enables its second date only
 * while the first has a value. Printing hands the eight filter controls to
 * ServiciosImpresionGenerica and then writes the current DataContext back to the same file for the
 * next opening.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupImpresionConceptoCXC : Popup
    {
        /// <summary>
        /// A value of 2 selects the payable entity, names and labels, and any other value selects
        /// receivable. The constructor always overwrites this default.
        /// </summary>
        private int Tipo = 2;        
        /// <summary>
        /// Both types use the same file name, so printing under one type changes what the other
        /// type restores next time.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "ConceptoCuentaPorPagar_rptConceptoCuentasPorPagar.txt";
        private PaginaBase _paginaBase;

        /// <summary>
        /// The popup is hosted in the application's root visual. The cast throws
        /// InvalidCastException if that visual is not a UserControlContainer.
        /// </summary>
        public PopupImpresionConceptoCXC(int tipo, Home.Principal p = null, PaginaBase paginaBase = null)
            : base((UserControlContainer)App.Current.RootVisual)
        {
            InitializeComponent();
            Tipo = tipo;
            // Only type 2 relabels the concept filter and the report name. Other types keep the
            // labels set in the markup.
            if (tipo == 2)
            {
                txtFiltroConcepto.Etiqueta = "Concepto de cargo/abono de CXP";
                txtNombreReporte.Text = "CONCEPTOS DE CARGOS/ABONOS CXP";
            }

            _paginaBase = paginaBase;

            Loaded += PopupImpresionConceptoCXC_Loaded;

            bbConceptoCXC.btnImprimir_onClick += bbConceptoCXC_btnImprimir_onClick;
            bbConceptoCXC.btnSalir_onClick += bbConceptoCXC_btnSalir_onClick;
            dfFechaAlta.FechaSeleccionada += dfFechaAlta_FechaSeleccionada;
            dfFechaCambio.FechaSeleccionada += dfFechaCambio_FechaSeleccionada;
            dfFechaBaja.FechaSeleccionada += dfFechaBaja_FechaSeleccionada;
            Closed += PopupImpresionConceptoCXC_Closed;

            // Both key handlers share one search service. Tipo is read at each keystroke, not
            // captured here.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) =>
            {
                if (Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(ConceptoCargoAbonoCuentaPorPagar), txtFiltroConcepto, true);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(ConceptoCargoAbonoCuentaPorCobrar), txtFiltroConcepto, true);
            };

            txtFiltroUsuario.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario, true);
            };

        }

        void PopupImpresionConceptoCXC_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
                _paginaBase.Focus();
        }

        /// <summary>
        /// For example, picking a date in dfFechaAlta cancels its own navigation, enables
        /// dfFechaAlta2 and moves focus there. Clearing it disables dfFechaAlta2 and empties both
        /// its text and its date, so an end date never remains without a start date.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco();
            }
            else
            {
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// This follows the same pattern as the alta pair, for the change dates.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaCambio.Fecha != null)
            {
                dfFechaCambio.CancelarNavegacion = true;
                dfFechaCambio2.IsEnabled = true;
                dfFechaCambio2.Foco();
            }
            else
            {
                dfFechaCambio2.IsEnabled = false;
                dfFechaCambio2.Text = "";
                dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// This follows the same pattern as the alta pair, for the deletion dates.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaBaja.Fecha != null)
            {
                dfFechaBaja.CancelarNavegacion = true;
                dfFechaBaja2.IsEnabled = true;
                dfFechaBaja2.Foco();
            }
            else
            {
                dfFechaBaja2.IsEnabled = false;
                dfFechaBaja2.Text = "";
                dfFechaBaja2.Fecha = null;
            }
        }

        void bbConceptoCXC_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        void bbConceptoCXC_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        private void Imprimir()
        {
            string filtro, descFiltro;
            // Holds the concept filter, then each date pair as start and end, then the user
            // filter.
            IList<object> ent = new List<object>();
            ent.Add(txtFiltroConcepto);
            ent.Add(dfFechaAlta);
            ent.Add(dfFechaAlta2);
            ent.Add(dfFechaCambio);
            ent.Add(dfFechaCambio2);
            ent.Add(dfFechaBaja);
            ent.Add(dfFechaBaja2);
            ent.Add(txtFiltroUsuario);

            ServiciosImpresionGenerica s = new ServiciosImpresionGenerica();

            // The entity name passed to both calls must match the type used by the concept search
            // in the constructor.
            if (Tipo == 2)
            {
                // ObtenerFiltros fills filtro and descFiltro. GrabarParametrosCatalago then
                // consumes them, so this call has to come first.
                s.ObtenerFiltros(out filtro, out descFiltro, "ConceptoCargoAbonoCuentaPorPagar", cboContenido.Text, cboOrdenPor.Text,
                    ent, false, "ent");
                s.GrabarParametrosCatalago(filtro, descFiltro, txtNombreReporte.Text, cboContenido.Text, "ConceptoCargoAbonoCuentaPorPagar",
                    "Concepto de Cargos/Abonos CXP", "Conceptos de Cargos/Abonos CXP", 1, 3);
            }
            else
            {
                s.ObtenerFiltros(out filtro, out descFiltro, "ConceptoCargoAbonoCuentaPorCobrar", cboContenido.Text, cboOrdenPor.Text,
                    ent, false, "ent");
                s.GrabarParametrosCatalago(filtro, descFiltro, txtNombreReporte.Text, cboContenido.Text, "ConceptoCargoAbonoCuentaPorCobrar",
                    "Concepto de Cargos/Abonos CXC", "Conceptos de Cargos/Abonos CXC", 1, 3);
            }

            // This DataContext is the CatalagoSeleccion assigned by CargarUltimoTeclado during
            // Loaded. Saving it makes the next opening show these same choices.
            CatalagoSeleccion especificar_ = (CatalagoSeleccion) LayoutRoot_Fuente.DataContext;
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(especificar_), _nombreArchivoUltimosTecleados);
        }

        void PopupImpresionConceptoCXC_Loaded(object sender, RoutedEventArgs e)
        {
            // The Nuevo button is hidden, because this popup only prints and exits.
            bbConceptoCXC.MostrarBoton(enumTipoBoton.Nuevo, false);
            bbConceptoCXC.MostrarBoton(enumTipoBoton.Imprimir);
            bbConceptoCXC.MostrarBoton(enumTipoBoton.Salir);
            txtNombreReporte.Foco(1000);
            // The combos are filled before the saved selection is bound, so their items exist when
            // the DataContext is assigned.
            cargarCombos();
            CargarUltimoTeclado();
        }

        /// <summary>
        /// Both combos use ids 1 and 2 and start at id 1, which matches the defaults of 1 that
        /// CargarUltimoTeclado uses when there is no saved file.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica Lista = new ListaConsultaGenerica();
            Lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            Lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboContenido.ItemsSource = Lista;
            cboContenido.SelectedId = 1;

            Lista = new ListaConsultaGenerica();
            Lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            Lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = Lista;
            cboOrdenPor.SelectedId = 1;
        }

        private void CargarUltimoTeclado()
        {
            // An empty string means nothing has been saved yet.
            string ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            CatalagoSeleccion especificar = new CatalagoSeleccion();
            // When content exists, the file is read a second time and deserialized into the
            // selection.
            if (ultimosTecleados !="")
                especificar = (CatalagoSeleccion)JsonManager.ConvertJsonToObject(typeof(CatalagoSeleccion), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                // With no saved state, the defaults are Completo and Numérico, plus a report name
                // that matches the type.
                especificar.Contenido = 1;
                especificar.OrdenadoPor = 1;

                if (Tipo == 2)
                    especificar.NombreReporte = "CONCEPTOS DE CARGOS/ABONOS CXP";
                else
                    especificar.NombreReporte = "CONCEPTOS DE CARGOS/ABONOS CXC";
            }

            // Replacing the DataContext rebinds the form to the restored or default values.
            LayoutRoot_Fuente.DataContext = especificar;
        }
    }
}
