using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// An entry of a generic picker list: its id, its name and the text shown for it.
    /// </summary>
    [DataContract]
    public class ConsultaGenerica
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Nombre { get; set; }

        [DataMember]
        public string ClaveNombre { get; set; }
    }
}
