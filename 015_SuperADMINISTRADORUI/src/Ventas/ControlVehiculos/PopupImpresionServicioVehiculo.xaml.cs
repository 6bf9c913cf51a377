/*
 * Collects the options for a printed vehicle-service report and hands them to the generic print
 * service. The constructor fills the content and sort combos and wires the toolbar and the three
 * date filters. Each date filter opens a second, paired date box only once its first date is set.
 * On print, the filter controls are gathered into a list, ObtenerFiltros turns them into two
 * filter strings, and GrabarParametrosCatalago stores them with the report name and content
 * choice. Closing the popup returns focus to the page that opened it, if one was given.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Helpers;
using VelleLio.Silverlight.Controls.Core;


namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupImpresionServicioVehiculo : Popup
    {
        private PaginaBase _paginaBase;


        /// <summary>
        /// The popup is attached to the application's root visual, cast to UserControlContainer.
        /// paginaBase is kept only to receive focus when the popup closes.
        /// </summary>
        public PopupImpresionServicioVehiculo(Principal p = null, PaginaBase paginaBase = null)
            : base((Application.Current.RootVisual as UserControlContainer))
        {
            InitializeComponent();
            _paginaBase = paginaBase;
            this.Loaded += new RoutedEventHandler(PopupImpresionMoneda_Loaded);
            barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);
            barra.btnSalir_onClick += new EventHandler(barra_btnSalir_onClick);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            this.Closed += new EventHandler(PopupImpresionMoneda_Closed);
            cargarCombos();
        }

        void PopupImpresionMoneda_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
            {
                _paginaBase.Focus();
            }
        }


        #region Eventos

        /// <summary>
        /// Choosing a start date enables and focuses the paired date box and sets
        /// CancelarNavegacion on the first one. Clearing it disables the paired box and empties
        /// both its text and its value, so no half-set range is left for printing. The change-date
        /// and removal-date handlers below follow the same pattern.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null && dfFechaAlta.Fecha.HasValue)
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
            if (dfFechaCambio.Fecha != null && dfFechaCambio.Fecha.HasValue)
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
            if (dfFechaBaja.Fecha != null && dfFechaBaja.Fecha.HasValue)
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

        

        void barra_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            string filtro, filtro2;
            IList<object> lstFiltros = new List<object>();
          
            // Controls are added in a fixed order: the free-text filter first, then each date pair
            // as first and second box, then the user filter. The list holds the controls
            // themselves, not their values.
            lstFiltros.Add(txtFiltro);

            // Registro

            lstFiltros.Add(dfFechaAlta);
            lstFiltros.Add(dfFechaAlta2);

            lstFiltros.Add(dfFechaCambio);
            lstFiltros.Add(dfFechaCambio2);

            lstFiltros.Add(dfFechaBaja);
            lstFiltros.Add(dfFechaBaja2);

            // Usuario
            lstFiltros.Add(txtFiltroUsuario);

            
            ServiciosImpresionGenerica impresion = new ServiciosImpresionGenerica();

            impresion.ObtenerFiltros(out filtro, out filtro2, "ServicioVehiculo", cboContenido.Text, cboOrdenPor.Text, lstFiltros);
            // Saves the filters under the "ServicioVehiculo" key, together with the typed report
            // name, the content choice, and singular and plural report titles.
            impresion.GrabarParametrosCatalago(filtro, filtro2, txtNombreReporte.Text, cboContenido.Text, "ServicioVehiculo", "Servicio Vehículo", "Servicios Vehículo", 1, 3);
        }

        /// <summary>
        /// Only the print and exit buttons of the toolbar are shown, search is hidden, and focus
        /// starts on the report name.
        /// </summary>
        void PopupImpresionMoneda_Loaded(object sender, RoutedEventArgs e)
        {
            barra.MostrarBoton(enumTipoBoton.busqueda, false);
            barra.MostrarBoton(enumTipoBoton.imprimir, true);
            barra.MostrarBoton(enumTipoBoton.salir, true);
            txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// Each combo gets two fixed entries whose Id, Clave, Nombre and ClaveNombre carry the same
        /// label. Each combo defaults to Id 1, so printing without touching them sends "Completo"
        /// and "Numérico".
        /// </summary>
        private void cargarCombos()
        {
            // Contenido
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboContenido.ItemsSource = lista;
            cboContenido.SelectedId = 1;


            // Orden
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = lista;
            cboOrdenPor.SelectedId = 1;
        }
        #endregion


    }
}
