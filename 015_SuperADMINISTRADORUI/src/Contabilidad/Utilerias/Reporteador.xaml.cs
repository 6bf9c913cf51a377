/*
 * Lets the user pick an accounting report definition, builds its input form at run time, and sends
 * the chosen parameters to the server for printing. Choosing an entry in cboReportes calls
 * ObtenerReporteContabilidad, which loads the definition into ReporteActual and hands off to
 * DibujarReporte. DibujarReporte clears the panels and adds a name box, an optional date range,
 * three sort and content combos and one text box per filter. It then calls CargarUltimosTecleados
 * to restore the values last used for that report. MetodoImprimir gathers the form's DataContext
 * and the filter boxes in _listaFiltros, posts them, opens the report viewer and saves the values
 * for next time. Users with the VerConfiguracion permission also get hyperlinks that open catalog
 * windows for editing report definitions and print formats.
 */
#region Using

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using System.Windows.Documents;
using System.Net;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Servicios;
using VelleLio.Silverlight.Controls.Core;

#endregion

namespace SuperADMINISTRADOR.UI.Contabilidad.Utilerias
{
    public partial class Reporteador : PaginaBase
    {
        #region *** Constructor ***
        /// <summary>
        ///  Constructor de la Clase del Control.
        /// </summary>
        ///  
        SuperADMINISTRADOR.UI.Home.Principal _principal;

