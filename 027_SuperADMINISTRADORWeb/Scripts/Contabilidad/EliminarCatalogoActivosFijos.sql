-- Removes the fixed-asset catalog of a branch of a company (ActivoFijoDAO.EliminarCatalogo, 026): the assets
-- and their levels. @@idEmpresa and @@idSucursal are replaced by the company and branch ids before it runs.
-- Returns '' when the catalog was removed.
DELETE FROM tblNiveles WHERE id IN (SELECT idNivel FROM tblActivosFijos WHERE idEmpresa = @@idEmpresa AND idSucursal = @@idSucursal);
DELETE FROM tblActivosFijos WHERE idEmpresa = @@idEmpresa AND idSucursal = @@idSucursal;
SELECT '';
