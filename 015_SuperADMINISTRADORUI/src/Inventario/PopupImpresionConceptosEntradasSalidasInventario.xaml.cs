/*
 * Collects filters for a printed report of ConceptoEntradaSalida records. The constructor wires
 * the button bar's Imprimir and Salir buttons, fills the report-type and order combos, and
 * attaches search filtering to three text boxes. Printing gathers ten filter controls, gets the
 * two filter strings C and D from ServiciosImpresionGenerica.ObtenerFiltros, and saves them with
 * the report name through GrabarParametrosCatalago. Each date field has a paired second field.
 * Choosing a date in the first enables the second, and clearing the first disables and empties the
 * second.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Export;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupImpresionConceptosEntradasSalidasInventario : VelleLio.Silverlight.Controls.Popup
    {
        public PopupImpresionConceptosEntradasSalidasInventario(SuperADMINISTRADOR.UI.Home.Principal p=null): base((UserControlContainer)Application.Current.RootVisual)
		{
			this.InitializeComponent();
			
			this.Loaded += new System.Windows.RoutedEventHandler(this.PopupImpresionConceptosEntradasSalidasInventario_Loaded);
			

			bbConceptosESInventarios.btnImprimir_onClick+=new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
			bbConceptosESInventarios.btnSalir_onClick+=new System.EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);

            cargarCombos();


            // One busqueda instance serves all three key handlers below.
            ServiciosBusquedaGenerica busqueda = new ServiciosBusquedaGenerica();

            this.txtFiltroCuentaInventario.CajaTexto_KeyDown += (s, a) =>
            {
                // Both account and name boxes search ConceptoEntradaSalida, one by "Clave" and the
                // other by "Nombre". The user box searches Usuario by "Clave".
                busqueda.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), txtFiltroCuentaInventario, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            this.txtFiltroNombre.CajaTexto_KeyDown += (s, a) =>
            {
                busqueda.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), txtFiltroNombre, false, null, "Nombre", 0, "", false, "", "", null, "");
            };

            this.txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) =>
            {
                busqueda.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2, true, null, "Clave", 0, "", false, "", "", null, "");
            };

        }

        private void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        private void Imprimir()
        {
            string C;
            string D;

            // The controls go into the list in a fixed order, and ObtenerFiltros receives them in
            // that order. Each date pair goes in as first field, then second field.
            IList<object> lstFiltros = new List<object>();

            lstFiltros.Add(txtFiltroCuentaInventario);
            lstFiltros.Add(this.txtFiltroNombre);
            lstFiltros.Add(this.txtFiltroNombreCorto);
            lstFiltros.Add(this.dfFechaAlta);
            lstFiltros.Add(this.dfFechaAlta2);
            lstFiltros.Add(this.dfFechaCambio);
            lstFiltros.Add(this.dfFechaCambio2);
            lstFiltros.Add(this.dfFechaBaja);
            lstFiltros.Add(this.dfFechaBaja2);
            lstFiltros.Add(this.txtFiltroUsuario2);

            ServiciosImpresionGenerica svrImpresion = new ServiciosImpresionGenerica();
            // ObtenerFiltros fills C and D through out parameters, so it must run before
            // GrabarParametrosCatalago, which takes them. The combos are passed by display text,
            // such as "Completo" or "Numérico".
            svrImpresion.ObtenerFiltros(out C, out D, "ConceptoEntradaSalida", cboTipoReporte.Text, cboOrdenPor.Text, lstFiltros, false, "ent", "", false, 0, "", false, false, false);

            svrImpresion.GrabarParametrosCatalago(C, D, this.txtNombreReporte.Text, cboTipoReporte.Text, "ConceptoEntradaSalida", "Concepto Entrada/Salida (Cargo/Abono) de Inventario", "Conceptos Entradas/Salidas (Cargos/Abonos) de Inventarios", 1, 3, "", 0, 0, 0, null);
        }

        private void PopupImpresionConceptosEntradasSalidasInventario_Loaded(object sender, RoutedEventArgs e)
        {
            // Of the button bar, Abajo is hidden while Imprimir, Personalizar and Salir are shown.
            bbConceptosESInventarios.MostrarBoton(enumTipoBoton.Abajo, false);
            bbConceptosESInventarios.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbConceptosESInventarios.MostrarBoton(enumTipoBoton.Personalizar, true);
            bbConceptosESInventarios.MostrarBoton(enumTipoBoton.Salir, true);

            // The date handlers are attached here in Loaded rather than in the constructor.
            this.dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            this.dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            this.dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // Setting true then false leaves dfFechaAlta2 disabled until a first date is chosen.
            this.dfFechaAlta2.IsEnabled = true;
            this.dfFechaAlta2.IsEnabled = false;

            this.txtNombreReporte.Foco(1000);
        }


        /// <summary>
        /// The variable lstOrdenPor is reassigned, so each combo gets its own list. Selecting Id 2
        /// makes the report type default to "Completo", and Id 1 makes the order default to
        /// "Numérico".
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lstOrdenPor = new ListaConsultaGenerica(){
                new ConsultaGenerica(){ Id =1, Clave="Clave y Nombre", Nombre="Clave y Nombre", ClaveNombre="Clave y Nombre"},
                new ConsultaGenerica(){ Id =2, Clave="Completo", Nombre="Completo", ClaveNombre="Completo"}};


            cboTipoReporte.ItemsSource = lstOrdenPor;
            cboTipoReporte.SelectedId = 2;

            lstOrdenPor = new ListaConsultaGenerica(){
                new ConsultaGenerica(){ Id =1, Clave="Numérico", Nombre="Numérico", ClaveNombre="Numérico"},
                new ConsultaGenerica(){ Id =2, Clave="Alfabético", Nombre="Alfabético", ClaveNombre="Alfabético"}};


            cboOrdenPor.ItemsSource = lstOrdenPor;
            cboOrdenPor.SelectedId = 1;
        }


        /// <summary>
        /// Once a date is chosen, CancelarNavegacion is set on dfFechaAlta, and dfFechaAlta2 is
        /// enabled and focused. If the date is cleared, dfFechaAlta2 is disabled and both its Text
        /// and Fecha are emptied. This keeps printing from receiving an old second date after the
        /// first is gone.
        /// </summary>
        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha.HasValue == true)
            {
                dfFechaAlta.CancelarNavegacion = true;
                this.dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                this.dfFechaAlta2.IsEnabled = false;
                this.dfFechaAlta2.Text = "";
                this.dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Does for dfFechaCambio and dfFechaCambio2 what the handler above does for the alta pair.
        /// </summary>
        private void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaCambio.Fecha.HasValue == true)
            {
                dfFechaCambio.CancelarNavegacion = true;
                this.dfFechaCambio2.IsEnabled = true;
                dfFechaCambio2.Foco(70);
            }
            else
            {
                this.dfFechaCambio2.IsEnabled = false;
                this.dfFechaCambio2.Text = "";
                this.dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// Does for dfFechaBaja and dfFechaBaja2 what the alta handler does. A cleared first date
        /// also clears the second.
        /// </summary>
        private void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaBaja.Fecha.HasValue == true)
            {
                dfFechaBaja.CancelarNavegacion = true;
                this.dfFechaBaja2.IsEnabled = true;
                dfFechaBaja2.Foco(70);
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
