/*
 * Exposes production and work-order actions that answer with JSON text. Each action looks up its
 * service objects by name in the Spring application context. It then either runs SQL through the
 * database service or hands the work to a domain service, and wraps the result in a
 * JsonDataResult. Where a service call can fail inside a transaction, the catch block rolls back
 * the current database's NHibernate transaction, logs under a logger named after the request URL,
 * and returns success:false with the exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Configuration;
using Spring.Context;
using Spring.Context.Support;
using log4net;
using NHibernate;
using NHibernate.SqlCommand;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using ClosedXML.Excel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ProduccionController : SuperAdminController
    {
        /// <summary>
        /// Prints one work order. A joined query returns the order's detail rows, each row is
        /// mapped by column position to an OrdeDeTrabajoImprimir, and the list goes to the
        /// work-order service, which returns the path of the generated file. Because every join is
        /// an inner join, only detail rows whose calibration, service type, technician and creating
        /// user all exist are returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirOrdenTrabajo(int idOrdenTrabajo) // Obtengo los datos de la orden de Trabajo para imprimir el formato
        {
            IApplicationContext ctx1 = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos Servicios = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx1.GetObject("ServiciosBaseDatos");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOrdenDeTrabajo ServiciosOrdenTrabajo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOrdenDeTrabajo)ctx1.GetObject("ServiciosOrdenDeTrabajo");
            // The isnull wrappers turn missing text into '' and missing flags or ids into 0, so
            // the ToString calls and casts below get values. The column order must stay in step
            // with the dr[n] indexes used in the mapping.
            string cadSQL = @"select 
                            ot.fecha,
                            ot.folio,
                            ot.idCliente,
                            isnull(cal.nombre,''),
                            isnull(tipo.nombre,''),
                            isnull(ot.cotizar,0),
                            isnull(det.cargador,0),
                            isnull(usu.nombre,''),
                            isnull(det.ordenesDeServicio,''),
                            det.fechaentrega,
                            det.fechaSiguienteServicio,
                            isnull(det.equipo,''),
                            isnull(det.marca,''),
                            isnull(det.modelo,''),
                            isnull(tec.nombre,''),
                            isnull(det.numeroSerie,''),
                            isnull(det.observaciones,''),
                            isnull(det.problema,''),
                            isnull(det.capacidad,''),
                            isnull(ot.idOtraDireccion,0),
                            isnull(det.trajoEquipo,'')
                            from tblOrdenesTrabajoDetalle det WITH(nolock)
                            inner join tblOrdenesDeTrabajo ot WITH(nolock) on ot.id = det.idOrdenTrabajo
                            inner join tblCalibraciones cal WITH(nolock) on cal.id = ot.idCalibracion
                            inner join tblTipoServicioOrdenTrabajo tipo WITH(nolock) on tipo.id = ot.idTipoServicio
                            inner join tblTecnicos tec WITH(nolock) on tec.id = det.idTecnico
                            inner join tblUsuarios usu WITH(nolock) on usu.id = ot.idElaboradoPor where ot.id = " + idOrdenTrabajo;

            // Runs the query against the connection string held by smgr and returns the rows as a
            // DataTable.
            DataTable dt = Servicios.ObtenerDataTable(smgr.cadenaConexion, cadSQL);
            IList<OrdeDeTrabajoImprimir> ordenes = new List<OrdeDeTrabajoImprimir>();
            foreach (DataRow dr in dt.Rows)
            {
                // Each index follows the select list. For example, dr[19] is
                // isnull(ot.idOtraDireccion,0), so IdOtraDireccion is 0 when the order has no
                // other address. The unboxing casts need matching column types: folio as long, the
                // cotizar and cargador flags as bool, the ids as int.
                ordenes.Add(new OrdeDeTrabajoImprimir
                    {
                        Fecha = (DateTime)dr[0],
                        Folio = (long)dr[1],
                        Cliente = new Cliente { Id = (int)dr[2] },
                        CalibracionNombre = dr[3].ToString(),
                        TipoServicioNombre = dr[4].ToString(),
                        Cotizar = (bool)dr[5],
                        Cargador = (bool)dr[6],
                        ElaboradoPorNombre = dr[7].ToString(),
                        OrdenServicio = dr[8].ToString(),
                        Entrega = (DateTime)dr[9],
                        ProximoServicio = (DateTime)dr[10],
                        Equipo = dr[11].ToString(),
                        Marca = dr[12].ToString(),
                        Modelo = dr[13].ToString(),
                        TecnicoNombre = dr[14].ToString(),
                        Serie = dr[15].ToString(),
                        Observaciones = dr[16].ToString(),
                        Problema = dr[17].ToString(),
                        Capacidad = dr[18].ToString(),
                        IdOtraDireccion = (int)dr[19],
                        TrajoEquipo = dr[20].ToString()
                    });
            }
            string archivo = "";
            // The file path is only produced if ImprimirOrden returns without throwing; any
            // exception goes to the catch block.
            try     // Ya que tengo todos los datos se manda a la impresión
            {
                archivo = ServiciosOrdenTrabajo.ImprimirOrden(ordenes);
                // Backslashes in the returned path become forward slashes, so C:\out\ot.pdf is
                // sent as C:/out/ot.pdf. Inside the single-quoted message this keeps the
                // backslashes from being read as escape sequences.
                return new JsonDataResult("{success:true, message:'" + archivo.Replace('\\', '/') + "'}");
            }
            catch (Exception ex)
            {
                // The transaction is rolled back before logging, and the exception message is then
                // placed inside the single-quoted message text.
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error("Error imprimir orden de trabajo: " + ex.Message);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /* INICIO METODOS GENERALES */
        [SessionPerRequestFilter]
        public ActionResult BuscarOTporFolio(int idEmpresa, int idSucursal, long folio)
        {
            IApplicationContext ctx1 = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOrdenDeTrabajo serviciosOrdenDeTrabajo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOrdenDeTrabajo)ctx1.GetObject("ServiciosOrdenDeTrabajo");
            // Looks up a work order by company, branch and folio through the work-order service.
            SuperADMINISTRADOR.Core.OrdenDeTrabajo ordentrabajo = serviciosOrdenDeTrabajo.BuscarOTporFolio(idEmpresa, idSucursal, folio);
            // When no order matches, the response body is an empty string rather than a JSON
            // object; otherwise the order is serialized with JsonManager.
            return new JsonDataResult(ordentrabajo == null ? "" : VelleLio.Base.View.JsonManager.ConvertObjectToJSON(ordentrabajo, ""));
        }

        /// <summary>
        /// Proposes the next folio for a new work order in one company and branch.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarFolioOrdenTrabajo(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx1 = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos Servicios = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx1.GetObject("ServiciosBaseDatos");
            // Takes the highest existing folio for the company and branch and adds one. With no
            // orders yet, isnull turns the null max into 0, so the first folio is 1; if the
            // highest is 57 the result is 58. The read uses nolock, so it does not wait on locks
            // held by other transactions.
            string cadSQL = "select isnull(max(folio),0) + 1 from tblOrdenesDeTrabajo with(nolock) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal;
            // The unboxing cast expects the scalar as Int64, the same type the print query reads
            // folio as.
            long folio = (long)Servicios.ExecuteScalar(this.smgr.cadenaConexion, cadSQL);
            return new JsonDataResult(folio.ToString());
        }

        /* FINALIZAR METODOS GENERALES */
        //**INTERVENIR MANUALMENTE EL CANCELADO DE PRODUCCIÓN POST VENTA SL
        [SessionPerRequestFilter]
        public ActionResult CancelPostProduccionSL(int IdPostProduccion, string fechaCancelado, string horaCancelado, bool EliminarProduccion = false, int idUsuarioAutoriza = 0, string strContrasenaUsuarioAutoriza = "")
        {
            // Obtenemos todas las dependecias a las capas de servicios
            IApplicationContext ctx1 = ContextRegistry.GetContext();
            // Only the post-production service is used in the code below; the detail and
            // component-detail services are resolved here as well.
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosPostProduccion ServiciosPostProduccion = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosPostProduccion)ctx1.GetObject("ServiciosPostProduccion");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosPostProduccionDetalle ServiciosPostProduccionDetalle = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosPostProduccionDetalle)ctx1.GetObject("ServiciosPostProduccionDetalle");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosPostProduccionComponentesDetalle ServiciosPostProduccionComponentesDetalle = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosPostProduccionComponentesDetalle)ctx1.GetObject("ServiciosPostProduccionComponentesDetalle");

            // Loads the post-production record that either branch below works on.
            PostProduccion postProduccion = ServiciosPostProduccion.FindById(IdPostProduccion);

            // When EliminarProduccion is true, the record is deleted outright and the date and
            // hour arguments play no part.
            if (EliminarProduccion)
            {
                try
                {
                    // If Delete throws, the catch rolls back the current transaction and reports
                    // the id with the exception message.
                    ServiciosPostProduccion.Delete(postProduccion);

                    // The id is read from the in-memory object after the delete, so the response
                    // still carries the removed record's id.
                    return new JsonDataResult("{success:true,id:" + postProduccion.Id.ToString() + ",message:'Producción Eliminada'}");
                }
                catch (Exception exDel)
                {
                    ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(exDel);
                    NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                    return new JsonDataResult("{success:false,id:" + postProduccion.Id.ToString() + ",message:'" + exDel.Message + "'}");
                }
            }
            else
            {
                // The cancel branch only writes when the record was found.
                if (postProduccion != null)
                {
                    DateTime dtFechaCancelado;

                    // A cancel date, when given, sets the cancellation moment; otherwise the
                    // server's current time is used.
                    if (!string.IsNullOrEmpty(fechaCancelado))
                    {
                        dtFechaCancelado = Convert.ToDateTime(fechaCancelado);
                        // Joins the date and hour strings with a space and parses them with the
                        // current culture, so the hour must be in a format Convert.ToDateTime
                        // accepts next to the date.
                        dtFechaCancelado = Convert.ToDateTime(fechaCancelado + " " + horaCancelado);
                    }
                    else
                    {
                        dtFechaCancelado = DateTime.Now;
                    }

                    try
                    {
                        // The same DateTime goes into both the date and the hour fields, so both
                        // hold the full cancellation moment.
                        postProduccion.FechaCancelada = dtFechaCancelado;
                        postProduccion.HoraCancelada = dtFechaCancelado;
                        ServiciosPostProduccion.Update(postProduccion);
                    }
                    catch (Exception exCanc)
                    {
                        ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                        log.Error(exCanc);
                        NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                        return new JsonDataResult("{success:false,id:" + postProduccion.Id.ToString() + ",message:'" + exCanc.Message + "'}");
                    }
                }
                // On success the message field carries the serialized record placed inside single
                // quotes.
                return new JsonDataResult("{success:true,id:" + postProduccion.Id.ToString() + ",message:'" + JsonManager.ConvertObjectToJSON(postProduccion, string.Empty) + "'}");
            }
        }
        [SessionPerRequestFilter]
        public ActionResult ObtenerArticuloySaldoPorSerieFolio(int idEmpresa, int idSucursal, string serie, int folio)
        {
            // Obtenemos todas las dependecias a las capas de servicios
            IApplicationContext ctx1 = ContextRegistry.GetContext();
            // Resolved with "as", so an object registered under a different type gives null
            // instead of throwing at this step.
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos ServiciosBaseDatos = ctx1.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal Servicios = ctx1.GetObject("ServiciosConfiguracionGlobal") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal;
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionUnitaria ServiciosProduccionUnitaria = ctx1.GetObject("ServiciosProduccionUnitaria") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionUnitaria;
            
            //obtener transactionNull
            VelleLio.Base.View.SessionManager smgr = new VelleLio.Base.View.SessionManager();
            // A local SessionManager chooses the database whose current transaction is passed on,
            // so the settings read runs within that transaction.
            SqlTransaction transactionNull = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase);

            //obtengo de la configuracion global las lineas permitidas
            object diverosProduccionLineaParaProduccionUnitaria = ServiciosBaseDatos.ObtenerDiversos(0, 0, "DiversosProduccionLineaParaProduccionUnitaria",transactionNull);
            // Reads the configured production lines that may be produced unitarily. When the
            // setting is missing or is an empty string, the default list "03,20" is used;
            // otherwise the configured text is passed through unchanged.
            string strLineaProd = "";
            if (diverosProduccionLineaParaProduccionUnitaria == null)
                strLineaProd = "03,20";
            else
                strLineaProd = diverosProduccionLineaParaProduccionUnitaria.ToString() == "" ? "03,20" : diverosProduccionLineaParaProduccionUnitaria.ToString();

            // The service builds the JSON itself, which is returned without further serialization.
            string arts = ServiciosProduccionUnitaria.ObtenerArticuloySaldoPorSerieFolio(idEmpresa, idSucursal, serie, folio, strLineaProd);

            return new JsonDataResult(arts);
        }
        
        /// <summary>
        /// Uses the NoLock variant of the session filter, unlike the other actions here.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerListadeProduccionesPorSerieFolio(string serieComprbante, string folioComprobante)
        {
            // Obtenemos todas las dependecias a las capas de servicios
            IApplicationContext ctx1 = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionUnitaria ServiciosProduccionUnitaria = ctx1.GetObject("ServiciosProduccionUnitaria") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionUnitaria;

            VelleLio.Base.View.SessionManager smgr = new VelleLio.Base.View.SessionManager();
            
            // Finds the unit productions linked to a voucher's series and folio, both passed as
            // strings, and returns them serialized.
            List<ProduccionUnitaria> producs = ServiciosProduccionUnitaria.ObtenerListadeProduccionesPorSerieFolio(serieComprbante, folioComprobante);
            
            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(producs, string.Empty));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerListadeOrdenesdeProduccionPorSerieFolio(int idEmpresa,int idSucursal,string serie, int folio,string SerieOrdenProduccion)
        {
            // Obtenemos todas las dependecias a las capas de servicios
            IApplicationContext ctx1 = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionUnitaria ServiciosProduccionUnitaria = ctx1.GetObject("ServiciosProduccionUnitaria") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosProduccionUnitaria;

            VelleLio.Base.View.SessionManager smgr = new VelleLio.Base.View.SessionManager();

            // Finds the production orders for a company, branch and voucher series and folio,
            // narrowed by the production order series. The service returns them as generic query
            // rows, which are serialized to JSON.
            List<ConsultaGenerica> ordenes = ServiciosProduccionUnitaria.ObtenerListadeOrdenesdeProduccionPorSerieFolio(idEmpresa, idSucursal,serie, folio,SerieOrdenProduccion);

            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(ordenes, string.Empty));
        }
    }
}
