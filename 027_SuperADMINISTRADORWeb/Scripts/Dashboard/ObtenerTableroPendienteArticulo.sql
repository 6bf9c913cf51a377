-- What is still to deliver by article, for the dashboard (HomeController.ObtenerTableroPendienteArticulo, @@FechaFin
-- as yyyyMMdd): article key and name, the amount of the orders (documents of kind 19, PEDIDO) issued up to the end of
-- the month, not cancelled, still to deliver (quantity less what was delivered, at the line's price), split into the
-- commercial and industrial markets (no table of the program gives a market: all of it is commercial, industrial 0)
-- and the total.
select a.clave, a.nombre,
       sum(p.pendiente) as comercial,
       0 as industrial,
       sum(p.pendiente) as total
from (select dd.idArticulo, (dd.cantidad1 - dd.cantidadEntregada) * dd.precioBase as pendiente
      from tblDocumentosVentasEmitidos d
      inner join tblDocumentosVentasEmitidosDetalle dd on dd.idDocumentoVentaEmitido = d.id
      inner join tblDocumentosVentas tc on tc.id = d.idDocumentoVenta
      inner join tblTiposDocumentos td on td.id = tc.idComprobanteTipo
      where td.clave = 19
        and d.fechaCancelacion is null
        and dd.cantidad1 > dd.cantidadEntregada
        and convert(varchar, d.fechaEmision, 112) <= '@@FechaFin') p
inner join tblArticulos a on a.id = p.idArticulo
group by a.clave, a.nombre
order by a.clave
