/*
 * Collects the filters for a prospects report and saves them as report parameters when the print
 * button is clicked. The constructor wires the button bar, the three paired date pickers and the
 * two filter text boxes, and fills the combos before any of their events can fire. Each first date
 * picker controls its second picker, and the two active checkboxes exclude each other. The print
 * handler gathers every filter control, adds an active/order clause and hands the result to
 * ServiciosImpresionGenerica.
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
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupImpresionoProspectos : Popup
    {
        public PopupImpresionoProspectos()
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupImpresionoProspectos_Loaded);
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            bb.btnSalir_onClick += (s, a) => this.Close();
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            CargarCombos();
            // Both key handlers capture this one ServiciosBusquedaGenerica instance, so user and
            // prospect filtering share it.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroUsuario.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario);
            txtFiltro.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Prospecto), txtFiltro);
        }

        private void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            string arFiltros;
            string arOpciones;
            IList<Object> ctrlFiltros = new List<Object>();
            ctrlFiltros.Add(txtFiltro);
            ctrlFiltros.Add(dfFechaAlta);
            ctrlFiltros.Add(dfFechaAlta2);
            ctrlFiltros.Add(dfFechaCambio);
            ctrlFiltros.Add(dfFechaCambio2);
            ctrlFiltros.Add(dfFechaBaja);
            ctrlFiltros.Add(dfFechaBaja2);
            ctrlFiltros.Add(txtFiltroUsuario);
            ServiciosImpresionGenerica sci = new ServiciosImpresionGenerica();
            // ObtenerFiltros builds arFiltros from the controls in the order they were added; its
            // arOpciones output is replaced on the next line.
            sci.ObtenerFiltros(out arFiltros, out arOpciones, "Prospecto", cboContenido.Text, "", ctrlFiltros);
            // With chkActivo checked and cboOrdenPor on Id 1, this becomes " where 1=1  and
            // ent.Activo = 1  order by ent.Clave ". With neither checkbox checked, no Activo
            // condition is added, and chkActivo is tested first.
            arOpciones = " where 1=1 ";
            if (chkActivo.IsChecked) arOpciones += " and ent.Activo = 1 ";
            else if (chkNoActivo.IsChecked) arOpciones += " and ent.Activo = 0 ";
            arOpciones += cboOrdenPor.SelectedId == 1 ? " order by ent.Clave " : " order by ent.Nombre ";
            // The clause is appended to arFiltros, and arOpciones is emptied before saving, so the
            // options argument is always an empty string.
            arFiltros += arOpciones;
            arOpciones = "";
            sci.GrabarParametrosCatalago(arFiltros, arOpciones, txtNombreReporte.Text, cboContenido.Text, "Prospecto", "Prospecto", "Prospectos", 1, 3, "");
        }

        /// <summary>
        /// The second 'baja' date is enabled only once the first has a date. Clearing the first
        /// disables and empties the second, so no stale upper bound stays in the filters. The
        /// cambio and alta handlers below follow the same rule.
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

        private void PopupImpresionoProspectos_Loaded(object sender, RoutedEventArgs e)
        {
            // Clicking one checkbox while the other is checked leaves only the clicked one
            // checked. Both may still be unchecked, and then the print adds no Activo condition.
            chkActivo.Click += (s, a) =>
            {
                if (chkNoActivo.IsChecked) { chkActivo.IsChecked = true; chkNoActivo.IsChecked = false; }
            };
            chkNoActivo.Click += (s, a) =>
            {
                if (chkActivo.IsChecked) { chkNoActivo.IsChecked = true; chkActivo.IsChecked = false; }
            };
            bb.MostrarBoton(enumTipoBoton.Guardar, false);
            bb.MostrarBoton(enumTipoBoton.Anadir);
            bb.MostrarBoton(enumTipoBoton.Imprimir);
            txtNombreReporte.Foco(1000);
        }

        private void CargarCombos()
        {
            ListaConsultaGenerica lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboContenido.ItemsSource = lcg;
            cboContenido.SelectedId = 1;
            // Contenido has the single entry 'Completo' and is disabled, but its Text is still
            // sent to ObtenerFiltros and GrabarParametrosCatalago.
            cboContenido.IsEnabled = false;
            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = lcg;
            // Id 1 sorts by ent.Clave in the print handler, and any other Id sorts by ent.Nombre.
            cboOrdenPor.SelectedId = 1;
        }
    }
}
