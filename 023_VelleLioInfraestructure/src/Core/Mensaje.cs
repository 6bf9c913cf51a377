using System;
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A message one user of a database leaves for another, read (and then removed) when the
    /// addressee asks for its messages.
    /// </summary>
    [DataContract]
    public class Mensaje
    {
        [DataMember]
        public int IdUsuario { get; set; }

        [DataMember]
        public int IdUsuarioEnvia { get; set; }

        [DataMember]
        public string NombreUsuarioEnvia { get; set; }

        [DataMember]
        public string Texto { get; set; }

        [DataMember]
        public DateTime Fecha { get; set; }
    }
}
