/*
 * Collects the filters for a report on purchase voucher types and hands them to the generic print
 * services. The constructor sets the module text, wires the button-bar and key handlers, and fills
 * the two combos. The Loaded handler sets up the button bar and the date controls. Each date range
 * is a pair of controls whose second control is enabled only while the first holds a date.
 * Printing passes the filter controls to ServiciosImpresionGenerica, which builds the filter and
 * sort strings and then saves them with the report name and type.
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
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupImpresionTiposComprobantesCompras : Popup
    {
        #region Variables

        /// <summary>
        /// Module name placed into the help texts, so the same wording refers to purchases.
        /// </summary>
        String _modulo;

        #endregion

        #region Constructor

        public PopupImpresionTiposComprobantesCompras(Principal p = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            _modulo = "COMPRAS";

            this.Loaded += PopupImpresionSeriesFoliosComprobantes_Loaded;
            bbTiposComprobantesVentas.btnImprimir_onClick += new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
            bbTiposComprobantesVentas.btnSalir_onClick += new EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);

            txtNombreReporte.Text = String.Format("TIPOS DE COMPROBANTES DE {0}", "COMPRAS");
            // The help text describes the accepted input: single numbers and ranges separated by
            // commas, such as "10, 20-60", or empty to include every voucher.
            txtFiltroComprobante.TextoAyuda = String.Format("Capture número de Comprobante y/o rango de Comprobantes de {0} a generar el reporte. Ejemplo: 10, 20-60 ó 80, 30-99 ó 30-90. Deje en nada para que incluya todos los Comprobantes de {0}.", _modulo);
            txtFiltroNombre.TextoAyuda = String.Format("Capture el nombre del Comprobante y/o Comprobantes de {0} a generar el reporte. Deje en nada para que incluya todos los nombres de los Comprobantes de {0}.", _modulo);

            cargarCombos();

            // One search-service instance is captured by both key handlers below, so it lives as
            // long as the popup.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroComprobante.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                // Every key pressed in the voucher filter goes to the generic search for
                // TipoComprobanteCompra; the same call with Usuario below serves the user filter.
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteCompra), txtFiltroComprobante, true);
            };
            txtFiltroUsuario2.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2, true);
            };
        }

        #endregion

        #region button

        void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            String filtros = "";
            String ordenadoPor = "";

            // The controls are passed to ObtenerFiltros as untyped objects in this order, with
            // each date range as a lower and upper pair. A new filter control must also be added
            // here, or it will not reach the report.
            IList<object> campos = new List<object>();
            campos.Add(txtFiltroComprobante);
            campos.Add(txtFiltroNombre);
            campos.Add(txtFiltroNombreaImprimir);
            campos.Add(dfFechaAlta);
            campos.Add(dfFechaAlta2);
            campos.Add(dfFechaCambio);
            campos.Add(dfFechaCambio2);
            campos.Add(dfFechaBaja);
            campos.Add(dfFechaBaja2);
            campos.Add(txtFiltroUsuario2);

            ServiciosImpresionGenerica ig = new ServiciosImpresionGenerica();
            // Fills filtros and ordenadoPor from the chosen report type, the chosen sort order and
            // the control values.
            ig.ObtenerFiltros(out filtros, out ordenadoPor, "TipoComprobanteCompra", cboTipoReporte.Text, cboOrdenPor.Text,campos );
            // Saves the strings just built, together with the report title and the entity names,
            // so both calls must run in this order.
            ig.GrabarParametrosCatalago(filtros, ordenadoPor, txtNombreReporte.Text, cboTipoReporte.Text, "TipoComprobanteCompra", "Tipo de Comprobante de Compra", "Tipos Comprobantes de Compra", 1, 3);
        }
        #endregion

        #region Cabecero

        void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.BotonSalir, false);
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.BotonImprimir, true);
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.BotonCancelar, true);
            bbTiposComprobantesVentas.MostrarBoton(enumTipoBoton.BotonFiltro, true);

            // The three date handlers are attached on load rather than in the constructor.
            dfFechaAlta.FechaSeleccionada += dfFechaAlta_FechaSeleccionada;
            dfFechaCambio.FechaSeleccionada += dfFechaCambio_FechaSeleccionada;
            dfFechaBaja.FechaSeleccionada += dfFechaBaja_FechaSeleccionada;

            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;

            txtNombreReporte.Foco(1000);
        }

        #endregion

        #region Carga de Combos

        void cargarCombos()
        {
            ListaConsultaGenerica creportes = new ListaConsultaGenerica();
            creportes.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            creportes.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboTipoReporte.ItemsSource = creportes;
            // Both combos start on Id 1, which makes "Completo" and "Numérico" the defaults until
            // the user picks another item.
            cboTipoReporte.SelectedId = 1;

            ListaConsultaGenerica cordenPor = new ListaConsultaGenerica();
            cordenPor.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            cordenPor.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = cordenPor;
            cboOrdenPor.SelectedId = 1;
        }

        #endregion

        #region Eventos del control Fecha

        /// <summary>
        /// Once a start date is chosen, this sets CancelarNavegacion on the start control, enables
        /// the end date and gives it focus. When the start date is cleared, the end date is
        /// disabled and its text and value are emptied, so it no longer holds a date of its own.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            DateTime? fecha = dfFechaAlta.Fecha;
            if (fecha != null)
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
        /// Handles the date-changed range in the same way as the date-added range: the end date is
        /// usable only while a start date exists.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            DateTime? fecha = dfFechaCambio.Fecha;
            if (fecha != null)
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
        /// Handles the date-removed range in the same way: clearing the start date also clears and
        /// disables the end date.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            DateTime? fecha = dfFechaBaja.Fecha;
            if (fecha != null)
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
