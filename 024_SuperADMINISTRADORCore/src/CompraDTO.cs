/*
 * Carries a short reference to a purchase document for DataContract serialization: id, series,
 * folio, a boolean state, voucher type, the full Compra and an optional cancellation date.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    [DataContract]
    public class CompraDTO {
        private long _id;
        private String _serie;
        private long _folio;
        /// <summary>
        /// Estado is a bare bool, and the class gives true or false no meaning beyond what callers
        /// assign.
        /// </summary>
        private bool _estado;
        private TipoComprobanteCompra _tipoComprobanteCompra;
        private Compra _compra;
        /// <summary>
        /// Nullable, so null can stand for no cancellation date; it is independent of Estado, and
        /// neither is updated from the other.
        /// </summary>
        private DateTime? _fechaCancelacion;

        [DataMember]
        public long Id {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public String Serie {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public long Folio {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public bool Estado {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public TipoComprobanteCompra TipoComprobanteCompra {
            get { return _tipoComprobanteCompra; }
            set { _tipoComprobanteCompra = value; }
        }

        [DataMember]
        public Compra Compra {
            get { return _compra; }
            set { _compra = value; }
        }

        [DataMember]
        public DateTime? FechaCancelacion {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
    }
}
