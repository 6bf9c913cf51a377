/*
 * Holds one row listing an article's identified cost for a document line: IdDetalleCompra, the
 * document type, SerieFolio, the ArticuloServicio and TotalCosto. The document type can come
 * either from a purchase type or from a sales type, and TipoComprobanteRender picks between them.
 * The class has no change notification. ListaCompraArticuloCostoIdentificado is its
 * ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CompraArticuloCostoIdentificado
    {
        #region Variables privadas
        private long _idDetalleCompra;
        /// <summary>
        /// Only one of these two type fields is expected to be filled. The render property uses the
        /// purchase type whenever it is non-null and otherwise falls back to the sales type.
        /// </summary>
        private TipoComprobanteCompra _tipoComprobante;
        private TipoComprobanteVenta _tipoComprobanteVenta;
        private string _serieFolio;
        private ArticuloServicio _articulo;
        private decimal _totalCosto;
        #endregion

        #region Propiedades publicas
        public long IdDetalleCompra
        {
            get { return _idDetalleCompra; }
            set { _idDetalleCompra = value; }
        }
        public TipoComprobanteCompra TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        public TipoComprobanteVenta TipoComprobanteVenta
        {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }
        
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        public decimal TotalCosto
        {
            get { return _totalCosto; }
            set { _totalCosto = value; }
        }
        public string TipoComprobanteRender
        {
            // Produces "Clave-Nombre" from whichever type is present, so Clave 3 with Nombre
            // "Entrada" gives "3-Entrada". If both TipoComprobante and TipoComprobanteVenta are
            // null, reading this property throws a NullReferenceException.
            get { return String.Format("{0}-{1}", TipoComprobante == null ? TipoComprobanteVenta.Clave : TipoComprobante.Clave,TipoComprobante == null ? TipoComprobanteVenta.Nombre : TipoComprobante.Nombre); }
        }

        public string TotalCostoRender
        {
            // Shows TotalCosto with grouping and exactly six decimals, so 12.5 becomes
            // "12.500000".
            get { return TotalCosto.ToString("#,##0.000000"); }
        }
        #endregion       
    }

    public class ListaCompraArticuloCostoIdentificado : ObservableCollection<CompraArticuloCostoIdentificado>
    {
        public ListaCompraArticuloCostoIdentificado()
        { }
    }
}
