/*
 * Runs a Silverlight page that gathers the parameters for a purchase-voucher evaluation report and
 * sends them to the server. On first load it hooks into the parent page's print button and fills
 * the two ordering combos with fixed options. It sets both dates to today and restores the last
 * saved values from isolated storage into LayoutRoot_Fuente's DataContext. Printing builds a
 * positional string array, posts it with AjaxRequest, then on response calls the report viewer,
 * saves the DataContext as JSON and clears the busy state after a delay. The _isPrinting flag
 * stops a second print click from sending while one is pending.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Net.Browser;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EvaluaciónSurtidoComprobantesCompra : VelleLio.Silverlight.Controls.PaginaBase
    {
        public EvaluaciónSurtidoComprobantesCompra()
        {
            

            // InitializeComponent has to run first, because every handler attached below refers to
            // named controls created from the XAML.
            InitializeComponent();
            
            // Loaded can fire again when the page re-enters the visual tree, so VentasNetas_Loaded
            // uses this flag to run its setup only the first time.
            _loaded = false;
            this.Loaded += VentasNetas_Loaded;

            //Controles para filtrado de busqueda
            var sbg = new ServiciosBusquedaGenerica();

            // The types are captured once and passed into the key-down lambdas; note the Cliente
            // box searches with the same Proveedor type as the Excluir box.
            var typeProveedor = typeof(Proveedor);
            var typeEmpresa = typeof (Empresa);
            var typeSucursal = typeof(Sucursal);
            var typeTipoComprobante = typeof(TipoComprobanteCompra);
            var typeCliente = typeof(Proveedor);
            var typeVendedor = typeof(SuperADMINISTRADOR.UI.Core.Usuario);
            
            // Each key press in a filter box goes to the one shared ServiciosBusquedaGenerica
            // instance with that box's entity type, the box itself, true, null and "Clave"; what
            // those arguments do is decided inside FiltrarBusqueda.
            txtFiltroExcluir.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeProveedor, txtFiltroExcluir, true, null, "Clave"); };
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeEmpresa, txtFiltroEmpresa, true, null, "Clave"); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeSucursal, txtFiltroSucursal, true, null, "Clave"); };
            txtFiltroTipoComprobante1.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeTipoComprobante, txtFiltroTipoComprobante1, true, null, "Clave"); };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeCliente, txtFiltroCliente, true, null, "Clave"); };
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeVendedor, txtFiltroVendedor, true, null, "Clave"); };

            #region Eventos propios de la pagina

            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(cboOrdenadoPrimeroPor_ElementoSeleccionado);
            
            // Both date pickers route a chosen date through ValidaFecha, so the range is checked
            // whichever end changes.
            cfFechaDesde.FechaSeleccionada += (s, a) =>
            {
                ValidaFecha();
            };

            cfFechaHasta.FechaSeleccionada += (s, a) =>
            {
                ValidaFecha();
            };

            cfFechaHasta.CambioSeleccion += (s, a) =>
            {
                if (cfFechaHasta.Fecha == null)
                    return;
                if (cfFechaDesde.Fecha == null)
                    return;
            };
            cfFechaDesde.CambioSeleccion += (s, a) =>
            {
                if (cfFechaHasta.Fecha == null)
                    return;
                if (cfFechaDesde.Fecha == null)
                    return;
            };
            #endregion
        }

        #region Eventos Propios de la Pantalla

        /// <summary>
        /// Only id 1 writes the report name back into txtNombreReporte; any other selected id
        /// returns and leaves the current text as it is.
        /// </summary>
        void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            int _idValido = cboOrdenadoPrimeroPor.SelectedId;
            switch (_idValido)
            {
                case 1://EVALUACIÓN DE SURTIDO DE COMPROBANTES DE COMPRAS
                    txtNombreReporte.Text = "EVALUACIÓN DE SURTIDO DE COMPROBANTES DE COMPRAS";
                    break;
                default:
                    return;
            }
        }

        void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {

        }
        #endregion

        #region / EVENTOS COMUNES DE PAGINA

        /// <summary>
        /// All setup is guarded by _loaded, so the print handler is subscribed to the parent page
        /// once and not again on a later Loaded.
        /// </summary>
        void VentasNetas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (PaginaBase != null) //Cuando se carga desde mis sitios no existe la página Base, el reporte se hace en transacción con controles.
                {
                    //Obtiene barra de botones de Página Padre
                    _br = PaginaBase.ObtenerBarraBotones();
                    //Evento click de Botón
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    // Marks the parent page as not a catalog and gives it this report's title and
                    // help page.
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Evaluación de Surtido de Comprobantes de Compras";
                    PaginaBase.AyudaPagina = "Ayuda05-17-1Compras-EvaluacionProveedores.htm";
                }

                // Order matters: CargarDatosIniciales sets defaults on the controls, then
                // CargarUltimoTeclado sets the DataContext and, when nothing valid is saved, calls
                // CargarDatosIniciales again.
                CargarDatosIniciales();
                CargarUltimoTeclado();

                //Requerido para mostrar cuadro para asignar impresora al reporte
                ctrlPredefinidoImp.NombrePantalla = "ComparativoCompra";
                // The printer-preset control works on the same LayoutRoot_Fuente whose DataContext
                // holds the restored values.
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;

                //Requerido para mostrar la ventana de Configurar parámetros de la impresión como color, tamaño.
                ctrlPredefinidoImp.TipoUI = typeof(rptEvaluaciondeProveedoryCompras);

                txtNombreReporte.Foco(400);

                _loaded = true;
            }
        }

        /// <summary>
        /// Looked up on every read by walking to an ancestor of type PaginaBase; the "as" cast
        /// yields null when none is found, which the Loaded handler checks.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase; }
        }

        /// <summary>
        /// Set when a print starts and cleared only inside the delayed callback after the server
        /// response.
        /// </summary>
        bool _isPrinting = false;
        bool _loaded;
        /// <summary>
        /// Starts as a new BarraBotones and is replaced by the parent's bar only when a PaginaBase
        /// is found on load.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated-storage file that holds the DataContext as JSON; it is written after each print
        /// response and read on load.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "Compras_rptEvaluaciónSurtidoComprobantesCompra.txt";

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_isPrinting == false)
            {
                _isPrinting = true;

                string filtroParams = string.Empty;
                string filtroVisual = string.Empty;

                // Only these four boxes go through ObtenerFiltros to build filtroParams; the
                // Excluir and TipoComprobante texts are sent raw as their own parameters.
                List<Object> contLf = new List<object>();
                contLf.Add(txtFiltroEmpresa);
                contLf.Add(txtFiltroSucursal);
                contLf.Add(txtFiltroCliente);
                contLf.Add(txtFiltroVendedor);

                ServiciosImpresionGenerica _servicioImpresionGenerica = new ServiciosImpresionGenerica();

                _servicioImpresionGenerica.ObtenerFiltros(out filtroParams, out filtroVisual
                                                    , "Compra Neta", ""
                                                    , ""
                                                    , contLf
                                                    , true, "", ""
                                                    , false //esComoEnUnion
                                                    , 0
                                                    , ""
                                                    , false // agregaAlias 
                                                    , false //separarEntreYesDate
                                                    , false // Separa grupo de fechas expresion 
                                                    );

                string name = txtNombreReporte.Text.ToUpper();

                // Casts the selected combo item to ConsultaGenerica; CargarDatosIniciales selects
                // id 1 at load, so with the fixed list this is 1 or 2.
                int ordenadoPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                string _OrdenadoPorEn_Lenguaje = ordenadoPor.ToString();

                // Builds the date-range text that is sent as its own parameter, separate from the
                // two formatted dates.
                string rangoFechas = _servicioImpresionGenerica.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

                // Position is the contract: 0 name in upper case, 1 and 2 the dates as two-digit
                // day, two-digit month and four-digit year with slashes, 3 the constant "1", 4 the
                // ordering id, 5 filters, 6 range text, 7 exclusions, 8 voucher types. Both dates
                // must be set, because .Value on an empty nullable throws
                // InvalidOperationException.
                string[] _parametrosSL = { name
                                       ,cfFechaDesde.Fecha.Value.ToString("dd/MM/yyyy")
                                       ,cfFechaHasta.Fecha.Value.ToString("dd/MM/yyyy")
                                       ,'1'.ToString()
                                       ,_OrdenadoPorEn_Lenguaje
                                       ,filtroParams
                                       ,rangoFechas
                                       ,txtFiltroExcluir.Text
                                       ,txtFiltroTipoComprobante1.Text
                                       };

                #region Envia Parámetros Generales del Reporte

                // Shows the busy indicator while the request is pending; it is hidden in the timer
                // callback below.
                busy_Ventas_Netas.IsBusy = true;//El Control que trabajará el control Asíncrono

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Compras/GuardarParametrosEvaluaciondeSurtidoDeComprobantesyCompras";
                // The whole array goes under the single key "parametrosSL".
                ajax.Params = new Dictionary<string, object> { { "parametrosSL", _parametrosSL } };


                // The handler is attached before Request is called, so a response that comes back
                // quickly is still handled.
                ajax.AjaxResponse += (s, a) =>
                {
                    Tools.AbrirVisualizadorReporte(true);

                    #region Grabar ultimos Datos Tecleados
                    // The DataContext was set to this type in CargarUltimoTeclado, so the cast
                    // matches. Its current values are saved as the next defaults.
                    rptEvaluaciondeProveedoryCompras _ultimosTecleados = (rptEvaluaciondeProveedoryCompras)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_ultimosTecleados), _nombreArchivoUltimosTecleados);
                    #endregion

                    // After 1300 ms both the busy indicator and _isPrinting are cleared, so a new
                    // print click takes effect only from then on.
                    Tools.TimerUnaSolaVez(1300, (sr, ars) =>
                    {
                        busy_Ventas_Netas.IsBusy = false; //El Control que Contendrá al control Asíncrono
                        _isPrinting = false;
                    });
                };

                ajax.Request();

                #endregion
            }
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Sets both date pickers to today without the time, writes the default report name and
        /// selects ordering id 1, which raises the name logic again.
        /// </summary>
        void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            cfFechaHasta.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
            txtNombreReporte.Text = "EVALUACIÓN DE SURTIDO DE COMPROBANTES DE COMPRAS";
            cboOrdenadoPrimeroPor.SelectedId = 1;
        }

        /// <summary>
        /// The switch tests cfFechaHasta's own Name, so the check runs whenever that control is
        /// named "cfFechaHasta", whichever picker raised the event. Example: Desde on day 10 and
        /// Hasta on day 3 of the same month cancels the navigation and shows the alert; equal dates
        /// or either date unset pass.
        /// </summary>
        void ValidaFecha()
        {
            switch (cfFechaHasta.Name)
            {
                case "cfFechaHasta":
                    if (cfFechaDesde.Fecha != null && cfFechaHasta.Fecha != null && cfFechaDesde.Fecha > cfFechaHasta.Fecha)
                    {
                        cfFechaHasta.CancelarNavegacion = true;
                        CajaAlerta.Mostrar("Rango de Fechas Incorrecto, Fecha final menor que fecha inicial", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.EjecutarNoEjecutar, (ss, aa) =>
                        {
                            // Once the alert is closed, focus goes back to the start date so the
                            // user can correct it.
                            cfFechaDesde.Foco(0);
                        });
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Fills both ordering combos with fixed lists: ids 1 and 2 for the first combo, ids 5 and
        /// 6 for the second. Each combo gets its own list instance.
        /// </summary>
        void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Proveedor - Serie - Folio", Nombre = "Proveedor - Serie - Folio", ClaveNombre = "Proveedor - Serie - Folio" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Proveedor - Fecha", Nombre = "Proveedor - Fecha", ClaveNombre = "Proveedor - Fecha" });

            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 5, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica { Id = 6, Clave = "Nimguno", Nombre = "Nimguno", ClaveNombre = "Nimguno" });
            cboOrdenadoDespuesPor.ItemsSource = lista;
        }

        void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < (lineasSubLineas + 1); i++)
            {
                CajaTexto _txt = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString()); ;
                _txt.Habilitar = true;
            }

            for (int i = (lineasSubLineas + 1); i < 6; i++)
            {
                CajaTexto _txt = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString()); ;
                _txt.Text = string.Empty;
                _txt.Habilitar = false;
            }
        }

        /// <summary>
        /// Carga de archivo los últimos valores tecleados en combos - textbox
        /// </summary>
        void CargarUltimoTeclado()
        {
            // When nothing was read, a new object is filled with defaults; otherwise the saved
            // JSON is parsed.
            string ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            rptEvaluaciondeProveedoryCompras _ultimosTecleados = new rptEvaluaciondeProveedoryCompras();
            if (ultimosTecleados != "")
            {
                try
                {
                    // The file is read a second time here and parsed; any exception from reading
                    // or parsing falls to the catch.
                    _ultimosTecleados = (rptEvaluaciondeProveedoryCompras)JsonManager.ConvertJsonToObject(typeof(rptEvaluaciondeProveedoryCompras), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    // Unreadable or mismatched JSON does not stop the page; it falls back to the
                    // same defaults used when no file exists.
                    _ultimosTecleados = new rptEvaluaciondeProveedoryCompras();
                    ObtenerNuevoUltimoTecleado(_ultimosTecleados);
                }
            }
            else
            {
                ObtenerNuevoUltimoTecleado(_ultimosTecleados);
            }
            // Whichever object results becomes the DataContext, which the print handler later
            // reads back and saves.
            LayoutRoot_Fuente.DataContext = _ultimosTecleados;
        }

        /// <summary>
        /// Fills the given object with today's date for all four period fields, 1 for the combo and
        /// ordering fields and a default report name.
        /// </summary>
        void ObtenerNuevoUltimoTecleado(rptEvaluaciondeProveedoryCompras ultimosTecleados)
        {
            ultimosTecleados.PeriodoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.PeriodoFin = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.AcumuladoInicio = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.AcumuladoFin = Tools.ConvertirFechaSinHora(DateTime.Now);
            ultimosTecleados.CboAcumulado = 1;
            ultimosTecleados.Contenido = 1;
            ultimosTecleados.Ordenado1 = 1;
            ultimosTecleados.Ordenado2 = 1;
            ultimosTecleados.NombreReporte = "EVALUACIÓN DE PROVEEDORES Y COMPRAS";

            // Runs the control defaults again, so the combos are refilled and the dates and
            // ordering are reset on the controls themselves.
            CargarDatosIniciales();
        }

        #endregion
    }
}
