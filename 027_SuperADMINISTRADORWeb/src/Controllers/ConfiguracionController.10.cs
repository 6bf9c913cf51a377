/*
 * Serves JSON endpoints for company configuration: reading and saving companies and their modules,
 * listing databases and company ids on a given server, and building, checking and writing paths
 * for logo and "Cedulas" image files. Each action looks up its business service in the Spring
 * context by name, and several fall back to the company, user or database id held in
 * SessionManager. File paths come from the "pathSettings" section: RutaRaiz, then the session
 * database id, then the company id, with SystemUrl in front when a physical disk path is needed.
 * Before a file is written, EstaDentroDeCarpeta checks that the resolved target stays under that
 * database's root folder. Responses are JSON-like strings built by hand or by JsonManager, wrapped
 * in JsonDataResult.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Configuration;
using System.Text.RegularExpressions;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using log4net;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.Enumeraciones;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ConfiguracionController : SuperAdminController
    {
        #region Metodos

        /// <summary>
        /// Answers whether the company has the given module enabled, according to the
        /// IServiciosEmpresa service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarModuloEmpresa(int idEmpresa, int idModulo)
        {
            var springContext = ContextRegistry.GetContext();
            var _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
            var manager = new SessionManager();

            // A zero idEmpresa means the company in the current session; the session value is
            // parsed from its string form, so it must be numeric text.
            if (idEmpresa == 0)
            {
                idEmpresa = int.Parse(manager.idEmpresa.ToString());
            }

            // idModulo is cast to enumModulosEmpresa without a range check. The boolean is
            // lowercased and placed inside quotes, so the client receives the string 'true' or
            // 'false', not a JSON boolean.
            return new JsonDataResult("{ success: '" + _im.VerificarModuloEmpresa(idEmpresa, (enumModulosEmpresa)idModulo).ToString().ToLower() + "' }");
        }

        /// <summary>
        /// Returns the whole Empresa entity serialized by JsonManager, using the session company
        /// when idEmpresa is zero.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerInformacionEmpresa(int idEmpresa)
        {
            var springContext = ContextRegistry.GetContext();
            var _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
            var manager = new SessionManager();
            if (idEmpresa == 0)
            {
                idEmpresa = int.Parse(manager.idEmpresa.ToString());
            }

            Empresa emp = new Empresa();
            // The new Empresa built on the line above is replaced by the service result, so the
            // response reflects only what the lookup returns.
            emp = _im.ObtenerEmpresaPorId(idEmpresa);
            
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(emp, string.Empty));
        }

        /// <summary>
        /// Same zero-means-session pattern as VerificarModuloEmpresa; the UsaCP30 flag is sent back
        /// as a quoted lowercase string.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult UsaCP30(int idEmpresa)
        {
            var springContext = ContextRegistry.GetContext();
            var _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
            var manager = new SessionManager();
            if (idEmpresa == 0)
            {
                idEmpresa = int.Parse(manager.idEmpresa.ToString());
            }

            return new JsonDataResult("{ success: '" + _im.UsaCP30(idEmpresa).ToString().ToLower() + "' }");
        }

        /// <summary>
        /// Connects to an arbitrary server and database given by the caller and returns that
        /// database's company ids.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerIdsEmpresas(
            string baseDatos, string servidor, string usuarioBD, string contrasenaBD)
        {
            var springContext = ContextRegistry.GetContext();
            var _im = (IServiciosBaseDatos)springContext.GetObject("ServiciosBaseDatos");
            BaseDatos bda = new BaseDatos();

            bda.Servidor = servidor;
            bda.NombreBaseDatos = baseDatos;
            // Login and password arrive Base64 encoded and are decoded here, while the server and
            // database name are used as sent.
            bda.Login = EncryptionHelper.Base64Decode(usuarioBD);
            bda.Password = EncryptionHelper.Base64Decode(contrasenaBD);
            // The backup folder is RespaldoBD\BDFisicas under the application's base directory;
            // the service receives it along with the credentials.
            bda.RutaBasesDatos = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"RespaldoBD\BDFisicas\";

            // The service first builds a connection string from bda, then uses it for the id
            // query; its string result is passed to the response unchanged.
            return new JsonDataResult(_im.ObtenerIdsEmpresas(_im.CrearCadenaConexion(bda)));
        }

        /// <summary>
        /// Inserts or updates a company from a JSON payload and returns the resulting entity as
        /// JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarEmpresaSL(string jsonEmpresa)
        {
            var springContext = ContextRegistry.GetContext();
            var _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
            var sm = new SessionManager();
            Empresa empresa = (Empresa)JsonManager.ConvertJsonToObject(typeof(Empresa), jsonEmpresa);
            // An Id of 0 marks a new company. If a company with that name already exists, nothing
            // is saved and the deserialized object is echoed back with Id still 0, which is how
            // the client can tell the insert did not happen.
            if (empresa.Id.Equals(0))
            {
                if (!_im.ExisteEmpresaNombre(empresa.Nombre))
                {
                    // The payload may omit InformacionGenerica, so it is created before the audit
                    // fields are set.
                    if (empresa.InformacionGenerica == null)
                    {
                        empresa.InformacionGenerica = new InformacionGenerica();
                    }
                    // Alta holds today's date with no time part, and CodigoPersona is the user id
                    // read from the session.
                    empresa.InformacionGenerica.Alta = DateTime.Today;
                    empresa.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario.ToString()));
                    empresa = _im.Save(empresa);
                }
            }
            else
            {
                // Updates stamp Cambio instead of Alta and reuse the InformacionGenerica sent by
                // the client.
                empresa.InformacionGenerica.Cambio = DateTime.Today;
                empresa.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario.ToString()));
                empresa = _im.Update(empresa);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(empresa, string.Empty));
        }

        /// <summary>
        /// Se elimina el log y imagenes cargadas sin utilizar
        /// para libar espacio
        /// </summary>
        public void BorrarLogoCedula(int tipo)
        {
            // Removes files in the company root folder (SystemUrl plus RutaRaizEmpresa) whose
            // creation time is before midnight today.
            string rutaArchivo = "";
            PathSettings Settings = ((PathSettings)(ConfigurationManager.GetSection("pathSettings")));
            String rutaPath = String.Concat(Settings.SystemUrl, Settings.RutaRaizEmpresa);

            if (tipo == 1)
                rutaArchivo += @"Logotipos\";
            else
                rutaArchivo += @"Cedulas\";

            // Because the cutoff is today with no time, a file created today at any hour is kept,
            // and one created yesterday at 23:59 is removed.
            DateTime fechaAborrar = VelleLio.Base.Utils.Tools.ConvertirFechaSinHora(DateTime.Now);
            // GetFiles with no search option lists only the top level of rutaPath; subfolders are
            // not entered.
            string[] filePaths = System.IO.Directory.GetFiles(rutaPath);

            foreach (string path in filePaths)
            {
                DateTime creationTime = System.IO.File.GetCreationTime(path);
                if (creationTime < fechaAborrar)
                {
                    // Each delete error is ignored on purpose, so one locked or already removed
                    // file does not stop the rest of the loop.
                    try
                    {
                        System.IO.File.Delete(path);
                    }
                    catch { };
                }
            }

        }

        /// <summary>
        /// Validar si el usuario puede tener acceso 
        /// mediante el password de la empresa y el password de la aplicación
        /// </summary>
        /// <param name="nombreEmpresa"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ValidarAccesso(string nombreEmpresa, string modulos, string password, string tipoEmpresa, string numeroUsuarios)
        {
            // The result depends on IServiciosEmpresa.ValidarAcceso, which checks the company
            // name, modules, password, company type and user count.
            var springContext = ContextRegistry.GetContext();
            var _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
            // The client sends '&' in company names as the "_ampersam_" marker, and it is turned
            // back into '&' before validation.
            nombreEmpresa = nombreEmpresa.Replace("_ampersam_", "&");
            string passwordDefault = "";
            // The service also returns a default password through passwordDefault; this action
            // does not send it to the client.
            bool puedeRegistrarse = _im.ValidarAcceso(nombreEmpresa, modulos, password, tipoEmpresa, numeroUsuarios, out passwordDefault);

            // Unlike the module checks, the boolean here is left unquoted, so the client gets a
            // real JSON true or false.
            return new JsonDataResult("{success:" + puedeRegistrarse.ToString().ToLower() + "}");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerUrlLogotipo(int idEmpresa)
        {
            // Builds the relative URL of a company's Logotipos folder without touching the disk.
            try
            {
                var springContext = ContextRegistry.GetContext();
                var _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
                string rutaPath = "";

                SessionManager sm = new SessionManager();

                PathSettings Settings = ((PathSettings)(ConfigurationManager.GetSection("pathSettings")));
                // For example, a RutaRaiz of "Empresas\", database 5 and company 12 give
                // "Empresas\5/12/Logotipos/", which becomes "Empresas/5/12/Logotipos/" two lines
                // below.
                string ruta = Settings.RutaRaiz + sm.idBaseDatos.ToString() + @"/" + idEmpresa + @"/Logotipos/";

                rutaPath = "{success:true,Ruta:'" + ruta.Replace("\\", "/") + "'}";
                return new JsonDataResult(rutaPath);
            }
            catch (Exception ex)
            {
                // This catch pattern repeats in the actions below: a logger named after the
                // request URL records the exception, the session database's transaction is rolled
                // back, and the exception message is returned in the JSON.
                ILog log = LogManager.GetLogger(Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,Ruta:'" + ex.Message + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerUrlLogotipoSL(int idEmpresa, int idSucursal, int idTipoComprobante, string serie)
        {
            // Returns the ticket-printer logo URL for one series of one branch and document type.
            try
            {
                var springContext = ContextRegistry.GetContext();
                var _im = (IServiciosSerieFolioDocumento)springContext.GetObject("ServiciosSerieFolioDocumento");

                SessionManager sm = new SessionManager();

                // The series record supplies both the folder (its Id) and the logo file name.
                SerieFolioDocumento serieFolio = _im.ObtenerSerieFolioDocumento(idEmpresa, idSucursal, idTipoComprobante, serie, false);
                
                string resultado = "";
                PathSettings Settings = ((PathSettings)(ConfigurationManager.GetSection("pathSettings")));
                // The path goes down through database, company, branch and series id into
                // Logotipos, and the file name is appended on the next line.
                string logotipo = Settings.RutaRaiz + sm.idBaseDatos.ToString() + @"/" + idEmpresa + @"/" + idSucursal + "/" + serieFolio.Id + @"/Logotipos/";
                logotipo += serieFolio.NombreLogotipoTiquetera;
                // When the series has no logo name, an empty message is returned, so the client
                // can tell that no logo is configured.
                if (string.IsNullOrEmpty(serieFolio.NombreLogotipoTiquetera))
                    logotipo = "";
                resultado = "{success:true,message:'" + logotipo.Replace("\\", "/") + "'}";
                return new JsonDataResult(resultado);

            }

            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult MostrarImagen(string nombre, string idEmpresa)
        {
            // Builds the logo path with '|' in place of every folder separator, so it can travel
            // as a single value.
            try
            {
                string resultado = "";
                string rutalogotipo = "";
                string imagen = "";

                SessionManager sm = new SessionManager();

                PathSettings Settings = ((PathSettings)(ConfigurationManager.GetSection("pathSettings")));
                string rutaRaiz = Settings.RutaRaiz + sm.idBaseDatos.ToString() + "|" + idEmpresa;
                string rutaEsp = Settings.SystemUrl;

                rutalogotipo = rutaRaiz + @"|Logotipos|";

                if (!string.IsNullOrEmpty(nombre))
                {
                    // Logo files are expected to be named "<idEmpresa>_<name>"; the part before
                    // the first '_' is compared with the company id.
                    String[] parteArchivo = nombre.Split('_');

                    // For company "12", "logo.png" gives parteArchivo[0] = "logo.png", which
                    // differs, so the result ends in "|Logotipos|12_logo.png"; "12_logo.png"
                    // already has the prefix and is used as is.
                    if (idEmpresa.ToString() != parteArchivo[0].ToString())
                    {
                        imagen = rutalogotipo + idEmpresa + '_' + nombre;
                    }
                    else
                    {
                        imagen = rutalogotipo + nombre;
                    }
                }

                // This also turns any backslashes that come from RutaRaiz into '|'. When nombre is
                // empty, Ruta is an empty string.
                imagen = imagen.Replace('\\', '|');
                resultado = "{success:true,Ruta:'" + imagen + "'}";

                return new JsonDataResult(resultado);
            }

            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,Ruta:'" + ex.Message + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult MostrarImagenSL(string nombre, string idEmpresa, int tipo)
        {
            // Like MostrarImagen, but tipo 1 selects Logotipos and any other value selects
            // Cedulas. The name is used without the company prefix, and the bare path string is
            // returned with no success wrapper.
            try
            {
                string rutalogotipo = "";
                string imagen = "";

                SessionManager sm = new SessionManager();

                PathSettings Settings = ((PathSettings)(ConfigurationManager.GetSection("pathSettings")));
                string rutaRaiz = Settings.RutaRaiz + sm.idBaseDatos.ToString() + "|" + idEmpresa;
                string rutaEsp = Settings.SystemUrl;
                if (tipo == 1)
                    rutalogotipo = rutaRaiz + @"|Logotipos|";
                else
                    rutalogotipo = rutaRaiz + @"|Cedulas|";
                
                if (!string.IsNullOrEmpty(nombre))
                {
                    imagen = rutalogotipo + nombre;
                }

                imagen = imagen.Replace('\\', '|');

                return new JsonDataResult(imagen);
            }

            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // On error the response is an empty string, not a JSON object with success false.
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Saves an uploaded multipart file as a company logo or Cedulas image and replaces any
        /// file with the same name.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RecuperarLogoCedula(string nombre, string rutaLocal, int tipo, string id)
        {
            var springContext = ContextRegistry.GetContext();
            var _im = (IServiciosBaseDatos)springContext.GetObject("ServiciosBaseDatos");

            SessionManager sm = new SessionManager();
            BaseDatos bda = _im.ObtenerBaseDatosEntidad(sm.cadenaConexion);

            PathSettings Settings = ((PathSettings)(ConfigurationManager.GetSection("pathSettings")));
            // rutaTemporal is relative to RutaRaiz (database id, then company id); SystemUrl is
            // put in front of it below to make the disk path.
            String rutaTemporal = String.Concat(Settings.RutaRaiz, sm.idBaseDatos, @"\", id, @"\");
            String rutaEsp = String.Empty;
            String resultado = String.Empty;
            String rutaDestino = String.Empty;
            String mensaje = String.Empty;
            String seAgrego = "true";
            string rutaDestino2 = "";

            try
            {
                rutaEsp = Settings.SystemUrl;
                
                HttpPostedFileBase archivo;

                // tipo 1 takes form field "file1" and saves a .png in Logotipos, tipo 3 takes
                // "file3" and saves a .bmp in Logotipos, and any other tipo takes "file2" and
                // saves a .png in Cedulas.
                if (tipo == 1)
                {
                    archivo = Request.Files["file1"];
                    rutaDestino = rutaTemporal + @"\Logotipos\";

                    if (!string.IsNullOrEmpty(nombre))
                    {
                        // The same company-prefix rule as MostrarImagen applies, with the id
                        // parameter as the prefix: for id "12", "logo" is saved as "12_logo.png".
                        String[] parteArchivo = nombre.Split('_');

                        if (id.ToString() != parteArchivo[0].ToString())
                        {
                            rutaDestino2 = rutaEsp + rutaDestino + id + '_' + nombre + ".png";
                        }
                        else
                        {
                            rutaDestino2 = rutaEsp + rutaDestino + nombre + ".png";
                        }
                    }
                }
                else if (tipo == 3)
                {
                    archivo = Request.Files["file3"];
                    rutaDestino = rutaTemporal + @"\Logotipos\";

                    if (!string.IsNullOrEmpty(nombre))
                    {
                        String[] parteArchivo = nombre.Split('_');

                        if (id.ToString() != parteArchivo[0].ToString())
                        {
                            rutaDestino2 = rutaEsp + rutaDestino + id + '_' + nombre + ".bmp";
                        }
                        else
                        {
                            rutaDestino2 = rutaEsp + rutaDestino + nombre + ".bmp";
                        }
                    }
                }
                else
                {
                    archivo = Request.Files["file2"];
                    rutaDestino = rutaTemporal + @"\Cedulas\";
                    
                    if (!string.IsNullOrEmpty(nombre))
                    {
                        String[] parteArchivo = nombre.Split('_');

                        if (id.ToString() != parteArchivo[0].ToString())
                        {
                            rutaDestino2 = rutaEsp + rutaDestino + id + '_' + nombre + ".png";
                        }
                        else
                        {
                            rutaDestino2 = rutaEsp + rutaDestino + nombre + ".png";
                        }
                    }
                }

                // The target is resolved and must lie under SystemUrl + RutaRaiz + the database
                // id, so a name with ".." segments that climbs out of that folder raises
                // ArgumentException and ends in the catch.
                if (!string.IsNullOrEmpty(rutaDestino2) &&
                    !EstaDentroDeCarpeta(rutaDestino2, String.Concat(Settings.SystemUrl, Settings.RutaRaiz, sm.idBaseDatos, @"\")))
                    throw new ArgumentException("Nombre de archivo no válido.");

                // The old file is deleted first so that SaveAs writes the new upload in its place.
                if (System.IO.File.Exists(rutaDestino2))
                    System.IO.File.Delete(rutaDestino2);

                archivo.SaveAs(rutaDestino2);
                archivo = null;

                // seAgrego and mensaje still hold the values set before the try, so a successful
                // save reports success true with empty detalles.
                resultado = String.Concat("{success:", seAgrego, ",detalles:'", mensaje, "'}");

                return new JsonDataResult(resultado);

            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Unlike RecuperarLogoCedula, the image comes as the raw request body, not a multipart
        /// form field, and is written under the exact name given.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RecuperarLogoCedulaSL(string nombre, int tipo, string idEmpresa)
        {
            var springContext = ContextRegistry.GetContext();
            var _im = (IServiciosBaseDatos)springContext.GetObject("ServiciosBaseDatos");

            SessionManager sm = new SessionManager();
            BaseDatos bda = _im.ObtenerBaseDatosEntidad(sm.cadenaConexion);

            PathSettings Settings = ((PathSettings)(ConfigurationManager.GetSection("pathSettings")));
            String rutaTemporal = String.Concat(Settings.RutaRaiz, sm.idBaseDatos, @"\", idEmpresa, @"\");
            String rutaDestino = "";

            try
            {
                string url2 = Settings.SystemUrl; ;

                if (!string.IsNullOrEmpty(nombre))
                {
                    // tipo 1 or 3 writes into Logotipos and tipo 2 into Cedulas. Any other tipo
                    // leaves rutaDestino empty, so the target is SystemUrl + nombre, which is
                    // rejected below unless it still resolves under the database folder.
                    if (tipo == 1 || tipo == 3)
                    {
                        rutaDestino = rutaTemporal + @"\Logotipos\";
                    }
                    else if (tipo == 2)
                    {
                        rutaDestino = rutaTemporal + @"\Cedulas\";
                    }

                    string carpetaBase = String.Concat(url2, Settings.RutaRaiz, sm.idBaseDatos, @"\");
                    url2 = url2 + rutaDestino + nombre;

                    if (!EstaDentroDeCarpeta(url2, carpetaBase))
                        throw new ArgumentException("Nombre de archivo no válido.");

                    // File.Create overwrites an existing file, and the body is copied in 4096-byte
                    // chunks until Read returns 0.
                    using (System.IO.FileStream output = System.IO.File.Create(url2))
                    {
                        byte[] buffer = new byte[4096];

                        int read;
                        while ((read = Request.InputStream.Read(buffer, 0, buffer.Length)) != 0)
                            output.Write(buffer, 0, read);
                    }
                }

                // An empty nombre writes nothing, yet the response still reports success true.
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Checks on disk whether a company file named "EMP" + clave + "_" + nombre + ".png" exists
        /// in Logotipos (tipo 1) or Cedulas (any other tipo).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ExisteArchivoEmpresa(string nombre, string clave, int tipo, int idEmpresa)
        {
            string existe = "false";
            string rutaDestino = "";

            SessionManager sm = new SessionManager();
            
            try
            {
                PathSettings Settings = ((PathSettings)(ConfigurationManager.GetSection("pathSettings")));
                // Unlike the URL builders, this path starts with SystemUrl, so it points to the
                // physical folder of the company.
                string ruta = Settings.SystemUrl + Settings.RutaRaiz + sm.idBaseDatos + @"\" + idEmpresa + @"\";

                if (tipo == 1)
                {
                    rutaDestino = @"Logotipos\";
                }
                else
                {
                    rutaDestino = @"Cedulas\";
                }
                // For clave "7" and nombre "logo", the file checked is EMP7_logo.png.
                if (System.IO.File.Exists(ruta + rutaDestino + "EMP" + clave + '_' +nombre + ".png"))
                    existe = "true";

                // Only success changes with the file's existence; the detalles value is the same
                // constant text in every case.
                return new JsonDataResult("{success:" + existe + ",detalles:'{\"a\":3,\"detalle\":[{\"ff\":4}]}'}");
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Containment check used before writing uploaded files. Both paths pass through
        /// GetFullPath, so ".." and "." segments are resolved before comparing. The folder is given
        /// exactly one trailing separator, so "C:\a\b" does not accept "C:\a\bc\x.png". The
        /// comparison ignores case, matching how Windows file names compare.
        /// </summary>
        private static bool EstaDentroDeCarpeta(string ruta, string carpeta)
        {
            string carpetaCompleta = Path.GetFullPath(carpeta).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(ruta).StartsWith(carpetaCompleta, StringComparison.OrdinalIgnoreCase);
        }


        #endregion

        #region Busquedas
        /// <summary>
        /// Turns the flat submodule list into groups per parent module, and depends on the service
        /// returning submodules of the same module next to each other.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult BusquedaModulosSL()
        {
            var springContext = ContextRegistry.GetContext();
            var _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
            IList l = _im.BusquedaModulos();

            StringBuilder json = new StringBuilder();
            StringBuilder jsonModulo = new StringBuilder();

            SubModulo modulo = new SubModulo();
            // insertaDatosAnteriores is true only on the first pass; after that, modulo holds the
            // previous item, which is compared with the current one.
            Boolean insertaDatosAnteriores = true;
            int iterador = 0;
            
            foreach (SubModulo p in l)
            {
                // While the parent id repeats, entries are added to jsonModulo. When it changes,
                // the finished group is added to json and jsonModulo starts over with the current
                // item, which is written without Posicion.
                if (!insertaDatosAnteriores)
                {
                    if (modulo.IdModulo.Id == p.IdModulo.Id)
                    {
                        jsonModulo.Append("{Id:" + p.Id + ",Nombre:'" + p.Nombre + "',Posicion:" + iterador + "},");
                    }
                    else //generar nueva información
                    {
                        // The group id is the module id followed by "000", so module 4 becomes
                        // '4000'. Substring removes the trailing comma left after the last entry.
                        json.Append("{Id:'" + modulo.IdModulo.Id.ToString() + "000',Nombre:'" + modulo.IdModulo.Nombre + "',Modulos:[" + jsonModulo.ToString().Substring(0, jsonModulo.Length - 1 + 0) + "]},");
                        jsonModulo = new StringBuilder();
                        jsonModulo.Append("{Id:'" + p.Id + "',Nombre:'" + p.Nombre + "'},");
                    }
                }
                else
                {
                    jsonModulo.Append("{Id:'" + p.Id + "',Nombre:'" + p.Nombre + "',Posicion:" + iterador +  "},");
                }
                insertaDatosAnteriores = false;
                modulo = p;
                iterador++;
            }
            // The last group is never closed inside the loop; it is added here as a bare bracketed
            // list. With modules 1 (submodules 10 and 11) and 2 (submodule 20), the output is the
            // group object for '1000' followed by "[{Id:'20',...}]".
            json.Append("[" + jsonModulo.ToString().Substring(0, jsonModulo.Length - 1 + 0) + "]");

            return Content(json.ToString(), "text/plain");
        }

        /// <summary>
        /// Buscar la empresa por la clave
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult BusquedaEmpresaPorClave(int Clave)
        {
            // Looks up a company by its numeric clave; a null result returns a failure message
            // instead of a record.
            var springContext = ContextRegistry.GetContext();
            IServiciosEmpresa _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
            Empresa o = new Empresa();
            o = _im.ObtenerEmpresaPorClave(Clave);
            if (o != null)
            {
                string jsonResultado = JsonManager.ConvertObjectToJSON(o, string.Empty);
                return new JsonDataResult("{success:true, registro:" + jsonResultado + "}");
            }
            else
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, " ", string.Empty));
            }
        }

        /// <summary>
        /// Buscar la empresa por el id
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult BusquedaEmpresaPorId(int Id)
        {
            // Returns the company for the given Id, always inside a success message built by
            // JsonManager.
            var springContext = ContextRegistry.GetContext();
            IServiciosEmpresa _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
            Empresa o = new Empresa();

            o = _im.ObtenerEmpresaPorId(Id);
            string jsonResultado = JsonManager.ConvertObjectToJSON(o, string.Empty);
            JsonDataResult resultado = new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "registro:" + jsonResultado));
            return resultado;
        }

        /// <summary>
        /// Unlike ObtenerIdsEmpresas, the user name and password here are used as sent, with no
        /// Base64 decoding.
        /// </summary>
        public ActionResult CargaListadeBasesDatosSL(string servidor, string usuario, string contrasena, string database)
        {
            var springContext = ContextRegistry.GetContext();
            var _im = (IServiciosBaseDatos)springContext.GetObject("ServiciosBaseDatos");
            BaseDatos crearBD= new BaseDatos()
            {
                Login = usuario,
                Password = contrasena,
                Servidor = servidor,
                NombreBaseDatos = database,
                RutaBasesDatos = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"RespaldoBD\BDFisicas\"
                };
                        
            IList<BaseDatos> resultado = _im.ObtenerListaBaseDatos(crearBD);
            // The result is copied to a List<BaseDatos> before it is serialized.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado.Cast<BaseDatos>().ToList(), string.Empty));
        }

        [TransaccionSinBloqueos]
        public ActionResult BuscarPrimerEmpresaSL()
        {
            var springContext = ContextRegistry.GetContext();
            IServiciosEmpresa _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
            
            // The service returns a string that is placed inside single quotes in the response.
            string primerEmpresa = _im.BuscarPrimerEmpresaSL();
            // Tabs and line breaks are removed so that the text stays on one line inside the
            // quoted message value.
            return new JsonDataResult("{success:true,message:'" + Regex.Replace(primerEmpresa, @"\t|\n|\r", "") + "'}");
        }
        #endregion

        [TransaccionSinBloqueos]
        public ActionResult ValidarDemostracionSL()
        {
            // Answers whether the session's company is a demo company.
            var manager = new SessionManager();
            string resultado = string.Empty;
            Empresa emp = new Empresa();
            
            // With no company in the session, the answer is success false with Clave 0, and the
            // service is not called.
            if (manager.idEmpresa == null)
            {
                return new JsonDataResult("{success:false,message:'',Clave:0}");
            }
            else
            {
                var springContext = ContextRegistry.GetContext();
                var _im = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
                bool esDemo = _im.ObtenerEsDemoEmpresa(Convert.ToInt32(manager.idEmpresa.ToString()));

                return new JsonDataResult("{success:" + esDemo.ToString().ToLower() + "}");
            }
        }
    }
}
