-- The documents of a branch, not cancelled, made from a document (its type, series and folio), oldest first; the monitor reads
-- 0 id, 1 series, 2 folio and 6 sales type.
select ven.id, ven.serie, ven.folio, ven.fechaEmision, ven.totalComprobante, ven.idCliente, ven.idDocumentoVenta
from tblDocumentosVentasEmitidos ven
where ven.fechaCancelacion is null and isnull(ven.idSucursalCopia, ven.idSucursal) = @@Sucursal
  and ven.idTipoComprobanteCopia = @@TipoComprobante and ven.folioDocumentoCopia = @@Folio and isnull(ven.serieDocumentoCopia, '') = '@@Serie'
order by ven.id
