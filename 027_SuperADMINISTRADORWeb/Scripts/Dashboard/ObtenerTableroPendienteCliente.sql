-- What customers still wait for, for the dashboard (HomeController.ObtenerTableroPendienteCliente, @@FechaFin as
-- yyyyMMdd): customer key and name, the amount of its orders (documents of kind 19, PEDIDO) issued up to the end of the
-- month, not cancelled, still to deliver (quantity less what was delivered, at the line's price), split into the
-- commercial and industrial markets (no table of the program gives a customer's market: all of it is commercial,
-- industrial 0) and the total.
select c.clave, c.nombre,
       sum(p.pendiente) as comercial,
       0 as industrial,
       sum(p.pendiente) as total
from (select d.idCliente, (dd.cantidad1 - dd.cantidadEntregada) * dd.precioBase as pendiente
      from tblDocumentosVentasEmitidos d
      inner join tblDocumentosVentasEmitidosDetalle dd on dd.idDocumentoVentaEmitido = d.id
      inner join tblDocumentosVentas tc on tc.id = d.idDocumentoVenta
      inner join tblTiposDocumentos td on td.id = tc.idComprobanteTipo
      where td.clave = 19
        and d.fechaCancelacion is null
        and dd.cantidad1 > dd.cantidadEntregada
        and convert(varchar, d.fechaEmision, 112) <= '@@FechaFin') p
inner join tblClientes c on c.id = p.idCliente
group by c.clave, c.nombre
order by c.clave
