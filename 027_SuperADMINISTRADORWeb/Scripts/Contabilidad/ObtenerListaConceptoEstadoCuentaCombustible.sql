-- The VAT of a stored CFDI's fuel account statement by gas station (ContabilidadController.ObtenerListaConceptoEstadoCuentaCombustible,
-- 015 ctrlCapturaPolizaRecuperacionIVACompNacComplementoCombustible). The caller replaces @@UUID.
-- A row per station's RFC and VAT rate: 0 the RFC, 1 the rate (e.g. 0.16; the caller divides the VAT by it to have the
-- subtotal), 2 the VAT of its loads. Loads without VAT (rate 0) are left out.
SELECT c.rfc, t.tasaOCuota, SUM(t.importe)
FROM tblCFD cfd
INNER JOIN tblCFDEstadoCuentaCombustible c ON c.idCFD = cfd.id
INNER JOIN tblCFDEstadoCuentaCombustibleTraslado t ON t.idConcepto = c.id
WHERE cfd.UUID = '@@UUID'
  AND t.impuesto IN ('IVA', '002')
  AND ISNULL(t.tasaOCuota, 0) <> 0
GROUP BY c.rfc, t.tasaOCuota
ORDER BY c.rfc
