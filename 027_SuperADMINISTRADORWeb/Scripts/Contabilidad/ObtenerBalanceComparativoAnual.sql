-- A group of accounts of the annual comparative balance (ContabilidadController.ImprimirBalanceComparativoAnual, 015
-- BalanceComparativoAnual and EstadoResultadoComparativoAnual). The caller replaces @@FechaFin (the first day of the
-- report's month and year, yyyyMMdd), @@EmpId (the company), @@NAT (1: the balance is charges less credits, 2: credits
-- less charges) and @@CuentasNiveles (" and cc.cuentaNivel1 in (...)", the group's accounts).
-- A row with the balances of the group, from the lines of the company's entries of the year and opening entries (their
-- month 0 to 12; the closing entry, month 13, is left out): 0 the company's id, 1 at the report's month two years
-- before, 2 at that month the year before, 3 at the end of two years before, 4 at the end of the year before, 5-16 at
-- the end of each month (January to December) of the report's year, 17 at the report's month of its year, 18 the
-- company's name. No row when the group's accounts have no lines.
DECLARE @fecha datetime, @anio int, @mes int, @signo int
SET @fecha = '@@FechaFin'
SET @anio = YEAR(@fecha)
SET @mes = MONTH(@fecha)
SET @signo = CASE WHEN @@NAT = 1 THEN 1 ELSE -1 END

SELECT emp.id,
       @signo * SUM(CASE WHEN mov.anio = @anio - 2 AND mov.mes <= @mes THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio - 1 AND mov.mes <= @mes THEN mov.importe ELSE 0 END),
       @signo * SUM(CASE WHEN mov.anio = @anio - 2 AND mov.mes <= 12 THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio - 1 AND mov.mes <= 12 THEN mov.importe ELSE 0 END),
       @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 1 THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 2 THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 3 THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 4 THEN mov.importe ELSE 0 END),
       @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 5 THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 6 THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 7 THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 8 THEN mov.importe ELSE 0 END),
       @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 9 THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 10 THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 11 THEN mov.importe ELSE 0 END), @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= 12 THEN mov.importe ELSE 0 END),
       @signo * SUM(CASE WHEN mov.anio = @anio AND mov.mes <= @mes THEN mov.importe ELSE 0 END),
       emp.nombre
FROM (SELECT cp.idEmpresa, YEAR(cp.fecha) AS anio, cp.mes, cpd.importeCargo - cpd.importeAbono AS importe
      FROM tblCapturasPolizaDetalle cpd
      INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
      INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
      WHERE cp.idEmpresa = @@EmpId AND cp.estado IN (1, 4)
      @@CuentasNiveles) mov
INNER JOIN tblEmpresas emp ON emp.id = mov.idEmpresa
GROUP BY emp.id, emp.nombre
