using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A catalog named by the audit log (the screens whose changes it records).
    /// </summary>
    [DataContract]
    public class Catalogo
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Nombre { get; set; }
    }
}
