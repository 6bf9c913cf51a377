-- The balance of each treasury account (TesoreriaController ObtenerSaldosCuentasTesoreria, 027).
-- Columns: 0 the company's key, 1 its name, 2 the account's id (its level id, which ObtenerSaldosCuentasTesoreriaDetalle
-- takes), 3 its print line, 4 its name, 5 its balance: the income less the expenses of the treasury movement lines
-- that name it (idct), but those cancelled.
SELECT emp.clave, emp.nombre, ct.idNivel, ISNULL(n.lineaImpresion, ''), n.nombre,
       ISNULL(SUM(CASE WHEN mt.id IS NULL THEN 0 ELSE ISNULL(mtd.importeIngreso, 0) - ISNULL(mtd.importeEgreso, 0) END), 0)
FROM tblCuentasTesoreriaNivel ct
INNER JOIN tblNiveles n ON n.id = ct.idNivel
INNER JOIN tblEmpresas emp ON emp.id = ct.idEmpresa
LEFT JOIN tblMovimientosTesoreriaDetalle mtd ON mtd.idct = ct.idNivel AND mtd.fechaCancelacion IS NULL
LEFT JOIN tblMovimientosTesoreria mt ON mt.id = mtd.idMovimientoTesoreria AND mt.fechaCancelacion IS NULL
GROUP BY emp.clave, emp.nombre, ct.idNivel, n.lineaImpresion, n.nombre
ORDER BY emp.clave, n.lineaImpresion
