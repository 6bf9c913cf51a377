/*
 * Serializable quantity moved between IDOrigen and IDDestino for a goods item, with a
 * cp_CveTransporte value.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core.CartaPorte {
    [DataContract()]
    public class CartaPorteCantidadTransporta {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public decimal Cantidad { get; set; }
        [DataMember()]
        public string IDOrigen { get; set; }
        [DataMember()]
        public string IDDestino { get; set; }
        [DataMember()]
        public cp_CveTransporte CvesTransporte { get; set; }
        /// <summary>
        /// Not a DataMember, so the serializer skips this back-reference and it is null after
        /// deserialization.
        /// </summary>
        public CartaPorteMercancia CartaPorteMercancia { get; set; }
    }
}
