using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Newtonsoft.Json;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The menu catalogues the profile screen (015 Configuracion/PerfilesMenus) reads as its ListaMenuPerfil: each module
    /// (a menu without parent) with its screens as SubMenu; the client sets the permissions of the profile on them.
    /// </summary>
    public partial class ConfiguracionController
    {
        public ActionResult BuscarMenusSL()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMenu serviciosMenu = (IServiciosMenu)ctx.GetObject("ServiciosMenu");
            return new JsonDataResult(ListaMenuPerfil(serviciosMenu.FindAll()));
        }

        public ActionResult BuscarMenusCRM()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMenu serviciosMenu = (IServiciosMenu)ctx.GetObject("ServiciosMenu");
            return new JsonDataResult(ListaMenuPerfil(serviciosMenu.ObtenerMenuCRM()));
        }

        private static string ListaMenuPerfil(IList<Menu> menus)
        {
            return JsonConvert.SerializeObject(menus.Where(m => m.Padre == null).OrderBy(m => m.Id).Select(m => new
            {
                m.Id,
                m.Nombre,
                m.Icono,
                m.Orden,
                TienePermiso = false,
                SubMenu = m.SubMenu.Select(s => new { s.Id, s.Nombre, s.Icono, s.Orden, TienePermiso = false, Consulta = false, Mantenimiento = false, Eliminar = false })
            }));
        }
    }
}
