/*
 * Web service that stores an uploaded photo as a PNG. The target folder is built from the
 * database, company, branch and deposit ids:
 * Archivos\idBaseDatos\idEmpresa\idSucursal\DepositosEnviados\idDeposito. GuardarFoto checks the
 * built paths with RutaDentroDe, creates any missing folders, replaces an older file of the same
 * name and writes the bytes. It returns an empty string on success and the exception message on
 * failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;
using VelleLio.Base.Data;
using log4net;
using System.Security;
using VelleLio.Base.View;
using System.Net.Security;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    /// <summary>
    /// Descripción breve de Foto
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class Foto : WebService
    {
        /// <summary>
        /// Normalizes both paths with GetFullPath and adds one trailing backslash to the base, so a
        /// sibling such as "Archivos2" cannot pass the prefix test for "Archivos". For base
        /// C:\app\Archivos, the path C:\app\Archivos\db\1\2\ returns true and C:\app\Archivos2\x
        /// returns false. The comparison ignores case.
        /// </summary>
        private static bool RutaDentroDe(string rutaBase, string ruta)
        {
            string baseCompleta = Path.GetFullPath(rutaBase).TrimEnd('\\') + @"\";
            return Path.GetFullPath(ruta).StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Copies the raw UTF-16 code units of the string, two bytes per char with no encoding
        /// step, so "ab" yields 4 bytes.
        /// </summary>
        private byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        [WebMethod]
        public string GuardarFoto(byte[] byteFoto, int idEmpresa, int idSucursal, int idDeposito, string idBaseDatos, string nombreImagen)
        {
            try
            {
                MemoryStream ms = new MemoryStream();

                // Each id is concatenated as is, so the checks below are what keep the result
                // under Archivos.
                string repositorioBase = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\";
                string repositorioEnvios = repositorioBase + "DepositosEnviados";
                string repositorioDepEnv = repositorioEnvios + @"\" + idDeposito;
                string repositorioImagen = repositorioDepEnv + @"\" + nombreImagen + ".png";

                // The first test keeps idBaseDatos and the numeric ids from leaving Archivos. The
                // second keeps nombreImagen, with ".png" appended, inside the deposit folder.
                // Either failure goes to the catch block, and its message is returned.
                if (!RutaDentroDe(AppDomain.CurrentDomain.BaseDirectory + "Archivos\\", repositorioBase)
                    || !RutaDentroDe(repositorioDepEnv, repositorioImagen))
                    throw new ArgumentException("nombreImagen");

                if (!Directory.Exists(repositorioEnvios))
                    Directory.CreateDirectory(repositorioEnvios);

                if (!Directory.Exists(repositorioDepEnv))
                    Directory.CreateDirectory(repositorioDepEnv);

                // Deletes an existing image first, so a new upload replaces it.
                if (File.Exists(repositorioImagen))
                    File.Delete(repositorioImagen);

                ms.Write(byteFoto, 0, byteFoto.Length);

                using (FileStream file = File.Create(repositorioImagen))
                {
                    ms.Seek(0, SeekOrigin.Begin);
                    ms.CopyTo(file);
                    ms.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The logger is named after the request URL, which needs an active HttpContext.
                ILog log = LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                log.Error(ex);
                return ex.Message;
            }

            // An empty string tells the caller the photo was saved.
            return "";
        }
    }
}
