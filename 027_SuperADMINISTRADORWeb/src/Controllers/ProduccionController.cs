/*
 * Serves the JSON actions behind the production screens: post-production headers and their detail
 * rows, unit production runs (apply, unapply, cancel, header edit, delete), direct and indirect
 * cost movements, annual production goals and classified raw materials. Each action looks up its
 * business service by object name in the Spring application context, calls one or two service
 * methods and returns the serialized result through JsonDataResult. Failures come back in the
 * response body rather than as HTTP errors: an empty string, a fixed message, or "Error " followed
 * by a reason. Many failure paths first roll back the current NHibernate transaction.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ProduccionController : SuperAdminController
    {


        /// <summary>
        /// Returns the post-production folio to move to, as {success:true,message:'&lt;folio&gt;'}.
        /// tipo 1 gives the lowest folio and 4 the highest. 2 gives the nearest lower folio, and
        /// any other value the nearest higher one, falling back to the lowest or highest when none
        /// exists. Example with folios 5, 8 and 12: folio 8 with tipo 2 gives 5 and with tipo 3
        /// gives 12. Folio 12 with tipo 3 finds nothing higher and falls back to the highest, 12.
        /// When the company and branch have no rows at all, the result is 1.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult PostProduccionNavegacionClave(int idEmpresa, int idSucursal, int folio, int tipo)
        {
            // The transaction is taken from NHibernateHelper so the scalar query runs inside the
            // request's open transaction rather than on a separate connection.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = "";

            // Shared FROM/WHERE fragment, limited to one company and branch. It starts with "
            // from" so it can be appended directly after any select list.
            string queryGeneral = string.Format(" from tblPostProduccion p where p.idEmpresa={0} and p.idSucursal={1} ", idEmpresa, idSucursal);
            // The aggregate gives NULL when no rows match, and isnull turns that into 1, so the
            // query always yields a number.
            string queryAnterior = string.Format("select isnull((select top 1 min(p.folio) {0}),1)", queryGeneral);
            // Text replacement turns the lowest-folio query into the highest-folio query. It works
            // because "min" occurs only once in the built string.
            string querySiguiente = queryAnterior.Replace("min", "max");
            
            // Types 1 and 4 jump to an end of the range and need no current folio.
            if (tipo == 1 || tipo == 4)
            {
                query = tipo == 1 ? queryAnterior : querySiguiente;
            }
            else
            {
                // For tipo 2 the filter is "folio < current" with descending order, so top 1 is
                // the closest lower folio. Other types use ">" with the default ascending order,
                // so top 1 is the closest higher folio. When the subquery finds no row, isnull
                // substitutes the matching end-of-range query.
                query = string.Format(
                    "select isnull(( select top 1 p.folio {0}  and p.folio {1} {2} order by p.idEmpresa,p.idSucursal ,p.folio {3} ),({4}))",
                    queryGeneral, tipo == 2 ? "<" : ">", folio, tipo == 2 ? "desc" : "", tipo == 2 ? queryAnterior : querySiguiente);
            }
            // ExecuteScalar returns the single value, and Convert.ToInt32 turns it into the folio
            // written into the response.
            int idProduccion = Convert.ToInt32(serviciosBase.ExecuteScalar(transaction,query));
            return new JsonDataResult("{success:true,message:'" + idProduccion + "'}");
        } 

        /// <summary>
        /// Returns the cost movement detail lines for one company, branch and cost id as JSON. Any
        /// exception gives an empty body, with no rollback.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idCostoDI)
        {
            List<CostoDirectosIndirectosMovimientoDetalle> costoMovimientoDetalle = new List<CostoDirectosIndirectosMovimientoDetalle>();
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCostoDirectosIndirectosMovimientoDetalle servicioCostoMovimientoDetalle = (IServiciosCostoDirectosIndirectosMovimientoDetalle)ctx.GetObject("ServiciosCostoDirectosIndirectosMovimientoDetalle");
            try
            {
                costoMovimientoDetalle = servicioCostoMovimientoDetalle.BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(idEmpresa, idSucursal, idCostoDI);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(costoMovimientoDetalle));
            }
            catch
            {
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// parametrosSL is split on '|' and read by position: 0 holds lines, 1 holds article types,
        /// 2 holds a date as yyyyMMdd, and 3 holds a JSON list of article/quality entries. An empty
        /// position keeps its default: an empty string, or the current date and time for the date.
        /// Fewer than four segments make GetValue throw before the try block, so that error is not
        /// turned into an empty response.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaInventarioProduccionParaResumenDireccion(string parametrosSL)
        {
            string lineas = "", tipoArticulos = "";
            DateTime fecha = DateTime.Now;
            string articulos = "", cuentasInventario = "", calificadores = "";
            ListaArticuloCalidadFotografia listaArticulos = new ListaArticuloCalidadFotografia();
            string[] splits = parametrosSL.Split(Convert.ToChar("|"));

            if (!string.IsNullOrEmpty(splits.GetValue(0).ToString()))
                lineas = splits.GetValue(0).ToString();
            if (!string.IsNullOrEmpty(splits.GetValue(1).ToString()))
                tipoArticulos = splits.GetValue(1).ToString();
            // Characters 0-3 are read as the year, 4-5 as the month and 6-7 as the day. Any other
            // layout throws from Substring, Convert.ToInt32 or the DateTime constructor.
            if (!string.IsNullOrEmpty(splits.GetValue(2).ToString()))
                fecha = new DateTime(
                    Convert.ToInt32(splits.GetValue(2).ToString().Substring(0, 4)),
                    Convert.ToInt32(splits.GetValue(2).ToString().Substring(4, 2)),
                    Convert.ToInt32(splits.GetValue(2).ToString().Substring(6, 2))
                );
            string arreglo = string.Empty;
            if (!string.IsNullOrEmpty(splits.GetValue(3).ToString()))
            {
                arreglo = splits.GetValue(3).ToString();
                // The fourth segment is deserialized into the article list that is later passed to
                // the service. An empty segment leaves an empty list.
                listaArticulos = (ListaArticuloCalidadFotografia)JsonManager.ConvertJsonToObject(typeof(ListaArticuloCalidadFotografia), splits.GetValue(3).ToString());
                if (listaArticulos.Count > 0)
                {
                    List<long> articuloLista = new List<long>();
                    List<int> cuentasLista = new List<int>();
                    List<int> calificadorLista = new List<int>();
                    // Builds three lists that stay the same length: one id per entry, with 0 where
                    // the article, inventory account or quality rater is null. Example: entries
                    // (article 3, account 7) and (article 4, no account) give "3,4" and "7,0".
                    foreach (ArticuloCalidadFotografia aux in listaArticulos)
                    {
                        if (aux.Articulo != null)
                            articuloLista.Add(aux.Articulo.Id);
                        else
                            articuloLista.Add(0);

                        if (aux.CuentadeInventario != null)
                            cuentasLista.Add(aux.CuentadeInventario.Id);
                        else
                            cuentasLista.Add(0);

                        if (aux.CalificadorCalidad != null)
                            calificadorLista.Add(aux.CalificadorCalidad.Id);
                        else
                            calificadorLista.Add(0);
                    }
                    articulos = string.Join(",", articuloLista);
                    cuentasInventario = string.Join(",", cuentasLista);
                    calificadores = string.Join(",", calificadorLista);
                }
            }
            List<ExistenciaCostoParametros> listPos = new List<ExistenciaCostoParametros>();
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProduccionInsumos servicioExistencia = (IServiciosProduccionInsumos)ctx.GetObject("ServiciosProduccionInsumos");
            IServiciosPostProduccion servicioPostProduccion = (IServiciosPostProduccion)ctx.GetObject("ServiciosPostProduccion");
            try
            {
                // The service receives the lines, types, date and deserialized article list. Any
                // exception gives an empty body.
                listPos = servicioPostProduccion.ObtenerListaInventarioProduccionParaResumenDireccion(lineas, tipoArticulos,fecha,listaArticulos);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listPos));
            }
            catch
            {
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Returns the next post-production folio for the company, branch, shift and date as the
        /// plain string of the service result. An empty date means the current moment. A non-empty
        /// one is parsed with Convert.ToDateTime under the current culture and throws if it cannot
        /// be read.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioSiguientePostProduccion(int IdEmpresa, int idSucursal, int turno, string fecha)
        {
            DateTime fechaAux = DateTime.Now;
            if (!string.IsNullOrEmpty(fecha))
                fechaAux = Convert.ToDateTime(fecha);

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPostProduccion servicioPostProduccion = (IServiciosPostProduccion)ctx.GetObject("ServiciosPostProduccion");
            return new JsonDataResult(servicioPostProduccion.ObtenerFolioSiguientePostProduccion(IdEmpresa, idSucursal, turno, fechaAux).ToString());
        }

        /// <summary>
        /// Looks up one post-production record by company, branch, shift, date and folio.
        /// esBusquedaPorFecha is passed on to the service unchanged. The date handling is the same
        /// as in ObtenerFolioSiguientePostProduccion.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPostProduccionPorPropiedades(int IdEmpresa, int idSucursal, int turno, string fecha, int folio, bool esBusquedaPorFecha)
        {
            DateTime fechaAux = DateTime.Now;
            if (!string.IsNullOrEmpty(fecha))
                fechaAux = Convert.ToDateTime(fecha);

            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPostProduccion servicioPostProduccion = (IServiciosPostProduccion)ctx.GetObject("ServiciosPostProduccion");
            PostProduccion entity = servicioPostProduccion.ObtenerPostProduccionPorPropiedades(IdEmpresa, idSucursal, turno, fechaAux, folio, esBusquedaPorFecha);
            if (entity != null)
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
            else
            {
                // When nothing is found, the current transaction is rolled back and a fixed
                // message is returned instead of JSON. Callers must tell the two results apart by
                // their content.
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("Producción no encontrada");
            }
        }

        /// <summary>
        /// Returns every classified raw material record as JSON. A null result from FindAll rolls
        /// back and returns an error message, while an empty list is still serialized normally.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListadeMateriasPrimasClasificadas()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProduccionMateriasPrimasClasificadas servicio = (IServiciosProduccionMateriasPrimasClasificadas)ctx.GetObject("ServiciosProduccionMateriasPrimasClasificadas");
            IList<ProduccionMateriasPrimasClasificadas> dataSource = servicio.FindAll();
            if (dataSource != null)
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(dataSource));
            else
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("ERROR, Lista no registrada");
            }
        }

        /// <summary>
        /// Returns the production goal and forecast for the given year. When none is stored, it
        /// rolls back and returns a fixed message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMetaAnualProduccion(int anio)
        {
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProduccionMetaPronosticoAnual servicio = (IServiciosProduccionMetaPronosticoAnual)ctx.GetObject("ServiciosProduccionMetaPronosticoAnual");
            ProduccionMetaPronosticoAnual entity = servicio.BuscarMetaAnualProduccion(anio);
            if (entity != null)
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
            else
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("No hay Metas Capturadas");
            }
        }

        /// <summary>
        /// Deserializes the posted JSON into a goal entity. An Id of 0 is treated as a new record
        /// and saved, and any other Id updates the existing row. The entity is returned with
        /// whatever the service set on it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarProduccionMetaPronosticoAnual(string obj)
        {
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            ProduccionMetaPronosticoAnual entity = (ProduccionMetaPronosticoAnual)JsonManager.ConvertJsonToObject(typeof(ProduccionMetaPronosticoAnual), obj);
            IServiciosProduccionMetaPronosticoAnual servicio = (IServiciosProduccionMetaPronosticoAnual)ctx.GetObject("ServiciosProduccionMetaPronosticoAnual");
            if (entity.Id == 0)
                servicio.Save(entity);
            else
                servicio.Update(entity);

            if (entity != null)
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
            else
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("Error al Guardar las Metas");
            }
        }

        /// <summary>
        /// Applies a post-production record. The service reports business rejection by filling
        /// RazonesNoAplicada instead of throwing, so a non-empty value becomes "Error " plus the
        /// reasons. An exception gives an empty body, without the rollback used by the unit
        /// production actions.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarProduccionPostProduccion(int idProduccion)
        {
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPostProduccion servicio = (IServiciosPostProduccion)ctx.GetObject("ServiciosPostProduccion");
            try
            {
                PostProduccion entity = servicio.AplicarProduccionPostProduccion(idProduccion);
                if (string.IsNullOrEmpty(entity.RazonesNoAplicada))
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
                else
                    return new JsonDataResult("Error " + entity.RazonesNoAplicada);
            }
            catch
            {
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// soloCalcularCostos is true when the request omits it. A rejection is reported through
        /// RazonesNoTerminada. An exception rolls back the current transaction and returns "Error "
        /// plus the exception message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarProduccionUnitaria(int idProduccionUnitaria, bool soloCalcularCostos = true)
        {
            
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria servicio = (IServiciosProduccionUnitaria)ctx.GetObject("ServiciosProduccionUnitaria");
            try
            {
                ProduccionUnitaria entity = servicio.AplicarProduccionUnitaria(idProduccionUnitaria, soloCalcularCostos);
                if (string.IsNullOrEmpty(entity.RazonesNoTerminada))
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
                else
                    return new JsonDataResult("Error " + entity.RazonesNoTerminada);
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Reverses the application of a post-production record. The result is read the same way as
        /// in AplicarProduccionPostProduccion, but an exception here rolls back and returns its
        /// message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DesAplicarPostProduccion(int idPostProduccion)
        {
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPostProduccion servicio = (IServiciosPostProduccion)ctx.GetObject("ServiciosPostProduccion");
            try
            {
                PostProduccion entity = servicio.DesAplicarPostProduccion(idPostProduccion);
                if (string.IsNullOrEmpty(entity.RazonesNoAplicada))
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
                else
                    return new JsonDataResult("Error " + entity.RazonesNoAplicada);
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Reverses an applied unit production. A rejection is reported through RazonesNoTerminada,
        /// and an exception rolls back and is reported by its message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DesAplicarProduccionUnitaria(int idProduccionUnitaria)
        {
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria servicio = (IServiciosProduccionUnitaria)ctx.GetObject("ServiciosProduccionUnitaria");
            try
            {
                ProduccionUnitaria entity = servicio.DesAplicarProduccionUnitaria(idProduccionUnitaria);
                if (string.IsNullOrEmpty(entity.RazonesNoTerminada))
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
                else
                    return new JsonDataResult("Error " + entity.RazonesNoTerminada);
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Cancels a unit production, passing the cancellation reasons to the service. The result
        /// handling matches the other unit production actions.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CancelarProduccionUnitaria(int idProduccionUnitaria, string razonesCancelacion)
        {
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria servicio = (IServiciosProduccionUnitaria)ctx.GetObject("ServiciosProduccionUnitaria");
            try
            {
                ProduccionUnitaria entity = servicio.CancelarProduccionUnitaria(idProduccionUnitaria, razonesCancelacion);
                if (string.IsNullOrEmpty(entity.RazonesNoTerminada))
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
                else
                    return new JsonDataResult("Error " + entity.RazonesNoTerminada);
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Changes only the voucher and production-order series and folio of a unit production
        /// header, through the service. A non-empty RazonesNoTerminada is reported as an error.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EditarEncabezadoProduccionUnitaria(int idProduccionUnitaria, string serieComprobanteGenera, string folioComprobanteGenera, string serieOrdenProduccion, string folioOrdenProduccion)
        {
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria servicio = (IServiciosProduccionUnitaria)ctx.GetObject("ServiciosProduccionUnitaria");
            try
            {
                ProduccionUnitaria entity = servicio.EditarEncabezadoProduccionUnitaria(idProduccionUnitaria, serieComprobanteGenera, folioComprobanteGenera, serieOrdenProduccion, folioOrdenProduccion);
                if (string.IsNullOrEmpty(entity.RazonesNoTerminada))
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
                else
                    return new JsonDataResult("Error " + entity.RazonesNoTerminada);
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("Error " + ex.Message);
            }
        }

        /// <summary>
        /// The service returns a message string, which is passed back unchanged. Only an exception
        /// produces the "Error " prefix and a rollback.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarProduccionUnitaria(int idProduccionUnitaria)
        {
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria servicio = (IServiciosProduccionUnitaria)ctx.GetObject("ServiciosProduccionUnitaria");
            try
            {
                string mensaje = servicio.EliminarProduccionUnitaria(idProduccionUnitaria);
                return new JsonDataResult(mensaje);
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("Error " + ex.Message);
            }
        }


        /// <summary>
        /// Builds a post-production header from the individual form fields through
        /// ParametrizarMovimientoPostProduccion. The detail and component arrays handed to that
        /// method are built from "[]", so the service receives empty ones. Detail rows are saved
        /// per production id by SavePostProduccionDetalleSL.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SavePostProduccionSL(int id, int idEmpresa, int idSucursal, string fecha, string hora, int folio, string trazabilidad, int turno,
            string detallePostProduccion, string detalleComponenetesPostProduccion, bool aplicada, string fechaAplicada, string horaAplicada, 
            int idConceptodeEntrada, int idConceptodeSalida, string fechaCancelada, string horaCancelada, 
            bool cancelada, string observaciones, int idJefedeTurno, int idUsuarioElabora, int idUsuarioCancela)
        {
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPostProduccion servicio = (IServiciosPostProduccion)ctx.GetObject("ServiciosPostProduccion");
            IServiciosPostProduccionComponentesDetalle servicioComponentesDetalle = (IServiciosPostProduccionComponentesDetalle)ctx.GetObject("ServiciosPostProduccionComponentesDetalle");
            IServiciosPostProduccionDetalle servicioDetalle = (IServiciosPostProduccionDetalle)ctx.GetObject("ServiciosPostProduccionDetalle");

            try
            {
                System.Array[] arrayProduccionDetalle = VelleLio.Base.JScript.ConvertirEnArreglo("[]");
                System.Array[] arrayComponentesDetalle = VelleLio.Base.JScript.ConvertirEnArreglo("[]");

                PostProduccion entity = servicio.ParametrizarMovimientoPostProduccion(id, idEmpresa, idSucursal, fecha, hora, folio, trazabilidad, turno,
                    arrayProduccionDetalle, arrayComponentesDetalle, aplicada, fechaAplicada, horaAplicada, 
                    idConceptodeEntrada, idConceptodeSalida, fechaCancelada, horaCancelada, cancelada, 
                    observaciones, idJefedeTurno, idUsuarioElabora, idUsuarioCancela);
                // An Id of 0 from the parametrized entity means a new header to insert. Any other
                // value updates the existing row. The saved entity is then returned as JSON.
                if (entity.Id == 0)
                    servicio.Save(entity);
                else
                    servicio.Update(entity);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(entity));
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Parses the posted detail text into arrays. An empty result returns an empty body without
        /// reading or writing anything.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SavePostProduccionDetalleSL(int idProduccion, string detallePostProduccion)
        {
            SessionManager sessionManager = new SessionManager();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPostProduccion servicio = (IServiciosPostProduccion)ctx.GetObject("ServiciosPostProduccion");
            IServiciosPostProduccionDetalle servicioDetalle = (IServiciosPostProduccionDetalle)ctx.GetObject("ServiciosPostProduccionDetalle");

            try
            {
                System.Array[] detalle = VelleLio.Base.JScript.ConvertirEnArreglo(detallePostProduccion);
                if (detalle.Length > 0)
                {
                    // The header is loaded by id so the service can build detail entities linked
                    // to it from the parsed rows.
                    PostProduccion entity = servicio.FindById(idProduccion);
                    List<PostProduccionDetalle> lista = servicioDetalle.ObtenerProduccionDetalle(entity, detalle);

                    if (lista.Count > 0)
                    {
                        // Each detail is inserted when its Id is 0 and updated otherwise, so one
                        // call can mix new rows with edits to existing ones.
                        foreach (PostProduccionDetalle aux in lista)
                        {
                            if (aux.Id == 0)
                                servicioDetalle.Save(aux);
                            else
                                servicioDetalle.Update(aux);
                        }
                    }
                    // Returns the saved detail list. An exception at any step rolls back the
                    // current transaction and returns an empty body.
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
                }
                return new JsonDataResult("");
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("");
            }
        }
    }
}
