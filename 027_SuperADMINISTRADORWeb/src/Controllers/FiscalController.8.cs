/*
 * Controller actions for fiscal receipts (CFD/CFDI). They merge printed sale documents into one
 * PDF file and validate paper or electronic receipts. They list received and rejected receipts,
 * import received XML files (uploaded directly or inside a zip), and store report parameters in
 * session. Each action resolves its services by name from the Spring application context. Uploaded
 * files are shared across requests through Session["file"]. Responses are JSON strings built by
 * hand with success and message, and several actions roll back the NHibernate transaction on the
 * current database when they catch an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using log4net;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Security;
using VelleLio.CFD.Core;
using System.Data;
using System.IO;
using VelleLio.CFD.Documentos;
using VelleLio.CFDI.Core;
using System.Xml.Serialization;
using VelleLio.Base.Handlers;
using System.Configuration;
using VelleLio.Base.Utils;
using Ionic.Zip;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;
using HtmlAgilityPack;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class FiscalController : Controller
    {
        /// <summary>
        /// Obtiene la lista de los documentos completos emitidos
        /// </summary>
        /// <param name="ids">Lista de los documentos</param>
        /// <param name="esVentas">Proveniente del módulo de ventas</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public string ObtenerDocumentosCompletosEmitidos(string ids, bool esVentas = false)
        {
            //Inicializar
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Services are looked up by object name in the Spring context; the cast throws
            // InvalidCastException if the configured object does not implement the requested
            // interface.
            IServiciosCFD ser_cfd = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            IServiciosSerieFolioDocumento ser_serieDoc = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            IServiciosUsuario ser_usuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosVenta ser_venta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosConfiguracionGlobal ser_confGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            string rutaFisicaCFD = ObtenerRutaFisicaCFD();
            string rutaTemporal = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"CFD\Temp\";
            SessionManager session = new SessionManager();

            string razonesLegales = "";
            // Ids arrive separated by pipes, for example "12|15" gives two lookups. Each piece
            // goes through long.Parse outside any try, so a non-numeric piece throws
            // FormatException and ends the whole request.
            string[] cfdIds = ids.Split('|');
            IList<Document> lstDocuments = new List<Document>();
            Venta o_venta = null;
            int idEmpresa = 0;
            int idSucursal = 0;

            foreach (string o_id in cfdIds)
            {
                Comprobante cfdComprobante = null;

                //buscar directamente por Id
                if (!esVentas)
                {
                    // When not called from sales, the id is passed as the sixteenth argument of
                    // ObtenerComprobantes. All other filters keep the same empty or zero values
                    // used by the other calls in this controller, and only the first match is
                    // kept.
                    cfdComprobante = ser_cfd.ObtenerComprobantes(
                        "-1",
                        "",
                        null,
                        null,
                        0,
                        "",
                        0,
                        "",
                        "",
                        "",
                        "",
                        true,
                        0,
                        0, 0, long.Parse(o_id), 0, 0, 0, 0, false, 0,"","","",false,"").FirstOrDefault();
                }
                else
                {
                    // When called from sales, the id goes in the nineteenth argument instead. If
                    // no receipt matches, a placeholder Comprobante carrying the id as IdDocumento
                    // is built, so the sale can still be loaded and printed below.
                    cfdComprobante = ser_cfd.ObtenerComprobantes(
                        "-1",
                        "",
                        null,
                        null,
                        0,
                        "",
                        0,
                        "",
                        "",
                        "",
                        "",
                        true,
                        0,
                        0, 0, 0, 0, 0, long.Parse(o_id), 0, false, 0, "", "", "", false, "").FirstOrDefault();
                    if (cfdComprobante == null)
                    {
                        cfdComprobante = new Comprobante()
                        {
                            IdDocumento = long.Parse(o_id)
                        };
                    }
                }

                // Only a positive IdDocumento loads the sale, using the connection string of the
                // current session.
                if (cfdComprobante.IdDocumento > 0)
                {
                    o_venta = ser_venta.ObtenerVentaPorId(cfdComprobante.IdDocumento,session.cadenaConexion);
                }

                // o_venta is declared outside the loop, so when this iteration loads no sale it
                // still holds the sale from an earlier iteration.
                if (o_venta != null)
                {
                    idEmpresa = o_venta.Empresa.Id;
                    idSucursal = o_venta.Sucursal.Id;

                    // The legal text comes from the series id when the sale has one. Otherwise it
                    // is looked up by company, branch, receipt type and series text.
                    if (o_venta.IdSerie > 0)
                    {
                        razonesLegales = ser_serieDoc.ObtenerRazonesSerie(o_venta.IdSerie);
                    }
                    else
                    {
                        razonesLegales = ser_serieDoc.ObtenerRazonesSerie(o_venta.Empresa.Id, o_venta.Sucursal.Id, o_venta.TipoComprobanteVenta.Id, o_venta.Serie);
                    }

                    // The series print settings supply the report layout names and the logo file
                    // name used to build the paths below.
                    SerieFolioDocumento serieDocImp = ser_serieDoc.ObtenerSerieImprimir(o_venta.Empresa.Id, o_venta.Sucursal.Id, o_venta.TipoComprobanteVenta.Id, o_venta.Serie, session.cadenaConexion.ToString());

                    if (serieDocImp != null)
                    {
                        //Obtener la ruta de todos los Reportes y Rpx necesarios para la regeneración
                        PathSettings settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                        // Report layout paths are SystemUrl + RutaFacturas + layout name + ".rpx".
                        // The second layout path is built even when its name is empty, but it is
                        // stored only when the name is set.
                        string StrSettingsValor1 = settings.SystemUrl + settings.RutaFacturas + serieDocImp.FormatoImpresion + ".rpx";
                        string StrSettingsValor2 = settings.SystemUrl + settings.RutaFacturas + serieDocImp.SegundoFormatoImpresion + ".rpx";
                        // Example: database 3, company 1, branch 2 and series 7 give SystemUrl +
                        // RutaRaiz + "3\1\2\7\" + RutaLogotipos + NombreLogotipo.
                        string RutaLogotipoEmpresa = settings.SystemUrl + settings.RutaRaiz + session.idBaseDatos.ToString() + "\\" + o_venta.Empresa.Id + "\\" + o_venta.Sucursal.Id + "\\" + serieDocImp.Id + "\\" + settings.RutaLogotipos + serieDocImp.NombreLogotipo;

                        // Session.Add replaces an existing value for the same key, so with several
                        // ids the values from the last sale with print settings remain.
                        Session.Add("rutaRpxRegenerar", StrSettingsValor1);
                        Session.Add("RutaLogotipoRpx", RutaLogotipoEmpresa);

                        // When the series has no second layout, the key is not touched, so any
                        // value stored earlier in the session stays in place.
                        if (!String.IsNullOrEmpty(serieDocImp.SegundoFormatoImpresion))
                        {
                            Session.Add("strRutaSegundoRpx", StrSettingsValor2);
                        }
                    }
                }

                if (cfdComprobante.IdDocumento > 0)
                {
                    //Imprimir PDF
                    try
                    {
                        // Documents are appended in the order of the ids, so the merged PDF
                        // follows the input order.
                        IList<Document> o_tDocuments = ser_venta.ImprimirDocumentoVentaEmitidos(o_venta, true, false, false, false, false, true,false,"",false,false,"");
                        foreach (Document o_doc in o_tDocuments)
                        {
                            lstDocuments.Add(o_doc);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is logged and the transaction is rolled back, but the
                        // loop goes on. The failing document is simply missing from the PDF.
                        ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                        log.Error(ex);
                        NHibernateHelper.Instance.RollbackTransactionOn(session.currentDataBase);
                    }
                }
            }
            //Join Document Pages and Save temporal File
            string o_strRuta = "";
            // When no document was produced, no file is written and the method returns an empty
            // string.
            if (lstDocuments.Count > 0)
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                // This relative path is what goes back to the client; the absolute path is built
                // separately below.
                o_strRuta = @"BORRAR_AdminCFDIEmitidos\impresionpdfs_" + DateTime.Today.Ticks + ".pdf";
                if (!Directory.Exists(path + @"BORRAR_AdminCFDIEmitidos"))
                {
                    Directory.CreateDirectory(path + @"BORRAR_AdminCFDIEmitidos");
                }
                // DateTime.Today.Ticks counts to midnight of the current day, so the name stays
                // the same all day. FileMode.Create replaces a file with that name written earlier
                // that day.
                path = Path.Combine(path, "BORRAR_AdminCFDIEmitidos", "impresionpdfs_" + DateTime.Today.Ticks + ".pdf");
                MemoryStream ms = new MemoryStream();
                // The pages are joined into one document and exported to PDF in memory first. The
                // bytes are then copied to the file.
                Document o_doc2 = ser_venta.JoinDocuments(lstDocuments);
                PdfExport pdf = new PdfExport();
                pdf.Export(o_doc2, ms);

                Stream output = null;
                // FileShare.None locks the file while it is written, so another request opening
                // the same path at the same moment gets an IOException.
                output = System.IO.File.Open(path, FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                ms.WriteTo(output);
                ms.Close();
                ms.Dispose();
                output.Close();
                output.Dispose();
            }
            // Backslashes become forward slashes so the client can use the path as a URL, e.g.
            // "BORRAR_AdminCFDIEmitidos/impresionpdfs_<ticks>.pdf".
            return o_strRuta.Replace("\\", "/");
        }

        /// <summary>
        /// Servicio de Validación de Papel de un CFD
        /// </summary>
        /// <param name="rfcEmisor">RFC de la persona que emitió el CFD</param>
        /// <param name="serie">Serie en el CFD</param>
        /// <param name="folio">Folio en el CFD</param>
        /// <param name="noAprobacion">Número de Aprobación indicado en el CFD</param>
        /// <param name="anioAprobacion">Año de Aprobación indicado en el CFD</param>
        /// <param name="fechaEmision">Fecha en la que se emitió el CFD</param>
        /// <param name="noCertificado">Número de Certificado incrustado en el CFD (número único del campo noCertificado del CFD)</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult CFDValidarPapel(string rfcEmisor, string serie, long folio, string noAprobacion, int anioAprobacion, string fechaEmision, string noCertificado)
        {
            // Inicializar
            IApplicationContext ctx = ContextRegistry.GetContext();
            // This action has no try/catch. A date that DateTime.Parse cannot read in the current
            // culture, or an error from the service, reaches the MVC pipeline as an exception.
            IServiciosCFD ser_cfd = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            
            // Método
            DateTime de = DateTime.Parse(fechaEmision);
            // The service's message text is placed as-is inside the single-quoted message value of
            // the response.
            string mensaje = ser_cfd.CFDValidarPapel(rfcEmisor, serie, folio, noAprobacion, anioAprobacion, de, noCertificado);

            // Regresar respuesta
            return new JsonDataResult("{success:true, message:'" + mensaje + "'}");
        }

        /// <summary>
        /// Validar comprobantes emitidos o recibidos
        /// </summary>
        /// <param name="ids">Lista de los identificadores de los comprobantes separadas por |</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ValidarComprobanteSL(string ids)
        {
            List<CFDResultadoValidacion> lstResultado = new List<CFDResultadoValidacion>();
            string success = "true";
            string message = "";

            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCFD ser_cfd = (IServiciosCFD)ctx.GetObject("ServiciosCFD");

                // Ids separated by pipes are handed to the service as a string array typed as
                // Array.
                Array arrayIds = ids.Split('|').ToArray();

                // The cast requires the service to return a concrete List; any other IList type
                // throws InvalidCastException, which the catch below reports.
                lstResultado = (List<CFDResultadoValidacion>)ser_cfd.ValidarComprobante(arrayIds);
                // The result list is turned into JSON and then base64, so quotes in the JSON
                // cannot break the single-quoted message value.
                // GrabarParametrosResultadoValidacionCFDSL decodes this same format.
                message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lstResultado));
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                success = "false";
                // Apostrophes are removed from the error text so it cannot end the single-quoted
                // message early.
                message = ex.Message.Replace("'","");
            }

            // success is written unquoted, so the client receives a JSON boolean, true or false.
            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }

        /// <summary>
        /// Consultar CFD Recibidos y Rechazados
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult CFDConsultarRecibidosRechazadosSL()
        {
            // Inicializar
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Both queries pass false as the twelfth argument, where the lookups by id pass true,
            // and filter by status: first Recibido, then Rechazado.
            IServiciosCFD ser_cfd = (IServiciosCFD)ctx.GetObject("ServiciosCFD");

            // Obtener recibidos
            IList<Comprobante> lst_comp = 
                ser_cfd.ObtenerComprobantes(
                        "-1",
                        "",
                        null,
                        null,
                        0,
                        "",
                        0,
                        "",
                        "",
                        "",
                        "",
                        false,
                        EstatusDoc.Recibido,
                        0,
                        0, 0, 0, 0, 0, 0, false, 0, "", "", "", false, "");
            
            // Obtener rechazados
            IList<Comprobante> lst_comp_rechazados =
                ser_cfd.ObtenerComprobantes(
                        "-1",
                        "",
                        null,
                        null,
                        0,
                        "",
                        0,
                        "",
                        "",
                        "",
                        "", 
                        false,
                        EstatusDoc.Rechazado,
                        0,
                        0, 0, 0, 0, 0, 0, false, 0, "", "", "", false, "");

            // Union drops receipts that appear in both lists according to Comprobante equality.
            // Cast only retypes the sequence before ToList.
            lst_comp = lst_comp.Union(lst_comp_rechazados).Cast<Comprobante>().ToList();

            // Regresar respuesta
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lst_comp));
        }

        /// <summary>
        /// Almacenar CFDs Recibidos
        /// </summary>
        /// <param name="archivos"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult AlmacenarCFDRecibidosSL(string archivos)
        {
            // Inicializar
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD ser_cfd = (IServiciosCFD)ctx.GetObject("ServiciosCFD");

            try
            {
                // Método
                Array arrayArchivos = archivos.Split('|').ToArray();
                // Archive names separated by pipes go to the service. It returns the ids of the
                // receipts to be replaced, which are sent back joined with commas, e.g. "5,9", or
                // as an empty message when there are none.
                List<long> lstComPorReemplazar = ser_cfd.AlmacenarCFDRecibidos(arrayArchivos,false,0,0,false);

                // Regresar respuesta
                return new JsonDataResult("{success:true, message:'" + string.Join(",", lstComPorReemplazar.ToArray()) + "'}");
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
            
        }

        /// <summary>
        /// Migrar Catalogos
        /// </summary>
        /// <param name="guardar"></param>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult MigrarCatalogosDesdeXML(bool guardar, int idEmpresa, int idSucursal)
        {
            // Inicializar
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD ser = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            IServiciosEmpresa ser_Emp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosPredefinidoCliente ser_pd = (IServiciosPredefinidoCliente)ctx.GetObject("ServiciosPredefinidoCliente");
            IServiciosPredefinidoArticulo ser_pda = (IServiciosPredefinidoArticulo)ctx.GetObject("ServiciosPredefinidoArticulo");
            SessionManager session = new SessionManager();
            // The zip must already be in Session["file"] from an earlier upload request.
            PostedFile file = (PostedFile)Session["file"];
            ResultadoImportacion resultado = new ResultadoImportacion();

            string rfcPropietario = "";

            try
            {
                // With no file in session nothing is imported, and the action still answers
                // success with an empty ResultadoImportacion.
                if (file != null)
                {
                    HttpPostedFileBase hpf = HttpContext.Request.Files["file"];

                    // Extraer Archivo de Zip
                    string ruta = AppDomain.CurrentDomain.BaseDirectory + "MigracionCatalogosXML";
                    // The working folder is deleted and recreated on each call, so the service
                    // reads only the files from this zip.
                    string rutaArchivoZip = ruta + @"\archivoZip.zip";

                    // Verificar si Existe Carpeta
                    if (Directory.Exists(ruta))
                    {
                        Directory.Delete(ruta, true);
                    }

                    // Creando Carpeta
                    Directory.CreateDirectory(ruta);

                    // Guardar Archivo Zip
                    file.SaveAs(rutaArchivoZip);

                    using (ZipFile zip = new ZipFile(rutaArchivoZip))
                    {
                        // The base path ends with a separator so a sibling folder such as
                        // "MigracionCatalogosXML2" does not pass the StartsWith test.
                        string rutaBase = Path.GetFullPath(ruta + Path.DirectorySeparatorChar);
                        foreach (ZipEntry entrada in zip)
                        {
                            string rutaDestino = Path.GetFullPath(Path.Combine(ruta, entrada.FileName));
                            // Each entry's full path must stay inside the working folder. An entry
                            // such as "..\web.config" resolves outside it, and the whole import
                            // stops with an error before that entry is extracted.
                            if (!rutaDestino.StartsWith(rutaBase, StringComparison.OrdinalIgnoreCase))
                            {
                                throw new Exception("El archivo Zip contiene rutas no válidas.");
                            }
                            entrada.Extract(ruta, ExtractExistingFileAction.OverwriteSilently);
                        }
                    }

                    // Default values for clients and articles for the company and branch are
                    // required. The article lookup passes 1 as its third argument.
                    PredefinidoCliente predefinidosCliente = ser_pd.ObtenerPredefinidos(idEmpresa, idSucursal);
                    PredefinidoArticulo predefinidoArticulo = ser_pda.ObtenerPredefinidos(idEmpresa, idSucursal, 1);

                    // The session file is disposed before throwing, and the catch below turns the
                    // message into the failure response.
                    if (predefinidosCliente == null)
                    {
                        file.Dispose();
                        throw new Exception("No se han capturado los Predefinidos para el catálogo de Clientes/Deudores.");
                    }

                    if (predefinidoArticulo == null)
                    {
                        file.Dispose();
                        throw new Exception("No se han capturado los Predefinidos para el catálogo de Artículos/Servicios.");
                    }

                    // The RFC of the owning company is passed to the service along with the
                    // extracted folder.
                    rfcPropietario = ser_Emp.BuscarRfcEmpresa(idEmpresa);

                    // Metodo
                    resultado = ser.MigrarCatalogosDesdeXML(ruta, guardar, rfcPropietario, idEmpresa, idSucursal, predefinidoArticulo, predefinidosCliente);

                    file.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The rollback is wrapped in its own try so a failure there does not replace the
                // original error message.
                try
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(session.currentDataBase);
                }
                catch { }
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }

            // When guardar is false the import runs as a preview: the service does its work and
            // the rollback then discards the database changes.
            if (!guardar)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(session.currentDataBase);
            }

            // The receipts are cleared so they are left out of the serialized result sent to the
            // client.
            resultado.Comprobantes = null;

            // Regresar respuesta
            return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(resultado,"")) + "'}");
        }

        /// <summary>
        /// Vista Previa de la Recepción Cfd
        /// </summary>
        /// <param name="validar">Validar estatus en el SAT</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult RecepcionCfdVistaPreviaSL(int validar = 1)
        {
            // Inicializar
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD ser_cfd = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            List<Comprobante> lstComp = new List<Comprobante>();

            try
            {
                // The file stored in session is the default. A file posted with this request
                // replaces it, wrapping the request's input stream.
                PostedFile file = (PostedFile)Session["file"];

                // Obtener archivo
                if (HttpContext.Request.Files["file"] != null)
                {
                    HttpPostedFileBase archivo = HttpContext.Request.Files["file"];
                    file = new PostedFile();
                    file.FileFisic = archivo.InputStream;
                    file.FileName = archivo.FileName;
                }

                // Método
                decimal totalBatch = 0;
                // cfdiErrorResult and totalBatch are filled by the service through ref parameters.
                int cfdiErrorResult = 0;

                // Extensión y Estructura del XML válida.
                ser_cfd.ExtensionXmlValida(file);

                // Progress messages go over the socket server keyed by the session id, so only
                // this user's client receives them.
                VelleLio.Base.Sockets.CFSocketServer.EscribirSocket("Leyendo archivos .XML",Session.SessionID);
                lstComp = ser_cfd.VistaPreviaXmlRecividos(file, ref cfdiErrorResult, ref totalBatch).ToList();
                // Dispose Archivo
                file.Dispose();

                // Bitácora de Errores
                string url = "";
                // Errors found while reading the XML files are taken from this session key.
                if (Session["ListaErrorRecepcionXML"] != null)
                {
                    List<string> lstErrores = (List<string>)Session["ListaErrorRecepcionXML"];

                    // Entries containing "ya existe.." are filtered out, so the log is written
                    // only when other errors remain.
                    if(lstErrores.Count>0)
                        lstErrores = lstErrores.Where(P => P.ToString().IndexOf("ya existe..")==-1).ToList();

                    if (lstErrores.Count > 0)
                    {
                        DateTime val = DateTime.Now;
                        // The "0#" format pads each time part to two digits, so 14:05:09 adds
                        // "140509" after the yyyyMMdd date part.
                        string nombreArchivo = string.Format("RecepcionXML_{0}_{1}{2}{3}", val.ToString("yyyyMMdd"), val.Hour.ToString("0#"), val.Minute.ToString("0#"), val.Second.ToString("0#"));

                        // Crear archivo de la bitácora en la carpeta RespaldoBD
                        string path = AppDomain.CurrentDomain.BaseDirectory.ToString()
                            + @"RespaldoBD\";

                        // Ruta Relativa
                        string rutaRelativa = "RespaldoBD/";

                        // The same lines are collected twice: into a text file, and into an HTML
                        // copy joined with <br> that is returned to the client in base64.
                        StringBuilder strFile = new StringBuilder();

                        StreamWriter sw;
                        // StreamWriter does not create folders. If RespaldoBD is missing, it
                        // throws DirectoryNotFoundException and the generic error response is
                        // sent.
                        sw = new StreamWriter(path + nombreArchivo + ".txt");

                        string msg = "";
                        msg = "### Bitácora de errores al Recibir XML's ### ";
                        strFile.Append(msg + "<br>");
                        sw.WriteLine(msg);
                        msg = "Fecha: " + val.ToString();
                        strFile.Append(msg + "<br>");
                        sw.WriteLine(msg);

                        foreach (string str in lstErrores)
                        {
                            msg = string.Format("xml: {0}", str);
                            strFile.Append(msg + "<br>");
                            sw.WriteLine(msg);
                        }

                        sw.Close();
                        sw.Dispose();

                        List<string> lstRutasFisicas = new List<string>();
                        lstRutasFisicas.Add(path + nombreArchivo + ".txt");
                        // Metodo para Comprimir el TXT
                        path = AppDomain.CurrentDomain.BaseDirectory.ToString()
                            + @"RespaldoBD\";
                        // The text log is packed into a zip of the same name in RespaldoBD.
                        Tools.EmpaquetarZIP(lstRutasFisicas, path, nombreArchivo + ".zip");

                        // errorLog takes the form "RespaldoBD/<name>.zip|<base64 HTML>"; it stays
                        // empty when no errors remain.
                        url = rutaRelativa + nombreArchivo + ".zip" + "|" + EncryptionHelper.Base64Encode(strFile.ToString());
                    }
                }

                int i = 1;
                System.Threading.Tasks.Task[] tasks = new System.Threading.Tasks.Task[lstComp.Count];

                
                // When validar is 1, each receipt only gets a progress message and EstadoSAT set
                // to true inside this loop; no service is called for it.
                if (validar == 1)
                {
                    VelleLio.Base.Sockets.CFSocketServer.EscribirSocket("Validando Estado de los XML en el SAT...", Session.SessionID);
                    foreach (Comprobante o_comp in lstComp)
                    {
                        VelleLio.Base.Sockets.CFSocketServer.EscribirSocket(string.Format("Verificando estado en el sat {0} de {1}", i, lstComp.Count), Session.SessionID);
                        o_comp.EstadoSAT = true;
                        i++;
                    }
                }
                else
                {
                    // Any other value of validar imports the files straight away instead of
                    // marking them.
                    List<string> lstRutaArchivosImportar = new List<string>();

                    foreach (Comprobante o_comp in lstComp)
                    {
                        // A path without ".XML" is treated as a folder and the file name is
                        // appended, e.g. "C:\r\" and "A1" become "C:\r\A1.XML".
                        if (!o_comp.RutaFisica.ToUpper().Contains(".XML"))
                        {
                            o_comp.RutaFisica += o_comp.NombreArchivo + ".XML";
                        }
                    
                        lstRutaArchivosImportar.Add(o_comp.RutaFisica);
                    }

                    VelleLio.Base.Sockets.CFSocketServer.EscribirSocket("Iniciando Importación de " + lstRutaArchivosImportar.Count.ToString("#,##0") + " XMLs.'", Session.SessionID);
                    // The same storage call as AlmacenarCFDRecibidosSL, with the full paths of the
                    // previewed files.
                    List<long> lstComPorReemplazar = ser_cfd.AlmacenarCFDRecibidos(lstRutaArchivosImportar.ToArray(),false,0,0,false);
                }

                // Ordenar por Rfc, Estado SAT, Fecha y Total
                lstComp = lstComp.OrderBy(P => P.ReceptorRfc).ThenBy(P => P.EstadoSAT).ThenBy(P => P.Fecha).ThenBy(P => P.Total).Cast<Comprobante>().ToList();

                // Regresar respuesta
                return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lstComp)) + "', errorLog:'"+url+"'}");
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                // Every failure, whatever its cause, is reported with the same generic structure
                // message after being logged.
                return new JsonDataResult("{success:false,message:'Error en la Estructura del XML'}");
            }

        }

        /// <summary>
        /// Guardar Parámetros de Impresión de Resultado de Validación CFD Impreso
        /// </summary>
        /// <param name="rfcEmisor"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <param name="noAprobacion"></param>
        /// <param name="anioAprobacion"></param>
        /// <param name="fechaEmision"></param>
        /// <param name="noCertificado"></param>
        /// <param name="strDetalle"></param>
        /// <param name="hayError"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GrabarParametrosResultadoValidacionCFDImpresoSL(string rfcEmisor, string serie, string folio,
            string noAprobacion, string anioAprobacion, string fechaEmision, string noCertificado, string strDetalle, bool hayError)
        {
            // Inicializar            
            ParametrosReporteDTO datos = new ParametrosReporteDTO();
            // strDetalle has the form "question|true,question|false". Items are split on commas,
            // then each item on its pipe.
            IList<CFDDetalleValidacion> lstDetalles = new List<CFDDetalleValidacion>();

            string cadena = "";
            List<string> lstPreguntas = new List<string>();

            // A question containing a comma is split into two items, and the piece without a pipe
            // later throws IndexOutOfRangeException. There is no catch in this action.
            foreach (string str in strDetalle.Split(','))
            {
                lstPreguntas.Add(str);
            }

            cadena = "Resultado de la validación de CFD Impreso";
            datos.Titulo = cadena;
            datos.TipoReporte = "true";
            datos.Reporte = "CFDVALIDACIONIMPRESO";
            datos.Hql = "";
            datos.Entidad = "CFDDetalleValidacion";
            datos.IsTotalesDetalles = "";
            datos.NombrePantalla = "";
            datos.NumeroCeros = "";
            datos.Rango = "";
            // The eight printed values are joined with pipes, with hayError lowercased to "true"
            // or "false".
            datos.ExtraParams = rfcEmisor + "|" + serie + "|" + folio + "|" + noAprobacion + "|" + anioAprobacion + "|" + fechaEmision + "|" + noCertificado + "|" + hayError.ToString().ToLower();
            datos.OcultarEncabezados = true;

            foreach (string str in lstPreguntas)
            {
                // bool.Parse accepts only "true" or "false" in any letter case, so any other flag
                // text throws FormatException.
                lstDetalles.Add(new CFDDetalleValidacion(bool.Parse(str.Split('|')[1]), str.Split('|')[0]));
            }

            // These keys are shared with GrabarParametrosResultadoValidacionCFDSL, so each call
            // replaces what the previous one stored.
            Session.Add("ImpresionParametros", datos);
            Session.Add("ImpresionListObject", lstDetalles);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Guardar Parámetros de Impresión de Resultado de Validación
        /// </summary>
        /// <param name="strcomp"></param>
        /// <param name="titulo"></param>
        /// <param name="tipo">Tipo de Base: 1) CFD 2) CFD Impreso</param>
        /// <param name="saltoHoja"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GrabarParametrosResultadoValidacionCFDSL(string strcomp, string titulo, int tipo, bool saltoHoja)
        {
            // Inicializar
            ParametrosReporteDTO datos = new ParametrosReporteDTO();
            // strcomp is the base64 JSON list produced by ValidarComprobanteSL.
            List<CFDResultadoValidacion> comprobantesResultados = (List<CFDResultadoValidacion>)JsonManager.ConvertJsonToObject(typeof(List<CFDResultadoValidacion>), EncryptionHelper.Base64Decode(strcomp));

            string cadena = "";

            // Only an empty title falls back to the default text; a null title is not equal to ""
            // and becomes the title as-is.
            if (titulo == "")
            {
                cadena = "Resultado de la validación de CFD/CFDI";
            }
            else
            {
                cadena = titulo;
            }

            datos.Titulo = cadena;
            datos.TipoReporte = "true";
            datos.Reporte = "CFDVALIDACION";
            datos.Hql = "";
            datos.Entidad = "CFDResultadoValidacion";
            datos.IsTotalesDetalles = "";
            datos.NombrePantalla = "";
            datos.NumeroCeros = "";
            // ExtraParams holds the base type (1 CFD, 2 printed CFD), and Rango holds "1" or "0"
            // for the page-break flag.
            datos.ExtraParams = tipo.ToString();
            datos.Rango = saltoHoja == true ? "1" : "0";
            datos.OcultarEncabezados = true;

            Session.Add("ImpresionParametros", datos);
            Session.Add("ImpresionListObject", comprobantesResultados);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Obtener Número de Comprobantes Procesados
        /// </summary>
        /// <returns></returns>
        public ActionResult ObtenerNumeroComprobantesProcesados()
        {
            // This action has no SessionPerRequestFilter. If the session key was never set, the
            // (int) cast on null throws NullReferenceException.
            return new JsonDataResult(((int)Session["totalComprobantesProcesados"]).ToString());
        }

        /// <summary>
        /// Only an empty fileString reads the uploaded file from session. Any other value returns
        /// an empty ListaComprobanteImportacion as success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CFDImportarComprobantesArchivoSL(string fileString)
        {
            try
            {
                ListaComprobanteImportacion lstComCFDTemp = new ListaComprobanteImportacion();
                StringBuilder probablesDuplicados = new StringBuilder();

                // Si por SWF se mandan objetos
                if (fileString == "")
                {
                    PostedFile file = ((PostedFile)Session["file"]);

                    // The uploaded file's extension is checked first; an exception from the check
                    // goes to the catch below.
                    this.ExtensionTxtValida(file);
                    Stream file2 = file.FileFisic;
                    // Metodo para Obtener Comprobantes
                    lstComCFDTemp = ObtenerComprobantesPorArchivo(file2);
                }
                // Unlike most other actions, the JSON here is placed inside the single quotes
                // without base64.
                return new JsonDataResult("{success:true,message:'" + JsonManager.ConvertObjectToJSON(lstComCFDTemp, "") + "'}");
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }


        }

    }

}
