using System.Configuration;
using System.Net;
using System.Text;
using System.Web.Mvc;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController
    {
        /// <summary>
        /// The route between two places (015 ServiciosVehiculo, a sale's distance and duration; CargaEntrega, each delivery's
        /// position, distance and duration): the answer of the directions service that the setting ServicioRutas names, as it
        /// gives it (routes[0].legs[0].distance/duration/end_location), for origen and destino (the client's URL-encoding is undone by the request's) and the
        /// company's key; an empty answer when the service cannot be reached, which the client takes as no route.
        /// </summary>
        public ActionResult ObtenerRutaVenta(string origen, string destino, string key)
        {
            string servicio = ConfigurationManager.AppSettings["ServicioRutas"];
            if (string.IsNullOrEmpty(servicio))
                return new JsonDataResult("");
            try
            {
                using (var cliente = new WebClient { Encoding = Encoding.UTF8 })
                    return new JsonDataResult(cliente.DownloadString(servicio + "?origin=" + System.Uri.EscapeDataString(origen ?? "") + "&destination=" + System.Uri.EscapeDataString(destino ?? "") + "&key=" + System.Uri.EscapeDataString(key ?? "")));
            }
            catch (WebException)
            {
                return new JsonDataResult("");
            }
        }
    }
}
