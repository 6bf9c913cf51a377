-- The articles short, for the dashboard (HomeController.ObtenerTableroFaltante, @@FechaFin as yyyyMMdd): the articles
-- whose orders (documents of kind 19, PEDIDO) issued up to the end of the month, not cancelled, still to deliver are
-- more than their stock: article id, its first branch (0), key and name, the quantity ordered and not delivered, the
-- quantities scheduled, in quarantine and in the work centres (no table of the program holds them: 0), the stock at
-- hand (BIN: what its costing movements up to the end of the month leave), what is left to schedule (ordered less
-- scheduled, in quarantine and at hand, never below 0, twice as the screen shows it), the mean price of the pending
-- lines and the amount left to schedule at that price.
select x.idArticulo, 0 as idSucursal, x.clave, x.nombre, x.pedida,
       0 as programadas, 0 as cuarentena, x.bin,
       x.aProgramar, 0 as centros, x.aProgramar as aProgramar2,
       x.precio, x.aProgramar * x.precio as importe
from (select a.id as idArticulo, a.clave, a.nombre, p.pedida, isnull(e.existencia, 0) as bin,
             case when p.pedida > isnull(e.existencia, 0) then p.pedida - isnull(e.existencia, 0) else 0 end as aProgramar,
             case when p.pedida > 0 then p.importe / p.pedida else 0 end as precio
      from (select dd.idArticulo, sum(dd.cantidad1 - dd.cantidadEntregada) as pedida,
                   sum((dd.cantidad1 - dd.cantidadEntregada) * dd.precioBase) as importe
            from tblDocumentosVentasEmitidos d
      inner join tblDocumentosVentasEmitidosDetalle dd on dd.idDocumentoVentaEmitido = d.id
      inner join tblDocumentosVentas tc on tc.id = d.idDocumentoVenta
      inner join tblTiposDocumentos td on td.id = tc.idComprobanteTipo
      where td.clave = 19
        and d.fechaCancelacion is null
        and dd.cantidad1 > dd.cantidadEntregada
        and convert(varchar, d.fechaEmision, 112) <= '@@FechaFin'
            group by dd.idArticulo) p
      inner join tblArticulos a on a.id = p.idArticulo
      left join (select k.idArticuloServicio, sum(k.cantidadCargo - k.cantidadAbono) as existencia
                 from tblArticuloCosteo k
                 where k.fechaCancelado is null
                   and convert(varchar, k.fecha, 112) <= '@@FechaFin'
                 group by k.idArticuloServicio) e on e.idArticuloServicio = p.idArticulo
      where p.pedida > isnull(e.existencia, 0)
) x
order by x.clave
