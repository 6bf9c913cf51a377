-- The customer payments whose lines pay documents issued with a UUID and that have no electronic receipt yet
-- (ServiciosMovimientoCXC.ObtenerPagosParcialidades, 027), one row a line, grouped by payment (column "agrupador").
-- The caller replaces @@FechaInicio and @@FechaFin (yyyymmdd), @@FiltroEmpresa and @@FiltroSucursal (" and mov.id... "),
-- @@FiltroCuentas (" and cuenta.clave in(...)") and @@02Filtros (" and <filter>" on mov, det, doc, cli, cxc).
-- Columns: 0 the receivables line, 1 the sale document, 2 series, 3 folio, 4 date of issue, 5 UUID, 6 paid, 7 the
-- document's currency (standard key), 8 the SAT form of payment, 9 customer's id, 10 its name, 11 sales account,
-- 12 seller, 13 collector, 14 the document's currency, 15 payment terms, 16 payment method, 17 the kind of document,
-- 18 the payment's folio, 19 the payment's date, 20 customer's key, 21 its RFC, 22 the payment's remarks, 23 the
-- payment's currency, 24 the document's exchange rate, 25 the payment's exchange rate, 26 balance before, 27-28 the
-- company's bank RFC and account, 29-31 the customer's bank name, RFC and account, 32 agrupador, 33 company,
-- 34-36 branch's id, key and name, 37 payment method, 38 time of the payment, 39 customer's id, 40-41 the customer's VAT
-- and IEPS percentages (not kept: 0).
SELECT cxc.id, ISNULL(doc.id, CAST(0 AS bigint)), ISNULL(doc.serie, cxc.docuAfectaSerie),
       ISNULL(doc.folio, ISNULL(cxc.docuAfectaNumero, CAST(0 AS bigint))), doc.fechaEmision,
       ISNULL(doc.uUID, ISNULL(cxc.uuidMigracion, '')), det.abono, ISNULL(monDoc.claveEstandarMoneda, 'MXN'),
       ISNULL(fp.clave, ''), cli.id, cli.nombre, ISNULL(doc.idCuentaVenta, 0), ISNULL(doc.idVendedor, 0),
       ISNULL(doc.idCobrador, 0), ISNULL(doc.idMoneda, 0),
       ISNULL((SELECT TOP 1 p.idCondicion FROM tblDocumentosVentasEmitidosPagos p WITH(NOLOCK) WHERE p.idDocumentoVentaEmitido = doc.id), ISNULL(cli.idFormaPago, 0)),
       ISNULL((SELECT TOP 1 p.idMetodoPago FROM tblDocumentosVentasEmitidosPagos p WITH(NOLOCK) WHERE p.idDocumentoVentaEmitido = doc.id), 0),
       ISNULL(doc.idDocumentoVenta, 0), mov.folio, mov.fecha, cli.clave, ISNULL(cli.rfc, 'XAXX010101000'),
       ISNULL(mov.observaciones, ''), ISNULL(mov.idMoneda, 0), ISNULL(doc.tipoCambio, 0), ISNULL(mov.tipoCambio, 0),
       det.saldoAntesAbono, ISNULL(bancoEmisor.rfc, ''), ISNULL(cuentaEmisor.cuentaBanco, ''), ISNULL(bancoCliente.nombre, ''),
       ISNULL(bancoCliente.rfc, ''), ISNULL(mov.numeroCuentaCliente, ''), CAST(mov.id AS varchar(20)) AS agrupador,
       mov.idEmpresa, suc.id, suc.clave, suc.nombre, ISNULL(mov.idMetodo, 0),
       ISNULL(CONVERT(varchar(8), mov.fechaElabora, 108), '12:00:00'), cli.id, CAST(0 AS decimal(18,6)), CAST(0 AS decimal(18,6))
FROM tblMovimientosPagos mov WITH(NOLOCK)
INNER JOIN tblMovimientosPagosDetalle det WITH(NOLOCK) ON det.idMovimientoPago = mov.id
INNER JOIN tblMovimientosCXCDetalle cxc WITH(NOLOCK) ON cxc.id = det.idMovimientoCXCDetalle
INNER JOIN tblCuentasDeCuentasPorCobrar cuenta WITH(NOLOCK) ON cuenta.id = cxc.idcxc
INNER JOIN tblClientes cli WITH(NOLOCK) ON cli.id = mov.idCliente
INNER JOIN tblSucursales suc WITH(NOLOCK) ON suc.id = mov.idSucursal
INNER JOIN tblConceptosCargosAbonosCuentasPorCobrar concepto WITH(NOLOCK) ON concepto.id = mov.idConcepto
LEFT JOIN tblMetodosPagosIngresos mpi WITH(NOLOCK) ON mpi.id = mov.idMetodo
LEFT JOIN tblc_FormaPago fp WITH(NOLOCK) ON fp.id = mpi.idTipoSAT
LEFT JOIN tblDocumentosVentasEmitidos doc WITH(NOLOCK) ON doc.id = det.idVenta
LEFT JOIN tblMonedas monDoc WITH(NOLOCK) ON monDoc.id = doc.idMoneda
LEFT JOIN tblCuentasBancarias cuentaEmisor WITH(NOLOCK) ON cuentaEmisor.id = mov.idCuentaBancaria
LEFT JOIN tblBancos bancoEmisor WITH(NOLOCK) ON bancoEmisor.id = mov.idChequera
LEFT JOIN tblBancos bancoCliente WITH(NOLOCK) ON bancoCliente.id = mov.idBancoCliente
WHERE mov.esCancelacion = 0 AND mov.idReciboElectronico = 0 AND ISNULL(mpi.noGeneraComplemento, 0) = 0
  AND concepto.clave > 100 AND ISNULL(cxc.complementoPago, 0) = 0 AND doc.fechaCancelacion IS NULL
  AND ISNULL(doc.uUID, ISNULL(cxc.uuidMigracion, '')) <> ''
  AND CONVERT(varchar, mov.fecha, 112) BETWEEN '@@FechaInicio' AND '@@FechaFin'
  @@FiltroEmpresa @@FiltroSucursal @@FiltroCuentas @@02Filtros
ORDER BY mov.id, det.id
