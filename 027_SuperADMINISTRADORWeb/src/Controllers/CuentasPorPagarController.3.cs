/*
 * Builds accounts-payable report data from SQL run against the movement detail tables and passes
 * it to a printing step through the session. It also exposes JSON actions for supplier presets and
 * exchange-rate operations. The two report actions each get IServiciosBaseDatos from the
 * Spring.NET context, format a large T-SQL batch with request values, and map the returned
 * DataTable rows by column position into DTO lists. They store each list with a
 * ParametrosReporteDTO under the session keys ImpresionParametros and ImpresionListObject, then
 * return empty JSON. The remaining actions resolve a named service, delegate one call to it, and
 * return either its result as JSON or an empty JSON result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Util;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using System.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorPagarController : SuperAdminController
    {
        /// <summary>
        /// Builds the supplier balance-by-due-date report as of fecha and stores it in the session.
        /// Each open abono's remaining balance is bucketed by diasVencido, the days from its due
        /// date to the report date. A value of 0 or more goes to vencido, -1 to vencer1a3Dias, -2
        /// through -5 to vencer4a8Dias, and -6 or less to vencerMas8Dias. For example, a due date
        /// three days after the report date gives -3, which becomes 3 after the sign flip, falls in
        /// the 2 to 5 range and lands in vencer4a8Dias. fechaFormat is used only in the title.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SaldosConVencimientos(string fecha, string fechaFormat, string where)
        {
            // Services are resolved by name from the Spring.NET context on every call; the cast
            // throws InvalidCastException if the object registered under that name does not
            // implement the interface.
            var contexto = ContextRegistry.GetContext();
            var servicio = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

            // Starts empty and stays empty when the query yields nothing, yet it is still stored
            // in the session below.
            IList<SaldoVencidoDias> list = new List<SaldoVencidoDias>();

            // The batch fills @tabla with one row per non-cancelled abono detail dated on or
            // before @fechaAl. Its saldo is importeAbono minus the non-cancelled cargos that point
            // back to the same cxp, supplier, series, number and supplier invoice, so an abono of
            // 1000 with cargos of 300 and 200 leaves 500. Rows at zero are then deleted. fecha
            // goes into a varchar(8), so only its first eight characters are kept, and it is
            // compared as text against mov.fecha in style 112 (yyyymmdd). where is appended after
            // the last condition, so it must be empty or start with a connector such as AND.
            var sql = string.Format(@"
                            declare @tabla TABLE(
	                          id int identity,
	                          claveProv int, 
	                          nombreProv varchar(500),
	                          fechaMov smalldatetime NULL,
	                          sucClave int NULL,
	                          facturaProveedor varchar(20) NULL,
	                          referencia varchar(20) NULL,
	                          diasVencido int NULL, 
	                          saldo decimal(18,4) NULL,
	                          vencido decimal(18,4) NULL,
	                          vencer1a3Dias decimal(18,4) NULL,
	                          vencer4a8Dias decimal(18,4) NULL,
	                          vencerMas8Dias decimal(18,4) NULL,
	                          general decimal(18,4) NULL,
	                          borrar bit NULL
                          );

                          declare @fechaAl as varchar(8);
                          set @fechaAl = '{0}';
                          declare @fechaObj as datetime;
                          set @fechaObj = CONVERT(datetime, @fechaAl, 104);
                          INSERT INTO @tabla

                          select 
                          prov.clave, 
                          prov.nombre,
                          mov.fecha, 
                          suc.clave,
                          det.facturaProveedor,
                          (isnull(det.docuserie,'')+convert(varchar,det.docunumero)) referencia,
                          DATEDIFF(day, det.fechaVencimiento, @fechaObj) diasVencidos,
                          isnull(det.importeAbono,0) - (select isnull(sum(det2.importecargo),0) from tblMovimientosCXPDetalle det2 WITH(NOLOCK) where det2.idcxp = det.idcxp and det2.idProveedor = det.idProveedor and det2.docuAfectaSerie like det.docuSerie and det2.docuAfectaNumero = det.docuNumero and det2.facturaProveedor = det.facturaProveedor and det2.fechaCancelacion is null) saldo,
                          0,0,0,0,0,0
                          from tblMovimientosCXPDetalle det WITH(NOLOCK)
                          inner join tblMovimientosCXP mov WITH(NOLOCK) on mov.id = det.idMovimientoCXP 
                          inner join tblCuentasDeCuentasPorPagar cuenta WITH(NOLOCK) on cuenta.id = det.idcxp
                          inner join tblProveedores prov WITH(NOLOCK) on prov.id = det.idProveedor
                          inner join tblTiposProveedores tp WITH(NOLOCK) on tp.id = prov.idTipoProveedor
                          inner join tblEmpresas emp WITH(NOLOCK) on emp.id = mov.idEmpresa
                          inner join tblSucursales suc WITH(NOLOCK) on suc.id = mov.idSucursal
                          where det.fechaCancelacion is null and det.cargoAbono = 'A' and convert(varchar, mov.fecha, 112) <= @fechaAl {1}
                          order by prov.nombre, prov.clave, mov.fecha, det.facturaProveedor

                          delete @tabla  where saldo = 0
                          update @tabla set vencido = saldo, saldo = 0 where diasVencido >= 0
                          update @tabla set vencer1a3Dias = saldo, saldo = 0, borrar = 1 where (diasVencido*-1) = 1
                          update @tabla set vencer4a8Dias = saldo, saldo = 0, borrar = 1 where (diasVencido*-1) between 2 and 5
                          update @tabla set vencerMas8Dias = saldo, saldo = 0, borrar = 1 where (diasVencido*-1) >= 6
                          update @tabla set general = vencido + vencer1a3Dias + vencer4a8Dias	+ vencerMas8Dias

                          INSERT INTO @tabla(claveProv, nombreProv, sucClave, vencer1a3Dias, vencer4a8Dias, vencerMas8Dias, general)
                          select
                          claveProv,
                          nombreProv,
                          sucClave,
                          sum(vencer1a3Dias), 
                          sum(vencer4a8Dias), 
                          sum(vencerMas8Dias),
                          sum(vencer1a3Dias) + sum(vencer4a8Dias) +sum(vencerMas8Dias)
                          from @tabla where vencido = 0
                          group by claveProv,nombreProv,sucClave
                          delete @tabla where borrar = 1

                          delete @tabla where claveProv = 43662
                          delete @tabla where claveProv = 965
                          delete @tabla where claveProv = 993

                          update @tabla  set facturaProveedor = '' where facturaProveedor is null
                          update @tabla  set referencia = '' where referencia is null
                          update @tabla  set saldo = 0 where saldo is null
                          update @tabla  set vencido = 0 where vencido is null
                          --select claveProv, nombreProv, fechaMov, sucClave, facturaProveedor, referencia, diasVencido, vencido, vencer1a3Dias, vencer4a8Dias, vencerMas8Dias, isnull(general,0) from @tabla order by nombreProv asc, diasVencido desc

                          select claveProv, nombreProv, fechaMov, sucClave, max(facturaProveedor), referencia, max(diasVencido), sum(vencido), sum(vencer1a3Dias), sum(vencer4a8Dias), sum(vencerMas8Dias), sum(isnull(general,0))
						              from @tabla 
						              group by claveProv, nombreProv, fechaMov, sucClave, referencia
						              order by nombreProv asc--, diasVencido desc", fecha, where);

            // After bucketing, not-yet-due rows are flagged borrar and replaced by one inserted
            // summary row per supplier and branch carrying their summed buckets. The summary row's
            // null invoice, reference, saldo and vencido are then set to '' or 0, while overdue
            // rows stay individual. A row whose diasVencido is NULL matches no bucket, keeps
            // general at 0 and is not flagged. Rows for the three listed supplier keys are
            // removed. The final select groups by supplier, date, branch and reference, so overdue
            // rows sharing a date and reference collapse into one line with the largest invoice
            // text and days.
            var dt = servicio.ObtenerDataTable(sm.cadenaConexion, sql);
            // A null result leaves the list empty, but both session entries below are still
            // written.
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Column 11 is the summed general amount; only lines above 1 are kept, so a
                    // line totalling exactly 1, zero or any negative amount is left out of the
                    // report.
                    if ((decimal)dr[11] > 1)
                    {
                        // Fields are read by position in the order of the final select. fechaMov
                        // and diasVencido are null on the summary lines, hence the DBNull checks.
                        // The amounts cast directly to decimal because they are sums of
                        // decimal(18,4) columns, with vencido already set to 0 where null.
                        list.Add(new SaldoVencidoDias
                                {
                                    Clave = (int)dr[0],
                                    Nombre = dr[1].ToString(),
                                    Fecha = dr[2] == DBNull.Value ? null : (DateTime?) dr[2],
                                    SucClave = (int)dr[3],
                                    FacturaProveedor = dr[4].ToString(),
                                    Referencia = dr[5].ToString(),
                                    DiasVencidos = dr[6] == DBNull.Value ? 0 : (int)dr[6],
                                    Vencido = (decimal)dr[7],
                                    Vencer1a3 = (decimal)dr[8],
                                    Vencer4a8 = (decimal)dr[9],
                                    VencerMas8 = (decimal)dr[10],
                                    general = (decimal)dr[11]
                                });
                    }
                }
            }

            // Only Titulo varies per request, built from fechaFormat as given; the other fields
            // are fixed strings, several of them left empty.
            var param = new ParametrosReporteDTO
            {
                Titulo = "SALDOS DE CUENTAS POR PAGAR AL " + fechaFormat,
                TipoReporte = "true",
                Entidad = "MovimientoCXPDetalle",
                Reporte = "SALDOSConColumnas",
                Hql = "",
                IsTotalesDetalles = "",
                NombrePantalla = "",
                NumeroCeros = ""
            };

            // The report data reaches its consumer only through these two session keys, which
            // RelacionesAnaliticasColumnas also writes; the JSON body is empty.
            Session.Add("ImpresionParametros", param);
            Session.Add("ImpresionListObject", list);

            return new JsonDataResult("");
        }

        /// <summary>
        /// Builds the per-supplier analytic payables report for the day anio/mes/dia and stores it
        /// in the session the same way as SaldosConVencimientos. new DateTime throws
        /// ArgumentOutOfRangeException for an impossible date, such as day 31 of a 30-day month,
        /// before any query runs.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RelacionesAnaliticasColumnas(int anio, int mes, int dia, string where)
        {
            var contexto = ContextRegistry.GetContext();
            var servicio = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

            var fecha = new DateTime(anio, mes, dia);

            var meses = "";
            // The five captions are joined with '|' and sent as ExtraParams: the report day, then
            // the report month and the three months after it, using the current culture's month
            // abbreviations. Anchoring at day 1 before AddMonths keeps the month steps exact; for
            // mes = 11 the captions cover months 11, 12, 1 and 2, the last two in the following
            // year.
            var mesTitulo = fecha.ToString("dd MMM yy");
            var mesTitulo0 = fecha.ToString("MMM yy");
            var mesTitulo1 = new DateTime(anio, mes, 1).AddMonths(1).ToString("MMM yy");
            var mesTitulo2 = new DateTime(anio, mes, 1).AddMonths(2).ToString("MMM yy");
            var mesTitulo3 = new DateTime(anio, mes, 1).AddMonths(3).ToString("MMM yy");
            meses = string.Format("{0}|{1}|{2}|{3}|{4}", mesTitulo, mesTitulo0, mesTitulo1, mesTitulo2, mesTitulo3);

            // fechaUltimo is the year, the two-digit month and a literal 31. Every bound here is
            // compared as yyyymmdd text, so a value ending in 31 sorts after every real day of
            // that month and before the next month's 01. It therefore works as an inclusive month
            // end even for shorter months.
            var fechaUltimo = string.Format("{0}{1}31", anio, mes.ToString("00"), DateTime.DaysInMonth(anio, mes).ToString("00"));
            var fechaReporte = fecha.ToString("yyyyMMdd");
            // First day of the report month as text, the lower bound for the in-month pagos and
            // compras columns.
            var fechaPrimero = string.Format("{0}{1}{2}", anio, mes.ToString("00"), "01");
            // The three windows start on day 1 of each following month; the matching Fin values
            // below reuse the same literal-31 text bound.
            var fechaMes1Inicio = new DateTime(anio, mes, 1).AddMonths(1).ToString("yyyyMMdd");
            var fechaMes2Inicio = new DateTime(anio, mes, 1).AddMonths(2).ToString("yyyyMMdd");
            var fechaMes3Inicio = new DateTime(anio, mes, 1).AddMonths(3).ToString("yyyyMMdd");
            var fechaMes1Fin = new DateTime(anio, mes, 1).AddMonths(1).ToString("yyyyMM31");
            var fechaMes2Fin = new DateTime(anio, mes, 1).AddMonths(2).ToString("yyyyMM31");
            var fechaMes3Fin = new DateTime(anio, mes, 1).AddMonths(3).ToString("yyyyMM31");
		
            // For every row of tblProveedores, each column is a correlated subquery over
            // non-cancelled detail rows for that supplier, with dates compared as style-112 text.
            // saldoanterior nets abonos minus cargos dated before the first of the month. pagos
            // sums cargos and compras sums abonos dated from the first through the report day.
            // saldo nets everything up to the report day, and vencidoAlaFecha nets details due by
            // the report day. vencidoAlMesActual covers details due from the report day to month
            // end, and the three month columns use the due-date windows above. where is spliced
            // into every subquery, so it must be empty or start with a connector.
            var sql = string.Format(@"declare @fechaReporte as varchar(10);
                            declare @fechaprimero as varchar(10);
                            declare @fechaultimo as varchar(10);

                            declare @fechaMes1Inicio as varchar(10);
                            declare @fechaMes2Inicio as varchar(10);
                            declare @fechaMes3Inicio as varchar(10);

                            declare @fechaMes1Fin as varchar(10);
                            declare @fechaMes2Fin as varchar(10);
                            declare @fechaMes3Fin as varchar(10);

                            set @fechaultimo = '{0}';
                            set @fechaReporte = '{1}';
                            set @fechaprimero = '{2}';

                            set @fechaMes1Inicio = '{3}';
                            set @fechaMes2Inicio = '{4}';
                            set @fechaMes3Inicio = '{5}';

                            set @fechaMes1Fin = '{6}';
                            set @fechaMes2Fin = '{7}';
                            set @fechaMes3Fin = '{8}';

                            DECLARE @saldos TABLE
                            (
                              id int identity,
                              idProvedor int,
                              clave int,
                              nombre varchar(200),
                              saldoanterior decimal(18,4),
                              pagos decimal(18,4),
                              compras decimal(18,4),
                              saldo decimal(18,4),
                              vencidoAlaFecha decimal(18,4),
                              vencidoAlMesActual decimal(18,4),
                              vencidoAlMes1 decimal(18,4),
                              vencidoAlMes2 decimal(18,4),
                              vencidoAlMes3 decimal(18,4)
                            )

                            insert into @saldos
                            select 
                            p.id, 
                            p.clave, 
                            p.nombre,
                            isnull(
	                            (
			                            select 
				                            sum(isnull(importeAbono,0)) - sum(isnull(importeCargo,0)) 
			                            from tblMovimientosCXPDetalle det WITH(NOLOCK) inner join tblMovimientosCXP  mov WITH(NOLOCK) on mov.id = det.idMovimientoCXP
                                       inner join tblEmpresas emp WITH(NOLOCK) on emp.id = mov.idEmpresa and det.fechaCancelacion is null
			                            where convert(varchar,mov.fecha,112) < @fechaprimero
			                            and idProveedor = p.id {9}
	                            )
			
	                              ,0),
                            isnull(
	                            (
			                            select 
				                            sum(isnull(importeCargo,0)) 
			                            from tblMovimientosCXPDetalle det WITH(NOLOCK) inner join tblMovimientosCXP mov WITH(NOLOCK) on mov.id = det.idMovimientoCXP
                                       inner join tblEmpresas emp WITH(NOLOCK) on emp.id = mov.idEmpresa
			                            where convert(varchar,mov.fecha,112) between @fechaprimero and @fechaReporte and det.fechaCancelacion is null
			                            and idProveedor = p.id {9} 
	                            )
			
	                              ,0),
                            isnull(
	                            (
			                            select 
				                            sum(isnull(importeAbono,0)) 
			                            from tblMovimientosCXPDetalle det WITH(NOLOCK) inner join tblMovimientosCXP mov WITH(NOLOCK) on mov.id = det.idMovimientoCXP
                                       inner join tblEmpresas emp WITH(NOLOCK) on emp.id = mov.idEmpresa
			                            where convert(varchar,mov.fecha,112) between @fechaprimero and @fechaReporte  and det.fechaCancelacion is null
			                            and idProveedor = p.id {9}
	                            )
			
	                              ,0),
                            isnull(
	                            (
			                            select 
				                            sum(isnull(importeAbono,0)) - sum(isnull(importeCargo,0)) 
			                            from tblMovimientosCXPDetalle det WITH(NOLOCK) inner join tblMovimientosCXP mov WITH(NOLOCK) on mov.id = det.idMovimientoCXP
                                       inner join tblEmpresas emp WITH(NOLOCK) on emp.id = mov.idEmpresa 
			                            where convert(varchar,mov.fecha,112) <= @fechaReporte and det.fechaCancelacion is null
			                            and idProveedor = p.id {9}
	                            )
			
	                              ,0),
	                              isnull(
	                            (
			                            select 
				                            sum(isnull(importeAbono,0)) - sum(isnull(importeCargo,0)) 
			                            from tblMovimientosCXPDetalle det WITH(NOLOCK) inner join tblMovimientosCXP mov WITH(NOLOCK) on mov.id = det.idMovimientoCXP
                                       inner join tblEmpresas emp WITH(NOLOCK) on emp.id = mov.idEmpresa
			                            where convert(varchar,det.fechaVencimiento,112) <= @fechaReporte and det.fechaCancelacion is null
			                            and idProveedor = p.id {9}
	                            )
			
	                              ,0),
	  	                              isnull(
					                            (
							                            select 
								                            sum(isnull(importeAbono,0)) - sum(isnull(importeCargo,0)) 
							                            from tblMovimientosCXPDetalle det WITH(NOLOCK) inner join tblMovimientosCXP mov WITH(NOLOCK) on mov.id = det.idMovimientoCXP
                                                inner join tblEmpresas emp WITH(NOLOCK) on emp.id = mov.idEmpresa
							                            where convert(varchar,det.fechaVencimiento,112) between @fechaReporte and @fechaultimo and det.fechaCancelacion is null
							                            and idProveedor = p.id {9}
					                            )			
			                              ,0)
	                              ,isnull(
					                            (
							                            select 
								                            sum(isnull(importeAbono,0))
							                            from tblMovimientosCXPDetalle det WITH(NOLOCK) inner join tblMovimientosCXP mov WITH(NOLOCK) on mov.id = det.idMovimientoCXP
                                              inner join tblEmpresas emp WITH(NOLOCK) on emp.id = mov.idEmpresa
							                            where convert(varchar,det.fechaVencimiento,112) between @fechaMes1Inicio and @fechaMes1Fin
							                            and idProveedor = p.id and det.fechaCancelacion is null  {9} - (select 
								                            sum(isnull(det2.importeCargo,0))
							                            from tblMovimientosCXPDetalle det2 WITH(NOLOCK) inner join tblMovimientosCXP mov2 WITH(NOLOCK) on mov2.id = det2.idMovimientoCXP
                                              inner join tblEmpresas emp2 WITH(NOLOCK) on emp2.id = mov2.idEmpresa
							                            where convert(varchar,det2.fechaVencimiento,112) between @fechaMes1Inicio and @fechaMes1Fin
							                            and idProveedor = p.id and det2.fechaCancelacion is null {9})
					                            )			
			                              ,0)
	                              ,isnull(
					                            (
							                            select 
								                            sum(isnull(importeAbono,0))
							                            from tblMovimientosCXPDetalle det WITH(NOLOCK) inner join tblMovimientosCXP mov WITH(NOLOCK) on mov.id = det.idMovimientoCXP
                                              inner join tblEmpresas emp WITH(NOLOCK) on emp.id = mov.idEmpresa
							                            where convert(varchar,det.fechaVencimiento,112) between @fechaMes2Inicio and @fechaMes2Fin
							                            and idProveedor = p.id and det.fechaCancelacion is null  {9} - (select 
								                            sum(isnull(det2.importeCargo,0))
							                            from tblMovimientosCXPDetalle det2 WITH(NOLOCK) inner join tblMovimientosCXP mov2 WITH(NOLOCK) on mov2.id = det2.idMovimientoCXP
                                              inner join tblEmpresas emp2 WITH(NOLOCK) on emp2.id = mov2.idEmpresa
							                            where convert(varchar,det2.fechaVencimiento,112) between @fechaMes2Inicio and @fechaMes2Fin
							                            and idProveedor = p.id and det2.fechaCancelacion is null {9})
					                            )			
			                              ,0)
	                              ,isnull(
					                            (
							                            select 
								                            sum(isnull(importeAbono,0))
							                            from tblMovimientosCXPDetalle det WITH(NOLOCK) inner join tblMovimientosCXP mov WITH(NOLOCK) on mov.id = det.idMovimientoCXP
                                              inner join tblEmpresas emp WITH(NOLOCK) on emp.id = mov.idEmpresa
							                            where convert(varchar,det.fechaVencimiento,112) between @fechaMes3Inicio and @fechaMes3Fin
							                            and idProveedor = p.id and det.fechaCancelacion is null  {9} - (select 
								                            sum(isnull(det2.importeCargo,0))
							                            from tblMovimientosCXPDetalle det2 WITH(NOLOCK) inner join tblMovimientosCXP mov2 WITH(NOLOCK) on mov2.id = det2.idMovimientoCXP
                                              inner join tblEmpresas emp2 WITH(NOLOCK) on emp2.id = mov2.idEmpresa
							                            where convert(varchar,det2.fechaVencimiento,112) between @fechaMes3Inicio and @fechaMes3Fin
							                            and idProveedor = p.id and det2.fechaCancelacion is null  {9})
					                            )
			                              ,0)

                            from tblProveedores p WITH(NOLOCK)
                            delete @saldos where saldoanterior = 0 and pagos = 0 and compras = 0 and saldo = 0 and vencidoAlaFecha = 0 and vencidoAlMesActual = 0 and vencidoAlMes1 =0and vencidoAlMes2 =0and vencidoAlMes3 =0
                            update @saldos set vencidoAlMesActual = 0 where vencidoAlaFecha = vencidoAlMesActual
                            delete @saldos where clave = 43662
                            delete @saldos where clave = 965
                            delete @saldos where clave = 993

                            select 
                              clave, 
                              nombre,
                              ROUND(saldoanterior/1000,3) saldoanterior,
                              ROUND(pagos/1000,3) pagos,
                              ROUND(compras/1000,3) compras,
                              ROUND(saldo/1000,3) saldoactual,
                              ROUND(vencidoAlaFecha/1000,3) vendidoalafecha,
                              ROUND(vencidoAlMesActual/1000,3) vencidoalmesactual,
                              ROUND(vencidoAlMes1/1000,3) vencidoalmes1,
                              ROUND(vencidoAlMes2/1000,3) vencidoalmes2,
                              ROUND(vencidoAlMes3/1000,3) vencidoalmes3
                             from @saldos order by nombre asc
                             ", fechaUltimo, fechaReporte, fechaPrimero, fechaMes1Inicio, fechaMes2Inicio, fechaMes3Inicio, fechaMes1Fin, fechaMes2Fin, fechaMes3Fin, where);

            // Amounts come back divided by 1000 and rounded to three decimals, so 1234567.89
            // arrives as 1234.568. Suppliers whose nine amounts are all zero were deleted,
            // vencidoAlMesActual was zeroed where it equals vencidoAlaFecha, and the three listed
            // supplier keys were removed.
            var dt = servicio.ObtenerDataTable(sm.cadenaConexion, sql);
            var lista = new List<RelacionAnaliticaCXP>();

            // Columns are mapped by position; the isnull around every subquery keeps the decimal
            // casts from meeting DBNull. Column 6, aliased vendidoalafecha, feeds AlDia.
            foreach (DataRow dr in dt.Rows)
            {
                lista.Add(new RelacionAnaliticaCXP
                {
                    Clave = (int)dr[0],
                    Nombre = dr[1].ToString(),
                    SaldoAnterior = (decimal)dr[2],
                    Pagos = (decimal)dr[3],
                    Compras = (decimal)dr[4],
                    SaldoActual = (decimal)dr[5],
                    AlDia = (decimal)dr[6],
                    AlMes = (decimal)dr[7],
                    Mes1 = (decimal)dr[8],
                    Mes2 = (decimal)dr[9],
                    Mes3 = (decimal)dr[10]
                });
            }

            // Titulo shows the report date as dd/MM/yyyy, and ExtraParams carries the five
            // '|'-separated captions built earlier.
            var param = new ParametrosReporteDTO
            {
                Titulo = "PAGOS Y COMPRAS AL " + fecha.ToString("dd/MM/yyyy"),
                TipoReporte = "true",
                Entidad = "MovimientoCXPDetalle",
                Reporte = "SALDOSRelacionAnaliticas",
                Hql = "",
                IsTotalesDetalles = "",
                NombrePantalla = "",
                ExtraParams = meses,
                NumeroCeros = ""
            };

            // These are the same keys SaldosConVencimientos uses; Session.Add overwrites an
            // existing entry, so the keys hold whichever report ran last in the session.
            Session.Add("ImpresionParametros", param);
            Session.Add("ImpresionListObject", lista);

            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns the presets for an empresa and sucursal serialized as JSON, or an empty string
        /// when the service returns null, so callers must handle both an empty body and an object.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionesPredefinidoProveedor(int idEmpresa, int idSucursal)
        {
            var contexto = ContextRegistry.GetContext();
            var servicio = (IServiciosPredefinidoProveedor)contexto.GetObject("ServiciosPredefinidoProveedor");
            var predefinido = servicio.ObtenerPredefinidos(idEmpresa, idSucursal);

            return new JsonDataResult(predefinido  == null ? "" : JsonManager.ConvertObjectToJSON(predefinido, ""));
        }
        
        /// <summary>
        /// Creates or updates the supplier preset from the posted values. An id above 0 loads the
        /// stored record and updates it, while 0 or a negative id builds a new object and saves it.
        /// Every field, Rfc included, is overwritten with the posted value.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionesPredefinidoProveedor(int id, int idEmpresa, int idSucursal, int IdTipo, int TiposOpTerceros, int Operacion
                                                               , int ClaseProveedor, int TipoProveedor, int Moneda, int FormaPago, int MetodoPago
                                                               , int TotalReporte, int TipoEntregaProveedor, int ConductoEntrega, string Rfc)
        {
            var contexto = ContextRegistry.GetContext();
            var servicio = (IServiciosPredefinidoProveedor)contexto.GetObject("ServiciosPredefinidoProveedor");
            PredefinidoProveedor predefinido = null;
            if(id > 0)
            {
                // If FindById yields null for this id, the first property assignment below throws
                // NullReferenceException.
                predefinido = servicio.FindById(id);  
            }else
            {
                predefinido = new PredefinidoProveedor();   
            }

            // Id is assigned on new objects too, so a new record is saved carrying the posted id
            // of 0 or below.
            predefinido.Id =  id;
            predefinido.IdEmpresa =  idEmpresa;
            predefinido.IdSucursal =  idSucursal;
            predefinido.IdTipo =  IdTipo;
            predefinido.TiposOpTerceros =  TiposOpTerceros;
            predefinido.Operacion =  Operacion;
            predefinido.ClaseProveedor =  ClaseProveedor;
            predefinido.TipoProveedor =  TipoProveedor;
            predefinido.Moneda =  Moneda;
            predefinido.FormaPago =  FormaPago;
            predefinido.MetodoPago =  MetodoPago;
            predefinido.TotalReporte =  TotalReporte;
            predefinido.TipoEntregaProveedor =  TipoEntregaProveedor;
            predefinido.ConductoEntrega =  ConductoEntrega;
            predefinido.Rfc =  Rfc;

            // Repeats the id test above so an object loaded with FindById is updated and a newly
            // built one is saved.
            if(id > 0)
            {
                servicio.Update(predefinido); 
            }else
            {
                servicio.Save(predefinido);
            }
            
            
            return new JsonDataResult("");
        }

        /// <summary>
        /// mes and anio are passed through as strings with no parsing here; the service does the
        /// work, and the response is an empty JSON result unless the call throws.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RegresarCambioTipoCambioEnCXP(string mes, string anio)
        {
            var contexto = ContextRegistry.GetContext();
            var servicio = (IServiciosCuentaDeCuentaPorPagar)contexto.GetObject("ServiciosCuentaDeCuentaPorPagar");
            servicio.RegresarCambioTipoCambioEnCXP(mes, anio);
            return new JsonDataResult("");
        }

        /// <summary>
        /// tipoCambio, idsComprobantes and fecha are forwarded unparsed to the service, which
        /// performs the update; nothing from it is returned to the caller.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarTipoCambioEnFacturasConSaldo(string tipoCambio, string idsComprobantes, string fecha)
        {
            var contexto = ContextRegistry.GetContext();
            var servicio = (IServiciosCuentaDeCuentaPorPagar)contexto.GetObject("ServiciosCuentaDeCuentaPorPagar");
            servicio.ActualizarTipoCambioEnFacturasConSaldo(tipoCambio, idsComprobantes, fecha);
            return new JsonDataResult("");
        }

    }

}
