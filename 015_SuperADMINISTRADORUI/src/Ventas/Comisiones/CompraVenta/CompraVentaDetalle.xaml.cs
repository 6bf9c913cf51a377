/*
 * Popup that builds a list of article lines pairing sale documents with purchase documents, for
 * commissions. A sale or purchase document is fetched by series and folio through an AJAX call,
 * and its lines fill the matching search grid. In that grid the user may lower each line's
 * quantity, but never raise it above the original. The add buttons then merge the lines with a
 * positive quantity into the detail grid and recompute the sale, purchase and profit totals.
 * Accept hands the detail list to Click_Aceptar subscribers and closes the popup, while Cancel
 * closes it without raising the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones.CompraVenta
{
    public partial class CompraVentaDetalle : Popup
    {
        /// <summary>
        /// Company and branch ids, sent with every document search.
        /// </summary>
        int _idEmpresa, _idSucursal;
        /// <summary>
        /// Raised only by the Accept button, with the popup as sender and the detail grid's list as
        /// the second argument.
        /// </summary>
        public event EventHandler Click_Aceptar;
        /// <summary>
        /// Series and folio of a sale document to search automatically on load. The search's
        /// callback resets them to empty and zero, but it only runs when that search succeeds.
        /// </summary>
        private string _serie;
        private int _folio;
        /// <summary>
        /// Lines from the latest successful sale and purchase searches. The cell-edit checks read
        /// CantidadOriginal from them by grid position.
        /// </summary>
        ListaComisionCompraVentaComprobante _listVenta, _listCompra;
        public CompraVentaDetalle(int idEmpresa, int idSucursal, ListaComisionCompraVentaDetalleArticulo lista, string serie = "", int folio = 0)
        {
            // Each grid is told its row and list types before it gets a data source, and every
            // handler is attached before the popup can load.
            this.InitializeComponent();
            _idEmpresa = idEmpresa; _idSucursal = idSucursal;
            _serie = serie; _folio = folio;
            #region helpers
            this.Loaded += this.CompraVentaDetalle_Loaded;
            #endregion

            #region grid venta
            gridVenta.TipoEntidadCaptura = typeof(ComisionCompraVentaComprobante);
            gridVenta.TipoEntidadCapturaLista = typeof(ListaComisionCompraVentaComprobante);
            gridVenta.FinEdicionRenglon += this.gridVenta_FinEdicionRenglon;
            gridVenta.FinEdicionCelda += this.gridVenta_FinEdicionCelda;

            // Search grids start with empty lists, so ObtenerListaDatos has a list to return
            // before any search.
            gridVenta.FuenteDatos = new ListaComisionCompraVentaComprobante();
            #endregion
            btnBuscarVenta.Boton_Click += this.btnBuscarVenta_Boton_Click;

            #region grid Compra
            gridCompra.TipoEntidadCaptura = typeof(ComisionCompraVentaComprobante);
            gridCompra.TipoEntidadCapturaLista = typeof(ListaComisionCompraVentaComprobante);
            gridCompra.FinEdicionRenglon += this.gridCompra_FinEdicionRenglon;
            gridCompra.FinEdicionCelda += this.gridCompra_FinEdicionCelda;

            gridCompra.FuenteDatos = new ListaComisionCompraVentaComprobante();
            #endregion
            btnBuscarCompra.Boton_Click += this.btnBuscarCompra_Boton_Click;

            #region Detalle grid
            btnAgregarVenta.Boton_Click += this.btnAgregarVenta_Boton_Click;
            btnAgregarCompra.Boton_Click += this.btnAgregarCompra_Boton_Click;
            #endregion
            #region Detalle grid del popup
            // A null incoming list becomes an empty one, so the detail grid and SumarDetalle
            // always work on a list.
            if (lista == null)
            {
                lista = new ListaComisionCompraVentaDetalleArticulo();
            }

            gridDetalle.TipoEntidadCaptura = typeof(ComisionCompraVentaDetalleArticulo);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaComisionCompraVentaDetalleArticulo);
            gridDetalle.FuenteDatos = lista;
            #endregion

            // Reads the detail list at click time, so it includes every merge made while the popup
            // was open.
            btnAceptarCompraVenta.Boton_Click += (s, a) =>
            {
                if (Click_Aceptar != null)
                    Click_Aceptar(this, gridDetalle.ObtenerListaDatos(), new EventArgs());
                this.Close();
            };
            // Closes without raising Click_Aceptar, so callers receive none of the merges made
            // here.
            btnCancelarCompraVenta.Boton_Click += (s, a) =>
            {
                this.Close();
            };
        }

        void CompraVentaDetalle_Loaded(object sender, RoutedEventArgs e)
        {
            // Totals are computed first so that any preloaded detail rows show their sums before
            // the user acts.
            SumarDetalle();
            txtVentaSerie.Foco();
            // Only a positive folio triggers the automatic search. It always searches as a sale
            // (type 2) and fills the sale boxes so the user sees what was searched.
            if (_folio > 0)
            {
                txtVentaSerie.Text = _serie;
                txtVentaFolio.Text = _folio.ToString();
                BuscarComprobante(_serie, _folio, 2, (s, a) =>
                {
                    //LIMPIAR DATOS AUXILIARES
                    _serie = ""; _folio = 0;
                });
            }
        }

        #region GRID VENTA

        void gridVenta_FinEdicionRenglon(object sender, EventArgs e)
        {
            #region Quitar foco diferido
            // The sender is read as an integer and compared with the number of rows now in the
            // sale grid.
            int itemsGrid = Convert.ToInt32(sender);
            int filasGrid = ((ListaComisionCompraVentaComprobante)gridVenta.ObtenerListaDatos()).Count;
            if (itemsGrid == filasGrid)
            {
                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                });
            }
            #endregion
        }

        void gridVenta_FinEdicionCelda(object sender, EventArgs e)
        {
            // The grid passes an object array as sender, and its first element is the text box
            // being edited.
            CajaTexto _txt = (CajaTexto)((object[])sender)[0];
            decimal itemCant = 0;
            // If the text does not parse, TryParse leaves itemCant at 0, so non-numeric input
            // passes the limit check.
            decimal.TryParse(_txt.Text, out itemCant);
            // IndiceSeleccionado is treated as one-based. For example, a selected index of 3 reads
            // _listVenta[2].
            decimal itemOriginal = _listVenta[this.gridVenta.IndiceSeleccionado - 1].CantidadOriginal;

            // An entered amount may not exceed the document's original quantity. For example, with
            // an original of 5, typing 7 is rejected and 5 or less is accepted.
            if (itemCant > itemOriginal)
            {
                // Edit stays cancelled while the warning shows. It is cleared only in the alert
                // callback, after focus returns to the same box so the user can correct it.
                gridVenta.CancelarEdicion = true;
                CajaAlerta.Mostrar(string.Format("La Cantidad a capturar no puede ser mayor a {0}", itemOriginal.ToString("#,##0.####")),
                                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                                    (s, a) =>
                                    {
                                        _txt.Focus();
                                        gridVenta.CancelarEdicion = false;
                                    });
            }
        }

        #endregion

        #region GRID COMPRA

        void gridCompra_FinEdicionRenglon(object sender, EventArgs e)
        {
            #region Quitar foco diferido
            // Same check as the sale grid, here against the purchase grid's row count.
            int itemsGrid = Convert.ToInt32(sender);
            int filasGrid = ((ListaComisionCompraVentaComprobante)gridCompra.ObtenerListaDatos()).Count;
            if (itemsGrid == filasGrid)
            {
                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                });
            }
            #endregion
        }

        void gridCompra_FinEdicionCelda(object sender, EventArgs e)
        {
            CajaTexto _txt = (CajaTexto)((object[])sender)[0];
            decimal itemCant = 0;
            decimal.TryParse(_txt.Text, out itemCant);
            // Reads the purchase line at the one-based selected index from the latest purchase
            // search.
            decimal itemOriginal = _listCompra[this.gridCompra.IndiceSeleccionado - 1].CantidadOriginal;

            if (itemCant > itemOriginal)
            {
                // Blocks the edit until the alert is acknowledged, then refocuses the box and
                // allows editing again.
                gridCompra.CancelarEdicion = true;
                CajaAlerta.Mostrar(string.Format("La Cantidad a capturar no puede ser mayor a {0}", itemOriginal.ToString("#,##0.####")),
                                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                                    (s, a) =>
                                    {
                                        _txt.Focus();
                                        gridCompra.CancelarEdicion = false;
                                    });
            }
        }

        #endregion

        #region PROPIEDADES
        /// <summary>
        /// Setting this replaces the list that quantity checks read but does not change what the
        /// sale grid shows.
        /// </summary>
        public ListaComisionCompraVentaComprobante ListVenta
        {
            get { return _listVenta; }
            set { _listVenta = value; }
        }
        public ListaComisionCompraVentaComprobante ListCompra
        {
            get { return _listCompra; }
            set { _listCompra = value; }
        }

        #endregion


        #region BOTONES

        private void btnBuscarVenta_Boton_Click(object sender, EventArgs e)
        {
            int folio = 0;
            // Folio must parse as an integer, otherwise an error alert appears and focus returns
            // to the folio box. The series is sent as typed.
            if (!int.TryParse(txtVentaFolio.Text, out folio))
            {
                CajaAlerta.Mostrar("",
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        txtVentaFolio.Foco();
                    });
                return;
            }
            BuscarComprobante(txtVentaSerie.Text, folio, 2);
        }
        private void btnBuscarCompra_Boton_Click(object sender, EventArgs e)
        {
            int folio = 0;
            if (!int.TryParse(txtCompraFolio.Text, out folio))
            {
                CajaAlerta.Mostrar("",
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        txtCompraFolio.Foco();
                    });
                return;
            }
            // Type 1 requests a purchase document, and the response goes to the purchase grid.
            BuscarComprobante(txtCompraSerie.Text, folio, 1);
        }

        #endregion


        /// <summary>
        /// The compraVenta value decides both the server query and the target grid. Type 1 fills
        /// the purchase side and any other value fills the sale side. The callback runs only when
        /// the server reports success, and it receives the fetched list as sender.
        /// </summary>
        void BuscarComprobante(string serie, int folio, int tipo, EventHandler callback = null)
        {
            var ajax = new AjaxRequest
            {
                Uri = "Ventas/BuscarComprobante",
                Params = new Dictionary<string, object> {
					{ "idEmpresa", _idEmpresa},
					{ "idSucursal", _idSucursal},
                    { "serie", serie },
                    { "folio", folio },
                    { "compraVenta", tipo }
				},
                AjaxResponse = (s, a) =>
                {
                    // Busy indicator is cleared on every response, successful or not. When success
                    // is false nothing else changes.
                    busy_compra_venta_detalle.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (result.success)
                    {
                        // On success the server's message field carries the document lines as
                        // JSON.
                        ListaComisionCompraVentaComprobante lista = (ListaComisionCompraVentaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComisionCompraVentaComprobante), result.message);
                        if (tipo == 1)
                        {
                            _listCompra = AsignarLista(gridCompra, lblComprobanteCompra, lblTotalImporteCompra, lista, txtCompraFolio);
                        }
                        else
                        {
                            _listVenta = AsignarLista(gridVenta, lblComprobanteVenta, lblTotalImporteVenta, lista, txtVentaFolio);
                        }
                        // Runs after the field and grid are updated, so the load-time callback
                        // sees the document already shown.
                        if (callback != null) callback(lista, new EventArgs());

                    }
                }
            };

            ajax.Request();

            // Busy indicator is raised right after the request is sent and cleared by the response
            // handler.
            busy_compra_venta_detalle.IsBusy = true;
        }

        /// <summary>
        /// Shows a fetched document in the given grid and labels, then returns the list so the
        /// caller can store it as the reference for quantity limits.
        /// </summary>
        ListaComisionCompraVentaComprobante AsignarLista(ctrlGrid grid, Etiqueta lblComprobante, Etiqueta lblTotalImporte, ListaComisionCompraVentaComprobante lista, CajaTexto cajaFoco)
        {
            if (lista.Count > 0)
            {
                // Header is series and folio joined with no separator, then the party name, all
                // taken from the first line. For example, series A, folio 120 and name X give
                // "A120 X".
                lblComprobante.Text = string.Format("{0}{1} {2}", lista[0].Serie, lista[0].Folio, lista[0].ClienteProveedorNombre);
                // Document total is the sum of every line's Importe, shown with two decimals.
                lblTotalImporte.Text = lista.Select(f => f.Importe).Sum().ToString("#,##0.00");

                // Folio box is emptied and focused, ready for the next search.
                cajaFoco.Text = "";
                cajaFoco.Foco();
            }
            else
            {
                lblComprobante.Text = "";
                lblTotalImporte.Text = "";
                CajaAlerta.Mostrar("No se encontró el comprobante o esta cancelado, favor de verificar.",
                    enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        cajaFoco.Foco();
                    });
            }

            // Grid is always replaced, even with an empty list, so an unknown folio clears what
            // was shown before.
            grid.FuenteDatos = lista;
            return lista;
        }

        private void btnAgregarVenta_Boton_Click(object sender, EventArgs e)
        {

            ListaComisionCompraVentaDetalleArticulo lista = gridDetalle.ObtenerListaDatos();
            ListaComisionCompraVentaComprobante listElementos = gridVenta.ObtenerListaDatos();

            // Only lines with a positive quantity are moved, so lines set to zero are left out.
            foreach (ComisionCompraVentaComprobante _item in listElementos.Where(f => f.Cantidad > 0))
            {
                bool existeItem = false;

                ComisionCompraVentaDetalleArticulo item = new ComisionCompraVentaDetalleArticulo();
                // A detail row counts as the same line when its article id, sale price and sale
                // document id all match. In that case the quantity is added to that row instead of
                // creating a new one. For example, 2 units already present plus 3 added gives one
                // row with 5.
                if (lista.Where(f => f.ComprobanteVentaArticuloId == _item.ArticuloId && f.ComprobanteVentaPrecio == _item.PrecioBase && f.ComprobanteVentaId == _item.IdComprobante).ToList().Count > 0)
                {
                    item = lista.Where(f => f.ComprobanteVentaArticuloId == _item.ArticuloId && f.ComprobanteVentaPrecio == _item.PrecioBase && f.ComprobanteVentaId == _item.IdComprobante).ToList()[0];
                    existeItem = true;
                }

                item.ComprobanteVentaId = _item.IdComprobante;
                item.ComprobanteVentaSerie = _item.Serie;
                item.ComprobanteVentaFolio = _item.Folio;
                item.ComprobanteVentaArticuloId = _item.ArticuloId;
                item.ComprobanteVentaArticuloClave = _item.ArticuloClave;
                item.ComprobanteVentaArticuloNombre = _item.ArticuloNombre;
                // Adds rather than assigns, so repeated adds accumulate. A new row starts at its
                // default quantity.
                item.ComprobanteVentaCantidad += _item.Cantidad;
                item.ComprobanteVentaPrecio = _item.PrecioBase;
                item.ComprobanteVentaClienteClave = _item.ClienteProveedorClave;
                item.ComprobanteVentaClienteNombre = _item.ClienteProveedorNombre;

                if (!existeItem) lista.Add(item);
            }

            // After merging, the sale grid is emptied and its labels reset, so the same lines
            // cannot be added twice from one search.
            gridDetalle.FuenteDatos = lista;
            gridVenta.FuenteDatos = new ListaComisionCompraVentaComprobante();
            lblTotalImporteVenta.Text = "0.00"; lblComprobanteVenta.Text = "";

            SumarDetalle();
        }
        private void btnAgregarCompra_Boton_Click(object sender, EventArgs e)
        {
            ListaComisionCompraVentaDetalleArticulo lista = gridDetalle.ObtenerListaDatos();
            ListaComisionCompraVentaComprobante listElementos = gridCompra.ObtenerListaDatos();

            foreach (ComisionCompraVentaComprobante _item in listElementos.Where(f => f.Cantidad > 0))
            {
                bool existeItem = false;

                ComisionCompraVentaDetalleArticulo item = new ComisionCompraVentaDetalleArticulo();
                // Here an existing row matches when ComprobanteVentaArticuloId equals the article,
                // ComprobanteCompraCosto equals the price and ComprobanteVentaId equals the
                // incoming IdComprobante.
                if (lista.Where(f => f.ComprobanteVentaArticuloId == _item.ArticuloId && f.ComprobanteCompraCosto == _item.PrecioBase && f.ComprobanteVentaId == _item.IdComprobante).ToList().Count > 0)
                {
                    item = lista.Where(f => f.ComprobanteVentaArticuloId == _item.ArticuloId && f.ComprobanteCompraCosto == _item.PrecioBase && f.ComprobanteVentaId == _item.IdComprobante).ToList()[0];
                    existeItem = true;
                }

                item.ComprobanteCompraId = _item.IdComprobante;
                item.ComprobanteCompraSerie = _item.Serie;
                item.ComprobanteCompraFolio = _item.Folio;
                item.ComprobanteVentaArticuloId = _item.ArticuloId;
                item.ComprobanteVentaArticuloClave = _item.ArticuloClave;
                item.ComprobanteVentaArticuloNombre = _item.ArticuloNombre;
                // Purchase quantity accumulates the same way as the sale quantity.
                item.ComprobanteCompraCantidad += _item.Cantidad;
                item.ComprobanteCompraCosto = _item.PrecioBase;
                item.ComprobanteCompraProveedorClave = _item.ClienteProveedorClave;
                item.ComprobanteCompraProveedorNombre = _item.ClienteProveedorNombre;

                if (!existeItem) lista.Add(item);
            }

            gridDetalle.FuenteDatos = lista;
            // Purchase grid and labels are reset after merging, mirroring the sale side.
            gridCompra.FuenteDatos = new ListaComisionCompraVentaComprobante();
            lblTotalImporteCompra.Text = "0.00"; lblComprobanteCompra.Text = "";

            SumarDetalle();
        }

        /// <summary>
        /// Recomputes every footer label from the detail grid's current rows. It runs on load and
        /// after each merge.
        /// </summary>
        void SumarDetalle()
        {
            ListaComisionCompraVentaDetalleArticulo lista = gridDetalle.ObtenerListaDatos();
            decimal TotalImporteVenta = lista.Select(f => f.ComprobanteVentaTotal).Sum();
            decimal TotalCantidadVenta = lista.Select(f => f.ComprobanteVentaCantidad).Sum();
            decimal TotalImporteCompra = lista.Select(f => f.ComprobanteCompraTotal).Sum();
            decimal TotalCantidadCompra = lista.Select(f => f.ComprobanteCompraCantidad).Sum();
            decimal TotalUtilidad = 0;
            // Profit is the sale total minus the purchase total. For example, sales of 1,500.00
            // and purchases of 1,200.00 give 300.00, and a negative result means purchases exceed
            // sales.
            TotalUtilidad = TotalImporteVenta - TotalImporteCompra;

            lblTotalCantidadVenta.Text = TotalCantidadVenta.ToString("#,##0.00");
            lblTotalVenta.Text = TotalImporteVenta.ToString("#,##0.00");
            lblTotalCantidadCompra.Text = TotalCantidadCompra.ToString("#,##0.00");
            lblTotalCompra.Text = TotalImporteCompra.ToString("#,##0.00");
            lblTotalUtilidad.Text = TotalUtilidad.ToString("#,##0.00");
        }

    }
}
