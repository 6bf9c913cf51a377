/*
 * Builds a print-filter popup for purchase account reports. The constructor fills the report-type
 * and sort combos, sets the report title and labels, hides the type filter and wires help searches
 * to key presses. On Loaded it chooses which toolbar buttons show and links each first date field
 * to its paired second field. Printing gathers the filter controls into a list, turns them into
 * filter strings through ServiciosImpresionGenerica and saves those strings with the report
 * parameters. The Tipo field chooses which entity types the help searches look up.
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
using SuperADMINISTRADOR.UI.Core;
using ESA = global::SuperADMINISTRADOR.UI.Servicios;
using VMW = global::SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupImpresionComprasCuentas : Popup
    {
        // 2--> Queryble de cuenta de Compra
        // 1--> Queryble de cuenta de Venta
        int Tipo;

        #region constructores
        /// <summary>
        /// The application's root visual is cast to UserControlContainer and passed to the base
        /// Popup. The combos are loaded here, before Loaded fires, so cboTipoReporte and
        /// cboOrdenPor already have a default selection whenever printing reads their Text.
        /// </summary>
        public PopupImpresionComprasCuentas(SuperADMINISTRADOR.UI.Home.Principal p = null) : base((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupImpresionSeriesFoliosComprobantes_Loaded);
            bbCuentaVentas.btnImprimir_onClick += new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
            bbCuentaVentas.btnSalir_onClick += new EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);

            this.cargarCombos();

            this.txtNombreReporte.Text = "COMPRAS - CUENTAS DE COMPRAS";
            this.txtFiltroCuentaVenta.Etiqueta = "Cuenta de Compra";
            this.txtFiltroTipo.PropiedadFiltroReporte = "TipoCuentaCompra";
            this.txtFiltroTipo.TextoAyuda = "Capture el Tipo de Cuenta de Compra a generar el reporte. Deje en nada para que incluya todos los tipos de cuenta.";

            // The type filter is hidden, but the print handler still adds it to the filter list.
            this.txtFiltroTipo.Visibility = System.Windows.Visibility.Collapsed;

            this.dfFechaAlta.Margin = new Thickness(84, -7, 0, 0);
            this.dfFechaAlta2.Margin = new Thickness(0, -25, 212, 12);
            this.dfFechaCambio.Margin = new Thickness(84, -9, 0, 0);
            this.dfFechaCambio2.Margin = new Thickness(275, -25, 0, 14);
            this.dfFechaBaja.Margin = new Thickness(84, -11, 0, 0);
            this.dfFechaBaja2.Margin = new Thickness(0, -11, 212, 0);
            this.txtFiltroUsuario2.Margin = new Thickness(0, -29, 23, 16);

            // This one search service instance is captured and shared by all three key-down
            // handlers below.
            ESA.ServiciosBusquedaGenerica sbg = new ESA.ServiciosBusquedaGenerica();
            //eventos de liga a opciones de ayuda
            txtFiltroCuentaVenta.CajaTexto_KeyDown += delegate (object s, KeyEventArgs a)
            {
                // Tipo equal to 2 searches purchase accounts. Any other value, including the
                // field's default of 0, searches sales accounts.
                if (Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(Core.CuentaCompra), txtFiltroCuentaVenta, true);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(Core.CuentaVenta), txtFiltroCuentaVenta, true);
            };
            // The same Tipo rule picks between purchase and sales account types for the type
            // filter's help search.
            txtFiltroTipo.CajaTexto_KeyDown += delegate (object s, KeyEventArgs a)
            {
                if (Tipo == 2)
                    sbg.FiltrarBusqueda(a.Key, typeof(TipoCuentaCompra), txtFiltroTipo, true);
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(TipoCuentaVenta), txtFiltroTipo, true);
            };

            txtFiltroUsuario2.CajaTexto_KeyDown += delegate (object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroUsuario2, true);
            };

        }
        #endregion constructores

        #region eventos
        private void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The filter controls are collected into a list for ObtenerFiltros, which fills filtros
        /// and filtrosNav from them together with the report-type and sort texts. Both strings then
        /// go to GrabarParametrosCatalago along with the report name.
        /// </summary>
        private void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            string filtros, filtrosNav;
            IList<object> listafiltros = new List<object>();

            listafiltros.Add(txtFiltroCuentaVenta);
            listafiltros.Add(txtFiltroNombre);
            listafiltros.Add(txtFiltroTipo);
            listafiltros.Add(txtFiltroNombre);

            listafiltros.Add(this.dfFechaAlta);
            listafiltros.Add(this.dfFechaAlta2);
            listafiltros.Add(this.dfFechaCambio);
            listafiltros.Add(this.dfFechaCambio2);
            listafiltros.Add(this.dfFechaBaja);
            listafiltros.Add(this.dfFechaBaja2);
            listafiltros.Add(this.txtFiltroUsuario2);


            VMW.ServiciosImpresionGenerica si = new VMW.ServiciosImpresionGenerica();
            // The entity name passed here is fixed as CuentaCompra whatever the value of Tipo.
            si.ObtenerFiltros(out filtros, out filtrosNav, "CuentaCompra", this.cboTipoReporte.Text, this.cboOrdenPor.Text, listafiltros);
            si.GrabarParametrosCatalago(filtros, filtrosNav, this.txtNombreReporte.Text, this.cboTipoReporte.Text, "CuentaCompra", "Cuenta de Compra", "Cuentas de Compras",1,3);
        }

        private void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // Cancel is hidden, while Print, Help and Exit are shown.
            this.bbCuentaVentas.MostrarBoton(enumTipoBoton.Cancelar, false);
            this.bbCuentaVentas.MostrarBoton(enumTipoBoton.Imprimir, true);
            this.bbCuentaVentas.MostrarBoton(enumTipoBoton.Ayuda, true);
            this.bbCuentaVentas.MostrarBoton(enumTipoBoton.Salir, true);

            // The date handlers are attached on Loaded rather than in the constructor, so they
            // only respond once the popup is on screen.
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // The net effect of these two lines is that the second alta date starts disabled until
            // a first date is chosen.
            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;

            this.txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// Each combo gets two fixed options and starts on Id 1. For example, cboTipoReporte shows
        /// "Completo" and cboOrdenPor shows "Numérico" unless the user changes them.
        /// </summary>
        private void cargarCombos()
        {
            #region cargar combo tipos
            ListaConsultaGenerica lcg = new ListaConsultaGenerica();

            lcg.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lcg.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });

            this.cboTipoReporte.ItemsSource = lcg;
            this.cboTipoReporte.SelectedId = 1;
            #endregion cargar combo tipos

            #region cargar combo ordenados

            lcg = new ListaConsultaGenerica();

            lcg.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lcg.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });

            this.cboOrdenPor.ItemsSource = lcg;
            this.cboOrdenPor.SelectedId = 1;

            #endregion cargar combo ordenados
        }

        /// <summary>
        /// When a first alta date is chosen, navigation away is cancelled and the paired second
        /// field is enabled and focused. When the first date is cleared, the second field is
        /// disabled and both its Text and Fecha are emptied, so it holds no date once the first one
        /// is gone.
        /// </summary>
        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaAlta.Fecha.HasValue)
            {
                this.dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                this.dfFechaAlta2.IsEnabled = false;
                this.dfFechaAlta2.Text = "";
                this.dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// This follows the same pattern as the alta handler for the cambio date pair.
        /// </summary>
        private void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaCambio.Fecha.HasValue)
            {
                this.dfFechaCambio.CancelarNavegacion = true;
                dfFechaCambio2.IsEnabled = true;
                dfFechaCambio2.Foco(70);
            }
            else
            {
                this.dfFechaCambio2.IsEnabled = false;
                this.dfFechaCambio2.Text = "";
                this.dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// This follows the same pattern as the alta handler for the baja date pair.
        /// </summary>
        private void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (this.dfFechaBaja.Fecha.HasValue)
            {
                this.dfFechaBaja.CancelarNavegacion = true;
                dfFechaBaja2.IsEnabled = true;
                dfFechaBaja2.Foco(70);
            }
            else
            {
                this.dfFechaBaja2.IsEnabled = false;
                this.dfFechaBaja2.Text = "";
                this.dfFechaBaja2.Fecha = null;
            }
        }



        #endregion eventos

        private void txtFiltroCuentaVenta_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
