-- The issuers of the received CFDI that are not suppliers yet (FiscalController.ObtenerProveedoresCFDI, after the download
-- of the received CFDI, 015 ctrlDescargarSATFiel). The caller replaces @@Empresa (" and emp.id=<id> " or empty),
-- @@FechaInicio and @@FechaFin (yyyyMMdd), @@Importe (the least total of a CFDI) and @@BaseDatos (not used here).
-- A row per issuer and receiving company: the first CFDI's id, the issuer's name and RFC, the company and its first
-- branch; its address (country, postal code, street, neighbourhood, city, municipality, state, numbers) and its DIOT and
-- payment settings (kinds, operation, class, currency, form and method of payment, report, delivery) are empty or 0:
-- the CFDI gives none of them.
SELECT MIN(cfd.id), MAX(cfd.emisorNombre), cfd.emisorRFC, emp.id,
       (SELECT MIN(suc.id) FROM tblSucursales suc WHERE suc.idEmpresa = emp.id),
       '', '', '', '', '', '', '', '', '',
       0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0
FROM tblCFD cfd
INNER JOIN tblEmpresas emp ON emp.rfc = cfd.receptorRFC
WHERE ISNULL(cfd.cfdEnviado, 0) = 0
  AND CONVERT(varchar, cfd.fecha, 112) BETWEEN '@@FechaInicio' AND '@@FechaFin'
  AND cfd.totalImporte > @@Importe @@Empresa
  AND NOT EXISTS (SELECT 1 FROM tblProveedores p WHERE p.rfc = cfd.emisorRFC)
GROUP BY cfd.emisorRFC, emp.id
