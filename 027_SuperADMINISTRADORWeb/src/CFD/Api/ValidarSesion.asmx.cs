/*
 * Answers session-status polls from a client identified by user id and computer id.
 * EsServidorActivo first checks that the current session still names a database. If it does,
 * metodoVerificar asks the database service whether a session row exists for that pair and returns
 * either a status string or a pending message stored for the user. A message is cleared as soon as
 * it is returned, so each one reaches the client once. RecuperarSesion hands recovery to the
 * session manager and reports the outcome as text rather than as a SOAP fault.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Configuration;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using NHibernate.Criterion;
using NHibernate;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    /// <summary>
    /// Summary description for ValidarSesion
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ValidarSesion : System.Web.Services.WebService
    {
        /// <summary>
        /// The result is one of "SA activo", "SA no activo", "FIN_SESION_SISTEMA" or a message text
        /// stored for this user and computer.
        /// </summary>
        [WebMethod(Description = "Verifica si el servidor esta Activo.", EnableSession = true)]
        public string EsServidorActivo(int idUsuario, string appComputerId)
        {
            VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servBD =
                (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            bool esServidorDemostracion = Convert.ToBoolean(int.Parse(ConfigurationManager.AppSettings["EsDemo"]));
            // This default is what the caller receives when both verification attempts throw.
            string respuesta = "SA activo";
            string db = sm.currentDataBase;
            // An empty database name ends the call with FIN_SESION_SISTEMA before any database
            // query runs.
            if (!string.IsNullOrEmpty(db))
            {
                // A throwing check is tried once more. If the retry also throws, the exception is
                // swallowed and the default "SA activo" is returned.
                try
                {
                    respuesta = metodoVerificar(idUsuario, appComputerId);
                }
                catch
                {
                    try
                    {
                        respuesta = metodoVerificar(idUsuario, appComputerId);
                    }
                    catch
                    {

                    }
                }
            }
            else
            {
                respuesta = "FIN_SESION_SISTEMA";
            }
            return respuesta;
        }

        /// <summary>
        /// Builds its own session manager and database service on each call, so it depends on
        /// nothing from EsServidorActivo except the two keys.
        /// </summary>
        private string metodoVerificar(int idUsuario, string appComputerId)
        {
            VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servBD =
                (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The EsDemo setting must be an integer text: int.Parse throws when it is missing or
            // not numeric, and any value other than 0 counts as a demo server.
            bool esServidorDemostracion = Convert.ToBoolean(int.Parse(ConfigurationManager.AppSettings["EsDemo"]));
            string respuesta = "SA activo";

            string db = sm.currentDataBase;
            // When no session row exists, only a non-demo server answers "SA no activo"; a demo
            // server keeps "SA activo".
            if (!servBD.ExisteSesionSQL(idUsuario, appComputerId, sm.cadenaConexion))
            {
                if (!esServidorDemostracion)
                {
                    respuesta = "SA no activo";
                }
            }
            else
            {
                // When a row exists, its stored message replaces the status; a null or empty
                // message falls back to "SA activo".
                respuesta = servBD.ObtenerMensajeSesionSQL(idUsuario, appComputerId, sm.cadenaConexion);
                if (string.IsNullOrEmpty(respuesta))
                {
                    respuesta = "SA activo";
                }
                else
                {
                    // Clearing the message after reading it keeps the next poll from returning it
                    // again.
                    servBD.LimpiarMensajeUsuarioSQL(idUsuario, appComputerId, sm.cadenaConexion);
                }
            }
            return respuesta;
        }

        /// <summary>
        /// Records a Login movement under "SesionUsuario", stamped with the company, branch and
        /// user taken from the session.
        /// </summary>
        private void RegistroBitacora(string descripcion)
        {
            SessionManager sm = new VelleLio.Base.View.SessionManager();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora SrvBit =
                (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)ctx.GetObject("ServiciosBitacora");

            // The ids are parsed from their string form, so a null or non-numeric session value
            // throws here and nothing is recorded.
            int idempresa = int.Parse(sm.idEmpresa.ToString());
            int idsucursal = int.Parse(sm.idSucursal.ToString());
            int idusuario = int.Parse(sm.idUsuario.ToString());

            // Null names are written as empty strings.
            string nombreempresa = sm.nombreEmpresa == null ? "" : sm.nombreEmpresa.ToString();
            string nombresucursal = sm.nombreSucursal == null ? "" : sm.nombreSucursal.ToString();
            string nombreusuario = sm.nombreUsuario == null ? "" : sm.nombreUsuario.ToString();

            VelleLio.Infraestructure.Core.Bitacora bit = new VelleLio.Infraestructure.Core.Bitacora(
                                                                    idempresa,
                                                                    nombreempresa,
                                                                    idsucursal,
                                                                    nombresucursal,
                                                                    idusuario,
                                                                    nombreusuario,
                                                                    "SesionUsuario",
                                                                    VelleLio.Infraestructure.Core.EnumTipoMovimiento.Login,
                                                                    descripcion);
            SrvBit.GrabarBitacora(bit, sm.cadenaConexion.ToString(), false);
        }

        [WebMethod(Description = "Recupera la sesion de un usuario", EnableSession = true)]
        public string RecuperarSesion()
        {
            try
            {
                SessionManager sm = new VelleLio.Base.View.SessionManager();
                // Any exception is turned into its message text, so callers must treat every reply
                // other than "ok" as a failure.
                sm.RecuperarSesion();
            }
            catch(Exception ex)
            {
                return ex.Message;
            }
            return "ok";
        }

        [WebMethod(Description = "Termina la sesion de un usuario.", EnableSession = true)]
        public string TerminarSesion(int idUsuario)
        {
            return "ok";
        }
    }
}
