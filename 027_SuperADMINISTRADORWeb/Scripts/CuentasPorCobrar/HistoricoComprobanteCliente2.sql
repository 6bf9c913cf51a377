-- The sale document of a series and folio whose payment history is shown (CuentasPorCobrarController.
-- ObtenerHistoriocPorSerieFolio, 027): the caller replaces @@Serie, @@Folio and @@Where (" and <filter>" on doc and cli,
-- or empty) and takes the document's own series (column 1) and folio (column 2) of the first row.
-- Columns: 0 id, 1 series, 2 folio, 3 date of issue, 4 customer's key, 5 customer's name, 6 total, 7 UUID.
SELECT doc.id, ISNULL(doc.serie, ''), doc.folio, doc.fechaEmision, ISNULL(cli.clave, 0), ISNULL(cli.nombre, ''),
       ISNULL(doc.totalComprobante, 0), ISNULL(doc.uUID, '')
FROM tblDocumentosVentasEmitidos doc WITH(NOLOCK)
LEFT JOIN tblClientes cli WITH(NOLOCK) ON cli.id = doc.idCliente
WHERE ISNULL(doc.serie, '') = '@@Serie' AND doc.folio = @@Folio @@Where
ORDER BY doc.fechaEmision DESC, doc.id DESC
