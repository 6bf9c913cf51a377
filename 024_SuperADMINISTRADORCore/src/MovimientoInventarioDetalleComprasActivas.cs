/*
 * Data contract carrying only a long Id, its one serialized member.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoInventarioDetalleComprasActivas
    {
        private long _id;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
