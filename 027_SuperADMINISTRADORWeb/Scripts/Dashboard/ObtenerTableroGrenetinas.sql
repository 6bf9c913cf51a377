-- The year's sales by branch for the dashboard (HomeController.ObtenerTableroGrenetinas, @@FechaInicio the year's
-- first day and @@FechaFin the month's last, as yyyyMMdd): branch id, key and name, what the lines of its issued
-- documents not cancelled total, the forecast and its reach (no table of the program holds a forecast: 0). With
-- SinGrenetina the reader puts into @@Where a condition that leaves out the gelatine articles of @tblGrenetinas: those
-- whose name says GRENETINA (no table of the program marks them otherwise). @@2Where is the same condition over the
-- forecast's articles, which no table holds.
declare @tblGrenetinas table (idArticulo bigint)
insert into @tblGrenetinas (idArticulo) select a.id from tblArticulos a where a.nombre like '%GRENETINA%'

select s.id, s.clave, s.nombre,
       isnull(v.facturado, 0) as facturado,
       0 as pronostico,
       0 as porAlcance
from tblSucursales s
left join (select d.idSucursal, sum(vd.total) as facturado
           from tblDocumentosVentasEmitidos d
           inner join tblDocumentosVentasEmitidosDetalle vd on vd.idDocumentoVentaEmitido = d.id
           where d.fechaCancelacion is null
             and convert(varchar, d.fechaEmision, 112) between '@@FechaInicio' and '@@FechaFin'
             @@Where
           group by d.idSucursal) v on v.idSucursal = s.id
order by s.clave
