using System;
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

        /// <summary>
        /// The Spring context, for the controller pieces (Compras) that use it as the field _ctx without declaring it.
        /// </summary>
        protected Spring.Context.IApplicationContext _ctx
        {
            get { return ContextRegistry.GetContext(); }
        }

        /// <summary>
        /// The date of a yyyyMMdd text (as the controllers' own ObtenerFechaString, Home, Contabilidad, Tesoreria,
        /// Ventas), for the controller pieces that call it without holding a copy.
        /// </summary>
        protected DateTime ObtenerFechaString(string fecha)
        {
            return new DateTime(Convert.ToInt32(fecha.Substring(0, 4)), Convert.ToInt32(fecha.Substring(4, 2)), Convert.ToInt32(fecha.Substring(6, 2)));
        }

        /// <summary>
        /// A string of numCeros zeros (as ServiciosArticuloServicio.CadenaDeCeros), for the controller pieces that
        /// build the mask of a level structure.
        /// </summary>
        protected string CadenaDeCeros(int numCeros)
        {
            return new string('0', numCeros);
        }
    }
}
