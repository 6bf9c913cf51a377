// Stands in for the PAC vendor's SDK (SW.Services base): authenticates with user and password (or takes a
// ready token) and sends the REST calls of the services below to the address the caller gives.
using System;
using Newtonsoft.Json;
using RestSharp;

namespace SW.Services
{
    public abstract class Services
    {
        protected readonly string Url;
        private readonly string _user;
        private readonly string _password;
        protected string Token;

        protected Services(string url, string user, string password)
        {
            Url = url.TrimEnd('/');
            _user = user;
            _password = password;
        }

        protected Services(string url, string token)
        {
            Url = url.TrimEnd('/');
            Token = token;
        }

        /// <summary>Token of the account: the one given, else POST /security/authenticate with the user and password headers.</summary>
        protected string ObtenerToken()
        {
            if (!string.IsNullOrEmpty(Token))
                return Token;
            var request = new RestRequest("/security/authenticate", Method.POST);
            request.AddHeader("user", _user ?? "");
            request.AddHeader("password", _password ?? "");
            var response = new RestClient(Url).Execute(request);
            var auth = Leer<AuthResponse>(response);
            if (auth.data == null || string.IsNullOrEmpty(auth.data.token))
                throw new InvalidOperationException(auth.message + (string.IsNullOrEmpty(auth.messageDetail) ? "" : ": " + auth.messageDetail));
            Token = auth.data.token;
            return Token;
        }

        /// <summary>Sends the request with the bearer token and reads the JSON answer (error answers included).</summary>
        protected T Enviar<T>(RestRequest request) where T : Response, new()
        {
            string token;
            try
            {
                token = ObtenerToken();
            }
            catch (Exception ex)
            {
                return new T { status = "error", message = ex.Message };
            }
            request.AddHeader("Authorization", "bearer " + token);
            return Leer<T>(new RestClient(Url).Execute(request));
        }

        private static T Leer<T>(IRestResponse response) where T : Response, new()
        {
            if (response.ErrorException != null)
                return new T { status = "error", message = response.ErrorMessage, messageDetail = response.ErrorException.Message };
            try
            {
                var value = JsonConvert.DeserializeObject<T>(response.Content);
                if (value != null)
                    return value;
            }
            catch (JsonException)
            {
            }
            return new T { status = "error", message = ((int)response.StatusCode) + " " + response.StatusDescription, messageDetail = response.Content };
        }

        private class AuthResponse : Response
        {
            public AuthData data { get; set; }
        }

        private class AuthData
        {
            public string token { get; set; }
        }
    }

    /// <summary>Fields every answer of the REST services carries.</summary>
    public class Response
    {
        public string status { get; set; }
        public string message { get; set; }
        public string messageDetail { get; set; }
    }
}
