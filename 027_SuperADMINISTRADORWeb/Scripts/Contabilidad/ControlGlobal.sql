-- The accounting control report (ServiciosSaldoMensualCapturaPoliza.ObtenerControlGlobal, 027), read by column number.
-- The caller replaces @@tipoReporte and @@Where (" and <filter>" on emp.clave and YEAR(cp.fecha), or empty).
-- Counted: the lines of the entries Ejercicio (1), Apertura (4) and Cierre (5), by the entry's month (0 opening,
-- 1..12, 13 closing).
-- @@tipoReporte 1: by company, year, month and the nature of the accounts (1 DEUDORAS, 2 ACREEDORAS): company id,
--   key and name, year, month, nature and its name, balance before the month (from the start of the year), charges,
--   credits and balance at the end of the month, each balance by the nature.
-- @@tipoReporte 2: by company, year and month: company id, key and name, year, month, number of entries, charges and
--   credits.
IF @@tipoReporte = 1
BEGIN
    SELECT m.idEmpresa, emp.clave, emp.nombre, m.anio, m.mes, m.tipo,
           CASE WHEN m.tipo = 1 THEN 'DEUDORAS' ELSE 'ACREEDORAS' END,
           ISNULL((SELECT SUM(CASE WHEN m.tipo = 1 THEN a.importeCargo - a.importeAbono ELSE a.importeAbono - a.importeCargo END)
                   FROM tblCapturasPolizaDetalle a
                   INNER JOIN tblCapturasPoliza ap ON ap.id = a.idCapturaPoliza
                   INNER JOIN tblCuentasContables ac ON ac.idNivel = a.idCuentaContable
                   WHERE ap.idEmpresa = m.idEmpresa AND YEAR(ap.fecha) = m.anio AND ap.mes < m.mes AND ap.estado IN (1, 4, 5)
                     AND CASE WHEN ISNULL(ac.idNaturalezaSaldo, 1) = 1 THEN 1 ELSE 2 END = m.tipo), 0),
           m.debe,
           m.haber,
           ISNULL((SELECT SUM(CASE WHEN m.tipo = 1 THEN a.importeCargo - a.importeAbono ELSE a.importeAbono - a.importeCargo END)
                   FROM tblCapturasPolizaDetalle a
                   INNER JOIN tblCapturasPoliza ap ON ap.id = a.idCapturaPoliza
                   INNER JOIN tblCuentasContables ac ON ac.idNivel = a.idCuentaContable
                   WHERE ap.idEmpresa = m.idEmpresa AND YEAR(ap.fecha) = m.anio AND ap.mes <= m.mes AND ap.estado IN (1, 4, 5)
                     AND CASE WHEN ISNULL(ac.idNaturalezaSaldo, 1) = 1 THEN 1 ELSE 2 END = m.tipo), 0)
    FROM (
        SELECT cp.idEmpresa, YEAR(cp.fecha) anio, cp.mes, CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN 1 ELSE 2 END tipo,
               SUM(cpd.importeCargo) debe, SUM(cpd.importeAbono) haber
        FROM tblCapturasPolizaDetalle cpd
        INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
        INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
        INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
        WHERE cp.estado IN (1, 4, 5)
          @@Where
        GROUP BY cp.idEmpresa, YEAR(cp.fecha), cp.mes, CASE WHEN ISNULL(cc.idNaturalezaSaldo, 1) = 1 THEN 1 ELSE 2 END
    ) m
    INNER JOIN tblEmpresas emp ON emp.id = m.idEmpresa
    ORDER BY emp.clave, m.anio, m.mes, m.tipo
END
ELSE
BEGIN
    SELECT cp.idEmpresa, emp.clave, emp.nombre, YEAR(cp.fecha), cp.mes, COUNT(DISTINCT cp.id),
           SUM(cpd.importeCargo), SUM(cpd.importeAbono)
    FROM tblCapturasPoliza cp
    INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
    INNER JOIN tblCapturasPolizaDetalle cpd ON cpd.idCapturaPoliza = cp.id
    WHERE cp.estado IN (1, 4, 5)
      @@Where
    GROUP BY cp.idEmpresa, emp.clave, emp.nombre, YEAR(cp.fecha), cp.mes
    ORDER BY emp.clave, YEAR(cp.fecha), cp.mes
END
