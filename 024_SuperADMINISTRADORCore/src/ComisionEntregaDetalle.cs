/*
 * Holds one commission line: an article or service and its commission amount, linked to a parent
 * ComisionEntrega. Only Id, Articulo and Comision are data members.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.ServiceModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class ComisionEntregaDetalle
    {
        private long _id;
        private ComisionEntrega _comisionEntrega;
        private ArticuloServicio _articulo;
        private decimal _comision;

        public ComisionEntregaDetalle()
        {
        }

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// This property has no [DataMember], so DataContractSerializer drops the parent link and a
        /// deserialized line has it null.
        /// </summary>
        public ComisionEntrega ComisionEntrega
        {
            get { return _comisionEntrega; }
            set { _comisionEntrega = value; }
        }

        [DataMember]
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember]
        public decimal Comision
        {
            get { return _comision; }
            set { _comision = value; }
        }
    }
}
