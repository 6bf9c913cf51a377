/*
 * Exposes a WCF operation that runs the sales service's GenerarFacturasParcialidadGlobal against a
 * chosen database and returns the outcome as a RespuestaRecibo. When the call arrives without an
 * HttpContext, the operation runs Generar on its own thread, after building a throwaway request
 * and an in-process session for it. Generar reads the connection string with LeerNHConfig and
 * rewrites the session keys for database, company and user. It then binds an NHibernate session,
 * opens a transaction, generates and mails the invoice, and commits or rolls back. Errors raised
 * during generation come back as Success false, while errors in configuration or session setup are
 * thrown.
 */
using System;
 using System.Collections.Generic;
 using System.Configuration;
 using System.IO;
 using System.Linq;
 using System.ServiceModel;
 using System.ServiceModel.Activation;
 using System.ServiceModel.Description;
using System.ServiceModel.Web;
 using System.Web;
 using VelleLio.Base.Data;
 using VelleLio.Base.Handlers;
 using VelleLio.Base.Security;
 using VelleLio.Base.View;
 using VelleLio.Infraestructure.Core.BusinessInterfaces;
 using NHibernate;
 using NHibernate.Context;
 using SuperADMINISTRADOR.Web;
 using SuperADMINISTRADOR.Core;
 using SuperADMINISTRADOR.Core.BusinessInterfaces;
 using Spring.Context;
 using Spring.Objects.Factory;
 using Spring.Context.Support;
using System.Xml;


