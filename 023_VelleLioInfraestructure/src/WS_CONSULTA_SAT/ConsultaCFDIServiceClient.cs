using System.ServiceModel;
using System.ServiceModel.Channels;

namespace VelleLio.Infraestructure.WS_CONSULTA_SAT
{
    /// <summary>
    /// The WCF client of the tax authority's CFDI status service (IConsultaCFDIService).
    /// </summary>
    public class ConsultaCFDIServiceClient : ClientBase<IConsultaCFDIService>, IConsultaCFDIService
    {
        public ConsultaCFDIServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public Acuse Consulta(string expresionImpresa)
        {
            return Channel.Consulta(expresionImpresa);
        }
    }
}
