-- After a reconciliation sheet is saved or matched (ServiciosMovimientoTesoreria.RepararConciliacionesBancarias): a line
-- of the month, company, branch, account and series still marked as reconciled whose match (the line of the other
-- side with its numRef, of the same company, account and series) no longer is, or no longer exists, is left
-- unreconciled, so that each pair stays whole.
update tblConciliacionesBancarias set conciliado = 0, fechaConciliado = null, numRef = null
where idEmpresa = @@IdEmpresa and idSucursal = @@IdSucursal and idCT = @@IdCt and idSerie = @@IdSerie
    and year(fecha) = @@Anio and month(fecha) = @@Mes
    and isnull(conciliado, 0) = 1
    and not exists (select 1 from tblConciliacionesBancarias o
        where o.idEmpresa = tblConciliacionesBancarias.idEmpresa and o.idCT = tblConciliacionesBancarias.idCT
            and o.idSerie = tblConciliacionesBancarias.idSerie and o.tipo <> tblConciliacionesBancarias.tipo
            and o.numRef = tblConciliacionesBancarias.numRef and isnull(o.conciliado, 0) = 1)
