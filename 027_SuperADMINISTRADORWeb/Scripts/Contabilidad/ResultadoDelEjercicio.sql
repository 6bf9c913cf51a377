-- The result of the year (income less expenses) up to a month, read by
-- ServiciosSaldoMensualCapturaPoliza.ObtenerResultadoEjercicioSQL (027) as one value.
-- The caller replaces @@Anio, @@Mes (the last month counted; the opening entry is month 0), @@PolizaExtraLibro
-- (",6" to count the off-book entries too, or empty) and @@Where (" and <filter>" on emp.clave and suc.clave, or empty).
-- Counted: the lines of the entries Ejercicio (1) and Apertura (4) whose account hangs from a major account of the
-- income statement (balanceResultados 2): credits less charges.
SELECT ISNULL(SUM(cpd.importeAbono - cpd.importeCargo), 0)
FROM tblCapturasPolizaDetalle cpd
INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
INNER JOIN tblSucursales suc ON suc.id = cp.idSucursal
INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
INNER JOIN tblCuentasContables cm ON cm.idEmpresa = cc.idEmpresa AND cm.cuentaNivel1 = cc.cuentaNivel1 AND cm.idPadreNivel IS NULL
WHERE cm.balanceResultados = 2
  AND YEAR(cp.fecha) = @@Anio
  AND cp.mes <= @@Mes
  AND cp.estado IN (1, 4 @@PolizaExtraLibro)
  @@Where
