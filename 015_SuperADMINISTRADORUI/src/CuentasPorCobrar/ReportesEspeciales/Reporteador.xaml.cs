/*
 * Builds the accounts-receivable report launcher screen, and also lets users with configuration
 * rights edit report definitions and their detail lists. Choosing a report in cboReportes fetches
 * its definition from the server, and DibujarReporte then builds the option and filter controls
 * inside spOpcionesReporte and spFiltroDatos. Values the user last entered for that report are
 * restored from isolated storage through the data context. Printing in MetodoImprimir validates
 * the controls, builds the where clause from _listaFiltros, and posts the parameters. On success
 * it opens the report viewer and saves the parameters for next time. The _imprimiendo flag is
 * shared by the load and print requests and blocks a second print while one is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using Vevia=VelleLio.Silverlight.Controls.Servicios;
using Viepv=SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Popups;
using VelleLio.Silverlight.Base.Wriju;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Catalagos;


namespace SuperADMINISTRADOR.UI.CuentasPorCobrar.ReportesEspeciales
{
    public partial class Reporteador : PaginaBase
    {
        /// <summary>
        /// Set while a print request is in flight, so repeated print clicks or Enter presses send
        /// only one request; cleared by the print response or by either request's error handler.
        /// </summary>
        bool _imprimiendo;
        /// <summary>
        /// Guards Reporteador_Loaded so its toolbar and FormComplete handlers are attached once,
        /// even if Loaded fires again.
        /// </summary>
        bool _loaded;
        /// <summary>
        /// Prefix of the isolated-storage file that holds the last entered parameters; the report
        /// name and ".txt" are appended, so each report keeps its own file.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "cuentasPorPagar_rptReporteUtileriaUI";
        /// <summary>
        /// Dynamic filter text boxes of the report now shown, in creation order; MetodoImprimir
        /// hands this list to ObtenerFiltros and casts each entry to CajaTexto, so only CajaTexto
        /// instances may be added.
        /// </summary>
        IList<Object> _listaFiltros;
        /// <summary>
        /// Print formats loaded by ObtenerFormatosdeImpresion and used as the item source of the
        /// "Reporte" combo column while a catalog row is edited; stays null until the first
        /// response arrives.
        /// </summary>
        ListaConsultaGenerica _formatos;

        SuperADMINISTRADOR.UI.Home.Principal _principal;
        ReporteCuentaPorCobrar _reporteActual;

        /// <summary>
        /// Wires every event handler the screen needs; the page host itself is only reachable
        /// later, in Reporteador_Loaded.
        /// </summary>
        public Reporteador(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            _principal = principal;
            _imprimiendo = false;
            var serviceInstance = new ServiciosBusquedaGenerica();

            this.Loaded += new RoutedEventHandler(Reporteador_Loaded);

            // The hyperlink on the report combo opens a generic catalog where reports are added,
            // changed or deleted; it is only active when the user may see configuration (set at
            // the end of the constructor).
            cboReportes.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {

                // Column order matters: the hyperlink handler below switches on indexes 4 to 7,
                // and the edit handlers reach the "Reporte" combo as column 2.
                ListaColumnaGrid listaColumnas = new ListaColumnaGrid();
                listaColumnas = new ListaColumnaGrid()
                {
                    new ColumnaGrid(){Unico=true,Encabezado="Clave",TipoEditor=enumTipoEditor.TextBox,EsObligatorio=true,
                        TextoObligatorio="Debe de indicar la Clave.",Longitud=2,TipoDato= enumTipoDato.Entero,PropiedadMapeo="Clave" },
                    new ColumnaGrid(){Encabezado="Nombre",PropiedadMapeo="Nombre",Longitud=100, TipoDato=enumTipoDato.Cadena,TipoEditor=enumTipoEditor.TextBox,  Width=135, 
                        Render="Nombre"},
                    new ColumnaGrid(){Encabezado="Reporte",TipoEditor = enumTipoEditor.Combo,AutoCargarCombo = false,  Width=135, Render="Reporte"},
                    new ColumnaGrid(){Encabezado="Fechas",TipoEditor=enumTipoEditor.CheckBox,  Width=55, 
                        PropiedadMapeo="TieneRangoFechas",Render="TieneRangoFechasRender",Alineacion=TextAlignment.Center},
                    new ColumnaGrid(){Encabezado="Contenido",TipoEditor=enumTipoEditor.Hipervinculo,TipoColumna=enumTipoColumna.Hipervinculo,  
                        Width=60,Render="ContenidoDetalleRender",Alineacion=TextAlignment.Center},
                    new ColumnaGrid(){Encabezado="Ordenado",TipoEditor=enumTipoEditor.Hipervinculo,TipoColumna=enumTipoColumna.Hipervinculo,  
                        Width=60,Render="OrdenadoPrimeroDetalleRender",Alineacion=TextAlignment.Center},                
                    new ColumnaGrid(){Encabezado="DespuesPor",TipoEditor=enumTipoEditor.Hipervinculo,TipoColumna=enumTipoColumna.Hipervinculo,  
                        Width=75,Render="DespuesPorDetalleRender",Alineacion=TextAlignment.Center},
                    new ColumnaGrid(){Encabezado="Filtros",TipoEditor=enumTipoEditor.Hipervinculo,TipoColumna=enumTipoColumna.Hipervinculo,  
                        Width=60, Render="FiltrosDetalleRender",Alineacion=TextAlignment.Center}
                };
                // Catalog over ReporteCuentaPorCobrar entities, ordered by Clave with no filter,
                // saving each row as soon as it is captured.
                ctrlCatalogoGenerico _cat = new ctrlCatalogoGenerico(cboReportes)
                {
                    Icono = new System.Windows.Controls.Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                    Titulo = "Cuentas por Cobrar - Reporteador (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                    CampoOrdenar = "Clave",
                    Width = 735,
                    EtiquetaClave = "Reporte",
                    EtiquetaTotales = "Reportes",
                    TituloReporte = "Reportes",
                    Filtro = string.Empty,
                    TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.ReporteCuentaPorCobrar),
                    TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaReporteCuentaPorCobrar),
                    Columnas = listaColumnas,
                    GuardarAlCapturarRenglon = true
                };

                // The sender is an object array whose first item is the grid row, 1-based (hence
                // the minus one when indexing the list), and whose second item is the clicked
                // column index.
                _cat.GridCaptura.HipervinculoCeldaClic += delegate(object ss, EventArgs aa)
                {

                    int renglon = (int)((object[])ss)[0];
                    int columnaGrid = (int)((object[])ss)[1];

                    ListaReporteCuentaPorCobrar listaReporte = _cat.GridCaptura.ObtenerListaDatos();
                    ReporteCuentaPorCobrar item = listaReporte[renglon - 1];

                    // Selects the clicked row first, so the grid's selected item matches the
                    // report whose detail is about to be edited.
                    _cat.GridCaptura.SeleccionarRenglon(renglon, false, false, false, false, true, false);
                    // Indexes 4 to 7 match the Contenido, Ordenado, DespuesPor and Filtros
                    // hyperlink columns; clicks on any other column fall through and do nothing.
                    switch (columnaGrid)
                    {
                        case 4:  //Contenido
                            // The detail catalog is limited to the clicked report; for a report
                            // with Id 12 the filter reads "ReporteCuentaPorCobrar.Id=12".
                            var cat = new ctrlCatalogoGenerico(null)
                            {
                                Icono = new System.Windows.Controls.Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                                Titulo = "CuentaPorCobrar - Reporteador - Contenido Detalle (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                CampoOrdenar = "Clave",
                                Width = 574,
                                EtiquetaClave = "Contenido Detalle",
                                EtiquetaTotales = "Contenidos Detalle",
                                TituloReporte = "Contenidos Detalle",
                                Filtro = "ReporteCuentaPorCobrar.Id=" + item.Id.ToString(),
                                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.ContenidoDetalleCuentaPorCobrar),
                                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaContenidoDetalleCuentaPorCobrar),
                                Columnas = ObtenerColumnasClaveNombreCatGen(),
                                GuardarAlCapturarRenglon = true
                            };
                            // Reloads the parent report catalog when the detail window is closed,
                            // so the parent grid reflects the detail rows just edited.
                            cat.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                            {
                                _cat.CargasEntidades();
                            };
                            cat.Show();
                            break;
                        case 5:  //Orden
                            // Same pattern as the Contenido case, over the "ordered first by"
                            // detail entities of the clicked report.
                            var cat1 = new ctrlCatalogoGenerico(null)
                            {
                                Icono = new System.Windows.Controls.Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                                Titulo = "CuentaPorCobrar - Reporteador - Ordenado Por (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                CampoOrdenar = "Clave",
                                Width = 574,
                                EtiquetaClave = "Ordenado Por",
                                EtiquetaTotales = "Ordenados Por",
                                TituloReporte = "Ordenados Por",
                                Filtro = "ReporteCuentaPorCobrar.Id=" + item.Id.ToString(),
                                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.OrdenadoPrimeroDetalleCuentaPorCobrar),
                                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaOrdenadoPrimeroDetalleCuentaPorCobrar),
                                Columnas = ObtenerColumnasClaveNombreCatGen(),
                                GuardarAlCapturarRenglon = true
                            };
                            cat1.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                            {
                                _cat.CargasEntidades();
                            };
                            cat1.Show();
                            break;
                        case 6:  //DespuesPor
                            // Same pattern over the "then by" detail entities of the clicked
                            // report.
                            var cat2 = new ctrlCatalogoGenerico(null)
                            {
                                Icono = new System.Windows.Controls.Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                                Titulo = "CuentaPorCobrar - Reporteador - Despues Por (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                CampoOrdenar = "Clave",
                                Width = 574,
                                EtiquetaClave = "Despues Por",
                                EtiquetaTotales = "Despues Por",
                                TituloReporte = "Despues Por",
                                Filtro = "ReporteCuentaPorCobrar.Id=" + item.Id.ToString(),
                                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.DespuesPorDetalleCuentaPorCobrar),
                                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaDespuesPorDetalleCuentaPorCobrar),
                                Columnas = ObtenerColumnasClaveNombreCatGen(),
                                GuardarAlCapturarRenglon = true
                            };
                            cat2.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                            {
                                _cat.CargasEntidades();
                            };
                            cat2.Show();
                            break;
                        case 7:  //Filtro
                            // Same pattern over the filter detail entities; each row here later
                            // becomes one filter text box in DibujarReporte.
                            var cat3 = new ctrlCatalogoGenerico(null)
                            {
                                Icono = new System.Windows.Controls.Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) },
                                Titulo = "CuentaPorCobrar - Reporteador - Filtros (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                CampoOrdenar = "Clave",
                                Width = 574,
                                EtiquetaClave = "Filtro",
                                EtiquetaTotales = "Filtros",
                                TituloReporte = "Filtros",
                                Filtro = "ReporteCuentaPorCobrar.Id=" + item.Id.ToString(),
                                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.FiltrosDetalleCuentaPorCobrar),
                                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaFiltrosDetalleCuentaPorCobrar),
                                Columnas = ObtenerColumnasClaveNombreCatGen(),
                                GuardarAlCapturarRenglon = true
                            };
                            cat3.Barra_btnSalir += delegate(object sss, EventArgs aaa)
                            {
                                _cat.CargasEntidades();
                            };
                            cat3.Show();
                            break;
                    }


                };
                // When a row enters edit mode, the column-2 combo is bound to the loaded print
                // formats and shows their Nombre; a long Longitud lets long format names fit.
                _cat.GridCaptura.InicioEdicion += delegate(object ss, EventArgs aa)
                {
                    ((ComboText)_cat.GridCaptura.ObtenerControlColumna(2)).CampoMostrarPropiedad = "Nombre";
                    ((ComboText)_cat.GridCaptura.ObtenerControlColumna(2)).CampoMostrarLista = "Nombre";
                    ((ComboText)_cat.GridCaptura.ObtenerControlColumna(2)).WidthLista = 350;
                    ((ComboText)_cat.GridCaptura.ObtenerControlColumna(2)).ItemsSource = _formatos;
                    ((ComboText)_cat.GridCaptura.ObtenerControlColumna(2)).Longitud = 3000;
                    ((ComboText)_cat.GridCaptura.ObtenerControlColumna(2)).TipoDato = enumTipoDato.Cadena;

                    // Preloads the combo text with the report's saved format, so editing a row
                    // that already has one does not blank it.
                    if (!string.IsNullOrEmpty(((ReporteCuentaPorCobrar)_cat.GridCaptura.ItemSeleccionado).Reporte))
                    {
                        ((ComboText)_cat.GridCaptura.ObtenerControlColumna(2)).Text = ((ReporteCuentaPorCobrar)_cat.GridCaptura.ItemSeleccionado).Reporte;
                    }
                };
                // Copies the combo text back into the row's Reporte property when editing ends,
                // because column 2 has no PropiedadMapeo to do it.
                _cat.GridCaptura.FinEdicionRenglon += delegate(object ss, EventArgs aa)
                {
                    ((ReporteCuentaPorCobrar)_cat.GridCaptura.ItemSeleccionado).Reporte = ((ComboText)_cat.GridCaptura.ObtenerControlColumna(2)).Text;

                };
                _cat.Show();

            };
            // A positive id loads and draws that report; any other value, such as a cleared
            // selection, empties the option and filter areas.
            cboReportes.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                if (cboReportes.SelectedId > 0)
                {
                    ObtenerReporteCuentaPorCobrar(cboReportes.SelectedId);
                }
                else
                {
                    LimpiarArea();
                }
            };
            // ReporteActual must be non-null before any LimpiarArea call, since LimpiarArea reads
            // ReporteActual.FiltrosDetalle.
            ReporteActual = new ReporteCuentaPorCobrar();
            _listaFiltros = new List<Object>();

            // Opens the print-format catalog (constructed with 7) and reloads _formatos when it
            // closes, so the report catalog's combo offers the new formats.
            LabelEditarFormato.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                SuperADMINISTRADOR.UI.Catalagos.Reporteador _rpt;
                _rpt = new SuperADMINISTRADOR.UI.Catalagos.Reporteador(7);
                _rpt.CerroVentana += delegate(object ss, EventArgs aa)
                {
                    ObtenerFormatosdeImpresion();
                };
                _rpt.Show();
            };

            // Configuration rights control both the report catalog hyperlink and the format
            // editing label.
            cboReportes.EsHipervinculo = _principal.PermisosUsuario.VerConfiguracion;
            LabelEditarFormato.Visibility = _principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Runs setup that needs the hosting page, which is only found through the visual tree once
        /// this control is loaded.
        /// </summary>
        void Reporteador_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Without a hosting page, no toolbar or print wiring is attached, but the control
                // is still marked as loaded.
                if (this.PaginaBase != null)
                {
                    // After the page finishes loading, focus goes to the report combo and the
                    // print formats are requested.
                    this.PaginaBase.RequestManager.FormComplete += delegate(object s, EventArgs a)
                    {
                        cboReportes.Foco();
                        ObtenerFormatosdeImpresion();
                    };
                    this.PaginaBase.EsCatalogo = false;
                    // Hides every toolbar button except Imprimir; both the toolbar button and the
                    // page's own print event lead to MetodoImprimir.
                    this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                    this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += delegate(object s, EventArgs a)
                    {

                        MetodoImprimir();
                    };
                    this.PaginaBase.btnImprimir_onClick += delegate(object s, EventArgs a)
                    {
                        MetodoImprimir();
                    };
                    this.PaginaBase.AyudaPagina = "Ayuda10-13Utilerias-Reporteador.htm";
                }
                _loaded = true;
            }
        }

        /// <summary>
        /// Looks up the nearest ancestor of type PaginaBase each time it is read, and returns null
        /// when there is none.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                return ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this));
            }
        }

        public ReporteCuentaPorCobrar ReporteActual
        {
            get
            {
                return _reporteActual;
            }
            set
            {
                _reporteActual = value;
            }
        }

        /// <summary>
        /// Fire-and-forget request; the response replaces _formatos whole, so rows edited before it
        /// arrives see the previous list, or null.
        /// </summary>
        void ObtenerFormatosdeImpresion()
        {
            AjaxRequest _ajax = new AjaxRequest();
            _ajax.Uri = "CuentasPorCobrar/ObtenerFormatoImpresion";
            _ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                _formatos = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);

            };
            _ajax.Request();
        }

        /// <summary>
        /// Starts with defaults (today for both dates, 1 for Contenido, Orden and DespuesPor) and
        /// replaces them with the saved parameters when the file has content that parses; for a
        /// report named Ventas it reads "cuentasPorPagar_rptReporteUtileriaUI_Ventas.txt".
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string _strDt = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados + "_" + ReporteActual.Nombre + ".txt");
            rptReporteCuentaPorCobrarUI _dato = new rptReporteCuentaPorCobrarUI()
            {
                NombreReporte = ReporteActual.Nombre,
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 1,
                Orden = 1,
                DespuesPor = 1
            };
            // The defaults are bound first, so the form still has a data context when nothing was
            // saved or the saved text does not parse.
            LayoutRoot_Fuente.DataContext = _dato;

            if (_strDt.Trim() != "")
            {
                _dato = (rptReporteCuentaPorCobrarUI)JsonManager.ConvertJsonToObject(typeof(rptReporteCuentaPorCobrarUI), _strDt);
                if (_dato != null)
                {
                    LayoutRoot_Fuente.DataContext = _dato;
                }
            }

        }

        /// <summary>
        /// Shows the busy indicator, requests the full report definition including its detail
        /// lists, and redraws the form only when the response carries no error.
        /// </summary>
        void ObtenerReporteCuentaPorCobrar(int idReporteCuentaPorCobrar)
        {
            busy_reporte_utileria.IsBusy = true;
            AjaxRequest _ajax = new AjaxRequest();
            _ajax.Params = new System.Collections.Generic.Dictionary<string, object>() { { "idReporteCuentaPorCobrar", idReporteCuentaPorCobrar } };
            _ajax.Uri = "CuentasPorCobrar/ObtenerReporteCuentaPorCobrar";
            // A failed load clears the print flag so a later print is not blocked.
            _ajax.AjaxResponseError += delegate(object s, EventArgs a)
            {
                _imprimiendo = false;
            };
            _ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy_reporte_utileria.IsBusy = false;
                if (a.Error == null)
                {
                    ReporteActual = (ReporteCuentaPorCobrar)JsonManager.ConvertJsonToObject(typeof(ReporteCuentaPorCobrar), a.Result);

                    DibujarReporte();
                }
            };
            _ajax.Request();
        }


        /// <summary>
        /// Rebuilds the report form from ReporteActual: name box, optional date range, three
        /// ordering combos and one text box per filter detail. It also sizes the grid rows and
        /// field sets from the heights it adds up. With no date range the options height is 18 + 20
        /// (name) + 3 × 20 (combos) = 98; a date range adds 15 + 2, giving 115.
        /// </summary>
        void DibujarReporte()
        {

            #region variables
            double WidthEtiqueta = 200d;
            double Height = 18d;
            double HeightPanel = 2d;
            int tabIndex = 2;
            double _height = Height;
            double _heightPanelFiltros = 0;

            #endregion

            // Clears the previous report's controls and its _listaFiltros before adding new ones.
            LimpiarArea();

            #region nombre del Reporte

            CajaTexto txtNombreReporte = new CajaTexto
            {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                Name = "txtNombreReporte",
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                Width = 655,
                Etiqueta = "Nombre del Reporte",
                WidthEtiqueta = WidthEtiqueta,
                Text = ReporteActual.Nombre,
                TabIndex = tabIndex,
                TextoAyuda = "Título del reporte (100 caracteres). Ejemplo: Reporte Generico.",
                PropiedadMapeo = "NombreReporte",
                TextoObligatorio = "Debe Capturar un Nombre del Reporte",
                EsObligatorio = true,
                Margin = new Thickness(0, HeightPanel, 0, 0),
                Height = Height
            };
            // PropiedadMapeo values such as NombreReporte, FechaInicio, FechaFin, Contenido, Orden
            // and DespuesPor match property names of rptReporteCuentaPorCobrarUI, the data context
            // set by CargarUltimosTecleados.
            spOpcionesReporte.Children.Add(txtNombreReporte);

            //Se realiza llamado a Texto para el tiempo qeu demora el sistema para la instancia de la pagina.
            Tools.TimerUnaSolaVez(50, delegate(object s, EventArgs a)
            {
                txtNombreReporte.Text = ReporteActual.Nombre;
            });

            // Each row adds its own height plus the 2-pixel top margin.
            _height = _height + Height + HeightPanel;
            tabIndex++;

            #endregion

            // The date pair is only built for reports that have a date range.
            if (ReporteActual.TieneRangoFechas)
            {
                #region Fechas
                StackPanel spFechas = new StackPanel() { Orientation = Orientation.Horizontal, Margin = new Thickness(0, HeightPanel, 0, 0) };

                ctrlFecha txtFechaInicio = new ctrlFecha
                {
                    Height = 15,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    Name = "txtFechaInicio",
                    Width = 297,
                    Etiqueta = "Fecha",
                    WidthEtiqueta = WidthEtiqueta,
                    TabIndex = tabIndex,
                    TextoAyuda = "Fecha Inicial.",
                    PropiedadMapeo = "FechaInicio",
                    TextoObligatorio = "Debe Capturar una Fecha Inicio",
                    EsObligatorio = true,
                    Fecha = DateTime.Now
                };
                spFechas.Children.Add(txtFechaInicio);
                tabIndex++;

                ctrlFecha txtFechaFin = new ctrlFecha
                {
                    Height = 15,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    Name = "txtFechaFin",
                    Width = 116,
                    Etiqueta = "al",
                    Separador = "",
                    WidthEtiqueta = Convert.ToDouble("15"),
                    TabIndex = tabIndex,
                    TextoAyuda = "Fecha Fin.",
                    PropiedadMapeo = "FechaFin",
                    TextoObligatorio = "Debe Capturar una Fecha Fin",
                    EsObligatorio = true,
                    Fecha = DateTime.Now
                };
                spFechas.Children.Add(txtFechaFin);

                tabIndex++;

                // Either date picker may move the end date forward, so the range never ends before
                // it starts.
                txtFechaInicio.FechaSeleccionada += delegate(object s, EventArgs a)
                {
                    ValidaFechas(txtFechaInicio, txtFechaFin);
                };

                txtFechaFin.FechaSeleccionada += delegate(object s, EventArgs a)
                {
                    ValidaFechas(txtFechaInicio, txtFechaFin);
                };

                Tools.TimerUnaSolaVez(50, delegate(object s, EventArgs a)
                {
                    txtFechaInicio.Fecha = DateTime.Now;
                    txtFechaFin.Fecha = DateTime.Now;
                });

                spOpcionesReporte.Children.Add(spFechas);

                // Date controls are 15 high rather than 18, so this row adds 15 + 2.
                _height = _height + Convert.ToDouble("15") + HeightPanel;

                #endregion
            }
            #region Contenido

            ComboText cboContenido = new ComboText
            {
                Name = "cboContenido",
                AutoCargar = false,
                EsObligatorio = true,
                Etiqueta = "Contenido",
                Height = Height,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                PropiedadMapeo = "Contenido",
                TabIndex = tabIndex,
                Text = "",
                TextoAyuda = "Indicar el Contenido del Reporte",
                Width = 355,
                WidthEtiqueta = WidthEtiqueta,
                WidthEtiquetaDerecha = 0,
                WidthLista = 350,
                TextoObligatorio = "Debe Capturar un Contenido",
                Margin = new Thickness(0, HeightPanel, 0, 0)
            };
            // The items are added after a 100 ms delay, and the first one is then selected; the
            // combo itself is added to the panel right away.
            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {
                int i = 1;
                foreach (var item in ReporteActual.ContenidoDetalle)
                {
                    // The detail's Clave becomes the item Id and its Nombre the shown text.
                    AgregarItemCombo(cboContenido, item.Clave, item.Nombre);
                    i++;
                }
                cboContenido.SeleccionarPrimerItem();
            });

            spOpcionesReporte.Children.Add(cboContenido);

            _height = _height + Height + HeightPanel;
            tabIndex++;

            #endregion



            #region Orden

            // Built the same way as cboContenido, from OrdenadoPrimeroDetalle.
            ComboText cboOrdenadoPrimeroPor = new ComboText
            {
                Name = "cboOrdenadoPrimeroPor",
                AutoCargar = false,
                EsObligatorio = true,
                Etiqueta = "Ordenado primero por",
                Height = Height,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                PropiedadMapeo = "Orden",
                TabIndex = tabIndex,
                Text = "",
                TextoAyuda = "Indicar el Orden del Reporte",
                Width = 355,
                WidthEtiqueta = WidthEtiqueta,
                WidthEtiquetaDerecha = 0,
                WidthLista = 350,
                TextoObligatorio = "Debe Capturar un Ordenado",
                Margin = new Thickness(0, HeightPanel, 0, 0)
            };
            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {
                int i = 1;
                foreach (var item in ReporteActual.OrdenadoPrimeroDetalle)
                {
                    AgregarItemCombo(cboOrdenadoPrimeroPor, item.Clave, item.Nombre);
                    i++;
                }
                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();
            });

            spOpcionesReporte.Children.Add(cboOrdenadoPrimeroPor);

            _height = _height + Height + HeightPanel;
            tabIndex++;


            #endregion


            #region DespuesPor

            // Built the same way as cboContenido, from DespuesPorDetalle.
            ComboText cboDespuesPor = new ComboText
            {
                Name = "cboDespuesPor",
                AutoCargar = false,
                EsObligatorio = true,
                Etiqueta = "Después por",
                Height = Height,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                PropiedadMapeo = "DespuesPor",
                TabIndex = tabIndex,
                Text = "",
                TextoAyuda = "Ordenado después por.",
                Width = 355,
                WidthEtiqueta = WidthEtiqueta,
                WidthEtiquetaDerecha = 0,
                WidthLista = 350,
                TextoObligatorio = "Debe Capturar un Ordenado Despues",
                Margin = new Thickness(0, HeightPanel, 0, 0)
            };
            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {
                int i = 1;
                foreach (var item in ReporteActual.DespuesPorDetalle)
                {
                    AgregarItemCombo(cboDespuesPor, item.Clave, item.Nombre);
                    i++;
                }
                cboDespuesPor.SeleccionarPrimerItem();
            });

            spOpcionesReporte.Children.Add(cboDespuesPor);

            _height = _height + Height + HeightPanel;
            tabIndex++;

            #endregion

            #region Filtros

            // 1-based position of the current filter; when it equals the filter count, the current
            // box is the last one. With 3 filters, the third box matches 3 == 3.
            int ID_TipoDato = 1;
            CajaTexto ultimaCaja = null;

            foreach (var item in ReporteActual.FiltrosDetalle)
            {
                // Each box is named and mapped by the filter's Nombre, and exposes
                // "entidad.<Nombre>.Clave" as its report filter property for ObtenerFiltros.
                CajaTexto _dato = new CajaTexto
                {
                    Name = "txt_" + item.Nombre,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    Width = 655,
                    Etiqueta = item.Nombre,
                    WidthEtiqueta = WidthEtiqueta,
                    TabIndex = tabIndex,
                    TipoDato = enumTipoDato.Cadena,
                    TextoAyuda = "",
                    PropiedadFiltroReporte = "entidad." + item.Nombre + ".Clave",
                    PropiedadMapeo = item.Nombre,
                    Height = Height,
                    Margin = new Thickness(0, HeightPanel, 0, 0)
                };
                if (ID_TipoDato == ReporteActual.FiltrosDetalle.Count)
                {
                    ultimaCaja = _dato;
                }
                spFiltroDatos.Children.Add(_dato);
                // Kept in _listaFiltros as well as the panel, because MetodoImprimir reads filters
                // only from the list, in this order.
                _listaFiltros.Add(_dato);

                // Filter heights add up separately from the options; 3 filters give 3 × 20 = 60.
                _heightPanelFiltros = _heightPanelFiltros + Height + HeightPanel;
                tabIndex++;
                ID_TipoDato++;
            }

            // Continuing the examples, the options field set becomes 28 + 98 = 126 and the filter
            // field set 28 + 60 = 88; with no filters it stays at 28 and is collapsed.
            rowOpcionesReporte.Height = new GridLength(_height);
            rowFiltrosReporte.Height = new GridLength(_heightPanelFiltros);
            fsOpcionesReporte.Height = 28 + _height;
            fsFiltroDatos.Height = (ReporteActual.FiltrosDetalle.Count > 0 ? 28 + _heightPanelFiltros : 28);
            fsFiltroDatos.Visibility = (ReporteActual.FiltrosDetalle.Count > 0 ? Visibility.Visible : Visibility.Collapsed);

            // Keyboard navigation is assigned once every control for this report has been added to
            // the layout.
            Vevia.Navegacion.AsignarNavegacion(this.LayoutRoot_Fuente);
            // Moving forward from the last filter sends focus back to the name box and starts
            // printing; reports without filters get no such shortcut.
            if (ultimaCaja != null)
            {
                ultimaCaja.EsUltimoControl = true;
                ultimaCaja.ControlSiguiente = (Control)txtNombreReporte;
                ultimaCaja.OnControlAdelante += delegate(object s, EventArgs a)
                {
                    MetodoImprimir();
                };
            }
            txtNombreReporte.Foco();

            // Saved values are loaded after a delay, so they are applied once the new controls are
            // built.
            Tools.TimerUnaSolaVez(100, delegate(object s, EventArgs a)
            {
                CargarUltimosTecleados();
            });

            #endregion


        }

        /// <summary>
        /// Empties both dynamic panels and resets the sizes: options row 18, filter row 0, options
        /// field set 28 + 18 = 46. Filter set visibility follows ReporteActual's filter count, so
        /// ReporteActual must not be null.
        /// </summary>
        void LimpiarArea()
        {
            double Height = 18d;
            double _height = Height;
            // A new list rather than a cleared one, so no stale boxes from the previous report
            // reach MetodoImprimir.
            _listaFiltros = new List<Object>();
            spOpcionesReporte.Children.Clear();
            spFiltroDatos.Children.Clear();
            rowOpcionesReporte.Height = new GridLength(18);
            rowFiltrosReporte.Height = new GridLength(0);
            fsOpcionesReporte.Height = 28 + _height;
            fsFiltroDatos.Height = (ReporteActual.FiltrosDetalle.Count > 0 ? 28 + 0 : 28);
            fsFiltroDatos.Visibility = (ReporteActual.FiltrosDetalle.Count > 0 ? Visibility.Visible : Visibility.Collapsed);
        }


        /// <summary>
        /// Creates the combo's item list on first use, then appends one entry with Id set to the
        /// given id and both Clave and ClaveNombre set to the name.
        /// </summary>
        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, ClaveNombre = nombre });
        }


        /// <summary>
        /// When both dates are set and the start is later than the end, the end date is moved to
        /// the start; for start day 10 and end day 5, the end becomes day 10. If either date is
        /// null, nothing changes.
        /// </summary>
        void ValidaFechas(ctrlFecha _fechaInicio, ctrlFecha _fechaFin)
        {
            if (_fechaInicio.Fecha != null)
            {
                if (_fechaFin.Fecha != null)
                {
                    if (_fechaInicio.Fecha.Value > _fechaFin.Fecha.Value)
                    {
                        _fechaFin.Fecha = _fechaInicio.Fecha;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new two-column layout on each call for the four detail catalogs: a unique,
        /// required integer Clave of length 2, and a required Nombre of up to 100 characters.
        /// </summary>
        private ListaColumnaGrid ObtenerColumnasClaveNombreCatGen()
        {
            ListaColumnaGrid listaColumnas = new ListaColumnaGrid();
            listaColumnas = new ListaColumnaGrid()
            {
                new ColumnaGrid(){Unico=true,Encabezado="Clave",TipoEditor=enumTipoEditor.TextBox,EsObligatorio=true,
                        TextoObligatorio="Debe de indicar la Clave.",Longitud=2,TipoDato= enumTipoDato.Entero,PropiedadMapeo="Clave" },
                new ColumnaGrid(){Encabezado="Nombre",TipoEditor=enumTipoEditor.TextBox,EsObligatorio=true,
                        Longitud=100,TextoObligatorio="Debe de indicar el nombre.",TipoDato= enumTipoDato.Cadena,Width=350,PropiedadMapeo="Nombre" }
            };
            return listaColumnas;
        }


        /// <summary>
        /// Passes a print button click on to MetodoImprimir.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        /// <summary>
        /// Validates the form, turns the filters, dates and chosen report format into a
        /// rptReporteCuentaPorCobrarUI, and posts it Base64-encoded JSON. On success it opens the
        /// report viewer and saves the same object as this report's last entered values.
        /// </summary>
        void MetodoImprimir()
        {
            if (!_imprimiendo)
            {
                // Nothing is sent, and the flag stays clear, when any control inside the busy
                // container fails validation.
                if (Tools.ValidarControles(busy_reporte_utileria))
                {
                    _imprimiendo = true;
                    string _strPeriodo = string.Empty;
                    string _strWhere = string.Empty;
                    string _strOrden = string.Empty;
                    string _strFormato = string.Empty;

                    Viepv.ServiciosImpresionGenerica _servicios = new Viepv.ServiciosImpresionGenerica();

                    // Fills _strWhere and _strPeriodo from the filter boxes, using the
                    // "rptReporteCuentaPorCobrar" name and the "RC" argument.
                    _servicios.ObtenerFiltros(out _strWhere, out _strPeriodo, "rptReporteCuentaPorCobrar", "", "", _listaFiltros, true, "RC", "", false, 0, "", false, false, false);

                    #region Obtener Valores que están en el Filtro

                    // Collects the raw text of each filter in creation order; texts "A", "" and
                    // "C" join into "A||C", so empty filters still hold their place.
                    System.Collections.Generic.List<string> _filtros = new System.Collections.Generic.List<string>();

                    foreach (CajaTexto _item in _listaFiltros)
                    {
                        _filtros.Add(_item.Text);
                    }

                    #endregion

                    // The parameters object is the bound data context, so it already carries the
                    // values the user entered in the mapped controls.
                    rptReporteCuentaPorCobrarUI _rpt = (rptReporteCuentaPorCobrarUI)LayoutRoot_Fuente.DataContext;
                    _rpt.StrWhere = _strWhere;
                    // The report file name is the catalog's chosen format plus ".rpx".
                    _rpt.NombreRPX = ReporteActual.Reporte + ".rpx";
                    _rpt.Filtros = string.Join("|", _filtros.ToArray());
                    // Dates are sent as four-digit year, two-digit month and two-digit day; both
                    // are formatted even for reports without a date range.
                    _rpt.FechaInicioRender = ((DateTime)_rpt.FechaInicio).ToString("yyyyMMdd");
                    _rpt.FechaFinRender = ((DateTime)_rpt.FechaFin).ToString("yyyyMMdd");

                    // The printable range text is only set when the report uses dates.
                    if (ReporteActual.TieneRangoFechas)
                    {
                        _rpt.RangoFechas = _servicios.ObtenerRangoFechas(_rpt.FechaInicio, _rpt.FechaFin);
                    }

                    busy_reporte_utileria.IsBusy = true;

                    AjaxRequest _ajax = new AjaxRequest();
                    _ajax.Uri = "CuentasPorCobrar/GuardarParametroReporteCuentaPorCobrar";
                    _ajax.Params = new Dictionary<string, object>() { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) } };
                    // A failed request clears the flag so printing can be retried.
                    _ajax.AjaxResponseError += delegate(object s, EventArgs a)
                    {
                        _imprimiendo = false;
                    };
                    // The success path clears the flag and busy state, opens the viewer, then
                    // saves the sent parameters under the same file name that
                    // CargarUltimosTecleados reads.
                    _ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        _imprimiendo = false;
                        busy_reporte_utileria.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados + "_" + ReporteActual.Nombre + ".txt");
                    };
                    _ajax.Request();


                }
            }
        }
    }
}
