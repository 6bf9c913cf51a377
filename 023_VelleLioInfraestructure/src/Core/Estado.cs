using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A state of a country of the postal-code catalogue, with the range of postal codes it holds (Rango1 to Rango2).
    /// A state with no Pais is the answer to a postal code no state holds.
    /// </summary>
    [DataContract]
    public class Estado
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Clave { get; set; }

        [DataMember]
        public string Nombre { get; set; }

        [DataMember]
        public string Abreviacion { get; set; }

        [DataMember]
        public string Rango1 { get; set; }

        [DataMember]
        public string Rango2 { get; set; }

        [DataMember]
        public Pais Pais { get; set; }
    }
}
