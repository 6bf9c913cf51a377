using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Ionic.Zip;
using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using SesionUsuario = SuperADMINISTRADOR.Core.SesionUsuario;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The backup and restore of the session's database (015 Utilerias/RespaldoRecuperar): ServiciosBaseDatos.RespaldarInformacion
    /// writes the zip of the database's backup (and of its _XML companion and files) into the web app's RespaldoBD folder,
    /// which the client downloads; the restore takes that zip back from the upload.
    /// </summary>
    public partial class UtileriasController
    {
        /// <summary>
        /// The physical and logical backup paths of the settings (Configuración - Diversos), each ending in the separator.
        /// </summary>
        private Dictionary<string, string> RutasRespaldo()
        {
            BaseDatos bd = ServiciosBD.ObtenerBaseDatosEntidad(sm.cadenaConexion);
            Dictionary<string, object> rutas = ServiciosBD.ObtenerConfiguracionRutasRespaldarInformacion(bd);
            Func<string, string> ruta = campo =>
            {
                string valor = rutas.ContainsKey(campo) ? rutas[campo].ToString() : "";
                return valor == "" || valor.EndsWith(Path.DirectorySeparatorChar.ToString()) ? valor : valor + Path.DirectorySeparatorChar;
            };
            return new Dictionary<string, string> { { "fisica", ruta("DiversosRutaFisica") }, { "logica", ruta("DiversosRutaLogica") } };
        }

        /// <summary>
        /// success when the physical and logical paths of the backups are set.
        /// </summary>
        public ActionResult VerificarRutaFisicaLogica()
        {
            Dictionary<string, string> rutas = RutasRespaldo();
            return new JsonDataResult(JsonManager.CreateJSONMessage(rutas["fisica"] != "" && rutas["logica"] != "", "", ""));
        }

        /// <summary>
        /// Backs the session's database up (of one company and branch when given; without its _XML companion when
        /// sinXML; with the company's files when respaldarArchivos): message is the zip's address under the web app.
        /// </summary>
        public ActionResult RespaldarInformacionSL(bool respaldarArchivos, int empresa, int sucursal, bool sinXML)
        {
            Dictionary<string, string> rutas = RutasRespaldo();
            string raiz = AppDomain.CurrentDomain.BaseDirectory;
            string descargas = Path.Combine(raiz, "RespaldoBD") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(descargas);
            int numeroError = 0;
            string error = "", proceso = "";
            string nombre = ServiciosBD.ObtenerNombreBaseDatos(sm.cadenaConexion);
            string zip = ServiciosBD.RespaldarInformacion(rutas["fisica"], rutas["logica"], nombre, sm.cadenaConexion, empresa, sucursal, descargas,
                respaldarArchivos, raiz, sm.idBaseDatos, ref numeroError, ref error, ref proceso, sinXML);
            if (numeroError > 0 || !System.IO.File.Exists(descargas + zip))
            {
                return new JsonDataResult("{success:false,message:'',ErrorMessage:'" + HttpUtility.JavaScriptStringEncode(error) + "'}");
            }
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "RespaldoBD/" + zip, ""));
        }

        /// <summary>
        /// Restores the uploaded backup zip over the session's database (its _XML companion too when the zip holds it);
        /// with recuperarArchivos the company files it holds go back to the web app (over the present ones with
        /// reemplazarArchivos). detalles lists what was restored.
        /// </summary>
        public ActionResult RecuperarInformacion(string CerrarConexiones, bool recuperarArchivos, bool reemplazarArchivos)
        {
            PostedFile archivo = Session["file"] as PostedFile;
            if (archivo == null)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, "Necesita seleccionar un archivo de respaldo.", ""));
            }
            BaseDatos bd = ServiciosBD.ObtenerBaseDatosEntidad(sm.cadenaConexion);
            if (CerrarConexiones == "1")
            {
                ServiciosBD.LimpiarPoolConexiones();
            }
            List<string> detalles = RestaurarRespaldo(archivo, bd, recuperarArchivos, reemplazarArchivos);
            return new JsonDataResult(JsonManager.CreateJSONMessage(detalles.Count > 0, detalles.Count > 0 ? "" : "El archivo no contiene un respaldo de base de datos.",
                "detalles:'" + HttpUtility.JavaScriptStringEncode(string.Join("<br>", detalles)) + "'"));
        }

        /// <summary>
        /// Restores the backup zip's databases over bd (the .bak of BD_XML over its _XML companion) and, with
        /// recuperarArchivos, its company files into the web app (over the present ones with reemplazarArchivos); what
        /// was restored, one line each. The upload is let go.
        /// </summary>
        private List<string> RestaurarRespaldo(PostedFile archivo, BaseDatos bd, bool recuperarArchivos, bool reemplazarArchivos)
        {
            string temporal = Path.Combine(RutasRespaldo()["logica"], "TempSA", "Recuperar") + Path.DirectorySeparatorChar;
            if (Directory.Exists(temporal))
            {
                Directory.Delete(temporal, true);
            }
            Directory.CreateDirectory(temporal);
            List<string> detalles = new List<string>();
            try
            {
                using (ZipFile zip = ZipFile.Read(archivo.FileFisic))
                {
                    zip.ExtractAll(temporal, ExtractExistingFileAction.OverwriteSilently);
                }
                foreach (string bak in Directory.GetFiles(temporal, "*.bak", SearchOption.AllDirectories))
                {
                    bool esXml = Path.GetFileName(Path.GetDirectoryName(bak)) == "BD_XML";
                    BaseDatos destino = new BaseDatos { Servidor = bd.Servidor, Login = bd.Login, Password = bd.Password, esServidorSQL = true, NombreBaseDatos = bd.NombreBaseDatos + (esXml ? "_XML" : "") };
                    ServiciosBD.RestaurarBaseDatos(destino, bak);
                    detalles.Add("Base de datos " + destino.NombreBaseDatos + " recuperada de " + Path.GetFileName(bak));
                }
                PathSettings settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                string archivos = Path.Combine(temporal, settings.RutaRaiz.TrimEnd('\\', '/'));
                if (recuperarArchivos && Directory.Exists(archivos))
                {
                    string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings.RutaRaiz.TrimEnd('\\', '/'));
                    foreach (string origen in Directory.GetFiles(archivos, "*", SearchOption.AllDirectories))
                    {
                        string copia = Path.Combine(carpeta, origen.Substring(archivos.Length).TrimStart(Path.DirectorySeparatorChar));
                        if (reemplazarArchivos || !System.IO.File.Exists(copia))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(copia));
                            System.IO.File.Copy(origen, copia, true);
                            detalles.Add("Archivo " + copia.Substring(carpeta.Length));
                        }
                    }
                }
            }
            finally
            {
                archivo.Dispose();
                Session["file"] = null;
                Directory.Delete(temporal, true);
            }
            return detalles;
        }

        /// <summary>
        /// The sessions open before a restore (which replaces tblSesionesUsuarios), for the screen to hand back.
        /// </summary>
        public ActionResult ObtenerSessionesRespaldarInformacionSL()
        {
            return ObtenerUsuariosConectadosSL();
        }

        /// <summary>
        /// Opens again, after a restore, the sessions the screen kept (Base64 of their list as JSON) that the restored
        /// database lacks.
        /// </summary>
        public ActionResult RestablecerSessionesRespaldarInformacion(string strListaUsuarios)
        {
            var sesiones = (List<SesionUsuario>)JsonManager.ConvertJsonToObject(typeof(List<SesionUsuario>), EncryptionHelper.Base64Decode(strListaUsuarios));
            using (var conexion = new System.Data.SqlClient.SqlConnection(sm.cadenaConexion))
            {
                conexion.Open();
                foreach (SesionUsuario sesion in sesiones.Where(s => !ServiciosBD.ExisteSesionSQL(s.IdUsuario, s.AppComputerId, sm.cadenaConexion)))
                {
                    using (var comando = new System.Data.SqlClient.SqlCommand("insert into tblSesionesUsuarios (idUsuario, idEmpresa, idSucursal, appComputerId, ip, horaInicioSesion, nombreUsuario, claveAcceso, esCorporativo, esMovil) " +
                        "values (@idUsuario, @idEmpresa, @idSucursal, @appComputerId, @ip, getdate(), @nombreUsuario, @claveAcceso, @esCorporativo, @esMovil)", conexion))
                    {
                        comando.Parameters.AddWithValue("@idUsuario", sesion.IdUsuario);
                        comando.Parameters.AddWithValue("@idEmpresa", sesion.Empresa == null ? (object)DBNull.Value : sesion.Empresa.Id);
                        comando.Parameters.AddWithValue("@idSucursal", sesion.Sucursal == null ? (object)DBNull.Value : sesion.Sucursal.Id);
                        comando.Parameters.AddWithValue("@appComputerId", sesion.AppComputerId ?? "");
                        comando.Parameters.AddWithValue("@ip", sesion.Ip ?? "");
                        comando.Parameters.AddWithValue("@nombreUsuario", sesion.NombreUsuario ?? "");
                        comando.Parameters.AddWithValue("@claveAcceso", sesion.ClaveAcceso ?? "");
                        comando.Parameters.AddWithValue("@esCorporativo", sesion.EsCorporativo);
                        comando.Parameters.AddWithValue("@esMovil", sesion.EsMovil);
                        comando.ExecuteNonQuery();
                    }
                }
            }
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }
    }
}
