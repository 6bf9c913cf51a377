/*
 * Serves JSON endpoints for projects, project phases, time records, expenses, budget assignments,
 * user hourly cost and project analysis. Each action fetches its service by name from the Spring
 * application context. Where the input is an object, the action decodes Base64-wrapped JSON into
 * an entity, then calls the service and serializes the outcome into a JsonDataResult. Save actions
 * pick Save or Update from the entity Id. In most save and delete actions, failures are logged and
 * rolled back on the database named by the shared SessionManager. Replies take several shapes:
 * serialized entities, "false|message" strings and hand-built {success,message} objects.
 */
using System;
using System.Web.Mvc;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using NHibernate.Criterion;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using Spring.Context;
using VelleLio.Base.Security;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public class ProyectosController : SuperAdminController
    {
        /// <summary>
        /// Created with the controller; only its currentDataBase is read, and it names the database
        /// whose transaction the catch blocks roll back.
        /// </summary>
        SessionManager smgr = new SessionManager();
        public ProyectosController() { }

        #region BuscarProyecto

        /// <summary>
        /// Looks up one project by its key within a company and branch and returns it serialized as
        /// the service hands it back.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarProyecto(string claveProyecto, int idEmpresa, int idSucursal)
        {
            // Each action asks for the registered Spring context afresh rather than holding
            // services in fields.
            IApplicationContext context = ContextRegistry.GetContext();

            // A direct cast, so an object under this name that does not implement the interface
            // throws InvalidCastException rather than giving null.
            IServiciosProyecto serviciosProyecto =
                (IServiciosProyecto)context.GetObject("ServiciosProyecto");

            Proyecto proyecto = serviciosProyecto.BuscarProyectoXClave(claveProyecto, idEmpresa, idSucursal);


            // The entity is serialized as returned, with no wrapper or success flag.
            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(proyecto));
            return result;
        }

        /// <summary>
        /// Buscar la Asignación Presupuesto del Proyecto
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult BuscarAsignacionPresupuestoProyecto(string strEntidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosAsignacionPresupuestoProyecto serviciosAsignacionPresupuestoProyecto =
                (IServiciosAsignacionPresupuestoProyecto)context.GetObject("ServiciosAsignacionPresupuestoProyecto");

            // strEntidad is Base64 text wrapping JSON; the deserialized entity serves as the
            // search criteria passed to the service.
            AsignacionPresupuestoProyecto _entidad = (AsignacionPresupuestoProyecto)
                     JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoProyecto), EncryptionHelper.Base64Decode(strEntidad));

            AsignacionPresupuestoProyecto asignacionPresupuestoProyecto = serviciosAsignacionPresupuestoProyecto.BuscarAsignacionPresupuestoProyecto(_entidad);

            // Returns the assignment the service finds, serialized without a success wrapper.
            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(asignacionPresupuestoProyecto));
            return result;
        }

        /// <summary>
        /// Buscar la fase del proyecto por id
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult BuscarFaseProyectoXId(int IdFaseProyecto)
        {
            FaseProyecto faseProyecto = new FaseProyecto();
            // Ids of zero or below skip the lookup and return the empty FaseProyecto created
            // above, so the client receives a blank object rather than an error.
            if (IdFaseProyecto > 0)
            {
                IApplicationContext context = ContextRegistry.GetContext();

                IServiciosFaseProyecto serviciosFaseProyecto =
                    (IServiciosFaseProyecto)context.GetObject("ServiciosFaseProyecto");

                faseProyecto = serviciosFaseProyecto.FindById(IdFaseProyecto);
            }

            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(faseProyecto));
            return result;
        }
        #endregion

        /// <summary>
        /// Metodo GuardarActualizarProyecto encargado del guardado de la entidad Proyecto.
        /// </summary>
        /// <param name="_strEntidad"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarProyecto(string _strEntidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProyecto serviciosProyecto =
                (IServiciosProyecto)context.GetObject("ServiciosProyecto");

            // Decoding and deserializing sit outside the try block, so malformed Base64 or JSON
            // escapes as an exception instead of the "false|" reply.
            Proyecto _entidad = (Proyecto)
                     JsonManager.ConvertJsonToObject(typeof(Proyecto), EncryptionHelper.Base64Decode(_strEntidad));

            try
            {
                // Id 0 marks an unsaved entity: a payload with Id 0 goes to Save, and one with Id
                // 15 goes to Update.
                if (_entidad.Id == 0)
                {
                    serviciosProyecto.Save(_entidad);
                }
                else
                {
                    serviciosProyecto.Update(_entidad);
                }

                // The reply serializes the same object that was passed to Save or Update, with
                // whatever state those calls left on it.
                JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(_entidad));
                return result;
            }
            catch (Exception ex)
            {
                // The logger is named after the request URL, so logged errors group by endpoint
                // address.
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                // Rolls back the open transaction on the session's current database, then replies
                // with "false|" followed by the exception text.
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("false|" + ex.Message);
            }
        }

        #region Cuentas Proyecto

        /// <summary>
        /// Entidad para la cargar de combo de las cuentas para la carga de los proyectos.
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasProyecto()
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosCuentaProyecto serviciosCuentaProyecto =
                (IServiciosCuentaProyecto)context.GetObject("ServiciosCuentaProyecto");

            // Returns every account unfiltered, for filling a selection list.
            IList<CuentaProyecto> _entidad = serviciosCuentaProyecto.FindAll();

            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(_entidad));
            return result;

        }

        #endregion

        #region Eliminar Proyecto

        /// <summary>
        /// Elimina el proyecto que coincida con el Id
        /// </summary>
        /// <param name="idProyecto"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EliminarProyecto(int idProyecto)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProyecto serviciosProyecto =
                (IServiciosProyecto)context.GetObject("ServiciosProyecto");

            // The lookup runs outside the try block, so only failures of Delete itself become the
            // fixed relation message.
            Proyecto _entidad = serviciosProyecto.FindById(idProyecto);

            String success = "true";
            String message = "";
            try
            {
                serviciosProyecto.Delete(_entidad);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                // Rolls back the failed delete on the session's current database before the reply
                // is built.
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                success = "false";
                // Whatever the exception, the client sees this fixed message about links to other
                // modules; the actual cause is only in the log.
                message = "No se puede eliminar el Proyecto por que tiene relación con otro módulo.";
            }
            // Built by concatenation with unquoted keys; for example, a successful delete gives
            // {success:true,message:''}.
            JsonDataResult result = new JsonDataResult("{success:" + success + ",message:'" + message + "'}");

            return result;
        }
        #endregion

        #region Proyecto Tiempo

        /// <summary>
        /// Metodo para obtener los registros de un Proyecto de Tiempo por Detalle.
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult BuscarProyectoTiempo(string strEntidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosProyectoTiempo serviciosProyectoTiempo =
                (IServiciosProyectoTiempo)context.GetObject("ServiciosProyectoTiempo");

            ProyectoTiempo _entidad = (ProyectoTiempo)
                    JsonManager.ConvertJsonToObject(typeof(ProyectoTiempo), EncryptionHelper.Base64Decode(strEntidad));

            // The decoded ProyectoTiempo acts as search criteria for the service, and the match is
            // serialized without a wrapper.
            ProyectoTiempo proyectoTiempo = serviciosProyectoTiempo.BuscarProyectoTiempo(_entidad);

            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(proyectoTiempo));
            return result;
        }

        /// <summary>
        /// Busca los datos del Ultimo Proyecto Tiempo del usuario seleccionado.
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult BuscarUltimoProyectoTiempo(int idUsuario)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosProyectoTiempo serviciosProyectoTiempo =
                (IServiciosProyectoTiempo)context.GetObject("ServiciosProyectoTiempo");

            // Returns the latest time record that the service finds for the given user.
            ProyectoTiempo proyectoTiempo = serviciosProyectoTiempo.BuscarUltimoProyectoTiempo(idUsuario);

            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(proyectoTiempo));
            return result;
        }

        /// <summary>
        /// Metodo GuardarActualizarProyectoTiempo encargado del guardado de la entidad Proyecto Tiempo.
        /// </summary>
        /// <param name="_strEntidad"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarProyectoTiempo(string _strEntidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProyectoTiempo serviciosProyectoTiempo =
                (IServiciosProyectoTiempo)context.GetObject("ServiciosProyectoTiempo");

            ProyectoTiempo _entidad = (ProyectoTiempo)
                     JsonManager.ConvertJsonToObject(typeof(ProyectoTiempo), EncryptionHelper.Base64Decode(_strEntidad));

            try
            {
                // Same Id rule as the project save: 0 inserts, and any other value updates.
                if (_entidad.Id == 0)
                {
                    serviciosProyectoTiempo.Save(_entidad);
                }
                else
                {
                    serviciosProyectoTiempo.Update(_entidad);
                }

                // Echoes the passed ProyectoTiempo after Save or Update.
                JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(_entidad));
                return result;
            }
            catch (Exception ex)
            {
                // Logs under the request URL, rolls back, and returns "false|" plus the exception
                // text, matching the project save.
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("false|" + ex.Message);
            }
        }

        /// <summary>
        /// Busca el Costo Hora del usuario seleccionado.
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCostoHoraUsuario(int idUsuario)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosUsuario serviciosUsuario =
                (IServiciosUsuario)context.GetObject("ServiciosUsuario");

            Usuario usuario = serviciosUsuario.FindById(idUsuario);

            // The hourly cost travels in the message field as an unquoted number, so a cost of
            // 150.5 gives {success:'true', message:150.5 }. Here success is the string 'true',
            // unlike the bare boolean in the delete replies.
            JsonDataResult result = new JsonDataResult("{success:'true', message:" + usuario.CostoHora.ToString() + " }");
            return result;
        }

        /// <summary>
        /// Obtiene los proyectos asignados al Usuario.
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerProyectosUsuario(int idUsuario)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosProyecto serviciosProyecto =
                (IServiciosProyecto)context.GetObject("ServiciosProyecto");

            // Filters in memory: all projects are loaded, and each one is kept when any of its
            // ProyectoUsuario entries points at idUsuario.
            IList<Proyecto> proyectoSalida = new List<Proyecto>();
            IList<Proyecto> lstProyecto = serviciosProyecto.FindAll();
            foreach (Proyecto proyecto in lstProyecto)
            {
                foreach (ProyectoUsuario usuario in proyecto.Usuarios)
                {
                    if (usuario.Usuario.Id == idUsuario)
                    {
                        proyectoSalida.Add(proyecto);
                        // Stops scanning that project's users after the first match, so a project
                        // is added only once. For example, with users 3, 7, 7 and idUsuario 7, the
                        // project is added a single time.
                        break;
                    }
                }
            }

            // An empty list is serialized when the user belongs to no project.
            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(proyectoSalida));
            return result;
        }

        #endregion

        #region Proyecto Gasto

        /// <summary>
        /// Metodo para obtener los registros de un Proyecto de Gasto por Detalle.
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult BuscarProyectoGasto(string strEntidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosProyectoGasto serviciosProyectoGasto =
                (IServiciosProyectoGasto)context.GetObject("ServiciosProyectoGasto");

            // The decoded ProyectoGasto is the search criteria, and the match is serialized
            // without a wrapper.
            ProyectoGasto _entidad = (ProyectoGasto)
                    JsonManager.ConvertJsonToObject(typeof(ProyectoGasto), EncryptionHelper.Base64Decode(strEntidad));

            ProyectoGasto proyectoGasto = serviciosProyectoGasto.BuscarProyectoGasto(_entidad);

            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(proyectoGasto));
            return result;
        }

        /// <summary>
        /// Busca los datos del Ultimo Proyecto Gasto.
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult BuscarUltimoProyectoGasto()
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosProyectoGasto serviciosProyectoGasto =
                (IServiciosProyectoGasto)context.GetObject("ServiciosProyectoGasto");

            // Takes no filter; the service decides which expense record counts as the last one.
            ProyectoGasto proyectoGasto = serviciosProyectoGasto.BuscarUltimoProyectoGasto();

            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(proyectoGasto));
            return result;
        }

        /// <summary>
        /// Metodo GuardarActualizarProyectoGasto encargado del guardado de la entidad Proyecto Gasto.
        /// </summary>
        /// <param name="_strEntidad"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarProyectoGasto(string _strEntidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProyectoGasto serviciosProyectoGasto =
                (IServiciosProyectoGasto)context.GetObject("ServiciosProyectoGasto");

            // Decoded outside the try block, as in the other save actions, so bad input is not
            // turned into a "false|" reply.
            ProyectoGasto _entidad = (ProyectoGasto)
                     JsonManager.ConvertJsonToObject(typeof(ProyectoGasto), EncryptionHelper.Base64Decode(_strEntidad));

            try
            {
                if (_entidad.Id == 0)
                {
                    serviciosProyectoGasto.Save(_entidad);
                }
                else
                {
                    serviciosProyectoGasto.Update(_entidad);
                }

                // Replies with the passed expense object after Save or Update.
                JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(_entidad));
                return result;
            }
            catch (Exception ex)
            {
                // Logged under the request URL and rolled back; the client gets "false|" plus the
                // exception text.
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("false|" + ex.Message);
            }
        }

        /// <summary>
        /// Elimina el Proyecto Gasto que coincida con el Id
        /// </summary>
        /// <param name="idProyectoGasto"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EliminarProyectoGasto(int idProyectoGasto)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProyectoGasto serviciosProyectoGasto =
                (IServiciosProyectoGasto)context.GetObject("ServiciosProyectoGasto");

            ProyectoGasto _entidad = serviciosProyectoGasto.FindById(idProyectoGasto);

            String success = "true";
            String message = "";
            try
            {
                // Any failure of Delete is logged, rolled back and reported with the fixed message
                // below.
                serviciosProyectoGasto.Delete(_entidad);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                success = "false";
                message = "No se puede eliminar el Gasto por que tiene relación con otro módulo.";
            }
            // Same hand-built reply shape as EliminarProyecto.
            JsonDataResult result = new JsonDataResult("{success:" + success + ",message:'" + message + "'}");

            return result;
        }
        #endregion

        #region Asignación Presupuesto Proyecto

        /// <summary>
        /// Busca la ultima Asignación Presupuesto Proyecto seleccionado.
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult BuscarUltimaAsignacionPresupuestoProyecto(int idEmpresa, int idSucursal)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosAsignacionPresupuestoProyecto serviciosAsignacionPresupuestoProyecto =
                (IServiciosAsignacionPresupuestoProyecto)context.GetObject("ServiciosAsignacionPresupuestoProyecto");

            // Last assignment for the company and branch, as chosen by the service.
            AsignacionPresupuestoProyecto asignacionPresupuestoProyecto =
                serviciosAsignacionPresupuestoProyecto.BuscarUltimaAsignacionPresupuestoProyecto(idEmpresa, idSucursal);

            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(asignacionPresupuestoProyecto));
            return result;
        }

        /// <summary>
        /// Metodo GuardarActualizarAsignacionPresupuestoProyecto encargado del guardado de la entidad Asignación Presupuesto Proyecto.
        /// </summary>
        /// <param name="_strEntidad"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarAsignacionPresupuestoProyecto(string _strEntidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosAsignacionPresupuestoProyecto serviciosAsignacionPresupuestoProyecto =
                (IServiciosAsignacionPresupuestoProyecto)context.GetObject("ServiciosAsignacionPresupuestoProyecto");

            // The Base64 JSON input becomes the entity to save; 0 as Id inserts and any other
            // value updates.
            AsignacionPresupuestoProyecto _entidad = (AsignacionPresupuestoProyecto)
                     JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoProyecto), EncryptionHelper.Base64Decode(_strEntidad));

            String success = "true";
            String message = "";
            try
            {
                // This placeholder is replaced by the result of Save or Update in either branch.
                AsignacionPresupuestoProyecto asignacionPresupuestoProyecto = new AsignacionPresupuestoProyecto();

                if (_entidad.Id == 0)
                {
                    asignacionPresupuestoProyecto = serviciosAsignacionPresupuestoProyecto.Save(_entidad);
                }
                else
                {
                    asignacionPresupuestoProyecto = serviciosAsignacionPresupuestoProyecto.Update(_entidad);
                }
                // Unlike the other save actions, the reply uses the entity returned by the
                // service, serialized and Base64-encoded into message. Base64 output contains no
                // quote characters, so it fits inside the single-quoted field, and the client must
                // decode it.
                message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(asignacionPresupuestoProyecto));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                success = "false";
                // On failure the raw exception text goes into message, and success becomes false.
                message = ex.Message;
            }

            // message is single-quoted inside the built string, giving
            // {success:true,message:'<Base64 text>'} on success.
            JsonDataResult result = new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
            return result;
        }

        /// <summary>
        /// Llena el Combo del Detalle de la Asignación Presupuesto Proyecto.
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult LlenarComboAsignacionPresupuestoProyectoDetalle(int idFase, bool ingresos)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosAsignacionPresupuestoProyecto serviciosAsignacionPresupuestoProyecto =
                (IServiciosAsignacionPresupuestoProyecto)context.GetObject("ServiciosAsignacionPresupuestoProyecto");

            // idFase and the ingresos flag pass straight to the service, which builds the detail
            // list; that list is serialized without change.
            JsonDataResult result = new JsonDataResult(
                JsonManager.ConvertObjectToJSON(serviciosAsignacionPresupuestoProyecto.LlenarComboAsignacionPresupuestoProyectoDetalle(idFase, ingresos)));

            return result;
        }

        /// <summary>
        /// Elimina la Asignación Presupuesto Proyecto que coincida con el Id
        /// </summary>
        /// <param name="idAsignacionPresupuestoProyecto"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult EliminarAsignacionPresupuestoProyecto(int idAsignacionPresupuestoProyecto)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosAsignacionPresupuestoProyecto serviciosAsignacionPresupuestoProyecto =
                (IServiciosAsignacionPresupuestoProyecto)context.GetObject("ServiciosAsignacionPresupuestoProyecto");

            // The lookup runs before the try block, so a failing FindById is not turned into the
            // fixed message.
            AsignacionPresupuestoProyecto _entidad = serviciosAsignacionPresupuestoProyecto.FindById(idAsignacionPresupuestoProyecto);

            String success = "true";
            String message = "";
            try
            {
                serviciosAsignacionPresupuestoProyecto.Delete(_entidad);
            }
            catch
            {
                // Any delete failure yields success false with this fixed relation message.
                success = "false";
                message = "No se puede eliminar la Asignación de Presupuesto por que tiene relación con otro módulo.";
            }
            JsonDataResult result = new JsonDataResult("{success:" + success + ",message:'" + message + "'}");

            return result;
        }

        #endregion

        #region Análisis del Proyecto

        /// <summary>
        /// Obtiene el Análisis del Proyecto por Id del Proyecto
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAnalisisProyecto(int idProyecto)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosAnalisisProyecto serviciosAnalisisProyecto = (IServiciosAnalisisProyecto)context.GetObject("ServiciosAnalisisProyecto");

            // Serializes whatever analysis object the service builds for idProyecto, with no
            // success wrapper.
            JsonDataResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(serviciosAnalisisProyecto.ObtnerAnalisisProyecto(idProyecto)));
            return result;
        }

        /// <summary>
        /// Prepares a printable analysis report: it stores report parameters and report rows in the
        /// ASP.NET session under ImpresionParametros and ImpresionListObject, and replies only
        /// {success:true}.
        /// </summary>
        public ActionResult GuardarParametrosAnalisisProyecto(string strEntidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosAnalisisProyecto serviciosAnalisisProyecto = (IServiciosAnalisisProyecto)context.GetObject("ServiciosAnalisisProyecto");
            ParametrosReporteDTO parametrosReporteDTO = new ParametrosReporteDTO();
            // Only Entidad, Titulo and TipoReporte carry values, with TipoReporte being the string
            // "true"; the remaining text fields are set to empty strings.
            parametrosReporteDTO.Entidad = "AnalisisProyecto";
            parametrosReporteDTO.Titulo = "Reporte de Análisis de Proyecto";
            parametrosReporteDTO.TipoReporte = "true";
            parametrosReporteDTO.Hql = "";
            parametrosReporteDTO.IsTotalesDetalles = "";
            parametrosReporteDTO.NombrePantalla = "";
            parametrosReporteDTO.NumeroCeros = "";

            // Session.Add overwrites an existing key, so each call replaces the parameters of the
            // previous report in this session.
            Session.Add("ImpresionParametros", parametrosReporteDTO);

            // The decoded AnalisisProyecto is passed to the service to produce the report rows.
            AnalisisProyecto _entidad = (AnalisisProyecto)
                     JsonManager.ConvertJsonToObject(typeof(AnalisisProyecto), EncryptionHelper.Base64Decode(strEntidad));

            // The cast requires the service to return a List<object>; any other list type throws
            // InvalidCastException here, before the success reply.
            Session.Add("ImpresionListObject", (List<object>)serviciosAnalisisProyecto.ObtenerAnalisisProyectoReporte(_entidad));

            // The reply carries no data; the report content lives only in the session.
            return new JsonDataResult("{success:true}");
        }

        #endregion
    }
}
