-- The invoices of the accounting payables portfolio that still have a balance (ServiciosCarteraContabilidadCXPSaldo.
-- ObtenerSaldos, Contabilidad/BuscarCarteraContabilidadCXPSaldos of 015 CapturadePolizas). The caller replaces @@Where
-- (" and cxp.<column> = <value>" on the company, branch, supplier and portfolio kind, the aging report's filter on emp,
-- suc and p (the supplier) and its date on cxp.fecha, the account statement's on cpd.idCuentaContable (the account of the
-- entry line that made the movement), or empty) and @@Sucursales
-- (1: a balance per branch, 2: the branches together).
-- From the portfolio's movements (tblCarteraContabilidadCXP), a row per company, [branch,] supplier, kind and invoice whose
-- credits less charges are not nil: 0 its first movement's id, 1 the company's id, 2 the supplier's id, 3 the invoice,
-- 4 the balance, 5 the date of its first movement, 6-7 the company's key and name, 8-9 the supplier's, 10 the prompt
-- payment percentage, 11-13 the kind's id, key and name, 14-16 the branch's, 17 the entry of its first movement (kind
-- and number) and 18 that entry's date.
SELECT s.id, s.idEmpresa, ISNULL(s.idProveedor, 0), ISNULL(s.factura, ''), s.saldo, s.fecha, emp.clave, emp.nombre,
       ISNULL(prov.clave, 0), ISNULL(prov.nombre, ''), s.porcentajeProntoPago, ISNULL(t.id, 0), ISNULL(t.clave, 0), ISNULL(t.nombre, ''),
       ISNULL(suc.id, 0), ISNULL(suc.clave, 0), ISNULL(suc.nombre, ''), ISNULL(tp.clave + ' ' + CAST(cp.clave AS varchar(20)), ''), cp.fecha
FROM (SELECT MIN(cxp.id) AS id, cxp.idEmpresa, CASE WHEN @@Sucursales = 1 THEN cxp.idSucursal ELSE 0 END AS idSucursal, cxp.idProveedor,
             cxp.idCarteraContabilidadCXPTipo AS idTipo, cxp.factura, SUM(cxp.importeAbono - cxp.importeCargo) AS saldo,
             MIN(cxp.fecha) AS fecha, MAX(cxp.porcentajeProntoPago) AS porcentajeProntoPago
      FROM tblCarteraContabilidadCXP cxp INNER JOIN tblEmpresas emp ON emp.id = cxp.idEmpresa
      LEFT JOIN tblSucursales suc ON suc.id = cxp.idSucursal LEFT JOIN tblProveedores p ON p.id = cxp.idProveedor
      LEFT JOIN tblCapturasPolizaDetalle cpd ON cpd.idCarteraContabilidadCXP = cxp.id
      WHERE 1 = 1 @@Where
      GROUP BY cxp.idEmpresa, CASE WHEN @@Sucursales = 1 THEN cxp.idSucursal ELSE 0 END, cxp.idProveedor, cxp.idCarteraContabilidadCXPTipo, cxp.factura
      HAVING SUM(cxp.importeAbono - cxp.importeCargo) <> 0) s
INNER JOIN tblEmpresas emp ON emp.id = s.idEmpresa
LEFT JOIN tblSucursales suc ON suc.id = s.idSucursal LEFT JOIN tblProveedores prov ON prov.id = s.idProveedor
LEFT JOIN tblCarteraContabilidadCXPTipo t ON t.id = s.idTipo
LEFT JOIN tblCapturasPolizaDetalle cpd ON cpd.id = (SELECT MIN(d.id) FROM tblCapturasPolizaDetalle d WHERE d.idCarteraContabilidadCXP = s.id)
LEFT JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza LEFT JOIN tblTiposPolizas tp ON tp.id = cp.idTipoPoliza
ORDER BY prov.nombre, s.fecha, s.factura
