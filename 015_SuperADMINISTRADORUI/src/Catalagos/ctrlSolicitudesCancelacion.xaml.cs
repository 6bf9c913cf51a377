/*
 * Shows a draggable, collapsible panel listing received tax receipts with pending cancellation
 * requests, hosted in a Popup sized to the browser's available screen area. Activar builds the
 * popup, wires the button and grid events, and starts the searches. BuscarComprobantes fetches the
 * list from the server, fills the grid and the count label, and opens the popup only when the list
 * has items. Minimiza and Maximiza animate the control's height between 22 and the height saved at
 * the last collapse, sharing _expandido and heigthAnterior. Clicking a grid link either requests a
 * printable file or the XML for that receipt, and opens the returned path in a new browser window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Net;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using Microsoft.Expression.Interactivity;
using Microsoft.Expression.Interactivity.Layout;
using System.Windows.Interactivity;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Media.Imaging;
using System.Windows.Media.Effects;
namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlSolicitudesCancelacion : UserControl
    {
        #region Variables
        /// <summary>
        /// True while the panel is at full height. It starts true, so Maximiza does nothing until
        /// Minimiza has saved a height to restore.
        /// </summary>
        bool _expandido = true;
        /// <summary>
        /// Last list received from the server. It starts empty, and Minimiza and Maximiza both
        /// return early while it has no items.
        /// </summary>
        private ListaComprobanteDTO _listaComprobantes = new ListaComprobanteDTO();
        #endregion
        #region Propiedades
        public Principal Principal { get; set; }
        #endregion
        public ctrlSolicitudesCancelacion()
        {            
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ctrlSolicitudesCancelacion_Loaded);
        }
        /// <summary>
        /// Loaded can fire again whenever the control re-enters the visual tree, so this flag
        /// limits the grid setup to the first time.
        /// </summary>
        bool loaded = false;
        void ctrlSolicitudesCancelacion_Loaded (object sender, RoutedEventArgs e)
        {
            if (loaded)
                return;
            loaded = true;
            // Tells the grid which item type and list type it holds.
            this.gridComprobantes.TipoEntidadCaptura = typeof (ComprobanteDTO);
            this.gridComprobantes.TipoEntidadCapturaLista = typeof (ListaComprobanteDTO);
        }
        #region Metodos
        /// <summary>
        /// Needs the host Principal before the panel is used, since the mailbox link calls back
        /// into it. Each call builds a new popup and attaches every handler again.
        /// </summary>
        public void Activar (Principal pr)
        {
            Principal = pr;
            // Runs a search at once, then passes the timer helper a callback with 300 that
            // searches again. The _buscando flag keeps a new request from starting while one is
            // still pending.
            BuscarComprobantes();
            VelleLio.Silverlight.Base.Tools.Timer(300, (s, a) =>
                {
                    BuscarComprobantes();
                });
            // Fixed width of 942 (1000 - 100 + 42).
            this.Width = 1000 - 100 + 42;
            var pup = new Popup();
            pup.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            pup.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            this.Margin = new Thickness (0, 50, 0, 50);
            pup.Child = new Grid { };
            (pup.Child as Grid).Children.Add (this);            
            // Reads the browser's available screen size through JavaScript, keeping 20
            // horizontally and 60 vertically as margin, so the popup's grid covers nearly the
            // whole screen.
            var width = (double) HtmlPage.Window.Eval ("screen.availWidth") - 20;
            var height = (double) HtmlPage.Window.Eval ("screen.availHeight") - 60;            
            // If either value came out negative, the size is read three more times and the last
            // read is kept, whatever its value.
            if (width < 0 || height < 0)
            {
                for (int intento = 0; intento < 3; intento++)
                {
                    width = (double) HtmlPage.Window.Eval ("screen.availWidth") - 20;
                    height = (double) HtmlPage.Window.Eval ("screen.availHeight") - 60;
                }
            }
            (pup.Child as Grid).Width = width;
            (pup.Child as Grid).Height = height;
            pup.VerticalOffset = 0;
            pup.HorizontalOffset = 0;
            Canvas.SetZIndex (pup, 0);  
            // Kept so BuscarComprobantes can open or close the popup depending on whether any
            // requests were found.
            _popup = pup;
            // Lets the user drag the panel with the mouse, kept within its parent grid's bounds.
            MouseDragElementBehavior ig = new MouseDragElementBehavior ();
            ig.ConstrainToParentBounds = true;
            ig.Attach (this);
            
            // The callback toggles the count label between visible and collapsed on each tick, so
            // the label blinks.
            VelleLio.Silverlight.Base.Tools.Timer(1, (s, a) =>
                {
                    if (lblNumero.Visibility == Visibility.Collapsed)
                        lblNumero.Visibility = Visibility.Visible;
                    else
                        lblNumero.Visibility = Visibility.Collapsed;
                });

            // Collapses the panel before asking the host to open the tax mailbox screen in query
            // mode.
            lblAbrirBuzon.Hipervinculo_onClick += (s, a) =>
                {
                    Minimiza();
                    Principal.AbrirPantalla("Buzón Tributario SAT", abrirConsulta: true, esBuzonTributario: true);
                };
            // Marks the press as handled so it is not treated as a normal bubbling event by the
            // dragged control above. The real action runs on release.
            imgRefrescar.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                };
            imgRefrescar.MouseLeftButtonUp += (s, a) =>
                {
                    // Refresh only acts while expanded; in the collapsed state the click is
                    // ignored.
                    if (_expandido)
                        BuscarComprobantes();
                };
            imgCerrar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };
            // The same image toggles: it collapses when expanded and restores when collapsed.
            imgCerrar.MouseLeftButtonUp += (s, a) =>
                {
                    if (_expandido)
                        Minimiza();
                    else
                        Maximiza();
                };
            gridComprobantes.HipervinculoCeldaClic += (s, a) =>
                {
                    // The grid passes an object array as sender, holding the clicked row at index
                    // 0 and the column at index 1.
                    var renglon = (int) ((object[]) (s))[0];
                    var columna = (int) ((object[]) (s))[1];

                    gridComprobantes.SeleccionarRenglon(renglon);
                    var comprobante = (ComprobanteDTO) gridComprobantes.ItemSeleccionado;
                    var eslink = false;
                    // Column 0 is the print link; any other link column shows the XML.
                    eslink = (columna == 0);

                    // An empty issuer RFC blocks both actions and only shows an information alert.
                    if (comprobante.EmisorRFC == "")
                    {
                        CajaAlerta.Mostrar("No es posible visualizar el CFDI, para visualizarlo debe de descargar los XML desde el SAT", 
                            enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar);
                    }
                    else
                    {
                        if (eslink)
                            ImprimirCFDCFDI(comprobante.Id.ToString().Split('|'));
                        else
                            funcionVerXml(comprobante.Id);
                    }
                    
                };
        }
        /// <summary>
        /// Requests the path of the received, non-payroll XML for the given id. It then opens the
        /// server URI followed by that path in a new browser window.
        /// </summary>
        private void funcionVerXml (long id)
        {
            this.busy.IsBusy = true;
            var atc = new AjaxRequest
            {
                Uri = "Fiscal/ConsultarXMLPorId",
                Params = new Dictionary<string, object> { { "id", id }, { "emitido", false }, { "esNomina", false } },
                AjaxResponse = new UploadStringCompletedEventHandler ((s, a) =>
                        {
                            this.busy.IsBusy = false;
                            var archivoXML = a.Result;
                            HtmlPage.Window.Invoke ("open", Tools.ServerUri() + archivoXML);

                        })
            };

            atc.Request();
        }
        /// <summary>
        /// Asks the server for a printable file of a received receipt, sending empresa and sucursal
        /// as 0. Only ids[0] goes in the request.
        /// </summary>
        private void ImprimirCFDCFDI(string[] ids)
        {
            this.busy.IsBusy = true;
            var atc = new AjaxRequest
            {
                Uri = "Fiscal/ImprimirComprobantesSL",
                Params = new Dictionary<string, object> { 
                { "ids", ids[0] },
                { "tipoBusqueda", "Recibido" },
                { "pantalla", "Imprimir, Enviar, Descargar y/o Regenerar Comprobantes Fiscales"}, 
                { "empresa", 0 }, { "sucursal", 0 }, { "esNomina", false}
                }
            };
            atc.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    if (a.Error == null)
                    {
                        // The response is a ServerResult. On failure its message is shown as a
                        // warning; on success the message holds the file path before the first
                        // '|'.
                        var ajax = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (!ajax.success)
                        {
                            CajaAlerta.Mostrar(ajax.message, enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { }, "");
                            return;
                        }
                        // For example, a message "tmp/a.pdf|x" opens the server URI followed by
                        // tmp/a.pdf.
                        var _ligaArchivo = Tools.ServerUri() + ajax.message.Split ('|') [0];
                        HtmlPage.Window.Invoke ("open", _ligaArchivo);
                    }
                    else
                        CajaAlerta.Mostrar("Ocurrio un error al imprimir.", enumTipoAlerta.Atencion, 
                            enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { }, "");
                });
            atc.Request(busy);
        }
        /// <summary>
        /// Restores the collapsed panel. The toggle image is hidden while a 0.5-second animation
        /// grows Height from 22 back to heigthAnterior, and shown again when it completes.
        /// _expandido turns true right away, before the animation ends, so toggle and refresh act
        /// on the new state at once.
        /// </summary>
        public void Maximiza ()
        {
            if (_expandido)
                return;
            if (_listaComprobantes.Count == 0)
                return;
            var myToolTip = new ToolTip();
            myToolTip.Content = "Contraer";
            ToolTipService.SetToolTip (this.imgCerrar, myToolTip);
            imgCerrar.Visibility = Visibility.Collapsed;
            // Top alignment with a 52 bottom margin gives the expanded layout. Minimiza uses 0, so
            // the 22-high bar sits at the top.
            this.SetValue (VerticalAlignmentProperty, VerticalAlignment.Top);
            this.Margin = new Thickness (0, 50, 0, 52);            
            var img = new BitmapImage();
            // The up-arrow image marks the expanded state; Minimiza swaps in the down-arrow one.
            img.UriSource = new Uri("/SuperADMINISTRADOR.UI;component/Content/css/sort_asc.png", UriKind.RelativeOrAbsolute);
            imgCerrar.Source = img;
            imgCerrar.UpdateLayout();
            Duration duration = new Duration (TimeSpan.FromSeconds (0.5));
            Storyboard storyboard = new Storyboard();
            storyboard.Duration = duration;
            var animation = new DoubleAnimation();
            animation.Duration = duration;
            animation.From = 22;
            animation.To = heigthAnterior;
            storyboard.Completed += (s, a) =>
                {
                    imgCerrar.Visibility = Visibility.Visible;
                };
            storyboard.Children.Add (animation);
            Storyboard.SetTarget (animation, this);
            Storyboard.SetTargetProperty (animation, new PropertyPath ("Height"));            
            storyboard.Begin();
            _expandido = true;
        }
        /// <summary>
        /// Height captured by Minimiza just before collapsing, used as the target when expanding
        /// again.
        /// </summary>
        private double heigthAnterior = 0;
        public void Minimiza()
        {
            if (!_expandido)
                return;
            if (_listaComprobantes.Count == 0)
                return;
            var myToolTip = new ToolTip ();
            myToolTip.Content = "Expandir";
            ToolTipService.SetToolTip (imgCerrar, myToolTip);
            imgCerrar.Visibility = Visibility.Collapsed;
            this.SetValue (VerticalAlignmentProperty, VerticalAlignment.Top);
            this.Margin = new Thickness (0, 50, 0, 0);
            // Must be read before the animation starts, while ActualHeight is still the full
            // height. For example, a panel 600 high animates from 600 to 22, and later back to
            // 600.
            heigthAnterior = this.ActualHeight;
            Duration duration = new Duration(TimeSpan.FromSeconds(0.5));
            Storyboard storyboard = new Storyboard();
            storyboard.Duration = duration;
            var animation = new DoubleAnimation();
            animation.Duration = duration;
            animation.From = heigthAnterior;
            animation.To = 22;
            storyboard.Children.Add(animation);
            Storyboard.SetTarget(animation, this);
            Storyboard.SetTargetProperty(animation, new PropertyPath("Height"));
            storyboard.Completed += (s, a) =>
                {
                    imgCerrar.Visibility = Visibility.Visible;
                };
            storyboard.Begin();
            // Set before the animation completes, so a second Minimiza call during it returns at
            // once.
            _expandido = false;
            var img = new BitmapImage();
            img.UriSource = new Uri("/SuperADMINISTRADOR.UI;component/Content/css/sort_desc.png", UriKind.RelativeOrAbsolute);
            imgCerrar.Source = img;
            imgCerrar.UpdateLayout();
        }
        #region Metodos Privados
        /// <summary>
        /// Keeps searches from overlapping. It is cleared at the start of every response, including
        /// failed ones, so one failed request does not block later searches.
        /// </summary>
        bool _buscando = false;
        private Popup _popup;
        /// <summary>
        /// When no request is pending, clears the grid, posts tipo 2 to the cancellation search,
        /// and on success decodes the Base64 message into the list. Calls made while a request is
        /// pending are dropped. A failed or unsuccessful response keeps the previous list and popup
        /// state, with the grid left empty.
        /// </summary>
        private void BuscarComprobantes(EventHandler callback = null, bool esprimera = false)
        {
            if ( !_buscando)
            {
                _buscando = true;
                busy.IsBusy = true;
                this.gridComprobantes.FuenteDatos = new ListaComprobanteDTO ();
                VelleLio.Silverlight.Base.AjaxRequest movimientosRequest = new VelleLio.Silverlight.Base.AjaxRequest
                {
                    Uri = "Fiscal/BuscarComprobantesCancelacion",
                    Params = new Dictionary<string, object> { { "tipo", 2 } ,
                    },
                    AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                    {
                        busy.IsBusy = false;
                        _buscando = false;
                        if (a.Error == null)
                        {
                            var res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (res.success)
                            {
                                _listaComprobantes = (ListaComprobanteDTO) JsonManager.ConvertJsonToObject(typeof(ListaComprobanteDTO), VelleLio.Silverlight.Base.Security.Base64Decode(res.message));
                                // The '#,##' format adds group separators: 1234 gives 1,234 in a
                                // culture using comma grouping.
                                lblNumero.Text = "Tiene " + _listaComprobantes.Count.ToString ("#,##") + " solicitudes de cancelación";
                                
                                this.gridComprobantes.FuenteDatos = _listaComprobantes;
                                // The popup is open only while there are requests, so an empty
                                // result hides the whole panel.
                                this._popup.IsOpen = (_listaComprobantes.Count == 0 ? false : true);
                                // With esprimera set, a first result that has items starts
                                // collapsed.
                                if (esprimera && _popup.IsOpen)
                                    Minimiza();
                                // The callback receives the new list as its sender.
                                if (callback != null)
                                    callback(_listaComprobantes, new EventArgs());
                            }
                        }

                    })
                };
                movimientosRequest.Request();
            }
        }
        #endregion
        #endregion
    }
}
