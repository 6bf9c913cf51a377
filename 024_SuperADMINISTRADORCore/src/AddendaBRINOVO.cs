/*
 * Models an addenda as one root object holding two lists: header entries with a reference number,
 * and detail entries with a line number. Each entry in both lists carries a reference type and a
 * reference value. Because the classes use [DataContract], only members marked [DataMember] are
 * serialized. The Addenda back-reference on each header and detail entry is therefore left out,
 * and a serialized addenda has no path from a child back to its parent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AddendaBrinovoAriba
    {
        private int _id;
        /// <summary>
        /// Both lists start as null and nothing here creates them, so code that adds entries must
        /// assign a list first.
        /// </summary>
        private IList<EncabezadoBrinovo> _encabezado;
        private IList<DetalleBrinovo> _detalle;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public IList<EncabezadoBrinovo> Encabezado
        {
            get { return _encabezado; }
            set { _encabezado = value; }
        }
        [DataMember]
        public IList<DetalleBrinovo> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

    }

    [DataContract]
    public class EncabezadoBrinovo
    {
        private int _id;
        private AddendaBrinovoAriba _addenda;
        private int _numeroReferencia;
        private string _tipoReferencia;
        private string _valorReferencia;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// This is not a data member, so after deserialization it is null until the caller links
        /// each entry back to its parent addenda.
        /// </summary>
        public AddendaBrinovoAriba Addenda
        {
            get { return _addenda; }
            set { _addenda = value; }
        }
        [DataMember]
        public int NumeroReferencia
        {
            get { return _numeroReferencia; }
            set { _numeroReferencia = value; }
        }
        [DataMember]
        public string TipoReferencia
        {
            get { return _tipoReferencia; }
            set { _tipoReferencia = value; }
        }
        [DataMember]
        public string ValorReferencia
        {
            get { return _valorReferencia; }
            set { _valorReferencia = value; }
        }
    }

    [DataContract]
    public class DetalleBrinovo
    {
        private int _id;
        private AddendaBrinovoAriba _addenda;
        /// <summary>
        /// The position of the entry within the detail list, as given by whoever fills it; nothing
        /// here checks for gaps or duplicates.
        /// </summary>
        private int _numeroLinea;
        private string _tipoReferencia;
        private string _valorReferencia;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public AddendaBrinovoAriba Addenda
        {
            get { return _addenda; }
            set { _addenda = value; }
        }
        [DataMember]
        public int NumeroLinea
        {
            get { return _numeroLinea; }
            set { _numeroLinea = value; }
        }
        [DataMember]
        public string TipoReferencia
        {
            get { return _tipoReferencia; }
            set { _tipoReferencia = value; }
        }
        [DataMember]
        public string ValorReferencia
        {
            get { return _valorReferencia; }
            set { _valorReferencia = value; }
        }
    }
}
