/*
 * Pairs one sale line with one purchase line of an article: quantity, unit price or cost, document
 * series and number, and the customer or supplier, each stored through a setter that calls
 * RaisePropertyChange. The totals and Utilidad are computed on every read from those stored
 * values, and the Render properties format them as text, blanking any zero. None of the computed
 * properties is announced when its inputs change, because each setter names only its own property.
 * Setters on the computed properties accept a value and discard it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Leaves every field at its default, so all amounts start at 0 and all text at null. Every
    /// amount Render property therefore returns an empty string until values are set.
    /// </summary>
    public class ComisionCompraVentaDetalleArticulo : PropertyChange
    {
        public ComisionCompraVentaDetalleArticulo()
        {

        }
        private int _id;
        private int _orden;
        /// <summary>
        /// Stored and returned as is; no computed property in this class uses it.
        /// </summary>
        private ComisionCompraVentaDetalle _comisionCompraVentaDetalle;
        private long _comprobanteVentaId;
        private string _comprobanteVentaSerie;
        private int _comprobanteVentaFolio;
        private decimal _comprobanteVentaCantidad;
        private long _comprobanteVentaArticuloId;
        private string _comprobanteVentaArticuloClave;
        private string _comprobanteVentaArticuloNombre;
        private decimal _comprobanteVentaPrecio;
        private int _comprobanteVentaClienteId;
        private int _comprobanteVentaClienteClave;
        private string _comprobanteVentaClienteNombre;
        private long _comprobanteCompraId;
        private string _comprobanteCompraSerie;
        private int _comprobanteCompraFolio;
        private decimal _comprobanteCompraCantidad;
        private long _comprobanteCompraArticuloId;
        private string _comprobanteCompraArticuloClave;
        private string _comprobanteCompraArticuloNombre;
        private decimal _comprobanteCompraCosto;
        private int _comprobanteCompraProveedorId;
        private int _comprobanteCompraProveedorClave;
        private string _comprobanteCompraProveedorNombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }
        public ComisionCompraVentaDetalle ComisionCompraVentaDetalle
        {
            get { return _comisionCompraVentaDetalle; }
            set { _comisionCompraVentaDetalle = value; RaisePropertyChange("ComisionCompraVentaDetalle"); }
        }
        public long ComprobanteVentaId
        {
            get { return _comprobanteVentaId; }
            set { _comprobanteVentaId = value; RaisePropertyChange("ComprobanteVentaId"); }
        }
        public string ComprobanteVentaSerie
        {
            get { return _comprobanteVentaSerie; }
            set { _comprobanteVentaSerie = value; RaisePropertyChange("ComprobanteVentaSerie"); }
        }
        public int ComprobanteVentaFolio
        {
            get { return _comprobanteVentaFolio; }
            set { _comprobanteVentaFolio = value; RaisePropertyChange("ComprobanteVentaFolio"); }
        }
        public decimal ComprobanteVentaCantidad
        {
            get { return _comprobanteVentaCantidad; }
            set { _comprobanteVentaCantidad = value; RaisePropertyChange("ComprobanteVentaCantidad"); }
        }
        public long ComprobanteVentaArticuloId
        {
            get { return _comprobanteVentaArticuloId; }
            set {
                _comprobanteVentaArticuloId = value;
                RaisePropertyChange("ComprobanteVentaArticuloId");
            }
        }
        public string ComprobanteVentaArticuloClave
        {
            get { return _comprobanteVentaArticuloClave; }
            set { _comprobanteVentaArticuloClave = value; RaisePropertyChange("ComprobanteVentaArticuloClave"); }
        }
        public string ComprobanteVentaArticuloNombre
        {
            get { return _comprobanteVentaArticuloNombre; }
            set { _comprobanteVentaArticuloNombre = value; RaisePropertyChange("ComprobanteVentaArticuloNombre"); }
        }
        public decimal ComprobanteVentaPrecio
        {
            get { return _comprobanteVentaPrecio; }
            set { _comprobanteVentaPrecio = value; RaisePropertyChange("ComprobanteVentaPrecio"); }
        }
        /// <summary>
        /// Recomputed on each read as quantity times price, e.g. 3 × 12.50 = 37.50. The setter
        /// discards its value, and changing either input raises no change for this property.
        /// </summary>
        public decimal ComprobanteVentaTotal
        {
            get { return ComprobanteVentaCantidad * ComprobanteVentaPrecio; }
            set { }
        }
        public int ComprobanteVentaClienteId
        {
            get { return _comprobanteVentaClienteId; }
            set { _comprobanteVentaClienteId = value; RaisePropertyChange("ComprobanteVentaClienteId"); }
        }
        public int ComprobanteVentaClienteClave
        {
            get { return _comprobanteVentaClienteClave; }
            set { _comprobanteVentaClienteClave = value; RaisePropertyChange("ComprobanteVentaClienteClave"); }
        }
        public string ComprobanteVentaClienteNombre
        {
            get { return _comprobanteVentaClienteNombre; }
            set { _comprobanteVentaClienteNombre = value; RaisePropertyChange("ComprobanteVentaClienteNombre"); }
        }
        public long ComprobanteCompraId
        {
            get { return _comprobanteCompraId; }
            set { _comprobanteCompraId = value; RaisePropertyChange("ComprobanteCompraId"); }
        }
        public string ComprobanteCompraSerie
        {
            get { return _comprobanteCompraSerie; }
            set { _comprobanteCompraSerie = value; RaisePropertyChange("ComprobanteCompraSerie"); }
        }
        public int ComprobanteCompraFolio
        {
            get { return _comprobanteCompraFolio; }
            set { _comprobanteCompraFolio = value; RaisePropertyChange("ComprobanteCompraFolio"); }
        }
        public decimal ComprobanteCompraCantidad
        {
            get { return _comprobanteCompraCantidad; }
            set { _comprobanteCompraCantidad = value; RaisePropertyChange("ComprobanteCompraCantidad"); }
        }
        public long ComprobanteCompraArticuloId
        {
            get { return _comprobanteCompraArticuloId; }
            set { _comprobanteCompraArticuloId = value; RaisePropertyChange("ComprobanteCompraArticuloId"); }
        }
        public string ComprobanteCompraArticuloClave
        {
            get { return _comprobanteCompraArticuloClave; }
            set { _comprobanteCompraArticuloClave = value; RaisePropertyChange("ComprobanteCompraArticuloClave"); }
        }
        public string ComprobanteCompraArticuloNombre
        {
            get { return _comprobanteCompraArticuloNombre; }
            set { _comprobanteCompraArticuloNombre = value; RaisePropertyChange("ComprobanteCompraArticuloNombre"); }
        }
        public decimal ComprobanteCompraCosto
        {
            get { return _comprobanteCompraCosto; }
            set
            {
                _comprobanteCompraCosto = value;
                RaisePropertyChange("ComprobanteCompraCosto");
            }
        }
        /// <summary>
        /// Follows the same rule on the purchase side, using purchase quantity and cost, e.g. 3 ×
        /// 10.00 = 30.00. Assignments are discarded.
        /// </summary>
        public decimal ComprobanteCompraTotal
        {
            get { return ComprobanteCompraCantidad * ComprobanteCompraCosto; }
            set
            { }
        }
        public int ComprobanteCompraProveedorId
        {
            get { return _comprobanteCompraProveedorId; }
            set { _comprobanteCompraProveedorId = value; RaisePropertyChange("ComprobanteCompraProveedorId"); }
        }
        public int ComprobanteCompraProveedorClave
        {
            get { return _comprobanteCompraProveedorClave; }
            set { _comprobanteCompraProveedorClave = value; RaisePropertyChange("ComprobanteCompraProveedorClave"); }
        }
        public string ComprobanteCompraProveedorNombre
        {
            get { return _comprobanteCompraProveedorNombre; }
            set { _comprobanteCompraProveedorNombre = value; RaisePropertyChange("ComprobanteCompraProveedorNombre"); }
        }
        /// <summary>
        /// Sale total minus purchase total, read fresh from the two computed totals: 37.50 − 30.00
        /// = 7.50. It turns negative when the purchase side is larger, and equals the sale total
        /// alone when no purchase data is filled in.
        /// </summary>
        public decimal Utilidad
        {
            get { return ComprobanteVentaTotal - ComprobanteCompraTotal; }
            set
            {
            }
        }

        /// <summary>
        /// Joins the sale article's key and name with a space and cuts the result to its first 50
        /// characters. A null key or name becomes empty text, so a missing key leaves a leading
        /// space. Only the sale article is used, never the purchase one.
        /// </summary>
        public string ArticuloRender
        {
            get
            {
                string nombre = string.Format("{0} {1}", ComprobanteVentaArticuloClave, ComprobanteVentaArticuloNombre);
                if (nombre.Length > 50)
                    return nombre.Substring(0, 50);
                return nombre;
            }
            set { }
        }

        /// <summary>
        /// Zero gives an empty cell. Any other value uses group separators and two decimals, so
        /// 1234.5 becomes "1,234.50" in a culture that uses a comma and a point.
        /// </summary>
        public string ComprobanteVentaCantidadRender
        {
            get
            {
                if(this.ComprobanteVentaCantidad != 0)
                    return this.ComprobanteVentaCantidad.ToString("#,##0.00");
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// Applies the same zero-to-empty rule as the quantity, here to the sale price.
        /// </summary>
        public string ComprobanteVentaPrecioRender
        {
            get
            {
                if(this.ComprobanteVentaPrecio != 0)
                    return this.ComprobanteVentaPrecio.ToString("#,##0.00");
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// Formats the purchase quantity with the same rule: 0 gives empty text, otherwise
        /// "#,##0.00".
        /// </summary>
        public string ComprobanteCompraCantidadRender
        {
            get
            {
                if(this.ComprobanteCompraCantidad != 0)
                    return this.ComprobanteCompraCantidad.ToString("#,##0.00");
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// Formats the purchase cost the same way; a cost of exactly 0 shows as an empty string,
        /// not "0.00".
        /// </summary>
        public string ComprobanteCompraCostoRender
        {
            get
            {
                if(this.ComprobanteCompraCosto != 0)
                    return this.ComprobanteCompraCosto.ToString("#,##0.00");
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// Only an exact zero is blanked. A loss keeps its sign, so −7.5 gives "-7.50".
        /// </summary>
        public string UtilidadRender
        {
            get
            {
                if (this.Utilidad != 0)
                    return this.Utilidad.ToString("#,##0.00");
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// Series text followed directly by the number, with no separator, so "A" and 15 give
        /// "A15". Folio 0 is left out and a null series adds nothing, so when both are unset the
        /// result is an empty string.
        /// </summary>
        public string VentaSerieFolio { 
            get{
                return string.Format("{0}{1}",
                    this.ComprobanteVentaSerie,
                    this.ComprobanteVentaFolio != 0 ? this.ComprobanteVentaFolio.ToString() : "");
            }
            set { }
        }

        /// <summary>
        /// Purchase counterpart with the same rules, built from ComprobanteCompraSerie and
        /// ComprobanteCompraFolio.
        /// </summary>
        public string CompraSerieFolio
        {
            get
            {
                return string.Format("{0}{1}",
                    this.ComprobanteCompraSerie,
                    this.ComprobanteCompraFolio != 0 ? this.ComprobanteCompraFolio.ToString() : "");
            }
            set { }
        }

        /// <summary>
        /// Concatenates the sale and purchase strings with no gap, e.g. "A15" and "" give "A15".
        /// When both are filled they run together, as "A15B7".
        /// </summary>
        public string SerieFolioRender
        {
            get
            {
                return string.Format("{0}{1}", this.VentaSerieFolio, this.CompraSerieFolio);
            }
            set { }
        }

        /// <summary>
        /// Blanks a zero total, so a line with no quantity or no price shows nothing; a total of
        /// 37.50 shows as "37.50".
        /// </summary>
        public string ComprobanteVentaTotalRender
        {
            get
            {
                if (this.ComprobanteVentaTotal != 0)
                    return this.ComprobanteVentaTotal.ToString("#,##0.00");
                return "";
            }
            set { }
        }

        /// <summary>
        /// Shows the purchase total with the same rule; both totals are recomputed on each read.
        /// </summary>
        public string ComprobanteCompraTotalRender
        {
            get
            {
                if (this.ComprobanteCompraTotal != 0)
                    return this.ComprobanteCompraTotal.ToString("#,##0.00");
                return "";
            }
            set { }
        }
    }

    /// <summary>
    /// Holds a collection of these lines; it raises notifications for adds and removals, not for
    /// edits inside an item.
    /// </summary>
    public class ListaComisionCompraVentaDetalleArticulo : ObservableCollection<ComisionCompraVentaDetalleArticulo> { }
}
