-- The accounting payables portfolio by year and month (ServiciosCarteraContabilidadCXPSaldoMensual.ObtenerSaldosMensuales, for
-- the aging report of Contabilidad/ObtenerContabilidadAntiguedadSaldosCXP). The caller replaces @@Where (" where ..." on
-- ccsm.anio, ccsm.idEmpresa, ccsm.idProveedor and the report's filter on emp, suc, p (the supplier) and t (the portfolio
-- kind), or empty) and @@2Where (" and cxp.fecha <= 'yyyyMMdd'", the cut-off date, or empty).
-- From the portfolio's movements (tblCarteraContabilidadCXP), a row per year with movements, company, branch, supplier and
-- kind: 0 its first movement's id, 1 the year, 2-4 the company's id, key and name, 5-7 the supplier's, 8 the charges of
-- the years before (d00), 9-20 the charges of each month, 21 the credits of the years before (h00), 22-33 the credits of
-- each month, 34-36 the kind's id, key and name, 37-39 the branch's.
SELECT ccsm.id, ccsm.anio, emp.id, emp.clave, emp.nombre, ISNULL(p.id, 0), ISNULL(p.clave, 0), ISNULL(p.nombre, ''),
       ccsm.d00, ccsm.d01, ccsm.d02, ccsm.d03, ccsm.d04, ccsm.d05, ccsm.d06, ccsm.d07, ccsm.d08, ccsm.d09, ccsm.d10, ccsm.d11, ccsm.d12,
       ccsm.h00, ccsm.h01, ccsm.h02, ccsm.h03, ccsm.h04, ccsm.h05, ccsm.h06, ccsm.h07, ccsm.h08, ccsm.h09, ccsm.h10, ccsm.h11, ccsm.h12,
       ISNULL(t.id, 0), ISNULL(t.clave, 0), ISNULL(t.nombre, ''), ISNULL(suc.id, 0), ISNULL(suc.clave, 0), ISNULL(suc.nombre, '')
FROM (SELECT MIN(cxp.id) AS id, y.anio, cxp.idEmpresa, cxp.idSucursal, cxp.idProveedor, cxp.idCarteraContabilidadCXPTipo AS idTipo,
             SUM(CASE WHEN YEAR(cxp.fecha) < y.anio THEN cxp.importeCargo ELSE 0 END) AS d00, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 1 THEN cxp.importeCargo ELSE 0 END) AS d01, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 2 THEN cxp.importeCargo ELSE 0 END) AS d02,
             SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 3 THEN cxp.importeCargo ELSE 0 END) AS d03, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 4 THEN cxp.importeCargo ELSE 0 END) AS d04, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 5 THEN cxp.importeCargo ELSE 0 END) AS d05,
             SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 6 THEN cxp.importeCargo ELSE 0 END) AS d06, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 7 THEN cxp.importeCargo ELSE 0 END) AS d07, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 8 THEN cxp.importeCargo ELSE 0 END) AS d08,
             SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 9 THEN cxp.importeCargo ELSE 0 END) AS d09, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 10 THEN cxp.importeCargo ELSE 0 END) AS d10, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 11 THEN cxp.importeCargo ELSE 0 END) AS d11,
             SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 12 THEN cxp.importeCargo ELSE 0 END) AS d12, SUM(CASE WHEN YEAR(cxp.fecha) < y.anio THEN cxp.importeAbono ELSE 0 END) AS h00, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 1 THEN cxp.importeAbono ELSE 0 END) AS h01,
             SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 2 THEN cxp.importeAbono ELSE 0 END) AS h02, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 3 THEN cxp.importeAbono ELSE 0 END) AS h03, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 4 THEN cxp.importeAbono ELSE 0 END) AS h04,
             SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 5 THEN cxp.importeAbono ELSE 0 END) AS h05, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 6 THEN cxp.importeAbono ELSE 0 END) AS h06, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 7 THEN cxp.importeAbono ELSE 0 END) AS h07,
             SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 8 THEN cxp.importeAbono ELSE 0 END) AS h08, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 9 THEN cxp.importeAbono ELSE 0 END) AS h09, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 10 THEN cxp.importeAbono ELSE 0 END) AS h10,
             SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 11 THEN cxp.importeAbono ELSE 0 END) AS h11, SUM(CASE WHEN YEAR(cxp.fecha) = y.anio AND MONTH(cxp.fecha) = 12 THEN cxp.importeAbono ELSE 0 END) AS h12
      FROM tblCarteraContabilidadCXP cxp
      INNER JOIN (SELECT DISTINCT YEAR(fecha) AS anio FROM tblCarteraContabilidadCXP WHERE fecha IS NOT NULL) y ON YEAR(cxp.fecha) <= y.anio
      WHERE cxp.fecha IS NOT NULL @@2Where
      GROUP BY y.anio, cxp.idEmpresa, cxp.idSucursal, cxp.idProveedor, cxp.idCarteraContabilidadCXPTipo) ccsm
INNER JOIN tblEmpresas emp ON emp.id = ccsm.idEmpresa LEFT JOIN tblSucursales suc ON suc.id = ccsm.idSucursal
LEFT JOIN tblProveedores p ON p.id = ccsm.idProveedor LEFT JOIN tblCarteraContabilidadCXPTipo t ON t.id = ccsm.idTipo
@@Where
ORDER BY emp.clave, suc.clave, p.clave
