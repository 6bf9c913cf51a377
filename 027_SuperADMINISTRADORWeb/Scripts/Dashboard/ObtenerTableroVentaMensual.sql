-- The month's sales by branch for the dashboard (HomeController.ObtenerTableroVentaMensual, @@FechaInicio and
-- @@FechaFin as yyyyMMdd): branch id, key and name, what its issued documents not cancelled total in the month
-- (Facturado; a ticket already invoiced counts in its invoice, not again), what is still to invoice, produced and forecast (no table of the program holds those: 0), the reach
-- of the forecast (0) and the branch's share of the month's sales (PorVenta, a fraction).
select s.id, s.clave, s.nombre,
       isnull(v.facturado, 0) as facturado,
       0 as porFacturar,
       0 as ventaProducida,
       0 as pronostico,
       0 as porAlcance,
       case when t.total > 0 then isnull(v.facturado, 0) / t.total else 0 end as porVenta
from tblSucursales s
left join (select d.idSucursal, sum(d.totalComprobante) as facturado
           from tblDocumentosVentasEmitidos d
           where d.fechaCancelacion is null and d.idFactura is null
             and convert(varchar, d.fechaEmision, 112) between '@@FechaInicio' and '@@FechaFin'
           group by d.idSucursal) v on v.idSucursal = s.id
cross join (select sum(d.totalComprobante) as total
            from tblDocumentosVentasEmitidos d
            where d.fechaCancelacion is null and d.idFactura is null
              and convert(varchar, d.fechaEmision, 112) between '@@FechaInicio' and '@@FechaFin') t
order by s.clave
