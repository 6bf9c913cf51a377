/*
 * Groups an Id, a FormatoCFD string, an ArticuloDTO, a list of CotizadorSNOtrasOpcionesDetalle
 * entries, and the FormasPago and Firma strings into one serializable object. Every field is a
 * DataMember, so all six travel when the object is serialized. No value is checked or derived
 * here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CotizadorSNOtrasOpciones
    {
        private int _id;
        private string _formatoCFD;
        private ArticuloDTO _articulo;
        /// <summary>
        /// Starts null because the constructor creates no list. Callers must assign a list before
        /// adding detail entries.
        /// </summary>
        private IList<CotizadorSNOtrasOpcionesDetalle> _detalle;
        private string _formasPago;
        private string _firma;
        
        
        public CotizadorSNOtrasOpciones()
        {
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string FormatoCFD
        {
            get { return _formatoCFD; }
            set { _formatoCFD = value; }
        }
        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [DataMember]
        public IList<CotizadorSNOtrasOpcionesDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        [DataMember]
        public string FormasPago
        {
            get { return _formasPago; }
            set { _formasPago = value; }
        }
        [DataMember]
        public string Firma
        {
            get { return _firma; }
            set { _firma = value; }
        }
    }
}
