// Stands in for the PAC vendor's SDK cancellation service (SW.Services.Cancelation): POST /cfdi33/cancel/csd.
using System.Collections.Generic;
using RestSharp;

namespace SW.Services.Cancelation
{
    public class Cancelation : Services
    {
        public Cancelation(string url, string user, string password)
            : base(url, user, password)
        {
        }

        public Cancelation(string url, string token)
            : base(url, token)
        {
        }

        public CancelationResponse CancelarByCSD(string cer, string key, string rfc, string password, string uuid, string motivo, string folioSustitucion)
        {
            var request = new RestRequest("/cfdi33/cancel/csd", Method.POST);
            request.AddJsonBody(new { uuid, password, rfc, motivo, folioSustitucion, b64Cer = cer, b64Key = key });
            return Enviar<CancelationResponse>(request);
        }
    }

    public class CancelationResponse : Response
    {
        public CancelationData data { get; set; }
    }

    public class CancelationData
    {
        public string acuse { get; set; }
        /// <summary>Code of each UUID sent (e.g. "201" cancelled).</summary>
        public Dictionary<string, string> uuid { get; set; }
    }
}
