/*
 * Sets up a print screen for package shipment reports. On load it hides the host page's record
 * count and button bar, and it routes both the host's print button and Enter in the folio box to
 * Imprimir. It also adds type-specific search filtering to four lookup boxes and restores the
 * last-used form values from isolated storage. Imprimir posts the filters and date range to the
 * server as one pipe-delimited string, then opens the report viewer. The form's DataContext is the
 * shared state: it is loaded from stored JSON at start and written back after each server
 * response.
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
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class VerificadorGuias : PaginaBase
    {
        /// <summary>
        /// Isolated-storage file name holding the JSON of the last rptDiarioEntregas entered; it is
        /// read in CargarUltimoTeclado and rewritten after each print.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ARCHIVO_ENVIO_PAQUETERIA";
        
        public VerificadorGuias()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(VerificadorGuias_Loaded);
        }
        #region propiedades extensas

        /// <summary>
        /// Resolved anew through ObtenerPadre on every access, not cached.
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
        #endregion

        void VerificadorGuias_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            
            // The print button and Enter in txtFolio both call Imprimir; the _imprimiendo flag
            // keeps them from starting overlapping requests.
            PaginaBase.btnImprimir_onClick += delegate { Imprimir(); };

            PaginaBase.Titulo = "Impresión";

            txtFolio.OnControlAdelante += new EventHandler((s, a) => { Imprimir(); });
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

            // One search service instance is shared by the four boxes; each handler passes the
            // pressed key, the entity type to look up and the box to fill.
            var servBusqueda = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { servBusqueda.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa); });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { servBusqueda.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal); });
            txtPaqueteria.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { servBusqueda.FiltrarBusqueda(a.Key, typeof(Paqueteria), txtPaqueteria); });
            txtCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { servBusqueda.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente); });

            CargarUltimoTeclado();

            PaginaBase.AyudaPagina = "Ayuda02-10-14Ventas-VerificadorSalidasPaqueteria.htm";
            txtNombreReporte.Foco();
        }



        /// <summary>
        /// With an empty stored file, both dates default to now, the report gets the standard title
        /// and Contenido is 1; otherwise the stored object replaces all of these at once.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string contenido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiarioEntregas objEntrada = new rptDiarioEntregas();

            if (contenido != "")
            {
                objEntrada = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                objEntrada.FechaInicio = System.DateTime.Now;
                objEntrada.FechaFin = System.DateTime.Now;
                objEntrada.NombreReporte = "ENVIÓS POR PAQUETERÍA";
                objEntrada.Contenido = 1;
            }

            this.LayoutRoot_Fuente.DataContext = objEntrada;
        }
        /// <summary>
        /// Set on entry to Imprimir and cleared only inside the server response, so repeat requests
        /// while one is pending are ignored.
        /// </summary>
        bool _imprimiendo;
        private void Imprimir()
        {
            if (_imprimiendo) return;

            _imprimiendo = true;

            string Titulos;
            string Filtros;

            IList<object> filtros = new List<object>();
            filtros.Add(txtFiltroEmpresa);
            filtros.Add(txtFiltroSucursal);
            filtros.Add(txtCliente);
            filtros.Add(txtNumeroGuia);
            filtros.Add(txtPaqueteria);
            filtros.Add(txtSerie);
            filtros.Add(txtFolio);

            ServiciosImpresionGenerica servImpresionFiltros = new ServiciosImpresionGenerica();
            servImpresionFiltros.ObtenerFiltros(
                out Titulos, out Filtros, 
                "EntregaDiaria", "", "",
                filtros, true, "", "", false,
                PaginaPrincipal._datosConexion.idUsuario);

            string _reporte = txtNombreReporte.Text.ToUpper();
            string _Titulos2 = servImpresionFiltros.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0);
            
            // Five fields joined by '|': upper-cased report name, filter titles, date-range
            // caption, then the start and end dates as eight-digit yyyyMMdd text; both date
            // pickers must hold a value because .Value is read.
            string cadena =
                        _reporte.ToString() + "|" +
                        Titulos + "|" +
                        _Titulos2 + "|" +
                        cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") + "|" +
                        cfFechaHasta.Fecha.Value.ToString("yyyyMMdd");

            busy_guias.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosEnviosPaqueterias",
                Params = new Dictionary<string, object>
                {
                    {"parametros", cadena}
                },
                AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    busy_guias.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                    // Saves the bound object rather than the boxes, so only fields bound to this
                    // DataContext come back on the next load.
                    object objeto = this.LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objeto), _nombreArchivoUltimosTecleados);

                    _imprimiendo = false;
                }
            }.Request();
        }
    }
}
