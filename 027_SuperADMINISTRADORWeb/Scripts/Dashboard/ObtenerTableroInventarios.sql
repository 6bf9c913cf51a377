-- The value of the stock by branch for the dashboard (HomeController.ObtenerTableroInventarios, @@FechaFin as
-- yyyyMMdd): branch id, key and name and what its costing movements not cancelled up to the end of the month leave
-- (quantities in less quantities out, at each movement's cost).
select s.id, s.clave, s.nombre,
       isnull(i.importe, 0) as importe
from tblSucursales s
left join (select k.idSucursal, sum((k.cantidadCargo - k.cantidadAbono) * k.costo) as importe
           from tblArticuloCosteo k
           where k.fechaCancelado is null
             and convert(varchar, k.fecha, 112) <= '@@FechaFin'
           group by k.idSucursal) i on i.idSucursal = s.id
order by s.clave
