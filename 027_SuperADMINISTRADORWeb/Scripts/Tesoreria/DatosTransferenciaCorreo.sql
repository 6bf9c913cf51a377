-- A transfer (a cheque) for its notice by e-mail to the supplier (ServiciosCheque.EnviarCorreo), read by position:
-- company id and name, branch id, the bank of the supplier's account it was sent to (the account the cheque screen
-- chose, datosBancariosClave 1-3), the chequebook's bank and account, the supplier's account (its account number, or
-- its CLABE when it has none; the chosen account's text when none was chosen), the amount paid, the supplier's three
-- e-mails, the date, the expenses and petty-cash lines it pays (id lists), and the non-deductible petty-cash lines
-- (none is kept apart: empty).
select c.idEmpresa, e.nombre, c.idSucursal,
    isnull(case c.datosBancariosClave when 1 then b1.nombre when 2 then b2.nombre when 3 then b3.nombre end, ''),
    isnull(bc.nombre, ''), isnull(ch.cuentaBanco, ''),
    isnull(case c.datosBancariosClave
        when 1 then isnull(nullif(p.cuenta1, ''), p.claveBancaria1)
        when 2 then isnull(nullif(p.cuenta2, ''), p.claveBancaria2)
        when 3 then isnull(nullif(p.cuenta3, ''), p.claveBancaria3)
        else c.datosBancarios end, ''),
    c.abonar, isnull(p.correo1, ''), isnull(p.correo2, ''), isnull(p.correo3, ''), c.fechaEmision,
    isnull(c.idsGastos, ''), isnull(c.idsDetalleCajaChica, ''), ''
from tblCheques c
inner join tblEmpresas e on e.id = c.idEmpresa
left join tblChequerasTesoreria ch on ch.id = c.idChequera
left join tblBancos bc on bc.id = ch.idBanco
left join tblProveedores p on p.id = c.idProveedor
left join tblBancos b1 on b1.id = p.idBanco1
left join tblBancos b2 on b2.id = p.idBanco2
left join tblBancos b3 on b3.id = p.idBanco3
where c.id = @@IdTransferencia
