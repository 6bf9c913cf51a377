-- The receivables lines of the customers' analytical relations (ServiciosMovimientoCXC.
-- ObtenerRelacionesAnaliticasTotalesPorSucursal, 027), which sums them by company, branch, account and customer into the
-- balance before the period, its charges and credits and the balance after. The caller replaces @@Where (" and <filter>"
-- on emp, suc, ccxc, con, c, g (the customer's group), v (its seller) and m, with the period's end date).
-- Columns: 0 the line's id, 1-3 company's id, key and name, 4-6 branch's, 7 date, 8-10 account's, 11-13 customer's,
-- 14-16 concept's, 17-19 the concept kind's, 20 charge, 21 credit, 22 difference, 23 'C' or 'A', 24-25 series and
-- folio, 26-27 the series and folio it affects, 28 due date, 29 cancelled on, 30 the invoice's amount.
SELECT md.id, emp.id, emp.clave, emp.nombre, suc.id, suc.clave, suc.nombre, m.fecha,
       ccxc.id, ccxc.clave, ccxc.nombre, c.id, c.clave, c.nombre,
       ISNULL(con.id, 0), ISNULL(con.clave, 0), ISNULL(con.nombre, ''), ISNULL(tipo.id, 0), ISNULL(tipo.clave, 0), ISNULL(tipo.nombre, ''),
       ISNULL(md.importeCargo, 0), ISNULL(md.importeAbono, 0), ISNULL(md.diferencia, 0), md.cargoAbono,
       ISNULL(md.docuSerie, ''), ISNULL(md.docuNumero, 0), ISNULL(md.docuAfectaSerie, ''), ISNULL(md.docuAfectaNumero, 0),
       md.fechaVencimiento, md.fechaCancelacion, ISNULL(md.importeFactura, 0)
FROM tblMovimientosCXCDetalle md WITH(NOLOCK)
INNER JOIN tblMovimientosCXC m WITH(NOLOCK) ON m.id = md.idMovimientoCXC
INNER JOIN tblEmpresas emp WITH(NOLOCK) ON emp.id = m.idEmpresa
INNER JOIN tblSucursales suc WITH(NOLOCK) ON suc.id = m.idSucursal
INNER JOIN tblCuentasDeCuentasPorCobrar ccxc WITH(NOLOCK) ON ccxc.id = md.idcxc
INNER JOIN tblClientes c WITH(NOLOCK) ON c.id = md.idCliente
LEFT JOIN tblConceptosCargosAbonosCuentasPorCobrar con WITH(NOLOCK) ON con.id = md.idConceptoCargoAbonoCXC
LEFT JOIN tblTiposConceptosCargosAbonosCuentasPorCobrar tipo WITH(NOLOCK) ON tipo.id = con.idTipo
LEFT JOIN tblGrupos g WITH(NOLOCK) ON g.id = c.idGrupo
LEFT JOIN tblUsuarios v WITH(NOLOCK) ON v.id = c.idVendedorAsignado
WHERE 1 = 1 @@Where
ORDER BY emp.clave, suc.clave, ccxc.clave, c.clave, m.fecha, md.id
