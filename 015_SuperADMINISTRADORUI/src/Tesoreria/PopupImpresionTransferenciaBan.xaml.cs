/*
 * A Silverlight popup that collects filter criteria for a bank transfer report and hands them to a
 * generic printing service. The constructor builds the UI, wires the button bar's print and exit
 * events, fills the two combos and hooks key-driven searches on the filter boxes. The Loaded
 * handler sets which buttons show, subscribes the date handlers and disables the alta end date.
 * Each start date enables or clears its paired end date. On print, the filter controls are
 * gathered in a fixed order, turned into SQL where and order strings, and saved with the report
 * name and type.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Windows.Threading;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Modelo;
using SuperADMINISTRADOR.UI.Utilerias;
using Microsoft.Maps.MapControl;
using System.Windows.Browser.Net;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls.DataVisualization;
using Lite.ExcelLibrary.BinaryFileFormat;
using Lite.ExcelLibrary.SpreadSheet;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.ServiceModel;
using System.Windows.Browser;


namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupImpresionTransferenciaBan : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// The base popup is hosted on the application's root visual cast to UserControlContainer.
        /// cargarCombos runs here, before Loaded, so both combos already have a selection when the
        /// popup appears.
        /// </summary>
        public PopupImpresionTransferenciaBan(Principal p=null)
            : base(Application.Current.RootVisual as UserControlContainer)
        {

            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionSeriesFoliosComprobantes_Loaded);
            bbSeriesFoliosComprobantes.btnImprimir_onClick += new EventHandler(bbSeriesFoliosComprobantes_btnImprimir_onClick);
            bbSeriesFoliosComprobantes.btnSalir_onClick += new EventHandler(bbSeriesFoliosComprobantes_btnSalir_onClick);
            this.cargarCombos();
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // All four filter boxes share one ServiciosBusquedaGenerica and pass the key plus the
            // entity type to search. The transfer box passes false and an empty callback where the
            // others pass true and null.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroGasto.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TransferenciaBancaria), txtFiltroGasto,false, (aa, ss) => { }, "Clave", 0, "", false, "", "", null, "");
            txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2, true, null, "Clave", 0, "", false, "", "", null, "");
        }

        void bbSeriesFoliosComprobantes_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Builds the report request from the current control values and saves it through
        /// ServiciosImpresionGenerica. The exit button only closes the popup.
        /// </summary>
        void bbSeriesFoliosComprobantes_btnImprimir_onClick(object sender, EventArgs e)
        {
            string sSQLWhere, sSQLOrden;
            IList<object> l = new List<object>();
            // The order of controls in l is the order ObtenerFiltros receives: empresa, sucursal
            // and transfer filters, then each date pair as start then end, then the user filter.
            // Keep this order when adding or moving filters.
            l.Add(txtFiltroEmpresa);l.Add(txtFiltroSucursal);l.Add(txtFiltroGasto);
            l.Add(dfFechaAlta);l.Add(dfFechaAlta2);
            l.Add(dfFechaCambio); l.Add(dfFechaCambio2);
            l.Add(dfFechaBaja);l.Add(dfFechaBaja2);
            l.Add(txtFiltroUsuario2);
            ServiciosImpresionGenerica s = new ServiciosImpresionGenerica();
            // The combo Text values are passed, not their ids, so choosing order 2 sends
            // "Alfabético". "TransferenciaBancaria" names the entity the filters apply to.
            s.ObtenerFiltros(out sSQLWhere, out sSQLOrden, "TransferenciaBancaria", cboTipoReporte.Text, cboOrdenPor.Text, l, false, "", "", false, 0, "", false, false, false);
            // The report type goes in twice, as its Text and as its SelectedId, which is 1 for the
            // single "Completo" option.
            s.GrabarParametrosCatalago(sSQLWhere, sSQLOrden, txtNombreReporte.Text, cboTipoReporte.Text, "TransferenciaBancaria", "TransferenciaBancaria", "TransferenciaBancaria", cboTipoReporte.SelectedId, 3,"",0, 0, 0, null);	
        }
        void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancelar is hidden, while imprimir, exportar and filtrar are shown.
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.cancelar, false);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.imprimir, true);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.exportar, true);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.filtrar, true);
            dfFechaAlta.FechaSeleccionada += dfFechaAlta_FechaSeleccionada;dfFechaCambio.FechaSeleccionada += dfFechaCambio_FechaSeleccionada;dfFechaBaja.FechaSeleccionada += dfFechaBaja_FechaSeleccionada;
            // The second assignment wins, so the alta end date starts disabled until a start date
            // is picked. The cambio and baja end dates are not changed here.
            dfFechaAlta2.IsEnabled = true;dfFechaAlta2.IsEnabled = false;
            txtNombreReporte.Foco(1000);
        }

        void cargarCombos()
        {
            // The report type combo gets one item, "Completo" with Id 1. The order combo gets
            // "Numérico" with Id 1 and "Alfabético" with Id 2. Both combos default to Id 1.
            ListaConsultaGenerica ltTipoQuery = new ListaConsultaGenerica();
            ltTipoQuery.Add(new ConsultaGenerica {Id=1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            this.cboTipoReporte.ItemsSource = ltTipoQuery;
            cboTipoReporte.SelectedId = 1;
            ltTipoQuery = new ListaConsultaGenerica();
            ltTipoQuery.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            ltTipoQuery.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            this.cboOrdenPor.ItemsSource = ltTipoQuery;
            cboOrdenPor.SelectedId = 1;

        }
        /// <summary>
        /// With a start date set, CancelarNavegacion is turned on and the end date is enabled and
        /// focused. When the start date is cleared, the end date is disabled and both its Text and
        /// Fecha are emptied, so no old end date stays in a control that the print handler passes
        /// on.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                this.dfFechaAlta.CancelarNavegacion = true;
                this.dfFechaAlta2.IsEnabled = true;
                this.dfFechaAlta2.Foco(70);
            }
            else
            {
                this.dfFechaAlta2.IsEnabled = false;
                this.dfFechaAlta2.Text = "";
                this.dfFechaAlta2.Fecha = null;
            }
        }
        /// <summary>
        /// Same start and end pairing for the cambio dates.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaCambio.Fecha != null)
            {
                this.dfFechaCambio.CancelarNavegacion = true;
                this.dfFechaCambio2.IsEnabled = true;
                this.dfFechaCambio2.Foco(70);
            }
            else
            {
                this.dfFechaCambio2.IsEnabled = false;
                this.dfFechaCambio2.Text = "";
                this.dfFechaCambio2.Fecha = null;
            }
        }
        /// <summary>
        /// Same start and end pairing for the baja dates.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaBaja.Fecha != null)
            {
                this.dfFechaBaja.CancelarNavegacion = true;
                this.dfFechaBaja2.IsEnabled = true;
                this.dfFechaBaja2.Foco(70);
            }
            else
            {
                this.dfFechaBaja2.IsEnabled = false;
                this.dfFechaBaja2.Text = "";
                this.dfFechaBaja2.Fecha = null;
            }
        }

        /// <summary>
        /// The body is empty, so closing the popup runs no cleanup here.
        /// </summary>
        private void Popup_Closed(object sender, EventArgs e)
        {

        }

    }
}
