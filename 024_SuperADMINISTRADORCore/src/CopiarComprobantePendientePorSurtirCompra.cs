/*
 * Carries one purchase voucher row with branch and voucher-type ids, series, folio and total, plus
 * a read-only display string for the total.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CopiarComprobantePendientePorSurtirCompra
    {
        private int _sucursal;
        private int _tipoComprobanteCompra;
        private String _serie;
        private long _folio;
        private decimal _total;

        public int Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public int TipoComprobante
        {
            get { return _tipoComprobanteCompra; }
            set { _tipoComprobanteCompra = value; }
        }

        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// Recomputed on each read, the format adds group separators and always six decimals, so
        /// 1234.5 renders as "1,234.500000" under a culture with comma grouping and a period
        /// decimal; the current culture decides the separators.
        /// </summary>
        public String TotalRender {
            get {
                return Total.ToString("#,##0.000000");
            }
        }
    }
}
