/*
 * Serializable weight and piece-count details of a goods item, with its unit given as a
 * cp_ClaveUnidadPeso value.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core.CartaPorte {
    [DataContract()]
    public class CartaPorteDetalleMercancia {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public cp_ClaveUnidadPeso UnidadPeso { get; set; }
        [DataMember()]
        public decimal PesoBruto { get; set; }
        [DataMember()]
        public decimal PesoNeto { get; set; }
        [DataMember()]
        public decimal PesoTara { get; set; }
        [DataMember()]
        public int NumPiezas { get; set; }
        /// <summary>
        /// Excluded from the data contract: this link to the owning item is not serialized and
        /// reads null after deserialization.
        /// </summary>
        public CartaPorteMercancia CartaPorteMercancia { get; set; }
    }
}
