-- An article by its key for the mobile app (ServiciosArticuloServicio.BuscarArticuloPorEmpresaSucursalMovil, which
-- replaces @@IdEmpresa, @@IdSucursal and @@ClaveArticulo and reads the columns by position): its id, key, company,
-- branch, names, extra codes, class, type, category, line, inventory account, location, price currency, first unit,
-- maximum, minimum, reorder point and the supplier's special code; ids and amounts 0 where none. An article of the
-- company and branch, else one of the catalogue shared by all (company 0 or none); not one that was removed.
SELECT TOP 1 a.id, a.clave, ISNULL(a.idEmpresa, 0), ISNULL(a.idSucursal, 0), ISNULL(a.nombre, ''), ISNULL(a.nombreCorto, ''),
       ISNULL(a.codigosExtras, ''), ISNULL(a.idClase, 0), ISNULL(a.idTipo, 0), ISNULL(a.idCategoria, 0), ISNULL(a.idLinea, 0),
       ISNULL(a.idCuentaSAInventario, 0), ISNULL(a.localizacion, ''), ISNULL(a.idMonedaDelPrecio, 0), ISNULL(a.idUnidadMedidaUno, 0),
       ISNULL(a.maximo, 0), ISNULL(a.minimo, 0), ISNULL(a.reorden, 0), ISNULL(a.codigoEspecialProveedor, '')
FROM tblArticulos a WITH(NOLOCK)
WHERE a.clave = '@@ClaveArticulo' AND a.baja IS NULL
  AND ((a.idEmpresa = @@IdEmpresa AND a.idSucursal = @@IdSucursal) OR ISNULL(a.idEmpresa, 0) = 0)
ORDER BY ISNULL(a.idEmpresa, 0) DESC, a.id
