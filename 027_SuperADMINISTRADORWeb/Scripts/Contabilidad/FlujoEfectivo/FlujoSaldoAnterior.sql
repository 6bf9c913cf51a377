-- The cash balance before the cash-flow's first month (ContabilidadController ObtenerFlujoEfectivo, 027), as one value.
-- The caller replaces @@Anio, @@Mes1 (the last month counted: the month before the report's first; the opening entry
-- is month 0) and @@Where (" and <filter>" on emp.clave, suc.clave and cc.cuentaNivel1..5: the cash accounts, or
-- empty). Counted: the charges less the credits of the cash accounts' lines of the entries Ejercicio (1) and
-- Apertura (4) of the year up to that month.
SELECT ISNULL(SUM(cpd.importeCargo - cpd.importeAbono), 0)
FROM tblCapturasPolizaDetalle cpd
INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
LEFT JOIN tblSucursales suc ON suc.id = cp.idSucursal
INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
WHERE YEAR(cp.fecha) = @@Anio
  AND cp.mes <= @@Mes1
  AND cp.estado IN (1, 4)
  @@Where
