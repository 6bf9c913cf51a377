-- The stored totals of one sale (ServiciosVenta.ActualizaPropiedadesVenta, after a credit note is generated), from its
-- lines and their taxes, as ServiciosVenta.ActualizarImportesPorIds keeps them for a list of sales: subtotal, VAT
-- transferred, and the subtotal of the lines taxed with VAT (G) and at rate zero (T).
update tblDocumentosVentasEmitidos with(rowlock)
set totalSubtotalSinFormula = isnull((select sum(d.subtotal) from tblDocumentosVentasEmitidosDetalle d with(nolock) where d.idDocumentoVentaEmitido = tblDocumentosVentasEmitidos.id), 0),
    totalIvaTrasladadoSinFormula = isnull((select sum(i.importe) from tblDocumentosVentasEmitidosDetalle d with(nolock)
        inner join tblDocumentosVentasEmitidosDetalleImpuestos i with(nolock) on i.idDocumentoVentaEmitidoDetalle = d.id
        where d.idDocumentoVentaEmitido = tblDocumentosVentasEmitidos.id and i.tipo = 'G'), 0),
    totalSubtotalParaIVASinFormula = isnull((select sum(d.subtotal) from tblDocumentosVentasEmitidosDetalle d with(nolock)
        inner join tblDocumentosVentasEmitidosDetalleImpuestos i with(nolock) on i.idDocumentoVentaEmitidoDetalle = d.id
        where d.idDocumentoVentaEmitido = tblDocumentosVentasEmitidos.id and i.tipo = 'G'), 0),
    totalSubtotalParaTasaCeroSinFormula = isnull((select sum(d.subtotal) from tblDocumentosVentasEmitidosDetalle d with(nolock)
        inner join tblDocumentosVentasEmitidosDetalleImpuestos i with(nolock) on i.idDocumentoVentaEmitidoDetalle = d.id
        where d.idDocumentoVentaEmitido = tblDocumentosVentasEmitidos.id and i.tipo = 'T'), 0)
where id = @@IdVenta
