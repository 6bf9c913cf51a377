-- The entry verifier's errors (ServiciosCapturaPoliza.ObtenerVerificadorPolizas, Contenido 4, 027): the lines of the
-- entries of the period whose charges and credits don't balance. The caller replaces @@FechaInicio and @@FechaFin
-- (yyyyMMdd) and @@Where (its filter on emp.clave, suc.clave and tp.clave).
-- Columns: 0 the line's id, 1 the entry's id, 2-4 the entry's user's id, key and name, 5 the type's key and the entry's
-- number together, 6 the date, 7 the line's order, 8 the entry's concept, 9 the line's charge, 10 its credit, 11 the
-- branch's name, 12 the type's id, 13 the entry's number, 14 the type's name, 15-17 the company's id, key and name,
-- 18-19 the branch's id and key, 20 the type's key, 21-22 the account's print line and name, 23 how many accounts hang
-- from it, 24 the line's concept.
SELECT cpd.id, cp.id, ISNULL(u.id, 0), ISNULL(u.clave, 0), ISNULL(u.nombre, ''),
       CONCAT(ISNULL(tp.clave, ''), cp.clave), cp.fecha, cpd.orden, ISNULL(cp.concepto, ''),
       cpd.importeCargo, cpd.importeAbono, suc.nombre, ISNULL(tp.id, 0), cp.clave, ISNULL(tp.nombre, ''),
       emp.id, emp.clave, emp.nombre, suc.id, suc.clave, ISNULL(tp.clave, ''),
       ISNULL(n.lineaImpresion, ''), ISNULL(n.nombre, ''),
       (SELECT COUNT(*) FROM tblCuentasContables h WHERE h.idPadreNivel = cpd.idCuentaContable),
       ISNULL(cpd.concepto, '')
FROM tblCapturasPolizaDetalle cpd
INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
INNER JOIN tblSucursales suc ON suc.id = cp.idSucursal
LEFT JOIN tblTiposPolizas tp ON tp.id = cp.idTipoPoliza
LEFT JOIN tblUsuarios u ON u.id = cp.codigoUsuario
LEFT JOIN tblNiveles n ON n.id = cpd.idCuentaContable
WHERE CONVERT(varchar, cp.fecha, 112) BETWEEN '@@FechaInicio' AND '@@FechaFin'
  AND cp.id IN (SELECT d.idCapturaPoliza FROM tblCapturasPolizaDetalle d
                GROUP BY d.idCapturaPoliza HAVING SUM(d.importeCargo) <> SUM(d.importeAbono))
  @@Where
ORDER BY emp.clave, suc.clave, tp.clave, cp.clave, cpd.orden
