/*
 * Collects report options and filters for inventory accounts and hands them to the generic print
 * service. The constructor wires the toolbar's print and exit events, makes three filter boxes run
 * a lookup on each key press, and fills the two combos. The Loaded handler then sets which toolbar
 * buttons show and hooks the three start-date pickers. Choosing a start date enables its paired
 * end date, and clearing it disables and empties the pair. Printing turns the combos' text and the
 * filter controls into a query and a where-or clause and stores them under the report name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using System.ComponentModel.DataAnnotations;
using SuperADMINISTRADOR.UI.Inventario;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupImpresionCuentaInventarios : Popup
    {
        /// <summary>
        /// The root visual is cast to UserControlContainer for the base popup, so a root of any
        /// other type throws InvalidCastException here.
        /// </summary>
        public PopupImpresionCuentaInventarios(SuperADMINISTRADOR.UI.Home.Principal p = null)
            : base((UserControlContainer) Application.Current.RootVisual)
        {
            InitializeComponent();
            // Button visibility and the date handlers wait for Loaded, after the XAML controls are
            // fully in place.
            Loaded += new RoutedEventHandler(PopupImpresionCuentaInventarios_Loaded);

            // Whatever their names, these handlers route this popup's print event to Imprimir and
            // its exit event to Close.
            bbCuentaInventarios.btnImprimir_onClick += new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
            bbCuentaInventarios.btnSalir_onClick += new EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);

            //Ordenamiento por la clave
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroCuentaInventario.CajaTexto_KeyDown += ((s, a) =>
            {
                // Each key press passes the key to FiltrarBusqueda, which searches
                // CuentaInventario by Clave using this box; the boolean is true here and for the
                // user box, false for the name box.
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuentaInventario, true, null, "Clave");
            });

            //Ordenamiento por Nombre insensitivo
            txtFiltroNombre.CajaTexto_KeyDown += ((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroNombre, false, null, "Nombre");
            });

            // This box searches Usuario records by Clave, and Imprimir later reads it as the last
            // filter control.
            txtFiltroUsuario2.CajaTexto_KeyDown += ((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2, true, null, "Clave");
            });

            // The combos are filled before Loaded, so both already hold their Id 1 default when
            // the popup appears.
            cargarCombos();
        }

        void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        //Muestra el Popup a Imprimir 
        void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }


        #region FuncionesDefault
        /// <summary>
        /// Runs once the popup is loaded and prepares the toolbar and the date range pickers.
        /// </summary>
        void PopupImpresionCuentaInventarios_Loaded(object sender, RoutedEventArgs e)
        {
            //Quitar el Botón 
            bbCuentaInventarios.MostrarBoton(enumTipoBoton.Actualizar, false);
            bbCuentaInventarios.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbCuentaInventarios.MostrarBoton(enumTipoBoton.Mostrar_Todo, true);
            bbCuentaInventarios.MostrarBoton(enumTipoBoton.Salir, true);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // The two assignments leave the Alta end date disabled until a start date is chosen;
            // Cambio2 and Baja2 keep their XAML state until their own handlers run.
            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;

            txtNombreReporte.Foco();
        }

        private void cargarCombos()
        {

            // Imprimir reads cboTipoReporte.Text, so the visible text, "Completo" or "Clave y
            // Nombre", is what reaches the print service; Id 1 selects "Completo".
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboTipoReporte.ItemsSource = lista;
            cboTipoReporte.SelectedId = 1;
            
            //Ordenar Por
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });

            cboOrdenPor.ItemsSource = lista;
            cboOrdenPor.SelectedId = 1;
        }

        #region Filtros por fechas
        /// <summary>
        /// A chosen start date enables the end date and gives it focus with Foco(70); a null date
        /// resets the end date, so no stale upper bound reaches the filters.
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
        /// Same start and end pairing as the Alta handler, for the Cambio dates.
        /// </summary>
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

        /// <summary>
        /// Same start and end pairing as the Alta handler, for the Baja dates.
        /// </summary>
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
        #endregion
        #endregion

        /// <summary>
        /// Builds the filters from the current control values and saves the report parameters;
        /// ObtenerFiltros must run first because it fills hql and whereOr.
        /// </summary>
        private void Imprimir()
        {

            string hql;
            string whereOr;

            IList<object> controles = new List<object> { txtFiltroCuentaInventario, txtFiltroNombre, txtFiltroTipo, txtFiltroNombre, dfFechaAlta, dfFechaAlta2, dfFechaCambio, dfFechaCambio2, dfFechaBaja, dfFechaBaja2, txtFiltroUsuario2 };
            ServiciosImpresionGenerica SImpGen = new ServiciosImpresionGenerica();
            // The entity name "CuentaInventario" and the alias "ent" go to ObtenerFiltros with the
            // combos' display text.
            SImpGen.ObtenerFiltros(out hql, out whereOr, "CuentaInventario", cboTipoReporte.Text, cboOrdenPor.Text, controles, false, "ent");
            // The saved parameters carry the query, the where-or clause, the report name, the
            // report type and the singular and plural titles.
            SImpGen.GrabarParametrosCatalago(hql , whereOr, txtNombreReporte.Text, cboTipoReporte.Text, "CuentaInventario", "Cuenta de Venta", "Cuentas de Ventas", 1, 3);
        }
      
        #region AYUDAS
        #endregion
        #region DEPENDENCIAS
        #endregion
    }
}
