using System.Collections.Generic;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The phones that report positions (015 Vehiculos' phone list).</summary>
    public partial class VentasController
    {
        /// <summary>The distinct names (numbers) of the phones that reported a position, as the client's generic list.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaCelulares()
        {
            IServiciosDispositivoGPS servicios = (IServiciosDispositivoGPS)ContextRegistry.GetContext().GetObject("ServiciosDispositivoGPS");
            IList<ConsultaGenerica> lista = new List<ConsultaGenerica>();
            foreach (DispositivoGPS celular in servicios.ObtenerListaCelulares())
                lista.Add(new ConsultaGenerica { Id = lista.Count + 1, Clave = celular.Nombre, Nombre = celular.Nombre, ClaveNombre = celular.Nombre });
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
        }

        /// <summary>The last position reported by the phone of the vehicle (its CelularGPS); empty when none (015 LocalizarVehiculo).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUltimaUbicacion(int idVehiculo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            string celular = ((IServiciosVehiculo)ctx.GetObject("ServiciosVehiculo")).ObtenerCelularAsociado(idVehiculo);
            DispositivoGPS ubicacion = ((IServiciosDispositivoGPS)ctx.GetObject("ServiciosDispositivoGPS")).ObtenerUltimaUbicacion(celular);
            return new JsonDataResult(ubicacion == null ? "" : JsonManager.ConvertObjectToJSON(ubicacion));
        }
    }
}
