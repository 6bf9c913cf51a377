/*
 * Holds an identification-guide entry with a number, a description and a weight. The
 * CartaPorteMercancia back-reference has no DataMember and is null after deserialization.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPorteGuiasIdentificacion
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public string NumeroGuiaIdentificacion { get; set; }
        [DataMember()]
        public string DescripGuiaIdentificacion { get; set; }
        [DataMember()]
        public decimal PesoGuiaIdentificacion { get; set; }
        public CartaPorteMercancia CartaPorteMercancia { get; set; }
    }
}
