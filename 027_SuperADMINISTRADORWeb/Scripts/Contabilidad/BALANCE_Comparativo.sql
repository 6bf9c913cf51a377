-- The comparative balance sheet (ServiciosSaldoMensualCapturaPoliza.ObtenerBalanceComparativo, 015 BalanceComparativo). The
-- caller replaces @@Mes and @@Anio (the first balance: month 0, the opening, to 12, and year), @@Mes2 and @@Anio2 (the
-- second), @@Where (" and ..." on emp, suc and cc: which accounts), @@Where2 (the same on emp2, suc2 and cc2: which entry
-- lines), @@Opcion and @@ExtraLibro (not needed here).
-- A row per account of a heading of the balance sheet (its rubro's balanceResultados 1), by heading and the account's order
-- in it: 0 its id, 1-6 its rubro's, subrubro's and subsubrubro's id and name, 7-8 its print line and name, 9 1 when its
-- lowest heading takes the year's result, 10-11 its balance (by its nature) at the end of each month, from the lines of
-- the year and opening entries on it and its sub-accounts, 12 the first less the second when more (origin), 13 the second
-- less the first when more (application), 14 their difference.
SELECT cta.idNivel, r.id, r.nombre, ISNULL(sr.id, 0), ISNULL(sr.nombre, ''), ISNULL(ssr.id, 0), ISNULL(ssr.nombre, ''), n.lineaImpresion, n.nombre,
       CASE WHEN ISNULL(ssr.aplicaResultadoEjercicio, ISNULL(sr.aplicaResultadoEjercicio, ISNULL(r.aplicaResultadoEjercicio, 0))) = 1 THEN 1 ELSE 0 END,
       b.importe1, b.importe2, CASE WHEN b.importe1 > b.importe2 THEN b.importe1 - b.importe2 ELSE 0 END,
       CASE WHEN b.importe2 > b.importe1 THEN b.importe2 - b.importe1 ELSE 0 END, ABS(b.importe1 - b.importe2)
FROM (SELECT cc.idNivel,
             CASE WHEN cc.idNaturalezaSaldo = 2 THEN -1 ELSE 1 END * ISNULL(SUM(CASE WHEN l.anio = @@Anio AND l.mes <= @@Mes THEN l.importe END), 0) AS importe1,
             CASE WHEN cc.idNaturalezaSaldo = 2 THEN -1 ELSE 1 END * ISNULL(SUM(CASE WHEN l.anio = @@Anio2 AND l.mes <= @@Mes2 THEN l.importe END), 0) AS importe2
      FROM tblCuentasContables cc
      LEFT JOIN (SELECT cc2.idEmpresa, cc2.cuentaNivel1, cc2.cuentaNivel2, cc2.cuentaNivel3, cc2.cuentaNivel4, cc2.cuentaNivel5, cc2.cuentaNivel6, cc2.cuentaNivel7, cc2.cuentaNivel8, cc2.cuentaNivel9, YEAR(cp.fecha) AS anio, cp.mes, cpd.importeCargo - cpd.importeAbono AS importe
                 FROM tblCapturasPolizaDetalle cpd INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
                 INNER JOIN tblCuentasContables cc2 ON cc2.idNivel = cpd.idCuentaContable INNER JOIN tblEmpresas emp2 ON emp2.id = cp.idEmpresa
                 LEFT JOIN tblSucursales suc2 ON suc2.id = cp.idSucursal
                 WHERE cp.estado IN (1, 4) @@Where2) l
        ON l.idEmpresa = cc.idEmpresa AND l.cuentaNivel1 = cc.cuentaNivel1
           AND (ISNULL(cc.cuentaNivel2, 0) = 0 OR l.cuentaNivel2 = cc.cuentaNivel2) AND (ISNULL(cc.cuentaNivel3, 0) = 0 OR l.cuentaNivel3 = cc.cuentaNivel3) AND (ISNULL(cc.cuentaNivel4, 0) = 0 OR l.cuentaNivel4 = cc.cuentaNivel4) AND (ISNULL(cc.cuentaNivel5, 0) = 0 OR l.cuentaNivel5 = cc.cuentaNivel5) AND (ISNULL(cc.cuentaNivel6, 0) = 0 OR l.cuentaNivel6 = cc.cuentaNivel6) AND (ISNULL(cc.cuentaNivel7, 0) = 0 OR l.cuentaNivel7 = cc.cuentaNivel7) AND (ISNULL(cc.cuentaNivel8, 0) = 0 OR l.cuentaNivel8 = cc.cuentaNivel8) AND (ISNULL(cc.cuentaNivel9, 0) = 0 OR l.cuentaNivel9 = cc.cuentaNivel9)
      WHERE cc.idNivel IN (SELECT cc.idNivel FROM tblCuentasContables cc INNER JOIN tblEmpresas emp ON emp.id = cc.idEmpresa
                           LEFT JOIN tblSucursales suc ON suc.idEmpresa = emp.id INNER JOIN tblRubrosTotales rb ON rb.id = cc.idRubro
                           WHERE ISNULL(rb.balanceResultados, 1) = 1 @@Where)
      GROUP BY cc.idNivel, cc.idNaturalezaSaldo) b
INNER JOIN tblCuentasContables cta ON cta.idNivel = b.idNivel
INNER JOIN tblNiveles n ON n.id = cta.idNivel
INNER JOIN tblRubrosTotales r ON r.id = cta.idRubro
LEFT JOIN tblSubrubrosSubtotales sr ON sr.id = cta.idSubRubro
LEFT JOIN tblSubsubrubros ssr ON ssr.id = cta.idSubsubrubro
ORDER BY r.clave, sr.clave, ssr.clave, cta.ordenRubro
