using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The user's settings of the entries' generation screen (015 GeneracionPoliza, PopupConfiguracionPoliza), read and
    /// saved as the DIOT screen's settings are (CuentasPorPagar/ObtenerConfiguracionDiot, GuardarConfiguracionDiot): an
    /// empty answer when the user has none.
    /// </summary>
    public partial class ContabilidadController
    {
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracion(int idUsuario)
        {
            IServiciosConfiguracionPoliza servicios = (IServiciosConfiguracionPoliza)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionPoliza");
            ConfiguracionPoliza configuracion = servicios.ObtenerConfiguracion(idUsuario);
            return new JsonDataResult(configuracion == null ? "" : JsonManager.ConvertObjectToJSON(configuracion, ""));
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionPoliza(string config)
        {
            IServiciosConfiguracionPoliza servicios = (IServiciosConfiguracionPoliza)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionPoliza");
            ConfiguracionPoliza configuracion = (ConfiguracionPoliza)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPoliza), config);
            if (configuracion.Id == 0)
                servicios.Save(configuracion);
            else
                servicios.Update(configuracion);
            return new JsonDataResult("{success:true}");
        }
    }
}
