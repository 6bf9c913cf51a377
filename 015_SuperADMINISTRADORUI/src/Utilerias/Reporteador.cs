/*
 * Lets the user pick a stored utility report definition, builds its parameter form at run time and
 * sends the chosen parameters to the server for printing. The hyperlink on cboReportes opens a
 * grid catalog for maintaining report definitions, and its hyperlink cells open sub-catalogs for
 * each report's content, sort and filter details. Choosing a report fetches its definition into
 * ReporteActual. DibujarReporte then rebuilds the option and filter panels, and
 * CargarUltimosTecleados restores the values last sent for that report from isolated storage.
 * MetodoImprimir reads the bound rptReporteUtileriasUI and the filter boxes in _listaFiltros,
 * posts them, and on success opens the report viewer and saves those values back.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Media.Imaging;


namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class Reporteador : PaginaBase
    {
        /// <summary>
        /// Prefix of the isolated-storage file that holds the last parameters sent for each report.
        /// The report name and ".txt" are appended, so a report named Ventas uses
        /// utilerias_rptReporteUtileriaUI_Ventas.txt. CargarUltimosTecleados reads this file and
        /// MetodoImprimir writes it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "utilerias_rptReporteUtileriaUI";
        /// <summary>
        /// True while a print request is in flight. MetodoImprimir ignores further calls until the
        /// response or error handler clears it, so the toolbar button, the page-level print event
        /// and the last filter box cannot start a second request meanwhile.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Set at the end of the first Reporteador_Loaded so that the handlers attached there are
        /// added only once.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Filter text boxes created by DibujarReporte for the current report. LimpiarArea replaces
        /// it with a new empty list, and MetodoImprimir passes it to ObtenerFiltros and reads each
        /// box's Text.
        /// </summary>
        private IList<object> _listaFiltros;
        /// <summary>
        /// Print formats loaded by ObtenerFormatosdeImpresion and used as the items of the Reporte
        /// column combo in the catalog grid. It is null until the first response arrives, and an
        /// empty list when the server message is empty.
        /// </summary>
        private ListaConsultaGenerica _formatos;
        /// <summary>
        /// Backing field for ReporteActual, the definition last fetched from the server; drawing,
        /// clearing and printing all read it.
        /// </summary>
        private ReporteUtileria _reporteActual;
        /// <summary>
        /// Only attaches handlers here. Nothing is fetched or drawn until the user acts or the
        /// Loaded event runs.
        /// </summary>
        public Reporteador()
        {
            InitializeComponent();
            _imprimiendo = false;
            ServiciosBusquedaGenerica helpers = new ServiciosBusquedaGenerica();
            // Toolbar and parent-page wiring waits for Reporteador_Loaded, because it needs the
            // enclosing PaginaBase.
            Loaded += Reporteador_Loaded;
            #region cboReportes
            //Se asigna el onClick del control para lanzar el metodo
            //que se encarga de lanzar la ventana del catalogo
            cboReportes.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                // instanciar la lista para poder agregar los click de columna
                ListaColumnaGrid _lstColGridReporteador = new ListaColumnaGrid
                {
                    new ColumnaGrid() { Unico = true, Encabezado = "Clave", 
                                        TipoEditor = enumTipoEditor.TextBox, 
                                        EsObligatorio = true, 
                                        TextoObligatorio = "Debe de indicar la Clave.", 
                                        Longitud = 2, 
                                        TipoDato = enumTipoDato.Text_Corto,
                                        PropiedadMapeo = "Clave" },

                new ColumnaGrid() { Encabezado = "Reporte", TipoEditor = enumTipoEditor.ComboBox, AutoCargarCombo = false, Width = 135, Render = "Nombre" },
                new ColumnaGrid() { Encabezado = "Fechas", TipoEditor = enumTipoEditor.ComboSINO, Width = 55, PropiedadMapeo = "TieneRangoFechas", Render = "TieneRangoFechasRender", Alineacion=System.Windows.TextAlignment.Center },
                new ColumnaGrid() { Encabezado = "Horizontal", TipoEditor = enumTipoEditor.ComboSINO, Width = 65, PropiedadMapeo = "Horizontal", Render = "HorizontalRender", Alineacion = TextAlignment.Center },
                new ColumnaGrid() { Encabezado = "Contenido", TipoEditor = enumTipoEditor.BotonConsulta, TipoColumna= enumTipoColumna.Hipervinculo, Width = 60, Render = "ContenidoDetalleRender", Alineacion=System.Windows.TextAlignment.Center },
                new ColumnaGrid() { Encabezado = "Ordenado", TipoEditor = enumTipoEditor.BotonConsulta, TipoColumna= enumTipoColumna.Hipervinculo, Width = 60, Render = "OrdenadoPrimeroDetalleRender", Alineacion=System.Windows.TextAlignment.Center },
                new ColumnaGrid() { Encabezado = "DespuesPor", TipoEditor = enumTipoEditor.BotonConsulta, TipoColumna= enumTipoColumna.Hipervinculo, Width = 75, Render = "DespuesPorDetalleRender", Alineacion=System.Windows.TextAlignment.Center },
                new ColumnaGrid() { Encabezado = "Filtros", TipoEditor = enumTipoEditor.BotonConsulta, TipoColumna= enumTipoColumna.Hipervinculo, Width = 60, Render = "FiltrosDetalleRender", Alineacion=System.Windows.TextAlignment.Center },
            };     
                // The catalog window is bound to cboReportes, sorted by Clave, and uses the column
                // list above. A new window is built on every hyperlink click, so the grid handlers
                // attached below belong to that one window only.
                ctrlCatalogoGenerico _cat = new ctrlCatalogoGenerico(cboReportes)
                {
                    Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                    Titulo = "Utilerias - Reporteador (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                    CampoOrdenar = "Clave",
                    Width = 600,
                    EtiquetaClave = "Reporte",
                    EtiquetaTotales = "Reportes",
                    TituloReporte = "Reportes",
                    Filtro = "",
                    TipoEntidad = typeof(ReporteUtileria),
                    TipoEntidadLista = typeof(ListaReporteUtileria),
                    Columnas = _lstColGridReporteador,
                    GuardarAlCapturarRenglon = true
                };

                // The grid reports a hyperlink cell click by passing an object array as the
                // sender, holding the row number and then the column index.
                _cat.GridCaptura.HipervinculoCeldaClic += delegate(object ss, EventArgs aa)
                {
                    // descomponer los objetos regresados
                    int fila = (int)(((object[])ss)[0]);
                    // The row number is 1-based, hence fila - 1 below. Column indexes follow the
                    // column list from 0, which makes 4 to 7 the Contenido, Ordenado, DespuesPor
                    // and Filtros hyperlink columns.
                    int col = (int)(((object[])ss)[1]);

                    ListaReporteUtileria _listaReporteDetalle = _cat.GridCaptura.ObtenerListaDatos();
                    // Example: a click on the second row gives fila 2 and reads item 1 of the
                    // grid's list. That item's Id limits the detail catalog opened below to this
                    // report.
                    ReporteUtileria _cdDelRow = _listaReporteDetalle[fila - 1];
                    
                    // mandar seleccionar el renglon del click
                    _cat.GridCaptura.SeleccionarRenglon(fila, false, false, false, false, true, false);

                    // Each hyperlink column opens a catalog of one detail type. All of them use
                    // the Clave/Nombre layout from ObtenerColumnasClaveNombreCatGen and the filter
                    // ReporteUtileria.Id equal to the clicked report. Clicks on any other column
                    // match no case and do nothing.
                    switch (col)
                    {
                        case 4:
                            {
                                // Catalog of content choices for the clicked report.
                                // DibujarReporte later lists these choices in cboContenido.
                                ctrlCatalogoGenerico _catReporteDetalleD = new ctrlCatalogoGenerico()
                                {
                                    Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                                    Titulo = "Utilerias - Reporteador - Contenido Detalle (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                    CampoOrdenar = "Clave",
                                    Width = 574,
                                    EtiquetaClave = "Contenido Detalle",
                                    EtiquetaTotales = "Contenidos Detalle",
                                    TituloReporte = "Contenidos Detalle",
                                    Filtro = "ReporteUtileria.Id=" + _cdDelRow.Id.ToString(),
                                    TipoEntidad = typeof(ContenidoDetalle),
                                    TipoEntidadLista = typeof(ListaContenidoDetalle),
                                    Columnas = ObtenerColumnasClaveNombreCatGen(),
                                    GuardarAlCapturarRenglon = true
                                };
                                // When this window is closed with its exit button, the main
                                // catalog reloads its entities with a null argument, refreshing
                                // the report rows after the detail edit.
                                _catReporteDetalleD.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                                {
                                    _cat.CargasEntidades(null);
                                };
                                _catReporteDetalleD.Show();
                            }
                            break;
                        case 5:
                            {
                                // Catalog of the first sort choices for the clicked report, which
                                // DibujarReporte lists in cboOrdenadoPrimeroPor.
                                ctrlCatalogoGenerico _catReporteDetalleO = new ctrlCatalogoGenerico()
                                {
                                    Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                                    Titulo = "Utilerias - Reporteador - Ordenado Por (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                    CampoOrdenar = "Clave",
                                    Width = 574,
                                    EtiquetaClave = "Ordenado Por",
                                    EtiquetaTotales = "Ordenados Por",
                                    TituloReporte = "Ordenados Por",
                                    Filtro = "ReporteUtileria.Id=" + _cdDelRow.Id.ToString(),
                                    TipoEntidad = typeof(OrdenadoPrimeroDetalle),
                                    TipoEntidadLista = typeof(ListaOrdenadoPrimeroDetalle),
                                    Columnas = ObtenerColumnasClaveNombreCatGen(),
                                    GuardarAlCapturarRenglon = true
                                };
                                // Same reload of the main catalog as for the content details.
                                _catReporteDetalleO.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                                {
                                    _cat.CargasEntidades(null);
                                };
                                _catReporteDetalleO.Show();
                            }
                            break;
                        case 6:
                            {
                                // Catalog of the secondary sort choices, which DibujarReporte
                                // lists in cboDespuesPor.
                                ctrlCatalogoGenerico _catReporteDetalleDP = new ctrlCatalogoGenerico()
                                {
                                    Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                                    Titulo = "Utilerias - Reporteador - Despues Por (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                    CampoOrdenar = "Clave",
                                    Width = 574,
                                    EtiquetaClave = "Despues Por",
                                    EtiquetaTotales = "Despues Por",
                                    TituloReporte = "Despues Por",
                                    Filtro = "ReporteUtileria.Id=" + _cdDelRow.Id.ToString(),
                                    TipoEntidad = typeof(DespuesPorDetalle),
                                    TipoEntidadLista = typeof(ListaDespuesPorDetalle),
                                    Columnas = ObtenerColumnasClaveNombreCatGen(),
                                    GuardarAlCapturarRenglon = true
                                };
                                // Same reload of the main catalog on exit.
                                _catReporteDetalleDP.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                                {
                                    _cat.CargasEntidades(null);
                                };
                                _catReporteDetalleDP.Show();
                            }
                            break;
                        case 7:
                            {
                                // Catalog of filter fields. Each entry becomes one filter text box
                                // in DibujarReporte, and its Nombre builds both the box name and
                                // its filter property.
                                ctrlCatalogoGenerico _catReporteDetalleF = new ctrlCatalogoGenerico()
                                {
                                    Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                                    Titulo = "Utilerias - Reporteador - Filtros (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                    CampoOrdenar = "Clave",
                                    Width = 574,
                                    EtiquetaClave = "Filtro",
                                    EtiquetaTotales = "Filtros",
                                    TituloReporte = "Filtros",
                                    Filtro = "ReporteUtileria.Id=" + _cdDelRow.Id.ToString(),
                                    TipoEntidad = typeof(FiltrosDetalle),
                                    TipoEntidadLista = typeof(ListaFiltrosDetalle),
                                    Columnas = ObtenerColumnasClaveNombreCatGen(),
                                    GuardarAlCapturarRenglon = true
                                };
                                // Same reload of the main catalog on exit.
                                _catReporteDetalleF.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                                {
                                    _cat.CargasEntidades(null);
                                };
                                _catReporteDetalleF.Show();
                            }
                            break;
                    }
                };
                
                //Verificar el combo en el que se va a mostrar la descripción (Nombre), las demas propiedades (ID, Clave, ClaveNombre)
                _cat.GridCaptura.InicioEdicion += delegate(object ss, EventArgs aa)
                {
                     ((ComboText)_cat.GridCaptura.ObtenerControlColumna(1)).CampoMostrarPropiedad = "Nombre";
                     ((ComboText)_cat.GridCaptura.ObtenerControlColumna(1)).CampoMostrarLista = "Nombre";
                     ((ComboText)_cat.GridCaptura.ObtenerControlColumna(1)).WidthLista = 350;
                     ((ComboText)_cat.GridCaptura.ObtenerControlColumna(1)).ItemsSource = _formatos;

                     // Each time a row starts editing, column 1's combo is pointed at _formatos
                     // and shows Nombre. The row's current Nombre is copied into it only when one
                     // exists, so a new row starts with empty combo text.
                     if (!string.IsNullOrEmpty(((ReporteUtileria)_cat.GridCaptura.ItemSeleccionado).Nombre))
                         ((ComboText)_cat.GridCaptura.ObtenerControlColumna(1)).Text = ((ReporteUtileria)_cat.GridCaptura.ItemSeleccionado).Nombre;
                };
                
                //Remplaza el valor Nombre (ClaveNombre) por el valor seleccionado en el combo
                _cat.GridCaptura.FinEdicionRenglon += delegate(object ss, EventArgs aa)
                {
                    ((ReporteUtileria)_cat.GridCaptura.ItemSeleccionado).Nombre = ((ComboText)_cat.GridCaptura.ObtenerControlColumna(1)).Text;
                };

                //Muestra la ventana del caatalogo
                _cat.Show();
            };

            //Evento que muestra los datos cuando cambia el combo
            cboReportes.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                // A SelectedId above 0 means a real report was chosen. Zero or less, as with a
                // cleared combo, empties the parameter panels instead of fetching.
                if (cboReportes.SelectedId > 0)
                    ObtenerReporteUtileria(cboReportes.SelectedId);
                else
                    LimpiarArea();
            };
            #endregion

            // Starts with an empty definition so ReporteActual is not null before the first fetch
            // completes. LimpiarArea and DibujarReporte both read it.
            ReporteActual = new ReporteUtileria();
            // Stays empty until DibujarReporte adds the current report's filter boxes.
            _listaFiltros = new List<object>();

            //Evento que busca los formatos de impresión guardados
            LabelEditarFormato.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                // Opens the separate Catalagos.Reporteador window with argument 4. When it closes,
                // the print formats are fetched again so the catalog combo gets any formats
                // changed there.
                Catalagos.Reporteador _catalogoReporteApi = new Catalagos.Reporteador(4);
                _catalogoReporteApi.CerroVentana += delegate(object ss, EventArgs aa)
                {
                    ObtenerFormatosdeImpresion();
                };
                _catalogoReporteApi.Show();
            };
        }

        //Propiedad que obtiene la clase base
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }

        /// <summary>
        /// Replaced wholesale by each successful ObtenerReporteUtileria response. No change
        /// notification is raised.
        /// </summary>
        public ReporteUtileria ReporteActual { get { return _reporteActual; } set { _reporteActual = value; } }

        //Evento que se dispara cuando el control ya esta listo
        void Reporteador_Loaded(object sender, RoutedEventArgs e)
        {
            // Without this check, a repeated Loaded event would attach the FormComplete and print
            // handlers again, and one click would call MetodoImprimir more than once.
            if (!_loaded)
            {
                // PaginaBase is looked up through AdministradorPersistencia.ObtenerPadre on every
                // access. When no parent page is found nothing is wired, but _loaded is still set,
                // so the lookup is not retried.
                if (PaginaBase != null)
                {
                    //Se asigna el evento que se ejecuta cuando termina la carga de datos
                    PaginaBase.RequestManager.FormComplete += delegate(object s, EventArgs a)
                    {
                        // Once the page's data load completes, the report combo takes focus and
                        // the print formats are requested for the catalog grid.
                        cboReportes.Foco(100);
                        ObtenerFormatosdeImpresion();
                    };

                    // The page is marked as not being a catalog.
                    PaginaBase.EsCatalogo = false;

                    // The toolbar is reduced to the single print button.
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                    // The toolbar's print button and the page-level print event both call
                    // MetodoImprimir. The _imprimiendo flag keeps their requests from overlapping.
                    PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += delegate(object s, EventArgs a) 
                    { 
                        MetodoImprimir(); 
                    };


                    PaginaBase.btnImprimir_onClick += delegate(object s, EventArgs a) { MetodoImprimir(); };
                    if (PaginaBase != null)
                    {
                        // Help page shown for this screen.
                        PaginaBase.AyudaPagina = "Ayuda10-13Utilerias-Reporteador.htm";
                    }
                }
                _loaded = true;
            }

        }

        
        /// <summary>
        /// metodo que obtiene los formatos de impresion de la aplicacion (html, pdf, rpx, etc)
        /// </summary>
        void ObtenerFormatosdeImpresion()
        {
            // preparar la peticion de los formatos de impresion
            AjaxRequest _peticion = new AjaxRequest();
            // The response wraps the format list as Base64-encoded JSON inside
            // ServerResult.message.
            _peticion.Uri = "Utilerias/ObtenerFormatoImpresion";
            _peticion.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult respuesta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                _formatos = new ListaConsultaGenerica();
                // An empty message leaves _formatos as an empty list rather than null, so the
                // combo gets no items. Otherwise the message is decoded and deserialized.
                if (!String.IsNullOrEmpty(respuesta.message))
                    _formatos = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), Security.Base64Decode(respuesta.message));
            };
            _peticion.Request();
        }

        /// <summary>
        /// Binds the parameter panel to a rptReporteUtileriasUI for the current report. Defaults
        /// come first, then the values last saved by MetodoImprimir, if any.
        /// </summary>
        void CargarUltimosTecleados()
        {
            // The file name is built the same way as in MetodoImprimir, so each report name keeps
            // its own saved parameters.
            string utimosTecleados = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados + "_" + ReporteActual.Nombre + ".txt");
            //Seleccionar datos sin usar intermediarios
            rptReporteUtileriasUI _rptConfiguracion = new rptReporteUtileriasUI
            {
                NombreReporte = ReporteActual.Nombre,
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 1,
                Orden = 1,
                DespuesPor = 1
            };

            // Defaults are bound first, so the panel has a DataContext even when nothing was saved
            // or the saved text fails to deserialize. Contenido, Orden and DespuesPor of 1 match
            // the first item of each combo, whose ids start at 1.
            LayoutRoot_Fuente.DataContext = _rptConfiguracion;
            if (utimosTecleados.Trim() != "")
            {
                // A saved object replaces the defaults completely, including its dates, so the
                // previous date range and combo positions come back.
                _rptConfiguracion = (rptReporteUtileriasUI)JsonManager.ConvertJsonToObject(typeof(rptReporteUtileriasUI), utimosTecleados);
                if (_rptConfiguracion != null)
                {
                    LayoutRoot_Fuente.DataContext = _rptConfiguracion;
                }
            }
        }

        /// <summary>
        /// Metodo que consulta los datos de la BD a traves del servicio
        /// </summary>
        /// <param name="idReporteUtileria">Identificador que se pasa mediante url</param>
        void ObtenerReporteUtileria(int idReporteUtileria)
        {
            // The busy indicator stays on until the response handler runs.
            busy_reporte_utileria.IsBusy = true;
            // preparar la peticion de consulta
            AjaxRequest _peticion = new AjaxRequest();
            // pasar los parametros a la peticion
            _peticion.Uri = "Utilerias/ObtenerReporteUtileria";
            // The report id is sent as the idReporteUtileria parameter.
            _peticion.Params = new Dictionary<string, object> { { "idReporteUtileria", idReporteUtileria } };
            _peticion.AjaxResponseError += delegate(object s, EventArgs a)
            {
                _imprimiendo = false;
            };
            // mandar llamar el evento de respuesta
            _peticion.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy_reporte_utileria.IsBusy = false;
                // si no hay error en la respuesta del servidor
                if (a.Error == null)
                { 
                    // Only an error-free response replaces ReporteActual and redraws; on error the
                    // previous panels remain as they were.
                    ReporteActual = (ReporteUtileria)JsonManager.ConvertJsonToObject(typeof(ReporteUtileria), a.Result);
                    DibujarReporte();
                }
            };
            // realizar la peticion
            _peticion.Request();
        }

        /// <summary>
        /// Método que dibuja el reporte acorde a las columnas y filtros seleccionados
        /// </summary>
        void DibujarReporte()
        {
            // Layout constants: labels are 200 wide, and each control row is 18 high with a top
            // margin of 2, so every standard row adds 20 to the running height.
            double widthEtiqueta = 200;
            double alturaControles = 18;
            double margenVertical = 2;
            // Tab order starts at 2 and goes up by one for each control added, filter boxes
            // included.
            int tabIndex = 2;
            double altura = alturaControles;            //No importando el reporte todas deben de contener el control Nombre de Reporte y Horizontal
            // altura_filtros sums only the filter rows and stays 0 when the report has no filters.
            double altura_filtros = 00;
            #region Limpiar Area de Reporte
            // Clears the previous controls and _listaFiltros first, so a redraw does not stack two
            // reports' controls.
            LimpiarArea();
            #endregion
            //Control de Nombre del Reporte
            CajaTexto txtNombreReporte = new CajaTexto
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                Name = "txtNombreReporte",
                VerticalAlignment = VerticalAlignment.Top,
                Width = 655,
                Etiqueta = "Nombre del Reporte",
                WidthEtiqueta = widthEtiqueta,
                Text = ReporteActual.Nombre,                                        //Se pone el nombre del reporte
                TabIndex = tabIndex,
                TextoAyuda = "Título del reporte (100 caracteres). Ejemplo: Reporte Generico.", //Indicar el texto de ayuda
                PropiedadMapeo = "NombreReporte",                                   //Indicar la Propiedad de mapeo
                TextoObligatorio = "Debe Capturar un Nombre del Reporte",           //Indicar el texto de Obligatorio
                EsObligatorio = true,
                Margin = new Thickness(0, margenVertical, 0, 0),
                Height = alturaControles
            };

            this.spOpcionesReporte.Children.Add(txtNombreReporte);

            // timer que no dejar escribir el nombre
            Tools.TimerUnaSolaVez(50, delegate(object s, EventArgs a)
            {
                // Re-applies the report name once, 50 ms after the box is created and added.
                txtNombreReporte.Text = ReporteActual.Nombre;
            });

            // Trace: altura starts at 18 and becomes 38 after the name row.
            altura += alturaControles + margenVertical;
            tabIndex++;

            //Si el reporte cuenta con filtro de FECHAS..., se ponen los dos controles en la parte izquierda
            if (ReporteActual.TieneRangoFechas)
            {
                //Linea A las FECHAS
                StackPanel lineaFechas = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, margenVertical, 0, 0) };

                #region FECHAS
                //Creando control de inicio de fechas
                ctrlFecha txtFechaInicio = new ctrlFecha
                {
                    Height = 15,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Name = "txtFechaInicio",
                    Width = 297,
                    Etiqueta = "Fecha",
                    WidthEtiqueta = widthEtiqueta,
                    TabIndex = tabIndex,
                    TextoAyuda = "Fecha Inicial.",//Indicar el texto de ayuda
                    PropiedadMapeo = "FechaInicio",//Indicar la Propiedad de mapeo
                    TextoObligatorio = "Debe Capturar una Fecha Inicio",//Indicar el texto de Obligatorio
                    EsObligatorio = true,
                    Fecha = DateTime.Now
                };

                lineaFechas.Children.Add(txtFechaInicio);
                tabIndex++;

                //Creando control de fin de fechas
                ctrlFecha txtFechaFin = new ctrlFecha
                {
                    Height = 15,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Name = "txtFechaFin",
                    Width = 116,
                    Etiqueta = "al",
                    Separador = "",
                    WidthEtiqueta = Convert.ToDouble("15"),
                    TabIndex = tabIndex,
                    TextoAyuda = "Fecha Fin.",//Indicar el texto de ayuda
                    PropiedadMapeo = "FechaFin",//Indicar la Propiedad de mapeo
                    TextoObligatorio = "Debe Capturar una Fecha Fin",//Indicar el texto de Obligatorio
                    EsObligatorio = true,
                    Fecha = DateTime.Now
                };

                lineaFechas.Children.Add(txtFechaFin);
                tabIndex++;

                //Se asigna el evento para cuando seleccione una fecha
                txtFechaInicio.FechaSeleccionada += delegate(object s, EventArgs a)
                {
                    // Changing either date re-runs ValidaFechas, which moves the end date forward
                    // when it falls before the start.
                    ValidaFechas(txtFechaInicio, txtFechaFin);
                };

                //Se asigna el evento para cuando seleccione una fecha
                txtFechaFin.FechaSeleccionada += delegate(object s, EventArgs a)
                {
                    ValidaFechas(txtFechaInicio, txtFechaFin);
                };

                //Como el control de ctrlFecha al ponerle la fecha a null te da la fecha del dia se tiene que quitar asi
                Tools.TimerUnaSolaVez(50, delegate(object s, EventArgs a)
                {
                    // Both dates are set to today once, 50 ms after the controls are built.
                    txtFechaInicio.Fecha = DateTime.Now;
                    txtFechaFin.Fecha = DateTime.Now;
                });

                this.spOpcionesReporte.Children.Add(lineaFechas);

                // The date row is 15 high plus the margin, so with dates altura goes from 38 to
                // 55.
                altura += Convert.ToDouble("15") + margenVertical;
                #endregion
            }

            //Control de Contenido - Para mostrar los registros - Codigo
            ComboText cboContenido = new ComboText
            {
                Name = "cboContenido",
                AutoCargar = false,
                EsObligatorio = true,
                Etiqueta = "Contenido",         //indicar la etiqueta del combo
                Height = alturaControles,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                PropiedadMapeo = "Contenido",   //Indicar la Propiedad de mapeo
                TabIndex = tabIndex,
                Text = "",
                TextoAyuda = "Indicar el Contenido del Reporte",      //Indicar el texto de ayuda
                Width = 355,
                WidthEtiqueta = widthEtiqueta,
                WidthEtiquetaDerecha = 0,
                WidthLista = 350,
                TextoObligatorio = "Debe Capturar un Contenido",      //Indicar el texto de Obligatorio
                Margin = new Thickness(0, margenVertical, 0, 0)
            };

            //Se llenar el combo con los datos que se ocupen
            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {
                // The fill runs once, 100 ms later. Items get ids 1, 2, 3… in the order of
                // ReporteActual.ContenidoDetalle, so the bound Contenido value is a 1-based
                // position rather than a detail record Id. The first item is selected afterwards.
                int _idf = 1;
                foreach (ContenidoDetalle _item in ReporteActual.ContenidoDetalle)
                {
                    AgregarItemCombo(cboContenido, _idf, _item.Nombre);
                    _idf++;
                }

                cboContenido.SeleccionarPrimerItem();
            });

            this.spOpcionesReporte.Children.Add(cboContenido);
            // altura is now 58 without dates, or 75 with them.
            altura += alturaControles + margenVertical;
            tabIndex++;
            //FIN - Control de Contenido - Para mostrar los registros


            //Control Ordenar Para primero - Para mostrar los registros - Codigo
            ComboText cboOrdenadoPrimeroPor = new ComboText
            {
                Name = "cboOrdenadoPrimeroPor",
                AutoCargar = false,
                EsObligatorio = true,
                Etiqueta = "Ordenado primero por",                      //indicar la etiqueta del combo
                Height = alturaControles,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                PropiedadMapeo = "Orden",   //Indicar la Propiedad de mapeo
                TabIndex = tabIndex,
                Text = "",
                TextoAyuda = "Indicar el Orden del Reporte",   //Indicar el texto de ayuda
                Width = 355,
                WidthEtiqueta = widthEtiqueta,
                WidthEtiquetaDerecha = 0,
                WidthLista = 350,
                TextoObligatorio = "Debe Capturar un Ordenado",//Indicar el texto de Obligatorio
                Margin = new Thickness(0, margenVertical, 0, 0)
            };

            //Se llenar el combo con los datos que se ocupen
            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {
                // Same 1-based numbering for the first sort order, bound through Orden.
                int _idf = 1;
                foreach (OrdenadoPrimeroDetalle _item in ReporteActual.OrdenadoPrimeroDetalle)
                {
                    AgregarItemCombo(cboOrdenadoPrimeroPor, _idf, _item.Nombre);
                    _idf++;
                }

                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();
            });

            this.spOpcionesReporte.Children.Add(cboOrdenadoPrimeroPor);
            // altura is now 78 without dates, or 95 with them.
            altura += alturaControles + margenVertical;
            tabIndex++;
            //FIN - Control de Ordenar Para primero - Para mostrar los registros


            //Control Ordenar Después - Para mostrar los registros - Codigo
            ComboText cboDespuesPor = new ComboText
            {
                Name = "cboDespuesPor",
                AutoCargar = false,
                EsObligatorio = true,
                Etiqueta = "Después por",                               //indicar la etiqueta del combo
                Height = alturaControles,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                PropiedadMapeo = "DespuesPor",  //Indicar la Propiedad de mapeo
                TabIndex = tabIndex,
                Text = "",
                TextoAyuda = "Ordenado después por.",    //Indicar el texto de ayuda
                Width = 355,
                WidthEtiqueta = widthEtiqueta,
                WidthEtiquetaDerecha = 0,
                WidthLista = 350,
                TextoObligatorio = "Debe Capturar un Ordenado Despues", //Indicar el texto de Obligatorio
                Margin = new Thickness(0, margenVertical, 0, 0)
            };

            //Se llenar el combo con los datos que se ocupen
            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {
                // Same 1-based numbering for the secondary order, bound through DespuesPor.
                int _idf = 1;
                foreach (DespuesPorDetalle _item in ReporteActual.DespuesPorDetalle)
                {
                    AgregarItemCombo(cboDespuesPor, _idf, _item.Nombre);
                    _idf++;
                }

                cboDespuesPor.SeleccionarPrimerItem();
            });

            this.spOpcionesReporte.Children.Add(cboDespuesPor);
            // Final altura: 98 for a report without dates, 115 with them.
            altura += alturaControles + margenVertical;
            tabIndex++;
            //FIN - Control Ordenar Después - Para mostrar los registros


            #region Filtros los campos de la tabla Filtros

            int regfiltro = 1;
            // Keeps the last filter box so it can be linked back to the name box and to printing
            // after the loop.
            CajaTexto ultimoCajaTextoFiltro = null;
            // One text box per filter detail, in list order. The loop adds none when
            // FiltrosDetalle is empty.
            foreach (FiltrosDetalle _filtro in ReporteActual.FiltrosDetalle)
            {
                // PropiedadMapeo is the bare filter name, and PropiedadFiltroReporte wraps it. A
                // filter named Cliente maps to Cliente and filters on entidad.Cliente.Clave.
                CajaTexto txtFiltro = new CajaTexto
                {
                    Name    = "txt_" + _filtro.Nombre,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Width   = 655,
                    Etiqueta = _filtro.Nombre,
                    WidthEtiqueta = widthEtiqueta,
                    TabIndex = tabIndex,
                    TipoDato = enumTipoDato.Text_Largo,
                    TextoAyuda = "",
                    PropiedadFiltroReporte = "entidad." + _filtro.Nombre + ".Clave",   //Indicar la Propiedad de mapeo
                    PropiedadMapeo = _filtro.Nombre,   //Indicar la Propiedad de mapeo
                    Height = alturaControles,
                    Margin = new Thickness(0, margenVertical, 0, 0)                    
                };

                //Ver el ultimo control
                if( regfiltro == ReporteActual.FiltrosDetalle.Count)
                    ultimoCajaTextoFiltro = txtFiltro;
                
                // Each box goes both into the visible filter panel and into _listaFiltros, which
                // MetodoImprimir reads.
                this.spFiltroDatos.Children.Add(txtFiltro);
                _listaFiltros.Add(txtFiltro);
                // Three filters give altura_filtros = 60.
                altura_filtros += alturaControles + margenVertical;
                tabIndex++;
                regfiltro++;
            }
            #endregion



            #region Rows Definition e Height del Fieldset
            //Establecer los alturas para mostrar el reporte apropiado (Ya que cuenta con muchos filtros)
            rowOpcionesReporte.Height = new GridLength(altura);
            // The grid rows take the computed heights, and each fieldset adds 28 for its title.
            // For a report without dates the options box is 98 + 28 = 126.
            rowFiltrosReporte.Height = new GridLength(altura_filtros);

            //La suma de los Rows mas el espacio del titulo del FieldSet
            fsOpcionesReporte.Height = 28 + altura;
            // With no filters, the filter fieldset is 28 high and collapsed. With three filters it
            // is 28 + 60 = 88 and visible.
            fsFiltroDatos.Height = ReporteActual.FiltrosDetalle.Count > 0 ? 28 + altura_filtros : 28;
            fsFiltroDatos.Visibility = ReporteActual.FiltrosDetalle.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            #endregion


            #region Navegacion

            // asignar la navegacion
            Navegacion.AsignarNavegacion(LayoutRoot_Fuente);

            #endregion

            // This linking happens only when at least one filter box exists.
            if (ultimoCajaTextoFiltro != null)
            {
                // The last filter's next control is the name box, and its OnControlAdelante event
                // calls MetodoImprimir.
                ultimoCajaTextoFiltro.EsUltimoControl = true;
                ultimoCajaTextoFiltro.ControlSiguiente = txtNombreReporte;
                ultimoCajaTextoFiltro.OnControlAdelante += delegate(object s, EventArgs a)
                {
                    MetodoImprimir();
                };
            }


            // Focus goes to the report name box.
            txtNombreReporte.Foco(100);

             //Llamada al procedimiento que carga los ultimos datos tecleados por el usuario
            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {
                // Restoring the saved values is deferred with the same 100 ms one-shot timer that
                // fills the combos.
                CargarUltimosTecleados();
            });
        }

        /// <summary>
        /// Metodo que limpiar el area del reporte
        /// </summary>
        void LimpiarArea()
        {
            // Resets to the empty layout: options row 18, filter row 0, so the options fieldset
            // becomes 46.
            double altura = 18, altura_filtros = 0;

             // Drops the previous report's filter boxes, so they are no longer printed.
             _listaFiltros = new List<object>();

            #region Limpiar Area de Reporte

            spOpcionesReporte.Children.Clear();
            spFiltroDatos.Children.Clear();

            #endregion

            #region Rows Definition e Height del Fieldset
            //Establecer los alturas para mostrar el reporte apropiado (Ya que cuenta con muchos filtros)
            rowOpcionesReporte.Height = new GridLength(altura);
            rowFiltrosReporte.Height = new GridLength(altura_filtros);

            //La suma de los Rows mas el espacio del titulo del FieldSet
            fsOpcionesReporte.Height = 28 + altura;
            // Uses whatever ReporteActual holds. Called from DibujarReporte it is the new report;
            // called from the combo handler it is the last report loaded, so the filter fieldset
            // may stay visible at its 28-high title.
            fsFiltroDatos.Height = ReporteActual.FiltrosDetalle.Count > 0 ? 28 + altura_filtros : 28;
            fsFiltroDatos.Visibility = ReporteActual.FiltrosDetalle.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            #endregion
        }

        /// <summary>
        /// Appends an item to the combo's own list, creating a ListaConsultaGenerica on first use.
        /// Clave and ClaveNombre both carry the display name, and Id carries the position passed
        /// in.
        /// </summary>
        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre });
        }

        /// <summary>
        /// Keeps the range ordered by raising the end date to the start date. For example, a start
        /// on day 10 and an end on day 5 sets the end to day 10. A later end is left alone, and
        /// nothing changes while either date is null.
        /// </summary>
        void ValidaFechas(ctrlFecha _fechaInicio, ctrlFecha _fechaFin)
        {
            if (_fechaInicio.Fecha != null && _fechaFin.Fecha != null)
            {
                if (_fechaInicio.Fecha > _fechaFin.Fecha)
                {
                    _fechaFin.Fecha = _fechaInicio.Fecha;
                }
            }
        }

        #region Columnas de los catalogos Reportes Detalle logicos y ReporteUtilerias
        /// <summary>
        /// metodo que genera las columnas de las propiedades clave y nombre del catalogo
        /// </summary>
        /// <returns>Las colunas generadas</returns>
        ListaColumnaGrid ObtenerColumnasClaveNombreCatGen()
        {
            ListaColumnaGrid _listaColumnas = new ListaColumnaGrid();

            // Builds a new column list on every call, so each detail catalog gets its own column
            // objects. Clave is unique, required and 2 characters; Nombre is required and up to
            // 100 characters.
            ListaColumnaGrid _lstColGridReporteGeneicoDN = new ListaColumnaGrid
            {
                new ColumnaGrid() { Unico = true, Encabezado = "Clave", 
                                    TipoEditor = enumTipoEditor.TextBox, 
                                    EsObligatorio = true, 
                                    TextoObligatorio = "Debe de indicar la Clave.", 
                                    Longitud = 2, 
                                    TipoDato = enumTipoDato.Text_Corto,
                                    PropiedadMapeo = "Clave" },

                new ColumnaGrid() { Encabezado = "Nombre", 
                                    TipoEditor = enumTipoEditor.TextBox, 
                                    EsObligatorio = true,  
                                    Longitud = 100,                        
                                    TextoObligatorio = "Debe de indicar el nombre.", 
                                    TipoDato = enumTipoDato.Text_Largo,
                                    Width = 350, 
                                    PropiedadMapeo = "Nombre" }
            };
            return _lstColGridReporteGeneicoDN;
        }
        #endregion

        /// <summary>
        /// Forwards to MetodoImprimir, so it passes through the same guard.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        /// <summary>
        /// Runs only when no print is pending and the controls under busy_reporte_utileria pass
        /// Tools.ValidarControles. The flag is set before the request and cleared by either
        /// outcome.
        /// </summary>
        void MetodoImprimir()
        { 
            if (!_imprimiendo && Tools.ValidarControles(busy_reporte_utileria))
            { 
               
                _imprimiendo = true;
                
                string strWhere = string.Empty;
                string FiltroDatos = string.Empty;
                string FiltroDatos2 = string.Empty;

                //Se crea una instancia de la clase de los servicios generales para obtener los filtros particulares de cada reporte
                ServiciosImpresionGenerica helpers = new ServiciosImpresionGenerica();
                // Builds the where clause from the filter boxes in _listaFiltros, using the RU
                // prefix and the rptReporteUtileria report name.
                helpers.ObtenerFiltros(out strWhere, out FiltroDatos, "rptReporteUtileria", "", "", _listaFiltros, true, "RU", "", false, 0, "", false, false, false);

                // Collects the raw text of every filter box, empty ones included, in filter order.
                // For example, texts 10 and empty give Filtros "10|".
                List<string> _txtsFiltrosVacios = new List<string>();
                foreach (object _campoFiltro in _listaFiltros)
                {
                    _txtsFiltrosVacios.Add(((CajaTexto)_campoFiltro).Text);
                }



                // The parameters come from the object that CargarUltimosTecleados bound to the
                // panel.
                rptReporteUtileriasUI _rpt = (rptReporteUtileriasUI)LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = strWhere;
                // The report file is the report name plus .rpx, for example Ventas.rpx.
                _rpt.NombreRPX = ReporteActual.Nombre + ".rpx";
                _rpt.Horizontal = ReporteActual.Horizontal;
                _rpt.Filtros = string.Join("|", _txtsFiltrosVacios.ToArray());

                if (ReporteActual.TieneRangoFechas)
                {
                    // A date range is added only for reports that have one.
                    _rpt.RangoFechas = helpers.ObtenerRangoFechas(_rpt.FechaInicio, _rpt.FechaFin, 0, false);
                }

                busy_reporte_utileria.IsBusy = true;
                //Preparamos la petcion de guardar
                AjaxRequest _peticion = new AjaxRequest();
                _peticion.Uri = "Utilerias/GuardarParametroReporteUtilerias";
                // The parameters are sent as Base64-encoded JSON in objParametros.
                _peticion.Params = new Dictionary<string, object> { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) } };
                _peticion.AjaxResponseError += delegate(object s, EventArgs a) { _imprimiendo = false; };
                _peticion.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _imprimiendo = false;
                    busy_reporte_utileria.IsBusy = false;
                    // The viewer opens once the server has answered. The same object is then saved
                    // under the per-report file, so the next draw of this report restores these
                    // values.
                    Tools.AbrirVisualizadorReporte(true);
                    
                    //Se guardan los datos tecleados por el usuario
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados + "_" + ReporteActual.Nombre + ".txt");
                };
                _peticion.Request();

                
            }
        
        }
    }
}
