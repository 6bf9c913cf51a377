using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.WS_CONSULTA_SAT
{
    /// <summary>
    /// The answer of the tax authority's CFDI status service (ConsultaCFDIService.Consulta): the
    /// status of the voucher.
    /// </summary>
    [DataContract(Name = "Acuse", Namespace = "http://schemas.datacontract.org/2004/07/Sat.Cfdi.Negocio.ConsultaCfdi.Servicio")]
    public class Acuse
    {
        [DataMember]
        public string CodigoEstatus { get; set; }

        [DataMember]
        public string Estado { get; set; }
    }
}
