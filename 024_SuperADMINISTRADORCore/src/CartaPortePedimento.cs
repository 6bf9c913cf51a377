/*
 * Holds an entry listed in CartaPorteMercancia.Pedimentos, with Pedimento and NumPedimento kept as
 * two separate strings. The back-reference to the goods entry is not serialized.
 */
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPortePedimento
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public string Pedimento { get; set; }
        [DataMember()]
        public string NumPedimento { get; set; }
        [DataMember()]
        public string IdentDocAduanero { get; set; }
        [DataMember()]
        public string RFCImpo { get; set; }
        [DataMember()]
        public cp_DocumentoAduanero TipoDocumento { get; set; }

        public CartaPorteMercancia CartaPorteMercancia { get; set; }
    }
}
