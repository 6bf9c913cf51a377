-- The movements of one treasury account (TesoreriaController ObtenerSaldosCuentasTesoreriaDetalle, 027), oldest first:
-- the caller adds them up into the running balance.
-- The caller replaces @@ID (the account's level id, idct of the movement lines).
-- Columns: 0 the movement's number, 1 its date, 2 the line's reference, 3 the amount, 4 its kind (1 income, 2 expense).
-- The lines and movements cancelled are left out.
SELECT mt.clave, mt.fecha, ISNULL(mtd.referencia, ''),
       CASE WHEN ISNULL(mtd.importeIngreso, 0) <> 0 THEN mtd.importeIngreso ELSE ISNULL(mtd.importeEgreso, 0) END,
       CASE WHEN ISNULL(mtd.importeIngreso, 0) <> 0 THEN 1 ELSE 2 END
FROM tblMovimientosTesoreriaDetalle mtd
INNER JOIN tblMovimientosTesoreria mt ON mt.id = mtd.idMovimientoTesoreria
WHERE mtd.idct = @@ID
  AND mtd.fechaCancelacion IS NULL
  AND mt.fechaCancelacion IS NULL
ORDER BY mt.fecha, mt.clave, mtd.id
