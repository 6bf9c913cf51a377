/*
 * Rewrites the costs of unit productions, their component lines, their 'PRU' inventory movement
 * details and the matching tblArticuloCosteo rows. It does this by building T-SQL batches and
 * running them through IServiciosBaseDatos inside a SqlTransaction that the caller supplies. Both
 * private routines run the same six batches in the same order, because each batch reads columns
 * the earlier ones wrote: component line costs, production unit cost, production totals, movement
 * details, costing rows, and then movements and costing taken from the production totals.
 * AplicarReCosteo spreads one new cost over a single component article. RalizarRecalculo rebuilds
 * the figures from the component costs already stored. ObtenerFolioSiguienteProduccionUnitaria
 * works out the next folio for a company and branch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using VelleLio.Base.Utils;
using NHibernate.Util;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Implements business logic for 'ProduccionUnitaria'
    /// </summary>
    public partial class ServiciosProduccionUnitaria : ServiciosBarraBotones<ProduccionUnitaria, Int32>, IServiciosProduccionUnitaria
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL string literal, for
        /// example O'Neil becomes O''Neil. Null passes through unchanged, and the later string
        /// concatenation then treats it as empty text.
        /// </summary>
        private static string EscaparValorSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Spreads _costoFinalAProrratear as the unit cost of component article
        /// _articuloDetalleAfectar over the productions dated from fechaInic to fechaFin. It then
        /// carries the change up to production totals, inventory movement details and costing rows.
        /// All six batches run on sqlTran in a fixed order and nothing here commits, so the caller
        /// decides whether the whole re-costing is kept or rolled back together.
        /// </summary>
        private static void AplicarReCosteoAProduccionesUnitarias(IServiciosBaseDatos sbd, SqlTransaction sqlTran,
                                                          string fechaInic, string fechaFin,
                                                          string _articuloDetalleAfectar, decimal _costoFinalAProrratear,
                                                          Boolean Limpiar = false, String claveArticuloProduccion = "", bool reCalcularSinAplicarAjuste = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal SRV_CFG =
                (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            IServiciosBitacora SRV_BIT =
               (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");

            // These three values are later placed inside quoted literals, so they are
            // quote-escaped first. The decimal cost and the clave filter are handled separately.
            fechaInic = EscaparValorSql(fechaInic);
            fechaFin = EscaparValorSql(fechaFin);
            _articuloDetalleAfectar = EscaparValorSql(_articuloDetalleAfectar);

            StringBuilder query = new StringBuilder();
            StringBuilder queryHistorial = new StringBuilder();
            StringBuilder queryArticuloCosteo = new StringBuilder();

            StringBuilder queryProduccionComponentes = new StringBuilder();
            StringBuilder queryProduccionComponentesMovimiento = new StringBuilder();
            StringBuilder queryProduccionComponentesMovimientoArticuloCosteo = new StringBuilder();

            // When a production article clave is given, every statement gets an extra filter on
            // art.clave. An empty or null clave leaves a single space, so the WHERE clause stays
            // as it is.
            String restringirLasProducciones = " ";
            if (!string.IsNullOrEmpty(claveArticuloProduccion))
            {
                restringirLasProducciones = " and art.clave = '" + EscaparValorSql(claveArticuloProduccion) + "'";
            }

            // Each builder declares its own T-SQL variables because every builder is sent as a
            // separate batch, and variables do not outlive their batch.
            query.Append("" + 
  " declare  @costoAplicar as decimal(18,6), @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            // The decimal is written into the SQL text with its default string form, and the
            // result is stored as decimal(18,6).
            query.AppendFormat(" set @costoAplicar = {0} ", _costoFinalAProrratear);
            // If no article has this clave, @idArticuloAplicar stays null. Then `prud.idArticulo =
            // @idArticuloAplicar` matches nothing, and every statement filtered by it updates no
            // rows.
            query.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            // The dates are compared as text against convert(varchar, fecha, 112), which gives
            // eight digits of year, month and day. So fechaInic and fechaFin must use that same
            // form for BETWEEN to give an inclusive date range.
            query.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            query.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            // Step 1 sets the cost on the component lines of @idArticuloAplicar. When the produced
            // article's name contains MALLA, the cost is multiplied by its pesoEnKilos. For
            // example, a cost of 12.5 with pesoEnKilos 3 and cantidad 4 gives costoUnitario 37.5
            // and importe 150, and without MALLA it gives 12.5 and 50. Only lines with a 'PRU'
            // movement detail and a costing row are touched.
            query.Append("" + 
 "   " +
 "  update prud set costoUnitario = @costoAplicar  *(case when art.nombre like ('%MALLA%') then art.pesoEnKilos else 1 end ) ,importe = prud.cantidad * @costoAplicar  *(case when art.nombre like ('%MALLA%') then art.pesoEnKilos else 1 end ) " +
 "  from tblProduccionUnitaria pru " +
 "  inner  join tblProduccionUnitariaArticulosComponentes prud on prud.idProduccionPertenece = pru.id " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = prud.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  inner join tblArticulos art on art.id = pru.idArticulo " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and prud.idArticulo = @idArticuloAplicar " +
 restringirLasProducciones + "");

            // Step 2 must follow step 1. It sets each production's costoUnitario to the sum of
            // cantidad × costoUnitario over all of its components, so the new component cost is
            // included. For example, 4 × 37.5 + 2 × 10 = 170.
            queryArticuloCosteo.Append("" +
" declare  @costoAplicar as decimal(18,6), @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            queryArticuloCosteo.AppendFormat(" set @costoAplicar = {0} ", _costoFinalAProrratear);
            queryArticuloCosteo.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            queryArticuloCosteo.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            queryArticuloCosteo.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            // Unlike steps 1 and 3, this statement does not filter on @idArticuloAplicar. Every
            // production in the date range that has a costed component movement has its sum
            // recomputed.
            queryArticuloCosteo.Append("" +
      "   " +
 "  update pru set costoUnitario = (select sum(puac.cantidad * puac.costoUnitario) from tblProduccionUnitariaArticulosComponentes puac where puac.idProduccionPertenece = pru.id ) " +
 "  from tblProduccionUnitaria pru " +
 "  inner  join tblProduccionUnitariaArticulosComponentes prud on prud.idProduccionPertenece = pru.id " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = prud.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  inner join tblArticulos art on art.id = pru.idArticulo " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal  " +
 restringirLasProducciones + "");


            // Step 3 rebuilds the production totals from the costoUnitario that step 2 just wrote.
            queryHistorial.Append("" + "" + 
  " declare  @costoAplicar as decimal(18,6), @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            queryHistorial.AppendFormat(" set @costoAplicar = {0} ", _costoFinalAProrratear);
            queryHistorial.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            queryHistorial.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            queryHistorial.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
// importeCostoBase is cantidad × costoUnitario, and importeCostoTotal adds
// importeCostoDirectoIndirecto to it. For example, 10 × 170 + 300 = 2000. costoUnitarioTotal is
// importeCostoTotal divided by cantidad.
queryHistorial.Append("" + 
 "   " +
 "  update pru set importeCostoBase = pru.cantidad * pru.costoUnitario " +
 "  ,importeCostoTotal = (pru.cantidad * pru.costoUnitario) + pru.importeCostoDirectoIndirecto " +
 "  ,costoUnitarioTotal =(importeCostoTotal/pru.cantidad) " +
 "  from tblProduccionUnitaria pru " +
 "  inner  join tblProduccionUnitariaArticulosComponentes prud on prud.idProduccionPertenece = pru.id " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = prud.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  inner join tblArticulos art on art.id = pru.idArticulo " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and prud.idArticulo = @idArticuloAplicar " +
 restringirLasProducciones + "");


            // Step 4 writes the new costs into the 'PRU' inventory movement details. It holds two
            // statements that run in the same batch.
            queryProduccionComponentes.Append("" + 
  " declare  @costoAplicar as decimal(18,6), @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            queryProduccionComponentes.AppendFormat(" set @costoAplicar = {0} ", _costoFinalAProrratear);
            queryProduccionComponentes.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            queryProduccionComponentes.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            queryProduccionComponentes.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            // The first statement prices the component movements with the same MALLA-scaled cost
            // as step 1 and puts the amount in importeAbono. The second prices the produced
            // article's own movement from costoUnitarioTotal and puts the amount in importeCargo.
            // The second is limited to movement concepts whose clave is below 100.
            queryProduccionComponentes.Append("" + 
 "   " +
 "  update mid set costoUnitarioVenta = @costoAplicar  *(case when art.nombre like ('%MALLA%') then art.pesoEnKilos else 1 end ), costoUnitarioCompra = @costoAplicar  *(case when art.nombre like ('%MALLA%') then art.pesoEnKilos else 1 end ) , importeAbono = mid.cantidadVenta * @costoAplicar  *(case when art.nombre like ('%MALLA%') then art.pesoEnKilos else 1 end ) " +
 "  from tblProduccionUnitaria pru " +
 "  inner  join tblProduccionUnitariaArticulosComponentes prud on prud.idProduccionPertenece = pru.id " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = prud.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  inner join tblArticulos art on art.id = pru.idArticulo " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and prud.idArticulo = @idArticuloAplicar " +
 restringirLasProducciones + "" +
"" +
 "   " +
 "  update mid set costoUnitarioVenta = pru.costoUnitarioTotal, costoUnitarioCompra = pru.costoUnitarioTotal , importeCargo = mid.cantidadVenta * pru.costoUnitarioTotal " +
 "  from tblProduccionUnitaria pru " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = pru.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and ces.clave < 100 " +
 restringirLasProducciones + "");


            // Step 5 mirrors step 4 on tblArticuloCosteo. It sets costo and costoFinal for the
            // component rows and for the produced-article rows, so the costing rows agree with the
            // movement details.
            queryProduccionComponentesMovimientoArticuloCosteo.Append("" +
  " declare  @costoAplicar as decimal(18,6), @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            queryProduccionComponentesMovimientoArticuloCosteo.AppendFormat(" set @costoAplicar = {0} ", _costoFinalAProrratear);
            queryProduccionComponentesMovimientoArticuloCosteo.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            queryProduccionComponentesMovimientoArticuloCosteo.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            queryProduccionComponentesMovimientoArticuloCosteo.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            // The component costing rows get the same MALLA-scaled cost as the movement details.
            // The produced-article rows, matched through the concept clave below 100, take
            // costoUnitarioTotal.
            queryProduccionComponentesMovimientoArticuloCosteo.Append("" +
 "   " +
 "  update aco set costo = @costoAplicar  *(case when art.nombre like ('%MALLA%') then art.pesoEnKilos else 1 end ), costoFinal = @costoAplicar  *(case when art.nombre like ('%MALLA%') then art.pesoEnKilos else 1 end ) " +
 "  from tblProduccionUnitaria pru " +
 "  inner  join tblProduccionUnitariaArticulosComponentes prud on prud.idProduccionPertenece = pru.id " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = prud.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  inner join tblArticulos art on art.id = pru.idArticulo " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and prud.idArticulo = @idArticuloAplicar " +
 restringirLasProducciones + "" +
"" +
 "   " +
 "  update aco set costo = pru.costoUnitarioTotal, costoFinal = pru.costoUnitarioTotal " +
 "  from tblProduccionUnitaria pru " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = pru.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and ces.clave < 100 " +
 restringirLasProducciones + "");

            // Step 6 reprices the movement details and costing rows of every 'PRU' movement in
            // range whose concept clave is below 100. Here art is joined on the movement's own
            // article, so the optional clave filter applies to that article.
            queryProduccionComponentesMovimiento.Append("" +
  " declare  @costoAplicar as decimal(18,6), @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            queryProduccionComponentesMovimiento.AppendFormat(" set @costoAplicar = {0} ", _costoFinalAProrratear);
            queryProduccionComponentesMovimiento.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            queryProduccionComponentesMovimiento.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            queryProduccionComponentesMovimiento.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            // The movement detail is updated before its costing row. Both read
            // pru.costoUnitarioTotal from step 3, so step 6 must stay after step 3.
            queryProduccionComponentesMovimiento.Append("" +
 "   " +
 "  update mid set costoUnitarioVenta = pru.costoUnitarioTotal, costoUnitarioCompra = pru.costoUnitarioTotal , importeCargo = mid.cantidadVenta * pru.costoUnitarioTotal " +
 "  from tblMovimientosInventariosDetalle mid" +
                "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id" +
                "  inner join tblProduccionUnitaria pru on pru.folio = mid.comprobanteFolio and mid.comprobanteSerie = 'PRU' " + 
                "  inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida" +
                "  inner join tblArticulos art on art.id = mid.idArticuloServicio" +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and ces.clave < 100 " +
 restringirLasProducciones + "" + 
 "" +

 "update aco set costo = pru.costoUnitarioTotal, costoFinal = pru.costoUnitarioTotal " +
 "from tblMovimientosInventariosDetalle mid " +
 "inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "inner join tblProduccionUnitaria pru on pru.folio = mid.comprobanteFolio and mid.comprobanteSerie = 'PRU'  " + 
 "inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida " +
 "inner join tblArticulos art on art.id = mid.idArticuloServicio " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and ces.clave < 100 " +
 restringirLasProducciones + "");

            // The batches run in the order they were built, all on the same transaction.
            // Reordering them would make a later batch read totals that have not been recomputed
            // yet.
            sbd.EjecutarAccionTablaPorQuery(sqlTran, query.ToString());
            sbd.EjecutarAccionTablaPorQuery(sqlTran, queryArticuloCosteo.ToString());
            sbd.EjecutarAccionTablaPorQuery(sqlTran, queryHistorial.ToString());
            sbd.EjecutarAccionTablaPorQuery(sqlTran, queryProduccionComponentes.ToString());
            sbd.EjecutarAccionTablaPorQuery(sqlTran, queryProduccionComponentesMovimientoArticuloCosteo.ToString());
            sbd.EjecutarAccionTablaPorQuery(sqlTran, queryProduccionComponentesMovimiento.ToString());


        }


        private void RalizarRecalculoAProduccionesUnitarias(IServiciosBaseDatos sbd, SqlTransaction sqlTran,
                                                                string fechaInic, string fechaFin,
                                                                string _articuloDetalleAfectar, decimal _costoFinalAProrratear,
                                                                Boolean Limpiar = false,
                                                                String claveArticuloProduccion = "", bool reCalcularSinAplicarAjuste = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal SRV_CFG =
                (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            IServiciosBitacora SRV_BIT =
               (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");

            // Escaped for the same reason as in the re-costing routine, since these values go into
            // quoted T-SQL literals.
            fechaInic = EscaparValorSql(fechaInic);
            fechaFin = EscaparValorSql(fechaFin);
            _articuloDetalleAfectar = EscaparValorSql(_articuloDetalleAfectar);

            StringBuilder query = new StringBuilder();
            StringBuilder queryHistorial = new StringBuilder();
            StringBuilder queryArticuloCosteo = new StringBuilder();

            StringBuilder queryProduccionComponentes = new StringBuilder();
            StringBuilder queryProduccionComponentesMovimiento = new StringBuilder();
            StringBuilder queryProduccionComponentesMovimientoArticuloCosteo = new StringBuilder();


            String restringirLasProducciones = " ";
            if (!string.IsNullOrEmpty(claveArticuloProduccion))
            {
                restringirLasProducciones = " and art.clave = '" + EscaparValorSql(claveArticuloProduccion) + "'";
            }
 
            // There is no cost variable here, so only the article id and the two dates are
            // declared for each batch.
            query.Append("" +
  " declare   @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            query.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            query.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            query.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            // Step 1 keeps each component's costoUnitario and recomputes importe as cantidad ×
            // costoUnitario. For example, 4 × 12.5 gives 50. No MALLA weight scaling is applied in
            // this routine.
            query.Append("" +
 "   " +
 "  update prud set costoUnitario =  prud.costoUnitario ,importe = prud.cantidad *  prud.costoUnitario  " +
 "  from tblProduccionUnitaria pru " +
 "  inner  join tblProduccionUnitariaArticulosComponentes prud on prud.idProduccionPertenece = pru.id " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = prud.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal  " +
 restringirLasProducciones + "");


            // Step 2 sets each production's costoUnitario to the sum of its components' cantidad ×
            // costoUnitario, using the importes step 1 has just brought up to date.
            queryArticuloCosteo.Append("" +
" declare   @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            queryArticuloCosteo.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            queryArticuloCosteo.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            queryArticuloCosteo.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            queryArticuloCosteo.Append("" +
      "   " +
     "  update pru set costoUnitario = (select sum(puac.cantidad * puac.costoUnitario) from tblProduccionUnitariaArticulosComponentes puac where puac.idProduccionPertenece = pru.id ) " +
 "  from tblProduccionUnitaria pru " +
 "  inner  join tblProduccionUnitariaArticulosComponentes prud on prud.idProduccionPertenece = pru.id " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = prud.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal  " +
 restringirLasProducciones + "");


            // Step 3 derives importeCostoBase, importeCostoTotal and costoUnitarioTotal from the
            // costoUnitario written by step 2, plus importeCostoDirectoIndirecto, in the same way
            // as the re-costing routine.
            queryHistorial.Append("" +
               " declare   @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            queryHistorial.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            queryHistorial.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            queryHistorial.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            queryHistorial.Append("" +
 "   " +
 "  update pru set importeCostoBase = pru.cantidad * pru.costoUnitario " +
             "  ,importeCostoTotal = (pru.cantidad * pru.costoUnitario) + pru.importeCostoDirectoIndirecto " +
             "  ,costoUnitarioTotal =(importeCostoTotal/pru.cantidad) " +
 "  from tblProduccionUnitaria pru " +
 "  inner  join tblProduccionUnitariaArticulosComponentes prud on prud.idProduccionPertenece = pru.id " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = prud.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal  " +
 restringirLasProducciones + "");


            // Step 4 copies the stored component cost into the component movement details. It then
            // prices the produced article's movement from costoUnitarioTotal, limited to concept
            // clave below 100.
            queryProduccionComponentes.Append("" +
  " declare   @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            queryProduccionComponentes.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            queryProduccionComponentes.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            queryProduccionComponentes.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            // Component movements take prud.costoUnitario unchanged, and importeAbono is
            // cantidadVenta × that cost.
            queryProduccionComponentes.Append("" +
 "   " +
 "  update mid set costoUnitarioVenta =  prud.costoUnitario, costoUnitarioCompra =  prud.costoUnitario , importeAbono = mid.cantidadVenta *  prud.costoUnitario " +
 "  from tblProduccionUnitaria pru " +
 "  inner  join tblProduccionUnitariaArticulosComponentes prud on prud.idProduccionPertenece = pru.id " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = prud.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal  " +
 restringirLasProducciones + "" +
"" +
 "   " +
 "  update mid set costoUnitarioVenta = pru.costoUnitarioTotal, costoUnitarioCompra = pru.costoUnitarioTotal , importeCargo = mid.cantidadVenta * pru.costoUnitarioTotal " +
 "  from tblProduccionUnitaria pru " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = pru.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and ces.clave < 100 " +
 restringirLasProducciones + "");


            // Step 5 does the same on tblArticuloCosteo. Component costing rows take
            // prud.costoUnitario, and produced-article rows take costoUnitarioTotal.
            queryProduccionComponentesMovimientoArticuloCosteo.Append("" +
  " declare   @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            queryProduccionComponentesMovimientoArticuloCosteo.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            queryProduccionComponentesMovimientoArticuloCosteo.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            queryProduccionComponentesMovimientoArticuloCosteo.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            queryProduccionComponentesMovimientoArticuloCosteo.Append("" +
 "   " +
 "  update aco set costo =  prud.costoUnitario, costoFinal =  prud.costoUnitario " +
 "  from tblProduccionUnitaria pru " +
 "  inner  join tblProduccionUnitariaArticulosComponentes prud on prud.idProduccionPertenece = pru.id " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = prud.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal  " +
 restringirLasProducciones + "" +
"" +
 "   " +
 "  update aco set costo = pru.costoUnitarioTotal, costoFinal = pru.costoUnitarioTotal " +
 "  from tblProduccionUnitaria pru " +
 "  inner join tblMovimientosInventariosDetalle mid on mid.comprobanteFolio = pru.folio and mid.comprobanteSerie = 'PRU' and mid.idArticuloServicio = pru.idArticulo " +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "  inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and ces.clave < 100 " +
 restringirLasProducciones + "");

            // Step 6 matches the last batch of the re-costing routine. Movement details and
            // costing rows with concept clave below 100 are set from pru.costoUnitarioTotal, with
            // art joined on the movement's article.
            queryProduccionComponentesMovimiento.Append("" +
  " declare   @idArticuloAplicar as int, @fechaInicial as varchar(10),@fechaFinal as varchar(10) ");
            queryProduccionComponentesMovimiento.AppendFormat(" set @idArticuloAplicar = (select  id from tblArticulos where clave = '{0}') ", _articuloDetalleAfectar);
            queryProduccionComponentesMovimiento.AppendFormat(" set @fechaInicial = '{0}' ", fechaInic);
            queryProduccionComponentesMovimiento.AppendFormat(" set @fechaFinal = '{0}' ", fechaFin);
            queryProduccionComponentesMovimiento.Append("" +
 "   " +
 "  update mid set costoUnitarioVenta = pru.costoUnitarioTotal, costoUnitarioCompra = pru.costoUnitarioTotal , importeCargo = mid.cantidadVenta * pru.costoUnitarioTotal " +
 "  from tblMovimientosInventariosDetalle mid" +
 "  inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id" +
                "  inner join tblProduccionUnitaria pru on pru.folio = mid.comprobanteFolio and mid.comprobanteSerie = 'PRU' " +
                "  inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida" +
                "  inner join tblArticulos art on art.id = mid.idArticuloServicio" +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and ces.clave < 100 " +
 restringirLasProducciones + "" +
 "" +

 "update aco set costo = pru.costoUnitarioTotal, costoFinal = pru.costoUnitarioTotal " +
 "from tblMovimientosInventariosDetalle mid " +
 "inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id " +
 "inner join tblProduccionUnitaria pru on pru.folio = mid.comprobanteFolio and mid.comprobanteSerie = 'PRU'  " +
 "inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida " +
 "inner join tblArticulos art on art.id = mid.idArticuloServicio " +
 "  where  convert(varchar,pru.fecha,112) between @fechaInicial and @fechaFinal and ces.clave < 100 " +
 restringirLasProducciones + "");

            // All six batches share the caller's transaction, in the same order as the re-costing
            // routine and for the same reason: each one reads totals the earlier batches wrote.
            sbd.EjecutarAccionTablaPorQuery(sqlTran, query.ToString());
            sbd.EjecutarAccionTablaPorQuery(sqlTran, queryArticuloCosteo.ToString());
            sbd.EjecutarAccionTablaPorQuery(sqlTran, queryHistorial.ToString());
            sbd.EjecutarAccionTablaPorQuery(sqlTran, queryProduccionComponentes.ToString());
            sbd.EjecutarAccionTablaPorQuery(sqlTran, queryProduccionComponentesMovimientoArticuloCosteo.ToString());
            sbd.EjecutarAccionTablaPorQuery(sqlTran, queryProduccionComponentesMovimiento.ToString());

        }


        /// <summary>
        /// Returns one more than the highest stored folio for the given company and branch. With no
        /// rows it returns 1, and a stored highest folio of 0 also gives 1. For example, a highest
        /// folio of 57 gives 58.
        /// </summary>
        public Int32 ObtenerFolioSiguienteProduccionUnitaria(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The read runs on the current NHibernate transaction for sm.currentDataBase, so it
            // can see rows written earlier in that same transaction.
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
 
            int folio = 1;

            // Ordering by folio descending and taking the top row gives the highest folio. A null
            // from ExecuteScalar, meaning no rows, leaves folio at its starting value of 1.
            var obj = sBD.ExecuteScalar(sqlTran,
                                        "Select top 1 C.folio from tblProduccionUnitaria C where idEmpresa = " + idEmpresa +
                                        "  and idSucursal =" + idSucursal + " order by C.folio desc ");

            // The scalar comes back as an object, and its string form is parsed as an Int32.
            if (obj != null)
            {
                folio = Int32.Parse(obj.ToString());

                // A highest stored folio of 0 is treated like an empty table, so numbering starts
                // at 1.
                if (folio == 0)
                {
                    folio = 1;
                }
                else
                {
                    folio++;
                }
            }

            return folio;
        }

        /// <summary>
        /// Returns a new, empty list whatever serie and folio are passed.
        /// </summary>
        public List<ProduccionUnitaria> ObtenerListadeProduccionesWebServices(string serie, string folio)
        {
            List<ProduccionUnitaria> lstProduccionesUnitarias= new List<ProduccionUnitaria>();


            return lstProduccionesUnitarias;
        }
    }
}
