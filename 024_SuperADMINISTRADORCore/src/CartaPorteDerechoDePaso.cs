/*
 * Records one right-of-way entry for rail transport: its type and the paid kilometrage.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CartaPorteDerechoDePaso
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_DerechosDePaso TipoDerechoDePaso { get; set; }
        [DataMember]
        public decimal KilometrajePagado { get; set; }

        /// <summary>
        /// The link back to the parent is left out of the contract, so it is null after
        /// deserialization.
        /// </summary>
        public CartaPorteTransporteFerroviario CartaPorteTransporteFerroviario { get; set; }
    }
}
