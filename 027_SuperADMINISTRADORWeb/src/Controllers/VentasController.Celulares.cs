using System.Collections.Generic;
using System.Web.Mvc;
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
    }
}
