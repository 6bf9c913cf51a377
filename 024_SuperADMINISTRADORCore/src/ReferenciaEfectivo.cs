/*
 * Serialized link between an Id, a branch held as a whole SucursalDTO object and a reference
 * string.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ReferenciaEfectivo
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public SucursalDTO Sucursal { get; set; }
        [DataMember]
        public string Referencia { get; set; }

    }
}