        /// <summary>
        /// Keeps the principal so its PermisosUsuario can decide at the end of the constructor
        /// whether the configuration hyperlinks are shown.
        /// </summary>
        public Reporteador(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            // Element Initializer
            InitializeComponent();
            _principal = principal;
            // Cleared here and after every request finishes, so MetodoImprimir accepts a new print
            // request.
            _imprimiendo = false;
            ServiciosBusquedaGenerica _Sbg = new ServiciosBusquedaGenerica();

            // Toolbar and page setup waits for Loaded, because the parent PaginaBase can only be
            // found once the control is in the visual tree.
            Loaded += new RoutedEventHandler(Reporteador_Loaded);
            this.cboReportes.Hipervinculo_onClick += (object s, EventArgs a) =>
                                                {
                                                    // Column order matters: index 2 is the Reporte combo
                                                    // that InicioEdicion and FinEdicionRenglon read by
                                                    // position, and indexes 4 to 7 are the hyperlink
                                                    // columns matched by the switch below. The Reporte
                                                    // column has no PropiedadMapeo, so its value is
                                                    // copied by hand in FinEdicionRenglon.
                                                    var Columnas = new ListaColumnaGrid {
                                                    new ColumnaGrid { Unico=true, Encabezado = "Clave", TipoEditor=enumTipoEditor.Caja, 
                                                        EsObligatorio=true, TextoObligatorio="Debe de indicar la Clave.", Longitud=2, TipoDato = enumTipoDato.Numero, 
                                                        PropiedadMapeo="Clave"},
                                                        new ColumnaGrid { Encabezado = "Nombre",PropiedadMapeo="Nombre", Longitud=100,TipoDato = enumTipoDato.LetraNumero, 
                                                        TipoEditor=enumTipoEditor.Caja, Width = 135, Render="Nombre"},
                                                        new ColumnaGrid { Encabezado = "Reporte", TipoEditor=enumTipoEditor.Combo, 
                                                        AutoCargarCombo=false, Width = 135, Render="Reporte"},
                                                        new ColumnaGrid { Encabezado = "Fechas", TipoEditor=enumTipoEditor.Check, 
                                                        Width = 55,PropiedadMapeo="TieneRangoFechas", Render="TieneRangoFechasRender", Alineacion=System.Windows.TextAlignment.Center},

                                                        new ColumnaGrid { Encabezado = "Contenido", TipoEditor=enumTipoEditor.None, TipoColumna=enumTipoColumna.HipervinculoRender, 
                                                        Width = 60,Render="ContenidoDetalleRender", Alineacion=System.Windows.TextAlignment.Center },
                                                        new ColumnaGrid { Encabezado = "Ordenado", TipoEditor=enumTipoEditor.None, TipoColumna=enumTipoColumna.HipervinculoRender, 
                                                        Width = 60,Render="OrdenadoPrimeroDetalleRender", Alineacion=System.Windows.TextAlignment.Center },
                                                        new ColumnaGrid { Encabezado = "DespuesPor", TipoEditor=enumTipoEditor.None, TipoColumna=enumTipoColumna.HipervinculoRender, 
                                                        Width = 75,Render="DespuesPorDetalleRender", Alineacion=System.Windows.TextAlignment.Center },
                                                        new ColumnaGrid { Encabezado = "Filtros", TipoEditor=enumTipoEditor.None, TipoColumna=enumTipoColumna.HipervinculoRender, 
                                                        Width = 60,Render="FiltrosDetalleRender", Alineacion=System.Windows.TextAlignment.Center }
                                                    };
                                                    // The catalog is built on cboReportes and saves each
                                                    // row as soon as it is captured, so the child
                                                    // catalogs opened from a row can filter by a saved
                                                    // Reporte.Id.
                                                    var _cat = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(cboReportes)
                                                    {
                                                        Icono = new Image
                                                        {
                                                            Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute))
                                                        },
                                                        Titulo = "Contabilidad - Reporteador (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                                        CampoOrdenar = "Clave",
                                                        Width = 735,
                                                        EtiquetaClave = "Reporte",
                                                        EtiquetaTotales = "Reportes",
                                                        TituloReporte = "Reportes",
                                                        Filtro = "",
                                                        TipoEntidad = typeof(Core.ReporteContabilidad),
                                                        TipoEntidadLista = typeof(Core.ListaReporteContabilidad),
                                                        Columnas = Columnas,
                                                        GuardarAlCapturarRenglon = true,

                                                    };
                                                    // The grid passes an object array as sender, holding
                                                    // the clicked row number and the column index.
                                                    _cat.GridCaptura.HipervinculoCeldaClic += new EventHandler((ss, aa) =>
                                                    {
                                                        Int32 Renglon = (Int32)((object[])ss)[0];
                                                        int Columna = (int)((object[])ss)[1];

                                                        ListaReporteContabilidad lista = _cat.GridCaptura.ObtenerListaDatos();
                                                        // Row numbers are 1-based here, so row 1 maps to
                                                        // list element 0.
                                                        var Reporte = lista[Renglon - 1] as ReporteContabilidad;
                                                        // Selects the clicked row so ItemSeleccionado
                                                        // matches the report whose details are being opened.
                                                        _cat.GridCaptura.SeleccionarRenglon(Renglon);
                                                        switch (Columna)
                                                        {
                                                            // Opens the content detail catalog limited to this
                                                            // report through a filter string; for a report with
                                                            // Id 12 the filter is "ReporteContabilidad.Id=12".
                                                            case 4: //Detalle
                                                                VelleLio.Silverlight.Controls.ctrlCatalogoGenerico cat4 = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico()
                                                                {
                                                                    Icono = new Image
                                                                    {
                                                                        Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute))
                                                                    },
                                                                    Titulo = "Contabilidad - Reporteador - Contenido Detalle (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                                                    CampoOrdenar = "Clave",
                                                                    Width = 574,
                                                                    EtiquetaClave = "Contenido Detalle",
                                                                    EtiquetaTotales = "Contenidos Detalle",
                                                                    TituloReporte = "Contenidos Detalle",
                                                                    Filtro = "ReporteContabilidad.Id=" + Reporte.Id,
                                                                    TipoEntidad = typeof(Core.ContenidoDetalleContabilidad),
                                                                    TipoEntidadLista = typeof(Core.ListaContenidoDetalleContabilidad),
                                                                    Columnas = ObtenerColumnasClaveNombreCatGen(),
                                                                    GuardarAlCapturarRenglon = true
                                                                };
                                                                // When the child window is closed with its exit
                                                                // button, the report catalog reloads its rows so the
                                                                // hyperlink columns reflect the edited details.
                                                                cat4.Barra_btnSalir += new EventHandler((sss, aaa) =>
                                                                {
                                                                    _cat.CargasEntidades();
                                                                });
                                                                cat4.Show();
                                                                break;
                                                            // Same pattern as column 4, for the primary sort
                                                            // options of the selected report.
                                                            case 5: //Ordenado
                                                                VelleLio.Silverlight.Controls.ctrlCatalogoGenerico cat5 = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico()
                                                                {
                                                                    Icono = new Image
                                                                    {
                                                                        Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute))
                                                                    },
                                                                    Titulo = "Contabilidad - Reporteador - Ordenado Por (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                                                    CampoOrdenar = "Clave",
                                                                    Width = 574,
                                                                    EtiquetaClave = "Ordenado Por",
                                                                    EtiquetaTotales = "Ordenados Por",
                                                                    TituloReporte = "Ordenados Por",
                                                                    Filtro = "ReporteContabilidad.Id=" + Reporte.Id,
                                                                    TipoEntidad = typeof(Core.OrdenadoPrimeroDetalleContabilidad),
                                                                    TipoEntidadLista = typeof(Core.ListaOrdenadoPrimeroDetalleContabilidad),
                                                                    Columnas = ObtenerColumnasClaveNombreCatGen(),
                                                                    GuardarAlCapturarRenglon = true
                                                                };
                                                                cat5.Barra_btnSalir += new EventHandler((sss, aaa) =>
                                                                {
                                                                    _cat.CargasEntidades();
                                                                });
                                                                cat5.Show();
                                                                break;
                                                            // Same pattern, for the secondary "after by" sort
                                                            // options.
                                                            case 6: //Despues
                                                                VelleLio.Silverlight.Controls.ctrlCatalogoGenerico cat6 = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico()
                                                                {
                                                                    Icono = new Image
                                                                    {
                                                                        Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute))
                                                                    },
                                                                    Titulo = "Contabilidad - Reporteador - Despues Por (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                                                    CampoOrdenar = "Clave",
                                                                    Width = 574,
                                                                    EtiquetaClave = "Despues Por",
                                                                    EtiquetaTotales = "Despues Por",
                                                                    TituloReporte = "Despues Por",
                                                                    Filtro = "ReporteContabilidad.Id=" + Reporte.Id,
                                                                    TipoEntidad = typeof(Core.DespuesPorDetalleContabilidad),
                                                                    TipoEntidadLista = typeof(Core.ListaDespuesPorDetalleContabilidad),
                                                                    Columnas = ObtenerColumnasClaveNombreCatGen(),
                                                                    GuardarAlCapturarRenglon = true
                                                                };
                                                                cat6.Barra_btnSalir += new EventHandler((sss, aaa) =>
                                                                {
                                                                    _cat.CargasEntidades();
                                                                });
                                                                cat6.Show();
                                                                break;
                                                            // Same pattern, for the filter fields, which
                                                            // DibujarReporte later turns into one text box each.
                                                            case 7: //filtros
                                                                VelleLio.Silverlight.Controls.ctrlCatalogoGenerico cat7 = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico()
                                                                {
                                                                    Icono = new Image
                                                                    {
                                                                        Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute))
                                                                    },
                                                                    Titulo = "Contabilidad - Reporteador - Filtros (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                                                                    CampoOrdenar = "Clave",
                                                                    Width = 574,
                                                                    EtiquetaClave = "Filtro",
                                                                    EtiquetaTotales = "Filtros",
                                                                    TituloReporte = "Filtros",
                                                                    Filtro = "ReporteContabilidad.Id=" + Reporte.Id,
                                                                    TipoEntidad = typeof(Core.FiltrosDetalleContabilidad),
                                                                    TipoEntidadLista = typeof(Core.ListaFiltrosDetalleContabilidad),
                                                                    Columnas = ObtenerColumnasClaveNombreCatGen(),
                                                                    GuardarAlCapturarRenglon = true
                                                                };
                                                                cat7.Barra_btnSalir += new EventHandler((sss, aaa) =>
                                                                {
                                                                    _cat.CargasEntidades();
                                                                });
                                                                cat7.Show();
                                                                break;
                                                        }
                                                    });

                                                    // Each time a row enters edit mode, the combo in
                                                    // column 2 is set up again and given the print
                                                    // formats in _formatos, which
                                                    // ObtenerFormatosdeImpresion loads when the form
                                                    // completes and reloads after the format editor
                                                    // closes.
                                                    _cat.GridCaptura.InicioEdicion += new EventHandler((ss, aa) =>
                                                    {
                                                        var Renglon = _cat.GridCaptura.ObtenerControlColumna(2) as ComboText;
                                                        Renglon.CampoMostrarPropiedad = "Nombre";
                                                        Renglon.CampoMostrarLista = "Nombre";
                                                        Renglon.WidthLista = 350;
                                                        Renglon.ItemsSource = _formatos;
                                                        Renglon.Longitud = 3000;
                                                        Renglon.TipoDato = enumTipoDato.LetraNumero;
                                                        // Copies the row's stored format name into the combo
                                                        // only when there is one, so a new row starts with
                                                        // an empty combo.
                                                        if (!string.IsNullOrEmpty(((Core.ReporteContabilidad)_cat.GridCaptura.ItemSeleccionado).Reporte))
                                                            Renglon.Text = ((Core.ReporteContabilidad)_cat.GridCaptura.ItemSeleccionado).Reporte;
                                                    });

                                                    // Writes the combo text back into the row's Reporte
                                                    // property when row editing ends; without this the
                                                    // chosen format would not be saved, because the
                                                    // column has no mapping.
                                                    _cat.GridCaptura.FinEdicionRenglon += new EventHandler((ss, aa) =>
                                                    {
                                                        ((Core.ReporteContabilidad)_cat.GridCaptura.ItemSeleccionado).Reporte= ((ComboText)_cat.GridCaptura.ObtenerControlColumna(2)).Text;
                                                    });


                                                    _cat.Show();
                                                };

            // A positive SelectedId loads and draws that report; zero or less means nothing is
            // selected, so the form is cleared.
            this.cboReportes.ElementoSeleccionado += new EventHandler((object s, EventArgs a) =>
                                            {
                                                if (cboReportes.SelectedId > 0)
                                                {
                                                    ObtenerReporteContabilidad(cboReportes.SelectedId);
                                                }
                                                else
                                                {
                                                    LimpiarArea();
                                                }
                                            });

            // Starts with an empty report so LimpiarArea and DibujarReporte always have a
            // ReporteActual to read, even before any report is chosen.
            ReporteActual = new Core.ReporteContabilidad();
            _listaFiltros = new List<object>();

            // Opens the print format editor; when it closes, the format list is fetched again so
            // the catalog combo offers the current formats.
            LabelEditarFormato.Hipervinculo_onClick += new EventHandler((object s, EventArgs a) =>
                                                    {
                                                        SuperADMINISTRADOR.UI.Catalagos.Reporteador _repFormato = new SuperADMINISTRADOR.UI.Catalagos.Reporteador(5);
                                                        _repFormato.CerroVentana += new EventHandler((object ss, EventArgs aa) =>
                                                            {
                                                                ObtenerFormatosdeImpresion();
                                                            });
                                                        _repFormato.Show();
                                                    });
            // Both configuration entry points, the combo hyperlink and the format editor link,
            // depend on the same VerConfiguracion permission.
            this.cboReportes.EsHipervinculo = _principal.PermisosUsuario.VerConfiguracion;
            this.LabelEditarFormato.Visibility = _principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion

        #region *** Eventos ***
        /// <summary>
        /// Loaded can fire again when the control is re-added to the tree; the _loaded flag ensures
        /// the toolbar handlers are attached only once, so one click does not start several prints.
        /// </summary>
        private void Reporteador_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded) 
            {
                // PaginaBase is null when no ancestor of that type exists, and then none of the
                // toolbar setup runs.
                if (this.PaginaBase != null) 
                {
                   // Once the host form completes, focus goes to the report combo and the print
                   // format list is loaded for the catalog editor.
                   this.PaginaBase.RequestManager.FormComplete+=new EventHandler((s,a)=>{
                        this.cboReportes.Foco(100);
                       
                        ObtenerFormatosdeImpresion();
                    });
                    this.PaginaBase.EsCatalogo = false;
                    // Hides every toolbar button and then shows only Imprimir, since printing is
                    // the only action of this page.
                    this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                    // Both the toolbar button and the page's own print event lead to
                    // MetodoImprimir, whose _imprimiendo check keeps a second request from
                    // starting while one is pending.
                    this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler((object s,EventArgs a)=>
                        {
                            MetodoImprimir();
                        });
                    this.PaginaBase.btnImprimir_onClick += new EventHandler((object s, EventArgs a) =>
                        {
                            MetodoImprimir();
                        });
                    this.PaginaBase.AyudaPagina = "Ayuda10-13Utilerias-Reporteador.htm";
                }

                _loaded = true;
            }
        }
        #endregion

        #region *** Propiedades ***

        /// <summary>
        /// Walks up the tree on every access, so it returns null until the control has a PaginaBase
        /// ancestor.
        /// </summary>
        private PaginaBase PaginaBase {
            get {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Holds the definition currently drawn: name, format file, date-range flag and the
        /// content, sort and filter detail lists that DibujarReporte turns into controls.
        /// </summary>
        public ReporteContabilidad ReporteActual
        {
            get { return _reporteActual; }
            set { _reporteActual = value; }
        }

        #endregion

        #region *** Métodos ***

        /// <summary>
        /// Fetches the print formats and deserializes the JSON reply into _formatos, which the
        /// Reporte combo of the catalog uses as its ItemsSource.
        /// </summary>
        private void ObtenerFormatosdeImpresion()
        {
            AjaxRequest _requestListaPlazaUsuario = new AjaxRequest();
            _requestListaPlazaUsuario.Uri = "Contabilidad/ObtenerFormatoImpresion";
            _requestListaPlazaUsuario.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                _formatos = (VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica), a.Result);
                
            });
            _requestListaPlazaUsuario.Request(null, null);
        }

        /// <summary>
        /// Restores the values last printed for the current report from isolated storage. The file
        /// name is the fixed prefix plus the report name, so a report named Balanza uses
        /// "contabilidad_rptReporteUtileriaUI_Balanza.txt".
        /// </summary>
        private void CargarUltimosTecleados()
        {
            var txt = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados + "_" + ReporteActual.Nombre + ".txt");
            // Defaults: today for both dates and 1 for Contenido, Orden and DespuesPor. The
            // controls' PropiedadMapeo values (NombreReporte, FechaInicio, FechaFin, Contenido,
            // Orden, DespuesPor) match these property names.
            var rpt = new rptReporteContabilidadUI() { NombreReporte = ReporteActual.Nombre, FechaInicio = DateTime.Now, FechaFin = DateTime.Now, Contenido=1,Orden=1, DespuesPor=1 };
            // The default object is set first, so the form has a DataContext even when nothing is
            // stored or the stored text fails to deserialize.
            LayoutRoot_Fuente.DataContext = rpt;
            if (txt.Trim() != "")
            {
                // A stored JSON object replaces the defaults only when it converts to
                // rptReporteContabilidadUI; otherwise the defaults stay.
                rpt = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptReporteContabilidadUI), txt) as rptReporteContabilidadUI;
                if (rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = rpt;
                }
            }

        }

        #region *** Reportes ***

        /// <summary>
        /// Shows the busy indicator, requests the definition by id, and on a reply without error
        /// replaces ReporteActual and redraws the form.
        /// </summary>
        private void ObtenerReporteContabilidad(int idReporteContabilidad)
        {
            this.busy_reporte_utileria.IsBusy = true;
            AjaxRequest _request = new AjaxRequest();
            _request.Uri = "Contabilidad/ObtenerReporteContabilidad";
            _request.Params = new Dictionary<string, object> { { "idReporteContabilidad", idReporteContabilidad } };
            _request.AjaxResponseError += new EventHandler((object s, EventArgs a) =>
            {
                // An error resets only the print flag; ReporteActual and the drawn form stay as
                // they were.
                _imprimiendo = false;
            });
            _request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, UploadStringCompletedEventArgs a) =>
            {
                this.busy_reporte_utileria.IsBusy = false;
                // Both ReporteActual and the form change only on success, so the two stay
                // consistent.
                if (a.Error == null)
                {
                    ReporteActual = (ReporteContabilidad)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ReporteContabilidad), a.Result);
                    DibujarReporte();
                }
            });
            _request.Request(null, null);
        }

        /// <summary>
        /// Builds the option controls in spOpcionesReporte and the filter boxes in spFiltroDatos
        /// while adding up their heights to size the grid rows and field sets. Options start at 18
        /// and each row adds 20 (18 plus a 2 margin); the date row adds 17. With dates this gives
        /// 18+20+17+3×20 = 115, so fsOpcionesReporte is 143; without dates it is 98 and 126.
        /// TabIndex starts at 2 and grows by one per control.
        /// </summary>
        private void DibujarReporte()
        {
            Double widthEtiqueta = 200;
            Double heightControles = 18;
            Double extensionSeparada = 2;
            int tabIndex = 2;
            Double altoOpcionesReporte = 18;
            Double altoFiltroReporte = 0;

            // Clears the previous report's controls and resets _listaFiltros first; otherwise
            // filter boxes from the earlier report would stay in the panel and in the print
            // filters.
            LimpiarArea();

            CajaTexto txtNombreReporte = new CajaTexto()
               {
                   HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                   Name = "txtNombreReporte",
                   VerticalAlignment = System.Windows.VerticalAlignment.Top,
                   Width = 655,
                   Etiqueta = "Nombre del Reporte",
                   WidthEtiqueta = widthEtiqueta,
                   Text = ReporteActual.Nombre,
                   TabIndex = tabIndex,
                   TextoAyuda = "Título del reporte (100 caracteres). Ejemplo: Reporte Generico.",
                   PropiedadMapeo = "NombreReporte",
                   TextoObligatorio = "Debe Capturar un Nombre del Reporte",
                   EsObligatorio = true,
                   Margin = new Thickness(0, extensionSeparada, 0, 0),
                   Height = heightControles
               };
            spOpcionesReporte.Children.Add(txtNombreReporte);

            // Sets the name again 50 ms later, after the control has been added to the panel.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(50, (object s, EventArgs a) =>
            {
                txtNombreReporte.Text = ReporteActual.Nombre;
            });

            altoOpcionesReporte += heightControles + extensionSeparada;
            tabIndex = tabIndex + 1;

            // The date row is added only when the definition asks for a date range; MetodoImprimir
            // uses the same flag to decide whether to compute RangoFechas.
            if (ReporteActual.TieneRangoFechas)
            {
                VelleLio.Silverlight.Controls.ctrlFecha txtFechaInicio;
                VelleLio.Silverlight.Controls.ctrlFecha txtFechaFin;
                StackPanel stackFechas = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal, Margin = new Thickness(0, extensionSeparada, 0, 0) };

                txtFechaInicio = new VelleLio.Silverlight.Controls.ctrlFecha()
                {
                    Height = 15,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    Name = "txtFechaInicio",
                    Width = 297,
                    Etiqueta = "Fecha",
                    WidthEtiqueta = widthEtiqueta,
                    TabIndex = tabIndex,
                    TextoAyuda = "Fecha Inicial.",
                    PropiedadMapeo = "FechaInicio",
                    TextoObligatorio = "Debe Capturar una Fecha Inicio",
                    EsObligatorio = true,
                    Fecha = DateTime.Now
                };
                stackFechas.Children.Add(txtFechaInicio);
                tabIndex = tabIndex + 1;
                txtFechaFin = new VelleLio.Silverlight.Controls.ctrlFecha()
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
                    Fecha = DateTime.Now,
                };
                stackFechas.Children.Add(txtFechaFin);
                tabIndex = tabIndex + 1;
                // A change to either date runs ValidaFechas, so the end date is never earlier than
                // the start date.
                txtFechaInicio.FechaSeleccionada += new EventHandler((object s, EventArgs a) =>
                {
                    ValidaFechas(txtFechaInicio, txtFechaFin);
                });
                txtFechaFin.FechaSeleccionada += new EventHandler((object s, EventArgs a) =>
                {
                    ValidaFechas(txtFechaInicio, txtFechaFin);
                });

                // Both dates are set to today again after 50 ms, once the controls are in the
                // panel.
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(50, (object s, EventArgs a) =>
                {
                    txtFechaInicio.Fecha = DateTime.Now;
                    txtFechaFin.Fecha = DateTime.Now;
                });
                spOpcionesReporte.Children.Add(stackFechas);
                // The date row adds its own height of 15 plus the margin, not heightControles.
                altoOpcionesReporte += Convert.ToDouble("15") + extensionSeparada;
            }

            VelleLio.Silverlight.Controls.ComboText cboContenido = new VelleLio.Silverlight.Controls.ComboText()
            {
                Name = "cboContenido",
                AutoCargar = false,
                EsObligatorio = true,
                Etiqueta = "Contenido",
                Height = heightControles,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                PropiedadMapeo = "Contenido",
                TabIndex = tabIndex,
                Text = "",
                TextoAyuda = "Indicar el Contenido del Reporte",
                Width = 355,
                WidthEtiqueta = widthEtiqueta,
                WidthEtiquetaDerecha = 0,
                WidthLista = 350,
                TextoObligatorio="Debe Capturar un Contenido"
                , Margin = new Thickness(0, extensionSeparada, 0, 0)
            };
            // After 100 ms the combo is filled from ContenidoDetalle, each item using Clave as its
            // id and Nombre as its text, and the first item is selected; an empty list leaves the
            // combo without items.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (object s, EventArgs a) =>
                    {
                      
                        int i = 1;
                        foreach (var item in ReporteActual.ContenidoDetalle)
                        {
                            AgregarItemCombo(cboContenido, item.Clave, item.Nombre);
                            i++;
                        }

                        cboContenido.SeleccionarPrimerItem();
                    });
            spOpcionesReporte.Children.Add(cboContenido);
            altoOpcionesReporte += heightControles + extensionSeparada;
            tabIndex = tabIndex + 1;

            // Primary sort combo, built and filled like the content combo but from
            // OrdenadoPrimeroDetalle, and bound to Orden.
            VelleLio.Silverlight.Controls.ComboText OrdenadoPrimeroPor = new VelleLio.Silverlight.Controls.ComboText()
            {
                Name = "cboOrdenadoPrimeroPor",
                AutoCargar = false,
                EsObligatorio = true,
                Etiqueta = "Ordenado primero por",
                Height = heightControles,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                PropiedadMapeo = "Orden",
                TabIndex = tabIndex,
                Text = "",
                TextoAyuda = "Indicar el Orden del Reporte",
                Width = 355,
                WidthEtiqueta = widthEtiqueta,
                WidthEtiquetaDerecha = 0,
                WidthLista = 350,
                TextoObligatorio = "Debe Capturar un Ordenado"
                , Margin = new Thickness(0, extensionSeparada, 0, 0)
            };
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (object s, EventArgs a) =>
            {

                int i = 1;
                foreach (var item in ReporteActual.OrdenadoPrimeroDetalle)
                {
                    AgregarItemCombo(OrdenadoPrimeroPor, item.Clave, item.Nombre);
                    i++;
                }

                
                OrdenadoPrimeroPor.SeleccionarPrimerItem();
            });
            spOpcionesReporte.Children.Add(OrdenadoPrimeroPor);
            altoOpcionesReporte += heightControles + extensionSeparada;
            tabIndex = tabIndex + 1;


            // Secondary sort combo, filled from DespuesPorDetalle and bound to DespuesPor.
            VelleLio.Silverlight.Controls.ComboText DespuesPor = new VelleLio.Silverlight.Controls.ComboText()
            {
                Name = "cboDespuesPor",
                AutoCargar = false,
                EsObligatorio = true,
                Etiqueta = "Después por",
                Height = heightControles,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                PropiedadMapeo = "DespuesPor",
                TabIndex = tabIndex,
                Text = "",
                TextoAyuda = "Ordenado después por.",
                Width = 355,
                WidthEtiqueta = widthEtiqueta,
                WidthEtiquetaDerecha = 0,
                WidthLista = 350,
                TextoObligatorio = "Debe Capturar un Ordenado Despues"
                , Margin = new Thickness(0, extensionSeparada, 0, 0)
            };
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (object s, EventArgs a) =>
            {

                int i = 1;
                foreach (var item in ReporteActual.DespuesPorDetalle)
                {
                    AgregarItemCombo(DespuesPor, item.Clave, item.Nombre);
                    i++;
                }

                DespuesPor.SeleccionarPrimerItem();
            });
            spOpcionesReporte.Children.Add(DespuesPor);
            altoOpcionesReporte += heightControles + extensionSeparada;
            tabIndex = tabIndex + 1;

            Int32 i1 = 1;
            CajaTexto ultimofiltro = null;
            // One text box per filter definition, named and mapped by its Nombre; a filter named
            // Cuenta gets PropiedadFiltroReporte "entidad.Cuenta.Clave". Each box also goes into
            // _listaFiltros, which MetodoImprimir reads in this same order.
            foreach (var item in ReporteActual.FiltrosDetalle)
            {
                CajaTexto txt = new CajaTexto()
                {
                    Name = "txt_" + item.Nombre,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top,
                    Width = 655,
                    Etiqueta = item.Nombre,
                    WidthEtiqueta = widthEtiqueta,
                    TabIndex = tabIndex,
                    TipoDato = enumTipoDato.LetraNumero,
                    TextoAyuda = "",
                    PropiedadFiltroReporte = "entidad." + item.Nombre + ".Clave",
                    PropiedadMapeo = item.Nombre,
                    Height = heightControles,
                    Margin = new Thickness(0, extensionSeparada, 0, 0)
                };
                // i1 counts from 1, so the box equal to Count is the last filter; with no filters,
                // ultimofiltro stays null.
                if (i1 == ReporteActual.FiltrosDetalle.Count)
                {
                    ultimofiltro = txt;
                }
                spFiltroDatos.Children.Add(txt);

                _listaFiltros.Add(txt);
               
                altoFiltroReporte += heightControles + extensionSeparada;
                tabIndex = tabIndex + 1;
                i1++;
            }

            // Applies the summed heights; the filter field set collapses when the report has no
            // filters and is otherwise 28 plus 20 per filter, so three filters give 88.
            rowOpcionesReporte.Height = new GridLength(altoOpcionesReporte);
            rowFiltrosReporte.Height = new GridLength(altoFiltroReporte);
            fsOpcionesReporte.Height = 28 + altoOpcionesReporte;
            fsFiltroDatos.Height = ReporteActual.FiltrosDetalle.Count > 0 ? 28 + altoFiltroReporte : 28;
            fsFiltroDatos.Visibility = ReporteActual.FiltrosDetalle.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

            // Navigation is assigned only after every control has been added, so it covers the
            // whole generated form.
            Navegacion.AsignarNavegacion(LayoutRoot_Fuente);

            // Moving forward from the last filter starts printing, and its next control wraps back
            // to the name box.
            if (ultimofiltro != null)
            {
                ultimofiltro.EsUltimoControl = true;
                ultimofiltro.ControlSiguiente = txtNombreReporte;
                ultimofiltro.OnControlAdelante+=new EventHandler((s,a)=>
                    {
                        MetodoImprimir();
                    });
            }
            txtNombreReporte.Foco(100);
            // Restores the saved values after 100 ms, replacing the DataContext with the last-used
            // parameters for this report.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (object s, EventArgs a) =>
            {
                CargarUltimosTecleados();
            });

        }

        /// <summary>
        /// Empties both panels and _listaFiltros and puts the rows and field sets back to their
        /// base heights of 18 and 0, plus the 28 of each field set.
        /// </summary>
        private void LimpiarArea()
        {
            Double altoOpcionesReporte = 18;
            Double altoFiltroReporte = 0;

            _listaFiltros = new List<object>();
            spOpcionesReporte.Children.Clear();
            spFiltroDatos.Children.Clear();

            rowOpcionesReporte.Height = new GridLength(altoOpcionesReporte);
            rowFiltrosReporte.Height = new GridLength(altoFiltroReporte);
            fsOpcionesReporte.Height = 28 + altoOpcionesReporte;
            // Visibility still follows ReporteActual's filter count, so it depends on which report
            // ReporteActual holds when this runs.
            fsFiltroDatos.Height = ReporteActual.FiltrosDetalle.Count > 0 ? 28 + altoFiltroReporte : 28;
            fsFiltroDatos.Visibility = ReporteActual.FiltrosDetalle.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

        }

        /// <summary>
        /// Creates the combo's list on first use, then appends an item with the given id whose
        /// Clave and ClaveNombre both carry the name.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, ClaveNombre = nombre });
        }

        /// <summary>
        /// Keeps the range ordered by moving the end date up to the start date when the start is
        /// later; the start date itself is never changed. Nothing happens while either date is
        /// null.
        /// </summary>
        private void ValidaFechas(VelleLio.Silverlight.Controls.ctrlFecha _fechaInicio, VelleLio.Silverlight.Controls.ctrlFecha _fechaFin)
        {
            if (_fechaInicio.Fecha != null && _fechaFin.Fecha != null)
            {
                if (_fechaInicio.Fecha > _fechaFin.Fecha)
                {
                    _fechaFin.Fecha = _fechaInicio.Fecha;
                }
            }
        }

        /// <summary>
        /// Columns shared by the four detail catalogs: a unique, required numeric Clave of at most
        /// 2 characters and a required Nombre of up to 100 characters.
        /// </summary>
        private VelleLio.Silverlight.Controls.Core.ListaColumnaGrid ObtenerColumnasClaveNombreCatGen()
        {
            var cols = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid {
                new VelleLio.Silverlight.Controls.Core.ColumnaGrid { Unico=true, Encabezado = "Clave", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Caja, EsObligatorio=true, TextoObligatorio="Debe de indicar la Clave.", Longitud=2, TipoDato = enumTipoDato.Numero, PropiedadMapeo="Clave" },
                new VelleLio.Silverlight.Controls.Core.ColumnaGrid { Encabezado = "Nombre", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Caja, EsObligatorio=true, Longitud=100, TextoObligatorio = "Debe de indicar el nombre.", TipoDato = enumTipoDato.LetraNumero, Width = 350, PropiedadMapeo="Nombre"}
                      };

            return cols;
        }


        #region *** Imprimir Reporte ***

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        /// <summary>
        /// Runs only when no print is in progress and ValidarControles accepts the controls under
        /// busy_reporte_utileria; otherwise the call does nothing.
        /// </summary>
        private void MetodoImprimir()
        {
            if (!_imprimiendo && VelleLio.Silverlight.Base.Tools.ValidarControles(this.busy_reporte_utileria))
            {
                _imprimiendo = true;

                String StrFiltro = String.Empty;
                string StrFiltroParametrizados = String.Empty;
                ViewModels.ServiciosImpresionGenerica _Srv = new ViewModels.ServiciosImpresionGenerica();

                // ObtenerFiltros builds the where clause from the filter boxes in _listaFiltros,
                // returning it in StrFiltro and a parameterized form in StrFiltroParametrizados.
                _Srv.ObtenerFiltros(out StrFiltro, out StrFiltroParametrizados, "rptReporteContabilidad", "", "", _listaFiltros, true, "RC", "", false, 0, "", false, false, false);

                // Joins the filter texts with "|" in panel order; two boxes holding 100 and A give
                // "100|A", and an empty box leaves an empty segment.
                List<string> lista = new List<string>();
                foreach (object item in this._listaFiltros)
                {
                    lista.Add(((CajaTexto)item).Text);
                }
                // The DataContext set by CargarUltimosTecleados already holds the bound name,
                // dates and combo choices; the lines below add the computed fields.
                rptReporteContabilidadUI _rpt = ((rptReporteContabilidadUI)LayoutRoot_Fuente.DataContext);
                _rpt.StrWhere = StrFiltro;
                // The server report file is the definition's format name plus ".rpx"; a format
                // named Balanza becomes "Balanza.rpx".
                _rpt.NombreRPX = this.ReporteActual.Reporte + ".rpx";
                _rpt.Filtros = string.Join("|", lista.ToArray());
                // Both dates are always rendered as eight-digit year, month and day text, even
                // when the report has no date range, because CargarUltimosTecleados gives them a
                // value.
                _rpt.FechaInicioRender = _rpt.FechaInicio.Value.ToString("yyyyMMdd");
                _rpt.FechaFinRender = _rpt.FechaFin.Value.ToString("yyyyMMdd");
                if (this.ReporteActual.TieneRangoFechas)
                {
                    _rpt.RangoFechas = _Srv.ObtenerRangoFechas(_rpt.FechaInicio, _rpt.FechaFin, 0, false);
                }
                busy_reporte_utileria.IsBusy = true;

                AjaxRequest _request = new AjaxRequest();
                _request.Uri = "Contabilidad/GuardarParametroReporteContabilidad";
                // The parameters go as JSON, then Base64 encoded, in a single objParametros value.
                _request.Params = new Dictionary<string, object> { { "objParametros", VelleLio.Silverlight.Base.Security.Base64Encode(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt)) } };
                _request.AjaxResponseError += new EventHandler((object s, EventArgs a) =>
                {
                    _imprimiendo = false;
                });
                // On reply the flag and busy indicator are cleared, the report viewer opens, and
                // the same JSON is stored under the file name CargarUltimosTecleados reads, so the
                // next time this report is opened the form shows these values.
                _request.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, UploadStringCompletedEventArgs a) =>
                {

                    _imprimiendo = false;
                    this.busy_reporte_utileria.IsBusy = false;
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados + "_" + this.ReporteActual.Nombre + ".txt");
                });
                _request.Request(null, null);
            }
        }
        #endregion

        #endregion

        #endregion

        #region *** Variables Privadas ***

        /// <summary>
        /// True from the start of a print request until its reply or error arrives; MetodoImprimir
        /// will not start another request while it is set.
        /// </summary>
        private bool _imprimiendo;
        private bool _loaded;
        /// <summary>
        /// The filter text boxes of the drawn report, in panel order; replaced on every clear and
        /// redraw.
        /// </summary>
        IList<object> _listaFiltros;
        /// <summary>
        /// Print formats offered in the catalog's Reporte combo; null until the first reply of
        /// ObtenerFormatosdeImpresion.
        /// </summary>
        VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica _formatos;


        Core.ReporteContabilidad _reporteActual;
        /// <summary>
        /// Prefix of the isolated storage file names; the report name is appended to keep one file
        /// per report.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "contabilidad_rptReporteUtileriaUI";

        #endregion

    }
}
