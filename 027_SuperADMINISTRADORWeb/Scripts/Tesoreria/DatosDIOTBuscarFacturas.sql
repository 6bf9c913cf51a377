-- Where an invoice (its series and folio, or its CFDI UUID) was already captured for the DIOT, before an entry's DIOT
-- data takes it (Tesoreria/BuscarDatosDIOT): petty-cash lines (their UUID or one of their CFDIs) and expenses, with
-- @@WhereProveedor over their supplier p. Per row: id, module, company and branch keys, detail, invoice, date, UUID,
-- supplier and user.
select ccd.id, 'CAJA CHICA', e.clave, s.clave, isnull(ccd.concepto, ''), isnull(ccd.factura, ''), cc.fecha,
    case when '@@UUID' <> '' and exists (select 1 from tblCajasChicaDetalleXML x where x.idCajaChicaDetalle = ccd.id and x.uUID = '@@UUID')
        then '@@UUID' else isnull(ccd.uUID, '') end,
    isnull(p.nombre, ''), isnull(u.nombre, '')
from tblCajasChicaDetalle ccd
inner join tblCajasChica cc on cc.id = ccd.idCajaChica
inner join tblEmpresas e on e.id = cc.idEmpresa
inner join tblSucursales s on s.id = cc.idSucursal
left join tblProveedores p on p.id = ccd.idProveedor
left join tblUsuarios u on u.id = ccd.idUsuario
where ((ccd.factura = '@@Factura' and '@@Factura' <> '')
    or ('@@UUID' <> '' and (ccd.uUID = '@@UUID' or exists (select 1 from tblCajasChicaDetalleXML x where x.idCajaChicaDetalle = ccd.id and x.uUID = '@@UUID'))))
    @@WhereProveedor
union all
select g.id, 'GASTOS', e.clave, s.clave, isnull(g.nombre, ''), isnull(g.factura, ''), g.fecha, isnull(g.uUID, ''),
    isnull(p.nombre, ''), isnull(g.usuario_autoriza_gasto, '')
from tblGastos g
inner join tblEmpresas e on e.id = g.idEmpresa
inner join tblSucursales s on s.id = g.idSucursal
left join tblProveedores p on p.id = g.idProveedor
where ((g.factura = '@@Factura' and '@@Factura' <> '') or (g.uUID = '@@UUID' and '@@UUID' <> ''))
    @@WhereProveedor
