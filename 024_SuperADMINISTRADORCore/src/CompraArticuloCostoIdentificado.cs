/*
 * Describes one purchase detail line with its identified cost: the detail id, purchase and sales
 * voucher types, a series-folio string, the article and its total cost, each as a plain get/set
 * property.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CompraArticuloCostoIdentificado
    {
        private long _idDetalleCompra;
        private TipoComprobanteCompra _tipoComprobante;
        /// <summary>
        /// Both a TipoComprobanteCompra and a TipoComprobanteVenta are held side by side; nothing
        /// here requires one or the other to be set.
        /// </summary>
        private TipoComprobanteVenta _tipoComprobanteVenta;
        /// <summary>
        /// SerieFolio is stored as given rather than built from separate series and folio parts, so
        /// its format is whatever the assigning code supplied.
        /// </summary>
        private String _serieFolio;
        private ArticuloServicio _articulo;
        private Decimal _totalCosto;

        public long IdDetalleCompra {
            get { return _idDetalleCompra; }
            set { _idDetalleCompra = value; }
        }

        public TipoComprobanteCompra TipoComprobante {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        public TipoComprobanteVenta TipoComprobanteVenta {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }

        public String SerieFolio {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        public ArticuloServicio Articulo {
            get { return _articulo; }
            set { _articulo = value; }
        }

        public decimal TotalCosto {
            get { return _totalCosto; }
            set { _totalCosto = value; }
        }

    }
}
