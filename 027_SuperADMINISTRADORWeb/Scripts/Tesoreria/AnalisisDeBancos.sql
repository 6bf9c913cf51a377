-- The bank analysis of a day (Tesoreria/ImprimirAnalisisBancos; @@fecha is the day as yyyyMMdd).
-- 1. A row per bank that has a treasury account (by its key, which is the Orden of its other movements): the balance of
--    its accounts' movements before the day, the day's deposits, the total, the day's payments, the balance, the final
--    balance, the day's deposits again (the total deposits) and the day's other movements (tblBancosOtrosMovimientos).
-- 2. The day's deposits by branch and concept in the columns of the five banks the analysis prints (by the bank's name)
--    and their total.
select b.clave, b.nombre, isnull(m.anterior, 0), isnull(m.deposito, 0), isnull(m.anterior, 0) + isnull(m.deposito, 0), isnull(m.egreso, 0),
    isnull(m.anterior, 0) + isnull(m.deposito, 0) - isnull(m.egreso, 0), isnull(m.anterior, 0) + isnull(m.deposito, 0) - isnull(m.egreso, 0),
    isnull(m.deposito, 0), o.otros
from tblBancos b
left join (select ct.idBanco,
        sum(case when mt.fecha < '@@fecha' then isnull(d.importeIngreso, 0) - isnull(d.importeEgreso, 0) else 0 end) as anterior,
        sum(case when mt.fecha >= '@@fecha' then isnull(d.importeIngreso, 0) else 0 end) as deposito,
        sum(case when mt.fecha >= '@@fecha' then isnull(d.importeEgreso, 0) else 0 end) as egreso
    from tblMovimientosTesoreriaDetalle d
    inner join tblMovimientosTesoreria mt on mt.id = d.idMovimientoTesoreria
    inner join tblCuentasTesoreriaNivel ct on ct.id = d.idct
    where mt.fechaCancelacion is null and mt.fecha < dateadd(day, 1, '@@fecha')
    group by ct.idBanco) m on m.idBanco = b.id
left join (select orden, sum(importe) as otros from tblBancosOtrosMovimientos
    where fecha >= '@@fecha' and fecha < dateadd(day, 1, '@@fecha') group by orden) o on o.orden = b.clave
where b.baja is null and exists (select 1 from tblCuentasTesoreriaNivel c where c.idBanco = b.id)
order by b.clave

select s.clave, s.nombre, isnull(c.nombre, ''),
    sum(case when b.nombre like '%BANAMEX%' then d.importeIngreso else 0 end),
    sum(case when b.nombre like '%SANTANDER%' then d.importeIngreso else 0 end),
    sum(case when b.nombre like '%BANORTE%' then d.importeIngreso else 0 end),
    sum(case when b.nombre like '%BANCOMER%' or b.nombre like '%BBVA%' then d.importeIngreso else 0 end),
    sum(case when b.nombre like '%HSBC%' then d.importeIngreso else 0 end),
    sum(d.importeIngreso)
from tblMovimientosTesoreriaDetalle d
inner join tblMovimientosTesoreria mt on mt.id = d.idMovimientoTesoreria
inner join tblCuentasTesoreriaNivel ct on ct.id = d.idct
inner join tblBancos b on b.id = ct.idBanco
inner join tblSucursales s on s.id = mt.idSucursal
left join tblConceptosIngresoEgresoTesoreria c on c.id = d.idConceptoIngresoEgreso
where mt.fechaCancelacion is null and mt.fecha >= '@@fecha' and mt.fecha < dateadd(day, 1, '@@fecha') and d.importeIngreso <> 0
group by s.clave, s.nombre, c.nombre
order by s.clave, c.nombre
