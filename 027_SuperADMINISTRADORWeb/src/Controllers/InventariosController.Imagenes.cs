using System;
using System.Configuration;
using System.IO;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Handlers;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The pictures of an article (015 ArticulosServicios, the generic search), where RecuperaImagenesArticulo keeps them:
    /// under the web app's folder, &lt;files' root&gt;&lt;idBaseDatos&gt;/&lt;company&gt;/&lt;branch&gt;/imagenes/&lt;article&gt;/&lt;number&gt;/.
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// The address of the article's picture number numero under the web app with '|' for each folder separator
        /// (the client puts '/' back), as MostrarImagenSeriesSL answers a series' logo; nothing when it is not there.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MostrarImagenArticulosSL(string nombre, string idEmpresa, string idSucursal, string idArticulo, int numero)
        {
            PathSettings rutas = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string relativa = Path.Combine(VelleLio.Base.Utils.Tools.RutaLocal(rutas.RutaRaiz) + smgr.idBaseDatos, idEmpresa ?? "", idSucursal ?? "",
                "imagenes", idArticulo ?? "", numero.ToString(), Path.GetFileName(nombre ?? ""));
            bool existe = !string.IsNullOrEmpty(nombre) && System.IO.File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativa));
            return new JsonDataResult(existe ? relativa.Replace(Path.DirectorySeparatorChar, '|') : "");
        }
    }
}
