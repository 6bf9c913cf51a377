using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A cancelled CFDI of one series, as listed by IServiciosSerieFolioDocumento.ObtenerCFDISCancelados.
    /// </summary>
    [DataContract]
    public class ComprobanteCanceladoCFDI
    {
        [DataMember]
        public string Serie { get; set; }

        [DataMember]
        public long Folio { get; set; }
    }
}
