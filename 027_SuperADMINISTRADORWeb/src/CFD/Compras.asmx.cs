/*
 * Runs purchase-entry generation for a branch and date range against a database chosen by
 * configuration file name, and returns a Spanish status string. GenerarEntradas stores the file
 * name in a field. DatosConexion then reads the connection string through LeerNHConfig, records
 * database, connection and default ids in the ASP.NET session, starts a transaction and binds an
 * NHibernate session. Only after that does the purchase service run. LeerNHConfig resolves the
 * file under the Config folder, decodes its Base64 contents and pulls the connection string out of
 * the NHibernate XML.
 */
using System.Web;
using System.Web.Services;
using System;
using Spring.Context;
using Spring.Context.Support;
using NHibernate.Context;
using System.Xml;
using System.IO;
using VelleLio.Base.Data;
using log4net;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Security;

namespace SuperADMINISTRADOR.Web.CFD
{
    /// <summary>
    /// Descripción breve de Compras
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Compras : System.Web.Services.WebService
    {
        /// <summary>
        /// Configuration file name for the current call; GenerarEntradas must set it before
        /// DatosConexion reads it.
        /// </summary>
        private string _strDataBase;

        [WebMethod(Description = "Genera las Entradas en base a la Información de la Base de datos.",
        EnableSession = true)]
        public string GenerarEntradas(int idSucursal, string fechaEntrada, string fechaFin, string strDataBase)
        {
            _strDataBase=strDataBase;

            IApplicationContext contexto = ContextRegistry.GetContext();

            // Runs outside the try block, so a missing configuration file or a failure opening the
            // transaction propagates to the caller instead of producing the failure string.
            DatosConexion(idSucursal);

            IServiciosCompra _servicioCompra = contexto.GetObject("ServiciosCompra") as IServiciosCompra;

            try
            {
                // Any exception from generation is logged under a logger named by the request URL
                // and turned into the failure message.
                _servicioCompra.GenerarEntradas(idSucursal, fechaEntrada, fechaFin);                
            }
            catch (Exception ex)
            {
                ILog logger = log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString());
                logger.Error(ex);
                return "No se generaron las Entradas...";
            }
            return "Entradas Correctas...";
        }
        #region Funciones Auxiliares
        private void DatosConexion(int idSuc)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            string strBaseDeDatos = _strDataBase;
            string strConnString = LeerNHConfig(strBaseDeDatos);

            // Session.Add replaces an existing key, so these checks only skip a rewrite when the
            // stored value already matches.
            if (HttpContext.Current.Session["currentDataBase"] == null || !HttpContext.Current.Session["currentDataBase"].ToString().Equals(strBaseDeDatos))
                HttpContext.Current.Session.Add("currentDataBase", strBaseDeDatos);

            if (HttpContext.Current.Session["cadenaConexion"] == null || !HttpContext.Current.Session["cadenaConexion"].ToString().Equals(strConnString))
            {
                HttpContext.Current.Session.Add("cadenaConexion", strConnString);
            }
            // Ids are set only when absent: company and user default to 1, and the branch keeps
            // the first idSuc seen in this session even if later calls pass another.
            if (HttpContext.Current.Session["idEmpresa"] == null)
            {
                HttpContext.Current.Session.Add("idEmpresa", 1);
            }
            if (HttpContext.Current.Session["idUsuario"] == null)
            {
                HttpContext.Current.Session.Add("idUsuario", 1);
            }
            if (HttpContext.Current.Session["idSucursal"] == null)
            {
                HttpContext.Current.Session.Add("idSucursal", idSuc);
            }

            // The transaction is opened before the session is bound, and both are keyed by the
            // configuration file name.
            NHibernateHelper.Instance.BeginTransactionOn(strBaseDeDatos);
            CurrentSessionContext.Bind(
                        NHibernateHelper.Instance.GetSessionFrom(strBaseDeDatos));
        }

        private string LeerNHConfig(string strBaseDeDatos)
        {            
            //Obtener el archivo de configuración del directorio raíz del SuperADMINISTRADOR.
            string strConfigDir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "Config/");
            // GetFullPath resolves segments such as ".." first, so the prefix test compares real
            // locations; a name like "..\Web.config" resolves outside Config and is rejected.
            string strDataBaseFileName = Path.GetFullPath(strConfigDir + strBaseDeDatos);

            if (!strDataBaseFileName.StartsWith(strConfigDir, StringComparison.OrdinalIgnoreCase) || !File.Exists(strDataBaseFileName))
            {
                throw new FileNotFoundException("El archivo de configuración de la base de datos seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.");
            }

            StreamReader objSReader = new StreamReader(strDataBaseFileName);
            // The file holds Base64 text that decodes to the NHibernate configuration XML.
            string strConfigData = EncryptionHelper.Base64Decode(objSReader.ReadToEnd());

            objSReader.Close();
            objSReader.Dispose();

            XmlDocument xmlConfigData = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the XML are not fetched.
            xmlConfigData.XmlResolver = null;
            xmlConfigData.LoadXml(strConfigData);
            // local-name() matches these elements whatever XML namespace the file declares.
            XmlNode connString = xmlConfigData.SelectSingleNode("/*[local-name()='hibernate-configuration']/*[local-name()='session-factory']/*[local-name()='property'][@name='connection.connection_string']");

            if (connString == null)
            {
                // A missing property yields an empty connection string, which DatosConexion still
                // stores in the session.
                return "";
            }
            else
            {
                return connString.InnerText;
            }
        }
        #endregion
    }
}
