-- The daily report of the sales on credit (CuentasPorCobrarController ObtenerDiarioVentasCredito, 027): the sales issued
-- in a period that were charged to the customer's receivables, with what has been paid of each.
-- The caller replaces @@fechaInicio and @@fechaFin (yyyymmdd) and @@where (" and <filter>" on emp, suc, cli, cv and doc,
-- or empty).
-- Columns: 0-1 the company's key and name, 2-3 the branch's, 4 the sales account's name, 5-7 the customer's key, name
-- and RFC, 8 the series, 9 the folio, 10 the date issued, 11 the total, 12 the payments (the credits, cargoAbono 'A', of
-- the same receivable account, idcxc, that name the sale's series and folio), 13 the balance. The sales cancelled are
-- left out. Ordered by company, branch, date, series and folio.
SELECT emp.clave, emp.nombre, suc.clave, suc.nombre, ISNULL(cv.nombre, ''), cli.clave, ISNULL(cli.nombre, ''), ISNULL(cli.rfc, ''),
       ISNULL(doc.serie, ''), doc.folio, doc.fechaEmision, doc.totalComprobante, pag.pagado, doc.totalComprobante - pag.pagado
FROM tblDocumentosVentasEmitidos doc
INNER JOIN tblEmpresas emp ON emp.id = doc.idEmpresa
INNER JOIN tblSucursales suc ON suc.id = doc.idSucursal
INNER JOIN tblClientes cli ON cli.id = doc.idCliente
LEFT JOIN tblCuentasVentas cv ON cv.id = doc.idCuentaVenta
CROSS APPLY (
    SELECT ISNULL(SUM(ISNULL(pago.importeAbono, 0)), 0) pagado
    FROM tblMovimientosCXCDetalle pago
    WHERE pago.cargoAbono = 'A'
      AND pago.docuAfectaSerie = doc.serie
      AND pago.docuAfectaNumero = doc.folio
      AND ISNULL(pago.idcxc, 0) IN (SELECT ISNULL(car.idcxc, 0) FROM tblMovimientosCXCDetalle car WHERE car.idVenta = doc.id AND car.cargoAbono = 'C')
) pag
WHERE CONVERT(varchar, doc.fechaEmision, 112) BETWEEN '@@fechaInicio' AND '@@fechaFin'
  AND doc.fechaCancelacion IS NULL
  AND EXISTS (SELECT 1 FROM tblMovimientosCXCDetalle car WHERE car.idVenta = doc.id AND car.cargoAbono = 'C')
  @@where
ORDER BY emp.clave, suc.clave, doc.fechaEmision, doc.serie, doc.folio
