// Stands in for the PAC vendor's SDK related-documents service (SW.Services.Relations): POST /relations/csd.
using RestSharp;

namespace SW.Services.Relations
{
    public class Relations : Services
    {
        public Relations(string url, string user, string password)
            : base(url, user, password)
        {
        }

        public RelationsResponse RelationsByCSD(string cer, string key, string rfc, string password, string uuid)
        {
            var request = new RestRequest("/relations/csd", Method.POST);
            request.AddJsonBody(new { uuid, password, rfc, b64Cer = cer, b64Key = key });
            return Enviar<RelationsResponse>(request);
        }
    }

    public class RelationsResponse : Response
    {
        public string codStatus { get; set; }
        public RelationsData data { get; set; }
    }

    public class RelationsData
    {
        public invoicesStatus[] uuidsRelacionadosPadres { get; set; }
        public invoicesStatus[] uuidsRelacionadosHijos { get; set; }
    }

    public class invoicesStatus
    {
        public string uuid { get; set; }
    }
}
