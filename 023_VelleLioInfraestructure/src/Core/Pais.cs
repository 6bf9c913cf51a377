using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A country of the postal-code catalogue (IServiciosCodigoPostal), kept in the application's Config\Paises.xml;
    /// its states, municipalities and cities are kept in the files it names.
    /// </summary>
    [DataContract]
    public class Pais
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Clave { get; set; }

        [DataMember]
        public string Nombre { get; set; }

        [DataMember]
        public string EstadosNombreArchivo { get; set; }

        [DataMember]
        public string MunicipiosNombreArchivo { get; set; }

        [DataMember]
        public string CiudadesNombreArchivo { get; set; }
    }
}
