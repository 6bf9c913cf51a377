/*
 * Groups a shipment's goods totals, its Mercancia list and the AutoTransporte, TransporteMaritimo,
 * TransporteAereo and TransporteFerroviario objects into one data contract. PesoBrutoTotal,
 * PesoNetoTotal and NumTotalMercancias are stored as given and are not derived from the Mercancia
 * list. Nothing here limits how many of the transport objects are set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CartaPorteMercancias
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public decimal PesoBrutoTotal { get; set; }
        [DataMember]
        public cp_ClaveUnidadPeso UnidadPeso { get; set; }
        [DataMember]
        public decimal PesoNetoTotal { get; set; }
        [DataMember]
        public int NumTotalMercancias { get; set; }
        [DataMember]
        public decimal CargoPorTrasacion { get; set; }
        [DataMember]
        public string LogisticaInversa_Recoleccion_Devolucion { get; set; }

        [DataMember]
        public IList<CartaPorteMercancia> Mercancia { get; set; }
        [DataMember]
        public CartaPorteAutoTransporte AutoTransporte { get; set; }
        [DataMember]
        public CartaPorteTransporteMaritimo TransporteMaritimo { get; set; }
        [DataMember]
        public CartaPorteTransporteAereo TransporteAereo { get; set; }
        [DataMember]
        public CartaPorteTransporteFerroviario TransporteFerroviario { get; set; }
    }
}
