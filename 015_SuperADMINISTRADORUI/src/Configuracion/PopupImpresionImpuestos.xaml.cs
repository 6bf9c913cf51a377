/*
 * Collects filter values for the "ImpuestoVentaCompra" report and passes them to
 * ServiciosImpresionGenerica. The constructor hooks the button-bar and date-field events and fills
 * both combos; Loaded then adjusts the buttons and focus. The alta, cambio and baja date fields
 * each pair with a second field that is enabled once the first holds a date, and disabled and
 * emptied when it does not. Imprimir hands nine filter controls and the two combo texts to
 * ObtenerFiltros, then saves the resulting filters with the report name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Data;
using System.Windows.Ink;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Clases;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupImpresionImpuestos : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// The root visual is cast to UserControlContainer, so construction throws
        /// InvalidCastException if the application's root visual is of another type.
        /// </summary>
        public PopupImpresionImpuestos(Principal p = null) : base((UserControlContainer)Application.Current.RootVisual)
        {
            this.InitializeComponent();
            this.Loaded += PopupImpresionImpuestos_Loaded;

            bbImpuesto.btnImprimir_onClick += bbImpuesto_btnImprimir_onClick;
            bbImpuesto.btnSalir_onClick += bbImpuesto_btnSalir_onClick;

            dfFechaAlta.FechaSeleccionada += dfFechaAlta_FechaSeleccionada;
            dfFechaCambio.FechaSeleccionada += dfFechaCambio_FechaSeleccionada;
            dfFechaBaja.FechaSeleccionada += dfFechaBaja_FechaSeleccionada;
            
            // The combos are filled here, before Loaded runs, so both already have their first
            // entry selected when the popup appears.
            cargarCombos();
            
        }
        
        void bbImpuesto_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbImpuesto_btnImprimir_onClick(object sender, EventArgs e)
        {
            string FiltroSQL,FiltroSQLLite;

            // The list keeps each first date field directly before its second field, and this
            // whole list is what ObtenerFiltros receives.
            IList<object> controles = new List<object>();
            controles.Add(txtFiltroImpuesto);
            controles.Add(txtFiltroNombre);
            controles.Add(dfFechaAlta );
            controles.Add(dfFechaAlta2);
            controles.Add(dfFechaCambio );
            controles.Add(dfFechaCambio2);
            controles.Add(dfFechaBaja);
            controles.Add(dfFechaBaja2);
            controles.Add(txtFiltroUsuario);


            ServiciosImpresionGenerica Servicios = new ServiciosImpresionGenerica();
            // Both filter strings come back through the out parameters, and the combos pass their
            // Text rather than their Id, so captions such as "Completo" or "Numérico" travel as
            // plain strings.
            Servicios.ObtenerFiltros(out FiltroSQL, out FiltroSQLLite, "ImpuestoVentaCompra", cboTipoReporte.Text, cboOrdenPor.Text, controles, false, "ent");
            
            // GrabarParametrosCatalago receives both strings from the previous call, so it must
            // run after ObtenerFiltros.
            Servicios.GrabarParametrosCatalago(FiltroSQL, FiltroSQLLite, txtNombreReporte.Text, cboTipoReporte.Text, "ImpuestoVentaCompra", "ImpuestoVentaCompra", "ImpuestoVentaCompra", 1, 3, "");
        }

        private  void PopupImpresionImpuestos_Loaded(object sender, RoutedEventArgs e)
        {
            bbImpuesto.MostrarBoton(enumTipoBoton.btnMaximizar, false);
            bbImpuesto.MostrarBoton(enumTipoBoton.btnBuscar, true);
            bbImpuesto.MostrarBoton(enumTipoBoton.btnEditarColumnas, true);
            bbImpuesto.MostrarBoton(enumTipoBoton.btnAgrupar, true);
            // Enabling and then disabling leaves the second alta field disabled; among the three
            // second fields, only this one is set here.
            dfFechaAlta2.IsEnabled = true;
            
            dfFechaAlta2.IsEnabled = false;
            txtNombreReporte.Foco(1000);
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica tipos = new ListaConsultaGenerica();

            // The Text of the selected entry is what Imprimir reads, and Clave, Nombre and
            // ClaveNombre all carry the same caption.
            tipos.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            tipos.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboTipoReporte.ItemsSource = tipos;
            cboTipoReporte.SelectedId = 1;

            tipos = new ListaConsultaGenerica();
            tipos.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            tipos.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = tipos;
            cboOrdenPor.SelectedId = 1;

        }

        #region Métodos carga de datos

        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            // When the first field has a date, the second field is enabled; CancelarNavegacion is
            // set on the first field before that happens.
            if (dfFechaAlta.Fecha != null)
            {
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                // Clearing both Text and Fecha keeps an earlier second date from remaining in a
                // control that is still passed to ObtenerFiltros.
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }

        }

        /// <summary>
        /// Same pattern as the alta pair, applied to dfFechaCambio and dfFechaCambio2.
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
        /// Same pattern as the alta pair, applied to dfFechaBaja and dfFechaBaja2.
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
