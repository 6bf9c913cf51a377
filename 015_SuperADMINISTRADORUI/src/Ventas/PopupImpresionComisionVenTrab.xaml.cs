/*
 * Lets the user set filters and options for a commission report, then saves them as print
 * parameters. Three date pairs (alta, cambio, baja) work alike: the second field of a pair is
 * enabled and focused only after its first date is set, and is cleared and disabled when the first
 * date is emptied. The content and order combos are filled in the constructor with two fixed
 * options each, both defaulting to Id 1. On print, the filter controls are gathered into a list,
 * ServiciosImpresionGenerica turns them into a where clause and a date-range text, and these are
 * stored with the report name. Closing the popup gives focus back to the calling page, if one was
 * given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.EditorHTML;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImpresionComisionVenTrab : Popup
    {
        /// <summary>
        /// Page that gets focus back when the popup closes; it may be null, and then focus is left
        /// alone.
        /// </summary>
        private PaginaBase _paginaBase;
        /// <summary>
        /// The owner passed to the base is RootVisual cast with as, so it is null when RootVisual
        /// is not a UserControlContainer; the p argument is not used here.
        /// </summary>
        public PopupImpresionComisionVenTrab(Home.Principal p = null, PaginaBase paginaBase = null)
            : base((Application.Current.RootVisual as UserControlContainer))
        {
            InitializeComponent();
            _paginaBase = paginaBase;
            Loaded += new RoutedEventHandler(PopupImpresionComision_Loaded);
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            bb.btnSalir_onClick += new EventHandler(bb_btnSalir_onClick);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            this.Closed += new EventHandler(PopupImpresionComision_Closed);
            // The combos are filled here rather than in Loaded, so their default selections exist
            // before the popup is shown.
            cargarCombos();
        }

        void PopupImpresionComision_Closed(object sender, EventArgs e)
        {
            if (_paginaBase != null)
                _paginaBase.Focus();
        }

        /// <summary>
        /// The second field acts as the upper bound of the pair. Clearing the first date clears
        /// Text and Fecha of the second, so no stale bound reaches the filter list on print.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                // This is set on the first field just before focus is moved to the second field.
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
        /// Same pairing rule as the alta dates, applied to dfFechaCambio and dfFechaCambio2.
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
        /// Same pairing rule as the alta dates, applied to dfFechaBaja and dfFechaBaja2.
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

        void bb_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            string strWhere, rangoFechas;
            // Each start field is added just before its end field, so every date pair stays
            // adjacent in the list handed to ObtenerFiltros.
            IList<object> lstControlesFiltro = new List<object>();
            lstControlesFiltro.Add(txtFiltro);
            lstControlesFiltro.Add(txtFiltroNombre);

            lstControlesFiltro.Add(txtFechaInicioVigencia);
            lstControlesFiltro.Add(txtFechaFinVigencia);

            lstControlesFiltro.Add(dfFechaAlta);
            lstControlesFiltro.Add(dfFechaAlta2);
            lstControlesFiltro.Add(dfFechaCambio);
            lstControlesFiltro.Add(dfFechaCambio2);
            lstControlesFiltro.Add(dfFechaBaja);
            lstControlesFiltro.Add(dfFechaBaja2);
            lstControlesFiltro.Add(txtFiltroUsuario);

            ServiciosImpresionGenerica servImpresion = new ServiciosImpresionGenerica();
            // The combos are passed by their display Text, not their Id, so the option captions
            // are what the filter builder receives. strWhere and rangoFechas come back as out
            // values.
            servImpresion.ObtenerFiltros(out strWhere, out rangoFechas, "Comision", cboContenido.Text, cboOrdenPor.Text, lstControlesFiltro, false, "ent", "", false, 0, "", false, false, false);
            // Stores the where clause and range text from the previous call together with the
            // report name typed by the user.
            servImpresion.GrabarParametrosCatalago(strWhere, rangoFechas, txtNombreReporte.Text, cboContenido.Text, "Comision", "Comision", "Comisiones", 1, 3, "", 0, 0, 0, null);
        }

        /// <summary>
        /// Hides the search button and shows only print and exit, then moves focus to the report
        /// name field.
        /// </summary>
        void PopupImpresionComision_Loaded(object sender, RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.Buscar, false);
            bb.MostrarBoton(enumTipoBoton.Imprimir);
            bb.MostrarBoton(enumTipoBoton.Salir);
            txtNombreReporte.Foco(1000);
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica guardaGeneral = new ListaConsultaGenerica();
            guardaGeneral.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre="Completo", ClaveNombre="Completo" });
            guardaGeneral.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre="Clave y Nombre", ClaveNombre="Clave y Nombre" });
            cboContenido.ItemsSource = guardaGeneral;
            cboContenido.SelectedId = 1;

            ListaConsultaGenerica guardaGeneral2 = new ListaConsultaGenerica();
            guardaGeneral2.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre="Numérico", ClaveNombre="Numérico" });
            guardaGeneral2.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre="Alfabético", ClaveNombre="Alfabético" });
            cboOrdenPor.ItemsSource = guardaGeneral2;
            cboOrdenPor.SelectedId = 1;
        }

    }
}
