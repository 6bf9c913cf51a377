-- The month of an account statement, one row per sub-account one level below the account
-- (ContabilidadController.ObtenerMovimientosMesEstadoCuenta, 027, for an account with sub-accounts), read by column
-- number: the sub-account's level id, print line and name, its balance before the month (from the opening entry,
-- month 0), charges and credits of the month and balance at its end, by the nature @@Nat of the account (1 debit).
-- The caller replaces @@IdEmpresa, @@IdSucursal, @@Anio, @@Mes, @@Nat, @@Select (",cc.cuentaNivel1,...": the keys of
-- the lines' accounts down to the sub-account's level, 0 below it; nine columns), @@Group (the same keys, without the
-- zeros) and @@Where ("and cc.cuentaNivel<n> = <key> ...": the account's keys).
-- Counted: the lines of the company's and branch's entries Ejercicio (1) and Apertura (4) of the year.
SELECT h.idNivel, ISNULL(n.lineaImpresion, ''), n.nombre, s.anterior, s.debe, s.haber, s.anterior + CASE WHEN @@Nat = 1 THEN s.debe - s.haber ELSE s.haber - s.debe END
FROM (
    SELECT cc.idEmpresa @@Select,
           SUM(CASE WHEN cp.mes < @@Mes THEN CASE WHEN @@Nat = 1 THEN cpd.importeCargo - cpd.importeAbono ELSE cpd.importeAbono - cpd.importeCargo END ELSE 0 END),
           SUM(CASE WHEN cp.mes = @@Mes THEN cpd.importeCargo ELSE 0 END),
           SUM(CASE WHEN cp.mes = @@Mes THEN cpd.importeAbono ELSE 0 END)
    FROM tblCapturasPolizaDetalle cpd
    INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
    INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
    WHERE cp.idEmpresa = @@IdEmpresa AND cp.idSucursal = @@IdSucursal AND YEAR(cp.fecha) = @@Anio AND cp.mes <= @@Mes
      AND cp.estado IN (1, 4)
      @@Where
    GROUP BY cc.idEmpresa @@Group
) s (idEmpresa, n1, n2, n3, n4, n5, n6, n7, n8, n9, anterior, debe, haber)
INNER JOIN tblCuentasContables h ON h.idEmpresa = s.idEmpresa
  AND ISNULL(h.cuentaNivel1, 0) = s.n1
  AND ISNULL(h.cuentaNivel2, 0) = s.n2
  AND ISNULL(h.cuentaNivel3, 0) = s.n3
  AND ISNULL(h.cuentaNivel4, 0) = s.n4
  AND ISNULL(h.cuentaNivel5, 0) = s.n5
  AND ISNULL(h.cuentaNivel6, 0) = s.n6
  AND ISNULL(h.cuentaNivel7, 0) = s.n7
  AND ISNULL(h.cuentaNivel8, 0) = s.n8
  AND ISNULL(h.cuentaNivel9, 0) = s.n9
INNER JOIN tblNiveles n ON n.id = h.idNivel
ORDER BY n.lineaImpresion
