/*
 * Adds operations that undo, delete, cancel, re-reference and look up a unit production record.
 * Each of the first four methods resolves its collaborating services by name from the Spring
 * application context on every call and loads the record through _DAO by id. It then either runs a
 * batch of SQL deletes against inventory-movement detail rows matched by series and the record's
 * folio, or cancels inventory movements through a service, and finally saves or deletes the
 * record. Errors inside their try blocks roll back the current NHibernate transaction for
 * sm.currentDataBase and are reported in the returned object or string instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Servicios para manipular los datos de una producción unitaria dentro de la
    /// aplicacion.
    /// </summary>
    public partial class ServiciosProduccionUnitaria : ServiciosBarraBotones<ProduccionUnitaria,int>, IServiciosProduccionUnitaria
    {
        /// <summary>
        /// Reverts an applied production without deleting it: removes the lot, costing and
        /// inventory detail rows tied to its folio under the configured series, clears the
        /// completion fields, and saves the record under the label "DesAPLICAR".
        /// </summary>
        public ProduccionUnitaria DesAplicarProduccionUnitaria(int idProduccionUnitaria)
        {
            // Services are looked up by their registered names on each call; the explicit casts
            // throw InvalidCastException if a registered object does not implement the expected
            // interface.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos                serviciosBaseDatos                 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trx                 = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosPostProduccionDetalle    serviciosPostProduccionDetalle     = (IServiciosPostProduccionDetalle)ctx.GetObject("ServiciosPostProduccionDetalle");
            IServiciosCostoDirectosIndirectosMovimientoDetalle serviciosCDIMD     = (IServiciosCostoDirectosIndirectosMovimientoDetalle)ctx.GetObject("ServiciosCostoDirectosIndirectosMovimientoDetalle");
            IServiciosArticuloServicio         serviciosArticuloServicio          = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosBitacora                 serviciosBitacora                  = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            IServiciosConfiguracionGlobal      _serviciosConfiguracionGlobal      = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");



            ProduccionUnitaria produccionUnitaria = new ProduccionUnitaria();
            // The instance built on the previous line is replaced by whatever the DAO returns for
            // the id.
            produccionUnitaria = _DAO.ObtenerProduccionUnitariaPorId((long)idProduccionUnitaria);
            DateTime fechaFinProduccion = DateTime.Now;
            string strMensajeError = string.Empty;
            string mensajeAlerta = string.Empty;
            mensajeAlerta = "Cancelacion de la Aplicación realizada, Correctamente";
            // "PCU" is the default series and is kept unless the global setting below supplies a
            // non-empty value.
            string serieprod = "PCU";
                    IList<ConfiguracionGlobal> variablesConfiguracion = null;  //Listado de variables globales
             variablesConfiguracion = _serviciosConfiguracionGlobal.ObtenerConfiguracionGlobalporCampoValor("DiversosProduccionSerieProduccionUnitaria");
             // Only the first matching setting is used; an empty list or an empty value leaves the
             // default in place.
             if (variablesConfiguracion.Count > 0)
             {
                 string strValorVariableGlobal = variablesConfiguracion[0].Valor.ToString();
                 if (strValorVariableGlobal.Length > 0)
                 {
                     serieprod = strValorVariableGlobal;
                 }

             }
            // Single quotes are doubled because the series is concatenated into SQL string
            // literals; a series such as A'B becomes A''B so the literal stays closed.
            string serieprodSql = serieprod.Replace("'", "''");




            try
            {
                StringBuilder sbQuery = new StringBuilder();


                // Lot rows and costing rows point at detail rows through
                // idMovimientoInventarioDetalle. They are deleted first so that no lot or costing
                // row is left referencing a detail id removed by the third statement.
                sbQuery.AppendFormat(" delete lod from tblProduccionUnitaria pru " +
                    " inner join tblMovimientosInventariosDetalle mid on mid.comprobanteSerie = '" + serieprodSql + "' and mid.comprobanteFolio = pru.folio " +
                    " inner join tblLotesMovimientosDetalle lod on lod.idMovimientoInventarioDetalle = mid.id " +
                    "where pru.id = {0} ", produccionUnitaria.Id);

                sbQuery.AppendFormat(" delete aco from tblProduccionUnitaria pru " +
                    " inner join tblMovimientosInventariosDetalle mid on mid.comprobanteSerie = '" + serieprodSql + "' and mid.comprobanteFolio = pru.folio " +
                    " inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
                    "where pru.id = {0} ", produccionUnitaria.Id);

                sbQuery.AppendFormat(" delete mid from tblProduccionUnitaria pru " +
                    "inner join tblMovimientosInventariosDetalle mid on mid.comprobanteSerie = '" + serieprodSql + "' and mid.comprobanteFolio = pru.folio " +
                    "where pru.id = {0}    ", produccionUnitaria.Id);
                sbQuery.Append("  ");
                // All three deletes go to the database as one batch in a single ExecuteNonQuery
                // call on sm.cadenaConexion. For folio 57 and series PCU, they affect only detail
                // rows with comprobanteSerie 'PCU' and comprobanteFolio 57, plus the lot and
                // costing rows linked to them.
                serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, sbQuery.ToString(), null);

                produccionUnitaria.Terminada = false;
                produccionUnitaria.FechaTerminada = null;
                produccionUnitaria.HoraTerminada = null;
                produccionUnitaria.UsuarioTermina = null;
                // The status is reset to the entry with id 1, the same value
                // CancelarProduccionUnitaria assigns; only the Id is set on the new object.
                produccionUnitaria.EstatusProduccion = new EstatusProduccion { Id = 1 };
                // The note is appended to the existing text; if Observaciones is null, C# string
                // concatenation yields just the note.
                produccionUnitaria.Observaciones += " Se Canceló la Aplicación de  la Producción Unitaria";

                // The record is persisted only after the delete batch has run without throwing.
                UpdateSLBitacora(produccionUnitaria, "DesAPLICAR");

                return produccionUnitaria;
            }
            catch (Exception exc)
            {
                // Callers must inspect RazonesNoTerminada on the returned record, because failures
                // are reported there rather than thrown.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
                produccionUnitaria.RazonesNoTerminada = "No se pudo CANCELAR la Aplicación de la Producción Unitaria :" + exc.Message;
                return produccionUnitaria;
            }

        }
        /// <summary>
        /// Deletes a production and its inventory traces, and returns a message that quotes the
        /// folio. Unlike DesAplicarProduccionUnitaria, it always matches detail rows with the
        /// literal series 'PCU' and does not read the global setting.
        /// </summary>
        public string EliminarProduccionUnitaria(int idProduccionUnitaria)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos                serviciosBaseDatos                 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trx                 = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosPostProduccionDetalle    serviciosPostProduccionDetalle     = (IServiciosPostProduccionDetalle)ctx.GetObject("ServiciosPostProduccionDetalle");
            IServiciosCostoDirectosIndirectosMovimientoDetalle serviciosCDIMD     = (IServiciosCostoDirectosIndirectosMovimientoDetalle)ctx.GetObject("ServiciosCostoDirectosIndirectosMovimientoDetalle");

            ProduccionUnitaria produccionUnitaria = new ProduccionUnitaria();
            produccionUnitaria = _DAO.ObtenerProduccionUnitariaPorId((long)idProduccionUnitaria);
            DateTime fechaFinProduccion = DateTime.Now;
            string strMensajeError = string.Empty;
            string mensajeAlerta = string.Empty;
            mensajeAlerta = "Cancelacion de la Aplicación realizada, Correctamente";


            // The folio is captured before anything is deleted, so both the success message and
            // the error message can quote it.
            int foliprod = (int)produccionUnitaria.Folio;
            try
            {
                StringBuilder sbQuery = new StringBuilder();


                // The deletion order is the same as in DesAplicarProduccionUnitaria: lots, then
                // costing, then the detail rows those two reference.
                sbQuery.AppendFormat(" delete lod from tblProduccionUnitaria pru "+
                    " inner join tblMovimientosInventariosDetalle mid on mid.comprobanteSerie = 'PCU' and mid.comprobanteFolio = pru.folio " +
                    " inner join tblLotesMovimientosDetalle lod on lod.idMovimientoInventarioDetalle = mid.id " +
                    "where pru.id = {0} ",produccionUnitaria.Id);

                sbQuery.AppendFormat(" delete aco from tblProduccionUnitaria pru " +
                    " inner join tblMovimientosInventariosDetalle mid on mid.comprobanteSerie = 'PCU' and mid.comprobanteFolio = pru.folio " +
                    " inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
                    "where pru.id = {0} ", produccionUnitaria.Id);

                sbQuery.AppendFormat(" delete mid from tblProduccionUnitaria pru "+
                    "inner join tblMovimientosInventariosDetalle mid on mid.comprobanteSerie = 'PCU' and mid.comprobanteFolio = pru.folio " +
                    "where pru.id = {0}    ", produccionUnitaria.Id);
                sbQuery.Append("  ");
                serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, sbQuery.ToString(), null);


                
                // The record itself is deleted only after the SQL batch succeeds; if the batch
                // throws, execution jumps to the catch and the record remains.
                Delete(produccionUnitaria);
                


                return  "Produccion No. "+ foliprod.ToString() +" Eliminada " ;
            }
            catch (Exception exc)
            {
                // On any failure the current transaction is rolled back, and the caller gets an
                // error string instead of an exception.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
                string strmensaje = "No se pudo ELIMINAR Aplicación de la Producción :" + foliprod.ToString() + " => " + exc.Message ;
                return strmensaje;
            }

        }


        /// <summary>
        /// Cancels a production through the inventory service instead of raw SQL. Each movement
        /// found for series "PCU" and the production folio is cancelled, then the record is reset
        /// like an unapplied one and stamped with the cancellation date and reason.
        /// </summary>
        public ProduccionUnitaria CancelarProduccionUnitaria(int idProduccionUnitaria, string razonesCancelacion)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos                serviciosBaseDatos                 = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trx                 = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosPostProduccionDetalle    serviciosPostProduccionDetalle     = (IServiciosPostProduccionDetalle)ctx.GetObject("ServiciosPostProduccionDetalle");
            IServiciosMovimientoInventario     serviciosMovimientoInventario      = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosCostoDirectosIndirectosMovimientoDetalle serviciosCDIMD     = (IServiciosCostoDirectosIndirectosMovimientoDetalle)ctx.GetObject("ServiciosCostoDirectosIndirectosMovimientoDetalle");

            ProduccionUnitaria produccionUnitaria = new ProduccionUnitaria();
            produccionUnitaria = _DAO.ObtenerProduccionUnitariaPorId((long)idProduccionUnitaria);
            DateTime fechaFinProduccion = DateTime.Now;
            string strMensajeError = string.Empty;
            string mensajeAlerta = string.Empty;
            mensajeAlerta = "Cancelacion realizada, Correctamente";


            try
            {
                // If the lookup returns no ids, no movement is cancelled, but the record is still
                // marked as cancelled and saved.
                IList<int> listaIdsMovimientos = serviciosMovimientoInventario.ObtenerMovimientoInventarioPorSerieFolioProduccion("PCU", produccionUnitaria.Folio);
                MovimientoInventario movimiento;
                    foreach (int idMovimiento in listaIdsMovimientos)
                    {
                        movimiento = serviciosMovimientoInventario.FindById(idMovimiento);
                        
                        // Each movement is loaded by id and cancelled with the current time and
                        // the fixed flags shown. An exception on any movement skips the remaining
                        // ones and goes to the catch, which rolls back.
                        serviciosMovimientoInventario.CancelarMovimientoInventario(movimiento, DateTime.Now,
                                                                                   false, false, 0, "", true, false,
                                                                                   null, null,false,false);
                    }

                produccionUnitaria.Terminada = false;
                produccionUnitaria.FechaTerminada = null;
                produccionUnitaria.HoraTerminada = null;
                produccionUnitaria.UsuarioTermina = null;
                produccionUnitaria.EstatusProduccion = new EstatusProduccion { Id = 1 };
                produccionUnitaria.Observaciones += " Se Canceló la Producción";
                // This timestamp is taken separately from the ones passed to each movement
                // cancellation, so the times can differ slightly.
                produccionUnitaria.FechaCancelada = DateTime.Now;
                produccionUnitaria.RazonesCancelacion = razonesCancelacion;

                // UpdateSL saves the record without the log label that the other update paths pass
                // to UpdateSLBitacora.
                UpdateSL(produccionUnitaria);
                return produccionUnitaria;
            }
            catch (Exception exc)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
                produccionUnitaria.RazonesNoTerminada = "No se pudo CANCELAR la Producción :" + exc.Message;
                return produccionUnitaria;
            }
            
        }

        /// <summary>
        /// Replaces the reference series and folios of the generating document and of the
        /// production order, appends a dated note, and saves under the label "Edicion de
        /// Encabezado: Cambio de Referencia".
        /// </summary>
        public ProduccionUnitaria EditarEncabezadoProduccionUnitaria(int idProduccionUnitaria,string serieComprobanteGenera,string folioComprobanteGenera, string serieOrdenProduccion,string folioOrdenProduccion)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosPostProduccionDetalle serviciosPostProduccionDetalle = (IServiciosPostProduccionDetalle)ctx.GetObject("ServiciosPostProduccionDetalle");
            IServiciosMovimientoInventario serviciosMovimientoInventario = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosCostoDirectosIndirectosMovimientoDetalle serviciosCDIMD = (IServiciosCostoDirectosIndirectosMovimientoDetalle)ctx.GetObject("ServiciosCostoDirectosIndirectosMovimientoDetalle");
            IServiciosArticuloServicio serviciosArticuloServicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");

            ProduccionUnitaria produccionUnitaria = new ProduccionUnitaria();
            produccionUnitaria = _DAO.ObtenerProduccionUnitariaPorId((long) idProduccionUnitaria);
           DateTime fechaFinProduccion = DateTime.Now;
            string strMensajeError = string.Empty;
            string mensajeAlerta = string.Empty;
            mensajeAlerta = "Se edito el Encabezado el " + DateTime.Now.ToString();


            try
            {

                produccionUnitaria.SerieComprobanteGenera = serieComprobanteGenera;
                // int.Parse throws FormatException on empty or non-numeric text such as "12a". The
                // catch then rolls back and returns the record with RazonesNoTerminada set, while
                // the series assigned just above remains changed only on the in-memory object.
                produccionUnitaria.FolioComprobanteGenera = int.Parse(folioComprobanteGenera);
                produccionUnitaria.SerieOrdendeProduccion = serieOrdenProduccion;
                produccionUnitaria.FolioOrdendeProduccion = int.Parse(folioOrdenProduccion);
                // DateTime.Now.ToString() formats with the current culture, so the date text in
                // the note depends on the server's settings.
                produccionUnitaria.Observaciones = produccionUnitaria.Observaciones + " Se edito el Encabezado el " + DateTime.Now.ToString();

                UpdateSLBitacora(produccionUnitaria, "Edicion de Encabezado: Cambio de Referencia");
                return produccionUnitaria;
            }
            catch (Exception exc)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
                produccionUnitaria.RazonesNoTerminada = "No se pudo Editar la Referencia la Producción :" + exc.Message;
                return produccionUnitaria;
            }

        }

        /// <summary>
        /// Finds a production by company, branch, date and folio by delegating directly to the DAO.
        /// There is no try/catch here, so DAO exceptions reach the caller, and the result is
        /// whatever the DAO returns.
        /// </summary>
        public ProduccionUnitaria BuscarProduccionUnitariaPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            ProduccionUnitaria produccionUnitaria = new ProduccionUnitaria();
            produccionUnitaria = _DAO.BuscarProduccionUnitariaPorEmpresaSucursal(idEmpresa, idSucursal, fecha, folio);
            return produccionUnitaria;
        }
    }
}
