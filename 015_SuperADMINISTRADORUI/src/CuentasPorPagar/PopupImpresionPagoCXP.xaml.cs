/*
 * Collects report filters, a date range, a content type and a sort order, posts them to
 * CuentasPorPagar/GuardarParametrosMovimientoPago, and then opens the report viewer. On load it
 * sets up the toolbar, fills both combos, and puts the last-used values from isolated storage into
 * the DataContext of LayoutRoot_Fuente. Imprimir builds a filter fragment from the filter controls
 * and sends seven string parameters. Its response callback saves the current DataContext back to
 * storage so the next opening restores it. The _imprimiendo flag stops a second print while one
 * request is pending.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Collections;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupImpresionPagoCXP : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Isolated-storage file name: written in the print response callback and read by
        /// CargarUltimoTeclado on load.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ImpresionMovimientosPagosCXP";

        /// <summary>
        /// Set when Imprimir starts and cleared only inside the response callback, so further
        /// clicks do nothing until the server answers.
        /// </summary>
        private bool _imprimiendo = false;

        /// <summary>
        /// A single search service instance is shared by every filter box's key handler.
        /// </summary>
        private ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

        public PopupImpresionPagoCXP()
        {
            InitializeComponent();

            this.Loaded += new System.Windows.RoutedEventHandler(PopupImpresionPagoCXP_Loaded);

            // Each lookup box passes its key presses to the shared search with the entity type to
            // look up; both the elaborating-user and seller boxes search Usuario.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), txtFiltroCuenta); };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor); };
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ConceptoCargoAbonoCuentaPorPagar), txtFiltroConcepto); };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora); };
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor); };
        }

        void PopupImpresionPagoCXP_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            barra.MostrarBoton(enumTipoBoton.btnGuardarCerrar, false);
            barra.MostrarBoton(enumTipoBoton.btnImprimir, true);
            // Imprimir guards itself against re-entry through _imprimiendo, so this handler only
            // has to forward the click.
            barra.btnImprimir_onClick += (s, a) =>
            {
                Imprimir();
            };

            CargarConfiguracion();
            // Runs after CargarConfiguracion, so the restored or default DataContext is applied
            // after the defaults written straight into the controls.
            CargarUltimoTeclado();

            txtNombreReporte.Foco(700);
        }

        public void CargarConfiguracion()
        {
            // Both dates default to today; Imprimir reads their .Value, so they must not be left
            // empty.
            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;

            ListaConsultaGenerica lsta = new ListaConsultaGenerica();
            // These Ids, 1 to 3, are what Imprimir sends as parametros[3].
            lsta.Add(new ConsultaGenerica() { Id = 1, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
            lsta.Add(new ConsultaGenerica() { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            lsta.Add(new ConsultaGenerica() { Id = 3, Clave = "A Totales por Sucursal", Nombre = "A Totales por Sucursal", ClaveNombre = "A Totales por Sucursal" });

            cboContenido.ItemsSource = lsta;
            cboContenido.SelectedId = 1;

            ListaConsultaGenerica lsta2 = new ListaConsultaGenerica();
            // These Ids, 1 to 4, go out as parametros[4]; the default of 3 matches Ordenado = 3 in
            // CargarUltimoTeclado's fallback.
            lsta2.Add(new ConsultaGenerica() { Id = 1, Clave = "Usuario Elabora - Nombre", Nombre = "Usuario Elabora - Nombre", ClaveNombre = "Usuario Elabora - Nombre" });
            lsta2.Add(new ConsultaGenerica() { Id = 2, Clave = "Comprador - Nombre", Nombre = "Comprador - Nombre", ClaveNombre = "Comprador - Nombre" });
            lsta2.Add(new ConsultaGenerica() { Id = 3, Clave = "Proveedor - Nombre", Nombre = "Proveedor - Nombre", ClaveNombre = "Proveedor - Nombre" });
            lsta2.Add(new ConsultaGenerica() { Id = 4, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });

            cboOrdenar.ItemsSource = lsta2;
            cboOrdenar.SelectedId = 3;
        }

        private void Imprimir()
        {
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                string sql = string.Empty;
                string where = string.Empty;


                // Controls whose values ObtenerFiltros turns into the sql and where strings; only
                // some of them have search handlers wired in the constructor.
                IList<object> ctrlFI = new List<object>();
                ctrlFI.Add(txtFiltroEmpresa);
                ctrlFI.Add(txtFiltroSucursal);
                ctrlFI.Add(txtFiltroCuenta);
                ctrlFI.Add(txtFiltroProveedor);
                ctrlFI.Add(txtFiltroConcepto);
                ctrlFI.Add(txtFiltroSerie);
                ctrlFI.Add(txtFiltroComprobante);
                ctrlFI.Add(txtFiltroFolioPago);
                ctrlFI.Add(txtFiltroImporte);
                ctrlFI.Add(txtFiltroFacturaProveedor);
                ctrlFI.Add(txtFiltroUsuarioElabora);
                ctrlFI.Add(txtFiltroVendedor);

                var s = new ServiciosImpresionGenerica();
                s.ObtenerFiltros(out sql, out where, "MovimientoPagoDetalleCXP", "", "", ctrlFI, false, "", "", false);
                string rangoFechas = s.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0);

                // The form with "where" is removed first; in the reverse order the second replace
                // would strip only the "from" part and leave a stray "where".
                sql = sql.Replace("from MovimientoPagoDetalleCXP where", "");
                sql = sql.Replace("from MovimientoPagoDetalleCXP", "");

                // Layout: 0 filter fragment, 1 and 2 dates as yyyyMMdd, 3 content Id, 4 sort Id, 5
                // title plus date range text, 6 page-break flag.
                string[] parametros = new string[7];
                parametros[0] = sql;
                parametros[1] = txtFechaInicio.Fecha.Value.ToString("yyyyMMdd");
                parametros[2] = txtFechaFin.Fecha.Value.ToString("yyyyMMdd");
                parametros[3] = cboContenido.SelectedId.ToString();
                parametros[4] = cboOrdenar.SelectedId.ToString();
                parametros[5] = txtNombreReporte.Text + " " + rangoFechas;
                // IsChecked is a bool?, so the text is "true" or "false" after lowercasing, or
                // empty when unset.
                parametros[6] = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();


                busy_imprimir_pagos.IsBusy = true;
                new AjaxRequest
                {
                    Uri = "CuentasPorPagar/GuardarParametrosMovimientoPago",
                    Params = new Dictionary<string, object> { { "parametros", parametros }, { "monedaNacional", chkMonedaNacional.IsChecked.ToString() } },
                    AjaxResponse = (ss, sa) =>
                    {
                        // The callback runs these steps without reading the response, then clears
                        // the busy indicator and the print flag.
                        busy_imprimir_pagos.IsBusy = false;

                        var cs = LayoutRoot_Fuente.DataContext;
                        // Stores the bound DataContext as JSON; CargarUltimoTeclado reads it back
                        // as rptMovimientoPagoCXP.
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(cs), _nombreArchivoUltimosTecleados);

                        Tools.AbrirVisualizadorReporte(true);

                        // Cleared last, so another print can only start after the viewer has been
                        // opened.
                        _imprimiendo = false;
                    }
                }.Request();
            }
        }

        private void CargarUltimoTeclado()
        {
            // An empty string means nothing has been saved yet, so the defaults below are used.
            string s = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            object o = null;
            if (s != "")
            {
                o = (rptMovimientoPagoCXP)JsonManager.ConvertJsonToObject(typeof(rptMovimientoPagoCXP), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                LayoutRoot_Fuente.DataContext = o;
            }
            else
                LayoutRoot_Fuente.DataContext = new rptMovimientoPagoCXP
                {
                    Titulo = "RELACIÓN DE ABONOS",
                    Ordenado = 3,
                    Contenido = 1,
                    FechaInicio = DateTime.Today,
                    FechaFin = DateTime.Today
                };
        }
    }
}
