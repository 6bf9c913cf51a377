using System;
using System.Collections.Generic;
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
        /// The uploaded file's lines joined by '¬' into FileString when the screen sent none.
        /// </summary>
        private void LeerArchivoSubido(ImportarCatalogoUI importar)
        {
            PostedFile archivo = Session["file"] as PostedFile;
            if (string.IsNullOrEmpty(importar.FileString) && archivo != null)
            {
                using (StreamReader lector = new StreamReader(archivo.FileFisic))
                {
                    importar.FileString = string.Join("¬", lector.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
                }
                Session["file"] = null;
            }
        }

        /// <summary>
        /// Imports the uploaded file with the options the screen sends (Base64 of ImportarCatalogoUI as JSON): message
        /// says how many rows were loaded; a catalogue the service does not import answers success false with its message.
        /// </summary>
        public ActionResult ImportDataFromFile(string strEntity)
        {
            var importar = (ImportarCatalogoUI)JsonManager.ConvertJsonToObject(typeof(ImportarCatalogoUI), EncryptionHelper.Base64Decode(strEntity));
            LeerArchivoSubido(importar);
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
        /// The rows of the uploaded policies file that ImportDataFromFile would load, unapplied: message is Base64 of them as
        /// JSON (TipoCatalogo 10: CapturaPolizaImportar, 22: TransaccionPolizaNomina of the SAT policy capture).
        /// </summary>
        public ActionResult ImportDataFromFilePreview(string strEntity)
        {
            var importar = (ImportarCatalogoUI)JsonManager.ConvertJsonToObject(typeof(ImportarCatalogoUI), EncryptionHelper.Base64Decode(strEntity));
            LeerArchivoSubido(importar);
            try
            {
                var servicios = (IServiciosTablaSistema)ContextRegistry.GetContext().GetObject("ServiciosTablaSistema");
                object filas = importar.TipoCatalogo == 22 ? (object)servicios.ObtenerPolizaCapturaSATPreview(importar.FileString)
                    : servicios.ObtenerPolizasImportarPreview(importar.FileString);
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(filas)), ""));
            }
            catch (Exception ex)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, ""));
            }
        }

        /// <summary>
        /// The zip of the layout file of a catalogue (esCatalogo "True", catalogo its number; nombreTabla names what it
        /// exports, e.g. the policy of the accounting entries, catalogue 16) or of the table nombreTabla: success and
        /// fileToDownload (RespaldoBD/...).
        /// </summary>
        public ActionResult ObtenerArchivoTabla(string nombreTabla, string esCatalogo, int catalogo)
        {
            var servicios = (IServiciosTablaSistema)ContextRegistry.GetContext().GetObject("ServiciosTablaSistema");
            try
            {
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD"));
                return new JsonDataResult(servicios.ObtenerArchivoTabla(new List<TablaSistema> { new TablaSistema { Nombre = nombreTabla } }, esCatalogo, catalogo));
            }
            catch (Exception ex)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, ""));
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
