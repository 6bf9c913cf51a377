/*
 * Exposes SOAP web methods over one or more business databases: it lists CFDI series, folio and
 * UUID by date range, runs scheduled average-cost and kardex jobs, issues a payment-complement
 * CFDI and emails it, returns a per-session message file, and registers, cancels, queries or
 * deletes a fiscal document. The scheduled and payment methods share a setup order: read the
 * connection value for the database name, write session keys, bind an NHibernate session, begin a
 * transaction, call a Spring-resolved service, then commit or roll back on sm.currentDataBase. The
 * four CFD methods delegate to Parametrizar helpers, which fill instance fields such as cfd, iEmp,
 * iSuc and errores. Their finally blocks then read those fields to build a document path, decide
 * on rollback and close the NHibernate session. Each of these methods ends by passing that state
 * to GenerarResultado.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Schema;
using System.Data;
using Spring.Context.Support;
using NHibernate;
using NHibernate.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.CFD;
using VelleLio.CFD.Core;
using System.Xml.Serialization;
using System.Xml.XPath;
using VelleLio.Base.Handlers;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using VelleLio.Base;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.CFD.Core.Addendas.Pepsico;
using VelleLio.CFD.Core.Addendas.Soriana;
using VelleLio.Base.View;
using VelleLio.CFDI.Core;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public partial class Documento : System.Web.Services.WebService
    {
        protected StringBuilder strValidacion;
        /// <summary>
        /// Messages collected by the catch blocks of GenerarCFD, CancelarCFD, ConsultarCFD and
        /// EliminarCFD and handed to GenerarResultado; those methods call Add on it without
        /// creating it, so it has to be non-null by the time they run.
        /// </summary>
        protected IList<string> errores;
        /// <summary>
        /// Only GenerarCFD passes this list to GenerarResultado; the cancel and query methods pass
        /// null in its place.
        /// </summary>
        protected IList<string> warnings;
        protected XmlNode xmlNode;
        protected XmlNodeList xmlNodeList;
        protected XmlAttribute xmlAttribute;

        /// <summary>
        /// Company and branch numbers that form the middle of the storage path RutaRaiz +
        /// idBaseDatos + "\" + iEmp + "\" + iSuc + "\" + RutaAlmacen; with RutaRaiz "D:\Docs\",
        /// idBaseDatos "7", iEmp 2, iSuc 1 and RutaAlmacen "Almacen" that gives
        /// "D:\Docs\7\2\1\Almacen".
        /// </summary>
        protected int iEmp;
        protected int iSuc;
        protected int iDocto;
        /// <summary>
        /// Set in the scheduled and payment methods from ObtenerBaseDatosId and used as the first
        /// folder after RutaRaiz in every document path built below.
        /// </summary>
        protected string idBaseDatos;
        /// <summary>
        /// Holds whatever LeerNHConfig returns for the database name; it is stored in session under
        /// "cadenaConexion" and passed to every IServiciosBaseDatos query.
        /// </summary>
        protected string strCadenaConexion;

        protected string strSerie;
        protected string strFolio;
        protected string strFecha;
        protected string strEmiRfc;
        protected string strEmiNombre;
        protected string strRecCorreoElectronico;
        protected string strEsquema;

        protected SerieFolioDocumento sfd;
        protected int iTipo;

        protected int iNoAprobacion;
        protected int iAnoAprobacion;

        protected Folio folioVigente;
        protected CSD cdsVigente;
        protected Empresa emisor;

        /// <summary>
        /// Read in the finally blocks: when non-null its RutaFisica and NombreArchivo give the
        /// document URL; when null, GenerarCFD and CancelarCFD force a rollback.
        /// </summary>
        protected VelleLio.CFD.Core.Comprobante cfd;
        protected string strRutaAlmacen;
        protected string strRutaRpx;
        protected string strLogotipoRpx;

        /// <summary>
        /// Cleared at the start of ConsultarCFD and inspected in its finally block only when cfd is
        /// null, to pick which path is reported back.
        /// </summary>
        private string rutaEnSA;

        /// <summary>
        /// Reads the baseDeDatos, fechaInicio and fechaFin attributes of the root element and
        /// answers with a Result element holding one CFDI element per row. These three reads sit
        /// outside the try, so a missing attribute raises out of the method instead of producing
        /// the Errores document that the catch block builds for failures inside the try.
        /// </summary>
        [WebMethod(Description = "Obtiene una lista de UUID'S por un rango de fechas desde SuperADMINISTRADOR.", EnableSession = true)]
        public XmlDocument ObtenerUUIDS(XmlDocument doc)
        {
            log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Info("Conexión exitosa ObtenerUUIDS");
            strDb = doc.DocumentElement.Attributes["baseDeDatos"].Value;

            string fechaInicio = doc.DocumentElement.Attributes["fechaInicio"].Value;
            string fechaFin = doc.DocumentElement.Attributes["fechaFin"].Value;

            try
            {
                // An empty or null date becomes the single Error text of the reply, e.g.
                // <Result><Errores><Error>No se indico la fecha
                // inicio.</Error></Errores></Result>.
                if (string.IsNullOrEmpty(fechaInicio))
                {
                    throw new Exception("No se indico la fecha inicio.");
                }

                if (string.IsNullOrEmpty(fechaFin))
                {
                    throw new Exception("No se indico la fecha fin.");
                }

                strCadenaConexion = LeerNHConfig(strDb);

                // The session value is only written when it is missing or names another database;
                // Session.Add overwrites an existing key of the same name.
                if (HttpContext.Current.Session["currentDataBase"] == null || HttpContext.Current.Session["currentDataBase"].ToString() != strDb)
                    HttpContext.Current.Session.Add("currentDataBase", strDb);
                if (HttpContext.Current.Session["cadenaConexion"] == null || HttpContext.Current.Session["cadenaConexion"].ToString() != strDb)
                    HttpContext.Current.Session.Add("cadenaConexion", strCadenaConexion);

                // Services come from the Spring registry by object name, so the names must match
                // the configured object ids.
                Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos mServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                // The DataTable columns are read by position, so the query must return serie,
                // folio and uuid in that order.
                DataTable dtUUIDS = mServicios.ObtenerUUIDS(fechaInicio, fechaFin, strCadenaConexion);

                //lo regresamos con el mismo formato que cuando se consulta por TP.
                XmlDocument xmlDoc = new XmlDocument();
                // The reply keeps this Result/CFDI shape so callers can parse it the same way as
                // other UUID lists.
                XmlNode Result = xmlDoc.CreateElement("Result");


                XmlNode CFDIs;
                XmlAttribute serie, folio, uuid;

                xmlDoc.AppendChild(Result);

                // A null table, like an empty one, yields just <Result/> with no children.
                if (dtUUIDS != null)
                {
                    foreach (DataRow item in dtUUIDS.Rows)
                    {
                        CFDIs = xmlDoc.CreateElement("CFDI");
                        serie = xmlDoc.CreateAttribute("serie");
                        // A row with serie "A" and folio 15 becomes <CFDI serie="A" folio="15"
                        // uuid="..."/>, each value through ToString.
                        serie.Value = item[0].ToString();
                        CFDIs.Attributes.Append(serie);
                        folio = xmlDoc.CreateAttribute("folio");
                        folio.Value = item[1].ToString();
                        CFDIs.Attributes.Append(folio);
                        uuid = xmlDoc.CreateAttribute("uuid");
                        uuid.Value = item[2].ToString();
                        CFDIs.Attributes.Append(uuid);
                        Result.AppendChild(CFDIs);
                    }
                }

                return xmlDoc;
            }
            catch (Exception ex)
            {
                // The error reply is written into memory with XmlTextWriter and then reparsed into
                // an XmlDocument so both paths return the same type.
                MemoryStream memoryStream = new MemoryStream();
                string sError = "";
                using (XmlTextWriter writer = new XmlTextWriter(memoryStream, Encoding.UTF8))
                {
                    writer.Indentation = 4;
                    writer.IndentChar = '\t';
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Result");
                    writer.WriteStartElement("Errores");
                    writer.WriteElementString("Error", ex.Message);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();
                    writer.Flush();
                    StreamReader sr = new StreamReader(memoryStream, Encoding.UTF8, true);
                    // Rewinding is needed because writing leaves the stream position at its end;
                    // reading from there would give an empty string and LoadXml would fail.
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    sError = sr.ReadToEnd();
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(sError);
                return xmlDoc;
            }
        }


        /// <summary>
        /// Prepares session and NHibernate state for the given database and company, then runs the
        /// global average-cost calculation and applies it. If that call or the commit throws, it
        /// rolls back and returns &lt;result success="false" message="..."/&gt;.
        /// </summary>
        [WebMethod(Description = "Calculo y Aplicacion automatica de Costo Promedio Global.", EnableSession = true)]
        public XmlDocument AplicaciondeCostoPromedioGlobal(string baseDatos, int idEmpresa)
        {
            strDb = baseDatos;
            strCadenaConexion = LeerNHConfig(strDb);
            //Ligando valores de session
            if (HttpContext.Current.Session["currentDataBase"] == null || HttpContext.Current.Session["currentDataBase"].ToString() != strDb)
                HttpContext.Current.Session.Add("currentDataBase", strDb);
            if (HttpContext.Current.Session["cadenaConexion"] == null || HttpContext.Current.Session["cadenaConexion"].ToString() != strCadenaConexion)
                HttpContext.Current.Session.Add("cadenaConexion", strCadenaConexion);

            //Obteniendo instancias.
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos mServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Five user-context keys are cleared and rebuilt from the target database; idEmpresa
            // and idSucursal stay unset in this method.
            HttpContext.Current.Session.Remove("idUsuario");
            HttpContext.Current.Session.Remove("idBaseDatos");
            HttpContext.Current.Session.Remove("idEmpresa");
            HttpContext.Current.Session.Remove("idSucursal");
            HttpContext.Current.Session.Remove("nombreEmpresa");
            HttpContext.Current.Session.Add("idBaseDatos", mServicios.ObtenerBaseDatosId(strCadenaConexion));
            idBaseDatos = mServicios.ObtenerBaseDatosId(strCadenaConexion);
            // The user id and company name are fetched with single-value queries; idEmpresa is an
            // int, so the concatenated text holds only its digits, e.g. 3 gives "... where id =
            // 3".
            HttpContext.Current.Session.Add("idUsuario", mServicios.ExecuteScalar(strCadenaConexion, "select top 1 id from tblUsuarios with(nolock) ").ToString());
            HttpContext.Current.Session.Add("currentDataBase", baseDatos);
            HttpContext.Current.Session.Add("nombreEmpresa", mServicios.ExecuteScalar(strCadenaConexion, "select top 1 nombre from tblEmpresas with(nolock) where id = " + idEmpresa).ToString());

            //Asociación de session en NH
            CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strDb));
            NHibernateHelper.Instance.BeginTransactionOn(baseDatos);

            XmlDocument xmlDocRegresa = new XmlDocument();

            try
            {
                IServiciosArticuloCosteo mServiciosPromedios = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
                // Both date arguments are today's date as yyyy-MM-dd, so the range covers one day.
                mServiciosPromedios.ObtenerListadeArticulosConCostoProemdioGlobal(idEmpresa, "", 0, "", "", DateTime.Today.ToString("yyyy-MM-dd"), DateTime.Today.ToString("yyyy-MM-dd"), true, true);
                // Commit is reached only when the calculation returned without throwing.
                NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase);
            }
            catch (Exception ex)
            {
                string sMensaje = ex.Message;
                // A rollback that itself throws replaces the original message with its own, so the
                // reply shows the rollback error.
                try
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                }
                catch (Exception exRoll)
                {
                    sMensaje = exRoll.Message;
                }
                // Apostrophes are stripped from the message before it is placed inside the
                // double-quoted message attribute.
                xmlDocRegresa.LoadXml("<result success=\"false\" message=\"" + sMensaje.Replace("'", "") + "\" />");
            }
            return xmlDocRegresa;
        }

        /// <summary>
        /// Uses the same session and transaction setup as the average-cost job, then asks the
        /// scheduled-kardex configuration service to run with no arguments. If that call or the
        /// commit throws, it rolls back and returns &lt;result success="false" message="..."/&gt;.
        /// </summary>
        [WebMethod(Description = "Regeneración Programada de Kardex.", EnableSession = true)]
        public XmlDocument RegeneraKardexAutomatico(string baseDatos, int idEmpresa)
        {
            strDb = baseDatos;
            strCadenaConexion = LeerNHConfig(strDb);
            //Ligando valores de session
            if (HttpContext.Current.Session["currentDataBase"] == null || HttpContext.Current.Session["currentDataBase"].ToString() != strDb)
                HttpContext.Current.Session.Add("currentDataBase", strDb);
            if (HttpContext.Current.Session["cadenaConexion"] == null || HttpContext.Current.Session["cadenaConexion"].ToString() != strCadenaConexion)
                HttpContext.Current.Session.Add("cadenaConexion", strCadenaConexion);

            //Obteniendo instancias.
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos mServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            HttpContext.Current.Session.Remove("idUsuario");
            HttpContext.Current.Session.Remove("idBaseDatos");
            HttpContext.Current.Session.Remove("idEmpresa");
            HttpContext.Current.Session.Remove("idSucursal");
            HttpContext.Current.Session.Remove("nombreEmpresa");
            HttpContext.Current.Session.Add("idBaseDatos", mServicios.ObtenerBaseDatosId(strCadenaConexion));
            idBaseDatos = mServicios.ObtenerBaseDatosId(strCadenaConexion);
            HttpContext.Current.Session.Add("idUsuario", mServicios.ExecuteScalar(strCadenaConexion, "select top 1 id from tblUsuarios with(nolock) ").ToString());
            HttpContext.Current.Session.Add("currentDataBase", baseDatos);
            HttpContext.Current.Session.Add("nombreEmpresa", mServicios.ExecuteScalar(strCadenaConexion, "select top 1 nombre from tblEmpresas with(nolock) where id = " + idEmpresa).ToString());

            //Asociación de session en NH
            CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strDb));
            NHibernateHelper.Instance.BeginTransactionOn(baseDatos);
            
            XmlDocument xmlDocRegresa = new XmlDocument();

            try
            {
                Spring.Context.IApplicationContext ctxSA = ContextRegistry.GetContext();
                IServiciosConfiguracionRegeneraciondeKardexProgramada mServiciosRegeneracionProgramada = (IServiciosConfiguracionRegeneraciondeKardexProgramada)ctxSA.GetObject("ServiciosConfiguracionRegeneraciondeKardexProgramada");
                mServiciosRegeneracionProgramada.ArmarParametrosdeConfiguracionProgramada();
                // Commit follows the service call, so any exception from it skips the commit and
                // goes to the rollback path.
                NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase);
            }
            catch (Exception ex)
            {
                string sMensaje = ex.Message;
                try
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                }
                catch (Exception exRoll)
                {
                    sMensaje = exRoll.Message;
                }
                xmlDocRegresa.LoadXml("<result success=\"false\" message=\"" + sMensaje.Replace("'", "") + "\" />");
            }
            return xmlDocRegresa;
        }

        /// <summary>
        /// Generates one CFDI covering partial payments for a company, branch, series and date
        /// range from a JSON description, then tries to email it. Unlike the scheduled jobs it also
        /// stores idEmpresa in session and resolves IServiciosEmpresa and IServiciosVenta.
        /// </summary>
        [WebMethod(Description = "Genera CFDI por complemento de recepción de pagos.", EnableSession = true)]
        public XmlDocument GenerarFacturasParcialidadGlobal(int idTipoComp, string serie, int idEmpresa, int idSucursal, string fechaInicio, string fechaFin, string json, string baseDatos)
        {
            strDb = baseDatos;
            strCadenaConexion = LeerNHConfig(strDb);
            //Ligando valores de session
            if (HttpContext.Current.Session["currentDataBase"] == null || HttpContext.Current.Session["currentDataBase"].ToString() != strDb)
                HttpContext.Current.Session.Add("currentDataBase", strDb);
            if (HttpContext.Current.Session["cadenaConexion"] == null || HttpContext.Current.Session["cadenaConexion"].ToString() != strCadenaConexion)
                HttpContext.Current.Session.Add("cadenaConexion", strCadenaConexion);

            //Obteniendo instancias.
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos mServicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa mServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            HttpContext.Current.Session.Remove("idUsuario");
            HttpContext.Current.Session.Remove("idBaseDatos");
            HttpContext.Current.Session.Remove("idEmpresa");
            HttpContext.Current.Session.Remove("idSucursal");
            HttpContext.Current.Session.Remove("nombreEmpresa");
            HttpContext.Current.Session.Add("idBaseDatos", mServicios.ObtenerBaseDatosId(strCadenaConexion));
            idBaseDatos = mServicios.ObtenerBaseDatosId(strCadenaConexion);
            HttpContext.Current.Session.Add("idEmpresa", idEmpresa.ToString());
            HttpContext.Current.Session.Add("idUsuario", mServicios.ExecuteScalar(strCadenaConexion, "select top 1 id from tblUsuarios with(nolock) ").ToString());
            HttpContext.Current.Session.Add("currentDataBase", baseDatos);
            HttpContext.Current.Session.Add("nombreEmpresa", mServicios.ExecuteScalar(strCadenaConexion, "select top 1 nombre from tblEmpresas with(nolock) where id = " + idEmpresa).ToString());

            //Asociación de session en NH
            CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strDb));
            NHibernateHelper.Instance.BeginTransactionOn(baseDatos);

            IServiciosVenta mServiciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

            XmlDocument xmlDocRegresa = new XmlDocument();
            // The JSON arrives with "_amp_" and "_mas_" in place of "&" and "+", which are
            // restored first, e.g. "A_amp_B_mas_C" becomes "A&B+C". Deserialisation sits before
            // the try, so JSON that cannot be converted escapes the method instead of producing a
            // success=false reply.
            FacturaPagoParcialGlobal objFacturas = (FacturaPagoParcialGlobal)JsonManager.ConvertJsonToObject(typeof(FacturaPagoParcialGlobal), json.Replace("_amp_","&").Replace("_mas_", "+"));
            string sMsgEnvioCorreo = "";
            long idCFDIPago = 0;
            try
            {
                // The fixed trailing arguments false, "" and 0 are passed on every call; the
                // returned value is the id of the generated CFDI.
                idCFDIPago = mServiciosVenta.GenerarFacturasParcialidadGlobal(idTipoComp, serie, idEmpresa, idSucursal, fechaInicio, fechaFin, objFacturas, false, "", 0);

                // Email failure is caught on its own, so the CFDI is still committed and the
                // reason travels in the message attribute of the success reply.
                try
                {
                    mServiciosVenta.EnviarFacturaPorCorreo(idCFDIPago);
                }
                catch (Exception exCorreo)
                {
                    sMsgEnvioCorreo = "No se envío por correo: " + exCorreo.Message;
                }
                // The success reply is built before the commit. If the commit throws, the catch
                // reloads the same document with a failure reply. For id 1542 with no email error
                // the success reply is <result success="true" idVentaGenerada="1542" message=""
                // />.
                xmlDocRegresa.LoadXml("<result success=\"true\" idVentaGenerada=\"" + idCFDIPago + "\" message=\"" + sMsgEnvioCorreo + "\"  />");
                NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase);
            }
            catch (Exception ex)
            {
                string sMensaje = ex.Message;
                try
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                }
                catch (Exception exRoll)
                {
                    sMensaje = exRoll.Message;
                }
                xmlDocRegresa.LoadXml("<result success=\"false\" message=\"" + sMensaje.Replace("'", "") + "\" />");
            }
            return xmlDocRegresa;
        }

        /// <summary>
        /// Returns the text of SocketsMessages\&lt;SessionId&gt;.txt under the application base
        /// directory, or "" when the path is outside that folder, the file is missing or path
        /// handling throws; session state is not enabled here.
        /// </summary>
        [WebMethod(Description = "Metodo Leer Socket Session.", EnableSession = false)]
        public string LeerSocket(string SessionId, int count)
        {
            bool continuar = true;
            string Mensaje = "";
            string sessionId = SessionId;
            string Ruta = AppDomain.CurrentDomain.BaseDirectory + "SocketsMessages";
            string nombreArchivo = AppDomain.CurrentDomain.BaseDirectory + "SocketsMessages\\" + sessionId + ".txt";

            try
            {
                try
                {
                    // The containment check runs before Exists, so a SessionId containing ".."
                    // that climbs out of SocketsMessages yields "" without touching the file.
                    if (EstaDentroDeCarpeta(Ruta, nombreArchivo) && System.IO.File.Exists(nombreArchivo))
                    {
                        // Any exception from ReadAllText leaves continuar true and the read is
                        // attempted again at once; the loop ends only after one read succeeds.
                        while (continuar)
                        {
                            try
                            {
                                Mensaje = System.IO.File.ReadAllText(nombreArchivo);
                                continuar = false;
                            }
                            catch
                            {
                                continuar = true;
                            }
                        }
                    }
                }
                catch
                {
                    // Exceptions from GetFullPath inside EstaDentroDeCarpeta, such as invalid path
                    // characters in SessionId, land here and give "".
                    Mensaje = "";
                }
            }
            catch
            {
            }

            return Mensaje;
        }

        /// <summary>
        /// Both paths are normalised with GetFullPath before a case-insensitive prefix test. The
        /// folder gets exactly one trailing separator so that "C:\app\SocketsMessagesX\a.txt" does
        /// not match "C:\app\SocketsMessages\". "C:\app\SocketsMessages\..\web.config" resolves to
        /// "C:\app\web.config" and returns false.
        /// </summary>
        private static bool EstaDentroDeCarpeta(string carpeta, string archivo)
        {
            string raiz = Path.GetFullPath(carpeta).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(archivo).StartsWith(raiz, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Chooses the parser by the root version attribute, which defaults to "3.2" when absent.
        /// The folio is read as "folio" for 3.2 and "Folio" otherwise. The read happens before the
        /// version check, so an unsupported version still needs that attribute. For example,
        /// version="4.0" reads "Folio" and calls ParametrizarGenerarCFD33.
        /// </summary>
        [WebMethod(Description = "Registra un Comprobante Fiscal Digital (Factura, Nota de Crédito, etc) y los carga en el SuperADMINISTRADOR.", EnableSession = true)]
        public XmlDocument GenerarCFD(XmlDocument CFD)
        {
            bool bContinuar = false;

            string version = "3.2";
            if (CFD.DocumentElement.Attributes["version"] != null)
            {
                version = CFD.DocumentElement.Attributes["version"].Value.ToString();
            }
            string sFolio = CFD.DocumentElement.Attributes[version == "3.2" ? "folio" : "Folio"].Value;

            log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Info("Se recibio Comprobante: " + sFolio);
            try
            {
                if (version == "3.2")
                {
                    bContinuar = ParametrizarGenerarCFD(CFD, true, true, 0, 0, 0, 0, "");
                }
                else if (version == "3.3" || version == "4.0")
                {
                    bContinuar = ParametrizarGenerarCFD33(CFD, true, true, 0, 0, 0, 0, "");
                }
                else
                {
                    // Any other version text, including "3.0" or "4", reaches this exception and
                    // is reported through errores.
                    throw new CFDException("Debe de indicar una versión válida, [3.2 ó 3.3]", 0, "");
                }

                if (bContinuar)
                {
                    bHacerRollback = true;
                }
            }
            catch (CFDException ex)
            {
                // CFDException, VelleLioException and general exceptions set bHacerRollback;
                // schema-validation and missing-file exceptions only log and record the message,
                // leaving the rollback decision to the finally block.
                bHacerRollback = true;
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (VelleLioException ex)
            {
                bHacerRollback = true;
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (ValidaXSDException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (FileNotFoundException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (Exception ex)
            {
                bHacerRollback = true;
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                // Unexpected errors get a generic text with the exception message appended after a
                // line break.
                errores.Add("Ha ocurrido un error al generar el Comprobante Fiscal Digital. Comuníquese con el Administrador del Sistema.\n" +
                            String.Format("Información del error:{0}", ex.Message));
            }
            finally
            {
                // The document URL is built from the storage path plus the file location on cfd,
                // with bContinuar passed through. A null cfd always leads to rollback.
                if (cfd != null)
                {
                    strRutaDocumento = PrepararCFDUrl(pathSettings.RutaRaiz + idBaseDatos + @"\" + iEmp + @"\" + iSuc + @"\" + pathSettings.RutaAlmacen,
                        cfd.RutaFisica, cfd.NombreArchivo, bContinuar);
                }
                else
                {
                    bHacerRollback = true;
                }

                if (bHacerRollback)
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(strDb);
                    log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Info("Error al grabar Comprobante: " + sFolio);
                }
                else
                {
                    log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Info("Se grabo Comprobante: " + sFolio);
                }
                // The NHibernate session on strDb is closed whether or not a rollback happened.
                NHibernateHelper.Instance.CloseSessionOn(strDb);
            }
            return GenerarResultado(errores, warnings, strRutaDocumento, string.Empty, string.Empty);
        }

        /// <summary>
        /// Delegates to ParametrizarCancelarCFD and maps its exceptions into errores. A
        /// VelleLioException rolls back immediately inside its catch and also sets bHacerRollback.
        /// The finally block builds the URL with false and rolls back when cfd is null or the flag
        /// is set.
        /// </summary>
        [WebMethod(Description = "Cancela un Comprobante Fiscal Digital", EnableSession = true)]
        public XmlDocument CancelarCFD(XmlDocument CFD)
        {
            try
            {
                ParametrizarCancelarCFD(CFD, true, true);
            }
            catch (CFDException ex)
            {
                bHacerRollback = true;
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (VelleLioException ex)
            {
                bHacerRollback = true;
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(strDb);
                errores.Add(ex.Message);
            }
            catch (ValidaXSDException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (FileNotFoundException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (Exception ex)
            {
                bHacerRollback = true;
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add("Ha ocurrido un error al cancelar el Comprobante Fiscal Digital. Comuníquese con el Administrador del Sistema.");
            }
            finally
            {
                // The full request XML is logged after every call, successful or not.
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Info(CFD.OuterXml);

                if (cfd != null)
                {
                    strRutaDocumento = PrepararCFDUrl(pathSettings.RutaRaiz + idBaseDatos + @"\" + iEmp + @"\" + iSuc + @"\" + pathSettings.RutaAlmacen,
                        cfd.RutaFisica, cfd.NombreArchivo, false);
                }
                else
                {
                    bHacerRollback = true;
                }

                if (bHacerRollback)
                    NHibernateHelper.Instance.RollbackTransactionOn(strDb);

                NHibernateHelper.Instance.CloseSessionOn(strDb);
            }
            return GenerarResultado(errores, null, strRutaDocumento, string.Empty, string.Empty);
        }

        /// <summary>
        /// Delegates to ParametrizarConsultarCFD and reports the document's URL and XML path. Only
        /// a VelleLioException triggers a rollback here; no commit or rollback flag is involved
        /// otherwise.
        /// </summary>
        [WebMethod(Description = "Consulta un Comprobante Fiscal Digital", EnableSession = true)]
        public XmlDocument ConsultarCFD(XmlDocument CFD)
        {
            rutaEnSA = "";
            string strPathXML;
            try
            {
                ParametrizarConsultarCFD(CFD, true);

            }
            catch (CFDException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (VelleLioException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(strDb);
                errores.Add(ex.Message);
            }
            catch (ValidaXSDException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (FileNotFoundException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add("Ha ocurrido un error al consultar el Comprobante Fiscal Digital. Comuníquese con el Administrador del Sistema.");
            }
            finally
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Info(CFD.OuterXml);
                if (cfd != null)
                {
                    // With a loaded cfd, its ArchivoXML is returned as the XML path next to the
                    // URL built from the storage folder.
                    strPathXML = cfd.ArchivoXML;
                    strRutaDocumento = PrepararCFDUrl(pathSettings.RutaRaiz + idBaseDatos + @"\" + iEmp + @"\" + iSuc + @"\" + pathSettings.RutaAlmacen,
                        cfd.RutaFisica, cfd.NombreArchivo, false);
                }
                else
                {
                    // Without cfd, rutaEnSA decides the reply. A value containing ".txt" or
                    // "Ticket.pdf" is used as-is for both strRazonesFactura and the URL. Any other
                    // value gets ".pdf" appended for strRazonesFactura, and the URL points at the
                    // storage folder. For example, "X\Ticket.pdf" is kept unchanged, while
                    // "X\factura" gives strRazonesFactura "X\factura.pdf".
                    if (!string.IsNullOrEmpty(rutaEnSA))
                    {
                        strPathXML = "";

                        if (!rutaEnSA.Contains(".txt"))
                        {
                            if (rutaEnSA.Contains("Ticket.pdf"))
                            {
                                strRazonesFactura = rutaEnSA;
                                strRutaDocumento = PrepararCFDUrl(rutaEnSA, "", "", false);
                            }
                            else
                            {
                                strRazonesFactura = rutaEnSA + ".pdf";
                                strRutaDocumento = PrepararCFDUrl(pathSettings.RutaRaiz + idBaseDatos + @"\" + iEmp + @"\" + iSuc + @"\" + pathSettings.RutaAlmacen, "", "", false);
                            }
                        }
                        else
                        {
                            strRazonesFactura = rutaEnSA;
                            strRutaDocumento = PrepararCFDUrl(rutaEnSA, "", "", false);
                        }
                    }
                    else
                    {
                        // With neither cfd nor rutaEnSA, no XML path is returned.
                        strPathXML = string.Empty;
                    }
                }
                NHibernateHelper.Instance.CloseSessionOn(strDb);
            }
            return GenerarResultado(errores, null, strRutaDocumento, strPathXML, string.Empty);
        }

        /// <summary>
        /// Delegates to ParametrizarEliminarCFD and reports only errors, passing empty strings for
        /// every path. Only a VelleLioException triggers a rollback; the session is closed in
        /// finally regardless.
        /// </summary>
        [WebMethod(Description = "Elimina un Comprobante Fiscal Digital para evitar NO enviarse en el Reporte mensual del SAT.", EnableSession = true)]
        public XmlDocument EliminarCFD(XmlDocument CFD)
        {
            try
            {

                ParametrizarEliminarCFD(CFD, true);

            }
            catch (CFDException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (VelleLioException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(strDb);
                errores.Add(ex.Message);
            }
            catch (ValidaXSDException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (FileNotFoundException ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add(ex.Message);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                errores.Add("Ha ocurrido un error al eliminar el Comprobante Fiscal Digital. Comuníquese con el Administrador del Sistema.");
            }
            finally
            {
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Info(CFD.OuterXml);
                // The session on strDb is closed after the request XML is logged, on both success
                // and failure.
                NHibernateHelper.Instance.CloseSessionOn(strDb);
            }
            return GenerarResultado(errores, null, string.Empty, string.Empty, string.Empty);
        }
    }
}
