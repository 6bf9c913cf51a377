using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Models;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.ViewClasses;
using VelleLio.Base.Utils;
using VelleLio.Base.Filters.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Util;

namespace SuperADMINISTRADOR.Web.Controllers
{
    [ValidateInput(false)]
    public class SuperAdminController : Controller
    {
    }
}
