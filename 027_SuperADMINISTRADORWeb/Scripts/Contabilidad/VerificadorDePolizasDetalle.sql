-- The lines of the entries for the entry verifier's detail (ServiciosCapturaPoliza.ObtenerVerificadorPolizas, 027).
-- The caller replaces @@Where: the dates (CONVERT(varchar, cp.fecha, 112)), the user's filter on emp, suc, tp, u (the
-- entry's user), cp, cen (the line's cost centre) and cc (the line's account), and " and us.idUsuario = <user>" (the
-- branches the user may see); and @@Tipo (always 1, this result).
-- Columns: 0-2 the company's id, key and name, 3-5 the branch's, 6 the entry's id, 7-9 its type's id, key and name,
-- 10 the type's key and the entry's number together, 11 the number, 12 the date, 13 the entry's concept, 14 the line's
-- id, 15 its account's id, 16-18 the account's print line, name and level, 19 how many accounts hang from it, 20 the
-- line's concept, 21 its charge, 22 its credit, 23 its order, 24 the cost centre's print line, 25 its id, 26 how many
-- national receipts the line's SAT capture holds, 27-31 the other kinds of SAT capture (0: the schema keeps none),
-- 32 the cost centre's name, 33 the line's bank-reconciliation reference.
SELECT emp.id, emp.clave, emp.nombre, suc.id, suc.clave, suc.nombre,
       cp.id, ISNULL(tp.id, 0), ISNULL(tp.clave, ''), ISNULL(tp.nombre, ''), CONCAT(ISNULL(tp.clave, ''), cp.clave), cp.clave,
       cp.fecha, ISNULL(cp.concepto, ''),
       cpd.id, cpd.idCuentaContable, ISNULL(n.lineaImpresion, ''), n.nombre, n.numeroNivel,
       (SELECT COUNT(*) FROM tblCuentasContables h WHERE h.idPadreNivel = cc.idNivel),
       ISNULL(cpd.concepto, ''), cpd.importeCargo, cpd.importeAbono, cpd.orden,
       ISNULL(ncen.lineaImpresion, ''), ISNULL(cpd.idCentroCosto, 0),
       (SELECT COUNT(*) FROM tblCapturaPolizaDetalleComprobantesNacionales cn WHERE cn.idCapturaSAT = cpd.idCapturaSAT),
       0, 0, 0, 0, 0,
       ISNULL(ncen.nombre, ''), ISNULL(cpd.referenciaConciliacion, '')
FROM tblCapturasPolizaDetalle cpd
INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
INNER JOIN tblSucursales suc ON suc.id = cp.idSucursal
INNER JOIN tblUsuarioSucursales us ON us.idSucursal = cp.idSucursal
LEFT JOIN tblTiposPolizas tp ON tp.id = cp.idTipoPoliza
LEFT JOIN tblUsuarios u ON u.id = cp.codigoUsuario
INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
INNER JOIN tblNiveles n ON n.id = cc.idNivel
LEFT JOIN tblCentrosCostos cen ON cen.idNivel = cpd.idCentroCosto
LEFT JOIN tblNiveles ncen ON ncen.id = cen.idNivel
WHERE 1 = 1
  @@Where
ORDER BY emp.clave, suc.clave, tp.clave, cp.clave, cpd.orden
