-- The accounting budgets (ServiciosPresupuestoContabilidad.ObtenerPresupuestos, 027), read by column number: one row
-- per budget (company, branch, year, account and cost centre: the budget's own, as the budget screen saves it), with the amounts of months 1..12 of its lines.
-- The caller replaces @@Where (" and <filter>" on emp.clave, suc.clave, cc.cuentaNivel<n> and cen.centroNivel<n>, or
-- empty).
SELECT p.id /* 0 */,
       p.idEmpresa /* 1 */,
       ISNULL(p.idSucursal, 0) /* 2 */,
       p.anio /* 3 */,
       ISNULL(n.lineaImpresion, '') /* 4 */,
       n.nombre /* 5 */,
       ISNULL(SUM(CASE WHEN pd.mes = 1 THEN pd.importe ELSE 0 END), 0) /* 6 Importe01 */,
       ISNULL(SUM(CASE WHEN pd.mes = 2 THEN pd.importe ELSE 0 END), 0) /* 7 Importe02 */,
       ISNULL(SUM(CASE WHEN pd.mes = 3 THEN pd.importe ELSE 0 END), 0) /* 8 Importe03 */,
       ISNULL(SUM(CASE WHEN pd.mes = 4 THEN pd.importe ELSE 0 END), 0) /* 9 Importe04 */,
       ISNULL(SUM(CASE WHEN pd.mes = 5 THEN pd.importe ELSE 0 END), 0) /* 10 Importe05 */,
       ISNULL(SUM(CASE WHEN pd.mes = 6 THEN pd.importe ELSE 0 END), 0) /* 11 Importe06 */,
       ISNULL(SUM(CASE WHEN pd.mes = 7 THEN pd.importe ELSE 0 END), 0) /* 12 Importe07 */,
       ISNULL(SUM(CASE WHEN pd.mes = 8 THEN pd.importe ELSE 0 END), 0) /* 13 Importe08 */,
       ISNULL(SUM(CASE WHEN pd.mes = 9 THEN pd.importe ELSE 0 END), 0) /* 14 Importe09 */,
       ISNULL(SUM(CASE WHEN pd.mes = 10 THEN pd.importe ELSE 0 END), 0) /* 15 Importe10 */,
       ISNULL(SUM(CASE WHEN pd.mes = 11 THEN pd.importe ELSE 0 END), 0) /* 16 Importe11 */,
       ISNULL(SUM(CASE WHEN pd.mes = 12 THEN pd.importe ELSE 0 END), 0) /* 17 Importe12 */,
       ISNULL(cen.idNivel, 0) /* 18 */,
       ISNULL(ncen.lineaImpresion, '') /* 19 */,
       ISNULL(ncen.nombre, '') /* 20 */,
       n.numeroNivel /* 21 */,
       ISNULL(ncen.numeroNivel, 0) /* 22 */,
       ISNULL(cc.idNaturalezaSaldo, 1) /* 23 */,
       emp.clave /* 24 */,
       emp.nombre /* 25 */,
       ISNULL(suc.clave, 0) /* 26 */,
       ISNULL(suc.nombre, '') /* 27 */,
       cc.idNivel /* 28 */
FROM tblPresupuestosContabilidad p
INNER JOIN tblPresupuestosContabilidadDetalle pd ON pd.idPresupuestoContabilidad = p.id
INNER JOIN tblEmpresas emp ON emp.id = p.idEmpresa
LEFT JOIN tblSucursales suc ON suc.id = p.idSucursal
INNER JOIN tblCuentasContables cc ON cc.idNivel = p.idCuentaContable
INNER JOIN tblNiveles n ON n.id = cc.idNivel
LEFT JOIN tblCentrosCostos cen ON cen.idNivel = p.idCentroCosto
LEFT JOIN tblNiveles ncen ON ncen.id = cen.idNivel
WHERE 1 = 1
  @@Where
GROUP BY p.id, p.idEmpresa, p.idSucursal, p.anio, n.lineaImpresion, n.nombre, cen.idNivel, ncen.lineaImpresion, ncen.nombre,
         n.numeroNivel, ncen.numeroNivel, cc.idNaturalezaSaldo, emp.clave, emp.nombre, suc.clave, suc.nombre, cc.idNivel
ORDER BY emp.clave, p.anio, n.lineaImpresion
