/*
 * Sets up the print options for the ConceptoGasto catalog report. The constructor wires four
 * filter boxes to a shared search helper and fills the report-type and sort combos. Loaded then
 * configures the button bar and the date pickers. Imprimir first posts the three line-level texts
 * to Control/GeneraFiltrosNiveles. Only inside that response are the query and its where part
 * built from the form controls and the returned filters, and then the report parameters are saved.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupImpresionConceptosdeGastos : Popup
    {
        /// <summary>
        /// The base class receives the application's root visual, cast to UserControlContainer.
        /// </summary>
        public PopupImpresionConceptosdeGastos(Home.Principal p = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionConceptosdeGastos_Loaded);
            // One search helper instance is captured by all four key handlers.
            ServiciosBusquedaGenerica _sbg = new ServiciosBusquedaGenerica();

            bbConceptosdeGastos.btnImprimir_onClick += new EventHandler(bbConceptosdeGastos_btnImprimir_onClick);
            bbConceptosdeGastos.btnSalir_onClick += new EventHandler(bbConceptosdeGastos_btnSalir_onClick);

            txtFiltroLineaInventario.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>
                (delegate(object s, KeyEventArgs a)
                {
                    // The three line filters differ only in their box and the level passed (1, 2,
                    // 3). They search "LineaImpresion" with true, while the name filter passes
                    // false, "Nombre" and level 0.
                    _sbg.FiltrarBusqueda(a.Key, typeof(ConceptoGasto), txtFiltroLineaInventario, true, null, "LineaImpresion", 1, "");
                });
            txtFiltroSLineaInventario.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>
                (delegate(object s, KeyEventArgs a)
                {
                    _sbg.FiltrarBusqueda(a.Key, typeof(ConceptoGasto), txtFiltroSLineaInventario, true, null, "LineaImpresion", 2, "");
                });
            txtFiltroSSLineaInventario.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>
                (delegate(object s, KeyEventArgs a)
                {
                    _sbg.FiltrarBusqueda(a.Key, typeof(ConceptoGasto), txtFiltroSSLineaInventario, true, null, "LineaImpresion", 3, "");
                });
            txtFiltroNombre.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>
                (delegate(object s, KeyEventArgs a)
                {
                    _sbg.FiltrarBusqueda(a.Key, typeof(ConceptoGasto), txtFiltroNombre, false, null, "Nombre", 0, "");
                });
            
            // The combos are filled here in the constructor, before Loaded fires.
            this.cargarCombos();
        }

        void bbConceptosdeGastos_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        void bbConceptosdeGastos_btnImprimir_onClick(object sender, EventArgs e)
        {
            // These are assigned as out arguments inside the response delegate, not in this method
            // body.
            string hql;
            string whereOr;
            ServiciosImpresionGenerica SImpGen = new ServiciosImpresionGenerica();
            string filtros = string.Empty;

            // The order is name, then each date range as a from/to pair (alta, cambio, baja), then
            // user.
            IList<object> controles = new List<object>();
            controles.Add(txtFiltroNombre);
            controles.Add(dfFechaAlta);
            controles.Add(dfFechaAlta2);
            controles.Add(dfFechaCambio);
            controles.Add(dfFechaCambio2);
            controles.Add(dfFechaBaja);
            controles.Add(dfFechaBaja2);
            controles.Add(txtFiltroUsuario2);

            // The three level texts travel together as "valor", with tipo 5.
            string[] lis = { txtFiltroLineaInventario.Text, txtFiltroSLineaInventario.Text, txtFiltroSSLineaInventario.Text };

            new AjaxRequest
            {
                Uri = "Control" + "/" + "GeneraFiltrosNiveles",
                Params = new Dictionary<string, object>
                {
                    {"tipo",5},
                    {"valor", lis }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The server's reply is used as the filter text as it arrives, without any
                    // check for an empty result.
                    filtros = a.Result;
                    // The combo texts come from cargarCombos: "Completo" for report type, and
                    // "Numérico" or "Alfabético" for sort order.
                    SImpGen.ObtenerFiltros(out hql, out whereOr, "ConceptoGasto", cboTipoReporte.Text, cboOrdenPor.Text, controles, false, "entidad", filtros, false, 0, "", false, false);
                    // Saving happens only after the server answers, so a click returns before any
                    // parameters are recorded.
                    SImpGen.GrabarParametrosCatalago(hql, whereOr, txtNombreReporte.Text, cboTipoReporte.Text, "ConceptoGasto", "Linea de Inventario", "Lineas de Inventarios", 1, 3, "", 0, 0, 0);   
                }
            }.Request();
        }

        void PopupImpresionConceptosdeGastos_Loaded(object sender, RoutedEventArgs e)
        {
            // Nuevo is hidden. BuscarValor, Imprimir and Cancelar are shown.
            bbConceptosdeGastos.MostrarBoton(enumTipoBoton.Nuevo, false);
            bbConceptosdeGastos.MostrarBoton(enumTipoBoton.BuscarValor, true);
            bbConceptosdeGastos.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbConceptosdeGastos.MostrarBoton(enumTipoBoton.Cancelar, true);

            // The date handlers are attached on Loaded, not in the constructor.
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            // The net result is that the alta to-date picker starts disabled until a from-date is
            // chosen.
            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;
            // Initial focus goes to the report name box.
            txtNombreReporte.Foco(1000);
        }
        private void cargarCombos() 
        {
            // Each combo gets its own list. The variable is reused for the second list.
            ListaConsultaGenerica listaConsultaGenericaTipoReportes = new ListaConsultaGenerica();  
            listaConsultaGenericaTipoReportes.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboTipoReporte.ItemsSource = listaConsultaGenericaTipoReportes;
            // The defaults are Id 1 in both combos: "Completo" and "Numérico".
            cboTipoReporte.SelectedId = 1;

            listaConsultaGenericaTipoReportes = new ListaConsultaGenerica();  
            listaConsultaGenericaTipoReportes.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            listaConsultaGenericaTipoReportes.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = listaConsultaGenericaTipoReportes;
            cboOrdenPor.SelectedId = 1;
        }
        #region Fecha Alta
        /// <summary>
        /// Picking a from-date enables the matching to-date picker and focuses it. Clearing the
        /// from-date disables the to-date and empties its text and value, so no range is left with
        /// only an end date.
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
        #endregion
        #region Fecha Cambio
        /// <summary>
        /// Follows the same enable/clear pattern as the alta range, applied to the cambio from/to
        /// pair.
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
        #endregion
        #region Fecha Baja
        /// <summary>
        /// Follows the same enable/clear pattern, applied to the baja from/to pair.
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
