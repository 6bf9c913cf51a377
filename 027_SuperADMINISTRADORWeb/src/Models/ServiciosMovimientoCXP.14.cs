/*
 * Builds one ControlGlobalMensual summary of charge (cargo) and payment (abono) detail lines for
 * the CXC movement tables, or for the CXP tables when tipo is 2, and returns it in a one-element
 * list. The caller's hql filter is rewritten once and then appended to every query, so each figure
 * is narrowed the same way. The method runs in fixed stages: an opening balance, in-month
 * movements before fechaInicio, movements from fechaInicio to fechaFin, and a second set of "net"
 * figures limited to cancellation and discount concept types. Most sums come from HQL through
 * _DAO.FindObjectByQuery; a few CXC amounts come from raw SQL through ServiciosBaseDatos on the
 * current NHibernate transaction. The last stage combines these sums into running balances whose
 * sign rule depends on tipo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        /// <summary>
        /// Every date filter compares text against yyyyMMdd strings, and anualizado, mesFin and
        /// anio are not read. Any tipo other than 2 takes the CXC settings, but only tipo 1 takes
        /// the raw SQL opening balance.
        /// </summary>
        public IList<ControlGlobalMensual> ObtenerControlGlobalMensual(string hql, bool anualizado, DateTime fechaInicio, DateTime fechaFin, int mesFin, int anio, int tipo)
        {
            // The list only ever gets the single Datos object added at the end.
            IList<ControlGlobalMensual> s = new List<ControlGlobalMensual>();
            // ServiciosBaseDatos is looked up in the Spring context on each call. Only the raw SQL
            // queries against the tbl tables use it.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            DataTable resultado;
            // The raw SQL runs on the same SqlTransaction that NHibernateHelper holds for the
            // current database. This lets it work alongside the _DAO queries in one transaction.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The first six characters are dropped and " and " is put in front, so the filter can
            // follow the built-in conditions. For example "where det.X = 5" becomes " and det.X =
            // 5". An empty hql stays empty. A null hql passes this test and Substring then throws,
            // as does any non-empty hql shorter than six characters.
            if (hql != "")
                hql = " and " + hql.Substring(6);
            ControlGlobalMensual Datos = new ControlGlobalMensual();
            // These nullable counters take the count(...) results. A query that matches nothing
            // yields null, and the ?? 0 conversions near the end handle that.
            Int64? registros = 0;
            Int64? registrosAnt = 0;
            Int64? registrosNetas = 0;
            Int64? registrosNetasAnt = 0;
            Int64? registrosDescuento = 0;
            Int64? registrosDescuentoAnt = 0;
            int registrosTipo = 0;

            // Each date is written as a four-digit year, two-digit month and two-digit day. SQL
            // Server's convert style 112 gives the same fixed-width text, so string comparison
            // follows calendar order.
            String fechaIni = fechaInicio.Year.ToString("0000") + fechaInicio.Month.ToString("00") + fechaInicio.Day.ToString("00");
            String fechaFinal = fechaFin.Year.ToString("0000") + fechaFin.Month.ToString("00") + fechaFin.Day.ToString("00");
            // mes is always the first day of fechaInicio's month. It is the lower bound of the
            // part of the month before the range.
            String mes = fechaInicio.Year.ToString("0000") + fechaInicio.Month.ToString("00") + "" + "01";
            // mesmenos takes the year and month of fechaFin and the day of fechaInicio minus one.
            // When fechaInicio falls on day 10, the day part is "09". On day 1 it would be "00",
            // but every query that uses mesmenos is skipped when fechaInicio.Day is 1.
            String mesmenos = fechaFin.Year.ToString("0000") + fechaFin.Month.ToString("00") + "" + (fechaInicio.Day - 1).ToString("00");
            string tipoMovimiento = "CXC";
            String nombreColumnaTipo = "Tipo";
            int conceptoCancelacion = 11;
            int conceptoDescuento = 1;
            // tipo 2 switches the entity prefix to CXP. It also moves the concept-type lookup to
            // the Clase column and changes the ids used for cancellation and discount concepts.
            // All later string building reads these four values.
            if (tipo == 2)
            {
                tipoMovimiento = "CXP";
                nombreColumnaTipo = "Clase";
                conceptoDescuento = 8;
                conceptoCancelacion = 5;
            }

            string hqls = "";
            string consulta;

            // For tipo 1 the opening balance comes from raw SQL over joined tables. The HQL
            // property paths in the filter are therefore rewritten to the join aliases e, s and
            // cxc and the det columns. hqls is also appended to the CXC abono query further down.
            if (tipo == 1)
            {
                hqls = hql.Replace("det.MovimientoCXC.Empresa.Clave", "e.Clave");
                hqls = hqls.Replace("det.MovimientoCXC.Sucursal.Clave", "s.Clave");
                hqls = hql.Replace("det.MovimientoCXC.Empresa.Id", "det.idEmpresa");
                hqls = hqls.Replace("det.MovimientoCXC.Sucursal.Id", "det.idSucursal");
                hqls = hqls.Replace("det.CXC.Clave", "CXC.Clave");
                hqls = hqls.Replace("det.CXC.Clave", "CXC.Clave");

                // Each row adds its cargo minus its abono plus its diferencia. A null diferencia
                // counts as 0, and its sign flips when diferencia plus abono exceeds
                // importeFactura. With cargo 100, abono 80, diferencia 30 and factura 100: 110 >
                // 100, so the abono side is 80 - 30 = 50 and the row adds 50. With diferencia 10
                // it would add 10. Only movements dated before the first of fechaInicio's month
                // count.
                consulta = " select sum(det.ImporteCargo - (det.importeAbono + (case when (isnull(det.diferencia,0)+det.importeAbono)>det.importeFactura then isnull(det.diferencia,0) *-1 else isnull(det.diferencia,0) end))) from tblMovimientosCXCDetalle det " +
                            " inner join tblMovimientosCXC as mov on det.idMovimientoCXC = mov.id  " +
                            " inner join tblEmpresas as e on e.id = mov.idEmpresa " +
                            " inner join tblSucursales as s on s.id = mov.idSucursal  " +
                            " inner join tblCuentasDeCuentasPorCobrar as cxc on cxc.id = det.idcxc " +
                            " where ((convert(varchar,coalesce(det.FechaCancelacion,mov.Fecha),112) < '" + mes + "')" +
                            " or convert(varchar,mov.Fecha,112) < '" + mes + "') " +
                            "  and convert(varchar,mov.Fecha,112) < " + mes + " " + hqls;
                resultado = servicios.ObtenerDataTable(transaction, consulta);
                // SUM over no rows returns one row holding DBNull. In that case SaldoAnterior is
                // not assigned here and keeps whatever the new object already holds.
                if (resultado.Rows.Count > 0 && resultado.Rows[0][0] != DBNull.Value)
                {
                    // The value is read back by round-tripping through its string form into
                    // Decimal.
                    Datos.SaldoAnterior = Decimal.Parse(resultado.Rows[0][0].ToString());
                }
            }
            else
            {
                // For any tipo other than 1 the DAO works out the opening balance and returns the
                // row count through registrosTipo. Only this path sets NumRegAnterior.
                Datos.SaldoAnterior = (Decimal)_DAO.ObtenerSaldoAnteriorPorMeses(fechaInicio, tipo, out registrosTipo, hql);
                Datos.NumRegAnterior = registrosTipo;
            }
            //el saldo anterior
            Decimal? cargoTotal;
            Decimal? abonoTotal;
            // A range that starts on day 1 has no earlier part of the month, so both in-month
            // "before" totals are zero and no query runs.
            if (fechaInicio.Day == 1)
            {
                cargoTotal = 0;
                abonoTotal = 0;
            }
            else
            {
                // The two branches build identical cargo and abono sums. They differ only in the
                // count: CXP counts only rows with no FechaCancelacion, while CXC counts rows
                // under the same date test as the sums.
                if (tipo == 2)
                {
                    cargoTotal = (Decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteCargo) from Movimiento" + tipoMovimiento + "Detalle det where " +
                    "(convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                    "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                    "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                    abonoTotal = (Decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteAbono) from Movimiento" + tipoMovimiento + "Detalle det where " +
                        "(convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                        "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                        "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                    // Only rows without a cancellation date are counted for CXP.
                    registrosAnt = (Int64?)_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + tipoMovimiento + "Detalle det where det.FechaCancelacion is null and " +
                          "convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                }
                else
                {
                    cargoTotal = (Decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteCargo) from Movimiento" + tipoMovimiento + "Detalle det where " +
                   "(convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                   "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                   "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                    abonoTotal = (Decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteAbono) from Movimiento" + tipoMovimiento + "Detalle det where " +
                         "(convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                         "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                         "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                    // For CXC the count repeats the exact date conditions of the two sums, so
                    // cancelled rows are included.
                    registrosAnt = (Int64?)_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + tipoMovimiento + "Detalle det where " +
                        "(convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                        "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                        "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                }
            }
            // The in-month totals before the range are kept separately from the opening balance.
            // The balance formulas at the end add them on.
            Datos.CargoAnterior = cargoTotal ?? 0;
            Datos.AbonoAnterior = abonoTotal ?? 0;

            //los movimientos del mes
            Decimal? cargo;
            Decimal? abono;

            // The test on tipoMovimiento is the same as testing tipo == 2, because only that case
            // sets "CXP".
            if (tipoMovimiento == "CXP")
            {
                // The period totals cover fechaIni to fechaFinal, both inclusive through between.
                // Here the date conditions are wrapped in parentheses before hql is appended.
                cargo = (Decimal?)this._DAO.FindObjectByQuery("select sum(det.ImporteCargo) from Movimiento" + tipoMovimiento + "Detalle det where " +
                    "((convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + fechaFinal + "' " +
                    "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + fechaFinal + "') " +
                    "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "') " + hql, new string[0], new object[0]);

                abono = (Decimal?)this._DAO.FindObjectByQuery("select sum(det.ImporteAbono) from Movimiento" + tipoMovimiento + "Detalle det where " +
                    "((convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + fechaFinal + "' " +
                    "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + fechaFinal + "') " +
                    "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "') " + hql, new string[0], new object[0]);

                // As before, the CXP period count skips cancelled rows.
                registros = (Int64?)_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + tipoMovimiento + "Detalle det where det.FechaCancelacion is null and " +
                    "convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "' " + hql, new string[0], new object[0]);
            }
            else
            {
                // For CXC, cargos come from HQL but abonos come from raw SQL. This lets the abono
                // side carry the same diferencia adjustment as the tipo 1 opening balance.
                cargo = (Decimal?)this._DAO.FindObjectByQuery("select sum(det.ImporteCargo) from Movimiento" + tipoMovimiento + "Detalle det where " +
                "((convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + fechaFinal + "' " +
                "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + fechaFinal + "') " +
                "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "') " + hql, new string[0], new object[0]);

                // Each row adds its abono plus its diferencia, with the sign of diferencia flipped
                // when abono plus diferencia exceeds importeFactura. With abono 80, diferencia 30
                // and factura 100 the row adds 50. The filter appended here is hqls rather than
                // hql, because these queries use SQL aliases.
                consulta = " select sum(det.ImporteAbono+ (case when (isnull(det.diferencia,0)+det.importeAbono)>det.importeFactura then isnull(det.diferencia,0) *-1 else isnull(det.diferencia,0) end)) from tblMovimientosCXCDetalle det " +
                            " inner join tblMovimientosCXC as mov on det.idMovimientoCXC = mov.id  " +
                            " inner join tblEmpresas as e on e.id = mov.idEmpresa " +
                            " inner join tblSucursales as s on s.id = mov.idSucursal " +
                            " inner join tblCuentasDeCuentasPorCobrar as cxc on cxc.id = det.idcxc " +
                            " where ((convert(varchar,coalesce(det.FechaCancelacion,mov.Fecha),112) < '" + fechaFinal + "'" +
                            " or convert(varchar,mov.Fecha,112) <='" + fechaFinal + "') " +
                            "  and convert(varchar,mov.Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "')   " + hqls;
                resultado = servicios.ObtenerDataTable(transaction, consulta);
                // An empty or DBNull result counts as zero abonos for the period.
                if (resultado.Rows.Count > 0 && resultado.Rows[0][0] != DBNull.Value)
                {
                    abono = Decimal.Parse(resultado.Rows[0][0].ToString());

                }
                else
                {
                    abono = 0;
                }
                // The CXC period count has only the date range and the filter, so cancelled rows
                // are counted too.
                registros = (Int64?)_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + tipoMovimiento + "Detalle det where convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "' " + hql, new string[0], new object[0]);
            }

            // Each Int64? count is turned into int by way of its string, so a count beyond int
            // range makes int.Parse throw. If registros is 30 and registrosAnt is 12, NumRegRango
            // is 42.
            Datos.NumRegRango = int.Parse((registros ?? 0).ToString()) + int.Parse((registrosAnt ?? 0).ToString());
            Datos.Cargos = (cargo ?? 0);
            Datos.Abonos = (abono ?? 0);

            // The saldo figures hold the whole month up to fechaFin, that is the earlier in-month
            // part plus the range. With 200 before and 50 in the range, SaldoCargo becomes 250.
            cargoTotal = (cargoTotal ?? 0) + (cargo ?? 0);
            abonoTotal = (abonoTotal ?? 0) + (abono ?? 0);

            Datos.SaldoCargo = cargoTotal ?? 0;
            Datos.SaldoAbono = abonoTotal ?? 0;

            // The counters are set back to zero before the net stage. On a day-1 start the two
            // "Ant" counters stay zero, so the final sum stays correct.
            registrosNetasAnt = 0;
            registrosDescuentoAnt = 0;
            registrosNetas = 0;
            registrosDescuento = 0;
            Decimal? cargoNetoAnterior;
            Decimal? abonoNetoAnterior;
            Decimal? cargoNeto;
            Decimal? abonoNeto;
            // The net stage repeats the before-range and in-range split. Every query in it is
            // limited to one concept type: conceptoCancelacion (5 for CXP, 11 for CXC) or
            // conceptoDescuento (8 for CXP, 1 for CXC). On a day-1 start SaldoAnteriorNeto is not
            // assigned.
            if (fechaInicio.Day == 1)
            {
                cargoTotal = 0;
                abonoTotal = 0;
            }
            else
            {
                //el saldo anterior
                if (tipo == 2)
                {

                    // Inside this tipo 2 branch the ternary always picks ImporteCargo. The concept
                    // type is reached through det.ConceptoCargoAbonoCXP.Clase.Id.
                    cargoNetoAnterior = (Decimal?)_DAO.FindObjectByQuery("select sum(det." + (tipo == 2 ? "ImporteCargo" : "ImporteAbono") + ") from Movimiento" + tipoMovimiento + "Detalle det where " +
                    "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoCancelacion + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                  "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                  "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);

                    registrosNetasAnt = (Int64?)_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + tipoMovimiento + "Detalle det where " +
         "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoCancelacion + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                    "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                    "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                }
                else
                {
                    // Inside this branch tipo is not 2, so the ternary always picks ImporteAbono.
                    // The CXC path goes through the Tipo column.
                    cargoNetoAnterior = (Decimal?)_DAO.FindObjectByQuery("select sum(det." + (tipo == 2 ? "ImporteCargo" : "ImporteAbono") + ") from Movimiento" + tipoMovimiento + "Detalle det where " +
                    "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoCancelacion + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                   "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                   "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                    registrosNetasAnt = (Int64?)_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + tipoMovimiento + "Detalle det where " +
         "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoCancelacion + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                    "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                 "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                }

                cargoNetoAnterior = cargoNetoAnterior ?? 0;
                // The discount sum uses the opposite column from the cancellation sum:
                // ImporteCargo when tipo is 1 and ImporteAbono otherwise.
                abonoNetoAnterior = (Decimal?)_DAO.FindObjectByQuery("select sum(det." + (tipo == 1 ? "ImporteCargo" : "ImporteAbono") + ") from Movimiento" + tipoMovimiento + "Detalle det where " +
                    "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoDescuento + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                    "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                    "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                registrosDescuentoAnt = (Int64?)_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + tipoMovimiento + "Detalle det where " +
                    "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoDescuento + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + mesmenos + "' " +
                    "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + mesmenos + "') " +
                    "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + mes + "' and '" + mesmenos + "' " + hql, new string[0], new object[0]);
                abonoNetoAnterior = (abonoNetoAnterior ?? 0);

                // SaldoAnteriorNeto is the discount sum minus the cancellation sum for the
                // in-month period before the range. With 300 in discounts and 120 in cancellations
                // it is 180.
                Datos.SaldoAnteriorNeto = (abonoNetoAnterior ?? 0) - (cargoNetoAnterior ?? 0);
            }

            //Los movimientos del mes
            if (tipo == 2)
            {
                // These are the same concept-filtered queries as above, but over fechaIni to
                // fechaFinal.
                cargoNeto = (Decimal?)_DAO.FindObjectByQuery("select sum(det." + (tipo == 2 ? "ImporteCargo" : "ImporteAbono") + ") from Movimiento" + tipoMovimiento + "Detalle det where " +
               "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoCancelacion + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + fechaFinal + "' " +
              "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + fechaFinal + "') " +
              "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "' " + hql, new string[0], new object[0]);

                registrosNetas = (Int64?)_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + tipoMovimiento + "Detalle det where " +
                    "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoCancelacion + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + fechaFinal + "' " +
                    "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + fechaFinal + "') " +
                    "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "' " + hql, new string[0], new object[0]);
            }
            else
            {
                cargoNeto = (Decimal?)_DAO.FindObjectByQuery("select sum(det." + (tipo == 2 ? "ImporteCargo" : "ImporteAbono") + ") from Movimiento" + tipoMovimiento + "Detalle det where " +
               "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoCancelacion + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + fechaFinal + "' " +
              "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + fechaFinal + "') " +
              "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "' " + hql, new string[0], new object[0]);

                registrosNetas = (Int64?)_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + tipoMovimiento + "Detalle det where " +
                   "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoCancelacion + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + fechaFinal + "' " +
                   "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + fechaFinal + "') " +
                   "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "' " + hql, new string[0], new object[0]);
            }

            cargoNeto = cargoNeto ?? 0;
            // This is the discount concept sum for the range, again taking ImporteCargo when tipo
            // is 1 and ImporteAbono otherwise.
            abonoNeto = (Decimal?)_DAO.FindObjectByQuery("select sum(det." + (tipo == 1 ? "ImporteCargo" : "ImporteAbono") + ") from Movimiento" + tipoMovimiento + "Detalle det where " +
                    "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoDescuento + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + fechaFinal + "' " +
                    "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + fechaFinal + "') " +
                    "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "' " + hql, new string[0], new object[0]);
            registrosDescuento = (Int64?)_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + tipoMovimiento + "Detalle det where " +
                   "det.ConceptoCargoAbono" + tipoMovimiento + "." + nombreColumnaTipo + ".Id = " + conceptoDescuento + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoMovimiento + ".Fecha),112) < '" + fechaFinal + "' " +
                   "or convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) <='" + fechaFinal + "') " +
                   "and convert(varchar,det.Movimiento" + tipoMovimiento + ".Fecha,112) between '" + fechaIni + "' and '" + fechaFinal + "' " + hql, new string[0], new object[0]);
            abonoNeto = abonoNeto ?? 0;




            // For CXP, CargosNetos takes the cancellation sum and AbonosNetos takes the discount
            // sum. For other types the two are swapped.
            if (tipo == 2)
            {
                Datos.CargosNetos = (cargoNeto ?? 0);
                Datos.AbonosNetos = (abonoNeto ?? 0);
            }
            else
            {
                Datos.CargosNetos = (abonoNeto ?? 0);
                Datos.AbonosNetos = (cargoNeto ?? 0);
            }

            // In CXP balances cargos subtract and abonos add; in CXC balances it is the reverse.
            // Take SaldoAnterior 1000, CargoAnterior 200, AbonoAnterior 50, Cargos 300 and Abonos
            // 100. CXC gives a SaldoDiaAnterior of 1150 and a SaldosActual of 1350. CXP gives 850
            // and 650.
            if (tipo == 2)
            {
                // SaldoAnteriorNeto was unassigned on a day-1 start, so there SaldoNeto starts
                // from the value the object already held.
                Datos.SaldoNeto = Datos.SaldoAnteriorNeto - Datos.CargosNetos + Datos.AbonosNetos;
                Datos.SaldoDiaAnterior = Datos.SaldoAnterior - Datos.CargoAnterior + Datos.AbonoAnterior;
                Datos.SaldosActual = Datos.SaldoDiaAnterior - Datos.Cargos + Datos.Abonos;
            }
            else
            {
                Datos.SaldoNeto = Datos.SaldoAnteriorNeto + Datos.CargosNetos - Datos.AbonosNetos;
                Datos.SaldoDiaAnterior = Datos.SaldoAnterior + Datos.CargoAnterior - Datos.AbonoAnterior;
                Datos.SaldosActual = Datos.SaldoDiaAnterior + Datos.Cargos - Datos.Abonos;
            }
           
            // The net row count adds the cancellation and discount counts for both the
            // before-range and the in-range periods. Each count is converted through int.Parse in
            // the same way as NumRegRango.
            Datos.NumRegCompNetas = int.Parse((registrosNetasAnt ?? 0).ToString()) + int.Parse((registrosDescuentoAnt ?? 0).ToString()) + int.Parse((registrosNetas ?? 0).ToString()) + int.Parse((registrosDescuento ?? 0).ToString());
            // Callers always receive exactly one summary element.
            s.Add(Datos);
            return s;
        }

    }
}
