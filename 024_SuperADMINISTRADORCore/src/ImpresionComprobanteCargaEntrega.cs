/*
 * Carries the settings for printing one voucher: whether to print directly and as text, the
 * printer name, the voucher's ComprobanteId, Serie and Folio, and an Index. All members are plain
 * serializable get/set properties with no checks.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ImpresionComprobanteCargaEntrega
    {
        /// <summary>
        /// Both flags default to false and NombreImpresora defaults to null until a caller sets
        /// them.
        /// </summary>
        private Boolean _esImpresionDirecta;
        private Boolean _esImpresionTipoTexto;
        private String _nombreImpresora;
        /// <summary>
        /// ComprobanteId and Folio are long while Index is int, and nothing in this class relates
        /// Index to any collection.
        /// </summary>
        private long _comprobanteId;
        private String _serie;
        private long _folio;
        private int _index;

        [DataMember]
        public Boolean EsImpresionDirecta
        {
            get { return _esImpresionDirecta; }
            set { _esImpresionDirecta = value; }
        }
        [DataMember]
        public Boolean EsImpresionTipoTexto
        {
            get { return _esImpresionTipoTexto; }
            set { _esImpresionTipoTexto = value; }
        }
        [DataMember]
        public String NombreImpresora
        {
            get { return _nombreImpresora; }
            set { _nombreImpresora = value; }
        }
        [DataMember]
        public long ComprobanteId
        {
            get { return _comprobanteId; }
            set { _comprobanteId = value; }
        }
        [DataMember]
        public String Serie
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
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
    }
}
