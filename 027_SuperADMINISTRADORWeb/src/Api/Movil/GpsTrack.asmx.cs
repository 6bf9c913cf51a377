/*
 * Receives a phone's GPS reading together with a company name and stores it in that company's own
 * database. Grabar finds the company's entry in the list from ServiciosBaseDatos, reads the
 * connection string from its factory config file through LeerNHConfig, and records the database,
 * connection string and default ids in the ASP.NET session. It then opens a transaction on that
 * database, binds the NHibernate session, calls RegistrarPosicion and commits.
 * ObtenerListaBaseDatos reads the same list and returns only the company names. Both web methods
 * log errors and never pass an exception to the caller.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Web.Services;
using log4net;
using VelleLio.Base;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using NHibernate;
using NHibernate.Context;
using NHibernate.Criterion;
using System.Xml;
using System.Configuration;
using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using System.IO;
using System.Web;
using System;

namespace SuperADMINISTRADOR.Web.Api.Movil
{
    /// <summary>
    /// Servicio para registrar posiciones GPS de dispositivos móviles
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    #region Clase - GpsTrack
    public class GpsTrack : System.Web.Services.WebService
    {
        #region Metodo - Grabar
        /// <summary>
        /// Metodo utilizado para registrar la posición GPS de un dispositivo
        /// </summary>
        [WebMethod(Description = "", EnableSession = true)]
        public void Grabar(string numCel, string velocidad, string longitud, string latitud, string baseDatos)
        {
            StringBuilder sb = new StringBuilder();

            Spring.Context.IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatosc;
            string strBaseDeDatos = "";

            try
            {
                // A null or empty company name skips all the work, and the call returns without
                // any error.
                if (!string.IsNullOrEmpty(baseDatos))
                {
                    List<string> archivos = new List<string>();

                    ServiciosBaseDatosc =
                        (IServiciosBaseDatos)
                        applicationContext.GetObject("ServiciosBaseDatos");

                    // Each BdNueva node pairs a nombreEmpresa with a factoryConfigPath, and the
                    // first exact, case-sensitive match wins. If no name matches, strBaseDeDatos
                    // stays "". LeerNHConfig then checks the Config folder path itself,
                    // File.Exists returns false for it, and the resulting FileNotFoundException
                    // ends up in the catch.
                    XmlNodeList listaEmpresas = ServiciosBaseDatosc.ListaBasesDatos().GetElementsByTagName("BdNueva");
                    foreach (XmlNode empresa in listaEmpresas)
                    {
                        if (empresa.SelectSingleNode(".//nombreEmpresa").InnerText == baseDatos)
                        {
                            strBaseDeDatos = empresa.SelectSingleNode(".//factoryConfigPath").InnerText;
                            break;
                        }
                    }

                    string cadenaConexion = LeerNHConfig(strBaseDeDatos);

                    // HttpSessionState.Add replaces an existing key, so these two values follow
                    // whichever company the latest call named.
                    if (HttpContext.Current.Session["currentDataBase"] == null ||
                        !HttpContext.Current.Session["currentDataBase"].ToString().Equals(strBaseDeDatos))
                        HttpContext.Current.Session.Add("currentDataBase", strBaseDeDatos);

                    if (HttpContext.Current.Session["cadenaConexion"] == null ||
                        !HttpContext.Current.Session["cadenaConexion"].ToString().Equals(cadenaConexion))
                        HttpContext.Current.Session.Add("cadenaConexion", cadenaConexion);

                    // idBaseDatos is set only while it is absent. A later call in the same session
                    // for a different company keeps the first id.
                    if (HttpContext.Current.Session["idBaseDatos"] == null)
                    {
                        HttpContext.Current.Session.Add("idBaseDatos", ServiciosBaseDatosc.ObtenerBaseDatosId(cadenaConexion));
                    }

                    // idEmpresa and idSucursal default to 0 when the session has no value yet.
                    // Values already in the session are left unchanged.
                    if (HttpContext.Current.Session["idEmpresa"] == null)
                    {
                        HttpContext.Current.Session.Add("idEmpresa", 0);
                    }

                    if (HttpContext.Current.Session["idSucursal"] == null)
                    {
                        HttpContext.Current.Session.Add("idSucursal", 0);
                    }

                    IServiciosDispositivoGPS ServiciosDispositivoGpsc = (IServiciosDispositivoGPS)
                    applicationContext.GetObject("ServiciosDispositivoGPS");

                    // The transaction is opened on the named factory first, and its session is
                    // then bound as NHibernate's current session. Code that reads the current
                    // session during RegistrarPosicion therefore works on this company's database.
                    NHibernateHelper.Instance.BeginTransactionOn(strBaseDeDatos);
                    CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strBaseDeDatos));
                    
                    // The four readings are passed on as the raw strings the client sent. Nothing
                    // is parsed here.
                    ServiciosDispositivoGpsc.RegistrarPosicion(numCel, velocidad, longitud, latitud);
                    
                    // The commit is reached only when RegistrarPosicion returns normally.
                    NHibernateHelper.Instance.CommitTransactionOn(strBaseDeDatos);                 
                }
               
            }
            catch
            {
                // Any failure is logged under a logger named after the request URL, with a fixed
                // message and no exception details. The client gets the same empty response as on
                // success.
                ILog milog = LogManager.GetLogger(HttpContext.Current.Request.Url.ToString());
                milog.Error("Ocurrio un error al Grabar el GPS.");
            }
        }
        #endregion

        #region Metodo - LeerNHConfig
        /// <summary>
        /// Returns the NHibernate connection string stored in the named file under the app's Config
        /// folder. It throws FileNotFoundException when the file does not exist.
        /// </summary>
        private string LeerNHConfig(string strBaseDeDatos)
        {
            // The web app's Config folder, where ServiciosBaseDatos registers it (pathSettings' SystemUrl is the app's
            // address, not a folder).
            string strRutaArchivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", strBaseDeDatos);

            if (!File.Exists(strRutaArchivo))
            {
                throw new FileNotFoundException("El archivo de configuración de la base de datos " +
                    "seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.");
            }

            StreamReader archivo = new StreamReader(strRutaArchivo);
            // The file holds base64 text, and it must decode to a well-formed XML document, or
            // LoadXml throws.
            string content = EncryptionHelper.Base64Decode(archivo.ReadToEnd());

            archivo.Close();
            archivo.Dispose();

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(content);

            // Matching on local-name() finds the elements whatever XML namespace the
            // hibernate-configuration root declares.
            XmlNode property = xmlDocument.SelectSingleNode(@"/*[local-name()='hibernate-configuration']/*[local-name()='session-factory']/*[local-name()='property'][@name='connection.connection_string']");

            // A config without a connection.connection_string property yields "" instead of an
            // exception.
            if (property == null) return "";

            return property.InnerText;
        }
        #endregion

        #region Metodo - ObtenerListaBaseDatos
        /// <summary>
        /// Metodo utilizado para obtener la lista de bases de datos
        /// </summary>
        /// <returns>String</returns>
        [WebMethod(Description = "Obtiene información de las Bases de Datos que han sido creadas en el SuperADMINISTRADOR.")]
        public string ObtenerListaBaseDatos()
        {
            // The names are joined with a comma after each one, the last included. For example,
            // companies EmpA and EmpB give "EmpA,EmpB,".
            StringBuilder sb = new StringBuilder();

            try
            {
                Spring.Context.IApplicationContext applicationContext = null;
                IServiciosBaseDatos ServiciosBaseDatosc;
                List<string> archivos = new List<string>();

                applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
                
                ServiciosBaseDatosc =
                    (IServiciosBaseDatos)
                    applicationContext.GetObject("ServiciosBaseDatos");

                XmlNodeList listaEmpresas = ServiciosBaseDatosc.ListaBasesDatos().GetElementsByTagName("BdNueva");
                foreach (XmlNode empresa in listaEmpresas)
                {                    
                    sb.Append(string.Format("{0},", empresa.SelectSingleNode(".//nombreEmpresa").InnerText));
                }
            }
            catch (Exception ex)
            {
                // On an error the exception is logged, and the names appended before the failure
                // are still returned, possibly "".
                ILog milog = LogManager.GetLogger(HttpContext.Current.Request.Url.ToString());
                milog.Error(ex);
            }

            return sb.ToString();
        }
        #endregion
    }
    #endregion
}
