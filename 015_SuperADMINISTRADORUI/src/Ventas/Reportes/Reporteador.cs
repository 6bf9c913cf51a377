/*
 * Builds a page for running sales reports. The user picks a report definition in cboReportes, and
 * the page fetches it from the server. It then draws a form with a name, an optional date range,
 * three option combos and one text box per filter. On print it posts the captured parameters and
 * opens the report viewer. The hyperlink on the same combo opens a grid catalog for editing report
 * definitions, and hyperlink cells in that grid open child catalogs for each definition's content,
 * ordering and filter rows. ReporteActual and _listaFiltros are the state that drawing and
 * printing share, and the last parameters printed for each report are stored locally by report
 * name and reloaded after the form is drawn.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Servicios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.Reportes
{
    public partial class Reporteador : PaginaBase
    {
        /// <summary>
        /// Prefix of the local storage file that keeps the last printed parameters.
        /// CargarUltimosTecleados and MetodoImprimir append "_", the report name and ".txt", so a
        /// report named Mensual uses ventas_rptReporteVentaUI_Mensual.txt.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "ventas_rptReporteVentaUI";
        /// <summary>
        /// Set once Reporteador_Loaded has wired the page handlers, so a later Loaded event does
        /// not attach them a second time.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Text boxes of the filters of the report now drawn, in FiltrosDetalle order. LimpiarArea
        /// replaces the list and DibujarReporte fills it. MetodoImprimir reads it both to build the
        /// SQL filter and to join the typed values.
        /// </summary>
        private IList<object> _listaFiltros;
        /// <summary>
        /// Print formats fetched by ObtenerFormatosdeImpresion. It stays null until that response
        /// arrives. Each time a row edit starts, the catalog's Reporte column combo takes it as its
        /// item list.
        /// </summary>
        private ListaConsultaGenerica _formatos;

        public Reporteador()
        {
            InitializeComponent();
            _imprimiendo = false;           
            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sqlFiltro = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();

            // Wiring that needs PaginaBase waits for Loaded, because that parent is found by
            // walking up from this control.
            this.Loaded += new RoutedEventHandler(Reporteador_Loaded);

            // The hyperlink on the report combo opens a catalog for adding, changing and deleting
            // ReporteVenta definitions. Every click builds a new catalog and a new column list.
            cboReportes.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                ListaColumnaGrid _columnasReportes = new ListaColumnaGrid();

                ListaColumnaGrid _columnasDetalles = new ListaColumnaGrid();
                // Column order matters here. The hyperlink handler below switches on positions 4
                // to 7, and the edit handlers address the Reporte combo as column 2.
                _columnasDetalles.Add(new ColumnaGrid() { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato=enumTipoDato.Entero, PropiedadMapeo = "Clave" });
                _columnasDetalles.Add(new ColumnaGrid() { Encabezado = "Nombre", PropiedadMapeo = "Nombre", Longitud = 100, TipoDato = enumTipoDato.Texto, TipoEditor = enumTipoEditor.TextBox, Width = 135, Render = "Nombre" });
                // This column has no PropiedadMapeo. InicioEdicion and FinEdicionRenglon copy the
                // Reporte value by hand between the row and this combo.
                _columnasDetalles.Add(new ColumnaGrid() { Encabezado = "Reporte", TipoEditor = enumTipoEditor.ComboText, AutoCargarCombo = false, Width = 135, Render = "Reporte" });
                _columnasDetalles.Add(new ColumnaGrid() { Encabezado = "Fechas", TipoEditor = enumTipoEditor.Check, Width = 55, PropiedadMapeo = "TieneRangoFechas", Render = "TieneRangoFechasRender", Alineacion = System.Windows.TextAlignment.Center });
                _columnasDetalles.Add(new ColumnaGrid() { Encabezado = "Contenido", TipoEditor = enumTipoEditor.Hipervinculo, TipoColumna = enumTipoColumna.Hipervinculo, Width = 60, Render = "ContenidoDetalleRender", Alineacion = System.Windows.TextAlignment.Center });
                _columnasDetalles.Add(new ColumnaGrid() { Encabezado = "Ordenado", TipoEditor = enumTipoEditor.Hipervinculo, TipoColumna = enumTipoColumna.Hipervinculo, Width = 60, Render = "OrdenadoPrimeroDetalleRender", Alineacion = System.Windows.TextAlignment.Center });
                _columnasDetalles.Add(new ColumnaGrid() { Encabezado = "DespuesPor", TipoEditor = enumTipoEditor.Hipervinculo, TipoColumna = enumTipoColumna.Hipervinculo, Width = 75, Render = "DespuesPorDetalleRender", Alineacion = System.Windows.TextAlignment.Center });
                _columnasDetalles.Add(new ColumnaGrid() { Encabezado = "Filtros", TipoEditor = enumTipoEditor.Hipervinculo, TipoColumna = enumTipoColumna.Hipervinculo, Width = 60, Render = "FiltrosDetalleRender", Alineacion = System.Windows.TextAlignment.Center });
                _columnasReportes = _columnasDetalles;

                ctrlCatalogoGenerico _cat = new ctrlCatalogoGenerico(cboReportes);
                _cat.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) };
                _cat.Titulo = "Ventas - Reporteador (Altas, Bajas, Cambios, Consulta y/o Impresión)";
                _cat.CampoOrdenar = "Clave";

                _cat.Width = 735;
                _cat.EtiquetaClave = "Reporte";
                _cat.EtiquetaTotales = "Reportes";
                _cat.TituloReporte = "Reportes";
                _cat.Filtro = "";

                // The grid binds ReporteVenta rows and loads them as a ListaReporteVenta, which
                // the hyperlink handler casts back from ObtenerListaDatos.
                _cat.TipoEntidad = typeof(ReporteVenta);
                _cat.TipoEntidadLista = typeof(ListaReporteVenta);
                _cat.Columnas = _columnasReportes;

                // Each captured row is saved as soon as it is entered.
                _cat.GuardarAlCapturarRenglon = true;
                // The sender is an object array: element 0 is the 1-based row id, and element 1
                // says which hyperlink was clicked.
                _cat.GridCaptura.HipervinculoCeldaClic += new EventHandler(
                    delegate(object ss, EventArgs aa)
                    {
                        int _idGenerico = (int)(((object[])ss)[0]);
                        int _idTipoHipervinculo = (int)(((object[])ss)[1]);
                        ReporteVenta _reporte;

                        ListaReporteVenta _lista = (ListaReporteVenta)(_cat.GridCaptura.ObtenerListaDatos());
                        // Row ids start at 1, so id 3 reads _lista[2]. The row is then selected,
                        // so the grid and the child catalog refer to the same report.
                        _reporte = _lista[_idGenerico - 1];
                        _cat.GridCaptura.SeleccionarRenglon(_idGenerico, false, false, false, false, true, false);
                        // The case values match the positions of the hyperlink columns declared
                        // above: 4 is Contenido, 5 Ordenado, 6 DespuesPor and 7 Filtros. Any other
                        // value opens nothing. Each case opens a child catalog limited to this
                        // report's detail rows.
                        switch (_idTipoHipervinculo)
                        {
                            case 4:
                                //Contenido Detalle
                                ctrlCatalogoGenerico _catContenidoDetalle = new ctrlCatalogoGenerico(null);
                                _catContenidoDetalle.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) };
                                _catContenidoDetalle.Titulo = "Ventas - Reporteador - Contenido Detalle (Altas, Bajas, Cambios, Consulta y/o Impresión)";
                                _catContenidoDetalle.CampoOrdenar = "Clave";

                                _catContenidoDetalle.Width = 574;
                                _catContenidoDetalle.EtiquetaClave = "Contenido Detalle";
                                _catContenidoDetalle.EtiquetaTotales = "Contenidos Detalle";
                                _catContenidoDetalle.TituloReporte = "Contenidos Detalle";
                                // Filtro limits the child catalog to detail rows whose parent is
                                // this report; for example, id 12 gives ReporteVenta.Id=12.
                                _catContenidoDetalle.Filtro = "ReporteVenta.Id=" + _reporte.Id;

                                _catContenidoDetalle.TipoEntidad = typeof(ContenidoDetalleVenta);
                                _catContenidoDetalle.TipoEntidadLista = typeof(ListaContenidoDetalleVenta);
                                _catContenidoDetalle.Columnas = ObtenerColumnasClaveNombreCatGen();

                                _catContenidoDetalle.GuardarAlCapturarRenglon = true;
                                // When the child catalog's exit button is used, the parent catalog
                                // reloads its rows, so its grid is read again after the detail
                                // edit.
                                _catContenidoDetalle.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                                {
                                    _cat.CargasEntidades(null);
                                };
                                _catContenidoDetalle.Show();
                                break;
                            case 5:
                                //OrdenadoPrimeroDetalle
                                ctrlCatalogoGenerico _catOrdenadoPrimeroDetalle = new ctrlCatalogoGenerico(null);
                                _catOrdenadoPrimeroDetalle.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) };
                                _catOrdenadoPrimeroDetalle.Titulo = "Ventas - Reporteador - Ordenado Por (Altas, Bajas, Cambios, Consulta y/o Impresión)";
                                _catOrdenadoPrimeroDetalle.CampoOrdenar = "Clave";

                                _catOrdenadoPrimeroDetalle.Width = 574;
                                _catOrdenadoPrimeroDetalle.EtiquetaClave = "Ordenado Por";
                                _catOrdenadoPrimeroDetalle.EtiquetaTotales = "Ordenados Por";
                                _catOrdenadoPrimeroDetalle.TituloReporte = "Ordenados Por";
                                // Uses the same parent filter as the content catalog. Only the
                                // entity types and labels differ between cases 4 to 7.
                                _catOrdenadoPrimeroDetalle.Filtro = "ReporteVenta.Id=" + _reporte.Id;

                                _catOrdenadoPrimeroDetalle.TipoEntidad = typeof(OrdenadoPrimeroDetalleVenta);
                                _catOrdenadoPrimeroDetalle.TipoEntidadLista = typeof(ListaOrdenadoPrimeroDetalleVenta);
                                _catOrdenadoPrimeroDetalle.Columnas = ObtenerColumnasClaveNombreCatGen();
                                
                                _catOrdenadoPrimeroDetalle.GuardarAlCapturarRenglon = true;
                                _catOrdenadoPrimeroDetalle.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                                {
                                    _cat.CargasEntidades(null);
                                };
                                _catOrdenadoPrimeroDetalle.Show();
                                break;
                            case 6:
                                //DespuesPorDetalle
                                ctrlCatalogoGenerico _catDespuesPorDetalle = new ctrlCatalogoGenerico(null);
                                _catDespuesPorDetalle.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) };
                                _catDespuesPorDetalle.Titulo = "Ventas - Reporteador - Despues Por (Altas, Bajas, Cambios, Consulta y/o Impresión)";
                                _catDespuesPorDetalle.CampoOrdenar = "Clave";

                                _catDespuesPorDetalle.Width = 574;
                                _catDespuesPorDetalle.EtiquetaClave = "Despues Por";
                                _catDespuesPorDetalle.EtiquetaTotales = "Despues Por";
                                _catDespuesPorDetalle.TituloReporte = "Despues Por";
                                _catDespuesPorDetalle.Filtro = "ReporteVenta.Id=" + _reporte.Id;

                                _catDespuesPorDetalle.TipoEntidad = typeof(DespuesPorDetalleVenta);
                                _catDespuesPorDetalle.TipoEntidadLista = typeof(ListaDespuesPorDetalleVenta);
                                _catDespuesPorDetalle.Columnas = ObtenerColumnasClaveNombreCatGen();

                                _catDespuesPorDetalle.GuardarAlCapturarRenglon = true;
                                _catDespuesPorDetalle.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                                {
                                    _cat.CargasEntidades(null);
                                };
                                _catDespuesPorDetalle.Show();
                                break;
                            case 7:
                                //FiltrosDetalle
                                ctrlCatalogoGenerico _catFiltrosDetalle = new ctrlCatalogoGenerico(null);
                                _catFiltrosDetalle.Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) };
                                _catFiltrosDetalle.Titulo = "Ventas - Reporteador - Filtros (Altas, Bajas, Cambios, Consulta y/o Impresión)";
                                _catFiltrosDetalle.CampoOrdenar = "Clave";

                                _catFiltrosDetalle.Width = 574;
                                _catFiltrosDetalle.EtiquetaClave = "Filtro";
                                _catFiltrosDetalle.EtiquetaTotales = "Filtros";
                                _catFiltrosDetalle.TituloReporte = "Filtros";
                                _catFiltrosDetalle.Filtro = "ReporteVenta.Id=" + _reporte.Id;

                                _catFiltrosDetalle.TipoEntidad = typeof(FiltrosDetalleVenta);
                                _catFiltrosDetalle.TipoEntidadLista = typeof(ListaFiltrosDetalleVenta);
                                _catFiltrosDetalle.Columnas = ObtenerColumnasClaveNombreCatGen();

                                _catFiltrosDetalle.GuardarAlCapturarRenglon = true;
                                _catFiltrosDetalle.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                                {
                                    _cat.CargasEntidades(null);
                                };
                                _catFiltrosDetalle.Show();
                                break;
                        }
                    });
                // Runs at the start of each row edit. It points the Reporte column editor at the
                // fetched print formats, displays their Nombre, and prefills it with the row's
                // current Reporte when there is one.
                _cat.GridCaptura.InicioEdicion += new EventHandler(
                    delegate(object ss, EventArgs aa)
                    {
                        int _reporteCol = 2;

                        ((ComboText)(_cat.GridCaptura.ObtenerControlColumna(_reporteCol))).CampoMostrarPropiedad = "Nombre";
                        ((ComboText)(_cat.GridCaptura.ObtenerControlColumna(_reporteCol))).CampoMostrarLista = "Nombre";
                        ((ComboText)(_cat.GridCaptura.ObtenerControlColumna(_reporteCol))).WidthLista = 350;

                        ((ComboText)(_cat.GridCaptura.ObtenerControlColumna(_reporteCol))).ItemsSource = _formatos;
                        // An empty Reporte leaves the combo text as it is.
                        if (!String.IsNullOrEmpty(((ReporteVenta)_cat.GridCaptura.ItemSeleccionado).Reporte))
                            ((ComboText)(_cat.GridCaptura.ObtenerControlColumna(_reporteCol))).Text = ((ReporteVenta)_cat.GridCaptura.ItemSeleccionado).Reporte;
                    });

                // At the end of a row edit, the combo text is written back into the row's Reporte,
                // because the column has no mapping of its own. MetodoImprimir later appends .rpx
                // to this value to name the print layout.
                _cat.GridCaptura.FinEdicionRenglon += new EventHandler(
                    delegate(object ss, EventArgs aa)
                    {
                        ((ReporteVenta)_cat.GridCaptura.ItemSeleccionado).Reporte = ((ComboText)(_cat.GridCaptura.ObtenerControlColumna(2))).Text;
                    });

                _cat.Show();
            };

            // A selected report with a positive id is fetched and drawn. An id of 0 or less clears
            // the area instead.
            cboReportes.ElementoSeleccionado += new EventHandler(
                delegate(object s, EventArgs a)
                {
                    if (cboReportes.SelectedId > 0)
                        ObtenerReporteVenta(cboReportes.SelectedId);
                    else
                        LimpiarArea();
                });
            // Starts with an empty definition, so LimpiarArea and printing have an object to read
            // before any report is chosen.
            ReporteActual = new ReporteVenta();
            _listaFiltros = new List<object>();
            // Opens the print-format catalog, a different Reporteador class from Catalagos. When
            // that window closes, the format list is fetched again so the Reporte combo sees the
            // changes.
            LabelEditarFormato.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                    SuperADMINISTRADOR.UI.Catalagos.Reporteador ctrlTabuladorJson = new SuperADMINISTRADOR.UI.Catalagos.Reporteador(6);
                    ctrlTabuladorJson.CerroVentana += new EventHandler(
                    delegate(object ss, EventArgs aa)
                    {
                        ObtenerFormatosdeImpresion();
                    });
                    ctrlTabuladorJson.Show();
            };
        }

        /// <summary>
        /// Runs on each Loaded event but wires things only the first time. Each time the request
        /// manager reports the form complete, it focuses the report selector and loads the print
        /// formats. It also reduces the button bar to the print button.
        /// </summary>
        void Reporteador_Loaded(object sender, RoutedEventArgs e)
        {
           if (!_loaded)
           {
                #region "RequestManager"
                if (this.PaginaBase != null)
                {
                    PaginaBase.RequestManager.FormComplete += new EventHandler(
                        delegate(object s, EventArgs a)
                        {
                            cboReportes.Foco(100);
                            ObtenerFormatosdeImpresion();
                        });
                }
                #endregion
               #region "BarraBotones"
                if (PaginaBase != null)
                {
                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.ImprimirDocumento);
                    // Both the bar's print button and the page's print event call MetodoImprimir.
                    // Its _imprimiendo flag stops a second call from sending while one is pending.
                    this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(
                        delegate(object s, EventArgs a)
                        {
                            MetodoImprimir();
                        });
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(
                        delegate(object s, EventArgs a)
                        {
                            MetodoImprimir();
                        });
                    if (PaginaBase != null)
                        PaginaBase.AyudaPagina = "Ayuda10-13Utilerias-Reporteador.htm";
                }
                #endregion
                _loaded = true;
           }
        }
        /// <summary>
        /// Resolved on each access by searching the visual parents for a PaginaBase.
        /// Reporteador_Loaded checks it for null before using it.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }

        /// <summary>
        /// Asks the server for the print formats and replaces _formatos when the answer comes back.
        /// Until then a catalog edit gets the previous list, or null on the first load.
        /// </summary>
        private void ObtenerFormatosdeImpresion()
        {
            AjaxRequest _request = new AjaxRequest();
            _request.Uri = "Ventas/ObtenerFormatoImpresionVenta";
            _request.AjaxResponse += new UploadStringCompletedEventHandler(
                delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _formatos = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                });
            _request.Request();
        }        
        public ReporteVenta ReporteActual { get; set; }       
        #region "Metodos"
        /// <summary>
        /// Binds the form to default parameters: today as both dates and option 1 in each combo. If
        /// an earlier print saved parameters under this report name, it binds those instead.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string rptReporteVentaUIUltimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados+ "_" + ReporteActual.Nombre+ ".txt");
            // The defaults of 1 match the first id that the Orden and DespuesPor combos receive
            // from their running counter.
            rptReporteVentaUI rptReporteVentaUI = new rptReporteVentaUI() { NombreReporte = ReporteActual.Nombre, FechaInicio = DateTime.Now, FechaFin = DateTime.Now, Contenido=1, Orden=1, DespuesPor=1 };
            LayoutRoot_Fuente.DataContext = rptReporteVentaUI;

            // A file that is empty or only whitespace keeps the defaults, and so does JSON that
            // converts to null.
            if (rptReporteVentaUIUltimosTecleados.Trim() != "")
            {
                rptReporteVentaUI = (rptReporteVentaUI)JsonManager.ConvertJsonToObject(typeof(rptReporteVentaUI), rptReporteVentaUIUltimosTecleados);
                if (rptReporteVentaUI != null)
                    LayoutRoot_Fuente.DataContext = rptReporteVentaUI;
            }
        }
        /// <summary>
        /// Fetches one report definition by id. Only on a successful response does it store the
        /// definition as ReporteActual and redraw the form.
        /// </summary>
        private void ObtenerReporteVenta(int idReporteVenta)
        {
            busy_reporte_utileria.IsBusy = true;

            AjaxRequest _request = new AjaxRequest();
            _request.Uri = "Ventas/ObtenerReporteVenta";
            _request.Params = new Dictionary<string, object>() { { "idReporteVenta", idReporteVenta } };
            _request.AjaxResponseError += new EventHandler(
                delegate(object s, EventArgs a)
                {
                    _imprimiendo = false;
                });
            _request.AjaxResponse += new UploadStringCompletedEventHandler(
                delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_reporte_utileria.IsBusy = false;

                    if (a.Error == null)
                    {
                        ReporteActual = (ReporteVenta)JsonManager.ConvertJsonToObject(typeof(ReporteVenta), a.Result);
                        DibujarReporte();
                    }
                });
            _request.Request();

        }
        /// <summary>
        /// Rebuilds the parameter form for ReporteActual. It clears the panels, then adds the name
        /// box, the date range when TieneRangoFechas is set, three option combos and one text box
        /// per filter. It sizes the grid rows and fieldsets from the heights it added, wires
        /// navigation, and finally restores the last typed values.
        /// </summary>
        private void DibujarReporte()
        {
            #region "Bases"
            // Layout constants: every label is 200 wide and every line is 18 high with a top
            // margin of 2, so each added line adds 20 to its panel. Tab order starts at 2 and
            // rises by one per control.
            double ancho_Etiqueta = 200;
            double alto_Linea = 18;
            double alto_Margen = 2;
            int tabIndex = 2;
            double rowOpcionesReporte_Alto = 18;
            // Options start at 18 and filters at 0, the same bases that LimpiarArea uses.
            double rowFiltrosReporte_Alto = 0;
            #endregion

            // Clears both panels and _listaFiltros first, so no controls or filters from the
            // previous report are kept.
            LimpiarArea();

            CajaTexto txtNombreReporte = new CajaTexto() { HorizontalAlignment = System.Windows.HorizontalAlignment.Left, Name = "txtNombreReporte", VerticalAlignment = System.Windows.VerticalAlignment.Top, Width = 655 };
            txtNombreReporte.Etiqueta = "Nombre del Reporte";
            txtNombreReporte.WidthEtiqueta = ancho_Etiqueta;
            txtNombreReporte.Text = ReporteActual.Nombre;
            txtNombreReporte.TabIndex = tabIndex;
            txtNombreReporte.TextoAyuda = "Título del reporte (100 caracteres). Ejemplo: Reporte Generico.";
            // Names the property of the rptReporteVentaUI DataContext that this box maps to;
            // CargarUltimosTecleados sets that DataContext and MetodoImprimir sends it.
            txtNombreReporte.PropiedadMapeo = "NombreReporte";
            txtNombreReporte.TextoObligatorio = "Debe Capturar un Nombre del Reporte";
            txtNombreReporte.EsObligatorio = true;
            txtNombreReporte.Margin = new Thickness(0, alto_Margen, 0, 0);
            txtNombreReporte.Height = alto_Linea;
            spOpcionesReporte.Children.Add(txtNombreReporte);

            //Temporizador para llenar el txtNombreReporte
            Tools.TimerUnaSolaVez(50, new EventHandler(
                delegate(object s, EventArgs a)
                {
                    txtNombreReporte.Text = ReporteActual.Nombre;
                }));

            // After the name line the options height is 18 + 20 = 38.
            rowOpcionesReporte_Alto += alto_Linea + alto_Margen;
            tabIndex++;
            

            // Only reports with TieneRangoFechas get the two date controls. MetodoImprimir adds
            // RangoFechas under the same condition.
            if (ReporteActual.TieneRangoFechas)
            {
                #region "Rango Fechas"
                //Agregar Rango de Fechas -----------------------------------------------------------
                StackPanel spFechas = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal, Margin = new Thickness(0, alto_Margen, 0, 0) };
                ctrlFecha txtFechaInicio = new ctrlFecha() { Height = 15, HorizontalAlignment = System.Windows.HorizontalAlignment.Left, VerticalAlignment = System.Windows.VerticalAlignment.Top, Name = "txtFechaInicio", Width = 297 };
                txtFechaInicio.Etiqueta = "Fecha";

                txtFechaInicio.WidthEtiqueta = ancho_Etiqueta;
                txtFechaInicio.TabIndex = tabIndex;
                txtFechaInicio.TextoAyuda = "Fecha Inicial.";
                txtFechaInicio.PropiedadMapeo = "FechaInicio";
                txtFechaInicio.TextoObligatorio = "Debe Capturar una Fecha Inicio";
                txtFechaInicio.EsObligatorio = true;
                txtFechaInicio.Fecha = DateTime.Now;
                spFechas.Children.Add(txtFechaInicio);
                tabIndex++;

                ctrlFecha txtFechaFin = new ctrlFecha() { Height = 15, HorizontalAlignment = System.Windows.HorizontalAlignment.Left, VerticalAlignment = System.Windows.VerticalAlignment.Top, Name = "txtFechaFin", Width = 116 };
                txtFechaFin.Etiqueta = "al";
                txtFechaFin.Separador = "";
                // The "al" label is 15 wide and sits next to the 200-wide label of the start date.
                txtFechaFin.WidthEtiqueta = Convert.ToDouble("15");
                txtFechaFin.TabIndex = tabIndex;
                txtFechaFin.TextoAyuda = "Fecha Fin.";
                txtFechaFin.PropiedadMapeo = "FechaFin";
                txtFechaFin.TextoObligatorio = "Debe Capturar una Fecha Fin";
                txtFechaFin.EsObligatorio = true;
                txtFechaFin.Fecha = System.DateTime.Now;
                spFechas.Children.Add(txtFechaFin);
                tabIndex++;

                // Picking either date runs ValidaFechas, which moves the end date up to the start
                // when the start is later.
                txtFechaInicio.FechaSeleccionada += new EventHandler(
                    delegate(object s, EventArgs a)
                    {
                        ValidaFechas(txtFechaInicio, txtFechaFin);
                    });
                txtFechaFin.FechaSeleccionada += new EventHandler(
                    delegate(object s, EventArgs a)
                    {
                        ValidaFechas(txtFechaInicio, txtFechaFin);
                    });

                Tools.TimerUnaSolaVez(50, new EventHandler(
                    delegate(object s, EventArgs a)
                    {
                        txtFechaInicio.Fecha = System.DateTime.Now;
                        txtFechaFin.Fecha = System.DateTime.Now;
                    }));
                spOpcionesReporte.Children.Add(spFechas);
                // The date row adds 15 + 2 = 17, so the height reaches 38 + 17 = 55 when dates are
                // shown.
                rowOpcionesReporte_Alto += (Convert.ToDouble("15") + alto_Margen);
                //Fin Rango de Fechas ---------------------------------------------------------------
                #endregion
            }

            #region "Opciones de Reportes"
            //Contenido
            ComboText cboContenido = new ComboText() { Name = "cboContenido", AutoCargar = false, EsObligatorio = true, Etiqueta = "Contenido", Height = alto_Linea, HorizontalAlignment = System.Windows.HorizontalAlignment.Left, VerticalAlignment = System.Windows.VerticalAlignment.Top, PropiedadMapeo = "Contenido", TabIndex = tabIndex, Text = "", TextoAyuda = "Indicar el Contenido del Reporte", Width = 355, WidthEtiqueta = ancho_Etiqueta, WidthEtiquetaDerecha = 0, WidthLista = 350, TextoObligatorio = "Debe Capturar un Contenido", Margin = new Thickness(0, alto_Margen, 0, 0) };
            // The Contenido combo uses each detail's Clave as the item id, while the other two
            // combos number their items 1, 2, 3 in list order. After filling, the first item is
            // selected.
            Tools.TimerUnaSolaVez(100, new EventHandler(
                        delegate(object s, EventArgs a)
                        {
                            int i = 1;
                            foreach (ContenidoDetalleVenta _item in ReporteActual.ContenidoDetalle)
                            {
                                AgregarItemCombo(cboContenido, _item.Clave, _item.Nombre);
                                i++;
                            }
                            cboContenido.SeleccionarPrimerItem();
                        }));
            spOpcionesReporte.Children.Add(cboContenido);
            rowOpcionesReporte_Alto += alto_Linea + alto_Margen;
            tabIndex++;

            //Ordenado Primero por
            ComboText cboOrdenadoPrimeroPor = new ComboText() { Name = "cboOrdenadoPrimeroPor", AutoCargar = false, EsObligatorio = true, Etiqueta = "Ordenado primero por", Height = alto_Linea, HorizontalAlignment = System.Windows.HorizontalAlignment.Left, VerticalAlignment = System.Windows.VerticalAlignment.Top, PropiedadMapeo = "Orden", TabIndex = tabIndex, Text = "", TextoAyuda = "Indicar el Orden del Reporte", Width = 355, WidthEtiqueta = ancho_Etiqueta, WidthEtiquetaDerecha = 0, WidthLista = 350, TextoObligatorio = "Debe Capturar un Ordenado", Margin = new Thickness(0, alto_Margen, 0, 0) };
            // Items get ids 1 to n in OrdenadoPrimeroDetalle order, whatever their stored Clave;
            // for example, two entries get ids 1 and 2.
            Tools.TimerUnaSolaVez(100, new EventHandler(
                        delegate(object s, EventArgs a)
                        {
                            int i = 1;
                            foreach (OrdenadoPrimeroDetalleVenta _item in ReporteActual.OrdenadoPrimeroDetalle)
                            {
                                AgregarItemCombo(cboOrdenadoPrimeroPor, i, _item.Nombre);
                                i++;
                            }
                            cboOrdenadoPrimeroPor.SeleccionarPrimerItem();
                        }));
            spOpcionesReporte.Children.Add(cboOrdenadoPrimeroPor);
            rowOpcionesReporte_Alto += alto_Linea + alto_Margen;
            tabIndex++;
            
            //Despues por
            ComboText cboDespuesPor = new ComboText() { Name = "cboDespuesPor", AutoCargar = false, EsObligatorio = true, Etiqueta = "Después por", Height = alto_Linea,  HorizontalAlignment = System.Windows.HorizontalAlignment.Left, VerticalAlignment = System.Windows.VerticalAlignment.Top, PropiedadMapeo = "DespuesPor", TabIndex = tabIndex, Text = "", TextoAyuda = "Ordenado después por.", Width = 355, WidthEtiqueta = ancho_Etiqueta, WidthEtiquetaDerecha = 0, WidthLista = 350, TextoObligatorio = "Debe Capturar un Ordenado Despues", Margin = new Thickness(0, alto_Margen, 0, 0) };
            // Uses the same numbering as the first ordering combo, taken from DespuesPorDetalle.
            Tools.TimerUnaSolaVez(100, new EventHandler(
                        delegate(object s, EventArgs a)
                        {
                            int i = 1;
                            foreach (DespuesPorDetalleVenta _item in ReporteActual.DespuesPorDetalle)
                            {
                                AgregarItemCombo(cboDespuesPor, i, _item.Nombre);
                                i++;
                            }
                            cboDespuesPor.SeleccionarPrimerItem();
                        }));
            spOpcionesReporte.Children.Add(cboDespuesPor);
            // After the three combos the options height is 38 + 60 = 98 without dates, or 55 + 60
            // = 115 with them.
            rowOpcionesReporte_Alto += alto_Linea + alto_Margen;
            tabIndex++;
            #endregion

            // _contador counts filters from 1, so the box where it equals FiltrosDetalle.Count is
            // remembered as the last one.
            int _contador = 1;
            CajaTexto _ultimoCajaTexto = null;

            foreach (FiltrosDetalleVenta _item in ReporteActual.FiltrosDetalle)
            {
                #region "Filtros"
                // One free-text box per filter. A filter named Zona becomes txt_Zona, maps to
                // property Zona, and filters on entidad.Zona.Clave when MetodoImprimir builds the
                // SQL.
                CajaTexto _cajaTexto = new CajaTexto() { Name = "txt_"+_item.Nombre, HorizontalAlignment = System.Windows.HorizontalAlignment.Left, VerticalAlignment = System.Windows.VerticalAlignment.Top, Width = 655};
                _cajaTexto.Etiqueta = _item.Nombre;
                _cajaTexto.WidthEtiqueta = ancho_Etiqueta;
                _cajaTexto.TabIndex = tabIndex;
                _cajaTexto.TipoDato = enumTipoDato.Texto;
                _cajaTexto.TextoAyuda = "";
                _cajaTexto.PropiedadFiltroReporte = "entidad." + _item.Nombre + ".Clave";
                _cajaTexto.PropiedadMapeo = _item.Nombre;
                _cajaTexto.Height = alto_Linea;
                _cajaTexto.Margin = new Thickness(0, alto_Margen, 0, 0);
                
                if (_contador == ReporteActual.FiltrosDetalle.Count)
                    _ultimoCajaTexto = _cajaTexto;

                spFiltroDatos.Children.Add(_cajaTexto);
                // Boxes are kept in _listaFiltros in the order shown, which is also the order of
                // the "|"-joined values in Filtros.
                _listaFiltros.Add(_cajaTexto);
                rowFiltrosReporte_Alto += alto_Linea + alto_Margen;
                tabIndex++;
                _contador++;
                #endregion
            }
            // Applies the summed heights, with each fieldset adding 28 to its row. For example,
            // options of 115 give a 143 fieldset, and three filters (60) give 88. With no filters,
            // that fieldset is collapsed.
            rowOpcionesReporte.Height = new System.Windows.GridLength(rowOpcionesReporte_Alto);
            rowFiltrosReporte.Height = new System.Windows.GridLength(rowFiltrosReporte_Alto);
            fsOpcionesReporte.Height = 28+rowOpcionesReporte_Alto;
            fsFiltroDatos.Height = ReporteActual.FiltrosDetalle.Count > 0 ? (28 + rowFiltrosReporte_Alto) : 28;
            fsFiltroDatos.Visibility = ReporteActual.FiltrosDetalle.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            // Assigns navigation over the controls now in LayoutRoot_Fuente, so it must come after
            // every control above has been added.
            Navegacion.AsignarNavegacion(this.LayoutRoot_Fuente);
            // When the report has filters, moving forward from the last box wraps to the name box
            // and also starts printing. Without filters there is no such shortcut.
            if (_ultimoCajaTexto != null)
            {
                _ultimoCajaTexto.EsUltimoControl = true;
                _ultimoCajaTexto.ControlSiguiente = txtNombreReporte;
                _ultimoCajaTexto.OnControlAdelante += new EventHandler(
                    delegate(object s, EventArgs a)
                    {
                        MetodoImprimir();
                    });
            }
            //Foco
            txtNombreReporte.Foco();

            // Restores the last parameters after 100 ms, the same delay as the combo fills. It
            // replaces the DataContext, so the bound controls read the saved dates and option ids.
            Tools.TimerUnaSolaVez(100, new EventHandler(
                        delegate(object s, EventArgs a)
                        {
                            CargarUltimosTecleados();
                        }));
        }
        /// <summary>
        /// Empties both panels and _listaFiltros and resets rows and fieldsets to their base sizes,
        /// so the options fieldset is 28 + 18 = 46. The filters fieldset shows or collapses by
        /// ReporteActual's filter count; when DibujarReporte calls this, that is already the new
        /// report.
        /// </summary>
        private void LimpiarArea()
        {
            double rowOpcionesReporte_Alto = 18;
            double rowFiltrosReporte_Alto = 0;
            _listaFiltros = new List<object>();
            spOpcionesReporte.Children.Clear();
            spFiltroDatos.Children.Clear();
            
            rowOpcionesReporte.Height = new System.Windows.GridLength(rowOpcionesReporte_Alto);
            rowFiltrosReporte.Height = new System.Windows.GridLength(rowFiltrosReporte_Alto);
            fsOpcionesReporte.Height = 28 + rowOpcionesReporte_Alto;
            fsFiltroDatos.Height = ReporteActual.FiltrosDetalle.Count > 0 ? (28 + rowFiltrosReporte_Alto) : 28;
            fsFiltroDatos.Visibility = ReporteActual.FiltrosDetalle.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }
        /// <summary>
        /// Creates the combo's ListaConsultaGenerica on first use, then appends to it. The name
        /// fills both Clave and ClaveNombre, and id is the item's value.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre });
        }
        /// <summary>
        /// Acts only when both dates are set. A start later than the end moves the end up to the
        /// start; for example, start day 10 and end day 5 gives end day 10. An earlier start is
        /// left alone.
        /// </summary>
        private void ValidaFechas(ctrlFecha _fechaInicio, ctrlFecha _fechaFin)
        {
            if (_fechaInicio.Fecha != null && _fechaFin.Fecha != null)
            {
                if (_fechaInicio.Fecha > _fechaFin.Fecha)
                    _fechaFin.Fecha = _fechaInicio.Fecha;
            }
        }
        #region "Columnas"
        /// <summary>
        /// Returns two columns, shared by the four child catalogs: a unique required integer Clave
        /// of length 2 and a required Nombre of up to 100 characters. Each call builds a new list,
        /// so no two catalogs share column objects.
        /// </summary>
        private ListaColumnaGrid ObtenerColumnasClaveNombreCatGen()
        {
            ListaColumnaGrid _columns = new ListaColumnaGrid();
            ListaColumnaGrid _columnasPoliza = new ListaColumnaGrid();
            _columnasPoliza.Add(new ColumnaGrid() { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.Entero, PropiedadMapeo = "Clave" });
            _columnasPoliza.Add(new ColumnaGrid() { Encabezado = "Nombre", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = true, Longitud = 100, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.Texto, Width = 350, PropiedadMapeo = "Nombre" });
            _columns = _columnasPoliza;
            return _columns;
        }
        #endregion
        
        #endregion
        /// <summary>
        /// A print handler with the same effect as the bar buttons; it goes through
        /// MetodoImprimir's guard.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }
        /// <summary>
        /// True from the moment MetodoImprimir starts a request until its response or error
        /// arrives. While it is true, further print calls do nothing.
        /// </summary>
        private bool _imprimiendo;
        private void MetodoImprimir()
        {
            // Nothing is sent while a print is pending, or while any control inside the busy
            // indicator fails validation.
            if (_imprimiendo == false && Tools.ValidarControles(busy_reporte_utileria))
            {
                _imprimiendo = true;

                String _sqlFiltros = String.Empty;
                String _sqlBaseParaCatalogos = String.Empty;

                // The filter builder below writes the SQL WHERE text for the boxes in
                // _listaFiltros into _sqlFiltros.
                SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica _sqlFiltro = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                //Generacion de Filtros
                _sqlFiltro.ObtenerFiltros(out _sqlFiltros, out _sqlBaseParaCatalogos, "rptReporteVenta", "", "", _listaFiltros, true, "RV", "", false, 0, "", false, false, false);

                // The typed filter values are joined with "|" in box order, empty ones included;
                // boxes A, empty and C give A||C.
                List<String> lstFiltros = new List<String>();
                foreach (CajaTexto _fl in _listaFiltros)
                {
                    lstFiltros.Add(_fl.Text);
                }
                
                // The parameters come from the form's DataContext, which CargarUltimosTecleados
                // set and the bound controls edit.
                rptReporteVentaUI _rpt = (rptReporteVentaUI)LayoutRoot_Fuente.DataContext;

                _rpt.StrWhere = _sqlFiltros;
                // The layout file is the report's Reporte value plus .rpx; for example, Ventas
                // gives Ventas.rpx.
                _rpt.NombreRPX = ReporteActual.Reporte + ".rpx";
                _rpt.Filtros = String.Join("|", lstFiltros.ToArray());


                if(ReporteActual.TieneRangoFechas)
                    _rpt.RangoFechas = _sqlFiltro.ObtenerRangoFechas(_rpt.FechaInicio, _rpt.FechaFin, 0, false);
                
                busy_reporte_utileria.IsBusy = true;
                AjaxRequest _request = new AjaxRequest();
                _request.Uri = "Ventas/GuardarParametroReporteVenta";
                // The parameters travel as JSON encoded in Base64, under objParametros.
                _request.Params = new Dictionary<string, object>() { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) } };
                _request.AjaxResponseError += new EventHandler(
                delegate(object s, EventArgs a)
                {
                    _imprimiendo = false;
                });
                // On response, the flag and the busy indicator are cleared and the viewer opens.
                // The sent parameters are then saved under this report's name for
                // CargarUltimosTecleados to restore.
                _request.AjaxResponse += new UploadStringCompletedEventHandler(
                delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _imprimiendo = false;
                    busy_reporte_utileria.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados + "_" + ReporteActual.Nombre + ".txt");
                });
                _request.Request();
            }
        }
    }
}
