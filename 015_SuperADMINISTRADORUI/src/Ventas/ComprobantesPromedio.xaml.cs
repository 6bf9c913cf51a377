/*
 * Lets the user set up and request the average receipts report. On first load it sets up the host
 * page's button bar, restores the last criteria from isolated storage and connects lookup popups
 * to the four filter boxes. Pressing print checks the year and receipt type, builds a filter
 * string from the filter boxes and posts it to the server with the years and months. When the
 * server answers, the report viewer opens and the criteria object bound to the form is written
 * back to the same storage file, so the next visit starts from those values.
 */
using System;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class ComprobantesPromedio : PaginaBase
    {
        #region "Variables Locales"
        /// <summary>
        /// Set while a print request is running or a validation alert is open; ImprimirReporte
        /// returns at once while it is true, so repeated clicks send nothing.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Guards the Loaded handler so the button bar and key handlers are attached only once.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Isolated storage file that holds the last criteria as JSON; CargarUltimosTecleados reads
        /// it, and it is rewritten after each server response.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "TicketsPromedio.txt";
        #endregion  
        #region Propiedades
        private PaginaBase PaginaBase
        {
            // Looked up again on every access by walking from this control to the nearest ancestor
            // of type PaginaBase, the host page that owns the button bar, title and help.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        #endregion 

        public ComprobantesPromedio()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(TicketsPromedio_Loaded);
        }

        private void TicketsPromedio_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded)
                return;
            _loaded = true;
                  
            // Only the print button stays visible, and its click goes to ImprimirReporte.
            PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
            PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(TicketsPromedio_btnImprimir_onClick);
            PaginaBase.Titulo = "Comprobantes Promedio";
            PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            PaginaBase.AyudaPagina = "Ayuda02-28-4Ventas-ComprobantesPromedio.htm";
            //Cargar los ultimos tecleados   
            CargarUltimosTecleados();            
            //Asignar el Id del elemento que para recibir el foco
            txtNombreReporte.Foco(100);
               
            PaginaBase.btnImprimir_onClick += new EventHandler(TicketsPromedio_btnImprimir_onClick);

            //Inicializar las busquedas pop ups
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Each lookup box passes its key presses to the shared search service, together with
            // the entity type that box filters.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante, true);
            };
            txtCuentaVenta.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtCuentaVenta, true);
            };

        }

        #region Metodos Locales
        private void CargarUltimosTecleados()
        {
            string contenido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults used when nothing is stored: if the current year is Y, the form offers Y-1
            // and Y.
            rptVentasPorLinea ultimosTecleados = new rptVentasPorLinea()
            {
                NombreReporte = "REPORTE DE COMPROBANTES PROMEDIO",
                Anio = DateTime.Today.Year - 1,
                Anio2 = DateTime.Today.Year
            };
            // Bound before the stored content is read, so the form always has a context, even when
            // the file is empty or its JSON converts to null.
            LayoutRoot_Fuente.DataContext = ultimosTecleados;
            if (contenido.Trim() != "")
            {
                ultimosTecleados = (rptVentasPorLinea)JsonManager.ConvertJsonToObject(typeof(rptVentasPorLinea), contenido);
                if(ultimosTecleados != null)
                    LayoutRoot_Fuente.DataContext = ultimosTecleados;
            }
        }
        #endregion
        #region Eventos
        void TicketsPromedio_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirReporte();
        }
        #endregion

        private void ImprimirReporte()
        {
            if (_imprimiendo) return;
            //Lanzamos el requerimiento de impresion
            _imprimiendo = true;
            // A year box holding "0" counts as empty. The alert callback clears the print flag and
            // returns focus, so printing stays blocked until the alert is dismissed.
            if (string.IsNullOrEmpty(txtAnio1.Text) || txtAnio1.Text == "0")
            {
                CajaAlerta.Mostrar("Debe de indicar el año", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Aceptar, (s,a) =>
                {
                    _imprimiendo = false;
                    txtAnio1.Foco(5);
                });
            }
            else if (string.IsNullOrEmpty(txtFiltroTipoComprobante.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    _imprimiendo = false;
                    txtFiltroTipoComprobante.Foco(5);
                });
            }
            else
            {

                ServiciosImpresionGenerica si = new ServiciosImpresionGenerica();

                IList<object> lstFiltroAdicional = new List<object>();
                lstFiltroAdicional.Add(txtFiltroEmpresa);
                lstFiltroAdicional.Add(txtFiltroSucursal);
                lstFiltroAdicional.Add(txtFiltroTipoComprobante);
                lstFiltroAdicional.Add(txtCuentaVenta);

                _imprimiendo = true;

                //Generacion de filtro
                string filtro = "";
                string filtroLlavePrimaria = "";
                // Builds filtro from the four lookup controls added to lstFiltroAdicional above.
                si.ObtenerFiltros(out filtro, out filtroLlavePrimaria, "", "", "", lstFiltroAdicional,false);
                if (!string.IsNullOrEmpty(filtro))
                {
                    // Removes every lowercase occurrence of these keywords from the generated
                    // filter before it is sent.
                    filtro = filtro.Replace("from", " ").Replace("where", " ");
                }
                // Caption for the report: with years A and B it reads " DE LOS AÑOS A/B". An empty
                // second year leaves the caption ending in a slash, while the anio2 parameter
                // below falls back to "0".
                string rangoFecha = " DE LOS AÑOS " + txtAnio1.Text + "/" + txtAnio2.Text;

                busy.IsBusy = true;
                AjaxRequest requestImprimirPoliza = new AjaxRequest();
                requestImprimirPoliza.Uri = "Ventas/ImprimirComprobantesPromedio";
                requestImprimirPoliza.Params = new Dictionary<string, object>
                {
                    { "nombreReporte", txtNombreReporte.Text},
                    { "anio", txtAnio1.Text },
                    { "anio2", string.IsNullOrEmpty(txtAnio2.Text) ? "0" : txtAnio2.Text },
                    { "filtro", filtro },
                    { "rangoFecha", rangoFecha },
                    { "meses", txtMeses.Text }
                };
                // Any reply clears the busy state and the print flag, opens the report viewer and
                // saves the current criteria.
                requestImprimirPoliza.AjaxResponse += (s, a) =>
                {
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    // Abrimos Visualizador de Reportes
                    Tools.AbrirVisualizadorReporte(true);
                    rptVentasPorLinea ultimosTecleados = (rptVentasPorLinea)LayoutRoot_Fuente.DataContext;
                    // Serializes the object bound as DataContext, which CargarUltimosTecleados
                    // restores on the next load.
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(ultimosTecleados), _nombreArchivoUltimosTecleados);
                };
                requestImprimirPoliza.Request();
            }
        }       
    }
}
