-- Rebuilds the monthly balances of the accounts (@@table: tblSaldosMensualesCapturaPoliza) from the entries,
-- run by SaldoMensualCapturaPolizaDAO.ActualizarSaldosMensuales (026) inside the caller's transaction, after
-- the caller replaces @@table and @@Where (" and <filter>" on emp, suc, cp, tp, cc, p or empty).
-- Each entry line adds its charge (importeCargo) to d<mes> and its credit (importeAbono) to h<mes> of its account
-- and of every account above it (the accounts of the same company whose cuentaNivel1..numeroNivel keys are the
-- line account's own), by company, branch, cost centre and year; the entry's mes is 0 for the opening entry
-- (Apertura), 1..12 for the month and 13 for the closing entry (Cierre).
-- Entries counted: Ejercicio (1), Apertura (4) and Cierre (5); Dia (2), Modelo (3) and ExtraLibro (6) are not.
DELETE FROM @@table;

INSERT INTO @@table (idEmpresa, idSucursal, idCuentaContable, idCentroCosto, anio,
       d00, d01, d02, d03, d04, d05, d06, d07, d08, d09, d10, d11, d12, d13,
       h00, h01, h02, h03, h04, h05, h06, h07, h08, h09, h10, h11, h12, h13)
SELECT cp.idEmpresa, cp.idSucursal, cta.idNivel, cpd.idCentroCosto, YEAR(cp.fecha),
       SUM(CASE WHEN cp.mes = 0 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 1 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 2 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 3 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 4 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 5 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 6 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 7 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 8 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 9 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 10 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 11 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 12 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 13 THEN ISNULL(cpd.importeCargo, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 0 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 1 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 2 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 3 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 4 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 5 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 6 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 7 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 8 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 9 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 10 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 11 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 12 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END),
       SUM(CASE WHEN cp.mes = 13 THEN ISNULL(cpd.importeAbono, 0) ELSE 0 END)
FROM tblCapturasPolizaDetalle cpd
INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
LEFT JOIN tblSucursales suc ON suc.id = cp.idSucursal
LEFT JOIN tblTiposPolizas tp ON tp.id = cp.idTipoPoliza
LEFT JOIN tblProveedores p ON p.id = cpd.idProveedor
INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
INNER JOIN tblNiveles nc ON nc.id = cc.idNivel
INNER JOIN tblCuentasContables cta ON cta.idEmpresa = cc.idEmpresa AND cta.cuentaNivel1 = cc.cuentaNivel1
INNER JOIN tblNiveles n ON n.id = cta.idNivel AND n.numeroNivel <= nc.numeroNivel
WHERE cp.estado IN (1, 4, 5)
  AND (n.numeroNivel < 2 OR cta.cuentaNivel2 = cc.cuentaNivel2)
  AND (n.numeroNivel < 3 OR cta.cuentaNivel3 = cc.cuentaNivel3)
  AND (n.numeroNivel < 4 OR cta.cuentaNivel4 = cc.cuentaNivel4)
  AND (n.numeroNivel < 5 OR cta.cuentaNivel5 = cc.cuentaNivel5)
  AND (n.numeroNivel < 6 OR cta.cuentaNivel6 = cc.cuentaNivel6)
  AND (n.numeroNivel < 7 OR cta.cuentaNivel7 = cc.cuentaNivel7)
  AND (n.numeroNivel < 8 OR cta.cuentaNivel8 = cc.cuentaNivel8)
  AND (n.numeroNivel < 9 OR cta.cuentaNivel9 = cc.cuentaNivel9)
  @@Where
GROUP BY cp.idEmpresa, cp.idSucursal, cta.idNivel, cpd.idCentroCosto, YEAR(cp.fecha);
