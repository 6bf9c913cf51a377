-- The analytic relations' balances, one row per company, branch and account (ServiciosCapturaPoliza
-- .ObtenerRelacionesAnaliticasCentroCosto, content 1: the balance and grouping-code prints of the e-accounting trial balance
-- screen, ContabilidadController ObtenerBalanceCodigoSAT / ObtenerRelacionesCodigoSAT). The caller replaces @@FechaInicio and
-- @@FechaFin (yyyyMMdd), @@Where (" and emp.id=<n> ..." on emp, suc, cc (the account) and n (its level)), @@ExtraLibro
-- (",6" to take the extra-book entries too) and @@TipoClave. Columns, as the service reads them by position: company (id, key,
-- name), branch (id, key, name), account (id, print line, level number, name), 0, cost centre (id, key, level, name: 0/'',
-- no centre rows), 0, balance before the period, debits, credits, balance at its end (in the account's nature: debtor 1 as
-- debits less credits, creditor otherwise), number of sub-accounts, nature, SAT grouping code, account kind (id, key, name:
-- 0/'', no column keeps an account's kind). An account adds the lines of its sub-accounts (print line under its own). The
-- balance before is of the period's year: its entries (estado 1), opening entry (4) and those of @@ExtraLibro before the start.
SELECT r.empId, r.empClave, r.empNombre, r.sucId, r.sucClave, r.sucNombre, r.ccId, r.linea, r.numeroNivel, r.nombre, 0,
       0, '', 0, '', 0,
       r.signo * r.anterior, r.cargos, r.abonos, r.signo * (r.anterior + r.cargos - r.abonos),
       r.hijos, r.naturaleza, r.codigoSAT, 0, 0 tipoClave, ''
FROM (
    SELECT emp.id empId, emp.clave empClave, emp.nombre empNombre, suc.id sucId, suc.clave sucClave, suc.nombre sucNombre,
           cc.idNivel ccId, n.lineaImpresion linea, n.numeroNivel, n.nombre,
           CASE WHEN cc.idNaturalezaSaldo = 1 THEN 1 ELSE -1 END signo,
           ISNULL((SELECT SUM(ISNULL(cpd.importeCargo, 0) - ISNULL(cpd.importeAbono, 0))
                   FROM tblCapturasPolizaDetalle cpd
                   INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
                   INNER JOIN tblNiveles nm ON nm.id = cpd.idCuentaContable
                   WHERE cp.idEmpresa = emp.id AND cp.idSucursal = suc.id AND cp.estado IN (1, 4@@ExtraLibro)
                     AND YEAR(cp.fecha) = YEAR('@@FechaInicio') AND cp.fecha < '@@FechaInicio'
                     AND (nm.lineaImpresion = n.lineaImpresion OR nm.lineaImpresion LIKE n.lineaImpresion + ' %')), 0) anterior,
           ISNULL((SELECT SUM(ISNULL(cpd.importeCargo, 0))
                   FROM tblCapturasPolizaDetalle cpd
                   INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
                   INNER JOIN tblNiveles nm ON nm.id = cpd.idCuentaContable
                   WHERE cp.idEmpresa = emp.id AND cp.idSucursal = suc.id AND cp.estado IN (1@@ExtraLibro)
                     AND cp.fecha BETWEEN '@@FechaInicio' AND '@@FechaFin'
                     AND (nm.lineaImpresion = n.lineaImpresion OR nm.lineaImpresion LIKE n.lineaImpresion + ' %')), 0) cargos,
           ISNULL((SELECT SUM(ISNULL(cpd.importeAbono, 0))
                   FROM tblCapturasPolizaDetalle cpd
                   INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
                   INNER JOIN tblNiveles nm ON nm.id = cpd.idCuentaContable
                   WHERE cp.idEmpresa = emp.id AND cp.idSucursal = suc.id AND cp.estado IN (1@@ExtraLibro)
                     AND cp.fecha BETWEEN '@@FechaInicio' AND '@@FechaFin'
                     AND (nm.lineaImpresion = n.lineaImpresion OR nm.lineaImpresion LIKE n.lineaImpresion + ' %')), 0) abonos,
           (SELECT COUNT(*) FROM tblCuentasContables hijo WHERE hijo.idPadreNivel = cc.idNivel) hijos,
           CONVERT(varchar, ISNULL(cc.idNaturalezaSaldo, 0)) naturaleza, ISNULL(cc.codigoAgrupadorSAT, '') codigoSAT
    FROM tblCuentasContables cc
    INNER JOIN tblNiveles n ON n.id = cc.idNivel
    INNER JOIN tblEmpresas emp ON emp.id = cc.idEmpresa
    INNER JOIN tblSucursales suc ON suc.idEmpresa = emp.id
    WHERE 1 = 1
    @@Where
) r
ORDER BY r.empClave, r.sucClave@@TipoClave, r.linea
