/*
 * Popup that sets the filters for a catalog report of sales accounts, or of purchase accounts when
 * tipo is 2, and saves the report parameters. The constructor fills the two fixed combos and, for
 * the purchase case, changes the label, report name, type filter and layout. It also wires
 * key-down lookups whose entity type depends on Tipo. On load, each start-date picker controls
 * whether its paired end-date picker is enabled. Print collects the filter controls, turns them
 * into filter strings with ServiciosImpresionGenerica and saves them together with the names that
 * fit Tipo.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Input;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImpresionVentasCuentas : Popup
    {
        #region Campos
       
        /// <summary>
        /// 2 selects purchase accounts and any other value selects sales accounts. It is set once
        /// in the constructor and read by the key handlers and the print handler, so the popup
        /// keeps one mode for its whole life.
        /// </summary>
        private int Tipo;
        #endregion
        
        #region Constructores

        /// <summary>
        /// The base constructor gets the application's root visual cast to UserControlContainer, so
        /// the cast throws if the root visual is another type.
        /// </summary>
        public PopupImpresionVentasCuentas(int tipo, Home.Principal p = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            Tipo = tipo;

            Loaded += new RoutedEventHandler(PopupImpresionSeriesFoliosComprobantes_Loaded);
            bbCuentaVentas.btnImprimir_onClick += new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
            bbCuentaVentas.btnSalir_onClick += new EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);

            cargarCombos();

            // In the purchase case the type filter is pointed at TipoCuentaCompra but also
            // collapsed, and the date and user controls get new margins to fit that layout.
            if (Tipo == 2)
            {
                txtNombreReporte.Text = "COMPRAS - CUENTAS DE COMPRAS";
                txtFiltroCuentaVenta.Etiqueta = "Cuenta de Compra";

                txtFiltroTipo.PropiedadFiltroReporte = "TipoCuentaCompra";
                txtFiltroTipo.TextoAyuda = "Capture el Tipo de Cuenta de Compra a generar el reporte. Deje en nada para que incluya todos los tipos de cuenta.";
                txtFiltroTipo.Visibility = Visibility.Collapsed;
             
                dfFechaAlta.Margin = new System.Windows.Thickness(84, -7, 0, 0);
                dfFechaAlta2.Margin = new System.Windows.Thickness(0, -25, 212, 12);

                dfFechaCambio.Margin = new System.Windows.Thickness(84, -9, 0, 0);
                dfFechaCambio2.Margin = new System.Windows.Thickness(275, -25, 0, 14);

                dfFechaBaja.Margin = new System.Windows.Thickness(84, -11, 0, 0);
                dfFechaBaja2.Margin = new System.Windows.Thickness(0, -11, 212, 0);

                txtFiltroUsuario2.Margin = new System.Windows.Thickness(0, -29, 23, 16);
            }

            // One search-service instance is captured and shared by all three key-down lambdas.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Tipo is read when each key arrives, not when the handler is attached, and the lookup
            // searches the chosen entity by its "Clave" property.
            txtFiltroCuentaVenta.CajaTexto_KeyDown += (s, a) =>
                {
                    if (Tipo == 2)
                        sbg.FiltrarBusqueda(a.Key, typeof(CuentaCompra), txtFiltroCuentaVenta, true, null, "Clave", 0);
                    else
                        sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtFiltroCuentaVenta, true, null, "Clave", 0);
                };

            txtFiltroTipo.CajaTexto_KeyDown += (s, a) =>
                {
                    if (Tipo == 2)
                        sbg.FiltrarBusqueda(a.Key, typeof(TipoCuentaCompra), txtFiltroTipo, true, null, "Clave", 0);
                    else
                        sbg.FiltrarBusqueda(a.Key, typeof(TipoCuentaVenta), txtFiltroTipo, true, null, "Clave", 0);
                };

            // The user lookup is the same in both modes.
            txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2, true, null, "Clave", 0);
                };

        }
        #endregion

        #region Eventos

        #region "Eventos del Botono"
        private void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        private void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            string filtros, filtrosReporte;
            // The list order is the order in which ObtenerFiltros receives the controls; every
            // date pair is added start first, then end.
            IList<Object> controlesFiltros = new List<Object>();

            controlesFiltros.Add(txtFiltroCuentaVenta);
            controlesFiltros.Add(txtFiltroNombre);
            controlesFiltros.Add(txtFiltroTipo);
            controlesFiltros.Add(txtFiltroNombre);
            controlesFiltros.Add(dfFechaAlta);
            controlesFiltros.Add(dfFechaAlta2);
            controlesFiltros.Add(dfFechaCambio);
            controlesFiltros.Add(dfFechaCambio2);
            controlesFiltros.Add(dfFechaBaja);
            controlesFiltros.Add(dfFechaBaja2);
            controlesFiltros.Add(txtFiltroUsuario2);

            ServiciosImpresionGenerica si = new ServiciosImpresionGenerica();

            // The two branches differ only in the entity name and the singular and plural labels.
            // In each one, the strings that ObtenerFiltros produces through its out parameters go
            // straight into GrabarParametrosCatalago, together with the report name and the text
            // of the report-type combo.
            if (Tipo == 2)
            {
                si.ObtenerFiltros(out filtros, out filtrosReporte, "CuentaCompra", cboTipoReporte.Text, cboOrdenPor.Text, controlesFiltros, false, "ent");
                si.GrabarParametrosCatalago(filtros, filtrosReporte, txtNombreReporte.Text, cboTipoReporte.Text, "CuentaCompra", "Cuenta de Compra", "Cuentas de Compras", 1, 3, "");
            }
            else
            {
                si.ObtenerFiltros(out filtros, out filtrosReporte, "CuentaVenta", cboTipoReporte.Text, cboOrdenPor.Text, controlesFiltros, false, "ent");
                si.GrabarParametrosCatalago(filtros, filtrosReporte, txtNombreReporte.Text, cboTipoReporte.Text, "CuentaVenta", "Cuenta de Venta", "Cuentas de Ventas", 1, 3, "");
            }
            
        }
        #endregion

        /// <summary>
        /// The date handlers are attached here rather than in the constructor, so picking a date
        /// only has an effect once the popup has loaded.
        /// </summary>
        private void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Folios, false);
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Imprimir);
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Grabar);
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Cancelar);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // The net result of these two lines is that the end-of-registration picker starts
            // disabled until a start date is picked.
            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;

            txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// Both combos get fixed two-item lists with Id 1 preselected, so the defaults are
        /// "Completo" and "Numérico". The print handler sends the combos' Text, not their ids, to
        /// the print service.
        /// </summary>
        private void cargarCombos()
        {

            var Criterios = new ListaConsultaGenerica();
            Criterios.Add(new ConsultaGenerica {Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo"});
            Criterios.Add(new ConsultaGenerica {Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre"});
            cboTipoReporte.ItemsSource = Criterios;
            cboTipoReporte.SelectedId = 1;

            Criterios = new ListaConsultaGenerica();
            Criterios.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            Criterios.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = Criterios;
            cboOrdenPor.SelectedId = 1;
        }

        #region Eventos de Selección de Fecha

        /// <summary>
        /// Picking a start date cancels the picker's navigation, then enables and focuses the
        /// matching end picker. Clearing the start date disables the end picker and empties both
        /// its text and its date, so an end date never remains without a start date.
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
        /// Same pairing rule for the change-date range.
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
        /// Same pairing rule for the cancellation-date range.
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

        private void txtFiltroCuentaVenta_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #endregion
    }
}
