using VelleLio.Base.View;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Models;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    [ValidateInput(false)]
    public class SuperAdminController : Controller
    {
        /// <summary>
        /// The session of the request, for the controller pieces that use it without declaring their own.
        /// </summary>
        protected SessionManager sm = new SessionManager();
        protected SessionManager smgr = new SessionManager();
    }
}
