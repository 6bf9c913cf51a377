/*
 * Looks up an item's current unit cost from tblArticuloCosteo for a company and branch, optionally
 * narrowed to one inventory account. Each public method resolves its collaborators from the Spring
 * context and asks ServiciosCuentaInventario for the account's costing method. It then either
 * reads through the data-access object or builds a raw SQL batch that ServiciosBaseDatos runs on
 * the transaction NHibernateHelper returns for the current database. For methods other than PEPS
 * and UEPS the variants differ: the latest record, the oldest or newest entry with quantity left,
 * or a weighted average over remaining quantities. An account id of 0 drops the account filter,
 * and noTraerCostoCero excludes zero-cost records.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Web.Models;
using NHibernate.Hql.Ast.ANTLR;
using NHibernate;
using NHibernate.Linq;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, 
        IServiciosArticuloCosteo, IGenericServices<ArticuloCosteo, long>
    {
        /// <summary>
        /// Data access for costing records. Only ObtenerCostoFinal uses it; the other methods send
        /// raw SQL through ServiciosBaseDatos.
        /// </summary>
        /// <summary>
        /// Gives the current database name, which picks the open transaction the raw SQL queries
        /// run in.
        /// </summary>
        /// <summary>
        /// Returns the current unit cost of an item in one inventory account. Under PEPS it is the
        /// CostoFinal of the last costing record. Under any other costing method it is the
        /// CostoFinal of the first open purchase that still has quantity left. It returns 0 when
        /// nothing qualifies.
        /// </summary>
        public decimal ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, IStatelessSession SlSession = null)
        {
            // The services are fetched by object name from the Spring application context on every
            // call rather than held in fields. ServCtaInv supplies the costing method that picks
            // the branch below.
            var collection = ContextRegistry.GetContext();
            var ServArt = (IServiciosArticuloServicio)collection.GetObject("ServiciosArticuloServicio");
            var ServCtaInv = (IServiciosCuentaInventario)collection.GetObject("ServiciosCuentaInventario");

            // The costing method is looked up by inventory account alone, so the same item can be
            // priced by different rules in two accounts.
            enumTipoCosteoArticulo TipoCosteo = ServCtaInv.ObtenerCosteoCuentaInventario(idCuentaInventario);

            decimal CostoFinal = 0;

            if (TipoCosteo == enumTipoCosteoArticulo.PEPS)
            {
                // All four keys go to ObtenerUltimoRegistro, so the record it returns is scoped to
                // company, branch, account and item together.
                ArticuloCosteo movCosteo = _DAO.ObtenerUltimoRegistro(idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                CostoFinal = movCosteo != null ? movCosteo.CostoFinal : 0;
            }
            else
            {
                // The flag is true only for PEPSEspecial, so UEPS and every other non-PEPS method
                // ask for the list with false. The optional stateless session is passed through
                // unchanged.
                List<ArticuloCosteoFit> ListaCompraActiva = ObtenerListaComprasActivas(idEmpresa, idSucursal, idCuentaInventario, idArticulo, TipoCosteo == enumTipoCosteoArticulo.PEPSEspecial ? true : false, SlSession, true);

                // The list order decides which purchase wins: the loop keeps the first entry with
                // quantity left and stops. Entries with 0 left at cost 12, 3 left at cost 15 and 5
                // left at cost 18 yield 15.
                foreach (ArticuloCosteoFit costo in ListaCompraActiva)
                {
                    if (costo.CantidadCargoActivo > 0)
                    {
                        CostoFinal = costo.CostoFinal;
                        break;
                    }
                }
            }
            // A 0 here can mean either that nothing qualified or that the matching record's own
            // CostoFinal was 0. Callers cannot tell the two apart.
            return CostoFinal;
        }

        /// <summary>
        /// Returns the CostoFinal of the most recent uncanceled costing record for the item,
        /// ordered by Fecha and then id, both descending, so of two records on the same date the
        /// higher id wins. With idCuentaInventario 0 the search spans every inventory account of
        /// the company and branch; otherwise it is limited to that account. The PEPS/UEPS test
        /// chooses between query texts that are identical apart from spacing, so the costing method
        /// does not change the result. SlSession is not read.
        /// </summary>
        public decimal ObtenerCostoFinalConsultaPorArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, IStatelessSession SlSession = null, bool noTraerCostoCero = false)
        {
            var collection = ContextRegistry.GetContext();
            var ServBaseDatos = (IServiciosBaseDatos)collection.GetObject("ServiciosBaseDatos");
            var ServCtaInv = (IServiciosCuentaInventario)collection.GetObject("ServiciosCuentaInventario");

            enumTipoCosteoArticulo TipoCosteo = ServCtaInv.ObtenerCosteoCuentaInventario(idCuentaInventario);
            // The SQL is run on the SqlTransaction that NHibernateHelper returns for the current
            // database name. The with(NoLock) hints make each read ignore locks held by other
            // sessions, so it can see their uncommitted rows.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string sqlSentence = string.Empty;
            decimal CostoFinal = 0;


            // Account 0 means no account filter: the queries in this branch omit
            // IdCuentaInventario and match the item in every account of the company and branch.
            if (idCuentaInventario == 0)
            {
                // AC.CostoFinal <> 0 is the only difference from the queries in the else branch.
                // With a cost of 0 on the 10th and 15 on the 8th, this returns 15 where the else
                // branch returns 0.
                if (noTraerCostoCero)
                {
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac  with(NoLock)   " +
                        " where AC.CostoFinal <> 0 and ac.IdEmpresa = {0} and ac.IdSucursal = {1}  and ac.idArticuloServicio  = {2} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc  , ac.id desc",
                             idEmpresa, idSucursal, idArticulo);
                    }
                    else
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac  with(NoLock)   " +
                        " where AC.CostoFinal <> 0 and ac.IdEmpresa = {0} and ac.IdSucursal = {1}  and ac.idArticuloServicio  = {2} and ac.FechaCancelado is null " +
                        "    order by ac.Fecha desc  , ac.id desc", idEmpresa, idSucursal, idArticulo);
                    }
                }
                else
                {
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac  with(NoLock)  " +
                        " where  ac.IdEmpresa = {0} and ac.IdSucursal = {1}  and ac.idArticuloServicio  = {2} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc , ac.id desc ", idEmpresa, idSucursal, idArticulo);
                    }
                    else
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac  with(NoLock)  " +
                        " where  ac.IdEmpresa = {0} and ac.IdSucursal = {1}  and ac.idArticuloServicio  = {2} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc , ac.id desc ", idEmpresa, idSucursal, idArticulo);
                    }
                }

               

                // ObtenerFieldArticuloCosteo runs the text on the transaction obtained above and
                // supplies the single CostoFinal value the query selects.
                if (!string.IsNullOrEmpty(sqlSentence))
                {
                    CostoFinal = ServBaseDatos.ObtenerFieldArticuloCosteo(transaction, sqlSentence);
                }
            }
            else
            {
                // These are the same pair of choices as the account-0 branch, with
                // IdCuentaInventario added to every WHERE clause as {2}, which moves the item id
                // to {3}.
                if (noTraerCostoCero)
                {
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac with(nolock) " +
                        " where AC.CostoFinal <> 0 and ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc  , ac.id desc",
                            idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }
                    else
                    {
                        sqlSentence = string.Format(
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac with(nolock) " +
                        " where AC.CostoFinal <> 0 and ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc  , ac.id desc",
                            idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }
                }
                else
                {
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac  with(nolock) " +
                        " where  ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc , ac.id desc ",
                            idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }
                    else
                    {
                        sqlSentence = string.Format(
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac  with(nolock) " +
                        " where  ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc , ac.id desc ",
                            idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }
                }
                if (!string.IsNullOrEmpty(sqlSentence))
                {
                    CostoFinal = ServBaseDatos.ObtenerFieldArticuloCosteo(transaction, sqlSentence);
                }
            }

            return CostoFinal;
        }

        /// <summary>
        /// For PEPS and UEPS this returns the latest uncanceled CostoFinal, as
        /// ObtenerCostoFinalConsultaPorArticulo does. For any other method it returns a weighted
        /// average unit cost over the quantity still on hand: each entry's remaining saldo times
        /// its costo, summed and divided by the summed saldo. With idCuentaInventario 0 the account
        /// filter is omitted, and noTraerCostoCero adds AC.CostoFinal &lt;&gt; 0 to whichever query
        /// is chosen. SlSession is not read.
        /// </summary>
        public decimal ObtenerCostoFinalNuevoEspecialPEPS(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, IStatelessSession SlSession = null, bool noTraerCostoCero = false)
        {
            var collection = ContextRegistry.GetContext();
            var ServBaseDatos = (IServiciosBaseDatos)collection.GetObject("ServiciosBaseDatos");
            var ServCtaInv = (IServiciosCuentaInventario)collection.GetObject("ServiciosCuentaInventario");

            enumTipoCosteoArticulo TipoCosteo = ServCtaInv.ObtenerCosteoCuentaInventario(idCuentaInventario);
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // qry collects the multi-statement batch for the average-cost case. The PEPS/UEPS
            // cases assign sqlSentence directly and leave qry empty.
            var qry = new StringBuilder();
            string sqlSentence = string.Empty;
            decimal CostoFinal = 0;


            if (idCuentaInventario == 0)
            {
                if (noTraerCostoCero)
                {
                    // Unlike the previous method, this test does change the query. Only PEPS and
                    // UEPS read the latest record; every other method gets the average batch built
                    // in qry.
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac  with(NoLock)   " +
                        " where AC.CostoFinal <> 0 and ac.IdEmpresa = {0} and ac.IdSucursal = {1}  and ac.idArticuloServicio  = {2} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc  , ac.id desc",
                            idEmpresa, idSucursal, idArticulo);
                    }
                    else
                    {
                        // The batch runs in steps that must stay in order: copy candidate rows
                        // into #temEntradas, fill totalabonos, derive saldo from it, derive
                        // importe from saldo, then average. Each update reads a column the one
                        // before it wrote, so reordering them would compute from the initial
                        // zeros.
                        qry.Append("" +
                        " SET NOCOUNT ON   ");
                        // Each row starts with totalabonos, saldo and importe at 0, and the
                        // updates below fill them. The table is created and dropped in the same
                        // batch, so a later call can create it again on the same connection.
                        qry.Append("" +
                        " create table #temEntradas (id  bigint, CostoFinal Decimal(18,6),CantidadCargo Decimal(18,6) , CantidadAbono  Decimal(18,6), Costo  Decimal(18,6),fecha Datetime, TotalAbonos  Decimal(18,6), Saldo  Decimal(18,6), Importe  Decimal(18,6) )  ");
                        qry.Append("" +
                        " insert into #temEntradas  ");
                        // Both costo and CostoFinal are copied, but only costo feeds importe. The
                        // copied CostoFinal column is not read by any later statement.
                        qry.Append("" +
                        " select   AC.id,  AC.CostoFinal,  AC.cantidadCargo,  AC.cantidadAbono,  AC.costo,  AC.fecha,   0 as totalabonos , 0 as saldo , 0 as importe  ");
                        qry.Append("" +
                        " from tblArticuloCosteo AC with(nolock)   ");
                        qry.Append("" +
                        " inner join tblMovimientosInventariosDetalle mid   with(nolock)  on mid.id = ac.idMovimientoInventarioDetalle     ");
                        // Candidate rows are charges (cantidadCargo > 0) whose movement detail is
                        // not canceled, plus negative abonos whose movement detail has been
                        // canceled. The cancel date comes from tblMovimientosInventariosDetalle,
                        // not from the costing row.
                        qry.AppendFormat("" +
                        " where (( mid.fechaCancelado is null and ac.cantidadCargo > 0)  or (mid.fechaCancelado is not null and ac.cantidadAbono <0))   and   ac.IdEmpresa = {0} and ac.IdSucursal = {1}  and ac.idArticuloServicio  = {2}  and AC.CostoFinal <> 0   ", idEmpresa, idSucursal, idArticulo);

                        // The ORDER BY only orders the insert. The final average is a sum over
                        // rows and does not depend on their order.
                        qry.Append("" +
                        " order by fecha   ");

                        qry.Append("" +
                        " SET NOCOUNT OFF  ");

                        // totalabonos is the sum of cantidadAbono over every costing row whose
                        // idAfecta points at the entry, with no date or cancel filter. isnull
                        // turns an entry with no such rows into 0.
                        qry.Append("" +
                        " update entradas   set totalabonos = (select isnull(SUM(ac1.cantidadAbono),0)  from tblArticuloCosteo AC1  with(nolock) where  ac1.idAfecta =  entradas.id )    from #temEntradas as entradas     ");
                        // saldo = |cantidadCargo + cantidadAbono| - totalabonos. A charge of 10
                        // with cantidadAbono 0 and totalabonos 4 gives saldo 6.
                        qry.Append("" +
                        " update entradas  set saldo = (abs(cantidadCargo + cantidadAbono)  - isnull(totalAbonos,0)) from #temEntradas as entradas    ");
                        // importe values the remaining quantity at the entry's own costo, not at
                        // CostoFinal: saldo 6 at costo 5 gives 30.
                        qry.Append("" +
                        " update entradas  set  importe = saldo * costo from #temEntradas as entradas     ");
                        // Only entries with at least 1 unit left count. Entries with saldo 6 and
                        // importe 30, and with saldo 2 at costo 8 and importe 16, give 46 / 8 =
                        // 5.75. nullif avoids division by zero, and when no row qualifies the NULL
                        // quotient becomes 0 through isnull.
                        qry.Append("" +
                        " select  isnull(sum(importe) / nullif(sum(saldo),0),0) as CostoProm   from #temEntradas   where saldo >=  1  ");

                        // The temporary table is dropped at the end of the batch, so it does not
                        // outlive the call on that connection.
                        qry.Append("" +
                        " drop table #temEntradas    ");

                        sqlSentence = qry.ToString();
                    }
                }
                else
                {
                    // This matches the noTraerCostoCero branch above except that AC.CostoFinal <>
                    // 0 is absent from both the PEPS/UEPS query and the candidate filter of the
                    // average.
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac  with(NoLock)  " +
                        " where  ac.IdEmpresa = {0} and ac.IdSucursal = {1}  and ac.idArticuloServicio  = {2} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc , ac.id desc ", idEmpresa, idSucursal, idArticulo);
                    }
                    else
                    {
                        qry.Append("" +
                        " SET NOCOUNT ON   ");
                        qry.Append("" +
                        " create table #temEntradas (id  bigint, CostoFinal Decimal(18,6),CantidadCargo Decimal(18,6) , CantidadAbono  Decimal(18,6), Costo  Decimal(18,6),fecha Datetime, TotalAbonos  Decimal(18,6), Saldo  Decimal(18,6), Importe  Decimal(18,6) )  ");
                        qry.Append("" +
                        " insert into #temEntradas  ");
                        qry.Append("" +
                        " select   AC.id,  AC.CostoFinal,  AC.cantidadCargo,  AC.cantidadAbono,  AC.costo,  AC.fecha,   0 as totalabonos , 0 as saldo , 0 as importe  ");
                        qry.Append("" +
                        " from tblArticuloCosteo AC with(nolock)   ");
                        qry.Append("" +
                        " inner join tblMovimientosInventariosDetalle mid   with(nolock)  on mid.id = ac.idMovimientoInventarioDetalle     ");
                        // Without the CostoFinal filter, an entry whose costo is 0 still adds its
                        // saldo to the divisor and lowers the average: saldo 6 at costo 5 plus
                        // saldo 4 at costo 0 gives 30 / 10 = 3.
                        qry.AppendFormat("" +
                        " where (( mid.fechaCancelado is null and ac.cantidadCargo > 0)  or (mid.fechaCancelado is not null and ac.cantidadAbono <0))   and   ac.IdEmpresa = {0} and ac.IdSucursal = {1}  and ac.idArticuloServicio  = {2}    ", idEmpresa, idSucursal, idArticulo);

                        qry.Append("" +
                        " order by fecha   ");

                        qry.Append("" +
                        " SET NOCOUNT OFF  ");

                        qry.Append("" +
                        " update entradas   set totalabonos = (select isnull(SUM(ac1.cantidadAbono),0)  from tblArticuloCosteo AC1  with(nolock) where  ac1.idAfecta =  entradas.id )    from #temEntradas as entradas     ");
                        qry.Append("" +
                        " update entradas  set saldo = (abs(cantidadCargo + cantidadAbono)  - isnull(totalAbonos,0)) from #temEntradas as entradas    ");
                        qry.Append("" +
                        " update entradas  set  importe = saldo * costo from #temEntradas as entradas     ");
                        qry.Append("" +
                        " select  isnull(sum(importe) / nullif(sum(saldo),0),0) as CostoProm   from #temEntradas   where saldo >=  1  ");

                        qry.Append("" +
                        " drop table #temEntradas    ");

                        sqlSentence = qry.ToString();
                    }
                }

                if (!string.IsNullOrEmpty(sqlSentence))
                {
                    CostoFinal = ServBaseDatos.ObtenerFieldArticuloCosteo(transaction, sqlSentence);
                }
            }
            else
            {
                // This has the same structure as the account-0 branch, with the candidate rows and
                // the PEPS/UEPS lookup both limited to one inventory account.
                if (noTraerCostoCero)
                {
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac with(nolock) " +
                        " where AC.CostoFinal <> 0 and ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc  , ac.id desc",
                            idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }
                    else
                    {
                        // From here on this batch is identical to the account-0 batches except for
                        // the account condition in its WHERE clause. A change to the average
                        // formula has to be repeated in all four copies.
                        qry.Append("" +
                        " SET NOCOUNT ON   ");
                        qry.Append("" +
                        " create table #temEntradas (id  bigint, CostoFinal Decimal(18,6),CantidadCargo Decimal(18,6) , CantidadAbono  Decimal(18,6), Costo  Decimal(18,6),fecha Datetime, TotalAbonos  Decimal(18,6), Saldo  Decimal(18,6), Importe  Decimal(18,6) )  ");
                        qry.Append("" +
                        " insert into #temEntradas  ");
                        qry.Append("" +
                        " select   AC.id,  AC.CostoFinal,  AC.cantidadCargo,  AC.cantidadAbono,  AC.costo,  AC.fecha,   0 as totalabonos , 0 as saldo , 0 as importe  ");
                        qry.Append("" +
                        " from tblArticuloCosteo AC with(nolock)   ");
                        qry.Append("" +
                        " inner join tblMovimientosInventariosDetalle mid   with(nolock)  on mid.id = ac.idMovimientoInventarioDetalle     ");
                        qry.AppendFormat("" +
                        " where (( mid.fechaCancelado is null and ac.cantidadCargo > 0)  or (mid.fechaCancelado is not null and ac.cantidadAbono <0))   and   ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3}  and  AC.CostoFinal <> 0   ",
                            idEmpresa, idSucursal, idCuentaInventario, idArticulo);

                        qry.Append("" +
                        " order by fecha   ");

                        qry.Append("" +
                        " SET NOCOUNT OFF  ");

                        qry.Append("" +
                        " update entradas   set totalabonos = (select isnull(SUM(ac1.cantidadAbono),0)  from tblArticuloCosteo AC1  with(nolock) where  ac1.idAfecta =  entradas.id )    from #temEntradas as entradas     ");
                        qry.Append("" +
                        " update entradas  set saldo = (abs(cantidadCargo + cantidadAbono)  - isnull(totalAbonos,0)) from #temEntradas as entradas    ");
                        qry.Append("" +
                        " update entradas  set  importe = saldo * costo from #temEntradas as entradas     ");
                        qry.Append("" +
                        " select  isnull(sum(importe) / nullif(sum(saldo),0),0) as CostoProm   from #temEntradas   where saldo >=  1  ");

                        qry.Append("" +
                        " drop table #temEntradas    ");

                        sqlSentence = qry.ToString();
                    }
                }
                else
                {
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac  with(nolock) " +
                        " where  ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc , ac.id desc ", idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }
                    else
                    {
                        qry.Append("" +
                        " SET NOCOUNT ON   ");
                        qry.Append("" +
                        " create table #temEntradas (id  bigint, CostoFinal Decimal(18,6),CantidadCargo Decimal(18,6) , CantidadAbono  Decimal(18,6), Costo  Decimal(18,6),fecha Datetime, TotalAbonos  Decimal(18,6), Saldo  Decimal(18,6), Importe  Decimal(18,6) )  ");
                        qry.Append("" +
                        " insert into #temEntradas  ");
                        qry.Append("" +
                        " select   AC.id,  AC.CostoFinal,  AC.cantidadCargo,  AC.cantidadAbono,  AC.costo,  AC.fecha,   0 as totalabonos , 0 as saldo , 0 as importe  ");
                        qry.Append("" +
                        " from tblArticuloCosteo AC with(nolock)   ");
                        qry.Append("" +
                        " inner join tblMovimientosInventariosDetalle mid   with(nolock)  on mid.id = ac.idMovimientoInventarioDetalle     ");
                        qry.AppendFormat("" +
                        " where (( mid.fechaCancelado is null and ac.cantidadCargo > 0)  or (mid.fechaCancelado is not null and ac.cantidadAbono <0))   and   ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3}    ", 
                            idEmpresa, idSucursal, idCuentaInventario, idArticulo);

                        qry.Append("" +
                        " order by fecha   ");

                        qry.Append("" +
                        " SET NOCOUNT OFF  ");

                        qry.Append("" +
                        " update entradas   set totalabonos = (select isnull(SUM(ac1.cantidadAbono),0)  from tblArticuloCosteo AC1  with(nolock) where  ac1.idAfecta =  entradas.id )    from #temEntradas as entradas     ");
                        qry.Append("" +
                        " update entradas  set saldo = (abs(cantidadCargo + cantidadAbono)  - isnull(totalAbonos,0)) from #temEntradas as entradas    ");
                        qry.Append("" +
                        " update entradas  set  importe = saldo * costo from #temEntradas as entradas     ");
                        qry.Append("" +
                        " select  isnull(sum(importe) / nullif(sum(saldo),0),0) as CostoProm   from #temEntradas   where saldo >=  1  ");

                        qry.Append("" +
                        " drop table #temEntradas    ");

                        sqlSentence = qry.ToString();
                    }
                }
                if (!string.IsNullOrEmpty(sqlSentence))
                {
                    CostoFinal = ServBaseDatos.ObtenerFieldArticuloCosteo(transaction, sqlSentence);
                }
            }

            return CostoFinal;
        }

        /// <summary>
        /// The PEPS/UEPS queries here match the other two methods. For any other method it returns
        /// the costo of a single entry instead of an average. Entries are uncanceled costing rows
        /// with a nonzero cantidadCargo and a cantidadAbono of exactly 0, read from the costing
        /// row's own FechaCancelado without joining movement details. With idCuentaInventario 0 the
        /// oldest qualifying entry wins; with a given account the newest wins, so the two cases
        /// pick from opposite ends of the history. SlSession is not read.
        /// </summary>
        public decimal ObtenerCostoFinalNuevo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, IStatelessSession SlSession = null, bool noTraerCostoCero = false)
        {
            var collection = ContextRegistry.GetContext();
            var ServBaseDatos = (IServiciosBaseDatos)collection.GetObject("ServiciosBaseDatos");
            var ServCtaInv = (IServiciosCuentaInventario)collection.GetObject("ServiciosCuentaInventario");

            enumTipoCosteoArticulo TipoCosteo = ServCtaInv.ObtenerCosteoCuentaInventario(idCuentaInventario);
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string sqlSentence = string.Empty;
            decimal CostoFinal = 0;


            if (idCuentaInventario == 0)
            {
                if (noTraerCostoCero)
                {
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal  from tblArticuloCosteo ac with(NoLock)  " +
                        " where AC.CostoFinal <> 0 and ac.IdEmpresa = {0} and ac.IdSucursal = {1}  and ac.idArticuloServicio  = {2} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc  , ac.id desc",
                            idEmpresa, idSucursal, idArticulo);
                    }
                    else
                    {
                        // select ac.* into #temEntradas copies every column of the matching
                        // entries and adds totalAbonos, the sum of the abonos whose idAfecta is
                        // that entry. The subquery tests the outer row's AC.CostoFinal, so an
                        // entry with CostoFinal 0 gets a NULL total; the final isnull treats that
                        // as 0 and leaves its whole cargo open. The final select returns the costo
                        // of the earliest entry whose cargo minus abonos is not 0. For example, an
                        // entry of 10 matched by abonos of 10 is skipped in favour of a later
                        // entry of 5 with 2 taken.
                        sqlSentence = string.Format(" " +
                        " SET NOCOUNT ON" +
                        " select  ac.*," +
                        " (select SUM(cantidadAbono) cantidad  from tblArticuloCosteo AC1  with(NoLock)" +
                        " where AC.CostoFinal <> 0 and ac1.idAfecta =  ac.id) as totalAbonos into #temEntradas" +
                        " from tblArticuloCosteo AC with(nolock)" +
                        " where fechaCancelado is null and AC.cantidadCargo <> 0 and AC.cantidadAbono = 0 and  ac.IdEmpresa = {0} and ac.IdSucursal = {1} and " +
                        " ac.idArticuloServicio  = {2} " +
                        " order by fecha" +
                        " SET NOCOUNT OFF " +
                        " select top 1 isnull(costo,0) from #temEntradas" +
                        " where cantidadCargo - isnull(totalAbonos,0) <> 0 order by fecha asc" +
                        " drop table #temEntradas",
                        idEmpresa, idSucursal, idArticulo);
                    }
                }
                else
                {
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal  from tblArticuloCosteo ac with(NoLock) " +
                        " where ac.IdEmpresa = {0} and ac.IdSucursal = {1}  and ac.idArticuloServicio  = {2} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc , ac.id desc ", idEmpresa, idSucursal, idArticulo);
                    }
                    else
                    {
                        // This is the same batch without the CostoFinal test, so every entry's
                        // abonos count. An entry with no abonos has a NULL sum, which the final
                        // isnull turns into 0, so it stays open.
                        sqlSentence = string.Format(" " +
                        " SET NOCOUNT ON" +
                        " select  ac.*," +
                        " (select SUM(cantidadAbono) cantidad  from tblArticuloCosteo AC1  with(NoLock)" +
                        "   where ac1.idAfecta =  ac.id) as totalAbonos into #temEntradas" +
                        " from tblArticuloCosteo AC with(nolock)" +
                        " where fechaCancelado is null and AC.cantidadCargo <> 0 and AC.cantidadAbono = 0 and  ac.IdEmpresa = {0} and ac.IdSucursal = {1} and " +
                        " ac.idArticuloServicio  = {2} " +
                        " order by fecha" +
                        " SET NOCOUNT OFF " +
                        " select top 1 isnull(costo,0) from #temEntradas" +
                        " where cantidadCargo - isnull(totalAbonos,0) <> 0 order by fecha asc" +
                        " drop table #temEntradas",
                        idEmpresa, idSucursal, idArticulo);
                    }
                }

                if (!string.IsNullOrEmpty(sqlSentence))
                {
                    CostoFinal = ServBaseDatos.ObtenerFieldArticuloCosteo(transaction, sqlSentence);
                }
            }
            else
            {
                if (noTraerCostoCero)
                {
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac with(nolock) " +
                        " where AC.CostoFinal <> 0 and ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc  , ac.id desc",
                            idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }
                    else
                    {
                        // For a given account the entries are copied with explicit columns and
                        // totalabonos set to 0, and an UPDATE then fills it. Only entries with
                        // costo > 0 are copied. The final select has no remaining-quantity filter
                        // and orders by fecha descending. It therefore returns the costo of the
                        // newest such entry whether or not any quantity is left, and the
                        // totalabonos update does not affect the result.
                        sqlSentence = string.Format(" " +
                        " SET NOCOUNT ON" +
                        " select   AC.id,  AC.CostoFinal,  AC.cantidadCargo,  AC.cantidadAbono,  AC.costo,  AC.fecha, " +
                        "  0 as totalabonos" +
                        "  into #temEntradas" +
                        "  from tblArticuloCosteo AC with(nolock)" +
                        "  where  ac.costo > 0 and fechaCancelado is null" +
                        "  and AC.cantidadCargo <> 0" +
                        "  and AC.cantidadAbono = 0" +
                        "  and  ac.IdEmpresa = {0}" +
                        " and ac.IdSucursal = {1}" +
                        "  and ac.IdCuentaInventario= {2}" +
                        "  and ac.idArticuloServicio  = {3}" +
                        "  order by fecha" +
                        " SET NOCOUNT OFF" +
                        " update entradas" +
                        " set totalabonos = (select isnull(SUM(cantidadAbono),0)" +
                        "   from tblArticuloCosteo AC1  with(nolock)" +
                        "  where entradas.CostoFinal <> 0 and ac1.idAfecta =  entradas.id)" +
                        "  from #temEntradas as entradas" +
                        "  select top 1 isnull(costo,0)" +
                        "  from #temEntradas" +
                        "  order by fecha desc" +
                        "   drop table #temEntradas",
                        idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }
                }
                else
                {
                    if (TipoCosteo == enumTipoCosteoArticulo.PEPS || TipoCosteo == enumTipoCosteoArticulo.UEPS)
                    {
                        sqlSentence = string.Format(" " +
                        " select top 1 ac.CostoFinal from tblArticuloCosteo ac  with(nolock) " +
                        " where  ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null " +
                        " order by ac.Fecha desc , ac.id desc ", idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }
                    else
                    {
                        // This repeats the copy and update without the costo > 0 filter. The final
                        // select keeps only entries whose cargo minus totalabonos is not 0 and
                        // takes the newest by fecha. In the update, entradas.CostoFinal <> 0 makes
                        // the sum empty for an entry with CostoFinal 0, and isnull sets its
                        // totalabonos to 0, so its whole cargo counts as open.
                        sqlSentence = string.Format(" " +
                        " SET NOCOUNT ON" +
                        " select   AC.id,  AC.CostoFinal,  AC.cantidadCargo,  AC.cantidadAbono,  AC.costo,  AC.fecha, " +
                        "  0 as totalabonos" +
                        "  into #temEntradas" +
                        "  from tblArticuloCosteo AC with(nolock)" +
                        "  where   fechaCancelado is null" +
                        "  and AC.cantidadCargo <> 0" +
                        "  and AC.cantidadAbono = 0" +
                        "  and  ac.IdEmpresa = {0}" +
                        " and ac.IdSucursal = {1}" +
                        "  and ac.IdCuentaInventario= {2}" +
                        "  and ac.idArticuloServicio  = {3}" +
                        "  order by fecha" +
                        " SET NOCOUNT OFF" +
                        " update entradas" +
                        " set totalabonos = (select isnull(SUM(cantidadAbono),0)" +
                        "   from tblArticuloCosteo AC1  with(nolock)" +
                        "  where entradas.CostoFinal <> 0 and ac1.idAfecta =  entradas.id)" +
                        "  from #temEntradas as entradas" +
                        "  select top 1 isnull(costo,0)" +
                        "  from #temEntradas" +
                        "  where cantidadCargo - isnull(totalAbonos,0) <> 0 " +
                        "  order by fecha desc" +
                        "   drop table #temEntradas",
                        idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    }
                }
                if (!string.IsNullOrEmpty(sqlSentence))
                {
                    CostoFinal = ServBaseDatos.ObtenerFieldArticuloCosteo(transaction, sqlSentence);
                }
            }

            return CostoFinal;
        }
    }
}
