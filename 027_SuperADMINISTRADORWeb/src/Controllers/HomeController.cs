/*
 * Serves the application's entry views and a set of JSON endpoints that a browser client calls
 * during a working session. The start views clear the session and create two XML config files if
 * they are missing. Other actions record the machine identifier, register or remove the user's
 * session record, and save monitor and order configurations through services resolved by name from
 * the Spring ContextRegistry. Active sessions and chat rooms are kept in application-wide lists
 * shared by every user, so a room must be created by ObtenerChatRoom before messages can be sent
 * to it. Dashboard actions run in a fixed chain: ObtenerFiltroTablero decodes the filter,
 * ObtenerScriptTablero loads a SQL file and fills in its dates, EjecutarScriptTablero runs it, and
 * RespuestaTablero returns the rows as Base64 JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using VelleLio.Base.Security;
using System.Xml;
using System.IO;
using SuperADMINISTRADOR.Core;
using System.Net;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Especifica la entrada principal (pagina principal) del sistema(v.1.0)
    /// </summary>
    public class HomeController : SuperAdminController
    {
        /// <summary>
        /// Controller-level SessionManager used by ObtenerMostrarError, ActualizarEstadoPedido,
        /// ObtenerNotificaciones and EjecutarScriptTablero. Several other actions declare a local
        /// SessionManager with the same name, which hides this field inside those methods.
        /// </summary>
        SessionManager sm = new SessionManager();

        #region Indices,Bases de datos
        /// <summary>
        /// Invoca la seleccion de BD del sistema(v.1.0)
        /// </summary>
        /// <returns>ActionResult </returns>
        /// <pre>No Precondicion</pre>
        /// <post>Descarga la vista BaseDatos y se destruyen las variables de session</post>
        public ActionResult BaseDatos()
        {
            // Every session value is removed before the database selection view is shown, so
            // nothing from an earlier login is carried into the new choice.
            System.Web.HttpContext.Current.Session.Clear();


            // Si no existe el archivo en la raiz de la aplicación, lo creamos 
            string rutaFisicaAccesoDirecto = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Config\\AccesosDirectos.config";
            // Both paths are built by joining the base directory and a backslash-separated
            // relative path, so they point into a Config folder under the application root.
            // XmlDocument.Save creates the file but not the folder, so the Config folder must
            // already exist.
            string rutaFisicaFiltrosReporteTecleado = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Config\\FiltroReporteUltimoTecleado.config";


            // The file is created only when it is missing, so shortcuts already saved in it are
            // kept. The seed document has a main root that holds one empty Accesos element.
            if (!System.IO.File.Exists(rutaFisicaAccesoDirecto))
            {
                XmlDocument docXMI = new XmlDocument();
                // Setting InnerXml parses the literal, including its XML declaration. Save then
                // writes that document to disk.
                docXMI.InnerXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><main><Accesos></Accesos></main>";
                docXMI.Save(rutaFisicaAccesoDirecto);
            }

            // Same create-if-missing step for the filter file. Its seed is a single empty Filtros
            // root.
            if (!System.IO.File.Exists(rutaFisicaFiltrosReporteTecleado))
            {
                XmlDocument docXMI = new XmlDocument();
                docXMI.InnerXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Filtros></Filtros>";
                docXMI.Save(rutaFisicaFiltrosReporteTecleado);
            }






            // This local SessionManager hides the field. The description is assigned only after
            // the Clear call above.
            SessionManager sm = new SessionManager();
            sm.AssemblyDescription = VelleLio.Base.Utils.Tools.GetAssemblyDescription();
            return View();
        }

        /// <summary>
        /// Invoca la inicialización del proyecto(v.1.0)
        /// </summary>
        /// <returns>ActionResult </returns>
        /// <pre>No Precondicion</pre>
        /// <post>Descarga la vista CargaInicial y se destruyen las variables de session</post>
        public ActionResult CargaInicial()
        {
            // Runs the same steps as BaseDatos: clear the session, seed both config files if they
            // are absent, and store the assembly description. The two actions differ only in the
            // view they render.
            System.Web.HttpContext.Current.Session.Clear();


            // Si no existe el archivo en la raiz de la aplicación, lo creamos 
            string rutaFisicaAccesoDirecto = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Config\\AccesosDirectos.config";
            // Paths are built exactly as in BaseDatos. Changing one location without the other
            // would make the two start pages seed different files.
            string rutaFisicaFiltrosReporteTecleado = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Config\\FiltroReporteUltimoTecleado.config";


            // Existing shortcut data is kept. Only a missing file is replaced by the empty
            // main/Accesos skeleton.
            if (!System.IO.File.Exists(rutaFisicaAccesoDirecto))
            {
                XmlDocument docXMI = new XmlDocument();
                docXMI.InnerXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><main><Accesos></Accesos></main>";
                docXMI.Save(rutaFisicaAccesoDirecto);
            }

            // Creates the empty Filtros document only when the file does not exist yet.
            if (!System.IO.File.Exists(rutaFisicaFiltrosReporteTecleado))
            {
                XmlDocument docXMI = new XmlDocument();
                docXMI.InnerXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Filtros></Filtros>";
                docXMI.Save(rutaFisicaFiltrosReporteTecleado);
            }






            // Assigned after the session was cleared. As in BaseDatos, this local variable hides
            // the controller field.
            SessionManager sm = new SessionManager();
            sm.AssemblyDescription = VelleLio.Base.Utils.Tools.GetAssemblyDescription();
            return View();
        }




        /// <summary>
        /// Obtiene la información del guid de la PC en donde se esta ejecutando el excecutable
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerGUID()
        {
            // Reads the machine id that GuardarGUID stored earlier.
            SessionManager sm = new SessionManager();
            // A null id is sent as an empty message. Otherwise the value is placed between single
            // quotes without escaping; for example, id abc gives {success:true, message:'abc'}.
            return new JsonDataResult("{success:true, message:'" + (sm.APPCOMPUTERID == null ? "" : sm.APPCOMPUTERID.ToString()) + "'}");
        }
        /// <summary>
        /// Guarda el guid de la PC en donde se esta ejecutando el excecutable
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public ActionResult GuardarGUID(string guid)
        {
            SessionManager sm = new SessionManager();
            // The client's value is stored as sent, including null or empty. BuscarRegistradoGUID
            // and CargarSesionUsuario later read it from the SessionManager.
            sm.APPCOMPUTERID = guid;
            return new JsonDataResult("{success:true}");
        }




        /// <summary>
        /// Verifica que el GUID de la PC en donde se esta ejecutando el excecutable este registrada por ser la primera vez que ingresa a SA
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult BuscarRegistradoGUID(string guid)
        {
            SessionManager sm = new SessionManager();
            // The service is fetched by name from the Spring context. The explicit cast throws
            // InvalidCastException if the registered object does not implement
            // IServiciosBaseDatos, whereas the as casts used elsewhere produce null instead.
            Spring.Context.IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            // With no current database selected there is nothing to query, so the reply is false.
            if (!string.IsNullOrEmpty(sm.currentDataBase))
            {
                // Single quotes in the guid are doubled so the value stays inside the SQL string
                // literal, and a null guid becomes an empty string. For example, o'x is written as
                // 'o''x'.
                string txtQuery = " select appComputerId from tblSesionesUsuarios where appComputerId = '" + (guid ?? "").Replace("'", "''") + "' ";
                // Runs on the current NHibernate transaction of the session's database, not on a
                // new connection.
                DataTable dtSesiones = serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), txtQuery);
                // No matching row means the machine is not registered, so the reply is false.
                if (dtSesiones.Rows.Count > 0)
                {
                    // Only the first row is checked, using an exact, case-sensitive comparison
                    // with the unescaped guid. If the database matches the WHERE clause
                    // case-insensitively but returns different casing, this comparison still gives
                    // false.
                    if (dtSesiones.Rows[0][0].ToString() == guid)
                        return new JsonDataResult("{success:true}");
                    else
                        return new JsonDataResult("{success:false}");
                }
                else
                    return new JsonDataResult("{success:false}");
            }
            else
                return new JsonDataResult("{success:false}");
        }


        /// <summary>
        /// Guarda en la sesion la direccion MAC del cliente
        /// </summary>
        /// <param name="macAddress"></param>
        /// <returns></returns>
        public ActionResult GuardarMacAddress(string macAddress)
        {

            // Stored directly under the literal session key MACADDRESS_CLIENT, bypassing
            // SessionManager; anything reading it must use the same key.
            Session["MACADDRESS_CLIENT"] = macAddress;
            return new JsonDataResult("{success:true}");
        }

        #region "Sockects"
        ////***************** SERVER SOCKET ****************

        /// <summary>
        /// Obtiene las direcciones IPv4 del servidor separadas por '|'
        /// </summary>
        /// <returns></returns>
        public string IniciarServidorSockets()
        {
            // Nothing here opens a socket. The method only resolves the server's own host name and
            // formats the addresses it finds.
            string strHostName = Dns.GetHostName();
            System.Text.StringBuilder ips = new System.Text.StringBuilder();
            // Then using host name, get the IP address list..
            IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
            // AddressList may hold both IPv4 and IPv6 entries for the host.
            IPAddress[] addr = ipEntry.AddressList;

            foreach (var item in addr)
            {
                // Only IPv4 addresses are kept; IPv6 entries are skipped.
                if (item.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    // Every address is followed by a separator, and the trailing one is trimmed
                    // below.
                    ips.Append(item.ToString() + "|");
                }
            }

            if (ips.Length > 0)
                ips.Remove(ips.Length - 1, 1);

            return ips.ToString();
        }

        public ActionResult StartSocketFromClient()
        {

            // The pipe-separated address list becomes the message field of the JSON-like reply.
            return new JsonDataResult("{success:true,message:'" + IniciarServidorSockets() + "'}");
        }
        #endregion

        public ActionResult EditorHTML()
        {
            return View();
        }
        public ActionResult EditorHTML2()
        {
            return View();
        }
        #endregion

        public ActionResult Error()
        {
            return View();
        }

        [SessionPerRequestFilter]
        public ActionResult ErrorSL()
        {
            // Always returns successServer false, whatever the request contains.
            return new JsonDataResult("{successServer:false}");
        }

        public ActionResult Error404()
        {
            return View();
        }

        /// <summary>
        /// Obtiene si se debe o no desplegar el mensaje de error al sistema
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMostrarError(int idEmpresa,int idSucursal)
        {

            // The as cast gives null if the registered object has another type, and the call below
            // would then throw NullReferenceException.
            IServiciosBaseDatos serviciosBaseDatos = ContextRegistry.GetContext().GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;


            // Defaults to true, so errors are shown when the setting DiversosNoMostrarError has no
            // stored value.
            bool mostrarError = true;
            // The setting is read per company and branch inside the current transaction of the
            // database named by the controller field sm.
            object value = serviciosBaseDatos.ObtenerDiversos(idEmpresa, idSucursal, "DiversosNoMostrarError", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            if (value != null)
            {
                // The stored flag means "do not show", so it is inverted. bool.Parse accepts True
                // or false in any letter case and throws FormatException for values like 1 or 0.
                // For example, a stored True gives mostrarError false.
                mostrarError = !bool.Parse(value.ToString());
            }
            // The reply body is bool.ToString output, so the client receives True or False, not
            // JSON.
            return new JsonDataResult(mostrarError.ToString());
        }

        [SessionPerRequestFilter]
        public void ActualizarEstadoPedido(long idPedido)
        {
            IServiciosBaseDatos serviciosBaseDatos = ContextRegistry.GetContext().GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // idPedido is a long, so the concatenation always produces a numeric literal. The
            // update clears solicitarAutorizacionFacturar on that one document through the
            // connection string, not through the NHibernate transaction.
            serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tbldocumentosventasemitidos set solicitarAutorizacionFacturar = 0 where id = " + idPedido);
        }

        #region Sesion de usuario 

        /// <summary>
        /// Cargar informacion de la sesion del usuario
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult CargarSesionUsuario(bool esMovil=false,string versionSAMovil="")
        {
            // Both services are looked up by name on each call. A null from a failed as cast would
            // only surface in the non-demo branch, where they are used.
            IServiciosBaseDatos serviciosBaseDatos = ContextRegistry.GetContext().GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IServiciosSesionUsuario serviciosSesionUsuario = ContextRegistry.GetContext().GetObject("ServiciosSesionUsuario") as IServiciosSesionUsuario;

            SessionManager sm = new SessionManager();
            


            // The EsDemo setting must exist and be an integer. A missing key throws
            // NullReferenceException at ToString and a non-numeric value throws FormatException.
            // Only the value 0 records a session.
            int esDemo = int.Parse(System.Configuration.ConfigurationManager.AppSettings["EsDemo"].ToString());

            if (esDemo == 0)
            {
            // cadenaConexion and APPCOMPUTERID are converted with ToString, so both must already
            // be set, the machine id through GuardarGUID, or this line and the next throw
            // NullReferenceException.
            string conn = sm.cadenaConexion.ToString();
            // REMOTE_ADDR is the address of the client as the web server sees the request.
            string ip = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString();
            string appComputerId = sm.APPCOMPUTERID.ToString();

            Usuario usuario = new Usuario();
            // The session's user id must be a numeric string; int.Parse throws FormatException
            // otherwise.
            usuario.Id = (int.Parse(sm.idUsuario));
            // The access key and the corporate flag are read with the connection string rather
            // than the current transaction.
            usuario.ClaveAcceso = serviciosBaseDatos.ObtenerClaveAccesoUsuario(usuario.Id, conn);
            usuario.EsAccesoCorporativo = serviciosBaseDatos.ConsultarUsuarioCorporativo(usuario.Id, conn);
            usuario.Conn = conn;
            usuario.Nombre = sm.nombreUsuario;
            usuario.Ip = ip;
            usuario.AppComputerID = appComputerId;
            // Convert.ToInt32 turns a null id into 0, and a null company name becomes an empty
            // string, so the DTO is always filled.
            usuario.Empresa = new EmpresaDTO { Id = Convert.ToInt32(sm.idEmpresa), Nombre = sm.nombreEmpresa != null ? sm.nombreEmpresa : "" };
            // Same null handling for the branch: a missing name becomes empty and a missing id
            // becomes 0.
            usuario.Sucursal = new SucursalDTO { Id = Convert.ToInt32(sm.idSucursal), Nombre = sm.nombreSucursal == null ? "" : sm.nombreSucursal.ToString() };
            SesionUsuario sesion = null;

            // A session record is identified by user plus machine, so the same user on two
            // machines has two records. EliminarSesion later removes it with the same pair.
            sesion = serviciosSesionUsuario.ObtenerSesionPorUsuarioAppComputerId(usuario.Id, usuario.AppComputerID);

            // The session ends at midnight at the start of the next day. For example, a call at
            // 14:30 on any day sets HoraFin to 00:00 of the following day.
            sm.FechaFinSession = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(1);


            // An existing record is overwritten with the current company, branch, IP and flags and
            // gets a new start time. A new record is created only when the lookup found nothing.
            if (sesion != null)
            {
                sesion.AppComputerId = usuario.AppComputerID;
                sesion.ClaveAcceso = usuario.ClaveAcceso;
                sesion.Empresa = new EmpresaSesion { Id = usuario.Empresa.Id, Nombre = usuario.Empresa.Nombre };
                sesion.Sucursal = new SucursalSesion { Id = usuario.Sucursal.Id, Nombre = usuario.Sucursal.Nombre };
                sesion.IdUsuario = usuario.Id;
                sesion.Ip = usuario.Ip;
                sesion.EsCorporativo = usuario.EsAccesoCorporativo;
                sesion.NombreUsuario = usuario.Nombre;            
                // The pattern uses hh, the 12-hour field, and has no AM/PM designator, so 14:05
                // and 02:05 are both written with hour 02.
                sesion.HoraInicioSesion = DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss");
                sesion.HoraFin = sm.FechaFinSession;
                sesion.EsMovil = esMovil;
                sesion.VersionSAMovil = versionSAMovil;
                
                serviciosSesionUsuario.Update(sesion);
            }
            else
            {
                // Unlike the update branch, this initializer sets no HoraInicioSesion, so the
                // start time of a brand-new record is left to the service or its defaults.
                SesionUsuario us = new SesionUsuario
                {
                    AppComputerId = usuario.AppComputerID,
                    ClaveAcceso = usuario.ClaveAcceso,
                    Empresa = new EmpresaSesion { Id = usuario.Empresa.Id, Nombre = usuario.Empresa.Nombre },
                    Sucursal = new SucursalSesion { Id = usuario.Sucursal.Id, Nombre = usuario.Sucursal.Nombre },
                    IdUsuario = usuario.Id,
                    Ip = usuario.Ip,
                    NombreUsuario = usuario.Nombre,
                    HoraFin = sm.FechaFinSession,
                    EsMovil = esMovil,
                    EsCorporativo = usuario.EsAccesoCorporativo,
                    VersionSAMovil = versionSAMovil
                };

                serviciosSesionUsuario.AgregarSesion(us);
            }

                // Runs only in the non-demo branch, after the session record has been saved or
                // added.
                IniciarServidorSockets();

            }
            // The reply body is empty in both demo and non-demo modes.
            return new JsonDataResult("");
        }

        /// <summary>
        /// Obtiene la cuenta de correo electronico del usuario en la base de datos indicada
        /// </summary>
        /// <param name="servidor"></param>
        /// <param name="baseDeDatos"></param>
        /// <param name="usuarioBd">Usuario de la base de datos en Base64</param>
        /// <param name="passBd">Contraseña de la base de datos en Base64</param>
        /// <param name="claveAccesoUsuario"></param>
        /// <returns></returns>
        public ActionResult ObtenerCuentaCorreoPorUsuario(string servidor, string baseDeDatos, string usuarioBd, string passBd, string claveAccesoUsuario)
        {
            // Unlike most actions here, this one works on a database chosen by the caller rather
            // than the session's database.
            IServiciosBaseDatos serviciosBaseDatos = ContextRegistry.GetContext().GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // Server and database name are used as given. Login and password arrive Base64-encoded
            // and are decoded before the connection is built.
            BaseDatos baseDatos = new BaseDatos
            {
                Servidor = servidor,
                NombreBaseDatos = baseDeDatos,
                Login = EncryptionHelper.Base64Decode(usuarioBd),
                Password = EncryptionHelper.Base64Decode(passBd)
            };
            // The service builds the connection string from these four values, and the mail
            // address found for the access key is returned as the raw reply body.
            string correo = serviciosBaseDatos.ObtenerCorreoElectronicoPorUsuario(serviciosBaseDatos.CrearCadenaConexion(baseDatos), claveAccesoUsuario);
            return new JsonDataResult(correo);
        }
        #endregion
        
        
        /// <summary>
        /// Modifica la session de la aplicacion en el servidor para la manera de sesiones que no sea InProc
        /// </summary>
        /// <returns></returns>
        public ActionResult ActualizarVariablesSesion(string usuarioDB, string contrasenaDB, string servidorDB,
                                                      string baseDatos,
                                                      string usuarioSA, string AppComputerID, string idEmpresa, string idSucursal)
        {
            // A new local SessionManager hides the controller field for this method.
            SessionManager sm = new SessionManager();
            // The check reads the raw session key cadenaConexion. When it is present nothing is
            // restored or committed, and the reply is still success.
            if (Session["cadenaConexion"] == null)
            {
                // The restore has to run first, because the commit below uses currentDataBase,
                // which is only known after recovery.
                sm.RecuperarSesion();
                NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase);

            }

            return new JsonDataResult("{success:true}");
        }
        
        /// <summary>
        /// Revisa la sesion del usuario aplicacion
        /// </summary>
        /// <returns></returns>
        public ActionResult verificarStatusServidor()
        {
            // Returns a fixed success reply. Getting any reply shows the server answered.
            return new JsonDataResult("{success:true}");
        }
        #region Historial

        /// <summary>
        /// Invoca el historial(v.1.0)
        /// </summary>
        /// <returns>ActionResult </returns>
        /// <pre>No Precondicion</pre>
        /// <post>Descarga la vista Historial</post>
        public ActionResult Historial()
        {
            return View();
        }

        #endregion Historial

        #region Notificaciones
        /// <summary>
        /// Obtiene las notificaciones pendientes de mostrarse y obtiene la informacion de sesion en EL APP SERVER
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNotificaciones()
        {
            // A fresh DTO is only a fallback. It is replaced by the stored entry when this session
            // is already tracked.
            ApplicationSessionDTO sesion = new ApplicationSessionDTO();
            // The session id is written to both the controller's SessionManager and the DTO in one
            // assignment expression.
            sesion.SessionId = (sm.SessionId = Session.SessionID.ToString());
            sesion.Fecha = DateTime.Now;
            String message = "";
            try{
                String sessionId = sm.SessionId;
                List<ApplicationSessionDTO> sesionesActivas = new List<ApplicationSessionDTO>();
                // The list is created on first use and stored at application level, so all users'
                // sessions share it.
                if (HttpContext.Application["SesionesActivas"] == null)
                {
                    HttpContext.Application["SesionesActivas"] = sesionesActivas;
                }
                // If this session id is already listed, the stored entry is returned instead of
                // the fresh DTO. Otherwise the fresh DTO is added, so each session id appears
                // once.
                if (((List<ApplicationSessionDTO>)HttpContext.Application["SesionesActivas"]).Where(f => f.SessionId == sm.SessionId).ToList().Count > 0)
                {
                    // Takes the stored object itself, so later changes to it, such as the reset of
                    // CambioCatalogo below, change the shared entry.
                    sesion = ((List<ApplicationSessionDTO>)HttpContext.Application["SesionesActivas"]).Where(f => f.SessionId == sm.SessionId).ToList()[0];
                }
                else
                {
                    ((List<ApplicationSessionDTO>)HttpContext.Application["SesionesActivas"]).Add(sesion);
                }
            }catch(Exception){

            }
            // Serialized before the flag reset. The reply therefore carries the current
            // CambioCatalogo value, and later calls for the same session see false. For example, a
            // true flag is reported once, then false.
            message = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(sesion));
            sesion.CambioCatalogo = false;

            // Base64 output uses only letters, digits, plus, slash and equals, so it fits inside
            // the single-quoted message without breaking it.
            System.Web.Mvc.ActionResult result = new JsonDataResult("{success:true,message:'" + message + "'}");
            return result;
        }
        #endregion Notificaciones

        #region Chat

        /// <summary>
        /// Finds or creates a chat room for a pipe-separated list of user ids and marks the room as
        /// pending for every id after the first.
        /// </summary>
        public ActionResult ObtenerChatRoom(string idsUsuarios)
        {
            // Both application-level stores are created on first use and shared by all users.
            if (System.Web.HttpContext.Current.Application["ChatsRooms"] == null)
                System.Web.HttpContext.Current.Application["ChatsRooms"] = new List<ChatRoom>();

            if (HttpContext.Application["ConversacionesPendientes"] == null)
                HttpContext.Application["ConversacionesPendientes"] = new Dictionary<string, object>();

            List<ChatRoom> rooms = (List<ChatRoom>)System.Web.HttpContext.Current.Application["ChatsRooms"];
            ChatRoom room = null;

            // For example, "3|7" gives two ids. The first id is treated as the one opening the
            // room.
            String[] ids = idsUsuarios.Split('|');

            //~checamos si reciclamos un chatroom existente o no
            foreach (ChatRoom r in rooms.Where(c=>c.Users.Count == ids.Length ).ToList())
            {
                // Only rooms with exactly as many users as ids are candidates. matches counts how
                // many of the requested ids have a user in that room.
                int matches = 0;
                foreach (String _id in ids)
                {
                    //?encontrando usuarios con el id valido
                   Usuario u = r.Users.Where(usuario => usuario.Id.ToString() == _id).FirstOrDefault();
                   if (u != null)
                   {
                       matches++;
                   }
                }

                // A room is reused only when every requested id matched. Otherwise the search
                // moves to the next candidate.
                if (matches == ids.Length)
                {
                    room = r;
                    break;
                }
            }

            // No reusable room was found, so a new one is built from the connected users. The
            // application key usuariosConectados must hold a List of Usuario, or the cast or the
            // Where call throws.
            if (room == null) //~no se encontro ninguno, creaindo uno nuevo
            {
                room = new ChatRoom();
                foreach (String _id in ids)
                {
                    Usuario u = ((List<Usuario>)HttpContext.Application["usuariosConectados"]).Where(usuario => usuario.Id.ToString() == _id).FirstOrDefault();
                    // Ids with no connected user are skipped, so the new room can have fewer users
                    // than ids.
                    if (u != null)
                    {
                        room.Users.Add(u);
                    }
                }
                ((List<ChatRoom>)System.Web.HttpContext.Current.Application["ChatsRooms"]).Add(room);
            }

            // Starts at index 1 so the opener gets no pending entry. Dictionary.Add throws
            // ArgumentException if a user already has a pending conversation that has not been
            // collected yet.
            for (int i = 1; i < ids.Length; i++)
            {
                ((Dictionary<string, object>)HttpContext.Application["ConversacionesPendientes"]).Add(ids[i], room.Id);
            }

            // The whole room is returned as JSON, including its users and messages.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(room));
        }

        public ActionResult EnviaMensajeChat(String mensaje)
        {
            // The message arrives as Base64-encoded JSON of a ChatMessage.
            ChatMessage _mensaje = (ChatMessage)JsonManager.ConvertJsonToObject(typeof(ChatMessage), EncryptionHelper.Base64Decode(mensaje));
            // The server clock replaces any date sent by the client. The lookup below takes the
            // first room with a matching IdChatRoom, so that room must already exist in ChatsRooms
            // or ToList()[0] throws ArgumentOutOfRangeException.
            _mensaje.Date = DateTime.Now;
            ((List<ChatRoom>)HttpContext.Application["ChatsRooms"]).Where(c => c.Id == _mensaje.IdChatRoom).ToList()[0].Messages.Add(_mensaje);
            // The room is looked up again and returned whole, so the sender gets the full message
            // history.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(((List<ChatRoom>)HttpContext.Application["ChatsRooms"]).Where(c => c.Id == _mensaje.IdChatRoom).ToList()[0]));
        }


        public ActionResult VerificaChatRoom(String idChatRoom)
        {
            // An unknown id gives an empty new ChatRoom instead of an error.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON( ObtenerChatRoomPorId(idChatRoom) ) );
        }

        public ActionResult VerificaConversacionesPendientes(int idUsuario)
        {
            // An empty room is returned when nothing is pending for this user.
            ChatRoom roomPendiente = new ChatRoom();
            if (HttpContext.Application["ConversacionesPendientes"] == null)
            {
                HttpContext.Application["ConversacionesPendientes"] = new Dictionary<string,object>();
            }
            // Linear scan over the pending entries. The first entry whose key equals the user id
            // gives the room id.
            foreach (KeyValuePair<string, object> item in (Dictionary<string, object>)HttpContext.Application["ConversacionesPendientes"])
            {
                if (idUsuario.ToString() == item.Key)
                {
                    roomPendiente = ObtenerChatRoomPorId(item.Value.ToString());
                    break;
                }
            }
            // The entry is removed after it is read, so each invitation is delivered once. Remove
            // returns false for a missing key, and any other exception is ignored.
            try
            {
                ((Dictionary<string, object>)HttpContext.Application["ConversacionesPendientes"]).Remove(idUsuario.ToString());
            }catch{
            }
            return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(roomPendiente));
        }

        public ChatRoom ObtenerChatRoomPorId(String idChatRoom)
        {
            // Exactly one match is required. Zero matches or duplicate ids both return a new empty
            // ChatRoom. Where throws if ChatsRooms has never been created.
            List<ChatRoom> chatRooms = ((List<ChatRoom>)HttpContext.Application["ChatsRooms"]).Where(c => c.Id == idChatRoom).ToList();
            ChatRoom chatRoom = new ChatRoom();
            if (chatRooms.Count == 1)
            {
                chatRoom = (chatRooms)[0];
            }
            return chatRoom;
        }

        public ActionResult SalirDeChatRoom(String mensaje)
        {
            // Same Base64 JSON format as EnviaMensajeChat, and the server sets the date.
            ChatMessage _mensaje = (ChatMessage)JsonManager.ConvertJsonToObject(typeof(ChatMessage), EncryptionHelper.Base64Decode(mensaje));
            _mensaje.Date = DateTime.Now;

            ((List<ChatRoom>)HttpContext.Application["ChatsRooms"]).Where(c => c.Id == _mensaje.IdChatRoom).ToList()[0].Messages.Add(_mensaje);
            ((List<ChatRoom>)HttpContext.Application["ChatsRooms"]).Where(c => c.Id == _mensaje.IdChatRoom).ToList()[0].Users.Remove(_mensaje.User);


            // The leave message is added before the user is removed, so the users who remain still
            // see it in the returned room.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(((List<ChatRoom>)HttpContext.Application["ChatsRooms"]).Where(c => c.Id == _mensaje.IdChatRoom).ToList()[0]));
        }

        #endregion Chat

        #region "Configuracion pedidos vigentes"


        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionMonitordeDoctosdeVenta(int idEmpresa, int idSucursal)
        {
          
            // Reads the configuration for one company and branch.
            IServiciosConfiguraciondeMonitorDocumentosdeVentas serviciosConfiguracion = ContextRegistry.GetContext().GetObject("ServiciosConfiguraciondeMonitorDocumentosdeVentas") as IServiciosConfiguraciondeMonitorDocumentosdeVentas;
            ConfiguraciondeMonitorDocumentosdeVentas configuracion = serviciosConfiguracion.ObtenerConfiguracionMonitordeDoctosdeVenta(idEmpresa, idSucursal);
            // A missing configuration produces an empty body instead of JSON, so the client must
            // handle both.
            return new JsonDataResult(configuracion == null?"":JsonManager.ConvertObjectToJSON(configuracion));
        }

        /// <summary>
        /// Obtiene la configuracion de facturacion de pedido
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionFacturarPedidosVigentes(int idEmpresa, int idSucursal)
        {
            // Same pattern for the order-validity configuration: a null result becomes an empty
            // reply.
            IServiciosConfiguracionPedidosVigentes serviciosConfiguracion = ContextRegistry.GetContext().GetObject("ServiciosConfiguracionPedidosVigentes") as IServiciosConfiguracionPedidosVigentes;
            ConfiguracionPedidosVigentes configuracion = serviciosConfiguracion.ObtenerConfiguracion(idEmpresa, idSucursal);
            return new JsonDataResult(configuracion == null?"":JsonManager.ConvertObjectToJSON(configuracion));
        }


        /// <summary>
        /// Inserta o ACTUALIZA la configuracion de monitor de los documentos de venta
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idTipo"></param>
        /// <param name="serie"></param>
        /// <param name="idEmpresaFac"></param>
        /// <param name="idSucursalFac"></param>
        /// <param name="idTipoFac"></param>
        /// <param name="serieFac"></param>
        /// <param name="idTipoPaso1"></param>
        /// <param name="idTipoPaso2"></param>
        /// <param name="idTipoPaso3"></param>
        /// <param name="seriesCotizacionFacturarsinRemision"></param>
        /// <param name="idCuentaInventario"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionMonitorDocumentosVenta(int idEmpresa, int idSucursal, int idTipo, string serie, int idEmpresaFac, int idSucursalFac, int idTipoFac, string serieFac,int idTipoPaso1,int idTipoPaso2,int idTipoPaso3,string seriesCotizacionFacturarsinRemision, int idCuentaInventario = 0)
        {
            // Insert or update keyed by company and branch: the existing record is looked up
            // first.
            IServiciosConfiguraciondeMonitorDocumentosdeVentas serviciosConfiguracion = ContextRegistry.GetContext().GetObject("ServiciosConfiguraciondeMonitorDocumentosdeVentas") as IServiciosConfiguraciondeMonitorDocumentosdeVentas;
            ConfiguraciondeMonitorDocumentosdeVentas configuracion = serviciosConfiguracion.ObtenerConfiguracionMonitordeDoctosdeVenta(idEmpresa, idSucursal);
            if (configuracion == null)
            {
                // When no record exists, the service builds a new configuration from the arguments
                // and it is inserted with Save.
                configuracion = serviciosConfiguracion.ParametrizarConfiguracionMonitorDocumentos(idEmpresa, idSucursal, idTipo, serie, idEmpresaFac, idSucursalFac, idTipoFac, serieFac, idTipoPaso1, idTipoPaso2, idTipoPaso3, seriesCotizacionFacturarsinRemision, idCuentaInventario);
                serviciosConfiguracion.Save(configuracion);
            }
            else
            {
                // For an existing record every field is overwritten with the request values,
                // including idCuentaInventario, which is 0 when the client omits it.
                configuracion.IdEmpresa = idEmpresa;
                configuracion.IdSucursal = idSucursal;
                configuracion.IdTipoComprobante = idTipo;
                configuracion.Serie = serie;
                configuracion.IdEmpresaFac = idEmpresaFac;
                configuracion.IdSucursalFac = idSucursalFac;
                configuracion.IdTipoComprobanteFac = idTipoFac;
                configuracion.SerieFac = serieFac;
                configuracion.IdTipoComprobantePaso1 = idTipoPaso1;
                configuracion.IdTipoComprobantePaso2 = idTipoPaso2;
                configuracion.IdTipoComprobantePaso3 = idTipoPaso3;
                configuracion.SerieCotizacionFacturarSinRemision = seriesCotizacionFacturarsinRemision;
                configuracion.IdCuentaInventarioProductos = idCuentaInventario;
                // Update keeps the record's existing Id, so repeated saves for the same company
                // and branch change one row.
                serviciosConfiguracion.Update(configuracion);
            }
            return new JsonDataResult(configuracion == null ? "" : JsonManager.ConvertObjectToJSON(configuracion));
        }

        /// <summary>
        /// Inserta o ACTUALIZA la configuracion de monitor de los documentos de venta
        /// </summary>
        /// <param name="strObject">Configuracion en JSON codificada en Base64</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionMonitorDocumentosVenta2(string strObject)
        {
            IServiciosConfiguraciondeMonitorDocumentosdeVentas serviciosConfiguracion = ContextRegistry.GetContext().GetObject("ServiciosConfiguraciondeMonitorDocumentosdeVentas") as IServiciosConfiguraciondeMonitorDocumentosdeVentas;

            // The whole configuration arrives as Base64-encoded JSON rather than as separate
            // arguments.
            ConfiguraciondeMonitorDocumentosdeVentas configuracion = (ConfiguraciondeMonitorDocumentosdeVentas)JsonManager.ConvertJsonToObject(typeof(ConfiguraciondeMonitorDocumentosdeVentas), EncryptionHelper.Base64Decode(strObject));
            // Id 0 marks a new record to insert. Any other Id updates that record; for example, Id
            // 12 updates record 12.
            if (configuracion.Id==0)
            {
                
                serviciosConfiguracion.Save(configuracion);
            }
            else
            {
               
                serviciosConfiguracion.Update(configuracion);
            }
            return new JsonDataResult(configuracion == null ? "" : JsonManager.ConvertObjectToJSON(configuracion));
        }

        /// <summary>
        /// Inserta o ACTUALIZA la configuracion de pedidos vigentes
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idTipo"></param>
        /// <param name="serie"></param>
        /// <param name="horasVigencia"></param>
        /// <param name="noFacturarVencido"></param>
        /// <param name="numeroDiasSaldosVencido"></param>
        /// <param name="idUsuarioAutoriza"></param>
        /// <param name="seleccionarSerie"></param>
        /// <param name="noTomarVigencia"></param>
        /// <param name="idUsuarioAutoriza2"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionPedidoVigente(int idEmpresa, int idSucursal, int idTipo, string serie, int horasVigencia, bool noFacturarVencido, int numeroDiasSaldosVencido, int idUsuarioAutoriza, bool seleccionarSerie, bool noTomarVigencia, int idUsuarioAutoriza2)
        {
            // Same lookup-then-insert-or-update flow as the monitor configuration, keyed by
            // company and branch.
            IServiciosConfiguracionPedidosVigentes serviciosConfiguracion = ContextRegistry.GetContext().GetObject("ServiciosConfiguracionPedidosVigentes") as IServiciosConfiguracionPedidosVigentes;
            ConfiguracionPedidosVigentes configuracion = serviciosConfiguracion.ObtenerConfiguracion(idEmpresa, idSucursal);
            if (configuracion == null)
            {
                configuracion = serviciosConfiguracion.ParametrizarConfiguracion(idEmpresa, idSucursal, idTipo, serie, horasVigencia, noFacturarVencido, numeroDiasSaldosVencido, idUsuarioAutoriza, seleccionarSerie, noTomarVigencia, idUsuarioAutoriza2);
                serviciosConfiguracion.Save(configuracion);
            }
            else
            {
                configuracion.IdEmpresa = idEmpresa;
                configuracion.IdSucursal = idSucursal;
                configuracion.IdTipoComprobante = idTipo;
                configuracion.Serie = serie;
                configuracion.SeleccionarSerieAlFacturar = seleccionarSerie;
                configuracion.NoTomarHorasVigencia = noTomarVigencia;
                // horasVigencia is stored in HoraMinimaMarcarRojo.
                configuracion.HoraMinimaMarcarRojo = horasVigencia;
                configuracion.NoFacturarConSaldoVencido = noFacturarVencido;
                configuracion.NumeroDiasSaldoVencido = numeroDiasSaldosVencido;
                // A positive id sets an authorizer DTO that carries only its Id. Zero or a
                // negative value clears it; for example, 0 gives null and 5 gives a UsuarioDTO
                // with Id 5.
                if (idUsuarioAutoriza > 0)
                {
                    configuracion.UsuarioAutoriza = new UsuarioDTO { Id = idUsuarioAutoriza };
                }
                else
                {
                    configuracion.UsuarioAutoriza = null;
                }
                // The second authorizer follows the same rule on its own argument.
                if (idUsuarioAutoriza2 > 0)
                {
                    configuracion.UsuarioAutoriza2 = new UsuarioDTO { Id = idUsuarioAutoriza2 };
                }
                else
                {
                    configuracion.UsuarioAutoriza2 = null;
                }
                serviciosConfiguracion.Update(configuracion);
            }
            return new JsonDataResult(configuracion == null ? "" : JsonManager.ConvertObjectToJSON(configuracion));
        }
        #endregion "Configuracion pedidos vigentes"

        /// <summary>
        /// Invoca el Salir(v.1.0)
        /// </summary>
        /// <returns>ActionResult </returns>
        /// <pre>No Precondicion</pre>
        /// <post>Descarga la vista Salir y se destruyen las variables de session</post>
        [SessionPerRequestFilter]
        public void Salir()
        {
            // The database session record is removed first, while the session still holds the user
            // and machine ids it needs.
            EliminarSessionAplicacion();
            InicializarVariablesSession();
            // Abandon is called here after InicializarVariablesSession has already called it once.
            Session.Abandon();
            // Sends an empty value for the ASP.NET session cookie, so the browser stops presenting
            // the old session id.
            Response.Cookies.Add(new HttpCookie("ASP.NET_SessionId", ""));
        }

        /// <summary>
        /// Elimina la sesion de la aplicacion en el servidor virtual
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EliminarSessionApp()
        {
            // Same cleanup as Salir, but returns JSON and does not reset the session cookie.
            EliminarSessionAplicacion();
            InicializarVariablesSession();
            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        private void EliminarSessionAplicacion()
        {
            try
            {
                // Any failure, such as a missing EsDemo setting, a non-numeric user id or a
                // service error, is ignored by the catch below, so logout continues.
                int esDemo = int.Parse(System.Configuration.ConfigurationManager.AppSettings["EsDemo"].ToString());
                Spring.Context.IApplicationContext context = ContextRegistry.GetContext();
                IServiciosSesionUsuario serviciosSesionUsuario = context.GetObject("ServiciosSesionUsuario") as IServiciosSesionUsuario;
                SessionManager sm = new SessionManager();

                if (esDemo == 0)
                {
                    // Deletion needs a user id. The record is addressed by user id and machine id,
                    // the same pair CargarSesionUsuario uses to find it.
                    if (!string.IsNullOrEmpty(sm.idUsuario))
                        serviciosSesionUsuario.EliminarSesion(int.Parse(sm.idUsuario), sm.APPCOMPUTERID);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// limpiar variables de session: al terminar la petición, para que el filtro SessionPerRequest aún
        /// confirme la transacción de la base de datos de la sesión.
        /// </summary>
        public void InicializarVariablesSession()
        {
            // In ASP.NET, Abandon takes effect when the request ends, so session values can still
            // be read by later steps in the same request.
            System.Web.HttpContext.Current.Session.Abandon();
        }

        /// <summary>
        /// Invoca el Index del sistema(v.1.0)
        /// </summary>
        /// <returns>ActionResult</returns>
        /// <pre>No Precondicion</pre>
        /// <post>Se invoca la vista de indice.html</post>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Obtiene la fecha minima de proceso de la empresa en formato yyyyMMdd
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="CXP"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFechaMinimaProceso(int idEmpresa, int CXP = 0)
        {
            IServiciosEmpresa serviciosEmpresa = ContextRegistry.GetContext().GetObject("ServiciosEmpresa") as IServiciosEmpresa;

            string fecha = string.Empty;
            // CXP defaults to 0 and is passed to the service unchanged.
            DateTime? fechaMinima = serviciosEmpresa.ObtenerFechaMinimaProceso(idEmpresa, CXP);
            if (fechaMinima.HasValue)
            {
                // The date is sent as eight digits: year, month and day, with no separators.
                fecha = fechaMinima.Value.ToString("yyyyMMdd");
            }
            // With no minimum date the message is empty but success is still true.
            return new JsonDataResult("{success:true,message:'" + fecha + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult ActualizaMostrarMejorasSistema(int idUsuario)
        {
            IServiciosBaseDatos serviciosBaseDatos = ContextRegistry.GetContext().GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SessionManager sm = new SessionManager();
            // idUsuario is an int, so the concatenated SQL holds a plain number. The update turns
            // off mostrarMejorasSistema for that one user through the connection string.
            serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tblusuarios set mostrarMejorasSistema = 0 where id = " + idUsuario);
            return new JsonDataResult("");
        }

        #region Tablero de gestion

        /// <summary>
        /// Obtiene la venta mensual por sucursal
        /// </summary>
        /// <param name="strObj">Filtro del tablero en JSON codificado en Base64</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroVentaMensual(string strObj)
        {
            // Every dashboard action starts the same way: decode the filter, then load the SQL
            // file named after the action with the filter's dates filled in.
            TableroGestionUI filtro = ObtenerFiltroTablero(strObj);
            string txtQuery = ObtenerScriptTablero("ObtenerTableroVentaMensual", filtro.FechaInicio, filtro.FechaFin);

            List<TableroGestionVentaMensual> ventas = new List<TableroGestionVentaMensual>();
            // Columns are read by position, so the script's column order must match these indexes.
            // Columns 0 and 1 are not mapped. Convert.ToDecimal throws InvalidCastException on
            // DBNull, so the script must not return NULL in numeric columns.
            foreach (DataRow row in EjecutarScriptTablero(txtQuery).Rows)
            {
                TableroGestionVentaMensual venta = new TableroGestionVentaMensual
                {
                    Sucursal = row[2].ToString(),
                    Facturado = Convert.ToDecimal(row[3]),
                    PorFacturar = Convert.ToDecimal(row[4]),
                    VentaProducida = Convert.ToDecimal(row[5]),
                    Pronostico = Convert.ToDecimal(row[6]),
                    PorAlcance = Convert.ToDecimal(row[7]),
                    PorVenta = Convert.ToDecimal(row[8])
                };
                // Ratios are turned into percentages only when positive. For example, 0.875
                // becomes 87.5, while 0 or a negative ratio is left as returned.
                if (venta.PorAlcance > 0)
                {
                    venta.PorAlcance = venta.PorAlcance * 100;
                }
                if (venta.PorVenta > 0)
                {
                    venta.PorVenta = venta.PorVenta * 100;
                }
                ventas.Add(venta);
            }
            return RespuestaTablero(ventas);
        }

        /// <summary>
        /// Obtiene los pendientes por cliente
        /// </summary>
        /// <param name="strObj">Filtro del tablero en JSON codificado en Base64</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroPendienteCliente(string strObj)
        {
            // Same chain, using the ObtenerTableroPendienteCliente script.
            TableroGestionUI filtro = ObtenerFiltroTablero(strObj);
            string txtQuery = ObtenerScriptTablero("ObtenerTableroPendienteCliente", filtro.FechaInicio, filtro.FechaFin);

            List<TableroGestionPendienteCliente> pendientes = new List<TableroGestionPendienteCliente>();
            foreach (DataRow row in EjecutarScriptTablero(txtQuery).Rows)
            {
                // Columns 0 to 4 map in order. The client key must be an integer, because
                // Convert.ToInt32 throws on non-numeric text.
                pendientes.Add(new TableroGestionPendienteCliente
                {
                    ClienteClave = Convert.ToInt32(row[0]),
                    ClienteNombre = row[1].ToString(),
                    Comercial = Convert.ToDecimal(row[2]),
                    Industrial = Convert.ToDecimal(row[3]),
                    Total = Convert.ToDecimal(row[4])
                });
            }
            return RespuestaTablero(pendientes);
        }

        /// <summary>
        /// Obtiene los pendientes por articulo
        /// </summary>
        /// <param name="strObj">Filtro del tablero en JSON codificado en Base64</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroPendienteArticulo(string strObj)
        {
            // Same chain, using the ObtenerTableroPendienteArticulo script.
            TableroGestionUI filtro = ObtenerFiltroTablero(strObj);
            string txtQuery = ObtenerScriptTablero("ObtenerTableroPendienteArticulo", filtro.FechaInicio, filtro.FechaFin);

            List<TableroGestionPendienteArticulo> pendientes = new List<TableroGestionPendienteArticulo>();
            foreach (DataRow row in EjecutarScriptTablero(txtQuery).Rows)
            {
                // Unlike the client key, the article key is kept as text, so alphanumeric keys
                // work.
                pendientes.Add(new TableroGestionPendienteArticulo
                {
                    ArticuloClave = row[0].ToString(),
                    ArticuloNombre = row[1].ToString(),
                    Comercial = Convert.ToDecimal(row[2]),
                    Industrial = Convert.ToDecimal(row[3]),
                    Total = Convert.ToDecimal(row[4])
                });
            }
            return RespuestaTablero(pendientes);
        }

        /// <summary>
        /// Obtiene los articulos por programar
        /// </summary>
        /// <param name="strObj">Filtro del tablero en JSON codificado en Base64</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroAProgramar(string strObj)
        {
            // Same chain, using the ObtenerTableroAProgramar script.
            TableroGestionUI filtro = ObtenerFiltroTablero(strObj);
            string txtQuery = ObtenerScriptTablero("ObtenerTableroAProgramar", filtro.FechaInicio, filtro.FechaFin);

            List<TableroGestionAProgramar> articulos = new List<TableroGestionAProgramar>();
            foreach (DataRow row in EjecutarScriptTablero(txtQuery).Rows)
            {
                // Columns 2 to 12 are mapped, and the first two columns are ignored.
                articulos.Add(new TableroGestionAProgramar
                {
                    ArticuloClave = row[2].ToString(),
                    ArticuloNombre = row[3].ToString(),
                    Pedida = Convert.ToDecimal(row[4]),
                    Programadas = Convert.ToDecimal(row[5]),
                    Cuarentena = Convert.ToDecimal(row[6]),
                    BIN = Convert.ToDecimal(row[7]),
                    AProgramar = Convert.ToDecimal(row[8]),
                    Centros = Convert.ToDecimal(row[9]),
                    AProgramar2 = Convert.ToDecimal(row[10]),
                    Precio = Convert.ToDecimal(row[11]),
                    Importe = Convert.ToDecimal(row[12])
                });
            }
            return RespuestaTablero(articulos);
        }

        /// <summary>
        /// Obtiene los articulos faltantes
        /// </summary>
        /// <param name="strObj">Filtro del tablero en JSON codificado en Base64</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroFaltante(string strObj)
        {
            // Same column layout and DTO fields as the AProgramar action, read from its own
            // script.
            TableroGestionUI filtro = ObtenerFiltroTablero(strObj);
            string txtQuery = ObtenerScriptTablero("ObtenerTableroFaltante", filtro.FechaInicio, filtro.FechaFin);

            List<TableroGestionFaltante> faltantes = new List<TableroGestionFaltante>();
            foreach (DataRow row in EjecutarScriptTablero(txtQuery).Rows)
            {
                faltantes.Add(new TableroGestionFaltante
                {
                    ArticuloClave = row[2].ToString(),
                    ArticuloNombre = row[3].ToString(),
                    Pedida = Convert.ToDecimal(row[4]),
                    Programadas = Convert.ToDecimal(row[5]),
                    Cuarentena = Convert.ToDecimal(row[6]),
                    BIN = Convert.ToDecimal(row[7]),
                    AProgramar = Convert.ToDecimal(row[8]),
                    Centros = Convert.ToDecimal(row[9]),
                    AProgramar2 = Convert.ToDecimal(row[10]),
                    Precio = Convert.ToDecimal(row[11]),
                    Importe = Convert.ToDecimal(row[12])
                });
            }
            return RespuestaTablero(faltantes);
        }

        /// <summary>
        /// Obtiene el importe de inventario por sucursal
        /// </summary>
        /// <param name="strObj">Filtro del tablero en JSON codificado en Base64</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroInventarios(string strObj)
        {
            // Same chain, using the ObtenerTableroInventarios script.
            TableroGestionUI filtro = ObtenerFiltroTablero(strObj);
            string txtQuery = ObtenerScriptTablero("ObtenerTableroInventarios", filtro.FechaInicio, filtro.FechaFin);

            List<TableroGestionInventario> inventarios = new List<TableroGestionInventario>();
            foreach (DataRow row in EjecutarScriptTablero(txtQuery).Rows)
            {
                // Branch id and branch key must both be integers. Columns 0 to 3 map in order.
                inventarios.Add(new TableroGestionInventario
                {
                    SucursalId = Convert.ToInt32(row[0]),
                    SucursalClave = Convert.ToInt32(row[1]),
                    SucursalNombre = row[2].ToString(),
                    Importe = Convert.ToDecimal(row[3])
                });
            }
            return RespuestaTablero(inventarios);
        }

        /// <summary>
        /// Obtiene la venta acumulada por sucursal, opcionalmente sin los productos de grenetina
        /// </summary>
        /// <param name="strObj">Filtro del tablero en JSON codificado en Base64</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroGrenetinas(string strObj)
        {
            // This action uses FechaInicioAcumulado as the start date instead of FechaInicio.
            TableroGestionUI filtro = ObtenerFiltroTablero(strObj);

            string condicion = "";
            // With SinGrenetina set, a NOT IN filter against the table variable @tblGrenetinas is
            // added. The script itself must declare and fill that variable.
            if (filtro.SinGrenetina)
            {
                condicion = "and vd.idArticulo not in (select idArticulo from @tblGrenetinas)";
            }
            // @@Where gets the filter with alias vd, and @@2Where gets the same filter with alias
            // p. When SinGrenetina is false, both placeholders are removed. The two tokens do not
            // overlap, so the order of the two Replace calls does not matter.
            string txtQuery = ObtenerScriptTablero("ObtenerTableroGrenetinas", filtro.FechaInicioAcumulado, filtro.FechaFin)
                .Replace("@@Where", condicion)
                .Replace("@@2Where", condicion.Replace("and vd.idArticulo", "and p.idArticulo"));

            List<TableroGestionVentaMensual> ventas = new List<TableroGestionVentaMensual>();
            foreach (DataRow row in EjecutarScriptTablero(txtQuery).Rows)
            {
                // Only columns 2 to 5 are mapped, and PorAlcance is kept as returned, without the
                // percentage scaling done in the monthly sales action.
                ventas.Add(new TableroGestionVentaMensual
                {
                    Sucursal = row[2].ToString(),
                    Facturado = Convert.ToDecimal(row[3]),
                    Pronostico = Convert.ToDecimal(row[4]),
                    PorAlcance = Convert.ToDecimal(row[5])
                });
            }
            return RespuestaTablero(ventas);
        }

        /// <summary>
        /// Obtiene la venta anualizada por mes
        /// </summary>
        /// <param name="strObj">Filtro del tablero en JSON codificado en Base64</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroVentaAnual(string strObj)
        {
            // Same chain, using the ObtenerTableroVentaAnual script.
            TableroGestionUI filtro = ObtenerFiltroTablero(strObj);
            string txtQuery = ObtenerScriptTablero("ObtenerTableroVentaAnual", filtro.FechaInicio, filtro.FechaFin);

            List<TableroGestionVentaAnual> ventas = new List<TableroGestionVentaAnual>();
            foreach (DataRow row in EjecutarScriptTablero(txtQuery).Rows)
            {
                // Column 0 is skipped, and columns 1 to 11 fill the month and the total, MC and MI
                // figures.
                ventas.Add(new TableroGestionVentaAnual
                {
                    Mes = Convert.ToInt32(row[1]),
                    MesNombre = row[2].ToString(),
                    Venta = Convert.ToDecimal(row[3]),
                    Pronostico = Convert.ToDecimal(row[4]),
                    Alcance = Convert.ToDecimal(row[5]),
                    VentaMC = Convert.ToDecimal(row[6]),
                    VentaMI = Convert.ToDecimal(row[7]),
                    PronosticoMC = Convert.ToDecimal(row[8]),
                    PronosticoMI = Convert.ToDecimal(row[9]),
                    AlcanceMC = Convert.ToDecimal(row[10]),
                    AlcanceMI = Convert.ToDecimal(row[11])
                });
            }
            return RespuestaTablero(ventas);
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroPendienteClienteReporte(string strObj)
        {
            // Each report action only names its DTO type, title and report entity. Printing then
            // reads the values stored in session by PrepararReporteTablero.
            return PrepararReporteTablero<TableroGestionPendienteCliente>(strObj, "Reporte de Pendientes por Cliente", "rptTableroGestionPendienteCliente");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroPendienteArticuloReporte(string strObj)
        {
            return PrepararReporteTablero<TableroGestionPendienteArticulo>(strObj, "Reporte de Pendientes por Artículo", "rptTableroGestionPendienteArticulo");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroFaltantesReporte(string strObj)
        {
            return PrepararReporteTablero<TableroGestionFaltante>(strObj, "Reporte de Faltantes", "rptTableroGestionFaltantes");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroAProgramarReporte(string strObj)
        {
            return PrepararReporteTablero<TableroGestionAProgramar>(strObj, "Reporte A Programar", "rptTableroGestionAProgramar");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroVentaMensualReporte(string strObj)
        {
            return PrepararReporteTablero<TableroGestionVentaMensual>(strObj, "Reporte Venta Mensual", "rptTableroGestionVentaMensual");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroInventariosReporte(string strObj)
        {
            return PrepararReporteTablero<TableroGestionInventario>(strObj, "Reporte de Inventarios", "rptTableroGestionInventarios");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroVentaProductosReporte(string strObj)
        {
            // The all-products and no-grenetina reports share the monthly sales DTO and differ
            // only in title and report entity.
            return PrepararReporteTablero<TableroGestionVentaMensual>(strObj, "Reporte de Ventas (Todos los Productos)", "rptTableroGestionVentaProductos");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroVentaGrenetinaReporte(string strObj)
        {
            return PrepararReporteTablero<TableroGestionVentaMensual>(strObj, "Reporte de Ventas (Productos sin Grenetina)", "rptTableroGestionVentaGrenetina");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTableroVentaAnualReporte(string strObj)
        {
            return PrepararReporteTablero<TableroGestionVentaAnual>(strObj, "Reporte de Ventas Anualizado", "rptTableroGestionVentaAnualizada");
        }

        /// <summary>
        /// Decodifica el filtro del tablero y asigna su fecha
        /// </summary>
        private TableroGestionUI ObtenerFiltroTablero(string strObj)
        {
            // The filter arrives as Base64-encoded JSON and is decoded into TableroGestionUI.
            TableroGestionUI filtro = (TableroGestionUI)JsonManager.ConvertJsonToObject(typeof(TableroGestionUI), EncryptionHelper.Base64Decode(strObj));
            // Fecha is derived from the yyyyMMdd text in FechaRender and is not taken from the
            // JSON.
            filtro.Fecha = ObtenerFechaString(filtro.FechaRender);
            return filtro;
        }

        /// <summary>
        /// Lee el script del tablero y sustituye el rango de fechas
        /// </summary>
        private string ObtenerScriptTablero(string nombreScript, DateTime fechaInicio, DateTime fechaFin)
        {
            // Loads Scripts/Dashboard/<name>.sql under the application base directory.
            // Path.Combine inserts the separators, so the action name must match a file name
            // exactly.
            string rutaScript = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "Dashboard", nombreScript + ".sql");
            // Each date is written as eight digits (year, month, day) in place of its placeholder.
            // The two placeholder names do not overlap, so replacement order does not matter.
            return VelleLio.Base.Utils.Tools.LeerArchivo(rutaScript)
                .Replace("@@FechaInicio", fechaInicio.ToString("yyyyMMdd"))
                .Replace("@@FechaFin", fechaFin.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// Ejecuta el script del tablero en la transaccion actual
        /// </summary>
        private DataTable EjecutarScriptTablero(string txtQuery)
        {
            IServiciosBaseDatos serviciosBaseDatos = ContextRegistry.GetContext().GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // The script runs in the current transaction of the session's database. ToString
            // throws if no database is selected.
            return serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()), txtQuery);
        }

        /// <summary>
        /// Devuelve la lista del tablero en JSON codificado en Base64
        /// </summary>
        private ActionResult RespuestaTablero(object lista)
        {
            // Base64 keeps the JSON, which may contain quotes, from breaking the single-quoted
            // message field.
            string message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista));
            return new JsonDataResult("{success:true, message:'" + message + "'}");
        }

        /// <summary>
        /// Deja en sesion los parametros de impresion del reporte del tablero
        /// </summary>
        private ActionResult PrepararReporteTablero<T>(string strObj, string titulo, string entidad)
        {
            // The client sends back the rows it is displaying, as Base64 JSON, and they are
            // decoded into a List of T.
            List<T> lista = (List<T>)JsonManager.ConvertJsonToObject(typeof(List<T>), EncryptionHelper.Base64Decode(strObj));

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            parametros.Titulo = titulo;
            // TipoReporte is the string "true", not a boolean. The remaining text fields are set
            // to empty strings, not left null.
            parametros.TipoReporte = "true";
            parametros.Entidad = entidad;
            parametros.ListObject = lista;
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Seleccion = "";
            // HttpSessionState.Add overwrites an existing key, so each report request replaces the
            // previous print parameters and list.
            Session.Add("ImpresionParametros", parametros);
            Session.Add("ImpresionListObject", lista);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Convierte una fecha con formato yyyyMMdd
        /// </summary>
        private DateTime ObtenerFechaString(string fecha)
        {
            // Characters 0 to 3 give the year, 4 and 5 the month, and 6 and 7 the day. Text
            // shorter than eight characters throws ArgumentOutOfRangeException, and an
            // out-of-range month or day makes the DateTime constructor throw.
            return new DateTime(Convert.ToInt32(fecha.Substring(0, 4)), Convert.ToInt32(fecha.Substring(4, 2)), Convert.ToInt32(fecha.Substring(6, 2)));
        }

        #endregion
    }
}
