/*
 * Lets the user look up one sales document by company, branch, voucher type, series and folio. It
 * shows that document's delivery details and the signature images stored for its receipt, its
 * return and the driver's return. The selectors form a chain: company reloads branches, voucher
 * type reloads series, and leaving the folio box starts the lookup. The host form's FormComplete
 * event fills in the default company, branch and voucher type from the connection data. A further
 * tab sends positional parameter arrays to the server for two reports: customer satisfaction
 * surveys and returns. After each print, the values bound to the parameter panel are saved as JSON
 * in isolated storage and restored the next time the page loads.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Resources;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Servicios;
namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class ConsultaFirmasdeRecibidoPorDocumento : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Sale returned by the most recent successful folio lookup in BuscarComprobante. Both
        /// clear methods set it back to null, so it is null after a failed or cancelled lookup.
        /// </summary>
        Venta _venta;
        /// <summary>
        /// Document set by ObtenerDocumentos from the server reply, or a blank instance when the
        /// reply is empty. It is cleared together with _venta by both clear methods.
        /// </summary>
        DocumentoVentaCompra _documento;

        /// <summary>
        /// Walks up the element tree with AdministradorPersistencia.ObtenerPadre on every access
        /// instead of caching the result. Its value therefore depends on where this control sits at
        /// the moment it is read. The constructor checks it for null; the Loaded handler uses it
        /// directly.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase Pbase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
        }

        /// <summary>
        /// Same tree lookup for the Home.Principal host. It is used to open other screens by their
        /// display name and to read the connection's default company and branch ids.
        /// </summary>
        private Home.Principal Principal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, ""); }
        }

        /// <summary>
        /// Exposes the host page's button bar. The Loaded handler collapses that bar while this
        /// page is shown.
        /// </summary>
        public BarraBotones Barra
        {
            get { return Pbase.ObtenerBarraBotones(); }
        }

        /// <summary>
        /// Isolated-storage file name holding the last report parameters. CargarUltimoTeclado reads
        /// it, and it is rewritten after every print request on either report.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "rptVESC.txt";
        /// <summary>
        /// Guards the Loaded handler so its setup runs only the first time. Loaded can fire again
        /// when the control re-enters the tree, and every handler it subscribes would otherwise be
        /// attached again, repeating lookups and link actions.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// Report date range, copied from whichever print tab ran last. Both print methods
        /// overwrite these two fields before building their parameters.
        /// </summary>
        private DateTime _fechaInicial;
        private DateTime _fechaFinal;
        #endregion Propiedades

        #region  Constructor
        
        /// <summary>
        /// Wires the selector chain: picking a voucher type reloads the series list, and picking a
        /// company reloads the branch list. The print buttons react on mouse down; page-level setup
        /// waits for Loaded, when the host page can be found.
        /// </summary>
        public ConsultaFirmasdeRecibidoPorDocumento()
        {
            InitializeComponent();
            if(Pbase !=null)
            {
                // The help page is assigned only when a host page is already reachable while the
                // constructor runs.
                Pbase.AyudaPagina = "Ayuda02-10-23Ventas-VerFirmasRecibido.htm";
            }
            cboComprobante.NombreEntidad = "TipoComprobanteVenta";
            cboComprobante.ElementoSeleccionado += (s,a) => {BuscarSeries();};
            cboEmpresa.ElementoSeleccionado += (s, a) => { RecargarSucursal(); };
            this.Loaded += ConsultaFirmasdeRecibidoPorDocumento_Loaded;

            // Marking the button-up event as handled stops it from bubbling to parent elements;
            // the print itself is started on button down.
            btnImprimirRep.MouseLeftButtonUp += (s,a)=> { ((MouseButtonEventArgs)a).Handled = true; };
            btnImprimirRep.MouseLeftButtonDown += new MouseButtonEventHandler(btnImprimirRep_MouseLeftButtonDown);

            btnImprimirDev.MouseLeftButtonUp += (s, a) => { ((MouseButtonEventArgs)a).Handled = true; };
            btnImprimirDev.MouseLeftButtonDown += new MouseButtonEventHandler(btnImprimirDev_MouseLeftButtonDown);
        }

        /// <summary>
        /// Starts the returns report from the returns print button.
        /// </summary>
        void btnImprimirDev_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PrepararImpresionDevolucion();
        }
        /// <summary>
        /// Starts the satisfaction-survey report from its print button.
        /// </summary>
        void btnImprimirRep_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PrepararImpresion();
        }
        /// <summary>
        /// One-time page setup. It hides the host's print button and button bar, sets the title,
        /// and subscribes to FormComplete, which later applies the default selections. It then
        /// hooks the catalog links and the folio lost-focus lookup, sets today's dates, fills the
        /// fixed option lists, and finally restores the saved report parameters.
        /// </summary>
        void ConsultaFirmasdeRecibidoPorDocumento_Loaded(object sender, RoutedEventArgs e)
        {
            if(!_cargo)
            {
                _cargo = true;
                tabDoc.SelectionChanged += new SelectionChangedEventHandler(tabDoc_SelectionChanged);
                Pbase.MostrarBotonImprimir = false;
                Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                Pbase.Titulo = "Firmas de documentos ";
                Pbase.CajaTotalRegistros.Text = "";
                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                linkEmpresa.Hipervinculo_onClick += (s,a)=> { Principal.AbrirPantalla("Empresas"); };
                // The document lookup runs when the folio box loses focus, and BuscarComprobante
                // returns early if the box is empty.
                txtFolio.LostFocus += (s, a) => { BuscarComprobante(); };
                linkSucursal.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Sucursales"); };
                linkComprobante.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Tipos de Comprobantes de VENTAS"); };
                linkCatalogoPreguntasEncuestaSatisfaccion.Hipervinculo_onClick += new EventHandler(linkCatalogoPreguntasEncuestaSatisfaccion_Hipervinculo_onClick);
                linkCatalogoUbicacionEntregadoPor.Hipervinculo_onClick += new EventHandler(linkCatalogoUbicacionEntregadoPor_Hipervinculo_onClick);
                var parametros = Pbase;
                cfFechaDesde.Fecha = DateTime.Now;
                cfFechaHasta.Fecha = DateTime.Now;
                LlenarCombos();
                // Temporary binding source; CargarUltimoTeclado replaces it a few lines later with
                // saved or default values.
                var parametrosImpresion = new rptVerificadordeEncuestasdeSatisfaccionalClienteIsolate();
                LayoutRoot_Fuente.DataContext = parametrosImpresion;
                CargarUltimoTeclado();

            }
        }

        /// <summary>
        /// When the user switches tabs, the first tab checks the lookup keys in order: company,
        /// branch, voucher type, series, folio. Focus goes to the first one still unset, and the
        /// handler stops there. For example, with company and branch chosen but voucher type id 0,
        /// focus lands on the voucher type selector and the series and folio checks are skipped.
        /// </summary>
        private void tabDoc_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (tabDoc.SelectedIndex)
            {
                case 0:
                    {
                        if (cboEmpresa.SelectedId == 0)
                        {
                            cboEmpresa.Foco(1);
                            return;
                        }
                        if (cboSucursal.SelectedId == 0)
                        {
                            cboSucursal.Foco(1);
                            return;
                        }
                        if (cboComprobante.SelectedId == 0)
                        {
                            cboComprobante.Foco(1);
                            return;
                        }
                        if (cboSerie.SelectedId == 0)
                        {
                            cboSerie.Foco(1);
                            return;
                        }
                        if (string.IsNullOrEmpty(txtFolio.Text))
                        {
                            txtFolio.Foco(1);
                            return;
                        }
                        break;
                    } //Firmas Recibidas
                // The returns tab needs no preparation when selected.
                case 1:
                    {
                        break;
                    } // Firmas Devoluciones
                // The report tab only moves focus to the report name box.
                case 2:
                    {
                        txtNombreReporte.Foco(5);
                        break;
                    } // Encuesta de Satisfaccion
                default:
                    break;
            }
        }


        /// <summary>
        /// Opens a generic catalog window for UbicacionEntregadoPor records. It has two text
        /// columns: a unique key of up to 3 characters mapped to Clave, and a name of up to 150
        /// characters mapped to Nombre, shown 280 wide. The list is sorted by Clave, and the window
        /// is built fresh on every click.
        /// </summary>
        private void linkCatalogoUbicacionEntregadoPor_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var catalogo = new ctrlCatalogoGenerico(null);
            catalogo.Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) };
            catalogo.Titulo = "U (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            catalogo.CampoOrdenar = "Clave";
            catalogo.EtiquetaClave = "Entregado Por";
            catalogo.EtiquetaTotales = "Ubicaciones Entregado por";
            catalogo.Width = 770;
            catalogo.TituloReporte = "Ubicaciones Entregado por";
            catalogo.TipoEntidadLista = typeof(ListaUbicacionEntregadoPor);
            catalogo.TipoEntidad = typeof(UbicacionEntregadoPor);

            catalogo.Columnas = new ListaColumnaGrid
            {
                
                        new ColumnaGrid { 
                            // Unico marks this key column as the unique field of each catalog row.
                            Unico = true, 
                            TipoEditor = enumTipoEditor.Texto  , 
                            Encabezado = "Clave" , 
                            EsObligatorio = false, 
                            Longitud = 3, 
                            TipoDato = enumTipoDato.Texto , 
                            PropiedadMapeo = "Clave",
                            Alineacion = TextAlignment.Left,
                        },
                        new ColumnaGrid { 
                            Encabezado = "Entregado por" , 
                            TipoEditor = enumTipoEditor.Texto , 
                            EsObligatorio = false,
                            Longitud  = 150 , 
                            TipoDato = enumTipoDato.Texto , 
                            Width =  280,
                            PropiedadMapeo = "Nombre" },
            };

            catalogo.Show();
            return;
        }
        /// <summary>
        /// Opens the same generic catalog for survey questions. It has the key and question text
        /// columns plus three required checkbox columns for yes/no type, 1-5 rating type and
        /// active. Each checkbox column names a Render entry for how its value is shown in the
        /// grid.
        /// </summary>
        private void linkCatalogoPreguntasEncuestaSatisfaccion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var catalogo = new ctrlCatalogoGenerico(null);
            catalogo.Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) };
            catalogo.Titulo = "Preguntas para Encuesta de Satisfaccion (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            catalogo.CampoOrdenar = "Clave";
            catalogo.EtiquetaClave = "Pregunta";
            catalogo.EtiquetaTotales = "Preguntas para Encuesta de Satisfacción";
            catalogo.Width = 770;
            catalogo.TituloReporte = "Preguntas para Encuesta de Satisfaccion";
            catalogo.TipoEntidadLista = typeof(ListaPreguntaEncuestaSatisfaccionEntrega);
            catalogo.TipoEntidad = typeof(PreguntaEncuestaSatisfaccionEntrega);

            catalogo.Columnas = new ListaColumnaGrid
            {
                
                        new ColumnaGrid { 
                            Unico = true, 
                            TipoEditor = enumTipoEditor.Texto  , 
                            Encabezado = "Clave" , 
                            EsObligatorio = false, 
                            Longitud = 3, 
                            TipoDato = enumTipoDato.Texto , 
                            PropiedadMapeo = "Clave",
                            Alineacion = TextAlignment.Left,
                        },
                        new ColumnaGrid { 
                            Encabezado = "Pregunta" , 
                            TipoEditor = enumTipoEditor.Texto , 
                            EsObligatorio = false,
                            Longitud  = 150 , 
                            TipoDato = enumTipoDato.Texto , 
                            Width =  280,
                            PropiedadMapeo = "Nombre" },
                        new ColumnaGrid { 
                            Encabezado = "Tipo Si/No" , 
                            TipoEditor = enumTipoEditor.Check , 
                            EsObligatorio = true,
                            Longitud  = 1 , 
                            TipoDato = enumTipoDato.Texto , 
                            Width =  120,
                            PropiedadMapeo = "TipoSiNo" , Render = "TipoSiNoRender",
                            Alineacion = TextAlignment.Left},
                        
                        new ColumnaGrid { 
                            Encabezado = "Tipo Califica 1-5" , 
                            TipoEditor = enumTipoEditor.Check , 
                            EsObligatorio = true,
                            Longitud  = 1 , 
                            TipoDato = enumTipoDato.Texto , 
                            Width =  120,
                            PropiedadMapeo = "TipoCalifica110", Render = "TipoCalifica110Render",
                            Alineacion = TextAlignment.Left},
                        new ColumnaGrid { 
                            Encabezado = "Activa" , 
                            TipoEditor = enumTipoEditor.Check , 
                            EsObligatorio = true,
                            Longitud  = 1 , 
                            TipoDato = enumTipoDato.Texto , 
                            Width = 100,
                            PropiedadMapeo = "SaleEnEncuesta", Render = "SaleEnEncuestaRender",
                            Alineacion = TextAlignment.Left},
            };

            catalogo.Show();
            return;
        }
        /// <summary>
        /// Runs when the host form finishes loading. It selects the connection's company, reloads
        /// branches, and only in that reload's callback reloads voucher types with an empty filter.
        /// Each step waits for the previous reload, so each filter uses the id just set. If exactly
        /// one voucher type comes back, it is selected and its series are loaded; otherwise focus
        /// goes to the voucher type selector.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresa.SelectedId = Principal._datosConexion.idEmpresa;
            RecargarSucursal(delegate {
                cboComprobante.Recargar("", delegate {
                    if (cboComprobante.NumeroRegistros == 1)
                    {
                        cboComprobante.SelectedId = (int)cboComprobante.ObtenerPrimerId();
                        BuscarSeries();
                    }
                    else
                        cboComprobante.Foco(1);
                }, null);
            });
        }

        #endregion  Constructor

        #region Metodos

        /// <summary>
        /// Looks up the sale for the chosen company, branch, voucher type, series text and folio.
        /// The folio text is parsed with long.Parse, so it must be a whole number within the long
        /// range. The reply callback always switches to the first tab before examining the result.
        /// </summary>
        private void BuscarComprobante()
        {
            if (String.IsNullOrEmpty(txtFolio.Text))
                return;
            busy_alta_documentos.IsBusy = true;
            ServiciosVenta.BuscarVenta(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, long.Parse(txtFolio.Text),
                delegate(object s, EventArgs a)
                {
                    tabDoc.SelectedIndex= 0;
                    // A null result means no matching sale. The user is told, focus returns to the
                    // folio box once the alert is accepted, and the receipt fields are cleared.
                    if (s == null)
                    {
                        busy_alta_documentos.IsBusy = false;
                        CajaAlerta.Mostrar("No se encontró el Comprobante.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object x, EventArgs y) { txtFolio.Foco(0); });
                        LimpiarDatos();
                    }
                    else
                    {
                        _venta = (Venta)s;
                        // Only sales without a cancellation date are displayed. A sale that has
                        // one is rejected in the else branch below.
                        if (!_venta.FechaCancelacion.HasValue)
                        {
                                txtFecha.Fecha = _venta.FechaEmision.Value;
                                lblNombreCLiente.Text = string.Format("[{0}] - {1}", _venta.Cliente.Clave, _venta.Cliente.Nombre);
                                lblNombreRecibio.Text =_venta.NombreRecibeMercancia;
                                lblValorCalificaciondeServicio.Text=_venta.CalificacionServicio.ToString();
                                lblValorComentariosdelServicio.Text =_venta.ComentarioServicio;
                                // Amounts use grouping with two decimals. For example, 1234.5
                                // becomes "1,234.50" under a culture with comma grouping and dot
                                // decimals.
                                lblSubtotal.Text = _venta.TotalSubtotal.ToString("#,##0.00");
                                lbliva.Text = _venta.TotalIvaTrasladado.ToString("#,##0.00");
                                lblTotal.Text = _venta.Total.ToString("#,##0.00");
                                // The signature requests are sent without waiting. Each reply sets
                                // only its own image control, in whatever order the replies
                                // arrive.
                                MostrarFirmaRecibido(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, txtFolio.Text);


                                busy_alta_documentos.IsBusy = false;
                                //Devolucion--------
                                txtFechaDevolucion.Fecha = _venta.FechaEmision.Value;
                                lblNombreCLienteDevolucion.Text = string.Format("[{0}] - {1}", _venta.Cliente.Clave, _venta.Cliente.Nombre);
                                lblNombreRecibioDevolucion.Text = _venta.NombreDevuelveMercancia;
                                lblValorPorqueseHizolaDevolucion.Text=_venta.MotivodelaDevolucion;
                                lblSubtotalDevolucion.Text = _venta.TotalSubtotal.ToString("#,##0.00");
                                lblivaDevolucion.Text = _venta.TotalIvaTrasladado.ToString("#,##0.00");
                                lblTotalDevolucion.Text = _venta.Total.ToString("#,##0.00");
                                MostrarFirmaDevolucion(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, txtFolio.Text);
                                // The driver's return signature uses the same keys as the
                                // customer's, with a different file name built inside the method.
                                MostrarFirmaDevolucionChofer(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, txtFolio.Text);

                                chkTieneDevolucion.IsChecked=_venta.TieneDevolucion;

                              
                                busy_alta_documentos.IsBusy = false;
                        }
                        else
                        {
                            busy_alta_documentos.IsBusy = false;
                            // Cancelled sale: the busy indicator is cleared at once, but the
                            // fields are cleared and focus returns to the folio only after the
                            // user accepts the alert.
                            CajaAlerta.Mostrar("El Comprobante se encuentra cancelado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object x, EventArgs y) { LimpiarDatos(); txtFolio.Foco(1); });
                        }
                    }
                });
        }

        /// <summary>
        /// Clears the receipt tab's customer, amounts, folio and date, and drops both cached
        /// objects. The receiver name, rating, comment labels and signature images are not touched
        /// here.
        /// </summary>
        private void LimpiarDatos()
        {
            this.lblNombreCLiente.Text = "";
            this.lblSubtotal.Text = "";
            this.lbliva.Text = "";
            this.lblTotal.Text = "";
            this.txtFolio.Text = "";
            this.txtFecha.Text = "";
            _venta = null;
            _documento = null;
        }
        /// <summary>
        /// Return-tab counterpart of LimpiarDatos. It blanks the customer, amounts and date there
        /// and also drops _venta and _documento.
        /// </summary>
        private void LimpiarDatosDevolucion()
        {
            this.lblNombreCLienteDevolucion.Text = "";
            this.lblSubtotalDevolucion.Text = "";
            this.lblivaDevolucion.Text = "";
            this.lblTotalDevolucion.Text = "";
            this.txtFechaDevolucion.Text = "";
            _venta = null;
            _documento = null;
        }

        /// <summary>
        /// Reloads the series list filtered by the three selected ids. For example, company 1,
        /// branch 2 and voucher type 5 give "entidad.Empresa.Id = 1 and entidad.Sucursal.Id = 2 and
        /// entidad.TipoComprobante.Id = 5". The tabs stay disabled and the busy indicator stays on
        /// until the reload callback runs, so the user cannot trigger a lookup against a
        /// half-loaded list.
        /// </summary>
        private void BuscarSeries()
        {
            busy_alta_documentos.IsBusy =true;
            tabDoc.IsEnabled = false;
            cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), delegate
            {
                busy_alta_documentos.IsBusy = false;
                cboSerie.Text = "";
                tabDoc.IsEnabled = true;
                tabDoc.SelectedIndex = 0;
                // A single series is selected automatically and focus jumps to the folio. With
                // zero or several series, the user must pick one.
                if (cboSerie.NumeroRegistros == 1)
                {
                    cboSerie.SelectedId = (int)cboSerie.ObtenerPrimerId();
                    txtFolio.Foco(150);
                }
                else
                    cboSerie.Foco(150);

            }, null);
        }

        /// <summary>
        /// Reloads branches for the selected company. Once the reload finishes, it selects the
        /// connection's default branch id whatever company is chosen, then invokes the optional
        /// callback. FormComplete passes a callback to continue its chain; the company selector
        /// passes none.
        /// </summary>
        private void RecargarSucursal(EventHandler cb = null)
        {
            this.cboSucursal.Recargar(string.Format("entidad.Empresa.Id ={0}", this.cboEmpresa.SelectedId), delegate
            {
                cboSucursal.SelectedId = Principal._datosConexion.idSucursal;
                if (cb != null)
                {
                    cb.Invoke(null, new EventArgs());
                }
            }, null);
        }

        /// <summary>
        /// Posts the voucher id with tipo 1 and stores the result in _documento. An empty reply
        /// yields a blank document; otherwise the reply is read as JSON. The callback is invoked in
        /// both cases after _documento is set, and it must not be null because it is invoked
        /// directly.
        /// </summary>
        private void ObtenerDocumentos(long idComprobante, EventHandler callback)
        {
            AjaxRequest _request = new AjaxRequest
            {
                Uri = "Ventas/ObtenerDocumentosPorIdComprobante",
                Params = new Dictionary<string, object>() { { "idComprobante", idComprobante }, {"tipo", (int)1} },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        _documento = new DocumentoVentaCompra();
                    }
                    else
                    {
                        _documento = (DocumentoVentaCompra)JsonManager.ConvertJsonToObject(typeof(DocumentoVentaCompra), a.Result);
                    }
                    callback.Invoke(null, new EventArgs());
                }
            };
            _request.Request(null, null);
        }


        /// <summary>
        /// Requests the customer's receipt signature. The file name is voucher type id, series and
        /// folio followed by ".png": type 5, series "A" and folio "123" give "5A123.png", sent with
        /// esDevolucion false. An error or an empty reply leaves the current image unchanged.
        /// </summary>
        private void MostrarFirmaRecibido(int IdEmpresa, int IdSucursal, long IdTipoComprobante, string serie, string folio)
        {
            // The request is skipped only when the series and folio together are empty.
            if (!String.IsNullOrEmpty(serie + folio.ToString()))
            {
                AjaxRequest consulta = new AjaxRequest(); //peticion al Controller
                consulta.Uri = "Ventas/MostrarImagenFirmaSL";
                consulta.Params = new Dictionary<string, object>();
                consulta.Params.Add("nombre", IdTipoComprobante.ToString() +serie+ folio + ".png");
                consulta.Params.Add("idEmpresa", IdEmpresa);
                consulta.Params.Add("idSucursal", IdSucursal);
                consulta.Params.Add("idTipodeComprobante", IdTipoComprobante);
                consulta.Params.Add("serie", serie);
                consulta.Params.Add("folio", folio);
                consulta.Params.Add("esDevolucion", false);
                consulta.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a) //Evento que Espera la respuesta del Controller
                {

                    if (a.Error == null)
                    {
                        if (a.Result != "")
                        {
                            BitmapImage miImagen = new BitmapImage();
                            // The server reply carries a path with '|' where '/' belongs. For
                            // example, "firmas|5A123.png" becomes "firmas/5A123.png", which is
                            // then appended to the server address.
                            string bytes = a.Result.Replace('|', '/');
                            try
                            {

                                miImagen = new BitmapImage(new Uri(Tools.ServerUri() + bytes, UriKind.RelativeOrAbsolute));

                                if (miImagen != null)
                                {
                                    // The bitmap is built from a URI, so the picture is fetched by
                                    // the image control itself rather than by this callback.
                                    imagenFirma.Source = miImagen; //carga la imagen en el control img
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("No hay firma de  recibido para este documento o esta dañado ", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ee, EventArgs rr)
                                    {
                                        throw new Exception("Error al Cargar la Imagen  de la firma");
                                    });
                                }

                            }
                            catch (Exception er)
                            {
                                // Exceptions raised while building the URI or the bitmap are
                                // reported in an alert. The alert's accept callback then raises a
                                // new exception carrying the original message.
                                CajaAlerta.Mostrar("El Archivo de la imagen de la firma no se encontro o esta dañado ", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ee, EventArgs rr)
                              {
                                  throw new Exception("Error al Cargar la Imagen de la Firma " + er.Message);
                              });
                            }
                        }
                    }
                };
                consulta.Request(); //mandamos llamar a la peticion (al controlador)
            }
        }//Recibido



        /// <summary>
        /// Requests the customer's return signature. It sends the same file name as the receipt
        /// signature, "5A123.png" in the earlier example, but with esDevolucion true, and puts the
        /// result in imagenFirmaDevolucion.
        /// </summary>
        private void MostrarFirmaDevolucion(int IdEmpresa, int IdSucursal, long IdTipoComprobante, string serie, string folio)
        {
            if (!String.IsNullOrEmpty(serie + folio.ToString()))
            {
                AjaxRequest consulta = new AjaxRequest(); //peticion al Controller
                consulta.Uri = "Ventas/MostrarImagenFirmaSL";
                consulta.Params = new Dictionary<string, object>();
                consulta.Params.Add("nombre", IdTipoComprobante.ToString() + serie + folio + ".png");
                consulta.Params.Add("idEmpresa", IdEmpresa);
                consulta.Params.Add("idSucursal", IdSucursal);
                consulta.Params.Add("idTipodeComprobante", IdTipoComprobante);
                consulta.Params.Add("serie", serie);
                consulta.Params.Add("folio", folio);
                consulta.Params.Add("esDevolucion", true);
                consulta.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a) //Evento que Espera la respuesta del Controller
                {

                    if (a.Error == null)
                    {
                        if (a.Result != "")
                        {
                            BitmapImage miImagen = new BitmapImage();
                            // Same '|' to '/' conversion as the receipt signature before the path
                            // is appended to the server address.
                            string bytes = a.Result.Replace('|', '/');
                            try
                            {

                                miImagen = new BitmapImage(new Uri(Tools.ServerUri() + bytes, UriKind.RelativeOrAbsolute));

                                if (miImagen != null)
                                {
                                    imagenFirmaDevolucion.Source = miImagen; //carga la imagen en el control img
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("No hay firma de Devolución para este documento o esta dañado ", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ee, EventArgs rr)
                                    {
                                        throw new Exception("Error al Cargar la Imagen  de la firma");
                                    });
                                }

                            }
                            catch (Exception er)
                            {
                                CajaAlerta.Mostrar("El Archivo de la imagen de la firma de Devolución no se encontro o esta dañado ", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ee, EventArgs rr)
                                {
                                    throw new Exception("Error al Cargar la Imagen de la Firma " + er.Message);
                                });
                            }
                        }
                    }
                };
                consulta.Request(); //mandamos llamar a la peticion (al controlador)
            }
        }

        /// <summary>
        /// Requests the driver's return signature. The file name gains a "chofer_" prefix, for
        /// example "chofer_5A123.png", and is sent with esDevolucion true; the image goes to
        /// imagenFirmaDevolucionChofer.
        /// </summary>
        private void MostrarFirmaDevolucionChofer(int IdEmpresa, int IdSucursal, long IdTipoComprobante, string serie, string folio)
        {
            if (!String.IsNullOrEmpty(serie + folio.ToString()))
            {
                AjaxRequest consulta = new AjaxRequest(); //peticion al Controller
                consulta.Uri = "Ventas/MostrarImagenFirmaSL";
                consulta.Params = new Dictionary<string, object>();
                consulta.Params.Add("nombre", "chofer_"+IdTipoComprobante.ToString() + serie + folio + ".png");
                consulta.Params.Add("idEmpresa", IdEmpresa);
                consulta.Params.Add("idSucursal", IdSucursal);
                consulta.Params.Add("idTipodeComprobante", IdTipoComprobante);
                consulta.Params.Add("serie", serie);
                consulta.Params.Add("folio", folio);
                consulta.Params.Add("esDevolucion", true);
                consulta.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a) //Evento que Espera la respuesta del Controller
                {

                    if (a.Error == null)
                    {
                        if (a.Result != "")
                        {
                            BitmapImage miImagen = new BitmapImage();
                            string bytes = a.Result.Replace('|', '/');
                            try
                            {

                                miImagen = new BitmapImage(new Uri(Tools.ServerUri() + bytes, UriKind.RelativeOrAbsolute));

                                if (miImagen != null)
                                {
                                    imagenFirmaDevolucionChofer.Source = miImagen; //carga la imagen en el control img
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("No hay firma de Devolución para este documento o esta dañado ", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ee, EventArgs rr)
                                    {
                                        throw new Exception("Error al Cargar la Imagen  de la firma");
                                    });
                                }

                            }
                            catch (Exception er)
                            {
                                CajaAlerta.Mostrar("El Archivo de la imagen de la firma de Devolución no se encontro o esta dañado ", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ee, EventArgs rr)
                                {
                                    throw new Exception("Error al Cargar la Imagen de la Firma " + er.Message);
                                });
                            }
                        }
                    }
                };
                consulta.Request(); //mandamos llamar a la peticion (al controlador)
            }
        }

        #endregion Metodos

        #region Consulta. Encuesta de Satisfaccion

        /// <summary>
        /// Fills the fixed option lists for the report tab. Each option's Id, not its text, is what
        /// the print methods send, so the ids 1-4 here define the ordering codes. Both ordering
        /// selectors start on id 1, while the answer filter (1 = Si, 2 = No) gets no default
        /// selection here.
        /// </summary>
        private void LlenarCombos()
        {
            //Orden General
            var ordenadoPorDatos = new ListaConsultaGenerica();
            ordenadoPorDatos = new ListaConsultaGenerica{
                        new ConsultaGenerica{ Id = 1, Clave = "Fecha - Encuesta Pregunta", Nombre = "Fecha - Encuesta Pregunta" , ClaveNombre = "Fecha - Encuesta Pregunta"},
                        new ConsultaGenerica{ Id = 2, Clave = "Chofer-Fecha - Encuesta Pregunta", Nombre =  "Chofer-Fecha - Encuesta Pregunta", ClaveNombre = "Chofer-Fecha - Encuesta Pregunta"},
                        new ConsultaGenerica{ Id = 3, Clave = "Cliente - Chofer-Fecha", Nombre = "Cliente - Chofer-Fecha" , ClaveNombre = "Cliente - Chofer-Fecha"},
                        new ConsultaGenerica{ Id = 4, Clave = "Pregunta - Cliente - Fecha", Nombre = "Pregunta - Cliente - Fecha" , ClaveNombre = "Pregunta - Cliente - Fecha"},
            };
            this.cboOrdenadoPrimeroPor.ItemsSource = ordenadoPorDatos;
            this.cboOrdenadoPrimeroPor.SelectedId = 1;
            // Contenido

            var contenidoDatos = new ListaConsultaGenerica();
            contenidoDatos = new ListaConsultaGenerica{
                        new ConsultaGenerica{ Id = 1, Clave = "Si", Nombre = "Si" , ClaveNombre = "Si"},
                        new ConsultaGenerica{ Id = 2, Clave = "No", Nombre =  "No", ClaveNombre = "No"},
               
            };

            this.cboRespuesta.ItemsSource = contenidoDatos;

            var tipoprecioDatos = new ListaConsultaGenerica();
            // Orderings for the returns report. Its ids 1-4 are sent as
            // cboOrdenadoPrimeroPorDev.SelectedId by PrepararImpresionDevolucion.
            tipoprecioDatos = new ListaConsultaGenerica{
                        new ConsultaGenerica{ Id = 1, Clave = "Fecha - Serie - Folio", Nombre = "Fecha - Serie - Folio" , ClaveNombre = "Fecha - Serie - Folio"},
                        new ConsultaGenerica{ Id = 2, Clave = "Chofer-Fecha - Serie - Folio", Nombre =  "Chofer-Fecha - Fecha - Serie - Folio", ClaveNombre = "Chofer-Fecha - Fecha - Serie - Folio"},
                        new ConsultaGenerica{ Id = 3, Clave = "Cliente - Fecha - Serie - Folio", Nombre = "Cliente - Fecha - Serie - Folio" , ClaveNombre = "Cliente - Fecha - Serie - Folio"},
                        new ConsultaGenerica{ Id = 4, Clave = "Chofer - Cliente - Fecha - Serie - Folio", Nombre = "Chofer - Cliente - Fecha - Serie - Folio" , ClaveNombre = "Chofer - Cliente - Fecha - Serie - Folio"},
            };
            this.cboOrdenadoPrimeroPorDev.ItemsSource = tipoprecioDatos;
            this.cboOrdenadoPrimeroPorDev.SelectedId = 1;
        }

        /// <summary>
        /// Builds the survey report request from the report tab's controls. The dates are cast
        /// directly from the date pickers, so both must hold a value. The server receives the
        /// twelve values as one array and reads them by position, so their order must not change.
        /// </summary>
        private void PrepararImpresion()
        {
            _fechaInicial = (DateTime)cfFechaDesde.Fecha;
            _fechaFinal = (DateTime)cfFechaHasta.Fecha;

            var parametrosImpresion = new ViewModels.ServiciosImpresionGenerica();

            parametrosImpresion.ObtenerRangoFechas(_fechaInicial, _fechaFinal, 0, false);

            string NombreReporte = txtNombreReporte.Text;


            // Order: report name, start date, end date, ordering id, company, branch, answer id,
            // customer, question, series, folio, driver. Dates use yyyyMMdd, that is a four-digit
            // year then two-digit month and day with no separators. An unset combo sends "0", and
            // empty filter boxes send empty strings.
            var parametros = new string[] { 
              NombreReporte,
                                                _fechaInicial.ToString("yyyyMMdd"),
                                                
                                                _fechaFinal.ToString("yyyyMMdd"),

                                                cboOrdenadoPrimeroPor.SelectedId.ToString(),
                                                txtFiltroEmpresa.Text,
                                                txtFiltroSucursal.Text,
                                                //contenido
                                                cboRespuesta.SelectedId.ToString(),
                                                txtFiltroCliente.Text,
                                                txtFiltroPregunta.Text,
                                                txtFiltroSerie.Text,
                                                txtFiltroFolio.Text,
                                                txtFiltroChofer.Text
            };
            

            // The busy indicator stays on until the server replies. The reply then opens the
            // report viewer and saves the currently bound parameter object, so the next visit
            // restores these values.
            busy_alta_documentos.IsBusy = true;
            AjaxRequest _request = new AjaxRequest
            {
                Uri = "Ventas/GenerarImpresiondeEncuestasDeSatisfaccionAlCliente",
                Params = new Dictionary<string, object>() { 
                                                            { "parametrosSL", parametros}, 
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_alta_documentos.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    var valoresSerializados = (rptVerificadordeEncuestasdeSatisfaccionalClienteIsolate)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(valoresSerializados), _nombreArchivoUltimosTecleados);
                }
            };
            _request.Request(null, null);


        }

        /// <summary>
        /// Builds the returns report request the same way, from the returns controls. It sends
        /// thirteen positional values: the survey layout with the return reason id in place of the
        /// answer, the article in place of the question, and the delivery-location id appended
        /// last.
        /// </summary>
        private void PrepararImpresionDevolucion()
        {
            _fechaInicial = (DateTime)cfFechaDesdeDev.Fecha;
            _fechaFinal = (DateTime)cfFechaHastaDev.Fecha;

            var parametrosImpresion = new ViewModels.ServiciosImpresionGenerica();

            parametrosImpresion.ObtenerRangoFechas(_fechaInicial, _fechaFinal, 0, false);

            string NombreReporte = txtNombreReporteDev.Text;


            var parametros = new string[] { 
              NombreReporte,
                                                _fechaInicial.ToString("yyyyMMdd"),
                                                
                                                _fechaFinal.ToString("yyyyMMdd"),

                                                cboOrdenadoPrimeroPorDev.SelectedId.ToString(),
                                                txtFiltroEmpresaDev.Text,
                                                txtFiltroSucursalDev.Text,
                                                //contenido
                                                cboMovtivoDev.SelectedId.ToString(),
                                                txtFiltroClienteDev.Text,
                                                txtFiltroArticuloDev.Text,
                                                txtFiltroSerieDev.Text,
                                                txtFiltroFolioDev.Text,
                                                txtFiltroChoferDev.Text ,
                                                cboEntregadoEn.SelectedId.ToString()
                                          
            };


            busy_alta_documentos.IsBusy = true;
            AjaxRequest _request = new AjaxRequest
            {
                Uri = "Ventas/GenerarImpresiondeVerificadordeDevoluciones",
                Params = new Dictionary<string, object>() { 
                                                            { "parametrosSL", parametros}, 
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_alta_documentos.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    // Both reports save the same bound object to the same file, so one file holds
                    // the last values of both tabs.
                    var valoresSerializados = (rptVerificadordeEncuestasdeSatisfaccionalClienteIsolate)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(valoresSerializados), _nombreArchivoUltimosTecleados);
                }
            };
            _request.Request(null, null);


        }

        /// <summary>
        /// Carga o Crea un nuevo archivo para mantener los últimos valores tecleados para impresión
        /// </summary>
        private void CargarUltimoTeclado()
        {
            // Any non-empty text is treated as JSON from an earlier print and deserialized; the
            // file is read a second time for that. Otherwise a fresh object is given defaults:
            // today's dates for both reports, ordering and content options at 1, the two default
            // report titles, and page breaks off.
            var ultimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var parametrosImpresion = new rptVerificadordeEncuestasdeSatisfaccionalClienteIsolate();
            if (ultimoTeclado != "")
            {
                parametrosImpresion = (rptVerificadordeEncuestasdeSatisfaccionalClienteIsolate)JsonManager.ConvertJsonToObject(typeof(rptVerificadordeEncuestasdeSatisfaccionalClienteIsolate),
                    IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                parametrosImpresion.FechaInicio = DateTime.Now;
                parametrosImpresion.FechaFin = DateTime.Now;
                parametrosImpresion.FechaInicioDev = DateTime.Now;
                parametrosImpresion.FechaFinDev = DateTime.Now;
                parametrosImpresion.Contenido = 1;
                parametrosImpresion.Ordenado1 = 1;
                parametrosImpresion.Ordenado1Dev = 1;
                parametrosImpresion.Ordenado2 = 1;
                parametrosImpresion.Ordenado3 = 1;
                parametrosImpresion.NombreReporte = "VERIFICADOR DE ENCUESTAS DE SATISFACCION AL CLIENTE";
                parametrosImpresion.NombreReporteDev = "VERIFICADOR DE DEVOLUCIONES POR  MOVIL";
                parametrosImpresion.SaltoCuenta = false;
                parametrosImpresion.SaltoEmpresaSucursal = false;
            }
            // Binding this object makes every control bound inside LayoutRoot_Fuente show the
            // restored or default values, and it is also the object saved back after each print.
            LayoutRoot_Fuente.DataContext = parametrosImpresion;
        }

        #endregion Consulta

       
    }
}
