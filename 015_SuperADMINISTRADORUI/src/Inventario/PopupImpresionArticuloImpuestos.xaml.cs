/*
 * A popup that collects filters for a printed report of item tax settings and passes them to
 * ServiciosImpresionGenerica. The constructor wires the button bar and the three start-date
 * fields, then fills the report-type and order combos with fixed two-entry lists. Loaded sets
 * which buttons show and focuses the report name. Each start date (alta, cambio, baja) enables its
 * paired second date only while it holds a value, and clears that second date otherwise. On print,
 * the filter controls go to ObtenerFiltros, and the resulting strings are saved with
 * GrabarParametrosCatalago.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupImpresionArticuloImpuestos : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Popup for printing the tax settings of each item. The host is taken from the
        /// application's root visual, so that root must be an VelleLio UserControlContainer or the
        /// cast throws before anything is built.
        /// </summary>
        public PopupImpresionArticuloImpuestos(SuperADMINISTRADOR.UI.Home.Principal p = null)
            : base((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionImpuestos_Loaded);
            this.bbImpuesto.btnImprimir_onClick += new EventHandler(bbImpuesto_btnImprimir_onClick);
            this.bbImpuesto.btnSalir_onClick += new EventHandler(bbImpuesto_btnSalir_onClick);
            this.dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            this.dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            this.dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            // Combos are filled in the constructor, before Loaded, so the defaults "Completo" and
            // "Numérico" are already selected when the popup shows.
            this.cargarCombos();
        }

        void bbImpuesto_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbImpuesto_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Both strings are filled by ObtenerFiltros through its out parameters before
            // GrabarParametrosCatalago uses them.
            string filtros, descripcionFiltros;
            // The controls are passed as one list in this order, with each date pair's start field
            // directly before its second field.
            IList<object> controles = new List<object>();
            controles.Add(this.txtFiltroImpuesto);
            controles.Add(this.txtFiltroNombre);
            controles.Add(this.dfFechaAlta);
            controles.Add(this.dfFechaAlta2);
            controles.Add(this.dfFechaCambio);
            controles.Add(this.dfFechaCambio2);
            controles.Add(this.dfFechaBaja);
            controles.Add(this.dfFechaBaja2);
            controles.Add(this.txtFiltroUsuario);
            ServiciosImpresionGenerica serviciosImpresion = new ServiciosImpresionGenerica();
            // The combos' display texts, e.g. "Clave y Nombre" or "Alfabético", are what gets
            // passed, so the texts in cargarCombos are the values the service receives.
            serviciosImpresion.ObtenerFiltros(out filtros, out descripcionFiltros, "ArticuloImpuestoAplicable", this.cboTipoReporte.Text, this.cboOrdenPor.Text, controles);
            // The report name comes from txtNombreReporte; "ArticuloImpuestoAplicable" is repeated
            // for the three catalog arguments.
            serviciosImpresion.GrabarParametrosCatalago(filtros, descripcionFiltros, this.txtNombreReporte.Text, this.cboTipoReporte.Text, "ArticuloImpuestoAplicable", 
                                                        "ArticuloImpuestoAplicable", "ArticuloImpuestoAplicable", 1, 3,"");
        }

        void PopupImpresionImpuestos_Loaded(object sender, RoutedEventArgs e)
        {
            // Help is hidden; print, exit and ok are shown.
            this.bbImpuesto.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.ayuda, false);
            this.bbImpuesto.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.imprimir, true);
            this.bbImpuesto.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.salir, true);
            this.bbImpuesto.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.ok, true);
            // The second alta date ends up disabled until a start date is chosen; the second
            // cambio and baja fields are not touched here.
            this.dfFechaAlta2.IsEnabled = true;
            this.dfFechaAlta2.IsEnabled = false;
            this.txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// Cargamos los combobox
        /// </summary>
        void cargarCombos()
        {
            // Each entry uses its display text as Clave, Nombre and ClaveNombre, with Ids 1 and 2.
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lista = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            this.cboTipoReporte.ItemsSource = lista;
            this.cboTipoReporte.SelectedId = 1;
            // A new list instance is created, so the two combos do not share one source.
            lista = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            this.cboOrdenPor.ItemsSource = lista;
            this.cboOrdenPor.SelectedId = 1;
        }

        /// <summary>
        /// A chosen start date enables the second alta field and moves focus into it. An emptied
        /// start date disables the second field and clears both its text and its Fecha.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaAlta.Fecha != null)
            {
                // CancelarNavegacion is set on the start field, and focus is moved explicitly to
                // the second field.
                this.dfFechaAlta.CancelarNavegacion = true;
                this.dfFechaAlta2.IsEnabled = true;
                this.dfFechaAlta2.Foco();
            }
            else
            {
                // Text and Fecha are both reset, so no stale end date remains in the filters sent
                // on print.
                this.dfFechaAlta2.IsEnabled = false;
                this.dfFechaAlta2.Text = "";
                this.dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same pairing rule as for the alta dates, applied to the cambio fields.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaCambio.Fecha != null)
            {
                this.dfFechaCambio.CancelarNavegacion = true;
                this.dfFechaCambio2.IsEnabled = true;
                this.dfFechaCambio2.Foco();
            }
            else
            {
                this.dfFechaCambio2.IsEnabled = false;
                this.dfFechaCambio2.Text = "";
                this.dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// Same pairing rule as for the alta dates, applied to the baja fields.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaBaja.Fecha != null)
            {
                this.dfFechaBaja.CancelarNavegacion = true;
                this.dfFechaBaja2.IsEnabled = true;
                this.dfFechaBaja2.Foco();
            }
            else
            {
                this.dfFechaBaja2.IsEnabled = false;
                this.dfFechaBaja2.Text = "";
                this.dfFechaBaja2.Fecha = null;
            }
        }
    }
}
