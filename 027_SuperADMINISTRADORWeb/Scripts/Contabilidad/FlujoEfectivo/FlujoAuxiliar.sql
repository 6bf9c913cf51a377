-- The cash-flow detail (ContabilidadController ObtenerFlujoEfectivo, 027): the lines of the entries that move the cash
-- accounts, on their other accounts (the origin or the application of the cash).
-- The caller replaces @@Select (the other account's columns: cc.idEmpresa, cc.cuentaNivel1..cc.cuentaNivel9),
-- @@Where (" and <filter>" on emp.clave, suc.clave and cc.cuentaNivel1..5: the cash accounts, or empty), @@2Where
-- (" and <filter>" on the other account's cc.cuentaNivel1..5 and cpd.concepto, or empty), @@Anio, @@Mes1 and @@Mes2
-- (the months of the year counted, by the entry's month) and @@TipoOrigen: 1 the origin (entries that charge a cash
-- account: the credits of their other lines), 2 the application (entries that credit a cash account: the charges of
-- their other lines).
-- Columns: 0-9 @@Select, 10 the amount, 11 the entry type's key, 12 the entry's number, 13 its date, 14 the line's
-- concept. Counted: the entries Ejercicio (1) and Apertura (4). Ordered by the other account.
SELECT @@Select,
       CASE WHEN @@TipoOrigen = 1 THEN cpd.importeAbono ELSE cpd.importeCargo END,
       ISNULL(tp.clave, ''), cp.clave, cp.fecha, ISNULL(cpd.concepto, '')
FROM tblCapturasPolizaDetalle cpd
INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
LEFT JOIN tblTiposPolizas tp ON tp.id = cp.idTipoPoliza
WHERE YEAR(cp.fecha) = @@Anio
  AND cp.mes BETWEEN @@Mes1 AND @@Mes2
  AND cp.estado IN (1, 4)
  AND CASE WHEN @@TipoOrigen = 1 THEN cpd.importeAbono ELSE cpd.importeCargo END <> 0
  AND cp.id IN (
      SELECT efe.idCapturaPoliza
      FROM tblCapturasPolizaDetalle efe
      INNER JOIN tblCapturasPoliza cp ON cp.id = efe.idCapturaPoliza
      INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
      LEFT JOIN tblSucursales suc ON suc.id = cp.idSucursal
      INNER JOIN tblCuentasContables cc ON cc.idNivel = efe.idCuentaContable
      WHERE CASE WHEN @@TipoOrigen = 1 THEN efe.importeCargo ELSE efe.importeAbono END <> 0
        @@Where
  )
  AND cpd.id NOT IN (
      SELECT efe.id
      FROM tblCapturasPolizaDetalle efe
      INNER JOIN tblCapturasPoliza cp ON cp.id = efe.idCapturaPoliza
      INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
      LEFT JOIN tblSucursales suc ON suc.id = cp.idSucursal
      INNER JOIN tblCuentasContables cc ON cc.idNivel = efe.idCuentaContable
      WHERE 1 = 1
        @@Where
  )
  @@2Where
ORDER BY @@Select, cp.fecha, cp.clave, cpd.orden
