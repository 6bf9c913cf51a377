/*
 * Holds rail-transport data for a shipment: service and traffic types, insurer, policy and
 * Concesionario, plus the DerechosDePaso and Carros lists. Both lists stay null until assigned.
 * The child objects point back here through properties that are kept out of the contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CartaPorteTransporteFerroviario
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_TipoDeServicio TipoDeServicio { get; set; }
        [DataMember]
        public cp_TipoDeTrafico TipoDeTrafico { get; set; }
        [DataMember]
        public string NombreAseg { get; set; }
        [DataMember]
        public string NumPolizaSeguro { get; set; }
        [DataMember]
        public string Concesionario { get; set; }

        [DataMember]
        public IList<CartaPorteDerechoDePaso> DerechosDePaso { get; set; }
        [DataMember]
        public IList<CartaPorteCarro> Carros { get; set; }
    }
}
