/*
 * Shows a page for the credit-note-by-bonus report, taking a date range, company, branch and
 * client filters, serie and folio text, and two check options. On first load it hooks the print
 * action on both the page's button bar and the page itself, hides every other bar button and
 * restores the last-used parameters from isolated storage. Printing validates the dates, turns the
 * filter builder's where text into an "and" continuation and posts it to the server with the other
 * fields. The response opens the report viewer and saves the bound parameters back to the same
 * file. The _imprimiendo flag keeps one print in progress at a time.
 */
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class ReporteNotasCreditoAutomaticas : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Each read walks up the visual tree again through ObtenerPadre to find the hosting
        /// PaginaBase; this property shares its name with its type.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        private string _nombreArchivoUltimosTecleados = "notasautomaticas.txt";
        private bool _imprimiendo;
        /// <summary>
        /// Loaded can fire more than once for the same page, so this flag limits the event wiring
        /// to the first time and stops duplicate handlers from piling up.
        /// </summary>
        private bool _loaded;

        public ReporteNotasCreditoAutomaticas()
        {
            InitializeComponent();
            this.Loaded += new System.Windows.RoutedEventHandler(ReporteNotasCreditoAutomaticas_Loaded);
        }

        private void ReporteNotasCreditoAutomaticas_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_loaded)
            {
                _loaded = true;

                // Both the bar button and the page-level event call ImprimirReporte; if both fire,
                // the _imprimiendo flag makes the later call return at once.
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) => { this.ImprimirReporte(); };
                PaginaBase.btnImprimir_onClick += (s, a) => { this.ImprimirReporte(); };
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                PaginaBase.Titulo = "Reporte de Notas de Crédito por Bonificación";
                PaginaBase.AyudaPagina = "Ayuda02-11-5Ventas-ReporteNCBonificacion.html";


                ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

                txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", ""); };
                txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", ""); };
                txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "", false, "", ""); };

                CargarUltimoTeclado();

                txtNombreReporte.Foco(50);

            }
        }

        /// <summary>
        /// A blank file or a conversion that throws both leave a new object with today as both
        /// dates, Contenido set to 1 and the default report title.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string mParametros = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiariodeVentas objParametros = new rptDiariodeVentas();
            if (mParametros != "")
            {
                try
                {
                    objParametros = (rptDiariodeVentas)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    objParametros.FechaInicio = DateTime.Now;
                    objParametros.FechaFin = DateTime.Now;
                    objParametros.Contenido = 1;
                    objParametros.NombreReporte = "NOTAS DE CRÉDITO POR BONIFICACIÓN";
                }
            }
            else
            {
                objParametros.FechaInicio = DateTime.Now;
                objParametros.FechaFin = DateTime.Now;
                objParametros.Contenido = 1;
                objParametros.NombreReporte = "NOTAS DE CRÉDITO POR BONIFICACIÓN";
            }
            this.LayoutRoot_Fuente.DataContext = objParametros;
        }

        #region Imprimir

        private void ImprimirReporte()
        {
            // Reentry guard: set before validation and cleared either in the alert callbacks or
            // when the server responds, so printing stays blocked until one of those happens.
            if (_imprimiendo)
                return;
            _imprimiendo = true;

            if (string.IsNullOrEmpty(txtFechaInicio.Text))
            {
                // The flag is cleared only when the user dismisses the alert, so print stays
                // disabled while the message is showing.
                CajaAlerta.Mostrar("Debe de indicar la fecha de inicio.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFechaInicio.Foco(50); _imprimiendo = false; });
                return;
            }

            if (string.IsNullOrEmpty(txtFechaFin.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha de final.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFechaFin.Foco(50); _imprimiendo = false; });
                return;
            }


            string wher = string.Empty;
            string rango = string.Empty;

            IList<object> parametros = new List<object>();

            parametros.Add(txtFiltroEmpresa);
            parametros.Add(txtFiltroSucursal);
            parametros.Add(txtFiltroCliente);

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            // This call passes no table alias, unlike other reports that pass one.
            servicios.ObtenerFiltros(out wher, out rango, "HM", "", "", parametros, true, "", "", false, 0, "", false, false, false);

            // Every occurrence of "where" becomes " and ", turning a clause such as "where X" into
            // " and X".
            wher = wher.Replace("where", " and ");

            if (string.IsNullOrEmpty(wher))
            {
                // An empty filter still sends a condition that is always true, so the sql value is
                // never blank.
                wher = " and 1=1 ";
            }

            // Text for the report heading built from the two dates; fechaInicio and fechaFin
            // travel separately as yyyyMMdd.
            string mRangoFecha = servicios.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0, false);

            busy.IsBusy = true;

            new AjaxRequest
            {
                Uri = "Ventas/ReporteNotasCreditoAutomaticas",
                Params = new Dictionary<string, object>() 
                { 
                    {"fechaInicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") }, 
                    {"fechaFin" , txtFechaFin.Fecha.Value.ToString("yyyyMMdd") },
                    {"sql", wher},
                    {"rangoFecha", mRangoFecha},
                    {"nombreReporte" , txtNombreReporte.Text },
                    {"separarSucursal" , chkPorSucursal.IsChecked },
                    {"detalle" , chkDetalleFactura.IsChecked },
                    {"serie" , txtFiltroSerie.Text },
                    {"folio" , txtFiltroFolio.Text }
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    // What gets saved is the bound object as it stands when the response arrives,
                    // which is what CargarUltimoTeclado restores on the next load.
                    rptDiariodeVentas objParametros = (rptDiariodeVentas)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objParametros), _nombreArchivoUltimosTecleados);
                    _imprimiendo = false;
                }
            }.Request();
        }

        #endregion Imprimir
    }
}
