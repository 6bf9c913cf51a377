/*
 * Computes article costs from the costing ledger tblArticuloCosteo by building SQL text and
 * running it through the ServiciosBaseDatos service, which is fetched from the Spring context.
 * Every query runs inside the current transaction for sm.currentDataBase. The single-cost methods
 * return a decimal read through ObtenerFieldArticuloCosteo. The most layered of them widens its
 * search from branch to company to the whole database, and finally falls back to a list price
 * scaled by a configured percentage. ObtenerListaComprasActivasSQL instead returns the entries
 * that still have quantity left to consume, choosing among three query shapes by costing type and
 * company name. Throughout, an entry is linked to the abonos that consume it through their
 * idAfecta column.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Base.Data;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo, IGenericServices<ArticuloCosteo, long>
    {

        /// <summary>
        /// Returns the cost of the newest open entry for an article in one company and branch. An
        /// open entry is a non-cancelled cargo row with no abono of its own whose cargo has not
        /// been fully consumed by linked abonos. The search can be narrowed to one inventory
        /// account.
        /// </summary>
        public decimal ObtenerCostoParaPrecioPorMargen(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, IStatelessSession SlSession = null, bool noTraerCostoCero = false)
        {
            // Services are resolved by object name from the Spring context on each call, so these
            // names must match the container's definitions.
            IApplicationContext objFactory = ContextRegistry.GetContext();
            var Servicio = (IServiciosBaseDatos)objFactory.GetObject("ServiciosBaseDatos");
            var ServiciosCuentaInventario = (IServiciosCuentaInventario)objFactory.GetObject("ServiciosCuentaInventario");

            // The queries run in the SqlTransaction that NHibernateHelper returns for
            // sm.currentDataBase, not in the SlSession argument.
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()); ;
            string qry = string.Empty;
            decimal Costo = 0;

            // An account id of 0 leaves out the IdCuentaInventario filter, so entries from every
            // inventory account of the branch compete for the newest open lot.
            if (idCuentaInventario == 0)
            {
                if (noTraerCostoCero)
                {
                    // Entries go into #temEntradas with totalAbonos, the sum of abonos whose
                    // idAfecta points at each entry. The newest entry whose cargo minus
                    // totalAbonos is not zero then supplies costo. Here the subquery tests the
                    // outer entry's CostoFinal, so an entry with CostoFinal 0 gets a NULL sum,
                    // which isnull turns into 0, leaving its whole cargo open. Example: cargo 10
                    // with linked abonos 4 leaves 6 and qualifies; linked abonos 10 leave 0 and
                    // the entry is skipped.
                    qry = @" SET NOCOUNT ON select  ac.*,
                                   (select SUM(cantidadAbono)
                                       cantidad from tblArticuloCosteo AC1 with(nolock) where AC.CostoFinal <> 0 and ac1.idAfecta =  ac.id) as
                                           totalAbonos  into #temEntradas from tblArticuloCosteo AC with(nolock)
                                           where  fechaCancelado is null and AC.cantidadCargo <> 0 and AC.cantidadAbono = 0   and  ac.IdEmpresa = {0}
                                            and ac.IdSucursal = {1} and  ac.idArticuloServicio  = {3}  order by fecha desc
                                    SET NOCOUNT OFF 
                                       select top 1 isnull(costo,0) from #temEntradas where cantidadCargo - isnull(totalAbonos,0) <> 0 order by fecha desc
                                           drop table #temEntradas ";
                    // Placeholders {0}, {1} and {3} take company, branch and article. This text
                    // has no {2}, so the account argument is not placed in the query.
                    qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
                else
                {
                    // Same shape as above, but the abono sum has no CostoFinal condition, so every
                    // abono pointing at the entry reduces its open quantity.
                    qry = @" SET NOCOUNT ON select  ac.*,
                                   (select SUM(cantidadAbono)
                                       cantidad from tblArticuloCosteo AC1 with(nolock) where ac1.idAfecta =  ac.id) as
                                           totalAbonos  into #temEntradas from tblArticuloCosteo AC with(nolock)
                                           where  fechaCancelado is null and AC.cantidadCargo <> 0 and AC.cantidadAbono = 0   and  ac.IdEmpresa = {0}
                                            and ac.IdSucursal = {1} and ac.idArticuloServicio  = {3}  order by fecha
                                              desc
                                    SET NOCOUNT OFF 
                                       select top 1 isnull(costo,0) from #temEntradas where cantidadCargo - isnull(totalAbonos,0) <> 0 order by fecha desc
                                           drop table #temEntradas ";
                    qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
                if (!string.IsNullOrEmpty(qry))
                {
                    // The single value returned by the last select of the batch becomes the cost;
                    // SET NOCOUNT ON keeps the temp-table insert from reporting row counts ahead
                    // of it.
                    Costo = Servicio.ObtenerFieldArticuloCosteo(tr, qry);
                }
            }
            else
            {
                
                // With a specific account id, the two query variants repeat with an added
                // IdCuentaInventario = {2} filter.
                if (noTraerCostoCero)
                {
                    qry = @" SET NOCOUNT ON select  ac.*,
                                   (select SUM(cantidadAbono)
                                       cantidad from tblArticuloCosteo AC1 with(nolock) where  AC.CostoFinal <> 0 and ac1.idAfecta =  ac.id) as
                                           totalAbonos  into #temEntradas from tblArticuloCosteo AC with(nolock)
                                           where  fechaCancelado is null and AC.cantidadCargo <> 0 and AC.cantidadAbono = 0   and  ac.IdEmpresa = {0}
                                            and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3}  order by fecha desc
                                    SET NOCOUNT OFF 
                                       select top 1 isnull(costo,0) from #temEntradas where cantidadCargo - isnull(totalAbonos,0) <> 0 order by fecha desc
                                           drop table #temEntradas ";
                    qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
                else
                {
                    qry = @" SET NOCOUNT ON select  ac.*,
                                   (select SUM(cantidadAbono)
                                       cantidad from tblArticuloCosteo AC1 with(nolock) where ac1.idAfecta =  ac.id) as
                                           totalAbonos  into #temEntradas from tblArticuloCosteo AC with(nolock)
                                           where  fechaCancelado is null and AC.cantidadCargo <> 0 and AC.cantidadAbono = 0   and  ac.IdEmpresa = {0}
                                            and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3}  order by fecha
                                              desc
                                    SET NOCOUNT OFF 
                                       select top 1 isnull(costo,0) from #temEntradas where cantidadCargo - isnull(totalAbonos,0) <> 0 order by fecha desc
                                           drop table #temEntradas ";
                    qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
                if (!string.IsNullOrEmpty(qry))
                {
                    Costo = Servicio.ObtenerFieldArticuloCosteo(tr, qry);
                }
            }

            return Costo;
        }

        /// <summary>
        /// Returns the most recent positive cost for the article across all branches that share the
        /// given branch's idTotalReporte. Only entries whose movement concept has Clave 1 or 201
        /// are considered.
        /// </summary>
        public decimal ObtenerCostoUltimaCompraNuevo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, IStatelessSession SlSession = null)
        {
            IApplicationContext objFactory = ContextRegistry.GetContext();
            var Servicio = (IServiciosBaseDatos)objFactory.GetObject("ServiciosBaseDatos");
            var ServiciosSucursal = (IServiciosSucursal)objFactory.GetObject("ServiciosSucursal");
            var ServiciosCuentaInventario = (IServiciosCuentaInventario)objFactory.GetObject("ServiciosCuentaInventario");
            var tipoCosteo = ServiciosCuentaInventario.ObtenerCosteoCuentaInventario(idCuentaInventario);
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()); ;
            string qry = string.Empty;
            decimal Costo = 0;

            // First reads the branch's idTotalReporte, which is then formatted into the next
            // query. Example: if branches 3 and 7 both have idTotalReporte 2, a call for branch 3
            // also considers entries from branch 7.
            qry = String.Format(" select idTotalReporte from tblSucursales with(nolock)  where  IdEmpresa = {0} and Id = {1} ", idEmpresa, idSucursal);
            decimal IdTotalReporte = Servicio.ObtenerFieldArticuloCosteo(tr, qry);

            // The joins run from costing entry to branch, movement detail and concept. Ordering by
            // ces.Clave first makes any qualifying Clave 1 row win over a Clave 201 row whatever
            // their dates; within one Clave the newest Fecha wins. The text has no {2}, so entries
            // of every inventory account count. Cancelled entries and zero costs are excluded.
            qry = String.Format(" select top 1 ac.Costo from tblArticuloCosteo ac with(nolock) " +
            " inner join tblSucursales su with(nolock) on su.id = ac.idSucursal " +
            " inner join tblMovimientosInventariosDetalle mid with(nolock) on mid.id = ac.idMovimientoInventarioDetalle " +
            " inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida " +
            " where ac.Costo > 0 and  ces.Clave in (1,201) and " +
            "  ac.IdEmpresa = {0} and su.idTotalReporte = {1} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null order by ces.Clave, ac.Fecha desc ", idEmpresa, IdTotalReporte, idCuentaInventario, idArticulo);
            if (!string.IsNullOrEmpty(qry))
            {
                Costo = Servicio.ObtenerFieldArticuloCosteo(tr, qry);
            }

            return Costo;
        }

        /// <summary>
        /// Computes a stock-weighted average of the latest cost per branch, grouped by company,
        /// inventory account and article. Each filter argument only applies when it is greater than
        /// 0.
        /// </summary>
        public decimal ObtenerCostoPromedioEmpresarial(int idEmpresa, int idCuentaInventario, long idArticulo)
        {
            IApplicationContext objFactory = ContextRegistry.GetContext();
            var Servicio = (IServiciosBaseDatos)objFactory.GetObject("ServiciosBaseDatos");
            var ServiciosSucursal = (IServiciosSucursal)objFactory.GetObject("ServiciosSucursal");
            var ServiciosCuentaInventario = (IServiciosCuentaInventario)objFactory.GetObject("ServiciosCuentaInventario");
            var tipoCosteo = ServiciosCuentaInventario.ObtenerCosteoCuentaInventario(idCuentaInventario);
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            StringBuilder qry = new StringBuilder();
            Decimal Promedio = 0;
            String filtroEmpresa = string.Empty;
            String filtroCuentaInventario = string.Empty;
            String filtroArtiulo = string.Empty;

            // A value of 0 or less leaves out the matching filter, widening the average to all
            // companies, accounts or articles.
            if (idEmpresa > 0)
                { filtroEmpresa += " and emp.id in (" + idEmpresa.ToString() + " )  "; }
            if (idCuentaInventario > 0)
                { filtroCuentaInventario += " and cui.id in (" + idCuentaInventario.ToString() + " )  "; }
            if (idArticulo > 0)
                { filtroArtiulo += " and art.id in (" + idArticulo.ToString() + " )  "; }
            
            // The first step groups costing rows by company, account, article and branch. For each
            // group it stores costoFinal and existencia from that group's latest row into
            // ##tempcostosEmpresa.
            qry.Append("  select    emp.clave empclave, cui.clave cuiclave, art.clave artclave, art.nombre artnombre,suc.clave sucClave, suc.nombre sucNombre,  ");
            // The latest row is found by fecha descending, then id descending to break ties on the
            // same date.
            qry.Append("  (select top 1 (costoFinal) from tblArticuloCosteo aco1 where aco1.idEmpresa = aco.idEmpresa " +
            " and aco1.idSucursal = aco.idsucursal " +
            " and aco1.idCuentaInventario = aco.idCuentaInventario " +
            " and aco1.idArticuloServicio = aco.idArticuloServicio " +
            " group by aco1.idEmpresa,aco1.idSucursal, aco1.idCuentaInventario, aco1.idArticuloServicio, aco1.fecha, aco1.id, aco1.costoFinal " +
            " order by aco1.fecha desc, aco1.id desc " +
            " ) costoFinal, ");
            // Uses the same ordering as the costoFinal subquery, so existencia and costoFinal come
            // from the same latest row.
            qry.Append("  (select top 1 (existencia) from tblArticuloCosteo aco2 where aco2.idEmpresa = aco.idEmpresa " +
            " and aco2.idSucursal = aco.idsucursal " +
            " and aco2.idCuentaInventario = aco.idCuentaInventario " +
            " and aco2.idArticuloServicio = aco.idArticuloServicio " +
            " group by aco2.idEmpresa,aco2.idSucursal, aco2.idCuentaInventario, aco2.idArticuloServicio, aco2.fecha, aco2.id, aco2.existencia " +
            " order by aco2.fecha desc, aco2.id desc " +
            " ) existencia ");
            qry.Append("  into ##tempcostosEmpresa ");
            qry.Append("  from tblArticuloCosteo aco inner join tblArticulos art on art.id = aco.idArticuloServicio inner join tblEmpresas emp on emp.id = aco.idEmpresa inner join tblSucursales suc on suc.id = aco.idSucursal inner join tblCuentasInventario cui on cui.id = aco.idCuentaInventario ");
            qry.Append("  where  1= 1 " + filtroEmpresa + filtroCuentaInventario + filtroArtiulo  );
            qry.Append("  group by emp.clave,aco.idEmpresa,cui.clave , aco.idCuentaInventario,art.clave,art.nombre , aco.idArticuloServicio, suc.clave, suc.nombre, aco.idSucursal ");
            qry.Append("  order by emp.clave,cui.clave,art.clave,art.nombre, suc.clave, suc.nombre ");
            // The second step sums existencia and costoFinal * existencia per company, account and
            // article into ##prom. Only branches with positive stock and positive cost are
            // included.
            qry.Append("  select empclave,cuiclave, artclave, artnombre,sum(existencia) sumExi, sum(costoFinal * existencia) SumImporte  into ##prom from ##tempcostosEmpresa " +
            " where existencia > 0 and  costoFinal > 0 " +
            " group by empclave,cuiclave, artclave, artnombre ");
            // Divides total value by total stock. Example: branch A with stock 10 at cost 5 and
            // branch B with stock 30 at cost 9 give 320 / 40 = 8. sumExi cannot be 0 because of
            // the existencia > 0 filter. When a filter is left out, ##prom can hold several groups
            // and this select returns one row per group.
            qry.Append("  select (SumImporte/sumExi) promedio from ##prom  ");
            // Both temp tables are dropped in the same batch, after the select that produces the
            // result.
            qry.Append("  drop table ##tempcostosEmpresa ");
            qry.Append("  drop table ##prom ");
            
            if (!string.IsNullOrEmpty(qry.ToString()))
                { Promedio = Servicio.ObtenerFieldArticuloCosteo(tr, qry.ToString()); }
            
            return Promedio;
        }


        /// <summary>
        /// Looks for a non-zero cost by widening the scope in steps: branch, then whole company,
        /// then whole database, then the company's list price times a percentage. Each step runs
        /// only while the cost is still 0.
        /// </summary>
        public decimal ObtenerCostoNoCeroGlobalCoorporativoVentas(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, IStatelessSession SlSession = null, decimal porcSobreVenta = 85.0M)
        {
            IApplicationContext objFactory = ContextRegistry.GetContext();
            var Servicio = (IServiciosBaseDatos)objFactory.GetObject("ServiciosBaseDatos");
            var ServiciosCuentaInventario = (IServiciosCuentaInventario)objFactory.GetObject("ServiciosCuentaInventario");
            var tipoCosteo = ServiciosCuentaInventario.ObtenerCosteoCuentaInventario(idCuentaInventario);

            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()); ;
            string qry = string.Empty;
            decimal Costo = 0;
            // textoCosto holds the label of the scope that supplied the cost.
            string textoCosto = "Base";
            // For ReporteGRAL and Base costing, the latest positive CostoFinal is read directly,
            // by newest Fecha and then highest id. Other costing types look for the newest open
            // lot's costo instead.
            if (tipoCosteo == enumTipoCosteoArticulo.ReporteGRAL || tipoCosteo == enumTipoCosteoArticulo.Base)
            {
                qry = @" select top 1 ac.CostoFinal from tblArticuloCosteo ac with(nolock) where AC.CostoFinal > 0 and ac.IdEmpresa = {0} and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null order by ac.Fecha desc  , ac.id desc";
                qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            }
            else
            {
                // This variant first stores entries with costo > 0 and totalabonos 0, then an
                // UPDATE fills totalabonos with the linked abono sum. The sum is taken only for
                // entries whose CostoFinal is non-zero; others keep 0 and count as fully open.
                // Example: cargo 12 with linked abonos 12 leaves 0 and is skipped.
                qry = @" SET NOCOUNT ON select  
 AC.id,
 AC.CostoFinal, 
 AC.cantidadCargo, 
 AC.cantidadAbono, 
 AC.costo, 
 AC.fecha,  
0 as totalabonos 
into #temEntradas  
from tblArticuloCosteo AC with(nolock)  
where  ac.costo > 0 and fechaCancelado is null  
and AC.cantidadCargo <> 0  
and AC.cantidadAbono = 0  
and  ac.IdEmpresa = {0} 
 and ac.IdSucursal = {1}  
and ac.IdCuentaInventario= {2}  
and ac.idArticuloServicio  = {3}   
order by fecha
SET NOCOUNT OFF 
update entradas 
 set 
 totalabonos = (select  isnull(SUM(cantidadAbono),0) from tblArticuloCosteo AC1
with(nolock)
 where entradas.CostoFinal <> 0 and ac1.idAfecta =  entradas.id) 
 from #temEntradas as entradas 
  
select top 1 isnull(costo,0)  
from #temEntradas  
where cantidadCargo - isnull(totalAbonos,0) <> 0  
order by fecha desc 
 
drop table #temEntradas ";
                qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            }

            Costo = Servicio.ObtenerFieldArticuloCosteo(tr, qry);




            // The label is set to the branch scope before the check, so it stays that way whenever
            // the branch query finds a cost.
            textoCosto = "NormalSucursal";
            // The second level drops the branch filter and searches every branch of the company.
            // {1} is still passed but not used in the text.
            if (Costo == 0)
            {
                if (tipoCosteo == enumTipoCosteoArticulo.ReporteGRAL || tipoCosteo == enumTipoCosteoArticulo.Base)
                {
                    qry = @" select top 1 ac.CostoFinal from tblArticuloCosteo ac with(nolock) where AC.CostoFinal > 0 and ac.IdEmpresa = {0} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null order by ac.Fecha desc  , ac.id desc";
                    qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
                else
                {
                    qry = @" SET NOCOUNT ON select  
 AC.id,
 AC.CostoFinal, 
 AC.cantidadCargo, 
 AC.cantidadAbono, 
 AC.costo, 
 AC.fecha,  
0 as totalabonos 
into #temEntradas  
from tblArticuloCosteo AC with(nolock)  
where  ac.costo > 0 and fechaCancelado is null  
and AC.cantidadCargo <> 0  
and AC.cantidadAbono = 0  
and  ac.IdEmpresa = {0}
and ac.IdCuentaInventario= {2}  
and ac.idArticuloServicio  = {3}   
order by fecha
SET NOCOUNT OFF 
update entradas 
 set 
 totalabonos = (select  isnull(SUM(cantidadAbono),0) from tblArticuloCosteo AC1
with(nolock)
 where entradas.CostoFinal <> 0 and ac1.idAfecta =  entradas.id) 
 from #temEntradas as entradas 
  
select top 1 isnull(costo,0)  
from #temEntradas  
where cantidadCargo - isnull(totalAbonos,0) <> 0  
order by fecha desc 
 
drop table #temEntradas ";
                    qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }

                Costo = Servicio.ObtenerFieldArticuloCosteo(tr, qry);
                textoCosto = "Toda la Empresa";
            }

            // The third level keeps only the account and article filters, so entries from any
            // company can supply the cost.
            if (Costo == 0)
            {
                if (tipoCosteo == enumTipoCosteoArticulo.ReporteGRAL || tipoCosteo == enumTipoCosteoArticulo.Base)
                {
                    qry = @" select top 1 ac.CostoFinal from tblArticuloCosteo ac with(nolock) where AC.CostoFinal > 0 and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3} and ac.FechaCancelado is null order by ac.Fecha desc  , ac.id desc";
                    qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
                else
                {
                    qry = @" SET NOCOUNT ON select  
 AC.id,
 AC.CostoFinal, 
 AC.cantidadCargo, 
 AC.cantidadAbono, 
 AC.costo, 
 AC.fecha,  
0 as totalabonos 
into #temEntradas  
from tblArticuloCosteo AC with(nolock)  
where  ac.costo > 0 and fechaCancelado is null  
and AC.cantidadCargo <> 0  
and AC.cantidadAbono = 0  
and ac.IdCuentaInventario= {2}  
and ac.idArticuloServicio  = {3}   
order by fecha
SET NOCOUNT OFF 
update entradas 
 set 
 totalabonos = (select  isnull(SUM(cantidadAbono),0) from tblArticuloCosteo AC1
with(nolock)
 where entradas.CostoFinal <> 0 and ac1.idAfecta =  entradas.id) 
 from #temEntradas as entradas 
  
select top 1 isnull(costo,0)  
from #temEntradas  
where cantidadCargo - isnull(totalAbonos,0) <> 0  
order by fecha desc 
 
drop table #temEntradas ";
                    qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }

                Costo = Servicio.ObtenerFieldArticuloCosteo(tr, qry);
                textoCosto = "Toda la Base de Datos";
            }



            // Reads the percentage setting for this company and branch from
            // tblConfiguracionGlobal. The LIKE pattern contains no wildcard characters, so it
            // matches the setting name exactly.
            string txtPorSobrePrecio = string.Format("select top 1 valor " +
                                        " FROM tblConfiguracionGlobal " +
                                        "  where campo like ('{0}') and idEmpresa = {1} and idSucursal = {2} ", "DiversosInventariosPorcentajeSobrePreciodeVentaparaCosto", idEmpresa, idSucursal);
            string txtScalar = "0";
            object obj = new Object();
            
            obj = Servicio.ExecuteScalar(tr, txtPorSobrePrecio);
            // A null result, meaning no setting row, becomes "0". decimal.Parse throws if valor
            // holds non-numeric text.
            txtScalar = (obj == null) || (obj == (object)"") ? "0" : obj.ToString();

            decimal PorSobrePrecio = decimal.Parse(txtScalar);
            // Either branch assigns porcSobreVenta. A missing or zero setting gives 85, so the
            // price fallback uses 85% of the list price.
            if (PorSobrePrecio == 0)
            {
                porcSobreVenta = 85.0M;
            }
            else
            {
                porcSobreVenta = (PorSobrePrecio);
            }


            if (Costo == 0)
            {
                // The percentage is formatted with "###0.00" and inlined into the SQL. Example: 85
                // becomes "85.00", and a list price of 200 yields 200 * (85.00 / 100.00) = 170.
                // Only non-zero prices on the list with clave 1 for the company and article are
                // considered; branch and account are not filtered.
                qry = String.Format(" select top 1 isnull(mlp.precio,0)*(" + porcSobreVenta.ToString("###0.00") + "/100.00) from  " +
                    "  tblListaDePrecios lip  " +
                    "  inner join tblMantenimientoDetalleDeListaDePrecio mlp on mlp.idListaDePrecio = lip.id " +
                    "  where  mlp.precio <> 0 and " +
                    "  mlp.IdEmpresa = {0} " +
                    "  and mlp.idArticulo = {3} and lip.clave = 1 ", idEmpresa, idSucursal, idCuentaInventario, idArticulo);

                Costo = Servicio.ObtenerFieldArticuloCosteo(tr, qry);
                textoCosto = "En base a precio de Lista";
            }


            return Costo;
        }

        /// <summary>
        /// Passes the movement-detail id through to the data-access object.
        /// </summary>
        public List<ArticuloCosteo> ObtenerListaArticuloCosteoPorMovInvDetCancelar(long idMID)
        {
            return this._DAO.ObtenerListaArticuloCosteoPorMovInvDetCancelar(idMID);
        }
        /// <summary>
        /// Returns the entries of an article that still have quantity left to consume, as
        /// ArticuloCosteoFit objects in oldest-first order. Costing type selects the query, and for
        /// non-Base types the company name decides between the ledger and a table named by
        /// datosTemporalSesion.
        /// </summary>
        public List<ArticuloCosteoFit> ObtenerListaComprasActivasSQL(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool asc = true, IStatelessSession SlSession = null, bool tipoACF = true, string datosTemporalSesion = "")
        {
            IApplicationContext objFactory = ContextRegistry.GetContext();
            var Servicio = (IServiciosBaseDatos)objFactory.GetObject("ServiciosBaseDatos");
            var ServiciosEmpresa = (IServiciosEmpresa)objFactory.GetObject("ServiciosEmpresa");
            var ServiciosCuentaInventario = (IServiciosCuentaInventario)objFactory.GetObject("ServiciosCuentaInventario");
            var tipoCosteo = ServiciosCuentaInventario.ObtenerCosteoCuentaInventario(idCuentaInventario);

            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string qry = string.Empty;
            List<ArticuloCosteoFit> Resultados = new List<ArticuloCosteoFit>();
            

            StringBuilder Consulta = new StringBuilder();

            // The company name is looked up from sm.idEmpresa, not from the idEmpresa argument,
            // while the query filters use the argument.
            String empresa = ServiciosEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));

            //Se consulta el nombre de la empresa para determinar como se hara la consulta; si es normal o si es para SOLTEDEX
            if (tipoCosteo == enumTipoCosteoArticulo.ReporteGRAL || tipoCosteo == enumTipoCosteoArticulo.Base)
            {
                // An entry counts if it is not cancelled with a non-zero cargo, or cancelled with
                // a negative abono. Open quantity is abs(cargo + abono) minus linked abonos, and
                // only positive results are kept. Example: cargo 10, abono 0, linked abonos 3
                // gives 7; a cancelled row with cargo 0, abono -5 and no linked abonos gives 5.
                qry = @" SET NOCOUNT ON select  ac.*,
                                   (select SUM(cantidadAbono)
                                       cantidad from tblArticuloCosteo AC1 where ac1.idAfecta =  ac.id) as
                                           totalAbonos    into #temEntradas
                                           from tblArticuloCosteo AC  
                                           where  (( fechaCancelado is null and ac.cantidadCargo <> 0) or (fechaCancelado is not null and ac.cantidadAbono <0)) and   ac.IdEmpresa = {0}
                                            and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3}  order by fecha SET NOCOUNT OFF 
select *,abs(cantidadCargo + cantidadAbono) - isnull(totalAbonos,0) as CantidadCargoActivo from #temEntradas 
 
where abs(cantidadCargo + cantidadAbono) - isnull(totalAbonos,0) > 0 
 
order by 
fecha asc 
 
drop table #temEntradas   ";



                qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            }
            else
            {


                // When the name lacks the marker text, the same formula applies. Here cancellation
                // status comes from the joined movement detail, and the cargo must be positive
                // rather than just non-zero.
                if (empresa.IndexOf("SOLTEDEX") == -1)
                {



                    qry = @" SET NOCOUNT ON select  ac.*,
                                   (select SUM(cantidadAbono)
                                       cantidad from tblArticuloCosteo AC1 where ac1.idAfecta =  ac.id) as
                                           totalAbonos    into #temEntradas
                                           from tblArticuloCosteo AC  
                                            inner join tblMovimientosInventariosDetalle mid on mid.id = ac.idMovimientoInventarioDetalle
                                           where  (( mid.fechaCancelado is null and ac.cantidadCargo > 0) " +
                     " or (mid.fechaCancelado is not null and ac.cantidadAbono <0)) " +
                     " and   ac.IdEmpresa = {0}" +
                     "  and ac.IdSucursal = {1} and ac.IdCuentaInventario= {2} and ac.idArticuloServicio  = {3}  order by fecha SET NOCOUNT OFF " +
                     "select *,abs(cantidadCargo + cantidadAbono) - isnull(totalAbonos,0) as CantidadCargoActivo from #temEntradas " +
                     "  " +
                     "where abs(cantidadCargo + cantidadAbono) - isnull(totalAbonos,0) > 0  " +
                     "  " +
                     "order by " +
                     "fecha asc " +
                     "  " +
                     "drop table #temEntradas   ";



                    qry = string.Format(qry, idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                }
                else
                {


                    // Reads from the table whose name is spliced from datosTemporalSesion into the
                    // FROM clause. It returns idArticuloCosteoEntrada as Id and entradas - salidas
                    // as the open quantity, keeps rows with saldo > 0 and costo > 0, and orders
                    // them by fechaEntrada.
                    string Nombre_B = datosTemporalSesion;
                    Consulta.Append(" select ");
                    Consulta.Append("  ac.idEmpresa, ac.idSucursal, ac.idCuentaInventario,ac.idArticuloServicio,ac.idArticuloCosteoEntrada as Id, ac.fechaEntrada, ac.entradas,ac.salidas , (ac.entradas -ac.salidas) as CantidadCargoActivo, ac.costo,ac.idMoneda, ac.TipodeCambio  ");
                    Consulta.Append("  from " + Nombre_B + "   ac with(nolock)  ");
                    Consulta.AppendFormat("where saldo > 0  and ac.costo > 0   " +
                                          "  and  ac.IdEmpresa = {0} " +
                                          "  and ac.IdSucursal = {1}   " +
                                          "  and ac.IdCuentaInventario= {2} " +
                                          "  and ac.idArticuloServicio  = {3}   ", idEmpresa, idSucursal, idCuentaInventario, idArticulo);
                    
                    Consulta.Append("   order by ac.fechaEntrada    ");
                    qry = Consulta.ToString();
                }
            }



            // An empty table is created first, so Rows.Count is 0 and no objects are built if no
            // query runs.
            DataTable dtResultado = new DataTable();
            if (!string.IsNullOrEmpty(qry))
            {
                dtResultado = Servicio.ObtenerDataTable(tr, qry);
            }

            if (dtResultado.Rows.Count > 0)
            {
                ArticuloCosteoFit Datos;
                foreach (DataRow item in dtResultado.Rows)
                {
                    Datos = new ArticuloCosteoFit();
                    // Required columns are parsed from their text form, so a NULL in Id,
                    // CantidadCargoActivo, IdCuentaInventario, IdSucursal, IdEmpresa or Costo
                    // makes Parse throw. DataRow lookups fall back to a case-insensitive match, so
                    // ac.* column names resolve here.
                    Datos.Id = long.Parse(item["Id"].ToString());
                    Datos.CantidadCargoActivo = decimal.Parse(item["CantidadCargoActivo"].ToString());
                    Datos.IdCuentaInventario = int.Parse(item["IdCuentaInventario"].ToString());
                    Datos.IdSucursal = int.Parse(item["IdSucursal"].ToString());
                    Datos.IdEmpresa = int.Parse(item["IdEmpresa"].ToString());
                    Datos.Costo = decimal.Parse(item["Costo"].ToString());
                    // ObtenerCostoFinal takes the cost of the first open lot from CostoFinal; the query
                    // reading datosTemporalSesion selects only costo.
                    if (dtResultado.Columns.Contains("CostoFinal"))
                        Datos.CostoFinal = decimal.Parse(item["CostoFinal"].ToString());
                    // SQL NULL arrives as DBNull, which passes the null check but has an empty
                    // ToString. The inner check therefore skips it, so Moneda and TipodeCambio are
                    // set only when IdMoneda has a value, and TipodeCambio must then parse.
                    if (item["IdMoneda"] != null)
                    {
                        if (!string.IsNullOrEmpty(item["IdMoneda"].ToString()))
                        {
                            Datos.Moneda = new Moneda() { Id = int.Parse(item["IdMoneda"].ToString()) };
                            Datos.TipodeCambio = decimal.Parse(item["TipodeCambio"].ToString());
                        }
                    }

                    // Columns that only some query shapes may return are checked with
                    // Columns.Contains before being read, because indexing a missing column
                    // throws.
                    if (dtResultado.Columns.Contains("IdOrigenDestino") && item["IdOrigenDestino"] != null)
                    {
                        if (!string.IsNullOrEmpty(item["IdOrigenDestino"].ToString()))
                        {
                            Datos.IdOrigenDestino = int.Parse(item["IdOrigenDestino"].ToString());
                        }
                    }

                    if (dtResultado.Columns.Contains("IdOrigenDestinoAlterno") && item["IdOrigenDestinoAlterno"] != null)
                    {
                        if (!string.IsNullOrEmpty(item["IdOrigenDestinoAlterno"].ToString()))
                        {
                            Datos.IdOrigenDestinoAlterno = int.Parse(item["IdOrigenDestinoAlterno"].ToString());
                        }
                    }

                    if (dtResultado.Columns.Contains("IdActividad") && item["IdActividad"] != null)
                    {
                        if (!string.IsNullOrEmpty(item["IdActividad"].ToString()))
                        {
                            Datos.IdActividad = int.Parse(item["IdActividad"].ToString());
                        }
                    }
                    // The list keeps the row order of the query, oldest entry first.
                    Resultados.Add(Datos);
                }
            }
            return Resultados;
        }
    }
}
