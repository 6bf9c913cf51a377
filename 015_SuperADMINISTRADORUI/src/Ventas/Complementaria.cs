/*
 * Mutable holder for a voucher reference (type id, series and folio) plus an IVA amount, an
 * ArticuloServicio and an emission date. Each property just reads or writes its backing field with
 * no checks, so unset values stay null or zero.
 */
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public class Complementaria
    {
        private int _idTipoComprobante;
        private string _serie;
        private long _folio;
        private decimal _importeIVA;
        private ArticuloServicio _articulo;
        /// <summary>
        /// The emission date is kept as text, so its format is whatever the caller assigns; nothing
        /// here parses or checks it.
        /// </summary>
        private string _fechaEmision;

        public int IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public decimal ImporteIVA
        {
            get { return _importeIVA; }
            set { _importeIVA = value; }
        }

        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        public string FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
    }
}
