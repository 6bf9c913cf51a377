/*
 * Builds a SQL Server script, without running it, that computes the weighted average cost per
 * company, branch, inventory account and article over a date range. In apply mode the script also
 * writes that cost back to the stored rows. The public method first passes its text inputs through
 * the two private helpers, then builds several WHERE fragments from the numeric filters. It then
 * joins a fixed sequence of statements around global temporary tables: prior stock and last cost
 * go into ##tmpSI, movement totals into ##tmpPP, and both are merged into ##tmpSaldoInicial, where
 * the average is recomputed. SELECT INTO needs each of these tables not to exist, and the script
 * drops them all at its end.
 */
using System;
using System.Linq;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data;
using NHibernate;
using System.Linq.Expressions;
using System.Web.UI;
using System.Runtime.CompilerServices;

namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// Returns the whole script as one string. When aplicar is false the script's only result
        /// set is the merged averages. When true it also updates movement detail and costing rows,
        /// then returns the ##tmpPPA snapshot. A value of 0 in idEmpresa, idSucursal,
        /// idCuentaInventario or idArticulo means no filter on that column. conceptos and cuentas
        /// are comma separated numeric keys.
        /// </summary>
        public string ObtenerQueryParaListadeArticulosConCostoPromedioPonderado(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, string fechaInicial, string fechaFinal, bool aplicar = false, string conceptos = "", string cuentas = "")
        {
            // Each fragment feeds a different statement. sqlConcepto filters the movements
            // totalled into ##tmpPP, and sqlCostos filters the first two write-back updates.
            // filtrosComprasVentas filters the third write-back update, filtrosInventario filters
            // the ##tmpSI snapshot, and filtroExistencia is spliced into the last-cost subqueries.
            string sqlQuery = string.Empty;
            string sqlConcepto = string.Empty;
            string sqlCostos = string.Empty;
            string filtrosArticulo = string.Empty;
            string filtroExistencia = string.Empty;
            string filtrosEmpresa = string.Empty;
            string filtrosComprasVentas = string.Empty;
            string filtrosInventario = string.Empty;
            string exisitenciaAnteriorSaldoInicial = string.Empty;

            // Quotes are doubled because both dates are pasted inside single-quoted SQL literals.
            // They are compared as text against convert(varchar, fecha, 112), which is yyyymmdd,
            // so callers must pass dates in that same form.
            fechaInicial = EscaparComillas(fechaInicial);
            fechaFinal = EscaparComillas(fechaFinal);
            // If filtering leaves an empty string, as with "abc", the default concept range below
            // is used and no account filter is added.
            conceptos = SoloClavesNumericas(conceptos);
            cuentas = SoloClavesNumericas(cuentas);

            if (!string.IsNullOrEmpty(cuentas))
            {
                // One correlated subquery is built per account key, and their results are summed.
                // For cuentas "1,3" this gives "isnull(...Clave = 1...),0) + isnull(...Clave =
                // 3...),0) +". Each subquery takes the existencia of the latest costing row before
                // fechaInicial, using aco.id as the tie-breaker on equal dates.
                string[] cuentasDividida = cuentas.Split(Convert.ToChar(","));
                foreach (string cuenta in cuentasDividida)
                {
                    exisitenciaAnteriorSaldoInicial = exisitenciaAnteriorSaldoInicial + " isnull((Select top 1 aco.existencia  from tblArticuloCosteo aco  with(nolock)  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario  where aco.idEmpresa = emp.id and aco.idSucursal = suc.id  and cui.Clave = " + cuenta + " and aco.idArticuloServicio = art.id and aco.fecha < '" + fechaInicial + "' order by aco.fecha desc, aco.id desc),0) +";
                }
                
                // TrimEnd drops the trailing plus left by the loop. The sum is aliased
                // existenciaPeriodoAnterior. That column of ##tmpSI is produced only by this
                // fragment, and the statements after it read the column.
                exisitenciaAnteriorSaldoInicial = " ( " + exisitenciaAnteriorSaldoInicial.TrimEnd('+') + ") as existenciaPeriodoAnterior, ";
            }

            if (!string.IsNullOrEmpty(conceptos))
            {
                // The list keeps concept 201 in every case. For conceptos "3,5," TrimEnd gives
                // "3,5", so the filter is "in (3,5,201)".
                sqlConcepto = " where (ces.clave  in (" + conceptos.TrimEnd(',') + ",201) ) and (  convert(varchar,mid.fecha,112) between '" + fechaInicial + "' and  '" + fechaFinal + "') ";
            }
            else
            {
                // Without a concept list, movements with concept key below 101 or equal to 201 are
                // totalled.
                sqlConcepto = " where (ces.clave <101 or ces.clave = 201  ) and (  convert(varchar,mid.fecha,112) between '" + fechaInicial + "' and  '" + fechaFinal + "') ";
            }

            // AND binds tighter than OR, so this matches keys 101 to 200 or key 70. The date range
            // then applies to both.
            sqlCostos = " where (ces.clave >=101 and ces.clave < 201 or ces.clave = 70) and (convert(varchar,mid.fecha,112) between '" + fechaInicial + "' and  '" + fechaFinal + "') ";

            filtrosComprasVentas = " where  (convert(varchar,mid.fecha,112) between '" + fechaInicial + "' and  '" + fechaFinal + "') ";

            // The snapshot reads only costing rows dated before the range. It receives the company
            // and branch filters but not the account or article ones. It therefore holds every
            // article and account that has earlier rows in that scope.
            filtrosInventario = " where  convert(varchar,aco.fecha,112) < '" + fechaInicial + "' ";

            if (idEmpresa != 0)
            {
                filtrosEmpresa = " and   emp.id = " + idEmpresa;
                sqlConcepto = sqlConcepto + filtrosEmpresa;
                sqlCostos = sqlCostos + filtrosEmpresa;
                filtrosComprasVentas = filtrosComprasVentas + filtrosEmpresa;
                filtrosInventario = filtrosInventario + filtrosEmpresa;
            }
            if (idSucursal != 0)
            {
                string filtrosSucursal = " and   suc.id = " + idSucursal;
                sqlConcepto = sqlConcepto + filtrosSucursal;
                sqlCostos = sqlCostos + filtrosSucursal;
                filtrosComprasVentas = filtrosComprasVentas + filtrosSucursal;
                filtrosInventario = filtrosInventario + filtrosSucursal;
            }
            if (idCuentaInventario != 0)
            {
                // With an account list, only the concept filter uses the single account id. The
                // other fragments and the last-cost subqueries match the list of keys instead.
                if (!string.IsNullOrEmpty(cuentas))
                {
                    string filtrosCuentasSinID = " and   cui.id = " + idCuentaInventario;
                    sqlConcepto = sqlConcepto + filtrosCuentasSinID;
                    sqlCostos = sqlCostos + " and   cui.clave in (" + cuentas + " ) ";
                    filtrosComprasVentas = filtrosComprasVentas + " and   cui.clave in (" + cuentas + " ) ";
                    filtroExistencia = " and   cui.clave in (" + cuentas + " ) ";
                }
                else
                {
                    string filtrosCuentaSinClave = " and   cui.id = " + idCuentaInventario;
                    sqlCostos = sqlCostos + filtrosCuentaSinClave;
                    filtrosComprasVentas = filtrosComprasVentas + filtrosCuentaSinClave;
                    sqlConcepto = sqlConcepto + filtrosCuentaSinClave;
                    filtroExistencia = " and aco.idCuentaInventario = cui.id ";
                }

            }
            else
            {
                if (!string.IsNullOrEmpty(cuentas))
                {
                    sqlConcepto = sqlConcepto + " and   cui.clave in (" + cuentas + " ) ";
                    sqlCostos = sqlCostos + " and   cui.clave in (" + cuentas + " ) ";
                    filtrosComprasVentas = filtrosComprasVentas + " and   cui.clave in (" + cuentas + " ) ";
                    filtroExistencia = " and   cui.clave in (" + cuentas + " ) ";
                }

            }

            // The article filter is not added to filtrosInventario or filtroExistencia. Its effect
            // on the snapshot comes only through the merge below.
            if (idArticulo != 0)
            {
                filtrosArticulo = " and   art.id = " + idArticulo;
                sqlConcepto = sqlConcepto + filtrosArticulo;
                sqlCostos = sqlCostos + filtrosArticulo;
                filtrosComprasVentas = filtrosComprasVentas + filtrosArticulo;
            }

            if (!aplicar)
            {
                // Both variables start at 0, so costoImporte and CantidadTotal in ##tmpSI, and the
                // previous-period columns in ##tmpPP, are zero-valued decimal(18,8) columns.
                // SELECT INTO gives them that type, so the later updates can store decimals there.
                sqlQuery = "  declare @costoImporte decimal(18, 8), @cantidadTotal decimal(18, 8), @existenciaPeriodoAnterior decimal(18, 8),   @costoPeriodoAnterior decimal(18, 8)    ";

                sqlQuery += "  select @costoImporte = 0, @cantidadTotal = 0, @existenciaPeriodoAnterior = 0,   @costoPeriodoAnterior = 0  ";

                if (idCuentaInventario != 0) // si hay cuenta de inventario la busco
                {
                    sqlQuery += " select emp.clave empClave, emp.nombre empNombre,emp.id empId, suc.clave sucClave, suc.nombre sucNombre, suc.id sucId, cui.clave cuiClave, cui.nombre cuiNombre,cui.id cuiId, art.clave artClave, art.nombre artNombre, art.id artId,  @costoImporte  costoImporte,  @cantidadTotal  CantidadTotal,  ";
                    sqlQuery = sqlQuery + exisitenciaAnteriorSaldoInicial;
                    // The last known cost is costoFinal from the latest costing row before the
                    // range. In this preview branch that row must have a nonzero abono quantity
                    // and a zero cargo quantity.
                    sqlQuery = sqlQuery + " isnull((Select top 1 aco.costoFinal  from tblArticuloCosteo aco  with(nolock)  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario  where  (aco.cantidadAbono <> 0 and aco.cantidadCargo= 0) and aco.idEmpresa = emp.id and aco.idSucursal = suc.id " + filtroExistencia + " and aco.idArticuloServicio = art.id and aco.fecha < '" + fechaInicial + "' order by aco.fecha desc),0) costoPeriodoAnterior ";
                    sqlQuery = sqlQuery + " into ##tmpSI  ";
                    sqlQuery = sqlQuery + " from  tblArticulos art inner join tblArticuloCosteo aco on aco.idArticuloServicio = art.id inner join tblEmpresas emp on emp.id = aco.idEmpresa   inner join tblSucursales suc on suc.id = aco.idSucursal   inner join tblCuentasInventario cui on cui.id = aco.idCuentaInventario ";
                    sqlQuery = sqlQuery + filtrosInventario;
                    sqlQuery = sqlQuery + " group by  emp.clave, emp.nombre, emp.id,suc.clave, suc.nombre, suc.id,  cui.clave, cui.nombre, cui.id,art.clave, art.nombre, art.id ";
                    sqlQuery = sqlQuery + " order by emp.clave, emp.nombre,suc.clave, suc.nombre,  cui.clave, cui.nombre,art.clave, art.nombre ";
                    sqlQuery = sqlQuery + "  ";

                }
                else
                {

                    // Without an account filter, rows are grouped per company, branch and article.
                    // The account columns become constants, so the column list still matches the
                    // per-account tables used in the later INSERT ... SELECT *.
                    sqlQuery += " select emp.clave empClave, emp.nombre empNombre,emp.id empId, suc.clave sucClave, suc.nombre sucNombre, suc.id sucId, 0 cuiClave, '                                  ' cuiNombre,  0 cuiId, art.clave artClave, art.nombre artNombre, art.id artId,  @costoImporte  costoImporte,  @cantidadTotal  CantidadTotal,  ";
                    sqlQuery = sqlQuery + exisitenciaAnteriorSaldoInicial;
                    sqlQuery = sqlQuery + " isnull((Select top 1 aco.costoFinal  from tblArticuloCosteo aco  with(nolock)  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario  where   (aco.cantidadAbono <> 0 and aco.cantidadCargo= 0) and aco.idEmpresa = emp.id and aco.idSucursal = suc.id " + filtroExistencia + " and aco.idArticuloServicio = art.id and aco.fecha < '" + fechaInicial + "' order by aco.fecha desc),0) costoPeriodoAnterior ";
                    sqlQuery = sqlQuery + " into ##tmpSI  ";
                    sqlQuery = sqlQuery + " from  tblArticulos art inner join tblArticuloCosteo aco on aco.idArticuloServicio = art.id inner join tblEmpresas emp on emp.id = aco.idEmpresa   inner join tblSucursales suc on suc.id = aco.idSucursal   inner join tblCuentasInventario cui on cui.id = aco.idCuentaInventario ";
                    sqlQuery = sqlQuery + filtrosInventario;
                    sqlQuery = sqlQuery + " group by  emp.clave, emp.nombre, emp.id,suc.clave, suc.nombre, suc.id,   art.clave, art.nombre, art.id ";
                    sqlQuery = sqlQuery + " order by emp.clave, emp.nombre,suc.clave, suc.nombre, art.clave, art.nombre ";
                    sqlQuery = sqlQuery + "  ";

                }

                // Only groups with nonzero previous stock enter ##tmpSaldoInicial. At this point
                // costoImporte and CantidadTotal are still 0, so the average equals
                // costoPeriodoAnterior. When previous stock is 0, that cost column is forced to 0.
                sqlQuery = sqlQuery + " select empId, empClave, empNombre, sucId,sucClave, sucNombre, cuiId, cuiClave, cuiNombre,artId,artClave, artNombre,costoImporte,CantidadTotal,  (case CantidadTotal+existenciaPeriodoAnterior when 0   then  costoPeriodoAnterior   else (((existenciaPeriodoAnterior*costoPeriodoAnterior)+costoImporte)/(existenciaPeriodoAnterior+CantidadTotal)) end ) costoPromedioPonderado,   existenciaPeriodoAnterior,   ( case  existenciaPeriodoAnterior  when 0 then 0 else costoPeriodoAnterior end )  as  costoPeriodoAnterior  into ##tmpSaldoInicial  from ##tmpSI  where  existenciaPeriodoAnterior <> 0 ";
                sqlQuery = sqlQuery + "  ";
                // The movements in range are totalled per group. For lines of 4 units at 10 and 6
                // units at 12, costoImporte is 40 + 72 = 112 and CantidadTotal is 10.
                sqlQuery = sqlQuery + "  select emp.clave empClave, emp.nombre empNombre,emp.id empId, suc.clave sucClave, suc.nombre sucNombre, suc.id sucId, cui.clave cuiClave, cui.nombre cuiNombre,cui.id cuiId, art.clave artClave, art.nombre artNombre, art.id artId,  sum(mid.costoUnitarioVenta*mid.cantidadVenta) costoImporte, sum(mid.cantidadVenta) CantidadTotal ,   @existenciaPeriodoAnterior as existenciaPeriodoAnterior,   @costoPeriodoAnterior as costoPeriodoAnterior   ";
                sqlQuery = sqlQuery + "  into ##tmpPP ";
                sqlQuery = sqlQuery + "  from tblMovimientosInventariosDetalle mid  with(nolock)  inner join tblMovimientosInventarios mii with(nolock) on mii.id = mid.idMovimiento   inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida   inner join tblEmpresas emp with(nolock) on emp.id = mii.idEmpresa   inner join tblSucursales suc with(nolock) on suc.id = mii.idSucursal   inner join tblArticulos art with(nolock) on art.id = mid.idArticuloServicio   inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario   ";
                sqlQuery = sqlQuery + sqlConcepto;
                sqlQuery = sqlQuery + " group by  emp.clave, emp.nombre, emp.id,suc.clave, suc.nombre, suc.id,  cui.clave, cui.nombre, cui.id,art.clave, art.nombre, art.id ";
                sqlQuery = sqlQuery + " order by emp.clave, emp.nombre,suc.clave, suc.nombre,  cui.clave, cui.nombre,art.clave, art.nombre ";
                sqlQuery = sqlQuery + "  ";
                // Previous stock is still 0 here, so the average is costoImporte / CantidadTotal,
                // for example 112 / 10 = 11.2. When CantidadTotal is 0 the average is 0. The
                // column list matches ##tmpSaldoInicial so the rows can be appended to it later.
                sqlQuery = sqlQuery + "  select empId, empClave, empNombre, sucId,sucClave, sucNombre, cuiId, cuiClave, cuiNombre,artId,artClave, artNombre,costoImporte,CantidadTotal,  (case CantidadTotal+existenciaPeriodoAnterior when 0   then  costoPeriodoAnterior   else (((existenciaPeriodoAnterior*costoPeriodoAnterior)+costoImporte)/(existenciaPeriodoAnterior+CantidadTotal)) end ) costoPromedioPonderado,   existenciaPeriodoAnterior,   ( case  existenciaPeriodoAnterior  when 0 then 0 else costoPeriodoAnterior end )  as costoPeriodoAnterior  into ##tmpEntradas from ##tmpPP     ";
                sqlQuery = sqlQuery + "  ";

                // Rows of the two tables are paired by artId alone. First the movement totals are
                // copied into the balance rows, then the previous balance is copied back into the
                // movement rows. The second update makes the rows appended next carry that
                // balance.
                sqlQuery = sqlQuery + " update SI SET costoImporte = EI.costoImporte, CantidadTotal = EI.CantidadTotal from ##tmpSaldoInicial SI  inner JOIN ##tmpEntradas EI on EI.artId = SI.artId  where EI.artId IS not NULL ";
                sqlQuery = sqlQuery + " update EI SET costoPeriodoAnterior = SI.costoPeriodoAnterior, existenciaPeriodoAnterior = SI.existenciaPeriodoAnterior from ##tmpSaldoInicial SI inner JOIN ##tmpEntradas EI on EI.artId = SI.artId  where EI.artId IS not NULL ";
                
                // Movement rows with no balance row for their article are collected and appended,
                // so the merged table holds both sets.
                sqlQuery = sqlQuery + " select EI.* INTO ##tmpEntraFaltan from ##tmpSaldoInicial SI  right JOIN ##tmpEntradas EI on EI.artId = SI.artId  where SI.artId IS NULL  ";
                sqlQuery = sqlQuery + " insert into ##tmpSaldoInicial select * from ##tmpEntraFaltan ";
                // The final average is taken over previous stock plus period movements, and it is
                // 0 when both quantities sum to 0. For example, 10 units at 5 plus 112 for 10
                // units gives (50 + 112) / 20 = 8.1.
                sqlQuery = sqlQuery + " update SIEN set costoPromedioPonderado = (CASE WHEN  (CantidadTotal+existenciaPeriodoAnterior)<> 0 THEN  ((existenciaPeriodoAnterior*costoPeriodoAnterior)+costoImporte)/(CantidadTotal+existenciaPeriodoAnterior) ELSE 0 END)  from ##tmpSaldoInicial SIEN ";
                sqlQuery = sqlQuery + " select * from ##tmpSaldoInicial ";
                sqlQuery = sqlQuery + "  ";
                sqlQuery = sqlQuery + "  ";

                // The drops must come after the final select. The next run's SELECT INTO
                // statements fail if any of these global tables still exists.
                sqlQuery = sqlQuery + " drop table ##tmpEntraFaltan ";
                sqlQuery = sqlQuery + " drop table ##tmpSI ";
                sqlQuery = sqlQuery + " drop table ##tmpPP ";
                sqlQuery = sqlQuery + " drop table ##tmpEntradas ";
                sqlQuery = sqlQuery + " drop table ##tmpSaldoInicial ";

            }
            else //Aplicar costeo por promedio ponderado
            {
                // The apply branch builds the same snapshot and merge as the preview. The
                // differences are that its last-cost subqueries take the latest costing row
                // without the abono/cargo condition, and that it writes the result back.
                sqlQuery = "  declare @costoImporte decimal(18, 8), @cantidadTotal decimal(18, 8), @existenciaPeriodoAnterior decimal(18, 8),   @costoPeriodoAnterior decimal(18, 8)    ";

                sqlQuery += "  select @costoImporte = 0, @cantidadTotal = 0, @existenciaPeriodoAnterior = 0,   @costoPeriodoAnterior = 0  ";

                if (idCuentaInventario != 0)
                {
                    sqlQuery += " select emp.clave empClave, emp.nombre empNombre,emp.id empId, suc.clave sucClave, suc.nombre sucNombre, suc.id sucId, cui.clave cuiClave, cui.nombre cuiNombre,cui.id cuiId, art.clave artClave, art.nombre artNombre, art.id artId,  @cantidadTotal  costoImporte,  @cantidadTotal  CantidadTotal,  ";
                    sqlQuery = sqlQuery + exisitenciaAnteriorSaldoInicial;
                    sqlQuery = sqlQuery + " isnull((Select top 1 aco.costoFinal  from tblArticuloCosteo aco with(nolock)  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario  where aco.idEmpresa = emp.id and aco.idSucursal = suc.id " + filtroExistencia + " and aco.idArticuloServicio = art.id and aco.fecha < '" + fechaInicial + "' order by aco.fecha desc),0) costoPeriodoAnterior ";
                    sqlQuery = sqlQuery + " into ##tmpSI  ";
                    sqlQuery = sqlQuery + " from  tblArticulos art inner join tblArticuloCosteo aco on aco.idArticuloServicio = art.id inner join tblEmpresas emp on emp.id = aco.idEmpresa   inner join tblSucursales suc on suc.id = aco.idSucursal   inner join tblCuentasInventario cui on cui.id = aco.idCuentaInventario ";
                    sqlQuery = sqlQuery + filtrosInventario;
                    sqlQuery = sqlQuery + " group by  emp.clave, emp.nombre, emp.id,suc.clave, suc.nombre, suc.id,  cui.clave, cui.nombre, cui.id,art.clave, art.nombre, art.id ";
                    sqlQuery = sqlQuery + " order by emp.clave, emp.nombre,suc.clave, suc.nombre,  cui.clave, cui.nombre,art.clave, art.nombre ";
                    sqlQuery = sqlQuery + "  ";

                }
                else
                {

                    sqlQuery += " select emp.clave empClave, emp.nombre empNombre,emp.id empId, suc.clave sucClave, suc.nombre sucNombre, suc.id sucId, 0 cuiClave, '                                  ' cuiNombre, 0 cuiId, art.clave artClave, art.nombre artNombre, art.id artId,  @cantidadTotal  costoImporte,  @cantidadTotal  CantidadTotal,  ";
                    sqlQuery = sqlQuery + exisitenciaAnteriorSaldoInicial;
                    sqlQuery = sqlQuery + " isnull((Select top 1 aco.costoFinal  from tblArticuloCosteo aco  with(nolock)  inner join tblCuentasInventario cui with(nolock) on cui.id = aco.idCuentaInventario  where aco.idEmpresa = emp.id and aco.idSucursal = suc.id " + filtroExistencia + " and aco.idArticuloServicio = art.id and aco.fecha < '" + fechaInicial + "' order by aco.fecha desc),0) costoPeriodoAnterior ";
                    sqlQuery = sqlQuery + " into ##tmpSI  ";
                    sqlQuery = sqlQuery + " from  tblArticulos art inner join tblArticuloCosteo aco on aco.idArticuloServicio = art.id inner join tblEmpresas emp on emp.id = aco.idEmpresa   inner join tblSucursales suc on suc.id = aco.idSucursal   inner join tblCuentasInventario cui on cui.id = aco.idCuentaInventario ";
                    sqlQuery = sqlQuery + filtrosInventario;
                    // The constant account columns are left out of the grouping, so there is one
                    // row per company, branch and article, as in the preview.
                    sqlQuery = sqlQuery + " group by  emp.clave, emp.nombre, emp.id,suc.clave, suc.nombre, suc.id,  art.clave, art.nombre, art.id ";
                    sqlQuery = sqlQuery + " order by emp.clave, emp.nombre,suc.clave, suc.nombre,  art.clave, art.nombre ";
                    sqlQuery = sqlQuery + "  ";

                }

                sqlQuery = sqlQuery + " select empId, empClave, empNombre, sucId,sucClave, sucNombre, cuiId, cuiClave, cuiNombre,artId,artClave, artNombre,costoImporte,CantidadTotal,  (case CantidadTotal+existenciaPeriodoAnterior when 0   then  costoPeriodoAnterior   else (((existenciaPeriodoAnterior*costoPeriodoAnterior)+costoImporte)/(existenciaPeriodoAnterior+CantidadTotal)) end ) costoPromedioPonderado,   existenciaPeriodoAnterior,   ( case  existenciaPeriodoAnterior  when 0 then 0 else costoPeriodoAnterior end )  as  costoPeriodoAnterior  into ##tmpSaldoInicial  from ##tmpSI  where  existenciaPeriodoAnterior <> 0 ";
                sqlQuery = sqlQuery + "  ";
                sqlQuery = sqlQuery + "  select emp.clave empClave, emp.nombre empNombre,emp.id empId, suc.clave sucClave, suc.nombre sucNombre, suc.id sucId, cui.clave cuiClave, cui.nombre cuiNombre,cui.id cuiId, art.clave artClave, art.nombre artNombre, art.id artId,  sum(mid.costoUnitarioVenta*mid.cantidadVenta) costoImporte, sum(mid.cantidadVenta) CantidadTotal ,   @existenciaPeriodoAnterior as existenciaPeriodoAnterior,   @costoPeriodoAnterior as costoPeriodoAnterior   ";
                sqlQuery = sqlQuery + "  into ##tmpPP ";
                sqlQuery = sqlQuery + "  from tblMovimientosInventariosDetalle mid with(nolock)  inner join tblMovimientosInventarios mii with(nolock) on mii.id = mid.idMovimiento   inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida   inner join tblEmpresas emp with(nolock) on emp.id = mii.idEmpresa   inner join tblSucursales suc with(nolock) on suc.id = mii.idSucursal   inner join tblArticulos art with(nolock) on art.id = mid.idArticuloServicio   inner join tblCuentasInventario cui with(nolock) on cui.id = mid.idCuentaInventario   ";
                sqlQuery = sqlQuery + sqlConcepto;
                sqlQuery = sqlQuery + " group by  emp.clave, emp.nombre, emp.id,suc.clave, suc.nombre, suc.id,  cui.clave, cui.nombre, cui.id,art.clave, art.nombre, art.id ";
                sqlQuery = sqlQuery + " order by emp.clave, emp.nombre,suc.clave, suc.nombre,  cui.clave, cui.nombre,art.clave, art.nombre ";
                sqlQuery = sqlQuery + "  ";
                sqlQuery = sqlQuery + "  select empId, empClave, empNombre, sucId,sucClave, sucNombre, cuiId, cuiClave, cuiNombre,artId,artClave, artNombre,costoImporte,CantidadTotal,  (case CantidadTotal+existenciaPeriodoAnterior when 0   then  costoPeriodoAnterior   else (((existenciaPeriodoAnterior*costoPeriodoAnterior)+costoImporte)/(existenciaPeriodoAnterior+CantidadTotal)) end ) costoPromedioPonderado,   existenciaPeriodoAnterior,   ( case  existenciaPeriodoAnterior  when 0 then 0 else costoPeriodoAnterior end )  as costoPeriodoAnterior  into ##tmpEntradas from ##tmpPP     ";
                sqlQuery = sqlQuery + "  ";

                sqlQuery = sqlQuery + " update SI SET costoImporte = EI.costoImporte, CantidadTotal = EI.CantidadTotal from ##tmpSaldoInicial SI  inner JOIN ##tmpEntradas EI on EI.artId = SI.artId  where EI.artId IS not NULL ";
                sqlQuery = sqlQuery + " update EI SET costoPeriodoAnterior = SI.costoPeriodoAnterior, existenciaPeriodoAnterior = SI.existenciaPeriodoAnterior from ##tmpSaldoInicial SI inner JOIN ##tmpEntradas EI on EI.artId = SI.artId  where EI.artId IS not NULL ";
                
                sqlQuery = sqlQuery + " select EI.* INTO ##tmpEntraFaltan from ##tmpSaldoInicial SI  right JOIN ##tmpEntradas EI on EI.artId = SI.artId  where SI.artId IS NULL  ";
                sqlQuery = sqlQuery + " insert into ##tmpSaldoInicial select * from ##tmpEntraFaltan ";
                sqlQuery = sqlQuery + " update SIEN set costoPromedioPonderado = (CASE WHEN  (CantidadTotal+existenciaPeriodoAnterior)<> 0 THEN  ((existenciaPeriodoAnterior*costoPeriodoAnterior)+costoImporte)/(CantidadTotal+existenciaPeriodoAnterior) ELSE 0 END)  from ##tmpSaldoInicial SIEN  ";
                // The merged averages are copied into ##tmpPPA. This copy is what the updates
                // below read and what the script finally returns.
                sqlQuery = sqlQuery + " select * into ##tmpPPA from ##tmpSaldoInicial ";
                sqlQuery = sqlQuery + "  ";
                // Each matched detail line gets the average as both unit costs, and its amounts
                // are recomputed from it. With an average of 8.1, a line with cantidadVenta 3 gets
                // importeAbono 24.3, and one with cantidadCompra 5 gets importeCargo 40.5.
                sqlQuery = sqlQuery + " update mid set costoUnitarioCompra = cpp.costoPromedioPonderado, costoUnitarioVenta = cpp.costoPromedioPonderado, importeAbono = (mid.cantidadVenta*cpp.costoPromedioPonderado), importeCargo = (mid.cantidadCompra*cpp.costoPromedioPonderado)  ";
                sqlQuery = sqlQuery + " from ##tmpPPA cpp  ";
                sqlQuery = sqlQuery + " inner join tblMovimientosInventariosDetalle mid on mid.idArticuloServicio = cpp.artId  ";
                // In this update the movement header must match the row's company and branch as
                // well as its article. The two costing updates below join on the article and apply
                // only their WHERE fragments.
                sqlQuery = sqlQuery + " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento and mii.idEmpresa = cpp.empId and mii.idSucursal = cpp.sucId ";
                sqlQuery = sqlQuery + " inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida  ";
                sqlQuery = sqlQuery + " inner join tblEmpresas emp on emp.id = mii.idEmpresa  ";
                sqlQuery = sqlQuery + " inner join tblSucursales suc on suc.id = mii.idSucursal  ";
                sqlQuery = sqlQuery + " inner join tblArticulos art on art.id = mid.idArticuloServicio  ";
                sqlQuery = sqlQuery + " inner join tblCuentasInventario cui on cui.id = mid.idCuentaInventario  ";
                sqlQuery = sqlQuery + " inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id  ";
                sqlQuery = sqlQuery + sqlCostos;
                sqlQuery = sqlQuery + "   ";
                // Writes the average into costo, costoFinal and costoPromedioPonderado of the
                // costing rows linked to detail lines that pass sqlCostos.
                sqlQuery = sqlQuery + " update aco set costo = cpp.costoPromedioPonderado, costoFinal = cpp.costoPromedioPonderado , costoPromedioPonderado = cpp.costoPromedioPonderado ";
                sqlQuery = sqlQuery + " from ##tmpPPA cpp  ";
                sqlQuery = sqlQuery + " inner join tblMovimientosInventariosDetalle mid on mid.idArticuloServicio = cpp.artId ";
                sqlQuery = sqlQuery + " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento  ";
                sqlQuery = sqlQuery + " inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida  ";
                sqlQuery = sqlQuery + " inner join tblEmpresas emp on emp.id = mii.idEmpresa  ";
                sqlQuery = sqlQuery + " inner join tblSucursales suc on suc.id = mii.idSucursal  ";
                sqlQuery = sqlQuery + " inner join tblArticulos art on art.id = mid.idArticuloServicio  ";
                sqlQuery = sqlQuery + " inner join tblCuentasInventario cui on cui.id = mid.idCuentaInventario  ";
                sqlQuery = sqlQuery + " inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id  ";
                sqlQuery = sqlQuery + sqlCostos;
                // Costing rows in the date range get costoPromedioPonderado and costoFinal set to
                // the average. This update has no concept filter, only the date, company, branch,
                // account and article fragments.
                sqlQuery = sqlQuery + " update aco  set costoPromedioPonderado = cpp.costoPromedioPonderado,costoFinal = cpp.costoPromedioPonderado  ";
                sqlQuery = sqlQuery + " from ##tmpPPA cpp  ";
                sqlQuery = sqlQuery + " inner join tblMovimientosInventariosDetalle mid on mid.idArticuloServicio = cpp.artId ";
                sqlQuery = sqlQuery + " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento  ";
                sqlQuery = sqlQuery + " inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida  ";
                sqlQuery = sqlQuery + " inner join tblEmpresas emp on emp.id = mii.idEmpresa  ";
                sqlQuery = sqlQuery + " inner join tblSucursales suc on suc.id = mii.idSucursal  ";
                sqlQuery = sqlQuery + " inner join tblArticulos art on art.id = mid.idArticuloServicio  ";
                sqlQuery = sqlQuery + " inner join tblCuentasInventario cui on cui.id = mid.idCuentaInventario  ";
                sqlQuery = sqlQuery + " inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id  ";
                sqlQuery = sqlQuery + filtrosComprasVentas;
                // ACTUALIZAR CONCEPTOS REGULARIZA i.e -> PARA ENTRADAS SALIDAS (DIFERENTE A COSTEO)
                sqlQuery = sqlQuery + "  update mid set costoUnitarioCompra = aco.costoFinal, costoUnitarioVenta = aco.costoFinal , importeAbono = aco.costoFinal*mid.cantidadVenta  ";
                sqlQuery = sqlQuery + "  from tblMovimientosInventariosDetalle mid with(nolock)  inner join tblArticuloCosteo aco with(nolock) on aco.idMovimientoInventarioDetalle = mid.id  inner join tblConceptoEntradaSalida ces with(nolock) on ces.id = mid.idConceptoEntradaSalida  ";
                sqlQuery = sqlQuery + "  where (ces.clave between 100 and 200)  and (convert(varchar,mid.fecha,112) between '" + fechaInicial + "' and  '" + fechaFinal + "') ";
                sqlQuery = sqlQuery + "  ";

                // Returns the applied averages as the script's result set before the temporary
                // tables are dropped.
                sqlQuery = sqlQuery + "  select * from ##tmpPPA   ";
                sqlQuery = sqlQuery + " drop table ##tmpPPA ";
                sqlQuery = sqlQuery + " drop table ##tmpEntraFaltan ";
                sqlQuery = sqlQuery + " drop table ##tmpSI ";
                sqlQuery = sqlQuery + " drop table ##tmpPP ";
                sqlQuery = sqlQuery + " drop table ##tmpEntradas ";
                sqlQuery = sqlQuery + " drop table ##tmpSaldoInicial ";

            }
            return sqlQuery;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal, for example
        /// a'b becomes a''b. Null is returned unchanged.
        /// </summary>
        private static string EscaparComillas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas and spaces, and returns null or empty input unchanged. Removed
        /// characters can join neighbouring digits, so "1, 2;x3" becomes "1, 23".
        /// </summary>
        private static string SoloClavesNumericas(string lista)
        {
            if (string.IsNullOrEmpty(lista))
            {
                return lista;
            }
            return new string(lista.Where(caracter => char.IsDigit(caracter) || caracter == ',' || caracter == ' ').ToArray());
        }
    }
}
