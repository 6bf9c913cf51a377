using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A city of the postal-code catalogue.
    /// </summary>
    [DataContract]
    public class Ciudad
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Clave { get; set; }

        [DataMember]
        public string Nombre { get; set; }
    }
}
