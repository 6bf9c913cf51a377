/*
 * Answers client calls with hand-built JSON: company and session checks, combo lists of companies,
 * branches and voucher types, user transfers and validations, a session-info panel, login-history
 * flags, sales-board authorizations and menu trees. Each action looks up its services by name in
 * the Spring context registry, then calls them or runs SQL through IServiciosBaseDatos. It returns
 * the result as a JsonDataResult or as plain-text Content. Many actions read the current user,
 * company or database from session values, so they need an established session. Larger lists are
 * first serialized to JSON and then Base64-encoded, so they can sit inside single-quoted values of
 * the outer reply. Menu trees are written into one StringBuilder, with nested levels added
 * recursively.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Base.Security;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Contabilidad.Core;
using System.IO;
using System.ServiceProcess;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;



namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ConfiguracionController: SuperAdminController
    {
        #region GENERALES
        [TransaccionSinBloqueos]
        public ActionResult VerificarSiEsDespachoSL()
        {
            bool respuesta = false;

            SessionManager sm = new SessionManager();

            // With no company id in the session, the reply is a failure object with an empty
            // message and Clave 0. That shape differs from the normal {success:...} reply sent at
            // the end.
            if (sm.idEmpresa == null) {
                return new JsonDataResult("{success:false,message:'',Clave:0}");
            }

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa empresaBusinessServices = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            string clase = string.Empty;

            // The company id goes through ToString and then Convert.ToInt32, so a non-numeric
            // value throws here instead of producing false.
            clase = empresaBusinessServices.ObtenerNombreClaseEmpresa(Convert.ToInt32(sm.idEmpresa.ToString()));
            if (!string.IsNullOrEmpty(clase))
            {
                // This is a substring test anywhere in the class name. For example,
                // "EmpresaDespacho" gives true. A null, empty or non-matching name leaves
                // respuesta false.
                if (clase.IndexOf("Despacho") >= 0)
                {
                    respuesta = true;
                }
            }

            // bool.ToString gives "True" or "False", so lowering it produces the true/false
            // literal that the JSON expects.
            return new JsonDataResult("{success:" + respuesta.ToString().ToLower() + "}");
        }

        /// <summary>
        /// Returns three Base64-encoded lists for the current user in one reply: companies under
        /// message, branches under detalles and voucher types under Lista.
        /// </summary>
        [TransaccionSinBloqueos]        
        public ActionResult ObtenerEmpresasSucursalesCombo()
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatBusiness = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCuentaContable servicioCuenta = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            string resultEmpresas = "";
            string resultSucursales = "";
            string resultTiposPolizas = "";
            List<ConsultaGenerica> empresas = new List<ConsultaGenerica>();
            List<ConsultaGenerica> sucursales = new List<ConsultaGenerica>();
            List<ConsultaGenerica> consultaTiposPoliza = new List<ConsultaGenerica>();

            // One transaction is taken for sm.currentDataBase and passed to the company, branch
            // and voucher-type queries.
            SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // A company is listed only if the user is linked to at least one of its branches.
            // Distinct collapses a company reached through several branches into one row, and the
            // company with id 9999 is always excluded.
            DataTable dtEmpresas = baseDatBusiness.ObtenerDataTable(tx, "select distinct emp.id,emp.clave,emp.nombre,emp.rfc "
                                + " from tblEmpresas emp with(nolock) "
                                + " inner join tblSucursales suc with(nolock) on emp.id = suc.idEmpresa "
                                + " inner join tblUsuarioSucursales us with(nolock) on suc.id=us.idSucursal "
                                + " where emp.id <> 9999 and us.idUsuario = " + Convert.ToInt32(sm.idUsuario) + " order by emp.clave;");

            foreach (DataRow drEmpresa in dtEmpresas.Rows)
            {
                // Columns are read by position: id, clave, nombre, rfc. Clave is stored both as a
                // number and as text, so a clave that cannot be converted to an integer throws.
                ConsultaGenerica cg = new ConsultaGenerica()
                {
                    Id = Convert.ToInt32(drEmpresa[0]),
                    ClaveNumero = Convert.ToInt32(drEmpresa[1]),
                    Clave = drEmpresa[1].ToString(),
                    Nombre = drEmpresa[2].ToString(),
                    Extra = drEmpresa[3].ToString(),
                };
                // The display text joins clave and name with a space. For example, clave 12 and
                // name "Norte" give "12 Norte".
                cg.ClaveNombre = string.Format("{0} {1}", cg.Clave, cg.Nombre);
                empresas.Add(cg);
            }
            // Base64 lets the serialized list, which contains quotes, sit inside the single-quoted
            // message value of the hand-built reply.
            resultEmpresas = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(empresas));

            // The fifth column turns a null noAplicaContabilidad into 0. The sixth column returns
            // the branch id when any tblChequerasTesoreria row points at the branch, and 0
            // otherwise.
            DataTable dtSucursales = baseDatBusiness.ObtenerDataTable(tx, "select distinct suc.id,suc.clave,suc.nombre,suc.idEmpresa,isnull(noAplicaContabilidad,0) " +
                                                                    " ,isnull((select top 1 idSucursal from tblChequerasTesoreria where idSucursal = suc.id),0) " +
                                                                    " from tblSucursales suc with(nolock) " +
                                                                    " inner join tblUsuarioSucursales us with(nolock) on suc.id=us.idSucursal " +
                                                                    " where us.idUsuario = " + Convert.ToInt32(sm.idUsuario) + " order by suc.clave ;");

            foreach (DataRow drSucursal in dtSucursales.Rows)
            {
                ConsultaGenerica cg = new ConsultaGenerica()
                {
                    Id = Convert.ToInt32(drSucursal[0]),
                    ClaveNumero = Convert.ToInt32(drSucursal[1]),
                    Clave = drSucursal[1].ToString(),
                    Nombre = drSucursal[2].ToString(),
                    Extra = string.Format("{0}|{1}|{2}", drSucursal[3], Convert.ToBoolean(drSucursal[4]) ? "1" : "0",
                                                        Convert.ToInt32(drSucursal[5]) > 0 ? "1" : "0")
                };
                cg.ClaveNombre = string.Format("{0} {1}", cg.Clave, cg.Nombre);
                sucursales.Add(cg);
            }
            resultSucursales = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(sucursales));

            // Reads the profile's comma-separated list of allowed voucher-type claves for the
            // current user. isnull turns a missing list into an empty string.
            string permisosPoliza = (baseDatBusiness.ExecuteScalar(VelleLio.Base.Data.NHibernateHelper.Instance
                .GetCurrentTransaction(sm.currentDataBase), "select isnull(tiposPolizasPermiso,'') from tblperfiles per inner join tblUsuarios u on u.idPerfil = per.id and u.id = " + Convert.ToInt32(sm.idUsuario))).ToString();

            // Types with a non-zero ocultar are dropped. A permission list "D,I" becomes the
            // clause and tp.clave in('D','I'), with any single quote in the list doubled first. An
            // empty list adds no filter, so every visible type is returned.
            DataTable dtConsultaTiposPoliza = baseDatBusiness.ObtenerDataTable(tx, "select distinct tp.id,tp.clave,tp.nombre,iniciaNumeraciones "
                    + " from tblTiposPolizas tp with(nolock) "
                                                                            + " where isnull(tp.ocultar,0) = 0 "
                                                                            + (string.IsNullOrEmpty(permisosPoliza) ? "" : " and tp.clave in('" + permisosPoliza.Replace("'", "''").Replace(",", "','") + "')")
                                                                            + " order by tp.clave ");

            foreach (DataRow drConsultaTiposPoliza in dtConsultaTiposPoliza.Rows)
            {
                // Voucher types leave ClaveNumero unset, and Extra carries the iniciaNumeraciones
                // column as text.
                ConsultaGenerica cg = new ConsultaGenerica()
                {
                    Id = Convert.ToInt32(drConsultaTiposPoliza[0]),
                    Clave = drConsultaTiposPoliza[1].ToString(),
                    Nombre = drConsultaTiposPoliza[2].ToString(),
                    Extra = drConsultaTiposPoliza[3].ToString()
                };
                cg.ClaveNombre = string.Format("{0} {1}", cg.Clave, cg.Nombre);
                consultaTiposPoliza.Add(cg);
            }
            resultTiposPolizas = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(consultaTiposPoliza));


            // The three encoded lists go into fixed keys, so the client must decode Base64 and
            // then parse JSON for each one.
            return new JsonDataResult("{success:true,message:'" + resultEmpresas + "',detalles:'" + resultSucursales + "',Lista:'" + resultTiposPolizas + "'}");
        }

        /// <summary>
        /// Replies with the user's supplier clave as the message, or "0" when the loaded user has
        /// no Proveedor.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClaveProveedor(int idUsuario)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            Usuario usuario;

            usuario = serviUsuario.FindById(idUsuario);

            int clave = 0;

            if (usuario.Proveedor != null)
                clave = usuario.Proveedor.Clave;

            return new JsonDataResult("{success:true,message:'" + clave.ToString() + "'}");
        }

        /// <summary>
        /// The password check is done entirely by the user service. Its boolean comes back
        /// lowercased in success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ValidarContrasenaUsuario(int idUsuario, string contrasena)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario usuarioBusiness = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            return new JsonDataResult("{success:" + usuarioBusiness.ValidarContrasenaUsuario(idUsuario, contrasena).ToString().ToLower() + "}");
        }

        /// <summary>
        /// Refreshes the minimum process date through the company service before reading the user's
        /// special options. It then appends "|" and the MD5 of the session connection string. The
        /// reply is that raw string, not a JSON object.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult VerificarPermisoOtrasOpcionesUsuario(int idUsuario)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario usuarioBusiness = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosEmpresa empresaBusiness = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            empresaBusiness.ActualizarFechaMinimaProceso();
            string resultado = usuarioBusiness.ObtenerOpcionesEspecialesUsuario(idUsuario);
            SessionManager sm = new SessionManager();
            resultado += "|" + EncryptionHelper.EncriptarMD5(sm.cadenaConexion.ToString());
            return new JsonDataResult(resultado);
        }

        /// <summary>
        /// Passes the user id to the service's CambiarEstadoVideoCRM and always answers with an
        /// empty JsonDataResult once that call returns.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarEstadoVideoCRM(int idUsuario)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario usuarioBusiness = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            usuarioBusiness.CambiarEstadoVideoCRM(idUsuario);

            return new JsonDataResult("");
        }
        #endregion

        #region ADMINISTRACIÓN USUARIOS
        /// <summary>
        /// Both user ids go to the service in the order received. The success message is sent
        /// whenever the call returns without throwing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult TransferirMovimientos(int usuarioEntrada, int usuarioSalida)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviUsuarios = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            serviUsuarios.TransferirMovimientos(usuarioEntrada, usuarioSalida);
            return new JsonDataResult("{success:true, message: 'Los movimientos fueron transferidos.'}");
        }

        /// <summary>
        /// Here success carries the answer, not whether the call worked: true with 'Existe' when
        /// ExisteUsuarioNombreLogin returns true, and false with 'No Existe' otherwise.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ExisteNombreLogin(int idUsuario, string NombreLogin)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviUsuarios = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            bool res = serviUsuarios.ExisteUsuarioNombreLogin(idUsuario, NombreLogin);
            if (res)
            {
                return new JsonDataResult("{success: true , message: 'Existe'}");
            }
            else
            {
                return new JsonDataResult("{success: false , message: 'No Existe'}");
            }
        }


        /// <summary>
        /// The service reports through the out parameter how many authorizations it moved, and that
        /// count selects the message. success is true in every branch.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult TransferirAutorizaciones(int usuarioEntrada, int usuarioSalida)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviUsuarios = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            int res = 0;

            serviUsuarios.TransferirAutorizaciones(usuarioEntrada, usuarioSalida, out res);

            // For example, 0 gives the "ninguna" text, 5 gives "Se transfirieron 5
            // autorizaciones." and 1 gives the singular text.
            if (res == 0)
            {
                return new JsonDataResult("{success:true, message: 'No se transfirio ninguna autorización.'}");
            }
            else if (res > 1)
            {
                return new JsonDataResult("{success:true, message: 'Se transfirieron " + res + " autorizaciones.'}");
            }
            else if (res == 1)
            {
                return new JsonDataResult("{success:true, message: 'Se transfirio 1 autorización.'}");
            }
            else
            {
                // A count below zero also gets the singular text, because no earlier branch
                // catches it.
                return new JsonDataResult("{success:true, message: 'Se transfirio 1 autorización.'}");
            }
        }
        #endregion

        #region CADENA DE ORIGINAL
        /// <summary>
        /// Returns an array of {Nombre, Sesion, Clave} rows describing the current session. The
        /// rows are, in order: company, branch, profile, user, user id, start time, SQL server,
        /// database, XML database, database id and update time.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerDatosUsuarioSL()
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosUsuario usuarioBusiness = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosEmpresa empresaBusiness = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosSucursal sucursalBusiness = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            Usuario usu = usuarioBusiness.ObtenerDatosUsuarioSesion(int.Parse(sm.idUsuario));
            string conn = sm.cadenaConexion.ToString();
            string nombreEmpresa = serviBaseDatos.ObtenerNombreBaseDatos(conn);
            string ip = Request.ServerVariables["REMOTE_ADDR"].ToString();
            string nombreCompu = sm.APPCOMPUTERID.ToString();
            // Company and branch claves each come from a separate scalar query keyed by the
            // numeric session id.
            string resultEmpresa = "{Nombre:'Empresa:',Sesion:'" + sm.nombreEmpresa.ToString() + "',Clave:'" +
                                   serviBaseDatos.ExecuteScalar(sm.cadenaConexion, "select clave from tblempresas where id = " + Convert.ToInt32(sm.idEmpresa)).ToString() + "'}";
            string resultSucursal = "{Nombre:'Sucursal:',Sesion:'" + sm.nombreSucursal.ToString() + "',Clave:'" +
                                    serviBaseDatos.ExecuteScalar(sm.cadenaConexion, "select clave from tblSucursales where id = " + Convert.ToInt32(sm.idSucursal)).ToString() + "'}";
            string resultBD = "{Nombre:'Base de Datos:',Sesion:'" + nombreEmpresa + "',Clave:''}";
            // The XML database row is the database name with "_XML" appended. For example,
            // "Ventas" gives "Ventas_XML".
            string resultBD_XML = "{Nombre:'Base de Datos:',Sesion:'" + nombreEmpresa + "_XML',Clave:''}";
            // The user clave is written without quotes, so it arrives as a JSON number. The other
            // Clave values are strings.
            string resultUsuario = "{Nombre:'Usuario:',Sesion:'" + sm.nombreUsuario + "',Clave:" + usu.Clave + "}";
            string resultPerfil = "{Nombre:'Perfil:',Sesion:'" + usu.Perfil.Nombre + "',Clave:''}";
            // This is the web server's current time at this request, in short format, not a stored
            // login time.
            string resultInicio = "{Nombre:'Inicio:',Sesion:'" + DateTime.Now.ToLocalTime().ToShortTimeString() + "',Clave:''}";
            string resultUsuarioId = "{Nombre:'UsuarioId:',Sesion:'" + usu.Id.ToString() + "',Clave:'" + usu.Id.ToString() + "'}";
            string resultDBId = "{Nombre:'Base Datos Id:',Sesion:'" + sm.idBaseDatos.ToString() + "',Clave:''}";
            // Backslashes in the server name are doubled, so an instance name such as HOST\SQL
            // keeps its backslash inside the single-quoted value. This row and the update row
            // carry no Clave field.
            string resultSQLServer = "{Nombre:'Servidor SQL:', " +
                                        "Sesion:'" + serviBaseDatos.ObtenerBaseDatosEntidad(conn).Servidor.Replace(@"\", @"\\") + "'}";
            string resultFechaHoraActualizacion = "{Nombre:'Actualización:', Sesion:'" + Tools.ObtenerFechaHoraActualizacion() + "'}";


            // The array order here, not the order of the declarations above, is the order the rows
            // arrive in.
            return new JsonDataResult("[" + resultEmpresa + "," + resultSucursal + "," + resultPerfil +
                                      "," + resultUsuario + "," + resultUsuarioId + "," + resultInicio + "," + resultSQLServer +
                                      "," + resultBD + "," + resultBD_XML + ","
                                      + resultDBId + "," + resultFechaHoraActualizacion + "]");
        }
        #endregion

        #region HISTORIAL DE INICIO DE SESIÓN
        /// <summary>
        /// Passes the user id to GuardarHAUsuario and always answers success true once the call
        /// returns.
        /// </summary>
        public ActionResult GuardarHAUsuario(int idUsuario)
        {
            IApplicationContext appCtx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviUsuarios = (IServiciosUsuario)appCtx.GetObject("ServiciosUsuario");
            serviUsuarios.GuardarHAUsuario(idUsuario);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// success is true only when the service approves the user and the history file has at
        /// least one line. A missing or empty file forces false whatever the service says.
        /// </summary>
        public ActionResult MostrarHAUsuario(int idUsuario)
        {
            bool mostrarHA = false;

            IApplicationContext appCtx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviUsuarios = (IServiciosUsuario)appCtx.GetObject("ServiciosUsuario");
            // The file is read before the service call and on every request, whatever the service
            // answers.
            List<string> lstHistorialSesion = leerArchivoHistorial();
            mostrarHA = serviUsuarios.MostrarHAUsuario(idUsuario);
            if (lstHistorialSesion.Count == 0)
            {
                mostrarHA = false;
            }

            return new JsonDataResult("{success:" + mostrarHA.ToString().ToLower() + "}");
        }

        /// <summary>
        /// Reads Config\Historial.config under the application base directory line by line, using
        /// the system default encoding. It returns an empty list when the file does not exist.
        /// </summary>
        public List<string> leerArchivoHistorial()
        {
            string pathArchivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config\Historial.config";
            List<string> lstHistorialSesion = new List<string>();
            if (System.IO.File.Exists(pathArchivo))
            {
                var archivo = new StreamReader(pathArchivo, System.Text.Encoding.Default);
                try
                {
                    string line;
                    while ((line = archivo.ReadLine()) != null)
                    {
                        lstHistorialSesion.Add(line);
                    }

                    archivo.Close();
                    archivo.Dispose();
                }
                catch
                {
                    // On a read error the reader is closed, the exception is swallowed and the
                    // lines gathered so far are returned.
                    archivo.Close();
                    archivo.Dispose();
                }
            }
            return lstHistorialSesion;
        }

        /// <summary>
        /// The service's UsuarioDTO list for the company is serialized straight to JSON, without
        /// the Base64 wrapping used by the combo action.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosDTO(int idEmpresa)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario usuarioBusinessServices = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            IList<UsuarioDTO> listaUsuario = usuarioBusinessServices.ObtenerUsuariosDTO(idEmpresa);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaUsuario, ""));

        }
        #endregion

        #region AUTORIZACIONES TABLERO VENTAS
        /// <summary>
        /// Inserts one row with the current user, the given tipo (1 by default), the voucher id and
        /// the database server's GETDATE(). Nothing here checks for an existing row, so repeated
        /// calls add repeated rows.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AutorizarTableroVenta(long idComprobante, int tipo = 1)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatBusiness = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            baseDatBusiness.ExecuteNonQuery(@" insert tblTableroVentasAutorizaciones(idUsuario,tipo,idComprobante,fecha) "
                                                + " values(" + Convert.ToInt32(sm.idUsuario) + "," + tipo + "," + idComprobante + ",GETDATE());", tx);

            return new JsonDataResult("{success:true,message:''}");
        }

        /// <summary>
        /// The profile's sales-board permissions are serialized to JSON and then Base64-encoded
        /// into message, so they fit inside its single quotes.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPersmisosTableroMonitorVentas()
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosPerfil perfilBusiness = (IServiciosPerfil)ctx.GetObject("ServiciosPerfil");

            PerfilTablero result = perfilBusiness.ObtenerPersmisosTableroMonitorVentas();

            string response = JsonManager.ConvertObjectToJSON(result, null);

            response = EncryptionHelper.Base64Encode(response);

            return new JsonDataResult("{success:true,message:'" + response + "'}");
        }
        #endregion

        #region CONFIGURAR MENÚ
        /// <summary>
        /// Builds the whole menu tree as a JSON-style text array. Each menu with no parent, taken
        /// in Id order, becomes a nivel 1 object. Its children are written by ConstruirSubmenusSL
        /// using the current user's profile. Any exception anywhere returns "[]".
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult CargarMenuSL()
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMenu menuBusinessService = (IServiciosMenu)ctx.GetObject("ServiciosMenu");
            try
            {
                IServiciosPerfil perfilServices = (IServiciosPerfil)ctx.GetObject("ServiciosPerfil");
                IList<Menu> result = menuBusinessService.FindAll();
                SessionManager sessionManager = new SessionManager();
                Perfil perfilActual = perfilServices.BuscarPerfilPorUsuario(Int32.Parse(sessionManager.idUsuario));

                StringBuilder sb = new StringBuilder();

                sb.Append("[");

                //Recorremos cada menu que no tenga padre
                foreach (var menu in result.OrderBy(f => f.Id))
                {
                    if (menu.Padre == null)
                    {
                        // The doubled braces in the format string produce a literal "{". The
                        // object is left open so that the optional menu array can be added before
                        // it closes.
                        sb.Append(string.Format("{{idLink: {0},text:\"{1}\",nivel:1, Ayuda:'{2}'", menu.Id.ToString(), menu.Nombre,menu.Ayuda));

                        if (menu.SubMenu.Count > 0)
                        {
                            sb.Append(",menu:");
                            ConstruirSubmenusSL(sb, menu.SubMenu, perfilActual);
                        }

                        sb.Append("},");
                    }
                }


                // This removes the comma after the last root. With no roots the builder holds only
                // "[", nothing is removed, and the result is "[]".
                if (sb[sb.Length - 1] == ',')
                    sb.Remove(sb.Length - 1, 1);

                sb.Append("]");

                return Content(sb.ToString(), "text/plain");
            }
            catch (Exception)
            {
                return Content("[]", "text/plain");
            }
        }

        /// <summary>
        /// Same layout as CargarMenuSL, but over the menus from ObtenerMenuCRM, with children
        /// written by ConstruirSubmenusCRMSL. There is no try/catch here, so a failure propagates
        /// instead of returning "[]".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarMenuCRM()
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMenu menuBusinessService = (IServiciosMenu)ctx.GetObject("ServiciosMenu");
            IServiciosPerfil perfilServices = (IServiciosPerfil)ctx.GetObject("ServiciosPerfil");
            
            IList<Menu> result = menuBusinessService.ObtenerMenuCRM();

            SessionManager sessionManager = new SessionManager();
            Perfil perfilActual = perfilServices.BuscarPerfilPorUsuario(Int32.Parse(sessionManager.idUsuario));

            StringBuilder sb = new StringBuilder();

            sb.Append("[");

            //Recorremos cada menu que no tenga padre
            foreach (var menu in result.OrderBy(f => f.Id))
            {
                if (menu.Padre == null)
                {
                    sb.Append(string.Format("{{idLink: {0},text:\"{1}\",nivel:1, Ayuda:'{2}'", menu.Id.ToString(), menu.Nombre,menu.Ayuda));

                    if (menu.SubMenu.Count > 0)
                    {
                        sb.Append(",menu:");
                        ConstruirSubmenusCRMSL(sb, menu.SubMenu, perfilActual);
                    }

                    sb.Append("},");
                }
            }


            if (sb[sb.Length - 1] == ',')
                sb.Remove(sb.Length - 1, 1);

            sb.Append("]");

            return Content(sb.ToString(), "text/plain");
        }

        /// <summary>
        /// Appends a bracketed array of child objects to sb, recursing depth-first into each
        /// child's own children, and returns the same builder. Children keep their list order and
        /// are not sorted.
        /// </summary>
        public StringBuilder ConstruirSubmenusCRMSL(StringBuilder sb, IList<Menu> subMenus, Perfil perfil)
        {
            // An empty list writes nothing at all. That is why every caller appends ",menu:" only
            // after checking Count.
            if (subMenus.Count > 0)
            {
                sb.Append("[");                
                foreach (var subMenu in subMenus)
                {
                    sb.Append(string.Format("{{idLink: {0},text:\"{1}\"", subMenu.Id, subMenu.Nombre));

                    // The first profile entry whose menu id matches supplies the flags. Any later
                    // duplicate entries for the same menu are ignored.
                    var pm = perfil.MenusCRM.Where(f => f.Menu.Id == subMenu.Id).FirstOrDefault();

                    if (pm != null)
                    {
                        // Flags are written as lowercase literals. For example, Consulta true and
                        // Oculto false give consulta:true and oculto:false.
                        string consulta = pm.Consulta ? "true" : "false";
                        string mantenimiento = pm.Mantenimiento ? "true" : "false";
                        string oculto = pm.Oculto ? "true" : "false";
                        
                        sb.Append(string.Format(",consulta:{0},mantenimiento:{1},oculto:{2},nombreTab:'{3}', Ayuda:'{4}'", new object[]{ consulta, mantenimiento, oculto, subMenu.Nombre,subMenu.Ayuda}));
                        sb.Append(",activado:" + pm.Habilitado.ToString().ToLower());
                    }
                    else
                    {
                        // Without a profile entry only the tab name is written, with no flags, no
                        // Ayuda and no activado.
                        sb.Append(string.Format(",nombreTab:'{0}'", subMenu.Nombre));
                    }

                    if (subMenu.SubMenu.Count > 0)
                    {
                        sb.Append(",menu:");
                        ConstruirSubmenusCRMSL(sb, subMenu.SubMenu, perfil);
                    }

                    sb.Append("},");
                }

                // Because Count is above zero, the last character is always the comma left by the
                // final child, so it is removed without a check.
                sb.Remove(sb.Length - 1, 1);

                sb.Append("]");
            }

            return sb;
        }

        #endregion
    }
}
