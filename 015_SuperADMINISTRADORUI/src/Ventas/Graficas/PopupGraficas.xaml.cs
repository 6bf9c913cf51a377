/*
 * Runs a popup where the user picks a sales chart type, a grouping and several lookup filters,
 * then sends these to the server and opens the report viewer. The constructor and the Loaded
 * handler wire up buttons, lookup searches and two radio-like checkbox groups. CargarUltimoTeclado
 * binds a rptDiarioEntregas object, restored from isolated storage or filled with defaults, as the
 * DataContext for the form. Imprimir builds the filter SQL from five filter boxes, posts it with
 * the chart options, and on response saves the bound values back to storage. The _imprimiendo flag
 * blocks overlapping print requests and is cleared only in the response callback.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Ventas.Graficas;
using SuperADMINISTRADOR.UI.Entradas;
using System.ServiceModel;
using System.Windows.Resources;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.Graficas
{
    public partial class PopupGraficas : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Set when a print request starts and cleared in its response handler, so repeated
        /// triggers are ignored meanwhile.
        /// </summary>
        bool _imprimiendo = false;
        /// <summary>
        /// Isolated-storage key for the JSON of the last entered values; read on load and rewritten
        /// after each print.
        /// </summary>
        const string _nombreArchivoUltimosTecleados = "ARCHIVO_GRAFICA_VENTA";

        public PopupGraficas()
        {
            InitializeComponent();
            
            Loaded += new RoutedEventHandler(PopupGraficas_Loaded);
            // Copies the saved line selections into the lines control once it finishes loading;
            // this relies on LayoutRoot_Fuente.DataContext already holding the rptDiarioEntregas
            // set by CargarUltimoTeclado.
            txtFiltroLineas.TerminoCargar += (s, a) =>
            {
                txtFiltroLineas.Text = ((rptDiarioEntregas)LayoutRoot_Fuente.DataContext).LineasFiltro;
            };    
        }

        void PopupGraficas_Loaded(object sender, RoutedEventArgs e)
        {
            bb.btnImprimir_onClick += (s, a) =>
                                          {
                                              Imprimir();
                                          };

            // Moving forward out of the vendor filter prints, the same as pressing the print
            // button.
            txtFiltroVendedor.OnControlAdelante += (s, a) =>
            {
                Imprimir();
            };

            // One lookup helper shared by every filter box's key handler.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            };

            txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente);
            };

            // Binds the form before the button bar and focus are set up.
            CargarUltimoTeclado();

            bb.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Ajustes, false);
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            chkPastel.Foco(200);
            PopupBase.AyudaPagina = "Ayuda02-23Ventas-GraficasVentas.htm";

            #region
            // The three chart-type boxes behave like radio buttons: checking one clears the other
            // two, and clicking the checked one re-checks it, so it cannot be cleared by clicking.
            chkPastel.Click += (s, a) =>
            {
                if (chkPastel.IsChecked)
                {
                    chkBarras.IsChecked  = chkPuntos.IsChecked = false;
                }
                else
                    chkPastel.IsChecked = true;
            };
            chkBarras.Click += (s, a) =>
            {
                if (chkBarras.IsChecked)
                {
                    chkPastel.IsChecked = chkPuntos.IsChecked = false;
                }
                else
                    chkBarras.IsChecked = true;
            };
            chkPuntos.Click += (s, a) =>
            {
                if (chkPuntos.IsChecked)
                {
                    chkPastel.IsChecked = chkBarras.IsChecked = false;
                }
                else
                    chkPuntos.IsChecked = true;
            };
            // Same radio-like behavior for the grouping options: category, line and vendor.
            chkCategoria.Click += (s, a) =>
            {
                if (chkCategoria.IsChecked)
                {
                    chkLinea.IsChecked = chkVendedor.IsChecked = false;
                }
                else
                    chkCategoria.IsChecked = true;
            };
            chkLinea.Click += (s, a) =>
            {
                if (chkLinea.IsChecked)
                {
                    chkCategoria.IsChecked = chkVendedor.IsChecked = false;
                }
                else
                    chkLinea.IsChecked = true;
            };
            chkVendedor.Click += (s, a) =>
            {
                if (chkVendedor.IsChecked)
                {
                    chkLinea.IsChecked = chkCategoria.IsChecked = false;
                }
                else
                    chkVendedor.IsChecked = true;
            };
            #endregion

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            };

            txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente);
            };

            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria);
            };

            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) =>
            {
                // Vendor lookup searches Usuario by "Clave", limited to rows matching "EsVendedor
                // = 1".
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true, null, "Clave", 0, "EsVendedor = 1 ");
            };
        }

        void CargarUltimoTeclado()
        {
            // An empty string means nothing has been saved under this key yet.
            string ultimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiarioEntregas datosUltimoTeclado = new rptDiarioEntregas();

            if (ultimoTeclado != "")
            {
                datosUltimoTeclado = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                // Saved JSON without LineasFiltro gets the same five empty entries as the
                // defaults, so the lines control always receives a list.
                if (datosUltimoTeclado.LineasFiltro == null)
                {
                    datosUltimoTeclado.LineasFiltro = new List<string>() {"", "", "", "", ""};
                }
            }
            else
            {
                // Defaults for a first run: today for both dates, the default title, pie chart,
                // grouped by category.
                datosUltimoTeclado.FechaInicio = DateTime.Now;
                datosUltimoTeclado.FechaFin = DateTime.Now;
                datosUltimoTeclado.NombreReporte = "GRÁFICA DE VENTAS";
                datosUltimoTeclado.Pastel = true;
                datosUltimoTeclado.TCategoria = true;
                datosUltimoTeclado.LineasFiltro = new List<string>() { "", "", "", "", "" };
            }
            // All form fields take their values from this binding.
            LayoutRoot_Fuente.DataContext = datosUltimoTeclado;
        }

        private void Imprimir()
        {
            // Both the print button and the vendor box's forward action call this, so the guard
            // keeps one request at a time.
            if (_imprimiendo) { return; }
            
            _imprimiendo = true;

            string sql = String.Empty, filtrosAplicados = String.Empty;
            IList<object> parametrosFiltros = new List<object>();
            // The five filter controls are passed in this order to ObtenerFiltros, which fills sql
            // from them.
            parametrosFiltros.Add(txtFiltroEmpresa);
            parametrosFiltros.Add(txtFiltroSucursal);
            parametrosFiltros.Add(txtCliente);
            parametrosFiltros.Add(txtFiltroCategoria);
            parametrosFiltros.Add(txtFiltroVendedor);
            ServiciosImpresionGenerica serviciosImpresionGenerica = new ServiciosImpresionGenerica();
            serviciosImpresionGenerica.ObtenerFiltros(out sql, out filtrosAplicados, "EntregaDiaria", "", "", parametrosFiltros, true, "", "", false, 0);

            string titulo = txtNombreReporte.Text.ToUpper();
            string rangoFecha = serviciosImpresionGenerica.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

            // Grouping code: category is 1, line is 2, otherwise vendor is 3; for example, with
            // only chkLinea checked this gives 2.
            int agrupado = chkCategoria.IsChecked ? 1 : (chkLinea.IsChecked ? 2 : 3);
            // Chart code: pie is 1, bars is 2, otherwise points is 3.
            int tipoGrafica = chkPastel.IsChecked ? 1 : (chkBarras.IsChecked ? 2 : 3);
            
            busy.IsBusy = true;

            // Every "where" in the filter text becomes " and "; for example "where x = 1" becomes
            // " and  x = 1", so it can follow another condition.
            if (!String.IsNullOrEmpty(sql)) { sql = sql.Replace("where", " and "); }
            // Dates go to the server as yyyyMMdd text, and Fecha.Value requires both date pickers
            // to hold a date.
            new AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosGraficaVentas",
                Params = new Dictionary<string, object>
                {
                    {"sql", sql},
                    {"agrupado", agrupado},
                    {"tipoGrafica", tipoGrafica},
                    {"rangoFecha", rangoFecha},
                    {"titulo", txtNombreReporte.Text},
                    {"fechaInicio", cfFechaDesde.Fecha.Value.ToString("yyyyMMdd")},
                    {"fechaFin", cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")},
                },

                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // After the server accepts the parameters, the viewer is opened, then the
                    // current bound values, including the lines filter read back from its control,
                    // are saved so the next opening restores them.
                    Tools.AbrirVisualizadorReporte(true);
                    rptDiarioEntregas datosAEnvAIsolated = (rptDiarioEntregas)LayoutRoot_Fuente.DataContext;
                    datosAEnvAIsolated.LineasFiltro = txtFiltroLineas.Text;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datosAEnvAIsolated), _nombreArchivoUltimosTecleados);
                    // The only place the print guard is released.
                    _imprimiendo = false;

                }
            }.Request();
        }
    }
}
