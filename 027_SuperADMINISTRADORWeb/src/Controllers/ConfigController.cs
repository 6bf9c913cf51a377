using System;
using System.Configuration;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Handlers;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The Config/... actions the client calls that no other controller holds.
    /// </summary>
    public partial class ConfigController : SuperAdminController
    {
        /// <summary>
        /// The licence check of a company (ServiciosEmpresa.ValidarAcceso): {success:true} when its access key is valid.
        /// The client logs in without a valid key with the menu disabled. The catalogue screens
        /// (AdministradorPersistencia) send no idEmpresa: the company of the session is checked.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ValidarClaveAccesoPorEmpresa(int? idEmpresa)
        {
            var serviciosEmpresa = (IServiciosEmpresa)ContextRegistry.GetContext().GetObject("ServiciosEmpresa");
            bool valida = serviciosEmpresa.ValidarAcceso(idEmpresa ?? int.Parse(sm.idEmpresa));
            return new JsonDataResult("{success:" + (valida ? "true" : "false") + "}");
        }

        /// <summary>
        /// The application's address (pathSettings SystemUrl), for the links the mails and documents carry.
        /// </summary>
        public string obtenerUrl()
        {
            var settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            return settings.SystemUrl;
        }
    }
}
