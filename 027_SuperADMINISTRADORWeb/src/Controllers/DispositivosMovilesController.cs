using System.Collections.Generic;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The salesmen's positions (tblMovilesUbicaciones) on 015 DispositivosMoviles/GeoLocalizacion's map.</summary>
    public class DispositivosMovilesController : SuperAdminController
    {
        IServiciosUbicacionVendedor Servicios
        {
            get { return (IServiciosUbicacionVendedor)ContextRegistry.GetContext().GetObject("ServiciosUbicacionVendedor"); }
        }

        /// <summary>The list as the screen reads it (ListaUbicacionVendedor); empty when none, which leaves its map as it was.</summary>
        static ActionResult Lista(IList<UbicacionVendedor> lista)
        {
            return new JsonDataResult(lista.Count == 0 ? "" : JsonManager.ConvertObjectToJSON(lista, ""));
        }

        /// <summary>The salesman's positions of the day (yyyyMMdd), in the order they were reported: the route drawn.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerRutaVendedor(int idVendedor, string fecha)
        {
            return Lista(Servicios.ObtenerUbicacionesParaRuta(idVendedor, fecha));
        }

        /// <summary>The salesman's last position; with no salesman (0), the last of each one who reported today.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUbicaciones(int idVendedor)
        {
            return Lista(Servicios.ObtenerUbicaciones(idVendedor));
        }

        /// <summary>Deletes the salesman's positions of the day (yyyyMMdd); the screen then asks for the route again.</summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarRutaVendedor(int idVendedor, string fecha)
        {
            Servicios.EliminarRutaVendedor(idVendedor, fecha);
            return new JsonDataResult("{success:true}");
        }
    }
}
