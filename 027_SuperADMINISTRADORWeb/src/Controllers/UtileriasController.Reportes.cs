using System;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.View;
using ConsultaGenerica = VelleLio.Infraestructure.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The special report layouts (.rpx) of the report designer screen (015 Catalagos/Reporteador), kept in the web app's
    /// Reports\Especiales\&lt;module&gt; folders.
    /// </summary>
    public partial class UtileriasController
    {
        /// <summary>
        /// The layouts of the folder Ruta (relative to the web app, e.g. Reports\Especiales\Facturas): [{Id, Nombre, ClaveNombre}].
        /// </summary>
        public ActionResult ObtenerReporteRpxSL(string Ruta)
        {
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (Ruta ?? "").Replace('\\', Path.DirectorySeparatorChar));
            int id = 1;
            var reportes = (Directory.Exists(carpeta) ? Directory.GetFiles(carpeta, "*.rpx") : new string[0]).OrderBy(f => f)
                .Select(f => new ConsultaGenerica { Id = id++, Nombre = Path.GetFileNameWithoutExtension(f), ClaveNombre = Path.GetFileName(f) }).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(reportes));
        }

        /// <summary>
        /// Keeps the layout the request's body carries as Reports\Especiales\&lt;origen&gt;\&lt;nombre&gt;.
        /// </summary>
        public ActionResult RecuperarRPXSL(string nombre, string origen)
        {
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Especiales", origen ?? "");
            Directory.CreateDirectory(carpeta);
            using (FileStream archivo = System.IO.File.Create(Path.Combine(carpeta, Path.GetFileName(nombre))))
            {
                Request.InputStream.CopyTo(archivo);
            }
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }
    }
}
