/*
 * Serializable record of one cash entry in a cash cut, tied to a sale document: whether it has a
 * complement, the receipt type, a series object, a numeric folio and an amount, plus a link to its
 * cash cut.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CorteCajaEfectivoPPD
    {
        private int _id;
        private bool _tieneComplemento;
        private TipoComprobanteVentaDTO _tipoComprobante;
        private SerieFolioDocumentoDTO _serie;
        private long _folio;
        private decimal _importe;
        private CorteCajaGeneral _corteCaja;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// This is the only virtual member of the class, so a derived type can override this flag
        /// alone.
        /// </summary>
        [DataMember]
        public virtual bool TieneComplemento
        {
            get { return _tieneComplemento; }
            set { _tieneComplemento = value; }
        }

        [DataMember]
        public TipoComprobanteVentaDTO TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        [DataMember]
        public SerieFolioDocumentoDTO Serie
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
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        /// <summary>
        /// Not marked DataMember, so the parent cash cut is dropped when the record is serialized.
        /// </summary>
        public CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; }
            set { _corteCaja = value; }
        }

    }
}
