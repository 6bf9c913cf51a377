-- The charges of the bank's statement (tipo 2) of a treasury account, company and series in the period that no bank
-- fee was made from yet (a fee made from a line keeps its account, date, reference and amount), for
-- ServiciosReferenciaComision.BuscarComisionesBancarias: id, date, reference, concept, charge, credit.
select cb.id, cb.fecha, isnull(cb.referencia, ''), isnull(cb.concepto, ''), isnull(cb.cargo, 0), isnull(cb.abono, 0)
from tblConciliacionesBancarias cb
where cb.tipo = 2 and cb.idCT = @@CT and cb.idEmpresa = @@Empresa and cb.idSerie = @@Serie
  and convert(varchar(8), cb.fecha, 112) between '@@FechaInicio' and '@@FechaFin'
  and isnull(cb.cargo, 0) <> 0
  and not exists (select 1 from tblComisionesBancarias c
                  where c.idCT = cb.idCT and c.fecha = cb.fecha and isnull(c.factura, '') = isnull(cb.referencia, '') and c.total = abs(cb.cargo))
order by cb.fecha, cb.id
