using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The login actions the Silverlight client (015 Home/PopupLogin, Home/Principal) calls: the last user of this
    /// station, the user check against the chosen company database (the recipe of ControlController.CrearSession),
    /// the login into a company and branch with the seat count, and the login entry of the log.
    /// </summary>
    public partial class ConfiguracionController
    {
        private const string CookieUltimoLogin = "SuperADMINISTRADOR_UltimoLogin";

        /// <summary>
        /// The user, password (base64), company and branch this station last logged in with, when it asked to be
        /// remembered; esDemo when the application is the demo.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUltimoUsuarioLoginSL(string servidor, string bd, string usuarioBd, string contrasena, string AppComputerID)
        {
            int esDemo = int.Parse(System.Configuration.ConfigurationManager.AppSettings["EsDemo"].ToString());
            HttpCookie cookie = Request.Cookies[CookieUltimoLogin];
            if (esDemo == 1 || cookie == null || cookie["bd"] != (servidor + "_" + bd))
                return new JsonDataResult("{success:false, esDemo:" + esDemo + "}");
            return new JsonDataResult("{success:true, esDemo:0, usuario:'" + HttpUtility.JavaScriptStringEncode(EncryptionHelper.Base64Decode(cookie["usuario"]))
                + "', contrasena:'" + cookie["contrasena"] + "', empresa:" + int.Parse(cookie["empresa"]) + ", sucursal:" + int.Parse(cookie["sucursal"]) + "}");
        }

        /// <summary>
        /// Chooses the registered database (server and name) for the session and checks the user and password
        /// against its tblUsuarios: {success, message, IdSession}.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarUsuarioExistenteSL(string baseDatos, string usuarioSA, string contrasenaSA, string servidor, string usuarioBD, string contrasenaBD, int idEmpresa, int idSucursal, string contrasenaEncrypt, string AppComputerID)
        {
            string mensaje = IniciarSesionBaseDatos(baseDatos, servidor, usuarioSA, contrasenaSA, AppComputerID);
            return new JsonDataResult("{success:" + (mensaje == null ? "true" : "false") + ", message:'" + HttpUtility.JavaScriptStringEncode(mensaje ?? "")
                + "', IdSession:'" + Session.SessionID + "'}");
        }

        /// <summary>
        /// The login into the company and branch: checks the user again, puts the company and branch in the session
        /// and counts the seats (ServiciosSucursal.NumeroUsuariosValido). The client goes on when empresas is empty.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarUsuarioSL(bool grabarUsuarioCookie, string baseDatos, string usuarioSA, string contrasenaSA, string servidor, string usuarioBD, string contrasenaBD, int idEmpresa, int idSucursal, string contrasenaEncrypt, string AppComputerID)
        {
            string mensaje = IniciarSesionBaseDatos(baseDatos, servidor, usuarioSA, contrasenaSA, AppComputerID) ?? EntrarEmpresaSucursal(idEmpresa, idSucursal, AppComputerID);

            if (mensaje != null)
                return new JsonDataResult("{success:false, message:'" + HttpUtility.JavaScriptStringEncode(mensaje) + "', empresas:[], SessionId:'" + Session.SessionID + "'}");

            SessionManager sm = new SessionManager();
            if (grabarUsuarioCookie)
            {
                HttpCookie cookie = new HttpCookie(CookieUltimoLogin);
                cookie["bd"] = servidor + "_" + baseDatos;
                cookie["usuario"] = EncryptionHelper.Base64Encode(usuarioSA);
                cookie["contrasena"] = EncryptionHelper.Base64Encode(contrasenaSA);
                cookie["empresa"] = idEmpresa.ToString();
                cookie["sucursal"] = idSucursal.ToString();
                cookie.Expires = DateTime.Now.AddYears(1);
                Response.Cookies.Add(cookie);
            }
            return new JsonDataResult("{success:true, message:'', empresas:[], idUsuario:" + sm.idUsuario + ", idEmpresa:" + idEmpresa + ", idSucursal:" + idSucursal
                + ", currentDataBase:'" + HttpUtility.JavaScriptStringEncode(sm.currentDataBase) + "', NombreUsuarioActual:'" + HttpUtility.JavaScriptStringEncode(sm.nombreUsuario)
                + "', NombreEmpresaActual:'" + HttpUtility.JavaScriptStringEncode(sm.nombreEmpresa ?? "") + "', SessionId:'" + Session.SessionID + "'}");
        }

        /// <summary>
        /// Puts the company and branch (with their names) in the session of the user who logged in and counts the
        /// seats (ServiciosSucursal.NumeroUsuariosValido). Null when it did, else the message for the client.
        /// </summary>
        private string EntrarEmpresaSucursal(int idEmpresa, int idSucursal, string AppComputerID)
        {
            string mensaje = null;
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
                SessionManager sesion = new SessionManager();

                using (SqlConnection conexion = new SqlConnection(sesion.cadenaConexion))
                using (SqlCommand comando = new SqlCommand("select e.nombre, s.nombre from tblSucursales s with(nolock) inner join tblEmpresas e with(nolock) on e.id = s.idEmpresa where s.id = @idSucursal and e.id = @idEmpresa;", conexion))
                {
                    comando.Parameters.AddWithValue("@idSucursal", idSucursal);
                    comando.Parameters.AddWithValue("@idEmpresa", idEmpresa);
                    conexion.Open();
                    using (SqlDataReader lector = comando.ExecuteReader())
                    {
                        if (lector.Read())
                        {
                            sesion.idEmpresa = idEmpresa.ToString();
                            sesion.idSucursal = idSucursal.ToString();
                            sesion.nombreEmpresa = lector[0].ToString();
                            sesion.nombreSucursal = lector[1].ToString();
                        }
                    }
                }

                Usuario usuario = new Usuario();
                usuario.Id = int.Parse(sesion.idUsuario);
                usuario.EsAccesoCorporativo = serviciosBaseDatos.ConsultarUsuarioCorporativo(usuario.Id, sesion.cadenaConexion);
                usuario.Ip = Request.ServerVariables["REMOTE_ADDR"];
                usuario.AppComputerID = AppComputerID;
                // The licence check stays in the client (Config/ValidarClaveAccesoPorEmpresa): without a valid
                // key it logs in with the menu disabled, so the seat count does not refuse it here.
                // Over the seat count it throws with the message the client shows ("El número de Usuarios ...").
                serviciosSucursal.NumeroUsuariosValido(idEmpresa, usuario, false);
            }
            catch (Exception exp)
            {
                mensaje = exp.Message;
            }
            return mensaje;
        }

        /// <summary>
        /// The switch to another company or branch (015 PopupCambioEmpresaSucursal), after its licence check: the
        /// session and the user's session row (tblSesionesUsuarios) take the new company and branch. {success, message}.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambioSucursaloEmpresa(int idEmpresa, int idSucursal, string AppComputerID)
        {
            string mensaje = EntrarEmpresaSucursal(idEmpresa, idSucursal, AppComputerID);
            if (mensaje == null && sm.idSucursal != idSucursal.ToString())
                mensaje = "No existe la Sucursal indicada en la Empresa.";
            if (mensaje == null)
            {
                IServiciosSesionUsuario serviciosSesionUsuario = (IServiciosSesionUsuario)ContextRegistry.GetContext().GetObject("ServiciosSesionUsuario");
                SesionUsuario sesion = serviciosSesionUsuario.ObtenerSesionPorUsuarioAppComputerId(int.Parse(sm.idUsuario), AppComputerID);
                if (sesion != null)
                {
                    sesion.Empresa = new EmpresaSesion { Id = idEmpresa, Nombre = sm.nombreEmpresa };
                    sesion.Sucursal = new SucursalSesion { Id = idSucursal, Nombre = sm.nombreSucursal };
                    serviciosSesionUsuario.Update(sesion);
                }
            }
            return new JsonDataResult("{success:" + (mensaje == null ? "true" : "false") + ", message:'" + HttpUtility.JavaScriptStringEncode(mensaje ?? "") + "'}");
        }

        /// <summary>
        /// Writes the login of the session's user in the log (Bitacora).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarBitacoraInicioSesion()
        {
            IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ContextRegistry.GetContext().GetObject("ServiciosBitacora");
            Bitacora bitacora = new Bitacora(int.Parse(sm.idEmpresa), sm.nombreEmpresa, int.Parse(sm.idSucursal), sm.nombreSucursal, int.Parse(sm.idUsuario), sm.nombreUsuario,
                "Inicio de sesión", EnumTipoMovimiento.Login, "Inicio de sesión desde " + Request.ServerVariables["REMOTE_ADDR"]);
            serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion, true);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The recipe of ControlController.CrearSession for the registered database with this server and name (the
        /// list gives it with its id and decoded login, as ObtenerBaseDatosXId does): currentDataBase and cadenaConexion
        /// in the session, then the user by claveAcceso (not dropped) whose contrasena is the MD5 of the password. Null when the user logged in, else the message for the client.
        /// </summary>
        private string IniciarSesionBaseDatos(string baseDatos, string servidor, string usuario, string contrasena, string appComputerId)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            BaseDatos bd = iServiciosBaseDatos.ObtenerListaBasesDatos().FirstOrDefault(b => b.Servidor == servidor && b.NombreBaseDatos == baseDatos);
            if (bd == null)
                return "No Existe información con los datos proporcionados";
            string idBaseDatos = bd.BaseDatosId;

            SessionManager sesion = new SessionManager();
            sesion.currentDataBase = bd.Servidor.Replace("\\", "") + "_" + bd.NombreBaseDatos + ".config";
            sesion.cadenaConexion = iServiciosBaseDatos.CrearCadenaConexion(bd);
            sesion.idBaseDatos = idBaseDatos;
            sesion.APPCOMPUTERID = appComputerId;

            using (SqlConnection conexion = new SqlConnection(sesion.cadenaConexion))
            using (SqlCommand comando = new SqlCommand("select id,clave,nombre,contrasena from tblUsuarios with(nolock) where claveAcceso = @claveAcceso and baja is null;", conexion))
            {
                comando.Parameters.AddWithValue("@claveAcceso", usuario ?? "");
                conexion.Open();
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    while (lector.Read())
                    {
                        if (EncryptionHelper.EncriptarMD5(contrasena) == lector[3].ToString())
                        {
                            sesion.idUsuario = lector[0].ToString();
                            sesion.nombreUsuario = lector[2].ToString();
                            return null;
                        }
                    }
                }
            }
            return "Usuario No existente o Contraseña no Valida";
        }
    }
}
