-- The cost centre statement by month (ContabilidadController ObtenerEstadoCentroAcumulado /
-- ObtenerMovimientosMesEstadoCentro, SaldoMensualCapturaPolizaDAO.ObtenerSaldosCentroCosto, 026).
-- The caller replaces @@Script, @@Anio, @@IdEmpresa, @@IdSucursal, @@IdCentro (the centre's level id), @@MaxMes and
-- @@Where (" and cc.centroNivel<n> = <key> ..." on the cost centres whose lines are added, or empty).
-- @@Script 1: the centre's keys centroNivel1..centroNivel9 (0 where unused).
-- @@Script 2: months 1..@@MaxMes of the year: month, its name, charges and credits before the month (opening entry,
-- month 0, included), charges and credits of the month, and charges and credits to its end, from the lines of the
-- company's and branch's entries (Ejercicio 1 and Apertura 4) whose cost centres match @@Where.
IF @@Script = 1
BEGIN
    SELECT ISNULL(cc.centroNivel1, 0), ISNULL(cc.centroNivel2, 0), ISNULL(cc.centroNivel3, 0), ISNULL(cc.centroNivel4, 0), ISNULL(cc.centroNivel5, 0), ISNULL(cc.centroNivel6, 0), ISNULL(cc.centroNivel7, 0), ISNULL(cc.centroNivel8, 0), ISNULL(cc.centroNivel9, 0)
    FROM tblCentrosCostos cc
    WHERE cc.idNivel = @@IdCentro
END
ELSE
BEGIN
    SELECT m.mes, m.nombre,
           ISNULL(SUM(CASE WHEN mov.mes < m.mes THEN mov.cargo ELSE 0 END), 0),
           ISNULL(SUM(CASE WHEN mov.mes < m.mes THEN mov.abono ELSE 0 END), 0),
           ISNULL(SUM(CASE WHEN mov.mes = m.mes THEN mov.cargo ELSE 0 END), 0),
           ISNULL(SUM(CASE WHEN mov.mes = m.mes THEN mov.abono ELSE 0 END), 0),
           ISNULL(SUM(mov.cargo), 0),
           ISNULL(SUM(mov.abono), 0)
    FROM (
        SELECT 1 mes, 'ENERO' nombre
        UNION ALL SELECT 2, 'FEBRERO'
        UNION ALL SELECT 3, 'MARZO'
        UNION ALL SELECT 4, 'ABRIL'
        UNION ALL SELECT 5, 'MAYO'
        UNION ALL SELECT 6, 'JUNIO'
        UNION ALL SELECT 7, 'JULIO'
        UNION ALL SELECT 8, 'AGOSTO'
        UNION ALL SELECT 9, 'SEPTIEMBRE'
        UNION ALL SELECT 10, 'OCTUBRE'
        UNION ALL SELECT 11, 'NOVIEMBRE'
        UNION ALL SELECT 12, 'DICIEMBRE'
    ) m
    LEFT JOIN (
        SELECT cp.mes, ISNULL(cpd.importeCargo, 0) cargo, ISNULL(cpd.importeAbono, 0) abono
        FROM tblCapturasPolizaDetalle cpd
        INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
        INNER JOIN tblCentrosCostos cc ON cc.idNivel = cpd.idCentroCosto
        WHERE cp.idEmpresa = @@IdEmpresa AND cp.idSucursal = @@IdSucursal AND YEAR(cp.fecha) = @@Anio
          AND cp.estado IN (1, 4)
          @@Where
    ) mov ON mov.mes <= m.mes
    WHERE m.mes <= @@MaxMes
    GROUP BY m.mes, m.nombre
    ORDER BY m.mes
END
