// Stands in for the PAC vendor's SDK accept/reject service (SW.Services.AcceptReject, SW.Helpers.EnumAcceptReject):
// POST /acceptreject/csd.
using System.Linq;
using RestSharp;

namespace SW.Helpers
{
    public enum EnumAcceptReject
    {
        Aceptacion,
        Rechazo
    }
}

namespace SW.Services.AcceptReject
{
    public class AcceptReject : Services
    {
        public AcceptReject(string url, string user, string password)
            : base(url, user, password)
        {
        }

        public AcceptRejectResponse AcceptByCSD(string cer, string key, string rfc, string password, AceptacionRechazoItem[] items)
        {
            var request = new RestRequest("/acceptreject/csd", Method.POST);
            request.AddJsonBody(new
            {
                uuids = items.Select(i => new { i.uuid, action = i.action.ToString() }).ToArray(),
                password,
                rfc,
                b64Cer = cer,
                b64Key = key
            });
            return Enviar<AcceptRejectResponse>(request);
        }
    }

    public class AceptacionRechazoItem
    {
        public string uuid { get; set; }
        public SW.Helpers.EnumAcceptReject action { get; set; }
    }

    public class AcceptRejectResponse : Response
    {
        public AcceptRejectData data { get; set; }
    }

    public class AcceptRejectData
    {
        public invoicesStatus[] folios { get; set; }
    }

    public class invoicesStatus
    {
        public string uuid { get; set; }
        public string estatusUUID { get; set; }
    }
}
