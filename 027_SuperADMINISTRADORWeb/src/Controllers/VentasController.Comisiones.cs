using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The generated sales commissions' settings (015 ComisionesVentasConfiguracion, ServiciosComisiones).</summary>
    public partial class VentasController
    {
        static IServiciosComisionVentaGeneradaConfiguracion ServiciosConfiguracionComisiones()
        {
            return (IServiciosComisionVentaGeneradaConfiguracion)ContextRegistry.GetContext().GetObject("ServiciosComisionVentaGeneradaConfiguracion");
        }

        /// <summary>The stored settings as JSON, or the defaults (Id 0) when none are stored.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComisionVentaGeneradaConfiguracion()
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosConfiguracionComisiones().ObtenerConfiguracion(), null));
        }

        /// <summary>Saves the settings (obj: Base64 of their JSON; Id 0 adds them, else updates) and answers them as saved.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarComisionVentaGeneradaConfiguracion(string obj)
        {
            var servicios = ServiciosConfiguracionComisiones();
            var configuracion = (ComisionVentaGeneradaConfiguracion)JsonManager.ConvertJsonToObject(typeof(ComisionVentaGeneradaConfiguracion), EncryptionHelper.Base64Decode(obj));
            configuracion = configuracion.Id == 0 ? servicios.Save(configuracion) : servicios.Update(configuracion);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(configuracion, null));
        }
    }
}
