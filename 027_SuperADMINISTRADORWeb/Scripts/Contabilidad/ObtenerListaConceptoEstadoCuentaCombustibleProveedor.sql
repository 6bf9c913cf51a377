-- The supplier of a gas station of a fuel account statement (ContabilidadController.ObtenerListaConceptoEstadoCuentaCombustible).
-- The caller replaces @@RFC (the station's RFC) and @@UUID (the CFDI's, not needed here): id, key and name of the
-- suppliers with that RFC.
SELECT p.id, p.clave, ISNULL(p.nombre, '')
FROM tblProveedores p
WHERE p.rfc = '@@RFC'
ORDER BY p.id
