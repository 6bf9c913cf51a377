/*
 * Generates or prints inventory minimums, maximums and reorder points from the filters on this
 * page. On first load it binds a report model and hooks the host page's print button. It then asks
 * the services for the key mask, the decimal count and three configured percentages, and restores
 * the last used filters from isolated storage. The proceed button handlers call Imprimir in
 * generation mode and the host print button calls it in print-only mode. Imprimir packs the filter
 * boxes into one string array, posts it to a server endpoint, and on the reply opens the report
 * viewer and saves the bound model for the next visit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using Lite.Library;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class GeneracionAutomaticayCapturaManualdeMaxMinPO : PaginaBase
    {
        #region Propiedades Privadas
        /// <summary>
        /// Set when a request is sent and cleared only inside that request's response handler, so
        /// Imprimir calls made while a request is pending do nothing.
        /// </summary>
        private bool Imprimiendo = false;
        BarraBotones _br = new BarraBotones();
        #region Propiedades Privadas

        #region Variables
        string _nombreOriginalReporte = string.Empty;
        #endregion

        #region Booleanas
        /// <summary>
        /// Makes the Loaded initialization run once; the handler also unsubscribes itself at the
        /// end.
        /// </summary>
        bool _cargoForma = false;
        #endregion

        #region Numericas
        /// <summary>
        /// These three percentages are filled asynchronously from per-company and per-branch
        /// configuration and copied into their text boxes; Imprimir sends the text box contents,
        /// not these fields.
        /// </summary>
        decimal _porcentajeParaMaximo;
        decimal _porcentajeParaMinimo;
        decimal _porcentajeParaPReorden;
        #endregion
        #endregion

        /// <summary>
        /// Walks up from this control to the nearest PaginaBase ancestor on every access; it can be
        /// null, which is why Loaded checks it before use.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        private Home.Principal PaginaPrincipal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "");
            }
        }

        #endregion

        #region Campos
        /// <summary>
        /// Isolated storage file holding the JSON of the last bound report model, written after a
        /// completed request and read by CargarUltimoTeclado.
        /// </summary>
        const string _nombreArchivoUltimosTecleados = "Inventario_rptGenMaxMinPO.txt";
        /// <summary>
        /// Stays empty until the asynchronous mask request answers; txtFiltroArticulo_LostFocus
        /// formats keys with whatever value it holds at that moment.
        /// </summary>
        string _mascaraCapturaClave= string.Empty;
        /// <summary>
        /// Kept at 2 unless the configuration returns a non-empty value; it is sent to the server
        /// as one of the report parameters.
        /// </summary>
        int _numeroDecimalesUsar = 2;            
        #endregion

        #region Constructor
        public GeneracionAutomaticayCapturaManualdeMaxMinPO()
        {
            InitializeComponent();

            this.Loaded

            += new RoutedEventHandler(

                        GeneracionAutomaticayCapturaManualdeMaxMinPO_Loaded);

            #region busqueda

                // One search service instance is shared by every filter box; each key press passes
                // the key, the entity type to search and the box that gets the result.
                var srv = new Servicios.ServiciosBusquedaGenerica();
                txtFiltroEmpresa.CajaTexto_KeyDown 
                    += (s, a) => srv.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
                txtFiltroSucursal.CajaTexto_KeyDown
                    += (s, a) => srv.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
                txtFiltroArticulo.CajaTexto_KeyDown
                    += (s, a) => srv.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo);
                txtFiltroCategoriaArticulo.CajaTexto_KeyDown
                    += (s, a) => srv.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoriaArticulo);
                txtFiltroProveedor.CajaTexto_KeyDown
                    += (s, a) => srv.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor);
                txtFiltroCuentaInventario.CajaTexto_KeyDown
                    += (s, a) => srv.FiltrarBusqueda(a.Key, typeof(CuentaInventario), txtFiltroCuentaInventario);
                txtFiltroConceptosAConsiderarparalaVenta.CajaTexto_KeyDown
                    += (s, a) => srv.FiltrarBusqueda(a.Key, typeof(ConceptoEntradaSalida), txtFiltroConceptosAConsiderarparalaVenta);

            #endregion     

            btnProceder.MouseLeftButtonDown += new MouseButtonEventHandler(btnProceder_MouseLeftButtonDown);
        }

        void GeneracionAutomaticayCapturaManualdeMaxMinPO_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                // Placeholder model; CargarUltimoTeclado replaces it a few lines later with the
                // saved or default one.
                LayoutRoot_Fuente.DataContext = new rptGeneradordeMaxMinPO();                         

                if (PaginaBase != null)
                {
                    // The host's print button goes to print-only mode, while the proceed button
                    // generates the figures.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Generación Automatica y Captura Manual de Máximos, Mínimos ";
                    PaginaBase.AyudaPagina = "Ayuda04-23Inventarios-CalculoMaxMinPreorden.htm";
                }

                // obtenemos la mascara de captura de las claves de articulos
                Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) => { _mascaraCapturaClave = send.ToString(); });

                CargarDatosIniciales();
                CargarUltimoTeclado();

                _cargoForma = true;

                // Numero de decimales usar
                    string clave = "DiversosInventarioDecimales";
                    // Runs asynchronously, so the decimal count may still be 2 if a request is
                    // sent before this callback arrives.
                    Servicios.ServiciosArticulo.ObtenerValorXCampo(clave, (send, args) => { if (!string.IsNullOrEmpty(send.ToString())) { _numeroDecimalesUsar = int.Parse(send.ToString()); } });

                // Porcentaje para maximo de inventario
                    int idEmpresa = PaginaPrincipal._datosConexion.idEmpresa;
                    int idSucursal = PaginaPrincipal._datosConexion.idSucursal;
                    string claveDeBusq = "DiversosInventariosPorcentajeParaMaximodeInventarios";
                    // The reply is shown with the format ##,##0.00, so a configured 15 appears as
                    // 15.00 and 1500 as 1,500.00.
                    Servicios.ServiciosArticulo.ObtenerValorXCampo(idEmpresa, idSucursal, claveDeBusq, (send, args) =>
                        {
                            if (!string.IsNullOrEmpty(send.ToString())) 
                            {                                              
                                _porcentajeParaMaximo = int.Parse(send.ToString());
                                txtPorcentajesParaCalculo.Text = _porcentajeParaMaximo.ToString("##,##0.00");
                            }
                        }, false);

                // Porcentaje para minimo de inventario
                    idEmpresa = PaginaPrincipal._datosConexion.idEmpresa;
                    idSucursal = PaginaPrincipal._datosConexion.idSucursal;
                    claveDeBusq = "DiversosInventariosPorcentajeParaMinimodeInventarios";
                    Servicios.ServiciosArticulo.ObtenerValorXCampo(idEmpresa, idSucursal, claveDeBusq, (send, args) =>
                        {
                            if (!string.IsNullOrEmpty(send.ToString()))
                            {
                                _porcentajeParaMinimo = int.Parse(send.ToString());
                                txtPorcentajesMinimo.Text = _porcentajeParaMinimo.ToString("##,##0.00");
                            }
                        }, false);

                // Porcentaje para el punto de reorden de inventario
                    idEmpresa = PaginaPrincipal._datosConexion.idEmpresa;
                    idSucursal = PaginaPrincipal._datosConexion.idSucursal;
                    claveDeBusq = "DiversosInventariosPorcentajeParaPuntodeReorden";
                    Servicios.ServiciosArticulo.ObtenerValorXCampo(idEmpresa, idSucursal, claveDeBusq, (send, args) =>
                        {
                            if (!string.IsNullOrEmpty(send.ToString()))
                            {
                                _porcentajeParaPReorden = int.Parse(send.ToString());
                                txtPorcentajesPO.Text = _porcentajeParaPReorden.ToString("##,##0.00");                                
                            }
                        }, false);                

                // Removing the handler together with the _cargoForma flag keeps all these service
                // requests from being repeated if the page is loaded again.
                Loaded -= new RoutedEventHandler(GeneracionAutomaticayCapturaManualdeMaxMinPO_Loaded);
            }
        }

        /// <summary>
        /// Mouse presses on the proceed button start generation, not print-only mode.
        /// </summary>
        void btnProceder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           Imprimir();
        }
        #endregion

        private void CargarDatosIniciales()
        {
        }

        #region ParametrosUltimoUsuario (Cargar y Grabar)
        /// <summary>
        /// Restores the filters from the stored JSON when the file text is non-empty; otherwise it
        /// builds defaults covering the current month, for example the 1st to the 30th in a 30-day
        /// month, using Tools.DiasXMes for the last day.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string valorGuardadoLocalmente = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // lo primero es instanciar y pasarle los valores predeterminados
            var data = new rptGeneradordeMaxMinPO();

            if (valorGuardadoLocalmente != "")
            {
                data = (rptGeneradordeMaxMinPO)JsonManager.ConvertJsonToObject(typeof(rptGeneradordeMaxMinPO), valorGuardadoLocalmente);
            }
            else
            {
                #region Por Default

                data.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                data.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));

                data.Contenido = 1;
                data.OrdenadoPor1 = 1;
                data.OrdenadoPor2 = 1;
                data.Orden = 1;
                
                data.NombreReporte = "Verificador de Compras Sugeridas";
                data.SaltoEmpresa = false;
                data.SaltoSucursal = false;

                CargarDatosIniciales(); 
                #endregion
            }

            // A restored model with Contenido 0 is reset to 1, the same as the default.
            if (data.Contenido == 0) { data.Contenido = 1; }

            // Binding here replaces the placeholder set in Loaded, so the form shows the restored
            // or default values.
            LayoutRoot_Fuente.DataContext = data;
        }
        #endregion

        #region Metodos privados
        /// <summary>
        /// soloImprimir selects the report title and is passed as a parameter; the Imprimiendo
        /// check drops calls that arrive while a request is outstanding.
        /// </summary>
        private void Imprimir(bool soloImprimir = false)
        {
            if (!Imprimiendo)
            {
                Imprimiendo = true;
                var srv = new ServiciosImpresionGenerica();

                #region Factores a mostrar en el rpt
                    string titulo = "GENERACION DE MINIMOS, MAXIMOS Y PUNTOS DE REORDEN";
                    if (soloImprimir)
                    {
                        titulo = "IMPRESION DE MINIMOS, MAXIMOS Y PUNTOS DE REORDEN";
                    }

                   // Both ends of the range are the current moment; the user's date range is sent
                   // separately at the end of the array.
                   string rangoFechas = srv.ObtenerRangoFechas(DateTime.Now, DateTime.Now);

                   // The values go out as one unnamed array, so each one is known only by its
                   // position; inserting or reordering entries changes what every later position
                   // carries. The five line entries are joined with a ~ after each one, so values
                   // A and B followed by three empty entries become A~B~~~~. Unset dates are sent
                   // as empty strings, and set dates as yyyyMMdd.
                   string[] parametros = 
                    {
                        titulo 

                        , DateTime.Now.ToString("yyyyMMdd")
                        , txtFiltroEmpresa.Text

                        , txtFiltroSucursal.Text

                        , txtFiltroProveedor.Text
                        , txtFiltroLineas.Text[0]+"~"+ txtFiltroLineas.Text[1]+"~"+ txtFiltroLineas.Text[2]+"~"+ txtFiltroLineas.Text[3] +"~"+ txtFiltroLineas.Text[4] + "~"
                        , txtFiltroCategoriaArticulo.Text

                        , txtFiltroArticulo.Text
                        , _numeroDecimalesUsar.ToString()
                        , rangoFechas
                        , txtPorcentajesMinimo.Text
                        , txtPorcentajesParaCalculo.Text
                        , txtPorcentajesPO.Text
                        , txtMesesDeVentaAConsiderar.Text
                        , txtFiltroConceptosAConsiderarparalaVenta.Text
                        , soloImprimir.ToString()
                        ,txtFiltroCuentaInventario.Text
                        , (!txtFechasRangoDesdeAConsiderar.Fecha.HasValue ? "" : txtFechasRangoDesdeAConsiderar.Fecha.Value.ToString("yyyyMMdd"))
                        , (!txtFechasRangoHastaAConsiderar.Fecha.HasValue ? "" : txtFechasRangoHastaAConsiderar.Fecha.Value.ToString("yyyyMMdd"))
                    };

                    // The busy indicator stays on until the response handler clears it.
                    busy_GeneradordeMMP.IsBusy = true;
                    var res = new  AjaxRequest()
                    {
                        Uri = "Inventarios/GenerarImpresiondeMaximosMinimosPuntosdeReordenEnbasealaVenta",
                        Params = new Dictionary<string, object>
                        {
                            {"parametrosSL", parametros}
                        }
                    };
                    // On the reply the handler clears the busy state, opens the report viewer,
                    // releases the Imprimiendo guard and then saves the bound model.
                    res.AjaxResponse += (s, a) => 
                        {
                            busy_GeneradordeMMP.IsBusy = false;
                            Tools.AbrirVisualizadorReporte(true);
                            Imprimiendo = false;
                            var _resumen = (rptGeneradordeMaxMinPO)LayoutRoot_Fuente.DataContext;
                            // The model is saved only after a reply arrives, so
                            // CargarUltimoTeclado restores the filters of the last request that
                            // completed.
                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_resumen), _nombreArchivoUltimosTecleados);                               
                        };

                    res.Request();

                #endregion  
            }
        }
        #endregion

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rewrites the typed article value into the configured key layout when the box loses
            // focus.
            txtFiltroArticulo.Text = Servicios.ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        private void lblExistenciasenColumnaAGrid_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Print-only mode changes the title and the flag sent to the server.
            Imprimir(true);
        }

        #region Metodos Publicos
        /// <summary>
        /// Enables boxes txtFiltroLinea1 through txtFiltroLinea{lineasSubLineas} and clears and
        /// disables the rest up to box 5. For example, 2 enables boxes 1 and 2 and clears boxes 3
        /// to 5, while 0 disables all five.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            // Habilitamos
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                var txt = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txt.Habilitar = true;
            }

            // Deshabilitamos
            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                var txt = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                txt.Text = string.Empty;
                txt.Habilitar = false;
            }
        }
        #endregion

        /// <summary>
        /// The click handler runs the same generation path as the mouse-down handler on
        /// btnProceder.
        /// </summary>
        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            Imprimir();
        }
    }
}
