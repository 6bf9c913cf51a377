-- The balances of the bank accounts by company and currency (TesoreriaController ObtenerBancosPorEmpresaMovil, 027).
-- The caller replaces @@TipoCambio (the exchange rate of the foreign currencies, tipoMoneda 2; '.' decimals) and
-- @@Where ("where <filter>" on e.clave, s.clave and mt.fecha, or empty).
-- Columns: 0 the company's key, 1 its name, 2 the account's currency, 3 the account's name, 4 its balance: the income
-- less the expenses of the treasury movement lines that name it (idct), those cancelled left out, times the exchange
-- rate for a foreign currency. Ordered by company, currency and account.
-- mt.fecha is the movement's date as yyyymmdd text (style 112), as the caller's filter compares it.
SELECT e.clave, e.nombre, ISNULL(m.nombre, ''), n.nombre,
       SUM(ISNULL(mtd.importeIngreso, 0) - ISNULL(mtd.importeEgreso, 0)) * CASE WHEN m.tipoMoneda = 2 THEN @@TipoCambio ELSE 1 END
FROM tblMovimientosTesoreriaDetalle mtd
INNER JOIN (SELECT id, idEmpresa, idSucursal, CONVERT(varchar(8), fecha, 112) fecha FROM tblMovimientosTesoreria WHERE fechaCancelacion IS NULL) mt
        ON mt.id = mtd.idMovimientoTesoreria AND mtd.fechaCancelacion IS NULL
INNER JOIN tblCuentasTesoreriaNivel ctn ON ctn.idNivel = mtd.idct
INNER JOIN tblNiveles n ON n.id = ctn.idNivel
LEFT JOIN tblMonedas m ON m.id = ctn.idMoneda
INNER JOIN tblEmpresas e ON e.id = mt.idEmpresa
INNER JOIN tblSucursales s ON s.id = mt.idSucursal
@@Where
GROUP BY e.clave, e.nombre, m.nombre, m.tipoMoneda, n.nombre
ORDER BY e.clave, m.nombre, n.nombre
