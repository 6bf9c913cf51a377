/*
 * Popup that collects filters and layout options for a "Destinatario" catalog report. The
 * constructor wires the button-bar and date-field handlers and fills the two option combos. Each
 * of the three first date fields enables its paired second field once it holds a date, and clears
 * and disables that field otherwise. Print passes the filter controls to
 * ServiciosImpresionGenerica, which builds filter strings and then saves the report parameters.
 * Closing returns focus to the calling page.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImpresionDestinatario : Popup
    {
        /// <summary>
        /// Page supplied by the caller; when it is null, closing the popup moves focus nowhere.
        /// </summary>
        private PaginaBase _paginaBase;
        /// <summary>
        /// The cast on the base call requires the application's root visual to be a
        /// UserControlContainer, or construction throws InvalidCastException.
        /// </summary>
        public PopupImpresionDestinatario(SuperADMINISTRADOR.UI.Home.Principal p = null, PaginaBase paginaBase = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {

            this.InitializeComponent();
            this._paginaBase = paginaBase;
            this.Loaded += PopupImpresionMoneda_Loaded;
            barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);
            barra.btnSalir_onClick += new EventHandler(barra_btnSalir_onClick);

            // Only the first field of each date pair gets a handler; the second fields are driven
            // from these.
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            this.Closed += new EventHandler(PopupImpresionMoneda_Closed);
            cargarCombos();
        }

        private void PopupImpresionMoneda_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
            {
                _paginaBase.Focus();
            }
        }
        /// <summary>
        /// A chosen date sets CancelarNavegacion, enables the second field and focuses it with
        /// Foco(70). An empty date clears both the text and Fecha of the second field and disables
        /// it, so it holds no value when print reads it.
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
        /// Same pairing rule as the creation dates, applied to the change-date fields.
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
        /// Same pairing rule, applied to the deletion-date fields.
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
        private void barra_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            string clFiltros = "";
            string nmFiltros = "";
            // Controls go in as the text filter, then each date pair with its first field followed
            // by its second, then the user filter.
            List<object> lista = new List<object>();
            lista.Add(txtFiltro);
            lista.Add(dfFechaAlta);
            lista.Add(dfFechaAlta2);
            lista.Add(dfFechaCambio);
            lista.Add(dfFechaCambio2);
            lista.Add(dfFechaBaja);
            lista.Add(dfFechaBaja2);
            lista.Add(txtFiltroUsuario);

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            // ObtenerFiltros fills clFiltros and nmFiltros through its out parameters, and the
            // next call saves both.
            servicios.ObtenerFiltros(out clFiltros, out nmFiltros, "Destinatario", cboContenido.Text, cboOrdenPor.Text, lista, false, "ent", "", false, 0, "", false, false, false);
            servicios.GrabarParametrosCatalago(clFiltros, nmFiltros, txtNombreReporte.Text, cboContenido.Text, "Destinatario", "Destinatario",
                "Destinatarios", 1, 3, "", 0, 0, 0, null); 

        }

        /// <summary>
        /// The bar shows only print and exit; search stays hidden because this popup only prints.
        /// </summary>
        void PopupImpresionMoneda_Loaded(object sender, RoutedEventArgs e)
        {
            barra.MostrarBoton(enumTipoBoton.Buscar, false);
            barra.MostrarBoton(enumTipoBoton.Imprimir, true);
            barra.MostrarBoton(enumTipoBoton.salir, true);
            txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// Each combo gets its own two-item list and starts on the item with Id 1. A new list is
        /// built for the second combo, so cboContenido's source is left unchanged.
        /// </summary>
        private void cargarCombos()
        {

            ListaConsultaGenerica combo = new ListaConsultaGenerica();
            combo.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            combo.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboContenido.ItemsSource = combo;
            cboContenido.SelectedId = 1;

            combo = new ListaConsultaGenerica();
            combo.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            combo.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = combo;
            cboOrdenPor.SelectedId = 1;

        }
    } 

}
