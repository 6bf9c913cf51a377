/*
 * Collects filter, sort and report-type choices for a printable list of treasury income/expense
 * concepts and passes them to a generic print service. The constructor wires the button bar, fills
 * the two combos and gives three filter boxes a key-driven lookup, all sharing one search service.
 * On load it sets which buttons show and links each start-date picker to its paired end-date
 * picker. Printing gathers the filter controls, asks ObtenerFiltros for the sort field and
 * direction, then passes those with the report name and type to GrabarParametrosCatalago.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Tesoreria.CatalagosTes
{
    public partial class PopupImpresionConceptosEntradasSalidasTesoreria : Popup
    {
        

        public PopupImpresionConceptosEntradasSalidasTesoreria(SuperADMINISTRADOR.UI.Home.Principal p=null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupImpresionConceptosEntradasSalidasTesoreria_Loaded);
            this.bbConceptosTesoreria.btnImprimir_onClick += new EventHandler(bbConceptosTesoreria_btnImprimir_onClick);
            this.bbConceptosTesoreria.btnSalir_onClick += new EventHandler(bbConceptosTesoreria_btnSalir_onClick);

            // Filled here so both combos already have a selection ("Completo", "Numérico") when
            // printing, even if the user never touches them.
            cargarCombos();

            #region Servicios Busquedas Genericas
            // One instance serves all three lambdas through their closures. Each call passes the
            // pressed key, the entity type to look up and the box that receives the result.
            var sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();

            this.txtFiltroConceptoTesoreria.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ConceptoIngresoEgresoTesoreria), this.txtFiltroConceptoTesoreria, true);
            };

            this.txtFiltroConceptoTipo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoConceptoIngresoEgresoTesoreria), this.txtFiltroConceptoTipo, true);
            };

            this.txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), this.txtFiltroUsuario2, true);
            };
            #endregion

            
        }

        private void PopupImpresionConceptosEntradasSalidasTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            //ocultar boton expander
            this.bbConceptosTesoreria.MostrarBoton(enumTipoBoton.Expander, false);

            //mostrar boton btnImprimir
            this.bbConceptosTesoreria.MostrarBoton(enumTipoBoton.btnImprimir, true);

            //mostrar boton btnReportes
            this.bbConceptosTesoreria.MostrarBoton(enumTipoBoton.btnReportes, true);

            //mostrar boton btnSalir
            this.bbConceptosTesoreria.MostrarBoton(enumTipoBoton.btnSalir, true);

            // Each start-date handler decides whether its paired end date can be entered.
            this.dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            this.dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            this.dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // dfFechaAlta2 ends up disabled, so an alta end date can only be typed after
            // dfFechaAlta holds a date.
            this.dfFechaAlta2.IsEnabled = true;
            this.dfFechaAlta2.IsEnabled = false;

            this.txtNombreReporte.Foco(1000);
        }

        #region Eventos Fecha
        /// <summary>
        /// When a start date is chosen, navigation on the start picker is cancelled and the end
        /// picker is enabled and focused. When the start date is cleared, the end picker is
        /// disabled and both its Text and Fecha are emptied, so no end date stays set without a
        /// start date.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaAlta.Fecha != null)
            {
                this.dfFechaAlta.CancelarNavegacion = true;
                this.dfFechaAlta2.IsEnabled = true;
                this.dfFechaAlta2.Foco(70);
            }
            else
            {
                this.dfFechaAlta2.IsEnabled = false;
                this.dfFechaAlta2.Text = "";
                this.dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same start/end pairing as the alta dates, applied to the cambio range.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaCambio.Fecha != null)
            {
                this.dfFechaCambio.CancelarNavegacion = true;
                this.dfFechaCambio2.IsEnabled = true;
                this.dfFechaCambio2.Foco(70);
            }
            else
            {
                this.dfFechaCambio2.IsEnabled = false;
                this.dfFechaCambio2.Text = "";
                this.dfFechaCambio2.Fecha = null;
            }

        }

        /// <summary>
        /// Same start/end pairing as the alta dates, applied to the baja range.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaBaja.Fecha != null)
            {
                this.dfFechaBaja.CancelarNavegacion = true;
                this.dfFechaBaja2.IsEnabled = true;
                this.dfFechaBaja2.Foco(70);
            }
            else
            {
                this.dfFechaBaja2.IsEnabled = false;
                this.dfFechaBaja2.Text = "";
                this.dfFechaBaja2.Fecha = null;
            }
        }
        #endregion

        #region Eventos BarraBotones
        void bbConceptosTesoreria_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Nothing is printed here directly; the handler only builds the filters and parameters and
        /// hands them to ServiciosImpresionGenerica.
        /// </summary>
        void bbConceptosTesoreria_btnImprimir_onClick(object sender, EventArgs e)
        {
            #region Cambio
            string campoOrdenamiento = "";
            string Ordenamiento = "";

            // Holds both ends of each date range and the three lookup boxes. txtNombreReporte is
            // not in the list because it is passed separately as the report name.
            IList<object> controles = new List<object>();
            controles.Add(this.txtFiltroConceptoTesoreria);
            controles.Add(this.txtFiltroNombre);
            controles.Add(this.txtFiltroNombreCorto);
            controles.Add(this.txtFiltroConceptoTipo);
            controles.Add(this.dfFechaAlta);
            controles.Add(this.dfFechaAlta2);
            controles.Add(this.dfFechaCambio);
            controles.Add(this.dfFechaCambio2);
            controles.Add(this.dfFechaBaja);
            controles.Add(this.dfFechaBaja2);
            controles.Add(this.txtFiltroUsuario2);

            
            var conceptoingreso = new Core.ConceptoIngresoEgresoTesoreria();

            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

          
            // Must run first: its two out values become the first two arguments of
            // GrabarParametrosCatalago. It works from the combos' displayed text, so it depends on
            // the exact strings set in cargarCombos.
            sig.ObtenerFiltros(out campoOrdenamiento, out Ordenamiento, "ConceptoIngresoEgresoTesoreria", cboTipoReporte.Text, cboOrdenPor.Text, controles);
            // The two title strings are the singular and plural names of the catalog; the entity
            // name must match the one given to ObtenerFiltros.
            sig.GrabarParametrosCatalago(campoOrdenamiento, Ordenamiento,
                                               this.txtNombreReporte.Text,
                                               cboTipoReporte.Text,
                                               "ConceptoIngresoEgresoTesoreria",
                                               "Concepto de Ingreso/Egreso de Tesorería",
                                               "Conceptos de Ingreso/Egreso de Tesorería",
                                               1, 3);
            #endregion
          

        }
        #endregion

        #region cargarCombos
        /// <summary>
        /// Each option uses the same text for Clave, Nombre and ClaveNombre, and the print handler
        /// reads the combos' Text. Renaming an option therefore changes the value sent to the print
        /// service.
        /// </summary>
        private void cargarCombos()
        {

            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
           

            cboTipoReporte.ItemsSource = lista;
            cboTipoReporte.SelectedId = 1;

            // A new list is needed because the first one stays bound to cboTipoReporte. Adding to
            // it would put the sort options into that combo too.
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });

            cboOrdenPor.ItemsSource = lista;
            cboOrdenPor.SelectedId = 1;
        }
        #endregion
    }
}
