/*
 * Collects the filters for a printed exchange-rate report: a currency, four date ranges each
 * entered as a from/to pair, a user filter, a report type and a sort order. The constructor wires
 * the button bar and the four "from" date pickers, then fills the two combos. On load it sets
 * which buttons show and moves focus to the report name. Each "from" date enables its paired "to"
 * date when it gets a value, and disables and empties it when cleared. Print gathers the filter
 * controls, builds the filter and totals strings with ServiciosImpresionGenerica.ObtenerFiltros,
 * and saves them with GrabarParametrosCatalago under the "TipoCambio" key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;

using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupImpresionTipoCambio : Popup
    {

        #region Constructor

        /// <summary>
        /// The base popup is attached to the application's root visual, so that root visual must be
        /// a UserControlContainer or the cast throws.
        /// </summary>
        public PopupImpresionTipoCambio(Principal p = null)
            : base(((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual))
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionTipoCambio_Loaded);
            bbTipoCambio.btnImprimir_onClick += new EventHandler(bbTipoCambio_btnImprimir_onClick);
            bbTipoCambio.btnSalir_onClick += new EventHandler(bbTipoCambio_btnSalir_onClick);
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            dfFechaTipoCambio.FechaSeleccionada += new EventHandler(dfFechaTipoCambio_FechaSeleccionada);
            // The combos are filled here, before Loaded, so both already have a selected item if
            // Imprimir is pressed straight away.
            cargarCombos();
        }

        #endregion

        #region Eventos

        void bbTipoCambio_btnSalir_onClick(object sender, EventArgs e) 
        {
            this.Close();
        }


        /// <summary>
        /// The filter and totals strings returned through the out parameters go unchanged into
        /// GrabarParametrosCatalago, together with the report name and the selected report type.
        /// </summary>
        void bbTipoCambio_btnImprimir_onClick(object sender, EventArgs e)
        {

            string cadena;
            string totales;
            // The list order is the order in which ObtenerFiltros receives the controls: currency
            // first, then each date pair from/to, and the user filter last.
            IList<object> Controles = new List<object>();
            Controles.Add(txtMoneda);
            Controles.Add(dfFechaTipoCambio);
            Controles.Add(dfFechaTipoCambio2);
            Controles.Add(dfFechaAlta);
            Controles.Add(dfFechaAlta2);
            Controles.Add(dfFechaCambio);
            Controles.Add(dfFechaCambio2);
            Controles.Add(dfFechaBaja);
            Controles.Add(dfFechaBaja2);
            Controles.Add(txtFiltroUsuario);
            ServiciosImpresionGenerica svcImp = new ServiciosImpresionGenerica();
            // The combo texts, for example "Completo" and "Numérico" with the defaults, are passed
            // as the report type and the sort order.
            svcImp.ObtenerFiltros(out cadena, out totales, "TipoCambio", cboTipoReporte.Text, cboOrdenPor.Text, Controles, false, "ent", "", false, 0, "", false, false, false);
            svcImp.GrabarParametrosCatalago(cadena, totales, txtNombreReporte.Text, cboTipoReporte.Text, "TipoCambio",
                                            "Tipos de Cambio", "Tipos de Cambio", 1, 3, "", 0, 0, 0, null);
        }

        void PopupImpresionTipoCambio_Loaded(object sender, RoutedEventArgs e)
        {
            // Nuevo is hidden, while Imprimir, Salir and Vista are shown.
            bbTipoCambio.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Nuevo, false);
            bbTipoCambio.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, true);
            bbTipoCambio.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Salir, true);
            bbTipoCambio.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Vista, true);
            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;
            txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// The report type offers only "Completo" (Id 1). The sort order offers "Numérico" (Id 1)
        /// and "Alfabético" (Id 2). Both default to Id 1.
        /// </summary>
        private void cargarCombos()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lista = new ListaConsultaGenerica();

            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboTipoReporte.ItemsSource = lista;
            cboTipoReporte.SelectedId = 1;
            // A new list instance is created so the two combos do not share one items source.
            lista = new ListaConsultaGenerica();

            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = lista;
            cboOrdenPor.SelectedId = 1;
        }
        #endregion

        #region Atriburos de Control


        /// <summary>
        /// When the start date gets a value, navigation is cancelled and focus goes to the enabled
        /// end date. When it is cleared, the end date is disabled and its text and date are
        /// emptied, so no end date is left without a start date.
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

        /// <summary>
        /// Same pairing as the other date handlers, except that clearing the start date empties
        /// only the end date's text.
        /// </summary>
        void dfFechaTipoCambio_FechaSeleccionada(object sender, EventArgs e)
        {
                if (dfFechaTipoCambio.Fecha != null)
                {
                    dfFechaTipoCambio.CancelarNavegacion = true;
                    dfFechaTipoCambio2.IsEnabled = true;
                    dfFechaTipoCambio2.Foco(70);
                }
                else
                {
                    dfFechaTipoCambio2.IsEnabled = false;
                    dfFechaTipoCambio2.Text = "";
                }

         }
        #endregion


    }
}
