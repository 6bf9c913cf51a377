/*
 * Gathers filter settings for a bank catalog report and hands them to the generic print services.
 * The constructor fills the report-type and sort-order combos and wires the button bar and the
 * user search box. The Loaded handler sets which buttons show and hooks the three date-range
 * handlers. Each range (alta, cambio, baja) keeps its second date field disabled and empty until
 * the first field has a date. Printing turns the seven filter controls into two strings with
 * ObtenerFiltros, then passes them to GrabarParametrosCatalago along with the report name and
 * type.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.CoreData;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Threading;
using System.ServiceModel.Channels;
using SuperADMINISTRADOR.UI.ViewModels;
using Microsoft.Maps.MapControl;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Comun;
using System.ServiceModel;
using System.Windows.Printing;
using C1.Silverlight.Extended;
using System.Diagnostics.Eventing;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.PopupGenerica;
using SuperADMINISTRADOR.UI.Tesoreria.CatalagosTes;

namespace SuperADMINISTRADOR.UI.Tesoreria.CatalagosTes
{
	public partial class PopupImpresionBancos : Popup
	{
		#region Miembros

		// Todos los miembros, propiedades y procedimientos Sub para este control
		public PopupImpresionBancos(Principal p = null)
			: base((UserControlContainer)Application.Current.RootVisual)
		{
			// Always needed.
			InitializeComponent();

			this.Loaded += new RoutedEventHandler(PopupImpresionSeriesFoliosComprobantes_Loaded);

			bbSeriesFoliosComprobantes.btnImprimir_onClick += new EventHandler(bbSeriesFoliosComprobantes_btnImprimir_onClick);
			bbSeriesFoliosComprobantes.btnSalir_onClick += new EventHandler(bbSeriesFoliosComprobantes_btnSalir_onClick);
			// The combos are filled here, before the popup loads, so both start with Id 1
			// selected.
			cargarCombos();
			ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
			// Each key press in the user filter goes to FiltrarBusqueda with the Usuario type and
			// the "Clave" argument, so the box searches users rather than banks.
			txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroUsuario2, true, null, "Clave", 0, "", false, "", "", null, ""); };
		}

        private void bbSeriesFoliosComprobantes_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bbSeriesFoliosComprobantes_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Both strings are out values from ObtenerFiltros and are only read by
            // GrabarParametrosCatalago, so the two calls must stay in this order.
            string clasePropiedadesOrden, clasePropiedadesOrden2;
            // The list holds each range's start control followed by its end control, then the user
            // filter, and is passed as a whole to ObtenerFiltros.
            IList<object> lstFiltros = new List<object>();
            lstFiltros.Add(dfFechaAlta);
            lstFiltros.Add(dfFechaAlta2);
            lstFiltros.Add(dfFechaCambio);
            lstFiltros.Add(dfFechaCambio2);
            lstFiltros.Add(dfFechaBaja);
            lstFiltros.Add(dfFechaBaja2);
            lstFiltros.Add(txtFiltroUsuario2);

            ServiciosImpresionGenerica impBancos = new ServiciosImpresionGenerica();
            // The report type and sort order go in as display text, and the fixed " tipo =1 "
            // condition is added to every request from this popup.
            impBancos.ObtenerFiltros(out clasePropiedadesOrden, out clasePropiedadesOrden2, 
                "Banco", cboTipoReporte.Text, cboOrdenPor.Text, lstFiltros, false, "", "", false, 0, " tipo =1 ", false, false, false);

            // The chosen report type is sent both as text and as SelectedId; with the single
            // option loaded, that Id is 1.
            impBancos.GrabarParametrosCatalago(clasePropiedadesOrden, clasePropiedadesOrden2, txtNombreReporte.Text, cboTipoReporte.Text,
                "Banco", "Banco", "Banco", cboTipoReporte.SelectedId, 3, "", 0, 0, 0, null);
        }

        private void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // Imprimir is hidden, while Exportar, VistaPrevia and Salir are shown.
            bbSeriesFoliosComprobantes.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, false);
            bbSeriesFoliosComprobantes.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Exportar, true);
            bbSeriesFoliosComprobantes.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.VistaPrevia, true);
            bbSeriesFoliosComprobantes.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Salir, true);

            // These handlers are attached on load, so the start date fields only drive their
            // paired end fields once the popup is shown.
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
			dfFechaAlta2.IsEnabled = true;
			dfFechaAlta2.IsEnabled = false;
            // The report name field gets the initial focus.
            txtNombreReporte.Foco(1000);
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica lstConsulta = new ListaConsultaGenerica();
            // Only one report type exists, "Completo" with Id 1.
            lstConsulta.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboTipoReporte.ItemsSource = lstConsulta;
            cboTipoReporte.SelectedId = 1;

            lstConsulta = new ListaConsultaGenerica();
            // Sort order offers Id 1 numeric and Id 2 alphabetical, and numeric is selected by
            // default.
            lstConsulta.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lstConsulta.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = lstConsulta;
            cboOrdenPor.SelectedId = 1;
        }

        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
			// Choosing a start date enables the end date and moves focus to it. Clearing the start
			// disables the end and wipes both its Text and Fecha, so no leftover end date reaches
			// the print filters.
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

        private void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
			// Same pairing rule as the alta range, applied to the change dates.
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

        private void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
			// Same pairing rule as the alta range, applied to the removal dates.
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

		private void Popup_Closed(object sender, EventArgs e)
		{
		}
		#endregion Miembros
	}
}
