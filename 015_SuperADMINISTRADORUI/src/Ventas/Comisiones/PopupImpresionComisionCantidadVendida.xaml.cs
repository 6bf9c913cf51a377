/*
 * Gathers filters for the "ComisionCantidadVendida" report (company, branch, user and three
 * start/end date pairs) and, on print, turns them into a filter and order clause saved as print
 * parameters. The constructor wires the button bar, one lookup per text filter and the date
 * handlers, then fills the two fixed combos. Each first date field enables its matching end date
 * only while it holds a date, and clears it otherwise. Closing returns focus to the page passed
 * in, if there is one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Base.Servicios;
using SuperADMINISTRADOR.UI.Base.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Impresiones;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class PopupImpresionComisionCantidadVendida : Popup
    {
        #region Declaración
         /// <summary>
         /// Page to refocus when the popup closes; stays null when the constructor gets none, and
         /// the Closed handler then skips the focus call.
         /// </summary>
         private PaginaBase _paginaBase;
            #endregion
        #region Constructor
        public PopupImpresionComisionCantidadVendida(Home.Principal p = null, PaginaBase paginaBase = null)
        {

            InitializeComponent();

            Loaded += PopupImpresionComisionCantidadVendida_Loaded;

            _paginaBase = paginaBase;

            bb.btnImprimir_onClick += bb_btnImprimir_onClick;

            bb.btnSalir_onClick += delegate(object s, EventArgs a)
            {
                Close();                
            };

            this.Closed += delegate(object s, EventArgs a)
            {
                if (_paginaBase != null)
                {
                    _paginaBase.Focus();
                }
            };

            // A single search service instance is shared by the three lookup boxes below.
            var sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                // Every key press in the box goes to the generic search for Empresa, matched on
                // "Clave"; the other two handlers differ only in entity type and target box.
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), this.txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), this.txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            txtFiltroUsuario.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Usuario), this.txtFiltroUsuario, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            // After the user filter, keyboard navigation moves on to the button bar.
            this.txtFiltroUsuario.ControlSiguiente = this.ObtenerBarraBotones();

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // The combos are filled last, after all handlers are attached.
            cargarCombos();
        }
        #endregion
        #region Eventos de los botones
        private void PopupImpresionComisionCantidadVendida_Loaded(object sender, RoutedEventArgs e)
        {
            // On load only Buscar and Imprimir are shown; Actualizar is hidden.
            this.bb.MostrarBoton(enumTipoBoton.Actualizar, false);
            this.bb.MostrarBoton(enumTipoBoton.Buscar, true);
            this.bb.MostrarBoton(enumTipoBoton.Imprimir, true);

            txtNombreReporte.Foco(1000);
        }

        private void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            string campo, valor;
            // Controls are listed in pairs, each start date followed by its end date, with the
            // three date pairs between the branch and user filters.
            IList<object> ctrls = new List<object>();
            ctrls.Add(txtFiltroEmpresa);
            ctrls.Add(txtFiltroSucursal);
            ctrls.Add(dfFechaAlta);
            ctrls.Add(dfFechaAlta2);
            ctrls.Add(dfFechaCambio);
            ctrls.Add(dfFechaCambio2);
            ctrls.Add(dfFechaBaja);
            ctrls.Add(dfFechaBaja2);
            ctrls.Add(txtFiltroUsuario);

            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // ObtenerFiltros fills campo with the filter and order clause and valor with the
            // values, using the combo texts and "ent" as the entity alias.
            sig.ObtenerFiltros(out campo, out valor, "ComisionCantidadVendida", this.cboContenido.Text, this.cboOrdenPor.Text, ctrls, false, "ent", "", false, 0, "", false, false, false);

            // Only the exact text "order by Clave " is rewritten, so "order by Clave asc" becomes
            // "order by ent.Id asc"; any other ordering text passes through unchanged.
            sig.GrabarParametrosCatalago(
                campo.Replace("order by Clave ","order by ent.Id "),
                valor,
                this.txtNombreReporte.Text,
                this.cboContenido.Text,
                "ComisionCantidadVendida",
                "Comision",
                "Comisiones",
                1,
                3,
                "",
                0,
                0,
                0,
                null
                );
        }
        #endregion
        #region Cargar combos
        /// <summary>
        /// Both combos are fixed at Id 1 and disabled, so printing always uses "Completo" content
        /// and "Numérico" order.
        /// </summary>
        private void cargarCombos()
        {
            var contenidoGenerico = new ListaConsultaGenerica
            {
                new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" },
                new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" },
            };
            this.cboContenido.ItemsSource = contenidoGenerico;
            this.cboContenido.SelectedId = 1;
            this.cboContenido.IsEnabled = false;

            contenidoGenerico = new ListaConsultaGenerica
            {
                new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" },
                new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" },
            };
            this.cboOrdenPor.ItemsSource = contenidoGenerico;
            this.cboOrdenPor.SelectedId = 1;
            this.cboOrdenPor.IsEnabled = false;
        }
        #endregion
        #region Eventos de los controles de fecha
        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                // With a start date chosen, CancelarNavegacion is set and focus goes straight to
                // the now-enabled end date.
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                // Clearing text and Fecha together keeps an old end date from reaching
                // ObtenerFiltros once the start date is removed.
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same start/end pattern as the Alta pair, for the change-date range.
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
        /// Same start/end pattern again, for the removal-date range.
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
