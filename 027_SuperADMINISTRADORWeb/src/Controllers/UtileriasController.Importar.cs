using System;
using System.IO;
using System.Web.Mvc;
using Spring.Context.Support;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The imports of a layout file that the screens upload first (Config/FileUploadMethod): ServiciosTablaSistema.ImportarCatalogo
    /// loads it into the session's database.
    /// </summary>
    public partial class UtileriasController
    {
        /// <summary>
        /// Imports the uploaded file with the options the screen sends (Base64 of ImportarCatalogoUI as JSON): message
        /// says how many rows were loaded; a catalogue the service does not import answers success false with its message.
        /// </summary>
        public ActionResult ImportDataFromFile(string strEntity)
        {
            var importar = (ImportarCatalogoUI)JsonManager.ConvertJsonToObject(typeof(ImportarCatalogoUI), EncryptionHelper.Base64Decode(strEntity));
            PostedFile archivo = Session["file"] as PostedFile;
            if (string.IsNullOrEmpty(importar.FileString) && archivo != null)
            {
                using (StreamReader lector = new StreamReader(archivo.FileFisic))
                {
                    importar.FileString = string.Join("¬", lector.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
                }
                Session["file"] = null;
            }
            try
            {
                var servicios = (IServiciosTablaSistema)ContextRegistry.GetContext().GetObject("ServiciosTablaSistema");
                int registros = servicios.ImportarCatalogo(importar);
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, registros + " registros importados.", ""));
            }
            catch (Exception ex)
            {
                // errorLog is "file|Base64 of the message" (the screens show the message; no log file is written here).
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, "errorLog:'|" + EncryptionHelper.Base64Encode(ex.Message) + "'"));
            }
        }

        /// <summary>
        /// The new chart of accounts of the accounts-change screen, as ImportDataFromFile.
        /// </summary>
        public ActionResult ImportarCatalogoNuevo(string strEntity)
        {
            return ImportDataFromFile(strEntity);
        }
    }
}
