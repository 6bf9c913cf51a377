/*
 * Exposes generic MVC actions that send a request for any entity to the Spring object named
 * "Servicios" plus the entity name, call its methods by reflection through EjecutarMetodoServicio,
 * and answer in JSON. The lookup, search, save and delete actions run under request-scoped session
 * or transaction attributes; on failure they log, roll back on smgr.currentDataBase and reply with
 * success false. ObtenerComprobantes, MarcarImpreso, ObtenerPolizas and MarcarGenerada instead
 * receive a Base64 JSON token and must call CrearSession first, because it fills smgr with the
 * database, connection and user, opens the transaction and binds the NHibernate session that they
 * then commit. Deletion adds per-entity guards, converts the id to the Id property's type and
 * turns SQL Server foreign-key conflicts into a readable list of tables and columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using NHibernate;
using NHibernate.Context;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Controlador Genérico donde se centralizan los Procesos Web más comunes del Sistema
    /// </summary>
    public partial class ControlController : Controller
    {
        /// <summary>
        /// Fetches the latest record of the entity for the session's company and branch. The
        /// service result is cast to IList&lt;object&gt;. For ConfiguracionGlobal the whole list is
        /// serialized with known types; for any other entity only the first element is serialized.
        /// An empty list yields registro:0 with success true, so the client tells "nothing found"
        /// apart by that 0.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarUltimaEntidad(string entidad)
        {
            SessionManager objsm = new SessionManager();
            IList<object> listaConCount = new List<object>();
            string registro = "";
            // Company and branch ids are turned into strings and then parsed, so a non-numeric
            // session value throws FormatException here, and this action has no catch for it.
            listaConCount = (IList<object>)EjecutarMetodoServicio(entidad, "BuscarUltimaEntidad", new object[] {Convert.ToInt32(objsm.idEmpresa.ToString()), Convert.ToInt32(objsm.idSucursal.ToString())});

            if (listaConCount.Count > 0)
            {
                if (entidad.Equals("ConfiguracionGlobal"))
                    registro = JsonManager.ConvertObjectToJSONByKnowTypes(listaConCount, string.Empty, entidad);
                else
                    registro = JsonManager.ConvertObjectToJSON(listaConCount[0], string.Empty);
            }
            else
            {
                registro = "0";
            }
            // The payload is a bare fragment, "registro:" followed by the JSON or 0, which
            // CreateJSONMessage places into the message.
            var data = new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "registro:"+ registro));
            return data;
        }

        /// <summary>
        /// Paged generic search. The entity's service first builds an HQL string from the user,
        /// company, branch, paging, query text, field list, sort fields, sort direction and filter.
        /// That same HQL string then drives both the page of rows and the total count, so the count
        /// always matches the criteria of the page.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult BusquedaGenericaSL(int empresa, int sucursal, int start, int limit, string query, string fields, string entidad, string orden, string dirSort, string filtro)
        {
            // fields arrives as one string and is split into an array by
            // Tools.ConvertirStringAArreglo. orden is split the same way, and stays an empty
            // string array when it is null.
            Array campos = Tools.ConvertirStringAArreglo(fields);
            Array ordenArreglo = new string[0].ToArray();
            IList lista = null;
            string totalRegistros = "";
            string hql = "";

            // For TipoCambio, the exchange-rate service clears its rates before the search runs.
            if (entidad=="TipoCambio")
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosTipoCambio iServiciosTipoCambio = (IServiciosTipoCambio) ctx.GetObject("ServiciosTipoCambio");
                iServiciosTipoCambio.LimpiarTiposCambio();
            }
            SessionManager objsm = new SessionManager();
            if (orden != null)
            {
                ordenArreglo = Tools.ConvertirStringAArreglo(orden);
            }
            hql=(string)EjecutarMetodoServicio(entidad, "ObtenerHQLBusquedaGenerica", new object[]{int.Parse(objsm.idUsuario), empresa, sucursal, start, limit, query, campos, ordenArreglo, dirSort, filtro});
            lista = (IList)EjecutarMetodoServicio(entidad, "BusquedaGenericaSL", new object[] {hql, start, limit});
            totalRegistros = EjecutarMetodoServicio(entidad, "BusquedaGenericaTotalRegistrosSL", new object[] {hql}).ToString();
            // The reply is built by hand. Escaped double quotes and all single quotes are removed
            // from the list JSON so it cannot end the single-quoted message early, and the result
            // is Base64 encoded. totalRegistros is inserted unquoted, as the count's ToString.
            return new JsonDataResult("{success:true, message:'" +
                                      EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista,"").Replace("\\\"", "").Replace("'", "")) + "',totalRegistros:" + totalRegistros + "}");
        }

        /// <summary>
        /// Saves an entity from parallel arrays of property names and values through
        /// GuardarEntidadGenerica, passing the current user id. fueGuardar is always 1 in a
        /// successful reply. On failure the error is logged, the transaction is rolled back and the
        /// exception text goes back inside a single-quoted message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarEntidad(string entidad, Array propiedades, Array valores)
        {
            try
            {
                SessionManager objsm = new SessionManager();
                Int16 fueGuardar = 1;
                dynamic registros = EjecutarMetodoServicio(entidad,"GuardarEntidadGenerica", new object[] {propiedades, valores, int.Parse(objsm.idUsuario)});
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "fueGuardar:" + fueGuardar + " ,registros:" + JsonManager.ConvertObjectToJSON(registros, string.Empty)));
            }
            catch (Exception exp)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(exp);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + exp.Message + "'}");
            }
        }

        /// <summary>
        /// Looks up one entity by key values and a key filter through BuscarEntidadPorPropiedades.
        /// A found record is serialized under "registro", using the entity name as its known type;
        /// a null result gives success false with an empty payload.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEntidadPorClave(Array claves, string entidad, string filtroClave)
        {
            try
            {
                dynamic registro = EjecutarMetodoServicio(entidad, "BuscarEntidadPorPropiedades",
                                                          new object[] { claves, filtroClave });
                if (registro != null)
                {
                    return new JsonDataResult(JsonManager.CreateJSONObjectWithMessage("registro",
                                                                                      JsonManager.
                                                                                          ConvertObjectToJSONByKnowTypes(
                                                                                              registro, string.Empty,
                                                                                              entidad)));
                }
                else
                {
                    return new JsonDataResult(JsonManager.CreateJSONMessage(false, "registro:", string.Empty));
                }
            }
            catch (Exception exp)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(exp);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + exp.Message + "'}");
            }
        }

        /// <summary>
        /// Resolves the Spring object named "Servicios" plus the entity (entidad "Cliente" gives
        /// "ServiciosCliente"), finds the public method by name alone and invokes it with
        /// parametros, returning the result as dynamic. A caller passing new object[]{...} supplies
        /// that array directly as the argument list. If the name is overloaded, GetMethod throws
        /// AmbiguousMatchException.
        /// </summary>
        private dynamic EjecutarMetodoServicio(string entidad, string nombreMetodo, params object[] parametros)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                object servicio = ctx.GetObject("Servicios" + entidad);
                MethodInfo metodo = servicio.GetType().GetMethod(nombreMetodo);
                // An exception thrown inside the service method arrives wrapped in
                // TargetInvocationException, with the original exception as its InnerException.
                object resultado = metodo.Invoke(servicio, parametros);
                return resultado;
            }
            catch (Exception ex)
            {
                // Logs and rolls back before rethrowing, so by the time the caller's own handler
                // runs, the transaction is already rolled back.
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                throw ex;
            }
        }

        /// <summary>
        /// Token endpoint that returns a string rather than an ActionResult. It Base64-decodes
        /// strObjeto, deserializes a TokenContabilidad, resets its Id to 0 and calls CrearSession
        /// to select the database and check the user. It then lists the direct-print vouchers for
        /// that user, stores their JSON in token.Mensaje and commits. Any failure, including bad
        /// credentials, ends up in token.MensajeError with backslashes removed, so the caller
        /// always receives token JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public string ObtenerComprobantes(string strObjeto)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The token is created before the try so the catch can still set MensajeError when
            // decoding fails; in that case the token sent back is this empty one.
            var token = new TokenContabilidad();
            try
            {
                token = (TokenContabilidad) JsonManager.ConvertJsonToObject(typeof (TokenContabilidad),
                                                                            EncryptionHelper.Base64Decode(strObjeto));
                token.Id = 0;

                CrearSession(token);

                var iServiciosImpresionDirecta = (IServiciosImpresionDirecta)ctx.GetObject("ServiciosImpresionDirecta");
                // smgr.idUsuario holds the id of the user whose password matched inside
                // CrearSession.
                List<ImpresionDirecta> comprobantes = iServiciosImpresionDirecta.ObtenerComprobantes(Convert.ToInt32(smgr.idUsuario));
                token.Mensaje = JsonManager.ConvertObjectToJSON(comprobantes, null);
                NHibernateHelper.Instance.CommitTransactionOn(smgr.currentDataBase);
            }
            catch (Exception exp)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(exp);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                token.MensajeError = exp.Message.Replace("\\", "");
            }
            return JsonManager.ConvertObjectToJSON(token, null);
        }

        /// <summary>
        /// Uses the same token flow as ObtenerComprobantes, but marks the print record with this id
        /// as printed and commits. Mensaje stays unset on success.
        /// </summary>
        [SessionPerRequestFilter]
        public string MarcarImpreso(string strObjeto, long id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");

            var token = new TokenContabilidad();
            try
            {
                token = (TokenContabilidad)JsonManager.ConvertJsonToObject(typeof(TokenContabilidad),
                                                                            EncryptionHelper.Base64Decode(strObjeto));
                token.Id = 0;

                CrearSession(token);

                var iServiciosImpresionDirecta = (IServiciosImpresionDirecta)ctx.GetObject("ServiciosImpresionDirecta");
                iServiciosImpresionDirecta.MarcarImpresa(id);

                NHibernateHelper.Instance.CommitTransactionOn(smgr.currentDataBase);
            }
            catch (Exception exp)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(exp);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                token.MensajeError = exp.Message.Replace("\\", "");
            }
            return JsonManager.ConvertObjectToJSON(token, null);
        }

        /// <summary>
        /// Uses the same token flow; fetches the poliza generation records for the authenticated
        /// user, serializes them into Mensaje and commits.
        /// </summary>
        [SessionPerRequestFilter]
        public string ObtenerPolizas(string strObjeto)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var token = new TokenContabilidad();

            try
            {
                token = (TokenContabilidad)JsonManager.ConvertJsonToObject(typeof(TokenContabilidad),
                                                                            EncryptionHelper.Base64Decode(strObjeto));
                token.Id = 0;

                CrearSession(token);

                var iServiciosGeneracionPolizasAccess = (IServiciosGeneracionPolizaAccess)ctx.GetObject("ServiciosGeneracionPolizaAccess");
                List<GeneracionPolizaAccess> polizasAccess = iServiciosGeneracionPolizasAccess.ObtenerPolizas(Convert.ToInt32(smgr.idUsuario));
                token.Mensaje = JsonManager.ConvertObjectToJSON(polizasAccess, null);
                NHibernateHelper.Instance.CommitTransactionOn(smgr.currentDataBase);
            }
            catch (Exception exp)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(exp);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                token.MensajeError = exp.Message.Replace("\\", "");
            }
            return JsonManager.ConvertObjectToJSON(token, null);
        }

        /// <summary>
        /// Uses the same token flow; marks the poliza generation record with this id as generated
        /// and commits.
        /// </summary>
        [SessionPerRequestFilter]
        public string MarcarGenerada(string strObjeto, int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            var token = new TokenContabilidad();
            try
            {
                token = (TokenContabilidad)JsonManager.ConvertJsonToObject(typeof(TokenContabilidad),
                                                                            EncryptionHelper.Base64Decode(strObjeto));
                token.Id = 0;

                CrearSession(token);

                var iServiciosGeneracionPolizasAccess = (IServiciosGeneracionPolizaAccess)ctx.GetObject("ServiciosGeneracionPolizaAccess");
                iServiciosGeneracionPolizasAccess.MarcarGenerada(id);

                NHibernateHelper.Instance.CommitTransactionOn(smgr.currentDataBase);
            }
            catch (Exception exp)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(exp);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                token.MensajeError = exp.Message.Replace("\\", "");
            }
            return JsonManager.ConvertObjectToJSON(token, null);
        }

        /// <summary>
        /// Prepares smgr for the token's database and authenticates the user. It loads the
        /// BaseDatos by token.BaseDatosId. The configuration name is the server with backslashes
        /// removed, plus "_", plus the database name, plus ".config": server "SRV\SQL" and database
        /// "Conta" give "SRVSQL_Conta.config". The connection string and database id are stored as
        /// well.
        /// </summary>
        private void CrearSession(TokenContabilidad token)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Sesion is cleared first and only filled when a password matches, so an empty Sesion
            // afterwards means authentication failed.
            token.Sesion = "";
            BaseDatos baseDatos = iServiciosBaseDatos.ObtenerBaseDatosXId(Convert.ToInt64(token.BaseDatosId), "");
            if (baseDatos != null)
            {
                smgr.currentDataBase = baseDatos.Servidor.Replace("\\", "") + "_" + baseDatos.NombreBaseDatos + ".config";
                smgr.cadenaConexion = iServiciosBaseDatos.CrearCadenaConexion(baseDatos);
                smgr.idBaseDatos = token.BaseDatosId;

                // Selects users with the token's access key who are not marked as removed (baja is
                // null). Single quotes in the key are doubled so the key stays inside the SQL
                // string literal; a null key becomes empty.
                DataTable dtUsuarios = iServiciosBaseDatos.ObtenerDataTable(smgr.cadenaConexion,
                                                                            "select id,clave,nombre,contrasena from tblUsuarios with(nolock) " +
                                                                            "where claveAcceso = '" + (token.Usuario ?? "").Replace("'", "''") + "' and baja is null;");
                // Rows are checked in order, and the first row whose fourth column equals the MD5
                // of the token password wins. That row sets the user id and name, and smgr is
                // serialized into the Base64 session. The session string therefore captures smgr
                // before the company and branch below are set.
                foreach (DataRow dr in dtUsuarios.Rows)
                {
                    if (EncryptionHelper.EncriptarMD5(token.Contrasena) == dr[3].ToString())
                    {
                        smgr.idUsuario = dr[0].ToString();
                        smgr.nombreUsuario = dr[2].ToString();
                        token.Sesion = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(smgr, null));
                        break;
                    }
                }

                // Takes the first branch row of the table, whatever the user is. When the table is
                // empty, smgr keeps its earlier company and branch values.
                DataTable dtSucursal = iServiciosBaseDatos.ObtenerDataTable(smgr.cadenaConexion,
                                                "select top 1 idEmpresa,id from tblSucursales with(nolock);");

                if (dtSucursal.Rows.Count == 1)
                {
                    smgr.idEmpresa = dtSucursal.Rows[0][0].ToString();
                    smgr.idSucursal = dtSucursal.Rows[0][1].ToString();
                }

                // The credential check comes after the branch query, so a wrong password still
                // runs that query before this throws.
                if (string.IsNullOrEmpty(token.Sesion))
                {
                    throw new Exception("Usuario No existente o Contraseña no Valida");
                }

                // Only after a successful login is a transaction begun on this database and its
                // session bound to NHibernate's current session context. The service calls and the
                // callers' Commit or Rollback rely on both.
                NHibernateHelper.Instance.BeginTransactionOn(smgr.currentDataBase);
                NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(smgr.currentDataBase));
            }
            else
            {
                // Reached when no BaseDatos exists for the token's id.
                throw new Exception("No Existe información con los datos proporcionados");
            }
        }

        /// <summary>
        /// Deletes one entity by id. Deleting the logged-in user, the current branch or the current
        /// company is refused. Empresa, Sucursal, Disponible and AreaEmpresa are removed through
        /// the database service with a log entry; any other entity goes through its own service
        /// with a typed id. A foreign-key conflict becomes a readable message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarEntidad(string entidad, string id)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos iServiciosBaseDatos = (IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");
                IServiciosBitacora iServiciosBitacora = (IServiciosBitacora) ctx.GetObject("ServiciosBitacora");
                SessionManager objsm = new SessionManager();

                #region Validaciones
                if (entidad == "Usuario")
                {
                    // Both ids are parsed as int; a non-numeric id throws FormatException, which
                    // reaches the last handler.
                    if (int.Parse(id) == int.Parse(objsm.idUsuario.ToString()))
                    {
                        return new JsonDataResult(JsonManager.CreateJSONMessage(false,"No se puede eliminar el Usuario ya que se encuentra conectado al Sistema, ingrese con otro Usuario.", string.Empty));
                    }
                }

                if (entidad == "Sucursal")
                {
                    if (int.Parse(id) == int.Parse(objsm.idSucursal.ToString()))
                    {
                        return new JsonDataResult(JsonManager.CreateJSONMessage(false, "Actualmente se encuentra conectado a esta Sucursal, para poder eliminarla ingrese con otra Sucursal.", string.Empty));
                    }
                }

                if (entidad == "Empresa")
                {     
                    if (int.Parse(id) == int.Parse(objsm.idEmpresa.ToString()))
                    {
                        return new JsonDataResult(JsonManager.CreateJSONMessage(false, "Actualmente se encuentra conectado a esta Empresa, para poder eliminarla ingrese con otra Empresa.", string.Empty));
                    }
                }
                #endregion

                if (entidad != "Empresa" && entidad != "Sucursal" && entidad != "Disponible" && entidad != "AreaEmpresa")
                {
                    // Creates an instance of the entity's type from its name. The name of that
                    // type's Id property then chooses how the id string is parsed.
                    dynamic objeto = Activator.CreateInstance(((object) JsonManager.ConvertStringToObject(entidad)).GetType());
                    string tipoId = objeto.GetType().GetProperty("Id").PropertyType.Name;

                    if (entidad == "Cliente")
                    {
                        // Cliente is replaced by an instance built with the Cliente(bool)
                        // constructor, passing true.
                        objeto = new Cliente(true);
                    }

                    dynamic param = new object();
                    
                    // With an Id of type Int64, the id "42" becomes the long 42. For any type name
                    // not listed, param stays a bare object.
                    switch (tipoId)
                    {
                        case "int":
                            param = int.Parse(id);
                            break;
                        case "Int16":
                            param = Int16.Parse(id);
                            break;
                        case "Int32":
                            param = Int32.Parse(id);
                            break;
                        case "Int64":
                            param = Int64.Parse(id);
                            break;
                        case "long":
                            param = Int64.Parse(id);
                            break;
                        case "Long":
                            param = Int64.Parse(id);
                            break;
                    }

                    // The supervisor's close screen names the older class; its service deletes the mapped close, read with its lists.
                    if (entidad == "CorteCajaSupervisor")
                        objeto = EjecutarMetodoServicio(entidad, "FindById", new object[] { param });

                    try
                    {
                        // MovimientoCXC and MovimientoCXP are loaded with FindById and removed
                        // through EliminarMovimiento. Every other entity gets its Id set on the
                        // instance and is passed to Delete.
                        if (entidad != "MovimientoCXC" && entidad != "MovimientoCXP")
                        {
                            // For PolizaGenerar, EliminarRelacionPolizas runs before Delete, so
                            // the poliza's relations are removed before the poliza itself.
                            if (entidad == "PolizaGenerar") 
                            {
                                EjecutarMetodoServicio(entidad, "EliminarRelacionPolizas", new object[] { param });
                            }

                            objeto.GetType().GetProperty("Id").SetValue(objeto, param, null);
                            EjecutarMetodoServicio(entidad, "Delete", new object[] { objeto });
                        }
                        else
                        {
                            dynamic movimiento = EjecutarMetodoServicio(entidad, "FindById", new object[] { param });
                            EjecutarMetodoServicio(entidad, "EliminarMovimiento", new object[] { movimiento });
                        }
                        
                        // Commits on the database name held in the new SessionManager, while the
                        // error paths roll back on smgr.currentDataBase.
                        NHibernateHelper.Instance.CommitTransactionOn(objsm.currentDataBase.ToString());
                    }
                    catch (HibernateException hex)
                    {
                        // SQL Server error 547 is a constraint conflict. The inner exception is
                        // cast to SqlException to read its number.
                        if (((SqlException)hex.InnerException).Number == 547)
                        {
                            // The English message is reduced to its referencing objects. For
                            // example, text ending in ...database "Db", table "dbo.Ventas", column
                            // 'idCliente'. becomes "Base de Datos: Db, Tabla:  dbo.Ventas,
                            // Columna:  idCliente." after the replacements.
                            string referenciasConflicto = hex.InnerException.Message.Replace("The DELETE statement conflicted with the REFERENCE constraint ", "").Replace("'", "").Replace("\"", "").Replace("The conflict occurred in database ", "Base de Datos: ").Replace("table", "Tabla: ").Replace("column", "Columna: ").Replace("The statement has been terminated.", "").Replace("\n", "").Replace("\r", "");
                            // The text is cut from "Tabla" to the end, commas are removed, and
                            // line breaks are placed before Tabla and Columna. The example then
                            // reads "\r\nTabla:  dbo.Ventas \r\nColumna:  idCliente.".
                            referenciasConflicto = referenciasConflicto.Substring(referenciasConflicto.IndexOf("Tabla"), referenciasConflicto.Length - referenciasConflicto.IndexOf("Tabla")).Replace(",", "").Replace("Tabla", "\r\nTabla").Replace("Columna", "\r\nColumna");
                            LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(hex);
                            NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                            return new JsonDataResult(JsonManager.CreateJSONMessage(false, "No se puede eliminar el registro, tiene la siguiente relación: " + referenciasConflicto, string.Empty));
                        }
                    }
                    catch (VelleLioException ex)
                    {
                        NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                        return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
                    }
                }
                else
                {
                    // Empresa, Sucursal, Disponible or AreaEmpresa path. It records a Baja entry
                    // in the log with the session's company, branch and user names and ids, then
                    // deletes through EliminarEmpresaSucursal using the current transaction.
                    int idEmpresa = int.Parse(objsm.idEmpresa.ToString());
                    int idSucursal = int.Parse(objsm.idSucursal.ToString());
                    int idUsuario = int.Parse(objsm.idUsuario.ToString());
                    string nombreEmpresa = objsm.nombreEmpresa.ToString();
                    string nombreSucursal = objsm.nombreSucursal.ToString();
                    string nombreUsuario = objsm.nombreUsuario.ToString();
                    Bitacora bitacora = new Bitacora(idEmpresa, nombreEmpresa, idSucursal, nombreSucursal,idUsuario, nombreUsuario, entidad, EnumTipoMovimiento.Baja, "Baja: " + entidad);
                    iServiciosBitacora.GrabarBitacora(bitacora, objsm.cadenaConexion.ToString(), true);

                    // The open SqlTransaction for the session's database is taken from
                    // NHibernateHelper and handed over, so the delete runs inside it.
                    SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(objsm.currentDataBase.ToString());
                    iServiciosBaseDatos.EliminarEmpresaSucursal(int.Parse(id), transaccion, entidad);
                }
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", string.Empty));
            }
            catch (HibernateException hex)
            {
                // Same 547 translation as the inner handler, for Hibernate errors raised outside
                // that inner try; any other Hibernate error is rethrown after no rollback here.
                if (((SqlException)hex.InnerException).Number == 547)
                {
                    string referenciasConflicto = hex.InnerException.Message.Replace("The DELETE statement conflicted with the REFERENCE constraint ", "").Replace("'", "").Replace("\"", "").Replace("The conflict occurred in database ", "Base de Datos: ").Replace("table", "Tabla: ").Replace("column", "Columna: ").Replace("The statement has been terminated.", "").Replace("\n", "").Replace("\r", "");
                    referenciasConflicto = referenciasConflicto.Substring(referenciasConflicto.IndexOf("Tabla"), referenciasConflicto.Length - referenciasConflicto.IndexOf("Tabla")).Replace(",", "").Replace("Tabla", "\r\nTabla").Replace("Columna", "\r\nColumna");
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(hex);
                    NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                    return new JsonDataResult(JsonManager.CreateJSONMessage(false, "No se puede eliminar el registro, tiene la siguiente relación: " + referenciasConflicto, string.Empty));
                }
                throw hex;
            }
            catch (VelleLioException ex)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
            catch (Exception ex)
            {
                // Last handler. It returns the inner exception's message when there is one, which
                // is where an error raised inside a service called through EjecutarMetodoServicio
                // appears.
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                if (ex.InnerException != null)
                {
                    return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.InnerException.Message, string.Empty));
                }
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
        }
    }
}
