using System;
using System.Configuration;
using System.IO;
using System.Web.Mvc;
using VelleLio.Base.Handlers;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The pictures of a user (015 Configuracion/Usuarios), kept as the articles' are: under the files' root of the
    /// database, &lt;idBaseDatos&gt;/&lt;company&gt;/&lt;branch&gt;/usuarios/&lt;user&gt;/&lt;number&gt;/.
    /// </summary>
    public partial class ConfiguracionController
    {
        private string CarpetaImagenUsuario(string idEmpresa, string idSucursal, string idUsuario, int numero)
        {
            PathSettings rutas = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            return Path.Combine(rutas.RutaRaiz.TrimEnd('\\', '/'), sm.idBaseDatos ?? "", idEmpresa ?? "", idSucursal ?? "", "usuarios", idUsuario ?? "", numero.ToString());
        }

        /// <summary>
        /// Keeps the picture the request's body carries as the user's picture number numero.
        /// </summary>
        public ActionResult RecuperaImagenesUsuario(string idEmpresa, string idSucursal, string idUsuario, string nombreImagen, int numero)
        {
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CarpetaImagenUsuario(idEmpresa, idSucursal, idUsuario, numero));
            Directory.CreateDirectory(carpeta);
            using (FileStream archivo = System.IO.File.Create(Path.Combine(carpeta, Path.GetFileName(nombreImagen))))
            {
                Request.InputStream.CopyTo(archivo);
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The address of the user's picture under the web app with '|' for '/' (the client puts the '/' back), or
        /// nothing when it is not there.
        /// </summary>
        public ActionResult MostrarImagenUsuarioSL(string nombre, string idEmpresa, string idSucursal, string idUsuario, int numero)
        {
            string relativa = Path.Combine(CarpetaImagenUsuario(idEmpresa, idSucursal, idUsuario, numero), Path.GetFileName(nombre ?? ""));
            bool existe = System.IO.File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativa));
            return Content(existe ? relativa.Replace(Path.DirectorySeparatorChar, '|') : "");
        }
    }
}
