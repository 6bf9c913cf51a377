using System;
using System.IO;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The file the screens upload before an import (Config/FileUploadMethod) and the print-screen presets
    /// (015 Catalagos/ctrlPredefinidoPantallaImpresion).
    /// </summary>
    public partial class ConfigController
    {
        /// <summary>
        /// Keeps the file the request's body carries (Filename) in the web app's Uploads folder and hands it to the
        /// next action of the session under the key sessionId (the screens send "file").
        /// </summary>
        public void FileUploadMethod(string sessionId, string Filename)
        {
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Uploads");
            Directory.CreateDirectory(carpeta);
            string ruta = Path.Combine(carpeta, Path.GetFileName(Filename));
            using (FileStream archivo = System.IO.File.Create(ruta))
            {
                Request.InputStream.CopyTo(archivo);
            }
            Session[sessionId] = new PostedFile { FileName = Filename, FileFisic = new FileStream(ruta, FileMode.Open, FileAccess.Read) };
        }

        private static IServiciosPredefinidoPantallaImpresion ServiciosPredefinido
        {
            get { return (IServiciosPredefinidoPantallaImpresion)ContextRegistry.GetContext().GetObject("ServiciosPredefinidoPantallaImpresion"); }
        }

        /// <summary>
        /// "True" when each user keeps his own presets (Configuración - Diversos: GuardarPredefinidoPorUsuario).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPredefinidosPorUsuario()
        {
            var configuracion = (IServiciosConfiguracionGlobal)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionGlobal");
            ConfiguracionGlobal porUsuario = configuracion.ObtenerDiversos(new[] { "Campo" }, new object[] { "GuardarPredefinidoPorUsuario" });
            return Content(porUsuario != null && string.Equals(porUsuario.Valor, "true", StringComparison.OrdinalIgnoreCase) ? "True" : "False");
        }

        /// <summary>
        /// Saves a preset (Base64 of its JSON): a new one when its id is 0, else the one it names.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarPredefinidoPantallaImpresion(string strEntidad)
        {
            var predefinido = (PredefinidoPantallaImpresion)JsonManager.ConvertJsonToObject(typeof(PredefinidoPantallaImpresion), EncryptionHelper.Base64Decode(strEntidad));
            predefinido = predefinido.Id == 0 ? ServiciosPredefinido.Save(predefinido) : ServiciosPredefinido.Update(predefinido);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(predefinido));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerPredefinidoPantallaImpresion(int id)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosPredefinido.FindById(id)));
        }

        [SessionPerRequestFilter]
        public ActionResult EliminarPredefinidoPantallaImpresion(int id)
        {
            ServiciosPredefinido.Delete(ServiciosPredefinido.FindById(id));
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }
    }
}
