-- The month of an account statement by cost centre (ContabilidadController.ObtenerCentrosCostosEstadoCuenta, 027, for
-- an account without sub-accounts), read by column number: one row per cost centre of the account's lines (0 and no
-- name for the lines without one): its level id, print line and name, the balance before the month (from the opening
-- entry, month 0), charges and credits of the month and balance at its end, by the account's nature (1 debit).
-- The caller replaces @@Anio, @@IdEmpresa, @@IdSucursal, @@IdCuenta (the account's level id) and @@Mes.
-- Counted: the lines of the company's and branch's entries Ejercicio (1) and Apertura (4) of the year.
SELECT ISNULL(cen.idNivel, 0), ISNULL(ncen.lineaImpresion, ''), ISNULL(ncen.nombre, ''),
       s.anterior, s.debe, s.haber, s.anterior + CASE WHEN s.nat = 1 THEN s.debe - s.haber ELSE s.haber - s.debe END
FROM (
    SELECT cpd.idCentroCosto, ISNULL(cc.idNaturalezaSaldo, 1) nat,
           SUM(CASE WHEN cp.mes < @@Mes THEN CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN cpd.importeCargo - cpd.importeAbono ELSE cpd.importeAbono - cpd.importeCargo END ELSE 0 END) anterior,
           SUM(CASE WHEN cp.mes = @@Mes THEN cpd.importeCargo ELSE 0 END) debe,
           SUM(CASE WHEN cp.mes = @@Mes THEN cpd.importeAbono ELSE 0 END) haber
    FROM tblCapturasPolizaDetalle cpd
    INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
    INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
    WHERE cpd.idCuentaContable = @@IdCuenta AND cp.idEmpresa = @@IdEmpresa AND cp.idSucursal = @@IdSucursal
      AND YEAR(cp.fecha) = @@Anio AND cp.mes <= @@Mes AND cp.estado IN (1, 4)
    GROUP BY cpd.idCentroCosto, ISNULL(cc.idNaturalezaSaldo, 1)
) s
LEFT JOIN tblCentrosCostos cen ON cen.idNivel = s.idCentroCosto
LEFT JOIN tblNiveles ncen ON ncen.id = cen.idNivel
ORDER BY ISNULL(ncen.lineaImpresion, '')
