/*
 * Builds the print request for a report of undelivered receipts, restoring the form's last-used
 * values and remembering them after each request. On load it adjusts the host page, wires lookup
 * searches onto five filter boxes, fills the single ordering option and binds a rptDiarioEntregas
 * object to the form. Imprimir gathers the filters and dates into a pipe-delimited string and
 * posts it to the server. Only when the response arrives does it open the report viewer and save
 * the bound object as JSON for the next visit.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class ComprobantesNoEntregados : PaginaBase
    {
        #region Variables Locales
        /// <summary>
        /// Calls ObtenerPadre again on every access rather than keeping the result.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof (PaginaBase), this, ""); }
        }
        private Principal PaginaPrincipal
        {
            get { return (Principal) AdministradorPersistencia.ObtenerPadre(typeof (Principal), this, ""); }
        }
        /// <summary>
        /// Isolated storage key that CargarUltimoTeclado reads and the Imprimir response callback
        /// writes.
        /// </summary>
        const string _nombreArchivoUltimosTecleados = "ARCHIVO_NOENTREGADAS";

        #endregion

        public ComprobantesNoEntregados()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ComprobantesNoEntregados_Loaded);
        }

        void ComprobantesNoEntregados_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

            PaginaBase.btnImprimir_onClick += (s, a) =>
            {
                Imprimir();
            };
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

            PaginaBase.AyudaPagina = "Ayuda02-10-10Ventas-ComprobantesNoEntregados.htm";

            // One search service instance is shared by the key handlers of all five filter boxes.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };

            txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, true);
            };

            txtVehiculo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtVehiculo, true);
            };

            txtUsuario.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario, true);
            };

            // Moving forward past the last filter box prints, the same as the host page's print
            // button.
            txtUsuario.OnControlAdelante += (s, a) =>
            {
                Imprimir();
            };

            CargarCombos();

            CargarUltimoTeclado();
            txtNombreReporte.Foco(1);
        }

        void CargarUltimoTeclado()
        {
            string s = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiarioEntregas d = new rptDiarioEntregas();

            // A non-empty file is taken as a saved rptDiarioEntregas in JSON. With nothing saved,
            // the defaults are today for both dates, the fixed report title and Contenido 1.
            if (s != "")
                d = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                d.FechaInicio = DateTime.Now;
                d.FechaFin = DateTime.Now;
                d.NombreReporte = "COMPROBANTES NO ENTREGADOS";
                d.Contenido = 1;
            }

            // The bindings work on this object, and the Imprimir callback serializes the same
            // object, so whatever the user edited is what gets remembered.
            LayoutRoot_Fuente.DataContext = d;

        }


        void CargarCombos()
        {
            ListaConsultaGenerica l = new ListaConsultaGenerica();

            // Only one ordering choice exists, with Id 1, and that Id is what Imprimir sends as
            // the ordering value.
            l = new ListaConsultaGenerica(); l.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            cboOrdenadoPrimeroPor.ItemsSource = l;
            cboOrdenadoPrimeroPor.SelectedId = 1;

        }
        void Imprimir()
        {
            string empresas = string.Empty;
            string sucursales = string.Empty;
            IList<object> filtros = new List<object>();

            filtros.Add(txtFiltroEmpresa);
            filtros.Add(txtFiltroSucursal);
            filtros.Add(txtCliente);
            filtros.Add(txtVehiculo);
            filtros.Add(txtUsuario);

            ServiciosImpresionGenerica siec = new ServiciosImpresionGenerica();
            // Fills empresas and sucursales from the five filter controls passed in the list.
            siec.ObtenerFiltros(out empresas, out sucursales, "EntregaDiaria", "", "", filtros, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario, "", false, false, false);

          
            string nombreReporte = txtNombreReporte.Text.ToUpper();
            string ordenadoPorImpresion, fechasReportes, parametros;
           
           
            // With the single option, this is always "1" once a selection exists.
            ordenadoPorImpresion = ((ConsultaGenerica)(cboOrdenadoPrimeroPor.SelectedItem)).Id.ToString();

            
           
            fechasReportes = siec.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);


          
            // Field order is end date, report name, ordering id, empresas, date range text, start
            // date. The dates use the yyyyMMdd format. If either date is empty, Value throws
            // before the busy flag is set or any request is made.
            parametros = cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") + "|" + nombreReporte + "|" + ordenadoPorImpresion + "|" + empresas + "|" + fechasReportes + "|" + cfFechaDesde.Fecha.Value.ToString("yyyyMMdd");
            busy_noentregadas.IsBusy = true;
           
            // The request includes nothing but the parameters string itself.
            AjaxRequest manager = new AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosComprobantesNoEntregados",
                Params = new Dictionary<string, object>()
                {
                    {"parametros", parametros}
                },
                AjaxResponse = (s, a) =>
                {
                    // Hides the busy indicator and opens the viewer in that order, then stores the
                    // form state, so values are remembered only after the server has answered.
                    busy_noentregadas.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                    object viewModel = LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(viewModel), _nombreArchivoUltimosTecleados);
                }

            };
            // Starts the call and returns at once; any further work happens in AjaxResponse.
            manager.Request(null, null);


        }
    }
}
