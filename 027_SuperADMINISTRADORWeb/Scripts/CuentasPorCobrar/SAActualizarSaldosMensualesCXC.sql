-- Rebuilds the balances of the receivables (BaseDatosDAO.ActualizarSaldosMensuales, the repair's step 11) from their
-- movements (tblMovimientosCXCDetalle): each charge's paid amount is the sum of the credits not cancelled that
-- apply to its document (company, series and number), and its difference the charge less that sum.
UPDATE cargo
SET cargo.importeAbonado = ISNULL((SELECT SUM(abono.importeAbono) FROM tblMovimientosCXCDetalle abono
                                   WHERE abono.idEmpresa = cargo.idEmpresa AND ISNULL(abono.docuAfectaSerie, '') = ISNULL(cargo.docuSerie, '')
                                   AND abono.docuAfectaNumero = cargo.docuNumero AND abono.importeAbono > 0 AND abono.fechaCancelacion IS NULL), 0),
    cargo.diferencia = cargo.importeCargo - ISNULL((SELECT SUM(abono.importeAbono) FROM tblMovimientosCXCDetalle abono
                                   WHERE abono.idEmpresa = cargo.idEmpresa AND ISNULL(abono.docuAfectaSerie, '') = ISNULL(cargo.docuSerie, '')
                                   AND abono.docuAfectaNumero = cargo.docuNumero AND abono.importeAbono > 0 AND abono.fechaCancelacion IS NULL), 0)
FROM tblMovimientosCXCDetalle cargo
WHERE cargo.importeCargo > 0;
