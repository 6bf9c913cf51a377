-- Rebuilds the balances of the accounting payables portfolio (ServiciosCarteraContabilidadCXPSaldo.RepararSaldos, in
-- the caller's transaction) from its movements (tblCarteraContabilidadCXP): one balance per company, branch,
-- supplier, portfolio kind and invoice (credits less charges, dated by its first movement), and the charges (d) and
-- credits (h) of each year by month (d00/h00 hold nothing: the portfolio has no opening entry).
DELETE FROM tblCarteraContabilidadCXPSaldos;

INSERT INTO tblCarteraContabilidadCXPSaldos (idEmpresa, idSucursal, idProveedor, idCarteraContabilidadCXPTipo, factura, fecha, saldo, porcentajeProntoPago)
SELECT cxp.idEmpresa, cxp.idSucursal, cxp.idProveedor, cxp.idCarteraContabilidadCXPTipo, cxp.factura, MIN(cxp.fecha),
       SUM(cxp.importeAbono - cxp.importeCargo), MAX(cxp.porcentajeProntoPago)
FROM tblCarteraContabilidadCXP cxp
GROUP BY cxp.idEmpresa, cxp.idSucursal, cxp.idProveedor, cxp.idCarteraContabilidadCXPTipo, cxp.factura;

DELETE FROM tblCarteraContabilidadCXPSaldosMensuales;

INSERT INTO tblCarteraContabilidadCXPSaldosMensuales (anio, idEmpresa, idSucursal, idProveedor, idCarteraContabilidadCXPTipo,
       d01, d02, d03, d04, d05, d06, d07, d08, d09, d10, d11, d12,
       h01, h02, h03, h04, h05, h06, h07, h08, h09, h10, h11, h12)
SELECT YEAR(cxp.fecha), cxp.idEmpresa, cxp.idSucursal, cxp.idProveedor, cxp.idCarteraContabilidadCXPTipo,
       SUM(CASE WHEN MONTH(cxp.fecha) = 1 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 2 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 3 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 4 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 5 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 6 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 7 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 8 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 9 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 10 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 11 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 12 THEN cxp.importeCargo ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 1 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 2 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 3 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 4 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 5 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 6 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 7 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 8 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 9 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 10 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 11 THEN cxp.importeAbono ELSE 0 END),
       SUM(CASE WHEN MONTH(cxp.fecha) = 12 THEN cxp.importeAbono ELSE 0 END)
FROM tblCarteraContabilidadCXP cxp
WHERE cxp.fecha IS NOT NULL
GROUP BY YEAR(cxp.fecha), cxp.idEmpresa, cxp.idSucursal, cxp.idProveedor, cxp.idCarteraContabilidadCXPTipo;
