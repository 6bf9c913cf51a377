/*
 * Report page that gathers a date range, filters and options, sends them to a server report
 * endpoint and opens the report viewer. On its first load it hooks printing to both the parent
 * page's button bar and the parent page itself, sets up key-driven searches on the company, branch
 * and client boxes, and restores the last-used form values from isolated storage. ImprimirReporte
 * checks both dates, builds a SQL filter fragment from the filter controls and sends the request.
 * When the response arrives, it saves the bound record back to storage so the next visit starts
 * with the same values. The _imprimiendo flag keeps print requests from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class ReporteUtilidadFacturasPagadas : PaginaBase
    {
        /// <summary>
        /// Each access looks up the nearest PaginaBase ancestor again through
        /// AdministradorPersistencia.ObtenerPadre, because the result is not cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        public ReporteUtilidadFacturasPagadas()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ReporteNotasCreditoAutomaticas_Loaded);
        }

        /// <summary>
        /// Guards the Loaded handler so its subscriptions are made once; Loaded can fire again when
        /// the page re-enters the visual tree, which would otherwise stack duplicate print and
        /// search handlers.
        /// </summary>
        bool _loaded = false;
        /// <summary>
        /// Isolated-storage file holding the JSON of the last-used form record; it is read in
        /// CargarUltimoTeclado and written in the print response callback.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "notasautomaticas.txt";
        private void ReporteNotasCreditoAutomaticas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                _loaded = true;
                // Both the button bar and the page event lead to ImprimirReporte; while a request
                // is pending, the _imprimiendo guard turns any further call into a no-op.
                this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) =>
                    {
                        ImprimirReporte();
                    };
                PaginaBase.btnImprimir_onClick += (s, a) =>
                {
                    ImprimirReporte();
                };
                // Hides every bar button and then shows only Imprimir, so printing is the only
                // action offered.
                this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                PaginaBase.Titulo = "Utilidad de Facturas Pagadas";
                PaginaBase.AyudaPagina = "Ayuda02-11-5Ventas-ReporteNCBonificacion.html";

                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                // Each filter box runs a generic search against its own entity type, keyed on
                // Clave, on every key press; all three lambdas share the captured sbg instance.
                txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                    {
                        sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true,null, "Clave", 0, "", false, "", "");
                    };
                txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                    {
                        sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "");
                    };
                txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "", false, "", "");
                };
                
                CargarUltimoTeclado();
                txtNombreReporte.Foco(50);
            }
        }
        private void CargarUltimoTeclado()
        {
            // An empty read means no saved state, and the defaults below are used instead.
            var ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiariodeVentas registro = new rptDiariodeVentas();
            if (ultimosTecleados != "")
            {
                try
                {
                    // If the stored JSON cannot be converted to rptDiariodeVentas, the catch falls
                    // back to the first-run defaults, so bad stored content does not stop the page
                    // from loading.
                    registro = (rptDiariodeVentas)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados)); ;
                }
                catch
                {
                    // Defaults are today for both dates, Contenido 1 and the fixed report title.
                    registro.FechaInicio = DateTime.Now;
                    registro.FechaFin = DateTime.Now;
                    registro.Contenido = 1;
                    registro.NombreReporte = "UTILIDAD DE FACTURAS PAGADAS";
                }
            }
            else
            {
                registro.FechaInicio = DateTime.Now;
                registro.FechaFin = DateTime.Now;
                registro.Contenido = 1;
                registro.NombreReporte = "UTILIDAD DE FACTURAS PAGADAS";
            }
            // The whole form binds to this record, and the print response reads it back from the
            // same DataContext to save it.
            this.LayoutRoot_Fuente.DataContext = registro;
        }

        /// <summary>
        /// Set when a print starts; it is cleared only when a validation alert is dismissed or the
        /// server response arrives.
        /// </summary>
        bool _imprimiendo = false;
        private void ImprimirReporte()
        {
            if (_imprimiendo)
                return;

            _imprimiendo = true;
            // A validation failure returns with _imprimiendo still true, so print clicks are
            // ignored until the user accepts the alert and the callback resets the flag.
            if (string.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha de inicio.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFechaInicio.Foco(50);
                    _imprimiendo = false;
                });
                return;
            }
            if (string.IsNullOrEmpty(txtFechaFin.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha de final.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFechaFin.Foco(50);
                    _imprimiendo = false;
                });
                return;
            }

            string sql = string.Empty;
            string sqlSerie = string.Empty;
            List<object> controles = new List<object>();
            controles.Add(txtFiltroEmpresa);
            controles.Add(txtFiltroSucursal);
            controles.Add(txtFiltroCliente);
            controles.Add(txtFiltroSerie);
            controles.Add(txtFiltroFolio);
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // Builds a filter clause into sql from the five filter controls, passing "HM" as the
            // alias argument.
            sig.ObtenerFiltros(out sql, out sqlSerie, "HM", "", "", controles, true);
            // Turns the clause into an extension of the server query's own WHERE; for example,
            // "where X" becomes " and  X". Replace changes every occurrence of "where", not only
            // the first.
            sql = sql.Replace("where", " and ");
            if (string.IsNullOrEmpty(sql))
            {
                // With no filters, " and 1=1 " keeps the appended fragment valid and matches every
                // row.
                sql = " and 1=1 ";
            }

            string rangoFecha = sig.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);

            busy.IsBusy = true;
            AjaxRequest ar = new AjaxRequest();
            ar.Uri = "Compras/ReporteUtilidadFacturasPagadas";
            ar.Params = new Dictionary<string, object>();
            // Both dates are sent as eight-digit year-month-day strings; the earlier Text checks
            // are what allow Fecha.Value to be read here.
            ar.Params["fechaInicio"] = txtFechaInicio.Fecha.Value.ToString("yyyyMMdd");
            ar.Params["fechaFin"] = txtFechaFin.Fecha.Value.ToString("yyyyMMdd");
            ar.Params["sql"] = sql;
            ar.Params["rangoFecha"] = rangoFecha;
            ar.Params["nombreReporte"] = txtNombreReporte.Text;
            // IsChecked is a bool?, so these options are sent as nullable booleans.
            ar.Params["separarSucursal"] = chkPorSucursal.IsChecked;
            ar.Params["detalle"] = chkDetalleFactura.IsChecked;
            ar.Params["serie"] = txtFiltroSerie.Text;
            ar.Params["folio"] = txtFiltroFolio.Text;
            ar.Params["UsarCostoReposicion"] = chkCostoReposicion.IsChecked;
            // The response body is not read. The viewer opens, the current form record is stored
            // as the last-used values, and only then is the print guard released.
            ar.AjaxResponse = (s, a) =>
            {
                busy.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);

                rptDiariodeVentas registro = (rptDiariodeVentas)LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(registro), _nombreArchivoUltimosTecleados);

                _imprimiendo = false;
            };
            ar.Request();
        }

    }
}
