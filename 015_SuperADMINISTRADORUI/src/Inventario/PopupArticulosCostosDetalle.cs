/*
 * Shows the cost detail of one article in a popup. When the popup loads, it sends two independent
 * requests. One shows the article's costing type in a label. The other fills the grid with the
 * article's active purchases and totals their quantities and amounts. The identifiers stored by
 * the constructor feed both requests, and the proceed button just closes the popup.
 */
using System.Linq;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupArticulosCostosDetalle : VelleLio.Silverlight.Controls.Popup
    {
        public PopupArticulosCostosDetalle(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, string clave, string nombre)
        {
            InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._idCuentaInventario = idCuentaInventario;
            this._idArticulo = idArticulo;
            this._clave = clave;
            this._nombre = nombre;

            // The requests are sent only from the Loaded handler, so they always run after the
            // constructor has stored every identifier they send.
            this.Loaded += new System.Windows.RoutedEventHandler(PopupArticulosCostosDetalle_Loaded);
            btnProceder.Boton_Click += new System.EventHandler(btnProceder_Boton_Click);

            gridResumen.TipoEntidadCaptura = typeof(DetalleCostosporArticulo);
            gridResumen.TipoEntidadCapturaLista = typeof(ListaDetalleCostosporArticulo);
        }

        void btnProceder_Boton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void PopupArticulosCostosDetalle_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The two requests are not chained, so their responses can arrive in either order;
            // each one updates only its own controls.
            CargarTipoCosteo(_idArticulo);
            CargarExistenciaSegunTipoCosteo();
        }

        #region Combos Auxiliares

        private void CargarExistenciaSegunTipoCosteo()
        {
            VelleLio.Silverlight.Base.AjaxRequest req = new VelleLio.Silverlight.Base.AjaxRequest();
            req.Uri = "Inventarios/ObtenerListaComprasActivas";
            req.Params = new System.Collections.Generic.Dictionary<string, object>();
            req.Params.Add("idEmpresa", this._idEmpresa);
            req.Params.Add("idSucursal", this._idSucursal);
            req.Params.Add("idCuentaInventario", this._idCuentaInventario);
            req.Params.Add("idArticulo", this._idArticulo);
            // The handler runs when the response arrives. If the request fails, nothing is updated
            // and the grid and totals keep their previous contents.
            req.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    var lstDetalle = (SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaArticuloCosteo), a.Result);
                    this.gridResumen.FuenteDatos = lstDetalle;

                    // An empty list sums to 0 and displays as "0.00". A sum of 1234.5 displays as
                    // "1,234.50" because of the grouping format below.
                    decimal cargo = lstDetalle.Sum(c => c.CantidadCargoActivo);
                    // The amount total uses each purchase's import amount, not the active quantity
                    // summed above, so the two totals measure different things.
                    decimal _totalDebeImporte = lstDetalle.Sum(c => c.ImporteCompra);

                    txtTotalCantidad.Text = cargo.ToString("#,##0.00");
                    txtTotalImporte.Text = _totalDebeImporte.ToString("#,##0.00");
                }
            };
            req.Request(null);
        }

        private void CargarTipoCosteo(long idArticulo)
        {
            VelleLio.Silverlight.Base.AjaxRequest req = new VelleLio.Silverlight.Base.AjaxRequest();
            req.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            req.Params = new System.Collections.Generic.Dictionary<string, object>();
            req.Params.Add("idArticulo", idArticulo);
            req.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    // The response is read as a costing-type enumeration value, and its ToString
                    // gives the member name that appears after the label prefix.
                    this.lblTipoCosteo.Text = "Tipo de Costeo : " + ((SuperADMINISTRADOR.UI.Core.Enumeraciones.enumTipoCosteoArticulo)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.Enumeraciones.enumTipoCosteoArticulo), a.Result)).ToString();
                }
            };
            req.Request(null);
        }

        #endregion

        private long _idArticulo;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idCuentaInventario;
        private string _clave = string.Empty;
        private string _nombre = string.Empty;
    }
}
