-- Rebuilds the balances of the payables (BaseDatosDAO.ActualizarSaldosMensualesCXP, the repair's steps 11 and 14.03)
-- from their movements (tblMovimientosCXPDetalle, whose company is its header's): each charge's paid amount is the sum
-- of the credits not cancelled that apply to its document (company, supplier, series and number), and its difference
-- the charge less that sum.
UPDATE cargo
SET cargo.importeAbonado = ISNULL((SELECT SUM(abono.importeAbono) FROM tblMovimientosCXPDetalle abono
                                   INNER JOIN tblMovimientosCXP ma ON ma.id = abono.idMovimientoCXP
                                   WHERE ma.idEmpresa = mc.idEmpresa AND ISNULL(abono.idProveedor, 0) = ISNULL(cargo.idProveedor, 0)
                                   AND ISNULL(abono.docuAfectaSerie, '') = ISNULL(cargo.docuSerie, '') AND abono.docuAfectaNumero = cargo.docuNumero
                                   AND abono.importeAbono > 0 AND abono.fechaCancelacion IS NULL), 0),
    cargo.diferencia = cargo.importeCargo - ISNULL((SELECT SUM(abono.importeAbono) FROM tblMovimientosCXPDetalle abono
                                   INNER JOIN tblMovimientosCXP ma ON ma.id = abono.idMovimientoCXP
                                   WHERE ma.idEmpresa = mc.idEmpresa AND ISNULL(abono.idProveedor, 0) = ISNULL(cargo.idProveedor, 0)
                                   AND ISNULL(abono.docuAfectaSerie, '') = ISNULL(cargo.docuSerie, '') AND abono.docuAfectaNumero = cargo.docuNumero
                                   AND abono.importeAbono > 0 AND abono.fechaCancelacion IS NULL), 0)
FROM tblMovimientosCXPDetalle cargo
INNER JOIN tblMovimientosCXP mc ON mc.id = cargo.idMovimientoCXP
WHERE cargo.importeCargo > 0;
