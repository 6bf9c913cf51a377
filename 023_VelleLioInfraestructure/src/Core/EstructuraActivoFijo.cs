using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// The fixed-asset structure of a company: its level layout as text, with the company as Id,
    /// Clave and Nombre.
    /// </summary>
    [DataContract]
    public class EstructuraActivoFijo
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int EmpresaId { get; set; }

        [DataMember]
        public int EmpresaClave { get; set; }

        [DataMember]
        public string EmpresaNombre { get; set; }

        [DataMember]
        public string Estructura { get; set; }
    }
}
