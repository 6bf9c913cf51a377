-- The correction of the VAT's taxed subtotal before the DIOT is made from the entries (ContabilidadController.GenerarDIOT
-- with a percentage, 015 GenerarDeclaracion "corregir IVA subtotal"). The caller replaces @@EmpresaId, @@Anio, @@Mes and
-- @@Mes2 (the months of the declaration) and @@Porcentaje (the VAT rate, e.g. 16).
-- The VAT recovery of the lines of the company's posted entries of those months on accounts of additional operation 3
-- (the ones ObtenerDatosDIOT reads) gets the taxed subtotal that its VAT gives at that rate, where it differs.
UPDATE cpd
SET cpd.subTotalGravado = ROUND(cpd.ivaGravado * 100 / @@Porcentaje, 2)
FROM tblCapturasPolizaDetalle cpd
INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
INNER JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
INNER JOIN tblCuentasContablesOperacionesAdicionales oa ON oa.id = cc.idOperacionAdicional
WHERE cp.estado = 1
  AND cp.idEmpresa = @@EmpresaId
  AND YEAR(cp.fecha) = @@Anio
  AND MONTH(cp.fecha) BETWEEN @@Mes AND @@Mes2
  AND oa.clave = 3
  AND ISNULL(cpd.ivaGravado, 0) <> 0
  AND ISNULL(cpd.subTotalGravado, 0) <> ROUND(cpd.ivaGravado * 100 / @@Porcentaje, 2)
