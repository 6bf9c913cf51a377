-- The sales documents monitor (ServiciosVenta.ObtenerMonitordeDocumentosdeVenta): one row a document, read by position.
-- 0-2 company, 3-5 branch, 6-10 sales type and its kind, 11 series id, 12 date, 13 series, 14 folio, 15 customer order,
-- 16 requisition, 17 salesperson, 18-20 customer, 21 fill percentage, 22 credit limit, 23 total, 24 region (route code),
-- 25/26/30 kind, name and key of the first payment's condition, 27 delivery date, 28 id, 29 financial discount,
-- 31 quantity pending delivery, 32 credit authorization (user who authorized the exceeded credit), 33 stock released.
-- @@where (period, company, branch, type and filters) and @@OrderBy are written by the caller.
select emp.id, emp.clave, emp.nombre,
       suc.id, suc.clave, suc.nombre,
       tdvc.id, tdvc.clave, tdvc.nombre, isnull(td.clave, 0), td.nombre,
       isnull(venc.idSerie, 0), venc.fechaEmision, venc.serie, venc.folio, venc.ordenCompraCliente,
       venc.numeroRequisicion, isnull(venc.idVendedor, 0),
       cli.id, cli.clave, cli.nombre,
       100, isnull(cli.limiteCredito, 0), isnull(venc.totalComprobante, 0), cli.codigoRutaVenta,
       isnull(fp.tipo, 0), fp.nombre, venc.fechaEntrega, venc.id, isnull(venc.descuentoFinanciero, 0), isnull(fp.clave, 0),
       isnull(vd.pendiente, 0), isnull(venc.idUsuarioAutorizaCreditoExcedido, 0), case when venc.liberoInventario = 1 then 1 else 0 end
from tblDocumentosVentasEmitidos venc
inner join tblEmpresas emp on emp.id = venc.idEmpresa
inner join tblSucursales suc on suc.id = venc.idSucursal
inner join tblDocumentosVentas tdvc on tdvc.id = venc.idDocumentoVenta
left join tblTiposDocumentos td on td.id = tdvc.idComprobanteTipo
inner join tblClientes cli on cli.id = venc.idCliente
left join (select idDocumentoVentaEmitido, sum(cantidad1 - isnull(cantidadEntregada, 0)) pendiente
           from tblDocumentosVentasEmitidosDetalle group by idDocumentoVentaEmitido) vd on vd.idDocumentoVentaEmitido = venc.id
left join tblDocumentosVentasEmitidosPagos pag on pag.id = (select min(p.id) from tblDocumentosVentasEmitidosPagos p where p.idDocumentoVentaEmitido = venc.id)
left join tblFormasPago fp on fp.id = pag.idCondicion
left join tblDocumentosVentasEmitidos venr on venr.id = (select min(r.id) from tblDocumentosVentasEmitidos r where r.fechaCancelacion is null
           and r.idTipoComprobanteCopia = venc.idDocumentoVenta and r.folioDocumentoCopia = venc.folio and isnull(r.serieDocumentoCopia, '') = isnull(venc.serie, ''))
left join tblDocumentosVentasEmitidos venf on venf.id = (select min(f.id) from tblDocumentosVentasEmitidos f where f.fechaCancelacion is null
           and f.idTipoComprobanteCopia = venr.idDocumentoVenta and f.folioDocumentoCopia = venr.folio and isnull(f.serieDocumentoCopia, '') = isnull(venr.serie, ''))
@@where
@@OrderBy
