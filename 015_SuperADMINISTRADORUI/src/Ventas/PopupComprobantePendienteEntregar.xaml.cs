/*
 * Shows the detail lines of one sale together with how much of each has been delivered, and offers
 * refresh, print and mark-as-delivered actions. The constructor stores the sale, the remisión flag
 * and the voucher-type code, then defers grid binding, status text and most button wiring to the
 * Loaded handler. On load, the ordered and delivered totals of the detail lines are compared to
 * choose one of three delivery-status captions. Refresh and print each post the stored sale id to
 * a server route. Refresh closes the popup and raises CerroVentana when the server answers; print
 * opens the report viewer.
 */
using VelleLio.Silverlight.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Grid;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobantePendienteEntregar : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler CerroVentana;

        private Core.Venta _venta;
        bool _esRemision = true;
        int _tipoDeTipoComprobante = 0;
        public PopupComprobantePendienteEntregar(Core.Venta v, bool esRemision, int tipoDeTipoComprobante, bool bloqueadaPorProduccion = false)
        {
            InitializeComponent();
            _venta = v;
            _esRemision = esRemision;
            gridDetalleEntregar.TipoEntidadCaptura = typeof(Core.VentaDetalle);
            gridDetalleEntregar.TipoEntidadCapturaLista = typeof(Core.ListaVentaDetalle);
            this._tipoDeTipoComprobante = tipoDeTipoComprobante;
            // Marking the press as handled stops it bubbling to parent elements; the action itself
            // runs on button release.
            btnSurtir.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            btnSurtir.MouseLeftButtonUp += new MouseButtonEventHandler(btnSurtir_MouseLeftButtonUp);
            
            // When the sale is blocked by production, hiding the refresh button leaves Actualizar
            // unreachable from this popup.
            if (bloqueadaPorProduccion)
            { 
                btnActualizar.Visibility = System.Windows.Visibility.Collapsed;
            }
            
            this.Loaded += PopupComprobantePendienteEntregar_Loaded;
        }

        void btnSurtir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ValidarSurtida();
        }

        void PopupComprobantePendienteEntregar_Loaded(object sender, RoutedEventArgs e)
        {
            gridDetalleEntregar.FuenteDatos = _venta.Detalle;

            // Serie and Folio are joined with no separator, so serie "A" and folio 125 append "
            // A125" to the title.
            this.Titulo += ' ' + _venta.Serie + _venta.Folio.ToString();

            // Example: ordered 10 and delivered 4 gives 6 outstanding with some delivered, so
            // partial; delivered 0 gives no delivery; delivered 10 or more gives full delivery.
            var totalVC = _venta.Detalle.Sum(P => P.Cantidad1);
            var totalEnt = _venta.Detalle.Sum(P => P.CantidadEntregada);

            if ((totalVC - totalEnt) <= 0)
            {
                this.lblMercancia.Text = "MERCANCÍA SURTIDA TOTALMENTE";
            }
            else
            {
                if (totalEnt > 0)
                { 
                    this.lblMercancia.Text = "MERCANCÍA SURTIDA PARCIALMENTE";
                }
                else if (totalEnt == 0)
                { 
                    this.lblMercancia.Text = "MERCANCÍA SIN SURTIR";
                }
            }
            btnImprimirReporte.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            btnImprimirReporte.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                Imprimir();
            };
            btnActualizar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            btnActualizar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                Actualizar();
            };


            // Preselects row 1 of the grid once the data source is set.
            gridDetalleEntregar.SeleccionarRenglon(1);
        }
        

        private void Actualizar()
        {
            // The busy indicator is not cleared on response because the popup closes instead.
            this.busy_articulos_pendientes.IsBusy = true;

            AjaxRequest request = new AjaxRequest
            {
                Uri = "Ventas/ActualizarEntregas",
                Params = new Dictionary<string, object>
                    {
                        {"idVenta",_venta.Id},
                        { "tipoDeTipoComprobante",_tipoDeTipoComprobante}
                    },
                AjaxResponse = delegate(object x, UploadStringCompletedEventArgs y)
                {
                    // The response body is not read; subscribers receive a null sender and empty
                    // args only as a signal that the popup closed after the refresh.
                    this.Close();
                    if (CerroVentana != null)
                        CerroVentana(null, new EventArgs());
                }
            };
            request.Request();
        }
        
        private void Imprimir()
        {
            this.busy_articulos_pendientes.IsBusy = true;

            AjaxRequest request = new AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosObtenerPendientesEntregarFactura",
                Params = new Dictionary<string, object>
                    {
                        {"idFact",_venta.Id},
                        {"esRemision",_esRemision.ToString().ToLower()}
                    },
                AjaxResponse = delegate(object x, UploadStringCompletedEventArgs y)
                {
                    // The server call only stores the report parameters; the viewer is opened
                    // afterwards, and the busy indicator is then cleared.
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    this.busy_articulos_pendientes.IsBusy = false;
                }
            };
            request.Request();
        }

        private void ValidarSurtida()
        {
            // Delivered and ordered sums are compared; any difference asks for confirmation, and
            // equal sums report the invoice as already fully delivered.
            var totalVC = _venta.Detalle.Sum(P => P.CantidadEntregada);
            var totalEnt = _venta.Detalle.Sum(P => P.Cantidad1);
            if (totalEnt != totalVC)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("¿Esta seguro de marcar como surtida?. El proceso de marcar como surtida no podra ser cancelado.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Si_No,
                    delegate(object s, EventArgs a) { return; });
            }
            else
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(string.Format("La factura {0} ya fue surtida totalmente", _venta.Serie + _venta.Folio),
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                    null);
            }
        }

        public void ObtenerRemisionesSalidas()
        {
           // Identifies the document by company, branch, voucher type, series and folio rather
           // than by sale id.
           AjaxRequest request = new AjaxRequest
           {
               Uri = "Ventas/ObtenerRemisionesSalidas",
               Params = new Dictionary<string, object>
                   {
                       {"idEmp",_venta.Empresa.Id},
                       {"idSuc",_venta.Sucursal.Id},
                       {"idTipoCom",_venta.TipoComprobanteVenta.Id},
                       {"serie",_venta.Serie},
                       {"folio",_venta.Folio}
                   },
               AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
               {
                   // An empty or null server result is shown as "Sin Entregar.".
                   string remisionesString = "Sin Entregar.";
                   if (!string.IsNullOrEmpty(a.Result))
                   {
                       remisionesString = a.Result;
                   }

                   // The label names the opposite document kind: for a remisión it lists the
                   // facturas it was delivered in, otherwise the remisiones.
                   lblRemisiones.Text = string.Format("Entregado en {0}: {1}", _esRemision ? "Facturas" : "Remisiones", remisionesString);
               }
           };
           request.Request();
        }
    }
}
