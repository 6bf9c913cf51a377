-- Where the balance sheet shows the result of the year of a company and branch that have no line of their own
-- (ServiciosSaldoMensualCapturaPoliza.ObtenerBalance, 027), as one row.
-- The caller replaces @@EmpresaId and @@SucursalId (the ids of the company and branch).
-- Columns: 0-2 the company's id, key and name, 3-5 the branch's, 6-8 the balance-sheet heading (balanceResultados 1)
-- that takes the result of the year (aplicaResultadoEjercicio), 9-11 its sub-heading that takes it and 12-14 that
-- sub-heading's sub-sub-heading that takes it (0 and '' where there is none). The first by key.
SELECT TOP 1 emp.id, emp.clave, emp.nombre, suc.id, suc.clave, suc.nombre,
       r.id, r.clave, ISNULL(r.nombre, ''),
       ISNULL(sr.id, 0), ISNULL(sr.clave, 0), ISNULL(sr.nombre, ''),
       ISNULL(ssr.id, 0), ISNULL(ssr.clave, 0), ISNULL(ssr.nombre, '')
FROM tblEmpresas emp
INNER JOIN tblSucursales suc ON suc.id = @@SucursalId
INNER JOIN tblRubrosTotales r ON r.balanceResultados = 1 AND r.aplicaResultadoEjercicio = 1
LEFT JOIN tblSubrubrosSubtotales sr ON sr.idRubroTotal = r.id AND sr.aplicaResultadoEjercicio = 1
LEFT JOIN tblSubsubrubros ssr ON ssr.idSubrubroSubtotal = sr.id AND ssr.aplicaResultadoEjercicio = 1
WHERE emp.id = @@EmpresaId
ORDER BY r.clave, sr.clave, ssr.clave
