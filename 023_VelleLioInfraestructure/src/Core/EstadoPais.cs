using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A state as the states grid of a country shows and sends it: its key as text, and as a number to sort by.
    /// </summary>
    [DataContract]
    public class EstadoPais
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Clave { get; set; }

        [DataMember]
        public int ClaveNumero { get; set; }

        [DataMember]
        public string Nombre { get; set; }

        [DataMember]
        public string Abreviacion { get; set; }

        [DataMember]
        public string Rango1 { get; set; }

        [DataMember]
        public string Rango2 { get; set; }
    }
}
