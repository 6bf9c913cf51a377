using System.IO;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The files of a sales series that its screen (SeriesFoliosComprobantes) sends after saving it: its CBBs and the
    /// certificate and key of its CSDs, which the stamping of its sales reads.
    /// </summary>
    public partial class VentasController
    {
        /// <summary>
        /// Stores the request's body as the file named nombre of series idSF: tipo 1 a CBB (CBB/), 2 a certificate and 3 a
        /// key (Certificados/), in the series folder (ServiciosVenta.CarpetaSerie). The screen reads no answer.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarCBBsCSDsOnServer(int idSF, string nombre, int tipo)
        {
            var serie = ((IServiciosSerieFolioDocumento)ContextRegistry.GetContext().GetObject("ServiciosSerieFolioDocumento")).ObtenerSerieFolioDocumentoImpresionPorId(idSF);
            string carpeta = Path.Combine(ServiciosVenta.CarpetaSerie(sm.idBaseDatos, serie.Empresa.Id, serie.Sucursal.Id, idSF), tipo == 1 ? "CBB" : "Certificados");
            Directory.CreateDirectory(carpeta);
            using (FileStream archivo = System.IO.File.Create(Path.Combine(carpeta, Path.GetFileName(nombre))))
                Request.InputStream.CopyTo(archivo);
            return new JsonDataResult("{success:true}");
        }
    }
}
