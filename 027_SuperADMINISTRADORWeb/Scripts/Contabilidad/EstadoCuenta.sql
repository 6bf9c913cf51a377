-- The account statement by month (ContabilidadController ObtenerEstadoCuentaAcumulado / ObtenerMovimientosMesEstadoCuenta,
-- SaldoMensualCapturaPolizaDAO.ObtenerSaldosCuentaContable and ObtenerSaldosMensualesPorCuentaPadreEstadoCuenta, 026).
-- The caller replaces @@Script, @@Anio, @@IdEmpresa, @@IdSucursal, @@IdCuenta (the account's level id), @@MaxMes and
-- @@Where (" and cc.cuentaNivel<n> = <key> ..." on the accounts whose lines are added, or empty).
-- @@Script 1: the account's keys cuentaNivel1..cuentaNivel9 (0 where unused) and its nature (1 debit, 2 credit).
-- @@Script 2: months 1..@@MaxMes of the year: month, its name, balance before the month (opening entry, month 0,
-- included), charges and credits of the month and balance at its end, by the account's nature, from the lines of
-- the company's and branch's entries (Ejercicio 1 and Apertura 4) whose accounts match @@Where.
IF @@Script = 1
BEGIN
    SELECT ISNULL(cc.cuentaNivel1, 0), ISNULL(cc.cuentaNivel2, 0), ISNULL(cc.cuentaNivel3, 0), ISNULL(cc.cuentaNivel4, 0), ISNULL(cc.cuentaNivel5, 0), ISNULL(cc.cuentaNivel6, 0), ISNULL(cc.cuentaNivel7, 0), ISNULL(cc.cuentaNivel8, 0), ISNULL(cc.cuentaNivel9, 0),
           ISNULL(cc.idNaturalezaSaldo, 1)
    FROM tblCuentasContables cc
    WHERE cc.idNivel = @@IdCuenta
END
ELSE
BEGIN
    SELECT m.mes, m.nombre,
           CASE WHEN ISNULL(cta.idNaturalezaSaldo, 1) = 1 THEN 1 ELSE -1 END * ISNULL(SUM(CASE WHEN mov.mes < m.mes THEN mov.cargo - mov.abono ELSE 0 END), 0),
           ISNULL(SUM(CASE WHEN mov.mes = m.mes THEN mov.cargo ELSE 0 END), 0),
           ISNULL(SUM(CASE WHEN mov.mes = m.mes THEN mov.abono ELSE 0 END), 0),
           CASE WHEN ISNULL(cta.idNaturalezaSaldo, 1) = 1 THEN 1 ELSE -1 END * ISNULL(SUM(mov.cargo - mov.abono), 0)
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
    LEFT JOIN tblCuentasContables cta ON cta.idNivel = @@IdCuenta
    LEFT JOIN (
        SELECT cp.mes, ISNULL(cpd.importeCargo, 0) cargo, ISNULL(cpd.importeAbono, 0) abono
        FROM tblCapturasPolizaDetalle cpd
        INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
        INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
        WHERE cp.idEmpresa = @@IdEmpresa AND cp.idSucursal = @@IdSucursal AND YEAR(cp.fecha) = @@Anio
          AND cp.estado IN (1, 4)
          @@Where
    ) mov ON mov.mes <= m.mes
    WHERE m.mes <= @@MaxMes
    GROUP BY m.mes, m.nombre, cta.idNaturalezaSaldo
    ORDER BY m.mes
END
