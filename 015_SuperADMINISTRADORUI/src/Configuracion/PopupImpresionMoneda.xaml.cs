/*
 * A popup that collects options for a currency catalog report and passes them to a generic
 * printing service. The options are a content level, a sort order, two text filters, a report name
 * and three optional date ranges. The constructor wires the toolbar and date events and fills both
 * combos before the popup is shown, and the Loaded handler then chooses which toolbar buttons
 * appear. Each of the three start-date fields enables its paired end-date field only while it
 * holds a date. Printing first turns the controls into column and filter strings, then saves those
 * strings as catalog report parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupImpresionMoneda : Popup
    {
        /// <summary>
        /// Page that opened the popup, or null; when it is null, closing returns focus nowhere.
        /// </summary>
        PaginaBase _paginaBase;
        public PopupImpresionMoneda(Principal p = null, PaginaBase paginaBase = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            _paginaBase = paginaBase;
            Loaded += PopupImpresionMoneda_Loaded;
            bbMoneda.btnImprimir_onClick += bbMoneda_btnImprimir_onClick;
            bbMoneda.btnSalir_onClick += bbMoneda_btnSalir_onClick;
            dfFechaAlta.FechaSeleccionada += dfFechaAlta_FechaSeleccionada;
            dfFechaCambio.FechaSeleccionada += dfFechaCambio_FechaSeleccionada;
            dfFechaBaja.FechaSeleccionada += dfFechaBaja_FechaSeleccionada;
            Closed += PopupImpresionMoneda_Closed;
            cargarCombos();
        }

        private void PopupImpresionMoneda_Closed(object sender, EventArgs e)
        {
            // Focus goes back to the calling page only when one was passed to the constructor.
            if (_paginaBase != null)
                _paginaBase.Focus();
        }

        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                // Once a start date exists, CancelarNavegacion is set on the start field and focus
                // moves to the now-enabled end field.
                this.dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                // Clearing both Text and Fecha means no leftover end date reaches the filter list
                // built when printing.
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same pairing rule as the registration-date handler, applied to the change-date range.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaCambio.Fecha != null)
            {
                this.dfFechaCambio.CancelarNavegacion = true;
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
        /// Same pairing rule again, applied to the removal-date range.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaBaja.Fecha != null)
            {
                this.dfFechaBaja.CancelarNavegacion = true;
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

        void bbMoneda_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbMoneda_btnImprimir_onClick(object sender, EventArgs e)
        {

            // Both strings are filled by ObtenerFiltros and then passed unchanged to
            // GrabarParametrosCatalago, so the two calls must stay in this order.
            string incluirColumnas;
            string incluirFiltros;
            IList<object> objetos = new List<object>();

            // ObtenerFiltros receives the controls as plain objects in this order, together with
            // the current texts of the content and sort combos.
            objetos.Add(txtFiltro);
            objetos.Add(dfFechaAlta);
            objetos.Add(dfFechaAlta2);
            objetos.Add(dfFechaCambio);
            objetos.Add(dfFechaCambio2);
            objetos.Add(dfFechaBaja);
            objetos.Add(dfFechaBaja2);
            objetos.Add(txtFiltroUsuario);

            ServiciosImpresionGenerica SIG = new ServiciosImpresionGenerica();
            SIG.ObtenerFiltros(out incluirColumnas, out incluirFiltros, "Moneda", cboContenido.Text, cboOrdenPor.Text, objetos, false, "ent", "", false, 0, "", false, false, false);
            // Saves the built strings along with the user's report name and the selected content
            // text.
            SIG.GrabarParametrosCatalago(incluirColumnas, incluirFiltros,txtNombreReporte.Text, cboContenido.Text, "Moneda", "Moneda", "Monedas", 1, 3, "", 0, 0, 0, null);
        }

        void PopupImpresionMoneda_Loaded(object sender, RoutedEventArgs e)
        {
            // Only Print and Exit are offered; the Update button is hidden.
            bbMoneda.MostrarBoton(enumTipoBoton.Actualizar, false);
            bbMoneda.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbMoneda.MostrarBoton(enumTipoBoton.Salir, true);
            txtNombreReporte.Foco(1000);
        }

        void cargarCombos()
        {
            ListaConsultaGenerica listaCombo = new ListaConsultaGenerica();
            // Both combos use Ids 1 and 2, and SelectedId 1 preselects the first entry, so each
            // combo already has text before the first print.
            listaCombo.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            listaCombo.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboContenido.ItemsSource = listaCombo;
            cboContenido.SelectedId = 1;

            // A new list instance is created so the sort combo does not share the content combo's
            // items.
            listaCombo = new ListaConsultaGenerica();
            listaCombo.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            listaCombo.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = listaCombo;
            cboOrdenPor.SelectedId = 1;
        }
    }
}
