/*
 * Builds a print dialog for the catalog of sales or purchase receipt types, chosen by the
 * constructor's tipo argument. The constructor sets the labels, fills the two combos and attaches
 * search filtering to the receipt and user boxes. The Loaded handler sets the toolbar buttons and
 * wires the three date pairs, so that each second date field opens only once its first date has a
 * value. Pressing Imprimir gathers the filter controls, has ServiciosImpresionGenerica turn them
 * into filter and order strings, and then saves them as catalog report parameters.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImpresionTiposComprobantesVentas : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Only 2 selects the purchase receipt types in the search and print handlers; any other
        /// value selects the sales types.
        /// </summary>
        int Tipo;

        /// <summary>
        /// Module word used in the title and help texts; only tipo 1 gives "VENTAS", any other
        /// value gives "COMPRAS".
        /// </summary>
        string _modulo;

        public PopupImpresionTiposComprobantesVentas(int tipo, SuperADMINISTRADOR.UI.Home.Principal p = null)
            : base((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            Tipo = tipo;
            _modulo = tipo == 1 ? "VENTAS" : "COMPRAS";

            this.Loaded += new RoutedEventHandler(PopupImpresionSeriesFoliosComprobantes_Loaded);

            bbTiposComprobantesVentas.btnImprimir_onClick += new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
            bbTiposComprobantesVentas.btnSalir_onClick += new EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);

            // With tipo 1 the title reads "VENTAS - TIPOS DE COMPROBANTES DE VENTAS", because both
            // placeholders use argument {0}.
            txtNombreReporte.Text = string.Format("{0} - TIPOS DE COMPROBANTES DE {0}", _modulo);
            txtFiltroComprobante.TextoAyuda = string.Format("Capture número de Comprobante y/o rango de Comprobantes de {0} a generar el reporte. Ejemplo: 10, 20-60 ó 80, 30-99 ó 30-90. Deje en nada para que incluya todos los Comprobantes de {0}.",_modulo);
            txtFiltroNombre.TextoAyuda = string.Format("Capture el nombre del Comprobante y/o Comprobantes de {0} a generar el reporte. Deje en nada para que incluya todos los nombres de los Comprobantes de {0}.", _modulo);

            cargarCombos();

            // One search service instance is shared by both key handlers below through the
            // lambdas' closures.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroComprobante.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                // Tipo is read on each key press, not when the handler is attached, so the type
                // searched follows the field's current value.
                if (Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteCompra), txtFiltroComprobante);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroComprobante);
            });

            txtFiltroUsuario2.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2));
        }

        void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This builds and saves the report parameters for the current filters; it does not close
        /// the popup.
        /// </summary>
        void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            string filtro, orden;
            // Each date field is followed by its second field (Alta, Alta2 and so on), and the
            // list is passed whole to ObtenerFiltros.
            IList<object> lstControles = new List<object>();
            lstControles.Add(txtFiltroComprobante);
            lstControles.Add(txtFiltroNombre);
            lstControles.Add(txtFiltroNombreaImprimir);
            lstControles.Add(dfFechaAlta);
            lstControles.Add(dfFechaAlta2);
            lstControles.Add(dfFechaCambio);
            lstControles.Add(dfFechaCambio2);
            lstControles.Add(dfFechaBaja);
            lstControles.Add(dfFechaBaja2);
            lstControles.Add(txtFiltroUsuario2);

            ServiciosImpresionGenerica obj = new ServiciosImpresionGenerica();

            if (Tipo == 2)
            {
                // ObtenerFiltros must run first, because filtro and orden are out values that
                // GrabarParametrosCatalago then reads.
                obj.ObtenerFiltros(out filtro, out orden, "TipoComprobanteCompra", cboTipoReporte.Text, cboOrdenPor.Text, lstControles);
                obj.GrabarParametrosCatalago(filtro, orden, txtNombreReporte.Text, cboTipoReporte.Text, "TipoComprobanteCompra", "Tipo de Comprobante de Compra", "Tipos Comprobantes de Compra");
            }
            else
            {
                // Same two steps as the purchase branch, with the sales entity name and captions.
                obj.ObtenerFiltros(out filtro, out orden, "TipoComprobanteVenta", cboTipoReporte.Text, cboOrdenPor.Text, lstControles);
                obj.GrabarParametrosCatalago(filtro, orden, txtNombreReporte.Text, cboTipoReporte.Text, "TipoComprobanteVenta", "Tipo de Comprobante de Venta", "Tipos Comprobantes de Venta");
            }
        }

        /// <summary>
        /// Grabar is hidden because the popup only prints; Salir, the Sep4 separator and Imprimir
        /// are shown.
        /// </summary>
        private void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.Grabar, false);
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.Salir, true);
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.Sep4, true);
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.Imprimir, true);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // The last assignment wins, so dfFechaAlta2 starts disabled until a date is chosen in
            // dfFechaAlta.
            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;

            txtNombreReporte.Foco(1000);
        }

        #region "Métodos"

        /// <summary>
        /// Each combo gets its own list instance, and both default to Id 1 ("Completo" and
        /// "Numérico"); their Text is what the print handler passes on.
        /// </summary>
        void cargarCombos()
        {
            ListaConsultaGenerica lstOrden = new ListaConsultaGenerica();
            lstOrden.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lstOrden.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });

            cboTipoReporte.ItemsSource = lstOrden;
            cboTipoReporte.SelectedId = 1;

            lstOrden = new ListaConsultaGenerica();
            lstOrden.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lstOrden.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });

            cboOrdenPor.ItemsSource = lstOrden;
            cboOrdenPor.SelectedId = 1;
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// A chosen date enables and focuses the second Alta field; clearing the first date
        /// disables and empties the second, so no lone second date is left in the controls sent to
        /// the filter.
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
        /// Same rule as the Alta pair, applied to the Cambio dates.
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
        /// Same rule as the Alta pair, applied to the Baja dates; CancelarNavegacion is set only
        /// when a date is present.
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

        #endregion  
    }
}
