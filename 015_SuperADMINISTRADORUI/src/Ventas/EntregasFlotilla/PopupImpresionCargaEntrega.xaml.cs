/*
 * Builds a popup that gathers a date range, several filter boxes and two combo choices, then asks
 * the server at Ventas/ImprimirTonelajeCargaEntrega to produce a report and opens the report
 * viewer when the reply arrives. The constructor wires search-as-you-type on four filter boxes,
 * hooks the toolbar's print and exit buttons and fills the combos. The Loaded handler then sets
 * which buttons show and defaults both dates to today. A print click turns the text boxes into a
 * filter string, posts the request, and uses the _imprimiendo flag to ignore further clicks until
 * the response callback runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using System.Net;
using System.ServiceModel;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla {
    public partial class PopupImpresionCargaEntrega:Popup {
        /// <summary>
        /// Set true right after a print request is sent and cleared in its response callback; while
        /// true, print clicks do nothing.
        /// </summary>
        bool _imprimiendo = false;

        /// <summary>
        /// The base constructor gets the application's root visual cast to UserControlContainer, so
        /// a root visual of any other type makes this cast throw InvalidCastException.
        /// </summary>
        public PopupImpresionCargaEntrega(Principal p = null):base((UserControlContainer)(System.Windows.Application.Current.RootVisual)) {
            InitializeComponent();

            Loaded += new System.Windows.RoutedEventHandler(PopupImpresionSeriesFoliosComprobantes_Loaded);
            // A single search helper instance serves all four filter boxes' KeyDown handlers.
            var sbg = new ServiciosBusquedaGenerica();
            
            // Each key pressed in a filter box goes to FiltrarBusqueda together with the entity
            // type that box looks up.
            txtFiltroEmpresa.CajaTexto_KeyDown += delegate (object s, System.Windows.Input.KeyEventArgs a) {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += delegate (object s, System.Windows.Input.KeyEventArgs a) {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true);
            };
            txtFiltroVehiculo.CajaTexto_KeyDown += delegate (object s, System.Windows.Input.KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), this.txtFiltroVehiculo, true);
            };
            txtFiltroChofer.CajaTexto_KeyDown += delegate (object s, System.Windows.Input.KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Chofer), this.txtFiltroChofer, true);
            };

            bbCuentaVentas.btnImprimir_onClick += new EventHandler(bbTiposComprobantesVentas_btnImprimir_onClick);
            bbCuentaVentas.btnSalir_onClick += new EventHandler(bbTiposComprobantesVentas_btnSalir_onClick);           
            // The combos are filled here, before Loaded runs, so both already have an item
            // selected when the popup first shows.
            cargarCombos();
        }


        void bbTiposComprobantesVentas_btnSalir_onClick(object sender, EventArgs e) {
            Close();
        }
       
        void bbTiposComprobantesVentas_btnImprimir_onClick(object sender, EventArgs e)
        {
            if(!_imprimiendo)
            {
                // Only these nine boxes feed the filter string; the dates travel separately as
                // fechainicio, fechaFin and rangoFecha.
                IList<Object> lCampos = new List<Object>();
                lCampos.Add(txtFiltroEmpresa);
                lCampos.Add(txtFiltroSucursal);
                lCampos.Add(txtFiltroVehiculo);
                lCampos.Add(txtFiltroChofer);
                lCampos.Add(txtClienteFiltro);
                lCampos.Add(txtSerieFiltro);
                lCampos.Add(txtFolioFiltro);
                lCampos.Add(txtSerieOrigenFiltro);
                lCampos.Add(txtFolioOrigenFiltro);

                var cMonitorReporte = new ServiciosImpresionGenerica();
                string filtros, parametros;
                cMonitorReporte.ObtenerFiltros(out filtros, out parametros, "Compr aDetalle", "", "", lCampos, true, "", "");
                string rangoFecha = cMonitorReporte.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                busy_impresion_carga_entrega.IsBusy = true;
                var ajax = new AjaxRequest();
                ajax.Uri = "Ventas/ImprimirTonelajeCargaEntrega";
                // Fecha.Value expects both date fields to hold a value, which Loaded sets to
                // today. Dates go as yyyyMMdd text, and the checkbox state goes as "True" or
                // "False".
                ajax.Params = new Dictionary<string, object>() { 
                    { "nombreReporte", txtNombreReporte.Text },
                    { "fechainicio", cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") },
                    { "fechaFin", cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") },
                    { "contenido", cboContenido.SelectedId },
                    { "ordenado", cboOrdenPor.SelectedId },
                    { "filtro", filtros},
                    { "rangoFecha", rangoFecha },
                    { "usarFechaSalida", chkUsarFechaSalida.IsChecked.ToString()}
                };

                // The event args are not inspected, so every completion clears the busy state and
                // the guard flag and then opens the report viewer.
                ajax.AjaxResponse = delegate(Object s, UploadStringCompletedEventArgs a) {
                    _imprimiendo = false;
                    busy_impresion_carga_entrega.IsBusy = false;
                    Tools.AbrirVisualizadorReporte();
                };
                ajax.Request();
                // The guard is raised only after Request() has been called.
                _imprimiendo = true;
            }

        }

        void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // Cancel is hidden, while Print, Exit and Save are shown.
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Cancelar, false);
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Salir, true);
            bbCuentaVentas.MostrarBoton(enumTipoBoton.Grabar, true);
            
            this.cfFechaDesde.Fecha = DateTime.Now;
            this.cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Foco(1000);
        }

        private void cargarCombos()
        {
            // Contenido offers Detalle (Id 1) and Totales (Id 2). Its SelectedId is sent as the
            // "contenido" parameter.
            var listaContenido = new ListaConsultaGenerica
            {
                new ConsultaGenerica { Id = 1, Clave = "Detalle", Nombre = "Detalle", ClaveNombre = "Detalle" }, 
                new ConsultaGenerica { Id = 2, Clave = "Totales", Nombre = "Totales", ClaveNombre = "Totales" }
            };
            this.cboContenido.ItemsSource = listaContenido;
            this.cboContenido.SelectedId = 1;

            // Ordering has a single choice, Id 1, so the "ordenado" parameter is always 1 unless
            // the list grows.
            var listaOrden = new ListaConsultaGenerica
            {
                new ConsultaGenerica { Id = 1, Clave = "Vehículo - Tonelaje", Nombre = "Vehículo - Tonelaje", ClaveNombre = "Vehículo - Tonelaje" }
            };
            this.cboOrdenPor.ItemsSource = listaOrden;
            this.cboOrdenPor.SelectedId = 1;
        }

        private void txtFiltroCuentaVenta_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }
    }
}
