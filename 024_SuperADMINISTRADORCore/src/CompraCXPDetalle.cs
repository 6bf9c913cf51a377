/*
 * Serializable record of one purchase document: series, folio, total, a boolean state, supplier,
 * currency, document type and exchange rate. It holds no logic; each of the nine fields sits
 * behind a plain property marked DataMember, so all of them are serialized.
 */
using System.Runtime.Serialization;
using VelleLio;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CompraCXPDetalle
    {

        private long _id;
        private string _serie;
        /// <summary>
        /// Folio is a long here, while CompraNeta.Folio is an int, so copying between them needs an
        /// explicit cast that can overflow.
        /// </summary>
        private long _folio;
        /// <summary>
        /// Total and TipoCambio are stored independently; nothing here converts Total by the rate,
        /// so the caller decides which currency Total is expressed in.
        /// </summary>
        private decimal _total;
        /// <summary>
        /// A new instance starts with Estado false until it is set.
        /// </summary>
        private bool _estado; 
        private ProveedorDTO _proveedor;
        private Moneda _moneda;
        private TipoComprobanteCompra _tipoComprobanteCompra;
        private decimal _tipoCambio;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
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
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        [DataMember]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public TipoComprobanteCompra TipoComprobanteCompra
        {
            get { return _tipoComprobanteCompra; }
            set { _tipoComprobanteCompra = value; }
        }

        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
    }
}
