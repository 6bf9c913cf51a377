/*
 * Shows a popup for printing the branch (Sucursal) catalog: the user enters company, branch and
 * user filters and three date pairs, then picks the content and sort order. The constructor wires
 * the button-bar and date events and fills both combos before the popup loads. Each second date
 * field depends on its first: it is enabled only while the first has a value. The print handler
 * passes the filter controls to ServiciosImpresionGenerica to build criteria and filter strings,
 * then saves them as catalog print parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.ComplementosASR;
using VelleLio.Silverlight.Base;
using Lite.Library.Core;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.MonthPicker;
using VelleLio.ToolBar;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupImpresionSucursal : Popup
    {
        #region Eventos
        /// <summary>
        /// The popup is hosted by the application's root visual, which must be a
        /// UserControlContainer or the cast throws. The combos are filled here, before Loaded
        /// fires, so their defaults are set by the time the popup shows.
        /// </summary>
        public PopupImpresionSucursal(Home.Principal p = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(PopupImpresionSucursal_Loaded);

            bbSucursal.btnImprimir_onClick += new EventHandler(bbSucursal_btnImprimir_onClick);
            bbSucursal.btnSalir_onClick += new EventHandler(bbSucursal_btnSalir_onClick);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);



            cargarCombos();
        }


        void bbSucursal_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// All three date handlers follow one rule: the second date of a pair is editable only
        /// while the first has a value, so a range end never exists without a start. With a date
        /// set, navigation is cancelled on the first field and focus moves to the second. Clearing
        /// the first disables the second and wipes both its text and its value.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco();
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
                dfFechaCambio2.Foco();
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
                dfFechaBaja2.Foco();
            }
            else
            {
                dfFechaBaja2.IsEnabled = false;
                dfFechaBaja2.Text = "";
                dfFechaBaja2.Fecha = null;
            }
        }

        void bbSucursal_btnImprimir_onClick(object sender, EventArgs e)
        {
            String criterios;
            String filtros;

            // The company and branch filters come first, then the start/end date pairs for alta,
            // cambio and baja, then the user filter. ObtenerFiltros reads these controls and
            // returns the criteria and filter strings through its out parameters.
            IList<object> controles = new List<object>();
            controles.Add(txtFiltroEmpresa);
            controles.Add(txtFiltroSucursal);
            controles.Add(dfFechaAlta);
            controles.Add(dfFechaAlta2);
            controles.Add(dfFechaCambio);
            controles.Add(dfFechaCambio2);
            controles.Add(dfFechaBaja);
            controles.Add(dfFechaBaja2);
            controles.Add(txtFiltroUsuario);

            ServiciosImpresionGenerica servicio = new ServiciosImpresionGenerica();
            servicio.ObtenerFiltros(out criterios, out filtros, "Sucursal", cboContenido.Text, cboOrdenPor.Text, controles, false);
            // The strings from ObtenerFiltros feed straight into this call, together with the
            // report name and the content text; the numeric arguments are fixed values.
            servicio.GrabarParametrosCatalago(criterios, filtros, txtNombreReporte.Text, cboContenido.Text, "Sucursal", "Sucursal", "Sucursales", 1, 3, "", 0, 0, 0);

        }

        /// <summary>
        /// The print entry gets false and the excel, consultas and archivo entries get true. Focus
        /// then goes to the report name field.
        /// </summary>
        void PopupImpresionSucursal_Loaded(object sender, RoutedEventArgs e)
        {
            bbSucursal.MostrarBoton(enumTipoBoton.imprimir, false);
            bbSucursal.MostrarBoton(enumTipoBoton.excel, true);
            bbSucursal.MostrarBoton(enumTipoBoton.consultas, true);
            bbSucursal.MostrarBoton(enumTipoBoton.archivo, true);
            txtNombreReporte.Foco(1000);
            
        }
        #endregion

        #region Funciones
        /// <summary>
        /// Each combo gets two entries, Id 1 and Id 2, and selects Id 1, so by default the content
        /// is Completo and the order is Numérico. The print handler reads each combo's Text, not
        /// its Id.
        /// </summary>
        private void cargarCombos()
        {

            ListaConsultaGenerica listaContenido = new ListaConsultaGenerica();
            listaContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            listaContenido.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboContenido.ItemsSource = listaContenido;
            cboContenido.SelectedId = 1;

            listaContenido = new ListaConsultaGenerica();
            listaContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            listaContenido.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = listaContenido;
            cboOrdenPor.SelectedId = 1;

        }
        #endregion
    }
}
