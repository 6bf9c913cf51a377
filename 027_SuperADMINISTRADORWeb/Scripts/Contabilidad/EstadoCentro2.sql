-- The month of a cost centre statement, one row per sub-centre one level below the centre
-- (ContabilidadController.ObtenerMovimientosMesEstadoCentro, 027, for a centre with sub-centres), read by column
-- number: the sub-centre's level id, print line and name, its charges and credits before the month (from the opening
-- entry, month 0), charges and credits of the month and charges and credits to its end.
-- The caller replaces @@IdEmpresa, @@IdSucursal, @@Anio, @@Mes, @@Select (",cc.centroNivel1,...": the keys of the
-- lines' centres down to the sub-centre's level, 0 below it; nine columns), @@Group (the same keys, without the
-- zeros) and @@Where ("and cc.centroNivel<n> = <key> ...": the centre's keys).
-- Counted: the lines of the company's and branch's entries Ejercicio (1) and Apertura (4) of the year.
SELECT h.idNivel, ISNULL(n.lineaImpresion, ''), n.nombre, s.anteriorDebe, s.anteriorHaber, s.debe, s.haber, s.anteriorDebe + s.debe, s.anteriorHaber + s.haber
FROM (
    SELECT cc.idEmpresa @@Select,
           SUM(CASE WHEN cp.mes < @@Mes THEN cpd.importeCargo ELSE 0 END),
           SUM(CASE WHEN cp.mes < @@Mes THEN cpd.importeAbono ELSE 0 END),
           SUM(CASE WHEN cp.mes = @@Mes THEN cpd.importeCargo ELSE 0 END),
           SUM(CASE WHEN cp.mes = @@Mes THEN cpd.importeAbono ELSE 0 END)
    FROM tblCapturasPolizaDetalle cpd
    INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
    INNER JOIN tblCentrosCostos cc ON cc.idNivel = cpd.idCentroCosto
    WHERE cp.idEmpresa = @@IdEmpresa AND cp.idSucursal = @@IdSucursal AND YEAR(cp.fecha) = @@Anio AND cp.mes <= @@Mes
      AND cp.estado IN (1, 4)
      @@Where
    GROUP BY cc.idEmpresa @@Group
) s (idEmpresa, n1, n2, n3, n4, n5, n6, n7, n8, n9, anteriorDebe, anteriorHaber, debe, haber)
INNER JOIN tblCentrosCostos h ON h.idEmpresa = s.idEmpresa
  AND ISNULL(h.centroNivel1, 0) = s.n1
  AND ISNULL(h.centroNivel2, 0) = s.n2
  AND ISNULL(h.centroNivel3, 0) = s.n3
  AND ISNULL(h.centroNivel4, 0) = s.n4
  AND ISNULL(h.centroNivel5, 0) = s.n5
  AND ISNULL(h.centroNivel6, 0) = s.n6
  AND ISNULL(h.centroNivel7, 0) = s.n7
  AND ISNULL(h.centroNivel8, 0) = s.n8
  AND ISNULL(h.centroNivel9, 0) = s.n9
INNER JOIN tblNiveles n ON n.id = h.idNivel
ORDER BY n.lineaImpresion
