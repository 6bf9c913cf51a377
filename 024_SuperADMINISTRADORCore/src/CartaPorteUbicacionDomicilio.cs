/*
 * Holds the parts of an address as separate strings in a data contract, from street and numbers
 * through neighbourhood, locality, reference, municipality, state and country to postal code.
 * Every part is optional here: each starts null, and nothing validates or formats it.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CartaPorteUbicacionDomicilio
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Calle { get; set; }

        [DataMember]
        public string NumeroExterior { get; set; }

        [DataMember]
        public string NumeroInterior { get; set; }

        [DataMember]
        public string Colonia { get; set; }

        [DataMember]
        public string Localidad { get; set; }

        [DataMember]
        public string Referencia { get; set; }

        [DataMember]
        public string Municipio { get; set; }

        [DataMember]
        public string Estado { get; set; }
        
        [DataMember]
        public string Pais { get; set; }

        [DataMember]
        public string CodigoPostal { get; set; }
        
    }
}
