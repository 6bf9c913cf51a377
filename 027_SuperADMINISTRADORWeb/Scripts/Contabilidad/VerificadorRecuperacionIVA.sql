-- The verifier of the VAT recovery (ServiciosCapturaPoliza.ObtenerVerificadorRecuperacionIva, 015 RecuperacionIVA): the
-- lines of the posted entries of the period (CONVERT(varchar, cp.fecha, 112) between @@FechaInicio and @@FechaFin,
-- yyyyMMdd) on accounts of additional operation 3 (VAT recovery), with the supplier's invoice they carry.
-- The caller replaces @@Where (" and ..." on emp, chequera (the cheque's chequebook of the entry), prov and pd, the line)
-- and @@OrderBy ("Order by cuentaPadre asc,cuenta asc, " and the date of the invoice, the cheque's date (emisionCheque),
-- the supplier's key (clave) or name (nombre)).
-- Columns: 0 the line's id, 1 the chequebook's key, 2 the invoice's date, 3 the invoice, 4-5 the supplier's RFC and
-- name, 6 the taxed subtotal, 7 the VAT, 8 the total (subtotals and VAT less withholdings), 9 the rate (VAT over the taxed
-- subtotal, %), 10 the supplier's key, 11 the entry's kind, 12 its number, 13 the cheque's date (else the entry's),
-- 14 the key of the invoice (supplier's RFC and invoice: a line per invoice unless all are asked), 15 the cheque's folio,
-- 16-17 the account's print line and name, 18-19 its parent's, 20 the zero-rate and exempt subtotals, 21 the company's
-- id, 22-23 the ISR and VAT withheld, 24 the zero-rate subtotal, 25 the exempt one, 26 the company's name.
SELECT * FROM (
SELECT pd.id AS id, ISNULL(chequera.clave, 0) AS chequera, pd.fechaFactura AS fechaFactura, ISNULL(pd.factura, '') AS factura,
       ISNULL(prov.rfc, '') AS rfc, ISNULL(prov.nombre, '') AS nombre,
       ISNULL(pd.subTotalGravado, 0) AS subtotal, ISNULL(pd.ivaGravado, 0) AS iva,
       ISNULL(pd.subTotalGravado, 0) + ISNULL(pd.subTotalTasaCero, 0) + ISNULL(pd.subTotalExcento, 0) + ISNULL(pd.ivaGravado, 0)
           - ISNULL(pd.ivaRetenido, 0) - ISNULL(pd.isrRetenido, 0) AS total,
       CASE WHEN ISNULL(pd.subTotalGravado, 0) = 0 THEN 0 ELSE ROUND(ISNULL(pd.ivaGravado, 0) * 100 / pd.subTotalGravado, 0) END AS tasa,
       ISNULL(prov.clave, 0) AS clave, ISNULL(tp.clave, '') AS tipoPoliza, CAST(cp.clave AS bigint) AS folio,
       ISNULL(ch.fechaEmision, cp.fecha) AS emisionCheque,
       ISNULL(prov.rfc, '') + '|' + ISNULL(pd.factura, '') AS validador,
       ISNULL(CAST(ch.folio AS varchar(20)), '') AS folioCheque,
       ISNULL(n.lineaImpresion, '') AS cuenta, ISNULL(n.nombre, '') AS cuentaNombre,
       ISNULL(np.lineaImpresion, ISNULL(n.lineaImpresion, '')) AS cuentaPadre, ISNULL(np.nombre, ISNULL(n.nombre, '')) AS nombrePadre,
       ISNULL(pd.subTotalTasaCero, 0) + ISNULL(pd.subTotalExcento, 0) AS subtotalExentoCero,
       emp.id AS idEmpresa, ISNULL(pd.isrRetenido, 0) AS retencionISR, ISNULL(pd.ivaRetenido, 0) AS retencionIVA,
       ISNULL(pd.subTotalTasaCero, 0) AS subtotalTasaCero, ISNULL(pd.subTotalExcento, 0) AS subtotalExento, emp.nombre AS empresaNombre
FROM tblCapturasPolizaDetalle pd
INNER JOIN tblCapturasPoliza cp ON cp.id = pd.idCapturaPoliza
INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
LEFT JOIN tblTiposPolizas tp ON tp.id = cp.idTipoPoliza
INNER JOIN tblCuentasContables cc ON cc.idNivel = pd.idCuentaContable
INNER JOIN tblCuentasContablesOperacionesAdicionales oa ON oa.id = cc.idOperacionAdicional
INNER JOIN tblNiveles n ON n.id = cc.idNivel
LEFT JOIN tblNiveles np ON np.id = cc.idPadreNivel
LEFT JOIN tblProveedores prov ON prov.id = pd.idProveedor
LEFT JOIN tblCheques ch ON ch.id = (SELECT MIN(c2.id) FROM tblCheques c2 WHERE c2.idPoliza = cp.id)
LEFT JOIN tblChequeras chequera ON chequera.id = ch.idChequera
WHERE cp.estado = 1
  AND oa.clave = 3
  AND CONVERT(varchar, cp.fecha, 112) BETWEEN '@@FechaInicio' AND '@@FechaFin'
  @@Where
) recuperacion
@@OrderBy
