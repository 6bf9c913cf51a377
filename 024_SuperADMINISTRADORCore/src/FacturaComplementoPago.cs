/*
 * Serializable link between a Venta and an invoice paid by it: branch, voucher type, serie,
 * numeric folio and the amount paid. Venta is left out of the data contract, so it is kept in
 * memory but never sent.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class FacturaComplementoPago
    {
        private int _id;
        private SucursalDTO _sucursal;
        private TipoComprobanteVentaDTO _tipoComprobante;
        private string _serie;
        /// <summary>
        /// Folio is a long here, while the manual variant and ComplementoPagoDetalle keep Folio as
        /// a string, so converting between them needs an explicit parse or format.
        /// </summary>
        private long _folio;
        private decimal _importePagado;
        private Venta _venta;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public TipoComprobanteVentaDTO TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public decimal ImportePagado
        {
            get { return _importePagado; }
            set { _importePagado = value; }
        }

        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }
}
