/*
 * Shows a print dialog for the discount and commission catalog, where the user picks a report
 * layout, a sort order, text filters and optional date ranges for creation, change and removal.
 * The constructor builds the form, fills the two combos and attaches search-as-you-type to the
 * filter boxes; Loaded then sets the visible buttons and wires the date pickers. Choosing a start
 * date enables its paired end picker, and clearing it disables and empties that end picker.
 * Pressing print hands the filter controls to ServiciosImpresionGenerica, which fills an XML
 * filter string and a description, and then stores them with the report name under the
 * DescuentoListaPrecio key.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Collections;
using VelleLio.Silverlight.Base.Converter;
using VelleLio.Silverlight.Base.Security;
using VelleLio.Silverlight.Base.Validator;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;


using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Collections;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using System.Windows;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;


using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Inventario;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.UIEntidades;


namespace SuperADMINISTRADOR.UI.Inventario
{
    /// <summary>
    ///  Popup para la impresion del catalogo.
    /// </summary>
    public partial class PopupImpresionDescuentosComisiones : Popup
    {

        /// <summary>
        /// The base constructor casts Application.Current.RootVisual to UserControlContainer, so
        /// the popup can only be built when the root visual is that type; otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        public PopupImpresionDescuentosComisiones(SuperADMINISTRADOR.UI.Home.Principal p = null)
            : base((UserControlContainer)System.Windows.Application.Current.RootVisual)
        {
            {
                // InitializeComponent must run first because every following line uses controls
                // named in XAML, which are null until it has run.
                InitializeComponent();
                Loaded += PopupImpresionDescuentosComisiones_Loaded;

                // The print and exit buttons of the button bar are routed to the two handlers
                // below, whatever their names suggest.
                bbDescuentosComisioness.btnImprimir_onClick += new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
                bbDescuentosComisioness.btnSalir_onClick += new EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);

                // Fills both combos and preselects Id 1 in each, so cboTipoReporte.Text and
                // cboOrdenPor.Text already hold a value when print is pressed.
                cargarCombos();

                // One ServiciosBusquedaGenerica instance is captured by all three key handlers.
                // The first two search CuentaInventario and the third searches Usuario; the name
                // box passes false, null and the field name "Nombre", while the other two pass
                // only true.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                txtFiltroDescuentosComisiones.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroDescuentosComisiones, true); };
                txtFiltroNombre.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroNombre, false, null, "Nombre"); };
                txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2, true); };
                
            }
        }

        void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e)
        {
            // Close ends the popup without saving any selection.
            Close();
        }
        void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Both strings are filled by ObtenerFiltros through out parameters before
            // GrabarParametrosCatalago reads them.
            string _filtrosXML;
            string _filtrosDescripcion;
            // The service receives the controls themselves, not their values, so it reads whatever
            // each box or date picker holds at the moment print is pressed.
            IList<object> _lstObjects = new List<object>();
            _lstObjects.Add(txtFiltroDescuentosComisiones);
            _lstObjects.Add(txtFiltroNombre);
          
            _lstObjects.Add(txtFiltroNombre);
            _lstObjects.Add(dfFechaAlta);
            _lstObjects.Add(dfFechaAlta2);
            _lstObjects.Add(dfFechaCambio);
            _lstObjects.Add(dfFechaCambio2);
            _lstObjects.Add(dfFechaBaja);
            _lstObjects.Add(dfFechaBaja2);
         

             _lstObjects.Add(txtFiltroUsuario2);

             ServiciosImpresionGenerica _servicio = new ServiciosImpresionGenerica();
                          // ObtenerFiltros fills _filtrosXML and _filtrosDescripcion from the
                          // listed controls, the displayed report-type and sort texts, and the
                          // entity name DescuentoListaPrecio.
                          _servicio.ObtenerFiltros(out _filtrosXML, out _filtrosDescripcion, "DescuentoListaPrecio", cboTipoReporte.Text, cboOrdenPor.Text, _lstObjects,
                                    false,
                                    string.Empty,
                                    string.Empty,
                                    false,
                                    0,
                                    string.Empty);

              // Saves the filters, description, typed report name and report type under
              // DescuentoListaPrecio with the title Descuentos y Comisiones; the popup stays open
              // afterwards.
              _servicio.GrabarParametrosCatalago(_filtrosXML, _filtrosDescripcion, txtNombreReporte.Text, cboTipoReporte.Text, "DescuentoListaPrecio", "Descuentos y Comisiones", "Descuentos y Comisiones", 1, 3); 
        }

        void PopupImpresionDescuentosComisiones_Loaded(object sender, RoutedEventArgs e)
        {
            bbDescuentosComisioness.MostrarBoton(enumTipoBoton.Buscar, false);
            bbDescuentosComisioness.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbDescuentosComisioness.MostrarBoton(enumTipoBoton.Salir, true);
            bbDescuentosComisioness.MostrarBoton(enumTipoBoton.PreliminarAntigua, true);

            // The date handlers are attached on Loaded rather than in the constructor; each one
            // fires when its start date is picked or cleared.
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;

            // Gives initial focus to the report name box; the 1000 is passed to Foco unchanged.
            txtNombreReporte.Foco(1000);
        }

        private void cargarCombos()
        {
            // Each ConsultaGenerica item carries Id, Clave, Nombre and ClaveNombre, all with the
            // same text here; SelectedId then picks an item by Id.
            ListaConsultaGenerica _cboGenerica = new ListaConsultaGenerica();

            _cboGenerica.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Completo",
                Nombre = "Completo",
                ClaveNombre = "Completo"

            });
            _cboGenerica.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Clave y Nombre",
                Nombre = "Clave y Nombre",
                ClaveNombre = "Clave y Nombre"

            });


            cboTipoReporte.ItemsSource = _cboGenerica;
            cboTipoReporte.SelectedId = 1;

            // A new list is created for the second combo, so the two combos do not share one
            // ItemsSource.
            _cboGenerica = new ListaConsultaGenerica();

            _cboGenerica.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Numérico",
                Nombre = "Numérico",
                ClaveNombre = "Numérico"

            });
            _cboGenerica.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Alfabético",
                Nombre = "Alfabético",
                ClaveNombre = "Alfabético"

            });

            cboOrdenPor.ItemsSource = _cboGenerica;
            cboOrdenPor.SelectedId = 1;



        }


        /// <summary>
        /// When a start date is present, CancelarNavegacion is set on the start picker and the end
        /// picker is enabled and focused. When the date is cleared, the end picker is disabled and
        /// both its Text and Fecha are emptied, so no end date remains without a start.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, System.EventArgs e)
        {
            DateTime? _fecha = dfFechaAlta.Fecha;
            if (_fecha != null)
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
        /// Follows the same rule as dfFechaAlta_FechaSeleccionada, applied to the change-date pair.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, System.EventArgs e)
        {
            DateTime? _fecha = dfFechaCambio.Fecha;
            if (_fecha != null)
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
        /// Follows the same rule again, applied to the removal-date pair.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, System.EventArgs e)
        {
            DateTime? _fecha = dfFechaBaja.Fecha;
            if (_fecha != null)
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

    }
}
