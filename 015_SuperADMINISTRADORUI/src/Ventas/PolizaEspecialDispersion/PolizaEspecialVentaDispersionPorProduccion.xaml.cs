/*
 * Builds a production-based special sales voucher inside a host PaginaBase. On Loaded it reshapes
 * the host page (title, help page, hidden record count and button bar), wires the host's print
 * event to Imprimir, attaches generic searches to the company, branch and client boxes, and
 * restores the last entered values from isolated storage. Imprimir builds filters and a date
 * range, then asks the server for production data and opens the report viewer when the answer
 * arrives. The hyperlink handler sends the same parameters plus the voucher types to generate the
 * voucher and shows the server's pipe-separated answer as an error or a confirmation. Both
 * requests save the bound form values back to storage when they return.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Ventas.PolizaEspecialDispersion
{
    public partial class PolizaEspecialVentaDispersionPorProduccion : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// On every access this looks up the parent of type PaginaBase through ObtenerPadre; the
        /// host page's title, buttons and print event are set through it, not through this page
        /// itself.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Parent Principal page, the source of the _datosConexion.idUsuario value sent with every
        /// filter build and request.
        /// </summary>
        private Principal PaginaPrincipal
        {
             get
             {
                 return (Principal)Controls.AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
             }
        }

        /// <summary>
        /// Isolated storage file name used both to restore and to save the bound form values.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "DPDP";

        #endregion Propiedades

        #region Constructores y Destructores

        public PolizaEspecialVentaDispersionPorProduccion()
        {
            InitializeComponent();

            this.Loaded +=new RoutedEventHandler(PolizaEspecialVentaDispersionPorProduccion_Loaded);
        }

        #endregion Constructores y Destructores

        #region Eventos

        private void PolizaEspecialVentaDispersionPorProduccion_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;//oculta el control de registros de la página base

            // The host page's print event is the only route into Imprimir shown here.
            PaginaBase.btnImprimir_onClick += (s, a) =>
            {
                Imprimir();
            };

            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            PaginaBase.AyudaPagina = "Ayuda02-10-10Ventas-PolizaEspecialVentaDispersionPorProduccion.htm";

            // The three searches pass identical extra arguments and differ only in entity type and
            // text box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Filtros
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0,"", false, "", "", null, "");
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            CargarCombos();
            CargarUltimoTeclado();

            txtNombreReporte.Foco(1);
        }
        #endregion Eventos

        #region Métodos



        /// <summary>
        /// Restores the form from storage, or else builds a default with today as both start and
        /// end date, the report name and Contenido 1, and binds the result to LayoutRoot_Fuente.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            String UltimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            var rpt = new rptDistribuciondeVentasPorDestino();

            // Only an exactly empty string picks the defaults; any other stored text, even blank
            // spaces, goes to the JSON conversion.
            if (UltimoTeclado != "")
            {
                rpt = (rptDistribuciondeVentasPorDestino)JsonManager.ConvertJsonToObject(typeof(rptDistribuciondeVentasPorDestino), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                rpt.FechaInicio = DateTime.Now;
                rpt.FechaFin = DateTime.Now;
                rpt.NombreReporte = "COMPROBANTES NO ENTREGADOS";
                rpt.Contenido = 1;
            }

            LayoutRoot_Fuente.DataContext = rpt;
        }

        /// <summary>
        /// The order combo holds a single option, and it is preselected by its Id of 1.
        /// </summary>
        private void CargarCombos()
        {
            ListaConsultaGenerica Lista = new ListaConsultaGenerica();

            Lista = new ListaConsultaGenerica { new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" } };
            cboOrdenadoPrimeroPor.ItemsSource = Lista;
            cboOrdenadoPrimeroPor.SelectedId = 1;

        }

        private void Imprimir()
        {
            // Obtener filtros

            string strWhere = string.Empty;
            string strFiltros = string.Empty;

            // Serie and folio are included along with company, branch and client, so the where
            // clause covers five boxes.
            IList<object> ListaControles = new List<object>();

            ListaControles.Add(txtFiltroEmpresa);
            ListaControles.Add(txtFiltroSucursal);
            ListaControles.Add(txtCliente);
            ListaControles.Add(txtfiltroSerie);
            ListaControles.Add(txtFiltroFolio);

            ServiciosImpresionGenerica smp = new ServiciosImpresionGenerica();
            // ObtenerFiltros builds strWhere and strFiltros for ProduccionCalidadDestinos from the
            // five boxes and the user id, while the request below sends the box texts themselves
            // as parameters.
            smp.ObtenerFiltros(out strWhere, out strFiltros, "ProduccionCalidadDestinos", "", "", ListaControles, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario, "", false, false, false);

            smp.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);//Condicion 0=>Rango de Fechas ; 1=>Las Primeras X Fechas  ; 2 => Ultimas X Fechas

            // The busy indicator stays on until the response handler turns it off.
            this.busy_PolizaEspecialDispersion.IsBusy = true;
            new AjaxRequest
            {
                // Both date pickers must hold a value, because Fecha.Value is read, and each date
                // is sent as eight digits with year, month and day and no separators.
                Uri = "Ventas/ObtenerProduccionParaCalculodeProporcion",
                Params = new Dictionary<string, object>
                {
                    {"empresa",txtFiltroEmpresa.Text},
                    {"sucursal",txtFiltroSucursal.Text},
                    {"concepto",txtConceptoInventario.Text},
                    {"fechaInico",cfFechaDesde.Fecha.Value.ToString("yyyyMMdd")},
                    {"fechaFin",cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")},
                    {"idUsuario",PaginaPrincipal._datosConexion.idUsuario},
                    {"serie",txtfiltroSerie.Text},
                    {"folio",txtFiltroFolio.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    this.busy_PolizaEspecialDispersion.IsBusy = false;

                    // The viewer opens only after the server answers, and the form values are then
                    // saved so the next CargarUltimoTeclado restores them.
                    Tools.AbrirVisualizadorReporte(true);

                    //servicio para guardar los datos recientes
                    object ObjReporte = LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ObjReporte), _nombreArchivoUltimosTecleados);
                }
            }.Request();

        }



        /// <summary>
        /// Generates the special voucher with the same parameters as Imprimir plus the sales
        /// voucher types, then reports the server's answer.
        /// </summary>
        private void lnkGeneracionPolizaVentasDispersion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            this.busy_PolizaEspecialDispersion.IsBusy = true;

            new AjaxRequest
            {
                Uri = "Ventas/GenerarPolizaEspecialVentasPorProporciondeProduccion",
                Params = new Dictionary<string, object>
                {
                    {"empresa",txtFiltroEmpresa.Text},
                    {"sucursal",txtFiltroSucursal.Text},
                    {"concepto",txtConceptoInventario.Text},
                    {"fechaInico",cfFechaDesde.Fecha.Value.ToString("yyyyMMdd")},
                    {"fechaFin",cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")},
                    {"idUsuario",PaginaPrincipal._datosConexion.idUsuario},
                    {"serie",txtfiltroSerie.Text},
                    {"folio",txtFiltroFolio.Text},
                    {"tipoComprobantesVentas",txtTiposdeComprobantesVentas.Text}
                },
                AjaxResponse = (s, a) =>
                {
                    this.busy_PolizaEspecialDispersion.IsBusy = false;

                    //servicio para guardar los datos recientes
                    object ObjReporte = LayoutRoot_Fuente.DataContext;
                    // Values are saved before the answer is checked, so they are kept whether
                    // generation succeeded or failed.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ObjReporte), _nombreArchivoUltimosTecleados);

                    ServerResult result = new ServerResult { message = a.Result };
                        if (!string.IsNullOrEmpty(result.message)) //Evita el error de hacer split de un cadena vacía
                        {
                            // The answer is read as status|message: "ERROR|text" or "false|text"
                            // shows text as an alert, while "ERROR" alone or "ERROR|a|b" has a
                            // part count other than two and shows the generic message.
                            if ((result.message.Split('|')[0] == "ERROR") || (result.message.Split('|')[0] == "false"))
                            {
                                var mensajeError = (result.message.Split('|').Length != 2) ? "Ocurrio un error al Generar la Poliza, no se pudo hacer el registro contable." : result.message.Split('|')[1];
                                CajaAlerta.Mostrar(mensajeError);
                            }
                            else
                            {
                                // Any other status is a success; "ok|text" shows text as a
                                // confirmation, and an answer without exactly two parts shows a
                                // single space.
                                var resultado = (result.message.Split('|').Length != 2) ? " " : result.message.Split('|')[1];
                                CajaAlerta.Mostrar(resultado, enumTipoAlerta.Confirmacion);
                            }

                        }
                }
            }.Request();

        }

        #endregion Métodos
    }
}
