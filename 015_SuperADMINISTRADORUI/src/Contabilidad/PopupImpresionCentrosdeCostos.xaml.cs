/*
 * Collects filters and options for a cost-centre catalogue report and passes them to the generic
 * print service. The constructor fills the report-type and order combos and links the name filter
 * to the generic search over CentroCosto. It also wires the button bar. Loaded picks which buttons
 * appear and hooks the three date-range handlers, and each handler enables its second date only
 * after a first date is chosen. Imprimir gathers the filter controls, asks
 * ServiciosImpresionGenerica to turn them into filter strings, shortens their entity prefix and
 * saves the report parameters.
 */
#region

using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;

#endregion

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupImpresionCentrosdeCostos : Popup
    {
        /// <summary>
        /// The base constructor hosts the popup in the application's root visual, cast to
        /// UserControlContainer.
        /// </summary>
        public PopupImpresionCentrosdeCostos(SuperADMINISTRADOR.UI.Home.Principal p = null)
            : base((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(PopupImpresionCentrosdeCostos_Loaded);

            // One search-service instance, captured by the key handler, serves every keystroke in
            // the name filter.
            var sbg = new ServiciosBusquedaGenerica();

            // Each key pressed in txtFiltroNombre goes to FiltrarBusqueda, which searches
            // CentroCosto by its "Nombre" property.
            txtFiltroNombre.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CentroCosto),
                txtFiltroNombre, false, null, "Nombre", 0, "", false, "", "", null, "");

            bbCentrosdeCostos.btnImprimir_onClick += new EventHandler(bbCentrosdeCostos_btnImprimir_onClick);
            bbCentrosdeCostos.btnSalir_onClick += new EventHandler(bbCentrosdeCostos_btnSalir_onClick);

            cargarCombos();

            // Controles Foco.
            txtFiltroCentros.ControlSiguiente = txtFiltroNombre;
            // Moving forward from the centre filter sends focus to the name filter through a
            // delayed Foco call.
            txtFiltroCentros.OnControlAdelante += (s, a) => { txtFiltroNombre.Foco(100);};
        }

        private void bbCentrosdeCostos_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds ListadoFiltro from the name filter, the three pairs of start and end dates, the
        /// user filter and the centre filter, in that order.
        /// </summary>
        private void bbCentrosdeCostos_btnImprimir_onClick(object sender, EventArgs e)
        {
            var serviciosPlantillaMaterial = new ServiciosImpresionGenerica();
            string Filtros, OtrosFiltros;
            const string strFiltroGeneral = "";
            IList<object> ListadoFiltro = new List<object>();

            ListadoFiltro.Add(txtFiltroNombre);

            ListadoFiltro.Add(dfFechaAlta);
            ListadoFiltro.Add(dfFechaAlta2);
            ListadoFiltro.Add(dfFechaCambio);
            ListadoFiltro.Add(dfFechaCambio2);
            ListadoFiltro.Add(dfFechaBaja);
            ListadoFiltro.Add(dfFechaBaja2);
            ListadoFiltro.Add(txtFiltroUsuario2);
            
            ListadoFiltro.Add(txtFiltroCentros);


            // Fills Filtros and OtrosFiltros from the list, using the entity "CentroCosto", the
            // selected report-type and order texts, and the alias "entidad".
            serviciosPlantillaMaterial.ObtenerFiltros(out Filtros, out OtrosFiltros, "CentroCosto", cboTipoReporte.Text, cboOrdenPor.Text, ListadoFiltro, false, "entidad", strFiltroGeneral, false, 0, "", false, false, false);
            // Removes the entity segment from the prefix, so "entidad.CentroCosto.Nombre" becomes
            // "entidad.Nombre".
            Filtros = Filtros.Replace("entidad.CentroCosto.", "entidad.");

            // Saves the report under the name typed in txtNombreReporte, together with the chosen
            // report type and the catalogue's singular and plural titles.
            serviciosPlantillaMaterial.GrabarParametrosCatalago(Filtros, OtrosFiltros, txtNombreReporte.Text, cboTipoReporte.Text,
                                                                "CentroCosto", "Centro de Inventario", "Centros de Inventarios", 1, 3, "", 0, 0, 0);

        }

        /// <summary>
        /// Hides Importar and shows exit, print and clear.
        /// </summary>
        private void PopupImpresionCentrosdeCostos_Loaded(object sender, RoutedEventArgs e)
        {
            bbCentrosdeCostos.MostrarBoton(enumTipoBoton.Importar, false);
            bbCentrosdeCostos.MostrarBoton(enumTipoBoton.SalirSinGuardar, true);
            bbCentrosdeCostos.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbCentrosdeCostos.MostrarBoton(enumTipoBoton.limpiar, true);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;
            // Puts the first focus on the report name.
            txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// Both combos preselect Id 1, which makes "Completo" and "Numérico" the defaults.
        /// </summary>
        private void cargarCombos()
        {
            var alCompleto = new ListaConsultaGenerica
            {
                new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo"}
            };
            cboTipoReporte.ItemsSource = alCompleto;
            cboTipoReporte.SelectedId = 1;

            var alOrden = new ListaConsultaGenerica
            {
                new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico"},
                new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético"}
            };
            cboOrdenPor.ItemsSource = alOrden;
            cboOrdenPor.SelectedId = 1;
        }

        /// <summary>
        /// When a start date is chosen, navigation is cancelled and the end field is enabled and
        /// focused. When the date is cleared, the end field is disabled and emptied, so no leftover
        /// end date is gathered for printing.
        /// </summary>
        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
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
        /// Applies the same start and end rule to the change-date pair.
        /// </summary>
        private void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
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
        /// Applies the same start and end rule to the removal-date pair.
        /// </summary>
        private void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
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
