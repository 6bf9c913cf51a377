/*
 * Serves configuration actions for the admin web front end: menu shortcuts and nested submenu
 * text, bulk session removal, session start for the Blazor and React clients, a database version
 * check, concurrent-user lookup, company access for a user, and a schema check. Most actions fetch
 * their services by name from the Spring application context, read request state through a new
 * SessionManager or the inherited sm, and carry SessionPerRequestFilter. Responses are built by
 * hand as object-literal text, often with unquoted keys or single-quoted strings, and returned
 * through Content or JsonDataResult. ConstruirSubmenusSL calls itself to nest children, writing
 * everything into one shared StringBuilder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web.Mvc;

using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
   public partial class ConfiguracionController : SuperAdminController
    {
        /// <summary>
        /// Carga los accesos directos de las widget
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult CargarAccesosDirectosSL(string baseDatos)
        {
            StringBuilder sb = new StringBuilder();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPerfil serviciosPerfil = (IServiciosPerfil)ctx.GetObject("ServiciosPerfil");
            SessionManager session = new SessionManager();
            IServiciosAccesoDirecto serviciosAccesoDirectos = (IServiciosAccesoDirecto)ctx.GetObject("ServiciosAccesoDirecto");
            Perfil perfil = new Perfil();
            Boolean active = false;
            // EsDemo must hold an integer: 0 gives false and any other number gives true, while a
            // missing or non-numeric setting makes int.Parse throw.
            Boolean esdemo = Convert.ToBoolean(int.Parse(ConfigurationManager.AppSettings["EsDemo"]));

            // In demo mode nothing is built and active stays false, so the action answers with
            // empty text.
            if (!esdemo)
            {
                // With no user id in the session the response is empty text and no service is
                // called.
                if (string.IsNullOrEmpty(session.idUsuario))
                    return Content(sb.ToString(), "text/plain");

                IList<AccesoDirecto> accesosDirectos = serviciosAccesoDirectos.ObtenerAccesosDirectos(baseDatos, int.Parse(session.idUsuario));
                // The opening bracket is written and the profile is loaded only when shortcuts
                // exist; with an empty list the loop below never reads the placeholder Perfil.
                if (accesosDirectos.Count > 0)
                {
                    sb.Append("[");
                    perfil = serviciosPerfil.BuscarPerfilPorUsuarioSL(int.Parse(session.idUsuario));
                }
                string consulta, mantenimiento;

                foreach (AccesoDirecto menu in accesosDirectos)
                {
                    // Validar si existe el menu en el perfil
                    foreach (PerfilMenu pm in perfil.Menus)
                    {
                        // For each shortcut, the profile's menus are scanned for the same id; the
                        // first enabled match writes one entry and the break stops further
                        // scanning for that shortcut.
                        if (pm.IdMenu == menu.Id)
                        {
                            if (pm.Habilitado)
                            {
                                consulta = pm.Consulta ? "true" : "false";
                                mantenimiento = pm.Mantenimiento ? "true" : "false";

                                // The icon file name is the menu name with slashes removed, so a
                                // menu named "A/B" points to mnuAB.png; each entry ends with a
                                // comma that is trimmed later.
                                if (pm.Menu != null)
                                    sb.Append("{imagen:'../Content/css/iconos/menuusuario/mnu" + pm.Menu.Nombre.Replace("/", "") + ".png',idLink:" + menu.Id + ",text:'" + pm.Menu.Nombre + "',consulta:" + consulta + ",mantenimiento:" + mantenimiento + ", nombreTab:'" + pm.Menu.Nombre + "'},");
                                
                                active = true;
                                break;
                            }
                        }
                    }
                }
            }

            if (active)
            {
                // Cuts the trailing comma and closes the array, so "[{...},{...}," becomes
                // "[{...},{...}]".
                return Content(sb.ToString().Substring(0, sb.ToString().Length - 1) + "]", "text/plain");
            }
            else
            {
                // When no shortcut matched, any opening bracket already written is discarded so
                // the client receives empty text.
                sb.Length = 0;
                return Content(sb.ToString(), "text/plain");
            }
        }

        /// <summary>
        /// Construir los submenus en un texto
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="subMenus"></param>
        /// <returns></returns>
        public StringBuilder ConstruirSubmenusSL(StringBuilder sb, IList<Menu> subMenus, Perfil perfil)
        {
            // An empty list appends nothing; the same builder passed in is returned, so callers
            // and recursive calls share one buffer.
            if (subMenus.Count > 0)
            {
                sb.Append("[");
                String consulta, mantenimiento, eliminar, oculto;
                
                foreach (var sbMenu in subMenus)
                {
                    // The doubled braces make string.Format emit a literal "{" that opens the
                    // item.
                    sb.Append(string.Format("{{idLink: {0},text:\"{1}\""
                        , sbMenu.Id
                        , sbMenu.Nombre));

                    // Takes the first profile entry for this menu id; without one, the item gets
                    // only nombreTab and no permission flags.
                    PerfilMenu pm = perfil.Menus.Where(p => p.IdMenu == sbMenu.Id).FirstOrDefault();
                    if (pm != null)
                    {
                        consulta = pm.Consulta ? "true" : "false";
                        mantenimiento = pm.Mantenimiento ? "true" : "false";
                        eliminar = pm.Eliminar ? "true" : "false";
                        oculto = pm.Oculto ? "true" : "false";

                        // Placeholders are not in argument order: oculto fills slot 2 and eliminar
                        // fills slot 5, at the end of the text. Nombre and Ayuda are inserted
                        // exactly as stored.
                        sb.Append(string.Format(",consulta:{0},mantenimiento:{1},oculto:{2},nombreTab:\'{3}\', Ayuda:\'{4}\', eliminar:{5}"
                            , consulta
                            , mantenimiento
                            , oculto
                            , sbMenu.Nombre
                            , sbMenu.Ayuda
                            , eliminar
                            ));


                        // activado is the inverse of Habilitado, so an enabled menu is written as
                        // activado:false.
                        if (pm.Habilitado)
                        {
                            sb.Append(",activado:false");
                        }
                        else {
                            sb.Append(",activado:true");
                        }
                    }
                    else {
                        sb.Append(string.Format(",nombreTab:\'{0}\'"
                            , sbMenu.Nombre
                            ));
                    }

                    // Children are written under the menu key by recursing into the same builder
                    // before this item's closing brace is appended.
                    if (sbMenu.SubMenu.Count > 0)
                    {
                        sb.Append(",menu:");
                        ConstruirSubmenusSL(sb, sbMenu.SubMenu, perfil);
                    }

                    sb.Append("},");
                }

                // Removes the comma after the last item before closing the array, e.g. "[{a},{b},"
                // becomes "[{a},{b}]".
                sb.Remove(sb.Length - 1, 1);
                sb.Append("]");
            }

            return sb;
        }

        /// <summary>
        /// Elimina todas las sesiones de un usuario.
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EliminarSesionesUsuarios()
        {
            SessionManager session = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSesionUsuario serviciosSesionUsuario = (IServiciosSesionUsuario)ctx.GetObject("ServiciosSesionUsuario");
            // The current user's id is parsed from the session, so an empty or non-numeric id
            // throws before any session is removed; afterwards the session files are cleared as
            // well.
            serviciosSesionUsuario.EliminarTodasSesiones(int.Parse(session.idUsuario));
            Tools.LimpiarArchivosSesiones();
            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult EliminarSesionesUsuariosSql(string baseDatos)
        {                        
            SessionManager session = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // baseDatos arrives as Base64 text of a JSON BaseDatos; it is decoded, deserialized,
            // and then used to build the connection string for the removal call.
            BaseDatos _BaseDatos = (BaseDatos)JsonManager.ConvertJsonToObject(typeof(BaseDatos), EncryptionHelper.Base64Decode(baseDatos));
            
            // Passes 0 as the first argument together with the connection string built from the
            // decoded database.
            servicioBaseDatos.EliminarSesionUSuario(0, servicioBaseDatos.CrearCadenaConexion(_BaseDatos));
            Tools.LimpiarArchivosSesiones();
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Metodo que regresa la SesionID solo para la version de Blazor
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult IniciarBlazor()
        {
            // The doubled braces become literal braces, so the client receives
            // {success:true,message:'<session id>' }.
            return new JsonDataResult(String.Format("{{success:true,message:'{0}' }}"
                                , Session.SessionID.ToString()));
        }

        /// <summary>
        /// Metodo que regresa la SesionID solo para la version de REACT
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult IniciarREACT()
        {
            string respuesta = "";
            try
            {
                respuesta = Session.SessionID.ToString();
                
                /****CODIGO AGREGADO PARA VALIDAR QUE LAS NUEVAS SESIONES COMIENCEN VACIAS*/
                sm.cadenaConexion = null;
                sm.currentDataBase = null;
                sm.FechaFinSession = null;
                sm.filtroBasedatos = null;
                sm.filtroDistribuidor = null;
                sm.filtroGrupo = null;
                sm.idBaseDatos = null;
                sm.idEmpresa = null;
                sm.idSucursal = null;
                sm.idUsuario = null;
                sm.nombreEmpresa = null;
                sm.nombreSucursal = null;
                sm.nombreUsuario = null;
                sm.Tipo = 0;
                sm.UltimoReporte = null;
                sm.UsuarioDemoJSON = null;
                sm.UsuarioJSON = null;
            }
            catch (Exception)
            {
                // On any failure the transaction for sm.currentDataBase is rolled back and the
                // message is emptied; success is reported as true either way.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                respuesta = "";
            }

            // Unlike IniciarBlazor, the keys here are written in single quotes.
            return new JsonDataResult(String.Format("{{'success':true,'message':'{0}' }}"
                        , respuesta));
        }

        /// <summary>
        /// Verifica si la conexion es la correcta para la version de Sistema.
        /// </summary>
        /// <param name="AppComputerID"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult VerificarVersion(String AppComputerID)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSesionUsuario servicioSesionUsuario = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSesionUsuario)ctx.GetObject("ServiciosSesionUsuario");
            
            SessionManager session = new SessionManager();
            String success = "true", message = "", json = "[";

            String id = Session.SessionID;
            String direccionIp = this.Request.ServerVariables["REMOTE_ADDR"].ToString();
            
            // ToString on the stored connection string throws if the session holds none, so this
            // action needs an established database session.
            String CadenaConexion = session.cadenaConexion.ToString();

            BaseDatos _BaseDatos = ServiciosBaseDatos.ObtenerBaseDatosEntidad(CadenaConexion);
            // Loads the database entity for the session's connection string, then asks the service
            // for its current version and stores it on that entity.
            _BaseDatos.VersionActual = ServiciosBaseDatos.ObtenerVersionBaseDatos(_BaseDatos);

            decimal vBaseDatos = 0;

            // A version that cannot be converted to decimal falls back to 0, which always counts
            // as older than the assembly version.
            try
            {
                vBaseDatos = Convert.ToDecimal(_BaseDatos.VersionActual);
            }
            catch
            {
                vBaseDatos = 0;
            }

            decimal Appasembly = Convert.ToDecimal(Tools.GetAssemblyVersion());

            // Both versions are compared as decimals in the current culture; for example, a
            // database at 3.5 against an assembly at 3.6 sets success false with the old-version
            // message.
            if (vBaseDatos < Appasembly)
            {
                success = "false";
                message = "Version anterior de la base de datos.";
            }

            Boolean estado = ServiciosBaseDatos.EstadoBaseDatos(CadenaConexion);
            
            // The connected-users list is always sent as an empty array.
            json = "[]";
            
            // The concatenated text then goes through String.Format, which turns the leading "{{"
            // and trailing "}}" into single braces.
            return new JsonDataResult(String.Format("{{success:" + success + ",message:\"" + message
                    + "\", estadoBaseDatos:" + estado.ToString().ToLower()
                    + ", usuariosConectados:" + json
                    + ", IdSession:'" + id
                    + "'}}"));
        }

        /// <summary>
        /// Obtiene los usuarios que se encuentran conectados en una fecha especifica
        /// </summary>
        /// <param name="idEmpresa">Identificador de la empresa activa en session</param>
        /// <param name="fecha">Fecha de consulta</param>
        /// <returns>Lista de los usuarios conectados</returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosConcurrentes(int idEmpresa, string fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IList<ConcurrenciaUsuarios> usuarios = new List<ConcurrenciaUsuarios>();

            // The date text is parsed with DateTime.Parse in the current culture, so text it
            // cannot read throws instead of returning an empty list.
            usuarios = serviciosUsuario.ObtenerUsuariosConcurrentes(idEmpresa, DateTime.Parse(fecha));

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(usuarios, ""));
        }

        /// <summary>
        /// Verifica las empresas a las quel un usuario tiene acceso
        /// </summary>
        /// <param name="usuarioSA"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult VerificarEmpresasUsuarioAcceso(string usuarioSA)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            string resultadoJSON = "";
            string idEmpresa = "0";
            string idSucursal = "0";

            // When no user matches, resultadoJSON stays empty and idEmpresa, idSucursal and
            // ClaveUsuario are returned as 0.
            Usuario persona = servicioUsuario.ObtenerUsuarioCredenciales(usuarioSA);
            int Clave = 0;

            if (persona != null)
            {
                List<EmpresaDTO> empresas = new List<EmpresaDTO>();
                // Collects the company of every branch the user can access; Distinct then drops
                // repeats according to EmpresaDTO equality.
                empresas.AddRange(persona.Sucursales.Select(P => P.Empresa).ToList<EmpresaDTO>());
                resultadoJSON = JsonManager.ConvertObjectToJSON(empresas.Distinct().ToList(), string.Empty);


                // The assigned branch is honored only if it is set, has a positive id and appears
                // among the user's own branches.
                if (persona.SucursalPertenece != null && persona.SucursalPertenece.Id > 0 && persona.Sucursales.Where(s => s.Id == persona.SucursalPertenece.Id).ToList().Count > 0)
                {
                    IServiciosBaseDatos serviciobase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                    SucursalDTO sucursal = persona.Sucursales.Where(s => s.Id == persona.SucursalPertenece.Id).ToList()[0];


                    // Reads the "DiversosLoginSucursalAsignada" setting for that company and
                    // branch inside the current transaction of sm.currentDataBase.
                    var EmpresaVM = serviciobase.ObtenerDiversos(sucursal.Empresa.Id, sucursal.Id
                        , "DiversosLoginSucursalAsignada",
                        NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                    //validacion para empresas nominas
                    bool iniciasesionnominas = false;
                    // A stored value must read as true or false; any other text makes
                    // Convert.ToBoolean throw, and a null value leaves the flag false.
                    if (EmpresaVM != null)
                        iniciasesionnominas = Convert.ToBoolean(((string)EmpresaVM).ToLower());


                    // When the setting is on, the response is narrowed to the assigned branch's
                    // single company, and its company and branch ids are filled in so the client
                    // can preselect them.
                    if (iniciasesionnominas == true)
                    {


                        resultadoJSON = String.Empty;
                        idEmpresa = sucursal.Empresa.Id.ToString();
                        idSucursal = sucursal.Id.ToString();

                        empresas = new List<EmpresaDTO>();
                        empresas.Add(sucursal.Empresa);
                        resultadoJSON = JsonManager.ConvertObjectToJSON(empresas.Distinct().ToList(), string.Empty);
                    }

                    // ClaveUsuario is filled only on this path; a user without a valid assigned
                    // branch gets 0.
                    Clave = persona.Clave;

                }

                
            }

            // idUsuario and currentDataBase are always sent as 0 and an empty string.
            return new JsonDataResult("{success:true, empresas:" + resultadoJSON
                + ", idEmpresa:" + idEmpresa
                + ",idSucursal:" + idSucursal + ",idUsuario:0,currentDataBase:''"
            + ", ClaveUsuario: " + Clave
                + "}");
        }

        /// <summary>
        /// Verifica si la tabla de bases de datos tiene la columna de cambio de direccion
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult CambioDireccionSL()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Calling ToString on sm.currentDataBase means this action throws when no database is
            // selected in the session.
            SqlTransaction _tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Counts the columns named cambioDireccion on tblBaseDatos through the sys.columns
            // catalog view, so the result is 0 or 1.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(_tran, "select count(*) from sys.columns where (Name = N'cambioDireccion' ) and Object_ID = Object_ID(N'tblBaseDatos')");

            Boolean resultado = false;
            //Se obtiene el resultado del query:
            if (dt.Rows.Count > 0)
                foreach (DataRow row in dt.Rows)
                    resultado = (row[0].ToString() == "0" ? false : true);
            // bool.ToString produces "True" or "False" with a capital letter, and that text is the
            // whole response.
            return new JsonDataResult(resultado.ToString());
        }

        
    }
}
