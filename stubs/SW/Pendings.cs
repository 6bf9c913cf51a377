// Stands in for the PAC vendor's SDK pending-cancellations service (SW.Services.Pendings): GET /pendings/{rfc}.
using System.Collections.Generic;
using RestSharp;

namespace SW.Services.Pendings
{
    public class Pending : Services
    {
        public Pending(string url, string user, string password)
            : base(url, user, password)
        {
        }

        public PendingsResponse PendingsByRfc(string rfc)
        {
            var request = new RestRequest("/pendings/{rfc}", Method.GET);
            request.AddUrlSegment("rfc", rfc);
            return Enviar<PendingsResponse>(request);
        }
    }

    public class PendingsResponse : Response
    {
        public PendingsData data { get; set; }
    }

    public class PendingsData
    {
        public List<string> uuid { get; set; }
    }
}