namespace SuperADMINISTRADOR.Web.Api
{
    [ServiceContract(Namespace = "")]
    [SilverlightFaultBehavior]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class WCF_Recibos
    {

        /// <summary>
        /// Returns a fixed string and touches neither the session nor any database.
        /// </summary>
        [OperationContract]
        public string Test()
        {
            return "Hello!!";
        }

        [OperationContract]
        public RespuestaRecibo GenerarFacturasParcialidadGlobal(int idTipoComp, string serie, int idEmpresa, int idSucursal, string fechaInicio, string fechaFin, SuperADMINISTRADOR.Core.FacturaPagoParcialGlobal fp, string baseDatos)
        {
            // Mono runs a .svc operation on WCF's own thread, without the request's HttpContext: the call runs on a thread of its
            // own with a request and a new session (as IIS gives a cookieless caller under ASP.NET compatibility), so that
            // nothing it leaves (context, thread's sessions) reaches the pool threads that serve later requests.
            if (HttpContext.Current != null) return Generar(idTipoComp, serie, idEmpresa, idSucursal, fechaInicio, fechaFin, fp, baseDatos);
            RespuestaRecibo rr = null;
            // The exception is captured on the worker thread so that the calling thread can
            // rethrow it with its original stack trace.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo error = null;
            var hilo = new System.Threading.Thread(() =>
            {
                // The request has an empty file name and query, and the response writes to
                // TextWriter.Null, so anything written to it is discarded.
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/Api/WCF_Recibos.svc", ""), new HttpResponse(TextWriter.Null));
                // The session gets a fresh GUID id, a 20-minute timeout, the new-session flag and
                // in-process mode, and it is writable, so Generar's Session.Add and Remove calls
                // work.
                System.Web.SessionState.SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new System.Web.SessionState.HttpSessionStateContainer(Guid.NewGuid().ToString("N"),
                    new System.Web.SessionState.SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, System.Web.SessionState.SessionStateMode.InProc, false));
                // The finally block closes the NHibernate session for baseDatos and clears
                // HttpContext.Current, whether Generar returned or threw.
                try { rr = Generar(idTipoComp, serie, idEmpresa, idSucursal, fechaInicio, fechaFin, fp, baseDatos); }
                catch (Exception ex) { error = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex); }
                finally { NHibernateHelper.Instance.CloseSessionOn(baseDatos); HttpContext.Current = null; }
            }) { CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture, CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture };
            hilo.Start();
            // Join blocks until the worker ends, so the operation stays synchronous and rr or
            // error is set before it is read.
            hilo.Join();
            if (error != null) error.Throw();
            return rr;
        }

        /// <summary>
        /// Generar has to run with a live HttpContext and session, because every step before the
        /// try reads or writes HttpContext.Current.Session.
        /// </summary>
        RespuestaRecibo Generar(int idTipoComp, string serie, int idEmpresa, int idSucursal, string fechaInicio, string fechaFin, SuperADMINISTRADOR.Core.FacturaPagoParcialGlobal fp, string baseDatos)
        {


            // Commit and rollback run on this object's currentDataBase, whereas the transaction is
            // opened on baseDatos.
            SessionManager session = new SessionManager();
            string bd = baseDatos;
            // A missing or out-of-folder configuration file throws here, before any session key
            // changes and outside the try below, so the caller gets the exception.
            string cadConexion = LeerNHConfig(bd);
            RespuestaRecibo rr = new RespuestaRecibo();
            #region sesiones


            // Session.Add replaces an existing value, so this and the next check only rewrite a
            // key when it is absent or different.
            if (System.Web.HttpContext.Current.Session["currentDataBase"] == null || !System.Web.HttpContext.Current.Session["currentDataBase"].ToString().Equals(bd))
            {
                System.Web.HttpContext.Current.Session.Add("currentDataBase", bd);

            }

            if (System.Web.HttpContext.Current.Session["cadenaConexion"] == null || !System.Web.HttpContext.Current.Session["cadenaConexion"].ToString().Equals(cadConexion))
            {
                System.Web.HttpContext.Current.Session.Add("cadenaConexion", cadConexion);
            }

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos svcBd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa svcEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // These keys are cleared and then re-added below, so every value for this call comes
            // from the given database and company.
            System.Web.HttpContext.Current.Session.Remove("idUsuario");
            System.Web.HttpContext.Current.Session.Remove("idBaseDatos");
            System.Web.HttpContext.Current.Session.Remove("idEmpresa");
            System.Web.HttpContext.Current.Session.Remove("idSucursal");
            System.Web.HttpContext.Current.Session.Remove("nombreEmpresa");

            System.Web.HttpContext.Current.Session.Add("idBaseDatos", svcBd.ObtenerBaseDatosId(cadConexion));
            string strBaseDeDatosId = svcBd.ObtenerBaseDatosId(cadConexion);
            System.Web.HttpContext.Current.Session.Add("idEmpresa", idEmpresa.ToString());
            // idUsuario becomes the first id that the query returns from tblUsuarios.
            System.Web.HttpContext.Current.Session.Add("idUsuario", svcBd.ExecuteScalar(cadConexion, "select top 1 id from tblUsuarios with(nolock) ").ToString());
            System.Web.HttpContext.Current.Session.Add("currentDataBase", baseDatos);

            // The company name comes from tblEmpresas for the idEmpresa passed in.
            System.Web.HttpContext.Current.Session.Add("nombreEmpresa", svcBd.ExecuteScalar(cadConexion, "select top 1 nombre from tblEmpresas with(nolock) where id = " + idEmpresa).ToString());

            // The NHibernate session is bound to the current session context before the
            // transaction starts, so the transaction opened on baseDatos belongs to it.
            CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(bd));
            NHibernateHelper.Instance.BeginTransactionOn(baseDatos);

            #endregion sesiones
            IServiciosVenta svcVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            XmlDocument docCfd = new XmlDocument();
            string strError = "";
            long idFactura = 0;
            try
            {
                idFactura = svcVenta.GenerarFacturasParcialidadGlobal(idTipoComp, serie, idEmpresa, idSucursal, fechaInicio, fechaFin, fp,false,"",0);
                // A mail failure is caught on its own, so the invoice is still committed and
                // Success stays true, and the failure text goes into Comentario.
                try
                {
                    svcVenta.EnviarFacturaPorCorreo(idFactura);
                }
                catch(Exception ex)
                {
                    strError = "No se envío por correo: " + ex.Message;
                }
                rr.Success = true;
                rr.IdVenta = idFactura.ToString();
                rr.Comentario = strError;
                // If the commit itself throws, the catch below resets the response to Success
                // false and attempts a rollback.
                NHibernateHelper.Instance.CommitTransactionOn(session.currentDataBase);
            }
            catch (Exception ex)
            {
               
                    strError = ex.Message;
               
                try
                {
                    // If the rollback also fails, its message replaces the original error in
                    // Comentario.
                    NHibernateHelper.Instance.RollbackTransactionOn(session.currentDataBase);
                }
                catch (Exception re)
                {
                    strError = re.Message;
                }
                rr.Success = false;
                rr.IdVenta = "";
                // Single quotes are stripped from the message, so "can't" becomes "cant".
                rr.Comentario = strError.Replace("'","");
            }
            return rr;
        }

        #region funciones sesiones
        
        /// <summary>
        /// The file is resolved under the application's Config folder, its contents are passed
        /// through EncryptionHelper.Base64Decode and parsed as XML, and the
        /// connection.connection_string property is returned, or "" when that property is absent.
        /// </summary>
        internal static string LeerNHConfig(string strBaseDeDatos)
        {
            PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string configDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config/"); // the app's Config folder (SystemUrl is its address)
            string nhibernateXmlPath = configDir + strBaseDeDatos;
            string fullConfigDir = Path.GetFullPath(configDir);
            string fullXmlPath = Path.GetFullPath(nhibernateXmlPath);
            // The full config path keeps its trailing separator, so a sibling folder such as
            // Config2 fails the prefix test, and "../x" resolves outside the folder and throws. An
            // empty name resolves to the folder itself, the lengths match, and it also throws.
            if (!fullXmlPath.StartsWith(fullConfigDir, StringComparison.OrdinalIgnoreCase) || fullXmlPath.Length == fullConfigDir.Length || !File.Exists(nhibernateXmlPath)) throw new FileNotFoundException("El archivo de configuración de la base de datos seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.");

            StreamReader sr = new StreamReader(nhibernateXmlPath);
            string strFileConfig = EncryptionHelper.Base64Decode(sr.ReadToEnd());
            sr.Close();
            sr.Dispose();

            XmlDocument xmld = new XmlDocument();
            xmld.LoadXml(strFileConfig);
            // local-name() matches the elements whatever XML namespace the file declares.
            XmlNode node = xmld.SelectSingleNode("/*[local-name()='hibernate-configuration']/*[local-name()='session-factory']/*[local-name()='property'][@name='connection.connection_string']");

            if (node == null) return "";

            return node.InnerText;
        }
        #endregion funciones sesiones
    }

}
