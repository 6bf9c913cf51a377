-- The three bank accounts of a supplier (tblProveedores' bank 1-3, tblBancos), side by side, for a transfer's account
-- (Tesoreria/ObtenerDatosBancariosProveedor): per account the bank's key and name, the account ('Sin Cuenta' when
-- empty), the bank branch, the CLABE ('Sin CLABE' when empty), the reference and the currency (0: no account stores
-- one); then the three banks' ids, which the cheque screen compares with its chequebook's bank.
select
    isnull(b1.clave, 0), isnull(b1.nombre, ''),
    case when isnull(p.cuenta1, '') = '' then 'Sin Cuenta' else p.cuenta1 end, isnull(p.sucursal1, 0),
    case when isnull(p.claveBancaria1, '') = '' then 'Sin CLABE' else p.claveBancaria1 end, isnull(p.referenciaBancaria1, ''), 0,
    isnull(b2.clave, 0), isnull(b2.nombre, ''),
    case when isnull(p.cuenta2, '') = '' then 'Sin Cuenta' else p.cuenta2 end, isnull(p.sucursal2, 0),
    case when isnull(p.claveBancaria2, '') = '' then 'Sin CLABE' else p.claveBancaria2 end, isnull(p.referenciaBancaria2, ''), 0,
    isnull(b3.clave, 0), isnull(b3.nombre, ''),
    case when isnull(p.cuenta3, '') = '' then 'Sin Cuenta' else p.cuenta3 end, isnull(p.sucursal3, 0),
    case when isnull(p.claveBancaria3, '') = '' then 'Sin CLABE' else p.claveBancaria3 end, isnull(p.referenciaBancaria3, ''), 0,
    isnull(b1.id, 0), isnull(b2.id, 0), isnull(b3.id, 0)
from tblProveedores p
left join tblBancos b1 on b1.id = p.idBanco1
left join tblBancos b2 on b2.id = p.idBanco2
left join tblBancos b3 on b3.id = p.idBanco3
where p.id = @@IdProveedor
