/*
 * Builds the filter form for the accumulated cost of sales report, restores the options typed last
 * time and saves them again after each print or export response. The constructor connects every
 * filter box to a shared lookup service. The Loaded handler then runs once: it sets up the host
 * page toolbar, fills the combos with defaults, loads the stored options into the DataContext of
 * LayoutRoot_Fuente, requests the article capture mask and configures the presets control. That
 * DataContext object is the state the handlers share. Each response handler clears the busy
 * indicator, opens the viewer or the Excel file, copies the color indices and line filter into
 * that object and writes it as JSON to isolated storage, so these handlers expect Loaded to have
 * run first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CostodeVentasAcumulado : PaginaBase
    {
        /// <summary>
        /// Starts as a new toolbar and is replaced in Loaded by the host page's toolbar when a host
        /// page is found.
        /// </summary>
        private BarraBotones _br= new BarraBotones();
        /// <summary>Aqui se almacena la mascara de captura para los articulos</summary>
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Isolated storage file holding the last used options as JSON; CargarUltimoTeclado reads
        /// it, and every response handler below overwrites it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "CostodeVentasAcumulado_rptCostodeVentasAcumulado.txt";
        /// <summary>
        /// Set at the end of the first Loaded pass so the setup body cannot run a second time.
        /// </summary>
        private bool _cargoForma;
        /// <summary>
        /// Becomes true when the article box loses focus after its mask is applied; the article key
        /// handler only moves focus on to the concept box once this is true.
        /// </summary>
        private bool _esLostFocus;
        /// <summary>
        /// Main form, used in Loaded to read the name of the current company.
        /// </summary>
        private Home.Principal _principal;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="principal">form de tipo Principal</param>
        public CostodeVentasAcumulado(Home.Principal principal)
        {
            // The named controls exist only after InitializeComponent, so it must come before any
            // handler is attached below.
            InitializeComponent();
            _principal = principal;
            // Setup that depends on the host page, the toolbar and stored options is deferred to
            // Loaded, because the PaginaBase property finds the host by searching from this
            // control.
            Loaded += new RoutedEventHandler(CostodeVentasAcumulado_Loaded);
            
            //Para evitar diltar el codigo se optimizo la forma de utilizar la busqueda article en esta
            ServiciosBusquedaGenerica objBusquedaGenerica = new ServiciosBusquedaGenerica();
            // All lookup boxes share one ServiciosBusquedaGenerica; on each key it receives the
            // pressed key, the entity type to search and the box that receives the chosen value.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => objBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true, null);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => objBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true, null);
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => objBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaInventario), txtFiltroCuenta, true, null);
            txtFiltroGrupoCliente.CajaTexto_KeyDown += (s, a) => objBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Grupo), txtFiltroGrupoCliente, true, null);
            txtFiltroVendedorTrabaajdor.CajaTexto_KeyDown += (s, a) => objBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroVendedorTrabaajdor, true, null);
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) => objBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CategoriaArticulo), txtFiltroCategoria, true, null);
            // The article box runs the same lookup and then, on Enter or Down, sends focus to the
            // concept box after a 2 delay, but only if the mask has already been applied in
            // LostFocus.
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>{ objBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtFiltroArticulo, true, null);
            if (a.Key == Key.Enter || a.Key == Key.Down)
            {
                if (_esLostFocus)
                {
                    txtFiltroConcepto.Foco(2);
                }
            }};
            // Focus navigation from the lines filter goes straight to the first percentage box.
            txtFiltroLineas.ControlSiguiente = txtFiltroPorcentajeSeñalarUno;
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) => objBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ConceptoEntradaSalida), txtFiltroConcepto, true, null);

            // The two cost basis checkboxes are kept opposite to each other by these two handlers.
            chkSegunUltimaCompra.Click += new EventHandler(chkSegunUltimaCompra_Click);
            chkSegunTipoCosteo.Click += new EventHandler(chkSegunTipoCosteo_Click);
            // In the first percentage box, Enter jumps to its color combo, and a text change
            // enables or disables that combo.
            txtFiltroPorcentajeSeñalarUno.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFiltroPorcentajeSeñalar_CajaTexto_KeyDown);
            txtFiltroPorcentajeSeñalarUno.CajaTexto_TextChanged += new EventHandler(txtFiltroPorcentajeSeñalar_CajaTexto_TextChanged);
            lblCostoAGrid.Hipervinculo_onClick += new EventHandler(lblCostoAGrid_Hipervinculo_onClick);
            lblExportardirectoaExcelNormal.Hipervinculo_onClick += new EventHandler(lblExportardirectoaExcelNormal_Hipervinculo_onClick);
        }

        void CostodeVentasAcumulado_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                // The cost analysis checkbox stays visible only when the current company name
                // equals this literal; for any other company it is collapsed.
                if (_principal._datosConexion.NombreEmpresaActual != "EMPRESA MODELO DEMOSTRACION")
                {
                    chkAnalisisCostos.Visibility = Visibility.Collapsed;
                }

                // PaginaBase is null when the page is not hosted in a PaginaBase; toolbar, print
                // button, title and help page are then not set up.
                if (PaginaBase != null)
                {
                    _br = this.PaginaBase.ObtenerBarraBotones();
                    // The host's print button is routed to br_btnImprimir_onClick on this page.
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.Titulo = "Costo de Ventas Acumulado";
                    this.PaginaBase.AyudaPagina = "Ayuda04-15Inventarios-Costo-Ventas-Acumulado.htm";
                }
                // Combos and defaults are filled first, and CargarUltimoTeclado then replaces them
                // with the stored options; the month combo needs its items before
                // CargarUltimoTeclado reads its Text for the title.
                this.CargarDatosIniciales();
                this.CargarUltimoTeclado();
                this.txtNombreReporte.Foco(400);
                this._cargoForma = true;
                // The mask arrives asynchronously; until the callback runs the field keeps its
                // empty value, and that value is what an article LostFocus uses.
                ServiciosArticulo.ObtenerMascaraCapturaClave(
                    delegate(Object send, EventArgs args)
                        {
                            _mascaraCapturaClave = send.ToString();
                        });

                // Unsubscribing together with _cargoForma keeps this setup from running again.
                Loaded -= new RoutedEventHandler(CostodeVentasAcumulado_Loaded);
                // These option handlers are attached only after the initial and stored values have
                // been applied.
                chkAcumuladoMensual.Click += new EventHandler(chkAcumuladoMensual_Click);
                cboMesReporte.ElementoSeleccionado += new EventHandler(cboMesReporte_ElementoSeleccionado);
                chkSinSubTotales.Click += new EventHandler(chkSinSubTotales_Click);
                // The presets control saves and loads the DataContext of LayoutRoot_Fuente as a
                // rptCostodeVentasAcumulado under this screen name.
                ctrlPredefinidoImp.NombrePantalla = "CostoVentaAcumulado";
                ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptCostodeVentasAcumulado);
                // The lines filter text is copied into the DataContext before a preset is saved
                // and copied back after one is loaded, so it travels with the preset.
                ctrlPredefinidoImp.AntesGuardarPredefinido += delegate(object s, EventArgs a)
                {
                    (this.LayoutRoot_Fuente.DataContext as rptCostodeVentasAcumulado).LineasFiltro = this.txtFiltroLineas.Text;
                };
                
                ctrlPredefinidoImp.DespuesCargarPredefinido += delegate(object s, EventArgs a)
                {
                    txtFiltroLineas.Text = (this.LayoutRoot_Fuente.DataContext as rptCostodeVentasAcumulado).LineasFiltro;
                };

                // When the lines box finishes loading, its text is refreshed from the DataContext,
                // so the stored value shows even though the box loads after the DataContext was
                // set.
                txtFiltroLineas.TerminoCargar += delegate(object s, EventArgs a)
                {
                    txtFiltroLineas.Text = (this.LayoutRoot_Fuente.DataContext as rptCostodeVentasAcumulado).LineasFiltro;
                };
            }
        }

        /// <summary>
        /// Este evento exporta directamente a exel las ventas acumuladas 
        /// </summary>
        void lblExportardirectoaExcelNormal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ExportarAExcelDirectoImpresionNormal();
        }

        /// <summary>
        /// Cambia el segundo ordenamiento según la opción del reporte: Sin Subtotales
        /// </summary>
        void chkSinSubTotales_Click(object sender, EventArgs e)
        {
            // Ids match the list in cargarCombos: with no subtotals, the second ordering becomes 2
            // (Ninguno); otherwise it becomes 1 (Cuenta de Inventario).
            if (chkSinSubTotales.IsChecked == true)
                cboOrdenadoDespuesPor1.SelectedId = 2;
            else
                cboOrdenadoDespuesPor1.SelectedId = 1;
        }

        /// <summary>
        /// Ajusta las fechas del reporte al mes seleccionado
        /// </summary>
        void cboMesReporte_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Id 0 means no month is selected; month Ids run 1 to 12 and are used directly as the
            // month number.
            if (cboMesReporte.SelectedId != 0)
            {
                // The year is always the current one; for example, Id 2 gives February 1 to
                // February DiasXMes(year, 2), so 28 or 29 depending on the year.
                cfFechaDesde.Fecha = new DateTime(System.DateTime.Now.Year, cboMesReporte.SelectedId, 1);
                cfFechaHasta.Fecha = new DateTime(System.DateTime.Now.Year, cboMesReporte.SelectedId, Tools.DiasXMes(System.DateTime.Now.Year, cboMesReporte.SelectedId));
            }
            else
            {
                // After the user accepts the alert, focus returns to the month combo.
                CajaAlerta.Mostrar("Debe seleccionar un Mes del reporte", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object f, EventArgs r)
                    {
                        this.cboMesReporte.Foco(100);
                    });
            }
        }

        /// <summary>
        /// Marca o quita la opción del reporte: Acumulado Mensual
        /// </summary>
        void chkAcumuladoMensual_Click(object sender, EventArgs e)
        {
            // When checked, the range becomes the whole current month; for example, in April it
            // runs from April 1 to April DiasXMes(year, 4). The no-subtotals option is cleared and
            // locked.
            if (chkAcumuladoMensual.IsChecked == true)
            {
                cboMesReporte.IsEnabled = true;
                int MesActual = DateTime.Now.Month;
                cfFechaDesde.Fecha = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1);
                cfFechaHasta.Fecha = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, Tools.DiasXMes(System.DateTime.Now.Year, System.DateTime.Now.Month));
                cboMesReporte.SelectedId = MesActual;
                chkSinSubTotales.IsChecked = false;
                chkSinSubTotales.IsEnabled = false;
                txtNombreReporte.Text = "COSTO DE VENTAS ";
            }
            else
            {
                // When unchecked, the date pickers are enabled with today as both ends, the month
                // combo is set to the current month and no-subtotals becomes editable again.
                cboMesReporte.IsEnabled = true;
                txtNombreReporte.Text = "COSTO DE VENTAS ";
                cfFechaDesde.Habilitar=true;
                cfFechaHasta.Habilitar=true;
                cfFechaDesde.Fecha = DateTime.Now;
                cfFechaHasta.Fecha = DateTime.Now;
                int MesActual = DateTime.Now.Month;
                cboMesReporte.SelectedId = MesActual;
                chkSinSubTotales.IsEnabled = true;
            }
        }

        /// <summary>
        /// Asks the server for the cost analysis as of the end date and, once any response arrives,
        /// opens the report viewer.
        /// </summary>
        private void ImprimirAnalisisCostos()
        {
            busy_CostodeVentasAcumulado.IsBusy = true;
            new AjaxRequest
            {
                // The end date is sent twice: as compact yyyyMMdd text and as the current
                // culture's short date. Fecha must hold a value, because .Value throws
                // InvalidOperationException on an empty nullable.
                Uri = "Inventarios/ObtenerAnslisisCostos",
                Params = new Dictionary<string, object>
                {
                    {"fecha", cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") },
                    {"fecha2",  cfFechaHasta.Fecha.Value.ToShortDateString() }
                },
                AjaxResponse = delegate(Object s, UploadStringCompletedEventArgs a) {
                    // The response body is not inspected; the busy indicator is cleared and the
                    // viewer opens whether or not the call failed.
                    busy_CostodeVentasAcumulado.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();

        }

        #region Respuestas de impresion

        /// <summary>
        /// Respuesta de la exportacion a Excel: abre el archivo generado y guarda el ultimo tecleado
        /// </summary>
        private void ExportarExcel_Completado(object s, UploadStringCompletedEventArgs a)
        {
            // Handles the Excel export response: opens the generated file when rows came back,
            // warns otherwise, and always saves the options typed last.
            busy_CostodeVentasAcumulado.IsBusy = false;
            // Success means no transport error and a body that is not, ignoring case, exactly
            // {success:false}.
            if (a.Error == null && a.Result.ToString().ToLower() != "{success:false}")
            {
                // The body is read as a list of articles, but only its count decides whether a
                // file is opened.
                var articulos = (List<ArticuloCostoVentaAcumulado>)JsonManager.ConvertJsonToObject(typeof(List<ArticuloCostoVentaAcumulado>), a.Result);
                if (articulos.Count > 0)
                {
                    // The file name is built from today's date in ddMMyyyy form under
                    // ArchivosExcelCostosdeVentas on the server, and is opened in a named browser
                    // window through window.open.
                    string nombreArchivo = "Costo de Ventas Al " + DateTime.Now.ToString("ddMMyyyy");
                    string rutaArchivo = Tools.ServerUri() + "ArchivosExcelCostosdeVentas/" + nombreArchivo + ".xls";
                    HtmlPage.Window.Eval("window.open(\"" + rutaArchivo + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                }
                else
                {
                    CajaAlerta.Mostrar("No se generó el archivo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
                }
            }
            else
            {
                // A transport error and a {success:false} body both show this same message.
                CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object f, EventArgs r)
                    {
                        busy_CostodeVentasAcumulado.IsBusy = false;
                    });
            }

            // Whatever the outcome, the color combo indices and lines filter are copied into the
            // DataContext object, and the whole object is serialized to the last-typed file.
            var ut = (rptCostodeVentasAcumulado)LayoutRoot_Fuente.DataContext;
            ut.LineasFiltro = txtFiltroLineas.Text;
            ut.ColorPorcentajeCero = cboColorPintarCero.SelectedIndex;
            ut.ColorPorcentajeUno = cboColorPintarUno.SelectedIndex;
            ut.ColorPorcentajeDos = cboColorPintarDos.SelectedIndex;
            ut.ColorPorcentajeTres = cboColorPintarTres.SelectedIndex;
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ut), _nombreArchivoUltimosTecleados);

            // The analysis request runs only after the export and only when the checkbox is
            // checked.
            if (chkAnalisisCostos.IsChecked == true)
            {
                ImprimirAnalisisCostos();
            }
        }

        /// <summary>
        /// Respuesta de la impresion: abre el visor del reporte y guarda el ultimo tecleado
        /// </summary>
        private void ImprimirReporte_Completado(object s, UploadStringCompletedEventArgs a)
        {
            // The viewer opens without checking a.Error; the options are then saved in the same
            // way as after the Excel export.
            busy_CostodeVentasAcumulado.IsBusy = false;
            Tools.AbrirVisualizadorReporte(true);

            var ut = (rptCostodeVentasAcumulado)LayoutRoot_Fuente.DataContext;
            ut.ColorPorcentajeCero = cboColorPintarCero.SelectedIndex;
            ut.ColorPorcentajeUno = cboColorPintarUno.SelectedIndex;
            ut.ColorPorcentajeDos = cboColorPintarDos.SelectedIndex;
            ut.ColorPorcentajeTres = cboColorPintarTres.SelectedIndex;
            ut.LineasFiltro = txtFiltroLineas.Text;
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ut), _nombreArchivoUltimosTecleados);
        }

        /// <summary>
        /// Respuesta de la impresion: abre el visor del reporte, guarda el ultimo tecleado y, si se pidio, imprime el analisis de costos
        /// </summary>
        private void ImprimirReporteConAnalisis_Completado(object s, UploadStringCompletedEventArgs a)
        {
            // Same as ImprimirReporte_Completado, plus the cost analysis request when its checkbox
            // is checked.
            busy_CostodeVentasAcumulado.IsBusy = false;
            Tools.AbrirVisualizadorReporte(true);

            var ut = (rptCostodeVentasAcumulado)LayoutRoot_Fuente.DataContext;
            ut.LineasFiltro = txtFiltroLineas.Text;
            ut.ColorPorcentajeCero = cboColorPintarCero.SelectedIndex;
            ut.ColorPorcentajeUno = cboColorPintarUno.SelectedIndex;
            ut.ColorPorcentajeDos = cboColorPintarDos.SelectedIndex;
            ut.ColorPorcentajeTres = cboColorPintarTres.SelectedIndex;
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ut), _nombreArchivoUltimosTecleados);

            if (chkAnalisisCostos.IsChecked == true)
            {
                ImprimirAnalisisCostos();
            }
        }

        /// <summary>
        /// Respuesta de la impresion del costo a grid: abre el visor del reporte y guarda el ultimo tecleado
        /// </summary>
        private void ImprimirCostoAGrid_Completado(object s, UploadStringCompletedEventArgs a)
        {
            // Same as ImprimirReporte_Completado; the response content is not read.
            busy_CostodeVentasAcumulado.IsBusy = false;
            Tools.AbrirVisualizadorReporte(true);

            var ut = (rptCostodeVentasAcumulado)LayoutRoot_Fuente.DataContext;
            ut.ColorPorcentajeCero = cboColorPintarCero.SelectedIndex;
            ut.ColorPorcentajeUno = cboColorPintarUno.SelectedIndex;
            ut.ColorPorcentajeDos = cboColorPintarDos.SelectedIndex;
            ut.ColorPorcentajeTres = cboColorPintarTres.SelectedIndex;
            ut.LineasFiltro = txtFiltroLineas.Text;
            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ut), _nombreArchivoUltimosTecleados);
        }

        #endregion

        #region Eventos de Costo Unitario Segun:

        /// <summary>
        /// Marca o quita la opción del reporte: Costo Unitario Según Tipo Costeo
        /// </summary>
        void chkSegunTipoCosteo_Click(object sender, EventArgs e)
        {
            // IsChecked is a nullable bool, so negating null leaves the other box null too;
            // otherwise the two boxes always end up opposite.
            chkSegunUltimaCompra.IsChecked = !chkSegunTipoCosteo.IsChecked;
        }

        /// <summary>
        /// Marca o quita la opción del reporte: Costo Unitario Según Última Compra 
        /// </summary>
        void chkSegunUltimaCompra_Click(object sender, EventArgs e)
        {
            chkSegunTipoCosteo.IsChecked = !chkSegunUltimaCompra.IsChecked;
        }

        #endregion

        #region Eventos de Filtro de Color

        /// <summary>
        /// Permite o desabilita el combo de Color según el contenido del porcentaje
        /// </summary>
        void txtFiltroPorcentajeSeñalar_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            // The color combo is enabled only when the percentage box's Valor has at least one
            // character.
            cboColorPintarUno.IsEnabled = (txtFiltroPorcentajeSeñalarUno.Valor.Length < 1) ? false : true;
        }

        /// <summary>
        /// Se incluye evento para que se posicion en el cobo de color a capturar
        /// </summary>
        void txtFiltroPorcentajeSeñalar_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter in the percentage box moves focus to the color combo that belongs to it.
                this.cboColorPintarUno.Focus();
            }
        }

        #endregion

        #region Control de Mascara Articulo
        /// <summary>Evento que ayuda a aplicar la mascara de captura con los datos del articulo</summary>
        private void txtFiltroArticulo_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // The typed article key is rebuilt with the stored capture mask, and the flag then
            // lets Enter or Down in the article box move on to the concept box.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
            _esLostFocus = true;
        }

        #endregion

        #region Checar forma costo
        private void chkFormaNuevaImpresa_Click(object sender, EventArgs e)
        {
            // The grid link is hidden while the new printed form option is checked and shown
            // otherwise.
            this.lblCostoAGrid.Visibility = (chkFormaNuevaImpresa.IsChecked == true) ? Visibility.Collapsed : Visibility.Visible;
        }
        #endregion

        #region CargarYmanejoVariables
        /// <summary>
        /// Cargará los datos inciales. Le da valores por default a cada uno de los controles
        /// </summary>
        private void CargarDatosIniciales()
        {

            // The combos must have items before the SelectedId values below can select anything.
            cargarCombos();

            // The daily mode is the default: the monthly option is cleared, the month combo is
            // disabled and both dates are set to today.
            chkAcumuladoMensual.IsChecked = false;
            this.cboMesReporte.IsEnabled = false;

            cfFechaDesde.Habilitar = true;
            cfFechaHasta.Habilitar = true;
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;

            txtNombreReporte.Text = "COSTO DE VENTAS ACUMULADO ";
            // These Ids refer to the lists built in cargarCombos.
            cboOrdenadoPrimeroPor.SelectedId = 1;//Empresa - Sucursal
            cboOrdenadoDespuesPor1.SelectedId = 1; // Cuenta de Inventario
            cboOrdenadoDespuesPor2.SelectedId = 1;//Línea - SubLínea - Artículo
            // Concept 101 is the default; CargarUltimoTeclado also uses it when a stored
            // TipoComprobante is empty.
            txtFiltroConcepto.Text = "101";
            cboColorSenalarReporte.SeleccionarPrimerItem();
        }

        private void cargarCombos()
        {
            // Each combo gets its own new list instance, so later lists do not change earlier
            // combos.
            ListaConsultaGenerica listaConsulta = new ListaConsultaGenerica();
            listaConsulta = new ListaConsultaGenerica();
            listaConsulta.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            listaConsulta.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = listaConsulta;
            
            listaConsulta = new ListaConsultaGenerica();
            listaConsulta.Add(new ConsultaGenerica { Id = 1, Clave = "Cuenta de Inventario", Nombre = "Cuenta de Inventario", ClaveNombre = "Cuenta de Inventario" });
            listaConsulta.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoDespuesPor1.ItemsSource = listaConsulta;
            
            listaConsulta = new ListaConsultaGenerica();
            listaConsulta.Add(new ConsultaGenerica { Id = 1, Clave = "Línea - SubLínea - Artículo", Nombre = "Línea - SubLínea - Artículo", ClaveNombre = "Línea - SubLínea - Artículo" });
            listaConsulta.Add(new ConsultaGenerica { Id = 2, Clave = "SubLínea - Artículo", Nombre = "SubLínea - Artículo", ClaveNombre = "SubLínea - Artículo" });
            listaConsulta.Add(new ConsultaGenerica { Id = 3, Clave = "Categoría - Linea - SubLinea - Artículo", Nombre = "Categoría - Linea - SubLinea - Artículo", ClaveNombre = "Categoría - Linea - SubLinea - Artículo" });
            listaConsulta.Add(new ConsultaGenerica { Id = 4, Clave = "Categoría - Artículo", Nombre = "Categoría - Artículo", ClaveNombre = "Categoría - Artículo" });
            listaConsulta.Add(new ConsultaGenerica { Id = 5, Clave = "Vendedor - Linea - SubLinea - Artículo", Nombre = "Vendedor - Linea - SubLinea - Artículo", ClaveNombre = "Vendedor - Linea - SubLinea - Artículo" });
            listaConsulta.Add(new ConsultaGenerica { Id = 6, Clave = "Vendedor - Categoria- Artículo", Nombre = "Vendedor - Categoria- Artículo", ClaveNombre = "Vendedor - Categoria- Artículo" });
            listaConsulta.Add(new ConsultaGenerica { Id = 7, Clave = "Serie- Folio - Artículo", Nombre = "Serie- Folio - Artículo", ClaveNombre = "Serie- Folio - Artículo" });
            listaConsulta.Add(new ConsultaGenerica { Id = 8, Clave = "Serie- Folio - (Solo Totales)", Nombre = "Serie- Folio - (Solo Totales)", ClaveNombre = "Serie- Folio - (Solo Totales)" });
            listaConsulta.Add(new ConsultaGenerica { Id = 9, Clave = "Línea Mayor - (Solo Totales)", Nombre = "Línea Mayor - (Solo Totales)", ClaveNombre = "Línea Mayor - (Solo Totales)" });
            cboOrdenadoDespuesPor2.ItemsSource = listaConsulta;
            
            listaConsulta = new ListaConsultaGenerica();
            listaConsulta.Add(new ConsultaGenerica { Id = 1, Clave = "Azul", Nombre = "Azul", ClaveNombre = "Azul" });
            listaConsulta.Add(new ConsultaGenerica { Id = 2, Clave = "Verde", Nombre = "Verde", ClaveNombre = "Verde" });
            listaConsulta.Add(new ConsultaGenerica { Id = 3, Clave = "Rojo", Nombre = "Rojo", ClaveNombre = "Rojo" });
            listaConsulta.Add(new ConsultaGenerica { Id = 4, Clave = "Amarillo", Nombre = "Amarillo", ClaveNombre = "Amarillo" });
            cboColorSenalarReporte.ItemsSource = listaConsulta;
            
            // Month Ids equal month numbers, and cboMesReporte_ElementoSeleccionado depends on
            // that to build dates.
            listaConsulta = new ListaConsultaGenerica();
            listaConsulta.Add(new ConsultaGenerica { Id = 1, Clave = "1", Nombre = "Enero", ClaveNombre = "Enero" });
            listaConsulta.Add(new ConsultaGenerica { Id = 2, Clave = "2", Nombre = "Febrero", ClaveNombre = "Febrero" });
            listaConsulta.Add(new ConsultaGenerica { Id = 3, Clave = "3", Nombre = "Marzo", ClaveNombre = "Marzo" });
            listaConsulta.Add(new ConsultaGenerica { Id = 4, Clave = "4", Nombre = "Abril", ClaveNombre = "Abril" });
            listaConsulta.Add(new ConsultaGenerica { Id = 5, Clave = "5", Nombre = "Mayo", ClaveNombre = "Mayo" });
            listaConsulta.Add(new ConsultaGenerica { Id = 6, Clave = "6", Nombre = "Junio", ClaveNombre = "Junio" });
            listaConsulta.Add(new ConsultaGenerica { Id = 7, Clave = "7", Nombre = "Julio", ClaveNombre = "Julio" });
            listaConsulta.Add(new ConsultaGenerica { Id = 8, Clave = "8", Nombre = "Agosto", ClaveNombre = "Agosto" });
            listaConsulta.Add(new ConsultaGenerica { Id = 9, Clave = "9", Nombre = "Septiembre", ClaveNombre = "Septiembre" });
            listaConsulta.Add(new ConsultaGenerica { Id = 10, Clave = "10", Nombre = "Octubre", ClaveNombre = "Octubre" });
            listaConsulta.Add(new ConsultaGenerica { Id = 11, Clave = "11", Nombre = "Noviembre", ClaveNombre = "Noviembre" });
            listaConsulta.Add(new ConsultaGenerica { Id = 12, Clave = "12", Nombre = "Diciembre", ClaveNombre = "Diciembre" });
            cboMesReporte.ItemsSource = listaConsulta;
        }
        /// <summary>
        /// Se carga el ultimo tecleado.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            #region Teclado
            // An empty string from the read is treated as nothing stored, and the defaults in the
            // else branch apply.
            var jo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var ut = new rptCostodeVentasAcumulado();
            if (jo != "") 
            {
                // Reads the file again instead of reusing jo and deserializes it into the report
                // options object.
                ut = (rptCostodeVentasAcumulado)JsonManager.ConvertJsonToObject( typeof(rptCostodeVentasAcumulado), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                // Options stored without these values are filled in: concept 101, the last
                // purchase cost basis when neither basis is set, and ten empty line filters when
                // LineasFiltro is null.
                if (string.IsNullOrEmpty(ut.TipoComprobante)) {
                    ut.TipoComprobante = "101";
                    txtFiltroConcepto.Text = "101";
                }
                if (!ut.SegunUltimaCompra && !ut.SegunTipoCosteo) {
                    ut.SegunUltimaCompra = true;
                }
                if (ut.LineasFiltro == null)
                {
                    ut.LineasFiltro = new List<string> { "", "", "", "", "", "", "", "", "", "" };
                }
            }
            else
            {
                // With nothing stored, the defaults are the whole current month, ordering Ids 1, 1
                // and 1, no subtotals, the last purchase cost basis, percentages 1, 4 and 8, and
                // ten empty line filters.
                ut.FechaInicio =new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1);
                ut.FechaFin = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, Tools.DiasXMes(System.DateTime.Now.Year, System.DateTime.Now.Month));
                ut.Contenido = 1;
                ut.OrdenadoPor1 = 1;//Empresa - Sucursal
                ut.OrdenadoPor2 = 1;//Cuenta de Inventario
                ut.Orden = 1;//Ordenado por Línea - SubLínea - Artículo
                ut.NombreReporte = "COSTO DE VENTAS ACUMULADO ";
                ut.SaltoEmpresa = false;
                ut.SaltoSucursal = false;
                ut.SinSubtotales = true;
                ut.AcumuladoMensual = false;
                ut.SegunTipoCosteo = false;
                ut.SegunUltimaCompra = true;
                ut.Porcentaje1 = 1;
                ut.Porcentaje2 = 4;
                ut.Porcentaje3 = 8;
                ut.LineasFiltro = new List<string> { "", "", "", "", "", "", "", "", "", "" };
                // CargarDatosIniciales runs a second time here, resetting the controls before the
                // new object becomes the DataContext.
                CargarDatosIniciales();
            }

            // From here the controls read from and write to this object, which the response
            // handlers later serialize.
            LayoutRoot_Fuente.DataContext = ut;
            // In monthly mode the date pickers are locked, and the title takes the selected month
            // name in upper case, for example COSTO DE VENTAS ACUMULADO MENSUAL DE MARZO when the
            // combo shows Marzo.
            if (ut.AcumuladoMensual)
            {
                cboMesReporte.IsEnabled = true;
                cfFechaDesde.Habilitar = false;
                cfFechaHasta.Habilitar = false;
                chkSinSubTotales.IsChecked = false;
                chkSinSubTotales.IsEnabled = false;
                txtNombreReporte.Text = "COSTO DE VENTAS ACUMULADO MENSUAL DE "
                        + cboMesReporte.Text.ToUpper();
            }
            else
            {
                // In daily mode the month combo is locked, the dates stay editable and
                // no-subtotals can be changed.
                chkAcumuladoMensual.IsChecked = false;
                cboMesReporte.IsEnabled = false;
                cfFechaDesde.Habilitar = true;
                cfFechaHasta.Habilitar = true;
                chkSinSubTotales.IsEnabled = true;
                txtNombreReporte.Text = "COSTO DE VENTAS ACUMULADO DIARIO ";
            }

            // Colors and percentage ranges are applied last, after the DataContext, so the values
            // set there are the ones that show.
            PintarPredefinidos(jo, ut);
            #endregion Teclado
        }

        /// <summary>
        /// Sets the four color combos and the percentage range boxes, either to fixed defaults or
        /// to the stored indices.
        /// </summary>
        private void PintarPredefinidos(String jo, rptCostodeVentasAcumulado ut)
        {
            // With nothing stored, all four colors and ranges take fixed defaults, including the
            // text Negativo for range zero and concept 101.
            if (string.IsNullOrEmpty(jo))
            {
                cboColorPintarCero.SelectedIndex = 2;
                cboColorPintarUno.SelectedIndex = 1;
                cboColorPintarDos.SelectedIndex = 8;
                cboColorPintarTres.SelectedIndex = 4;
                txtFiltroPorcentajeSeñalarCero.Text = "Negativo";
                txtFiltroPorcentajeSeñalarUno.Text = "0-8";
                txtFiltroPorcentajeSeñalarDos.Text = "9-30";
                txtFiltroPorcentajeSeñalarTres.Text = "31-999";
                txtFiltroConcepto.Text = "101";
            }
            else
            {
                // Stored options whose three ranges are all empty get the same defaults, except
                // that range zero text is left as it is.
                if (String.IsNullOrEmpty(ut.PorcentajeSenalarUno)
                    && String.IsNullOrEmpty(ut.PorcentajeSenalarDos)
                    && String.IsNullOrEmpty(ut.PorcentajeSenalarTres))
                {
                    cboColorPintarCero.SelectedIndex = 2;
                    cboColorPintarUno.SelectedIndex = 1;
                    cboColorPintarDos.SelectedIndex = 8;
                    cboColorPintarTres.SelectedIndex = 4;
                    txtFiltroPorcentajeSeñalarUno.Text = "0-8";
                    txtFiltroPorcentajeSeñalarDos.Text = "9-30";
                    txtFiltroPorcentajeSeñalarTres.Text = "31-999";
                    txtFiltroConcepto.Text = "101";
                }
                else
                {
                    // Otherwise only the stored color indices are restored; the range texts come
                    // from the DataContext.
                    cboColorPintarCero.SelectedIndex = ut.ColorPorcentajeCero;
                    cboColorPintarUno.SelectedIndex = ut.ColorPorcentajeUno;
                    cboColorPintarDos.SelectedIndex = ut.ColorPorcentajeDos;
                    cboColorPintarTres.SelectedIndex = ut.ColorPorcentajeTres;
                }
            }
        }
        #endregion

        /// <summary>
        /// The host page is looked up again on every access by searching for the nearest PaginaBase
        /// from this control; the result is null when there is none.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
    }
}
