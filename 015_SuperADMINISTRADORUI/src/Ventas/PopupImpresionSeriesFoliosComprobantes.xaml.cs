/*
 * A popup that gathers filters for a series-and-folio report on vouchers and passes them to the
 * generic print service. The constructor stores the kind: 2 switches the title, label, search
 * entity types and catalog names to purchases, and any other value uses the sales types. Key-down
 * handlers send each filter box to the shared generic search. On print, the filter controls are
 * gathered in a fixed list, turned into filter and order strings, and saved with the report
 * settings. Each date range's second field is enabled only while its first holds a date.
 */
namespace SuperADMINISTRADOR.UI.Ventas
{
    using SuperADMINISTRADOR.UI.Home;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    public partial class PopupImpresionSeriesFoliosComprobantes : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Report kind: 2 selects purchase vouchers, and every other value selects sales documents.
        /// The key handlers and the print handler read it when they run.
        /// </summary>
        private int Tipo;

        /// <summary>
        /// The base constructor casts the application's root visual to UserControlContainer, so the
        /// cast throws if the root is of another type.
        /// </summary>
        public PopupImpresionSeriesFoliosComprobantes(int tipo, Principal p = null)
            : base((VelleLio.Silverlight.Controls.UserControlContainer)App.Current.RootVisual)
        {
            InitializeComponent();
            this.Tipo = tipo;
            // Only kind 2 replaces the title and the voucher-type label; for other kinds they are
            // left as they are.
            if (tipo == 2)
            {
                this.txtNombreReporte.Text = "COMPRAS - SERIES Y FOLIOS DE COMPROBANTES DE COMPRAS";
                this.txtFiltroTipoComprobante.Etiqueta = "Tipo de Comprobantes de Compra";
            }

            Loaded += PopupImpresionSeriesFoliosComprobantes_Loaded;
            bbSeriesFoliosComprobantes.btnImprimir_onClick += bbSeriesFoliosComprobantes_btnImprimir_onClick;
            bbSeriesFoliosComprobantes.btnSalir_onClick += bbSeriesFoliosComprobantes_btnSalir_onClick;
            // Filling the combos here gives both of them a selected entry before the user can
            // press print.
            cargarCombos();

            // A single search-service instance is captured by all five key handlers below.
            Servicios.ServiciosBusquedaGenerica sbg = new Servicios.ServiciosBusquedaGenerica();

            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), this.txtFiltroEmpresa);
            };

            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), this.txtFiltroSucursal);
            };

            this.txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
            {
                // The kind is checked on each key press, so the entity searched follows whatever
                // Tipo holds at that moment.
                if (Tipo == 2)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Core.TipoComprobanteCompra), this.txtFiltroTipoComprobante);
                }
                else
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Core.TipoComprobanteVenta), this.txtFiltroTipoComprobante);
                }
            };

            this.txtFiltroSerie.CajaTexto_KeyDown += (s, a) =>
            {
                if (Tipo == 2)
                {
                    // Unlike the other boxes, the series search passes false, a callback that does
                    // nothing, and the string "Serie".
                    sbg.FiltrarBusqueda(a.Key, typeof(Core.SerieFolioComprobanteCompra), this.txtFiltroSerie, false, (aa, ss) => { }, "Serie");
                }
                else
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Core.SerieFolioDocumento), this.txtFiltroSerie, false, (aa, ss) => { }, "Serie");
                }
            };

            this.txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Usuario), this.txtFiltroUsuario2);
            };
        }

        private void bbSeriesFoliosComprobantes_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bbSeriesFoliosComprobantes_btnImprimir_onClick(object sender, EventArgs e)
        {
            string filtro;
            string orden;
            // Each date range is added as a consecutive pair, start control before end control,
            // after the four text filters and before the user filter.
            IList<object> controlesFiltro = new List<object>();
            controlesFiltro.Add(this.txtFiltroEmpresa);
            controlesFiltro.Add(this.txtFiltroSucursal);
            controlesFiltro.Add(this.txtFiltroTipoComprobante);
            controlesFiltro.Add(this.txtFiltroSerie);
            controlesFiltro.Add(this.dfFechaAlta);
            controlesFiltro.Add(this.dfFechaAlta2);
            controlesFiltro.Add(this.dfFechaCambio);
            controlesFiltro.Add(this.dfFechaCambio2);
            controlesFiltro.Add(this.dfFechaBaja);
            controlesFiltro.Add(this.dfFechaBaja2);
            controlesFiltro.Add(this.txtFiltroUsuario2);

            ViewModels.ServiciosImpresionGenerica serviciosImpresion = new ViewModels.ServiciosImpresionGenerica();

            // The same entity name fills every name argument of both calls:
            // SerieFolioComprobanteCompra for kind 2, and SerieFolioDocumento otherwise.
            if (this.Tipo == 2)
            {
                // ObtenerFiltros must run first because it fills the filtro and orden out values
                // that GrabarParametrosCatalago then saves. It uses the combo texts and the
                // control list to build them.
                serviciosImpresion.ObtenerFiltros(out filtro, out orden, "SerieFolioComprobanteCompra", cboTipoReporte.Text, cboOrdenPor.Text, controlesFiltro);
                serviciosImpresion.GrabarParametrosCatalago(filtro, orden, this.txtNombreReporte.Text, cboTipoReporte.Text, "SerieFolioComprobanteCompra", "SerieFolioComprobanteCompra", "SerieFolioComprobanteCompra", this.cboTipoReporte.SelectedId, 3);
            }
            else
            {
                serviciosImpresion.ObtenerFiltros(out filtro, out orden, "SerieFolioDocumento", cboTipoReporte.Text, cboOrdenPor.Text, controlesFiltro);
                serviciosImpresion.GrabarParametrosCatalago(filtro, orden, this.txtNombreReporte.Text, cboTipoReporte.Text, "SerieFolioDocumento", "SerieFolioDocumento", "SerieFolioDocumento", this.cboTipoReporte.SelectedId, 3);
            }
        }

        private void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // The search button is hidden, and the clear, new and edit buttons are shown.
            this.bbSeriesFoliosComprobantes.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Buscar, false);
            this.bbSeriesFoliosComprobantes.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Limpiar, true);
            this.bbSeriesFoliosComprobantes.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Nuevo, true);
            this.bbSeriesFoliosComprobantes.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Editar, true);

            // Each start-date picker drives the enabled state of its matching end-date picker.
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // After these two assignments the first range's end field starts disabled, so it can
            // only be used once a start date is picked.
            this.dfFechaAlta2.IsEnabled = true;
            this.dfFechaAlta2.IsEnabled = false;

            this.txtNombreReporte.Foco(1000);
        }

        private void cargarCombos()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lista_tipo_reporte = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            // The ids are 1 and 3. The selected id goes to GrabarParametrosCatalago and the
            // visible text goes to both service calls. "Completo" (id 1) is the default.
            lista_tipo_reporte.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lista_tipo_reporte.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "Serie y Nombre", Nombre = "Serie y Nombre", ClaveNombre = "Serie y Nombre" });
            this.cboTipoReporte.ItemsSource = lista_tipo_reporte;
            this.cboTipoReporte.SelectedId = 1;

            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lista_ordenPor = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            // The selected text, "Numérico" by default, is what ObtenerFiltros receives as the
            // ordering choice.
            lista_ordenPor.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lista_ordenPor.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            this.cboOrdenPor.ItemsSource = lista_ordenPor;
            this.cboOrdenPor.SelectedId = 1;
        }

        /// <summary>
        /// When a start date is set, the end field is enabled and focused. When the date is
        /// cleared, the end field is disabled and its text and date are reset, so no stale end date
        /// reaches the filter list. The two handlers below follow the same pattern.
        /// </summary>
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

        /// <summary>
        /// Same start/end handling for the change-date range.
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
        /// Same start/end handling for the removal-date range.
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

        private void Popup_Closed(object sender, EventArgs e)
        {
        }
    }
}
