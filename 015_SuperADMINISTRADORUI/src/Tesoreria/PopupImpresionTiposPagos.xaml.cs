/*
 * Lets the user set filters for a printed list of payment types and passes them to a generic
 * printing service. The constructor wires the toolbar's print and exit buttons, fills the
 * report-type and sort combos with their defaults, and adds search-as-you-type to the payment type
 * and user boxes. When the popup loads, it picks which toolbar buttons show and links each pair of
 * date fields, so the second date becomes usable only after the first is chosen. Printing collects
 * the filter controls, turns them into filter and order strings, and stores them with the report's
 * names.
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
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalogos;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    /// <summary>
    /// Reporte de Tipos de Pagos
    /// </summary>
    public partial class PopupImpresionTiposPagos : Popup
    {
        public PopupImpresionTiposPagos(Principal p = null)
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            // Required to initialize variables
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionSeriesFoliosComprobantes_Loaded);
            bbTiposComprobantesVentas.btnImprimir_onClick += new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
            bbTiposComprobantesVentas.btnSalir_onClick += new EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);
            txtNombreReporte.Text = "TESORERÍA - TIPOS DE PAGOS ";
            cargarCombos();
            // A single ServiciosBusquedaGenerica is shared by both lambdas below; each key press
            // passes the key, the entity type to search and the box itself.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroComprobante.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoPago), txtFiltroComprobante, true); };
            txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2, true); };
        }

        private void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            string filtros;
            string ordenar;

            // The controls themselves are passed, not their values, with each date range added as
            // start and then end, for ObtenerFiltros to read.
            IList<object> parametros = new List<object> { };

            parametros.Add(txtFiltroComprobante);
            parametros.Add(txtFiltroNombre);
            parametros.Add(txtFiltroNombreaImprimir);
            parametros.Add(dfFechaAlta);
            parametros.Add(dfFechaAlta2);
            parametros.Add(dfFechaCambio);
            parametros.Add(dfFechaCambio2);
            parametros.Add(dfFechaBaja);
            parametros.Add(dfFechaBaja2);
            parametros.Add(txtFiltroUsuario2);

            ServiciosImpresionGenerica sig=new ServiciosImpresionGenerica();
            // ObtenerFiltros fills filtros and ordenar through out parameters, using the current
            // text of both combos, which defaults to "Completo" and "Numérico".
            sig.ObtenerFiltros(out filtros, out ordenar, "TipoPago", cboTipoReporte.Text, cboOrdenPor.Text, parametros, false);
            // The strings built on the previous line are recorded here together with the report
            // title, the entity name and its display captions.
            sig.GrabarParametrosCatalago(filtros, ordenar, txtNombreReporte.Text, cboTipoReporte.Text, "TipoPago", "Tipo de Pago", "Tipos Pagos",1,3);
        }

        void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.da_Nuevo, false);
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.imprimir, true);
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.salir, true);
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.seguridad, true);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            dfFechaAlta2.IsEnabled = true;
            // The net effect leaves the second alta date disabled until
            // dfFechaAlta_FechaSeleccionada enables it.
            dfFechaAlta2.IsEnabled = false;
            txtNombreReporte.Foco(1000);
        }

        void cargarCombos()
        {
            // The Id values are what SelectedId matches, so setting SelectedId to 1 selects the
            // first entry of each list.
            ListaConsultaGenerica listaClaves = new ListaConsultaGenerica
            {
                new ConsultaGenerica() { Id = 1,Clave="Completo",Nombre ="Completo",ClaveNombre="Completo"},
                new ConsultaGenerica() { Id = 2,Clave="Clave y Nombre",Nombre ="Clave y Nombre",ClaveNombre="Clave y Nombre"},
            };
            this.cboTipoReporte.ItemsSource = listaClaves;
            this.cboTipoReporte.SelectedId = 1;
            
            listaClaves = new ListaConsultaGenerica
            {
                new ConsultaGenerica() { Id = 1,Clave="Numérico",Nombre ="Numérico",ClaveNombre="Numérico"},
                new ConsultaGenerica() { Id = 2,Clave="Alfabético",Nombre ="Alfabético",ClaveNombre="Alfabético"},
            };
            this.cboOrdenPor.ItemsSource = listaClaves;
            this.cboOrdenPor.SelectedId = 1;
        }

        /// <summary>
        /// Choosing a start date sets CancelarNavegacion on it, then enables the end date and
        /// focuses it with Foco(70). Clearing the start date disables the end date and resets both
        /// its Text and its Fecha, so no old end date stays on a control the print handler still
        /// passes on.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Follows the same rule as dfFechaAlta_FechaSeleccionada, for the change-date pair.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaCambio.Fecha != null)
            {
                dfFechaCambio.CancelarNavegacion = true;
                dfFechaCambio2.IsEnabled = true;
                dfFechaCambio2.Foco(70);
            }
            else
            {
                dfFechaCambio2.IsEnabled = false;
                dfFechaCambio2.Text = "";
                dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// Follows the same rule as dfFechaAlta_FechaSeleccionada, for the deletion-date pair.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaBaja.Fecha != null)
            {
                dfFechaBaja.CancelarNavegacion = true;
                dfFechaBaja2.IsEnabled = true;
                dfFechaBaja2.Foco(70);
            }
            else
            {
                dfFechaBaja2.IsEnabled = false;
                dfFechaBaja2.Text = "";
                dfFechaBaja2.Fecha = null;
            }
        }

    }
}
