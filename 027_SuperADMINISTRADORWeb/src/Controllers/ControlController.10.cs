/*
 * Controller actions for the administration UI: catalog queries and bulk updates against the
 * session's database, XML export writes, a per-record repository of digital documents, and help
 * pages. Each database action gets the IServiciosBaseDatos service from the Spring context and
 * runs its SQL in the current NHibernate transaction, found by smgr.currentDataBase. Each file
 * action builds its path under the application base directory from request values and checks it
 * with RutaDentroDe before any read, write or delete. Digital documents are saved, listed, zipped
 * and deleted under one folder layout: Repositorio Documentos Digitales, then tipoRepositorio,
 * then id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.View;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.ActionFilters;
using Ionic.Zip;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ControlController : Controller
    {
        SessionManager sm = new SessionManager();
        /// <summary>
        /// smgr provides currentDataBase, the key used to get the current transaction in every
        /// database action here.
        /// </summary>
        SessionManager smgr = new SessionManager();

        /// <summary>
        /// Unlike the strict prefix test, this version also accepts a path equal to the base
        /// itself, with or without a trailing backslash. So C:\app\Ayuda passes for base
        /// C:\app\Ayuda\, and C:\app\Ayuda\x.htm passes too. The comparison ignores case.
        /// </summary>
        private static bool RutaDentroDe(string rutaBase, string ruta)
        {
            string baseCompleta = System.IO.Path.GetFullPath(rutaBase).TrimEnd('\\') + @"\";
            string rutaCompleta = System.IO.Path.GetFullPath(ruta);
            return rutaCompleta.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase)
                || string.Equals(rutaCompleta.TrimEnd('\\') + @"\", baseCompleta, StringComparison.OrdinalIgnoreCase);
        }

        #region Patentes

        /// <summary>
        /// Returns the distinct patents of a customs office as JSON. Ids are a running counter
        /// starting at 1, not database ids.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerPatentesSAT(string claveAduana)
        {

            var appCntx = ContextRegistry.GetContext();
            var srvBaseDatos = (IServiciosBaseDatos)appCntx.GetObject("ServiciosBaseDatos");
            var dbTran = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase.ToString());

            List<ConsultaGenerica> lisPatentes = new List<ConsultaGenerica>();

            // patente is cast to int, so '12' and '0012' collapse into one row, sorted by number.
            // The second column pads it back to four digits, so 12 becomes '0012'. A null
            // claveAduana becomes '' and single quotes are doubled.
            DataTable dtPatentes = srvBaseDatos.ObtenerDataTable(dbTran, String.Format("select distinct CONVERT(int,patente),right('0000' + CONVERT(varchar,CONVERT(int,patente)) ,4) from tblc_NumPedimentoAduana with(NOLOCK) where aduana = '{0}' order by CONVERT(int,patente);", (claveAduana ?? "").Replace("'", "''")));
            int idy = 1;

            foreach (DataRow patenteRow in dtPatentes.Rows)
            {
                // Clave holds the unpadded number; ClaveNombre and Nombre hold the four-digit
                // form.
                lisPatentes.Add(new ConsultaGenerica { Id = idy, Clave = patenteRow[0].ToString(), ClaveNombre = patenteRow[1].ToString(), Nombre = patenteRow[1].ToString() });
                idy++;
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lisPatentes, null));
        }


        /// <summary>
        /// Lists the year rows of one office and patent, ordered by ejercicio. Id is the table's
        /// own id, Clave the year and Nombre the cantidad column.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerEjerciciosPatenteSAT(string claveAduana, string clavePatente)
        {
            var appCntx = ContextRegistry.GetContext();
            var srvBaseDatos = (IServiciosBaseDatos)appCntx.GetObject("ServiciosBaseDatos");
            var dbTran = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase.ToString());

            List<ConsultaGenerica> lisEjercicios = new List<ConsultaGenerica>();

            DataTable dtEjercicios = srvBaseDatos.ObtenerDataTable(dbTran, String.Format("select id,ejercicio,cantidad from tblc_NumPedimentoAduana where aduana = '{0}' and patente = '{1}' order by ejercicio", (claveAduana ?? "").Replace("'", "''"), (clavePatente ?? "").Replace("'", "''")));


            foreach (DataRow patenteRow in dtEjercicios.Rows)
            {
                ConsultaGenerica item = new ConsultaGenerica { Id = Convert.ToInt32(patenteRow[0]), Clave = patenteRow[1].ToString(), Nombre = patenteRow[2].ToString() };
                // For a row with ejercicio 2017 and cantidad 35, ClaveNombre is "2017 35".
                item.ClaveNombre = string.Format("{0} {1}", item.Clave, item.Nombre);
                lisEjercicios.Add(item);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lisEjercicios, null));
        }


        #endregion

        #region CFD 3.3

        /// <summary>
        /// Sets the SAT regime on every sales and every purchase series of the company. Both
        /// updates go as one batch in the current transaction. The arguments are ints, so they are
        /// formatted straight into the SQL.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AsignarRegimenFiscal(int idRegimen, int idEmpresa)
        {
            var appCntx = ContextRegistry.GetContext();
            var srvBaseDatos = (IServiciosBaseDatos)appCntx.GetObject("ServiciosBaseDatos");
            var dbTran = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase.ToString());

            srvBaseDatos.ExecuteNonQuery(String.Format("update tblSeriesFoliosDocumentos set idRegimenSAT = {0} where idEmpresa = {1};" +
            "update tblSeriesFoliosDocumentosCompras set idRegimenSAT = {0} where idEmpresa = {1};", idRegimen, idEmpresa), dbTran);

            return new JsonDataResult("{success:true}");
        }


        /// <summary>
        /// The update has no WHERE clause, so it sets idUsoCFDI on every row of tblClientes.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AsignarUsoCFDI(int idUsoCFDI)
        {
            var appCntx = ContextRegistry.GetContext();
            var srvBaseDatos = (IServiciosBaseDatos)appCntx.GetObject("ServiciosBaseDatos");
            var dbTran = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase.ToString());

            srvBaseDatos.ExecuteNonQuery(String.Format("update tblClientes set idUsoCFDI = {0};", idUsoCFDI), dbTran);

            return new JsonDataResult("{success:true}");
        }


        /// <summary>
        /// Reads the product key row with clave '01010101' as a single string, id|clave|nombre. The
        /// string is split on '|', so "17|01010101|X" gives Id 17, Clave "01010101" and Nombre "X".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPredefinidoClaveProducto()
        {

            var appCntx = ContextRegistry.GetContext();
            var srvBaseDatos = (IServiciosBaseDatos)appCntx.GetObject("ServiciosBaseDatos");
            var dbTran = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase.ToString());

            c_ClaveProdServ objClaveProducto = new c_ClaveProdServ();

            string[] arrRegistro = srvBaseDatos.ExecuteScalar(dbTran, "select convert(varchar,id)+'|'+clave+'|'+nombre from tblc_ClaveProdServ where clave = '01010101'").ToString().Split('|');

            if (arrRegistro.Length > 0)
            {
                objClaveProducto = new c_ClaveProdServ { Id = Convert.ToInt32(arrRegistro[0]), Clave = arrRegistro[1], Nombre = arrRegistro[2] };
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objClaveProducto, null));

        }

        /// <summary>
        /// Like AsignarUsoCFDI, this updates every row of tblArticulos with no filter.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AsignarClaveProducto(int idClaveProducto)
        {
            var appCntx = ContextRegistry.GetContext();
            var srvBaseDatos = (IServiciosBaseDatos)appCntx.GetObject("ServiciosBaseDatos");
            var dbTran = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase.ToString());

            srvBaseDatos.ExecuteNonQuery(String.Format("update tblArticulos set idClaveProductoServicioSAT = {0};", idClaveProducto), dbTran);

            return new JsonDataResult("{success:true}");
        }

        #endregion

        #region Exportación XML

        /// <summary>
        /// Decodes placeholder tokens sent by the client back into the characters they replace,
        /// then writes the text to Documentos\nombreArchivo.xml. For example, "_menor_a_mayor_"
        /// becomes "&lt;a&gt;".
        /// </summary>
        public ActionResult GrabarExportacion(string contenido, string nombreArchivo)
        {
            contenido = contenido.Replace("_amp_", "&")
                                 .Replace("_mas_", "+")
                                 .Replace("_menor_", "<")
                                 .Replace("_mayor_", ">")
                                 .Replace("_diag_", "\\");

            String txtimageRutaArchivo = AppDomain.CurrentDomain.BaseDirectory + @"Documentos\" + nombreArchivo + ".xml";

            // ".xml" is appended before the check, so the whole final file name must resolve
            // inside Documentos.
            if (!RutaDentroDe(AppDomain.CurrentDomain.BaseDirectory + @"Documentos\", txtimageRutaArchivo))
            {
                throw new ArgumentException("nombreArchivo");
            }

            // Deleting first matters because OpenWrite does not truncate. Writing a shorter export
            // over a longer file would otherwise leave its old trailing bytes.
            if (System.IO.File.Exists(txtimageRutaArchivo))
            {
                System.IO.File.Delete(txtimageRutaArchivo);
            }
            System.IO.FileInfo fi = new System.IO.FileInfo(txtimageRutaArchivo);
            using (System.IO.Stream str = fi.OpenWrite())
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(str))
                {
                    sw.Write(contenido);
                    sw.Close();
                }
            }

            return new JsonDataResult("");
        }

        #endregion

        #region Documentos digitales
        /// <summary>
        /// Lists the files in the folder for tipoRepositorio and id. If that folder is outside the
        /// base or does not exist, Detalle stays unset and an empty document is returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDocumentosPorTipoRepoId(string tipoRepositorio, string id)
        {
            DocumentoVentaCompra documento = new DocumentoVentaCompra();
            string carpetaRepoDigitales = "Repositorio Documentos Digitales";
            string rutaBase = AppDomain.CurrentDomain.BaseDirectory + @"Repositorio Documentos Digitales\";
            string folderRutaRepositorio = rutaBase + @"\" + tipoRepositorio;
            string folderRutaRepositorioId = folderRutaRepositorio + @"\" + id;
            if (RutaDentroDe(rutaBase, folderRutaRepositorioId) && System.IO.Directory.Exists(folderRutaRepositorioId))
            {
                string[] docs = System.IO.Directory.GetFiles(folderRutaRepositorioId);
                documento.Detalle = new List<DocumentoVentaCompraDetalle>();
                foreach (string doc in docs)
                {
                    // The file name is the text after the last backslash. Base\Ventas\15\a.pdf
                    // gives DocumentoNombre "a.pdf" and RutaDocumento "Repositorio Documentos
                    // Digitales\Ventas\15\a.pdf".
                    documento.Detalle.Add(new DocumentoVentaCompraDetalle
                    {
                        RutaDocumento = carpetaRepoDigitales + @"\" + tipoRepositorio + @"\" + id + @"\" + doc.Split('\\')[doc.Split('\\').Length - 1],
                        DocumentoNombre = doc.Split('\\')[doc.Split('\\').Length - 1]
                    });
                }

            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(documento, ""));
        }

        /// <summary>
        /// Zips a record's folder into DescargaDocumentosDigitales and returns the zip's relative
        /// URL.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DescargarTodosDocumentosPorTipoRepoId(string id, string tipoRepositorio)
        {
            DocumentoVentaCompra documento = new DocumentoVentaCompra();
            string rutaBase = AppDomain.CurrentDomain.BaseDirectory + @"Repositorio Documentos Digitales\";
            string folderRutaRepositorio = rutaBase + @"\" + tipoRepositorio;
            string folderRutaRepositorioId = folderRutaRepositorio + @"\" + id;
            string folderDescDoctos = AppDomain.CurrentDomain.BaseDirectory + @"DescargaDocumentosDigitales\";

            if (!System.IO.Directory.Exists(folderDescDoctos))
            {
                System.IO.Directory.CreateDirectory(folderDescDoctos);
            }

            ZipFile zip = new ZipFile();

            // A zip is saved even when the folder is missing or rejected, so the caller then gets
            // an empty archive instead of an error.
            if (RutaDentroDe(rutaBase, folderRutaRepositorioId) && System.IO.Directory.Exists(folderRutaRepositorioId))
            {
                zip.AddDirectory(folderRutaRepositorioId);
            }

            // A new GUID per call gives each download its own zip file name, so parallel requests
            // do not overwrite each other.
            string folderDescarga = Guid.NewGuid().ToString();
            zip.Save(folderDescDoctos + @"\" + folderDescarga + ".zip");
            zip.Dispose();
            return new JsonDataResult(@"DescargaDocumentosDigitales/" + folderDescarga + ".zip");
        }

        /// <summary>
        /// Saves the file that an earlier upload stored in Session["file"] into the folder for
        /// tipoRepositorio and id. Any exception, including a missing session entry or a rejected
        /// path, returns the generic failure JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarDocumentosDigitales(string tipoRepositorio, string id)
        {
            try
            {
                string rutaBase = AppDomain.CurrentDomain.BaseDirectory + @"Repositorio Documentos Digitales\";
                string folderRutaRepositorio = rutaBase + @"\" + tipoRepositorio;
                string folderRutaRepositorioId = folderRutaRepositorio + @"\" + id;
                var docto = (PostedFile)Session["file"];

                // The first test checks tipoRepositorio and id against the base. The second keeps
                // the uploaded FileName inside the record folder.
                if (!RutaDentroDe(rutaBase, folderRutaRepositorioId) || !RutaDentroDe(folderRutaRepositorioId, folderRutaRepositorioId + @"\" + docto.FileName))
                {
                    throw new ArgumentException("tipoRepositorio");
                }

                if (!System.IO.Directory.Exists(rutaBase))
                {
                    System.IO.Directory.CreateDirectory(rutaBase);
                }

                if (!System.IO.Directory.Exists(folderRutaRepositorio))
                {
                    System.IO.Directory.CreateDirectory(folderRutaRepositorio);
                }

                if (!System.IO.Directory.Exists(folderRutaRepositorioId))
                {
                    System.IO.Directory.CreateDirectory(folderRutaRepositorioId);
                }

                // A file with the same name is deleted first, so saving again replaces it.
                if (System.IO.File.Exists(folderRutaRepositorioId + @"\" + docto.FileName))
                {
                    System.IO.File.Delete(folderRutaRepositorioId + @"\" + docto.FileName);
                }
                docto.SaveAs(folderRutaRepositorioId + @"\" + docto.FileName);
                return new JsonDataResult("{success:true}");
            }
            catch
            {
                return new JsonDataResult("{success:false, message:'No se pudo guardar.'}");
            }

        }

        /// <summary>
        /// Deletes one file of a record. Only the full path is checked against the base, and a file
        /// that does not exist still returns success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarDocumentoDigitalPorTipoDocto(string tipoRepositorio, string id, string nombreArchivo)
        {
            try
            {
                string rutaBase = AppDomain.CurrentDomain.BaseDirectory + @"Repositorio Documentos Digitales\";
                string folderRutaRepositorio = rutaBase + @"\" + tipoRepositorio;
                string rutaArchivo = folderRutaRepositorio + @"\" + id + @"\" + nombreArchivo;

                if (!RutaDentroDe(rutaBase, rutaArchivo))
                {
                    throw new ArgumentException("nombreArchivo");
                }

                if (System.IO.File.Exists(rutaArchivo))
                {
                    System.IO.File.Delete(rutaArchivo);
                }
                return new JsonDataResult("{success:true}");
            }
            catch
            {
                return new JsonDataResult("{success:false, message:'No se pudo eliminar.'}");
            }

        }
        #endregion

        #region TOOLTIPS
        /// <summary>
        /// Returns the raw contents of a file under Ayuda, or an empty string when the name
        /// resolves outside that folder or the file is absent. The UTF-7 setting applies only when
        /// the file has no byte order mark, because the reader detects encoding from the mark.
        /// </summary>
        [SessionPerRequestFilter]
        public string ObtenerPaginaAyuda(string nombre)
        {
            string pathPagina = AppDomain.CurrentDomain.BaseDirectory + @"Ayuda\";
            string html = "";
            if (RutaDentroDe(pathPagina, pathPagina + nombre) && System.IO.File.Exists(pathPagina + nombre))
            {
                //StreamReader to read some byte content which contain some text 

                System.IO.StreamReader sr = new System.IO.StreamReader(pathPagina + nombre, System.Text.Encoding.UTF7, true);
                //store result into string 
                html = sr.ReadToEnd();
            }
            return html;
        }
        #endregion
    }

}
