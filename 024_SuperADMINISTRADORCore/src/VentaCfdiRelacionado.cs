/*
 * Serializable link from a Venta to another document by Uuid with a c_TipoRelacion value; the
 * owning Venta is not a data member, so only Id, Uuid and TipoRelacion are sent.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class VentaCfdiRelacionado
    {
        private long _id;
        private string _uuid;
        private c_TipoRelacion _tipoRelacion;

        private Venta _venta;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        [DataMember]
        public c_TipoRelacion TipoRelacion
        {
            get { return _tipoRelacion; }
            set { _tipoRelacion = value; }
        }

        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }
}
