-- Rebuilds the totals of the sales documents (BaseDatosDAO.ActualizaTotalesVentas) from their lines
-- (tblDocumentosVentasEmitidosDetalle): the subtotal, the VAT carried and the document's total; a document without
-- lines keeps its totals.
UPDATE tblDocumentosVentasEmitidos
SET totalSubtotal = ISNULL((SELECT SUM(d.subTotal) FROM tblDocumentosVentasEmitidosDetalle d WHERE d.idDocumentoVentaEmitido = tblDocumentosVentasEmitidos.id), 0),
    totalIvaTrasladadoSinFormula = ISNULL((SELECT SUM(d.importeIvaDetalle) FROM tblDocumentosVentasEmitidosDetalle d WHERE d.idDocumentoVentaEmitido = tblDocumentosVentasEmitidos.id), 0),
    totalComprobante = ISNULL((SELECT SUM(d.total) FROM tblDocumentosVentasEmitidosDetalle d WHERE d.idDocumentoVentaEmitido = tblDocumentosVentasEmitidos.id), 0)
WHERE EXISTS (SELECT 1 FROM tblDocumentosVentasEmitidosDetalle d WHERE d.idDocumentoVentaEmitido = tblDocumentosVentasEmitidos.id);
