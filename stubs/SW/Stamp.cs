// Stands in for the PAC vendor's SDK stamping service (SW.Services.Stamp): POST /cfdi33/stamp/v4 with the XML.
using RestSharp;

namespace SW.Services.Stamp
{
    public class Stamp : Services
    {
        /// <summary>
        /// Here proxyPort and proxy are ignored; the SDK's Stamp sends its requests through that
        /// proxy.
        /// </summary>
        public Stamp(string url, string user, string password, int proxyPort, string proxy)
            : base(url, user, password)
        {
        }

        public Stamp(string url, string token, int proxyPort, string proxy)
            : base(url, token)
        {
        }

        public StampResponseV4 TimbrarV4(string xml)
        {
            var request = new RestRequest("/cfdi33/stamp/v4", Method.POST);
            request.AddParameter("application/xml", xml, ParameterType.RequestBody);
            return Enviar<StampResponseV4>(request);
        }
    }

    public class StampResponseV4 : Response
    {
        public StampDataV4 data { get; set; }
    }

    public class StampDataV4
    {
        public string cfdi { get; set; }
    }
}
