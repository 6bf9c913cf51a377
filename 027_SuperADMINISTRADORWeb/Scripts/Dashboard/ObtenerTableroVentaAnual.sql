-- The year's sales by month for the dashboard (HomeController.ObtenerTableroVentaAnual, @@FechaInicio and @@FechaFin
-- the month's first and last days as yyyyMMdd): for each month of the year, its number and name, what the issued
-- documents not cancelled (a ticket already invoiced only in its invoice) total up to the end of the month, the forecast and its reach (no table of the program holds
-- a forecast: 0), and the same split into the commercial and industrial markets (no table of the program gives a
-- customer's market: all of the sales are commercial, industrial 0).
select substring('@@FechaInicio', 1, 4) as anio, m.mes, m.nombre,
       isnull(v.venta, 0) as venta, 0 as pronostico, 0 as alcance,
       isnull(v.venta, 0) as ventaMC, 0 as ventaMI,
       0 as pronosticoMC, 0 as pronosticoMI, 0 as alcanceMC, 0 as alcanceMI
from (
      select 1 as mes, 'ENERO' as nombre
      union all select 2 as mes, 'FEBRERO' as nombre
      union all select 3 as mes, 'MARZO' as nombre
      union all select 4 as mes, 'ABRIL' as nombre
      union all select 5 as mes, 'MAYO' as nombre
      union all select 6 as mes, 'JUNIO' as nombre
      union all select 7 as mes, 'JULIO' as nombre
      union all select 8 as mes, 'AGOSTO' as nombre
      union all select 9 as mes, 'SEPTIEMBRE' as nombre
      union all select 10 as mes, 'OCTUBRE' as nombre
      union all select 11 as mes, 'NOVIEMBRE' as nombre
      union all select 12 as mes, 'DICIEMBRE' as nombre
     ) m
left join (select month(d.fechaEmision) as mes, sum(d.totalComprobante) as venta
           from tblDocumentosVentasEmitidos d
           where d.fechaCancelacion is null and d.idFactura is null
             and substring(convert(varchar, d.fechaEmision, 112), 1, 4) = substring('@@FechaInicio', 1, 4)
             and convert(varchar, d.fechaEmision, 112) <= '@@FechaFin'
           group by month(d.fechaEmision)) v on v.mes = m.mes
order by m.mes
