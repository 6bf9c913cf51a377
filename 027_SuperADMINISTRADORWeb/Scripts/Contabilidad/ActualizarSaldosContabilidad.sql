-- The entries whose month is out of step with their date (ContabilidadController.ActualizarSaldosContabilidad, 015
-- RepararSaldosMensuales). The caller replaces @@Where (" and ..." on tp (the entry's kind), cp (the entry: its date,
-- as CONVERT(varchar, cp.fecha, 112), and number), emp and suc) and @@Tipo:
-- 1: those entries: id, company's id, branch's id, kind's key, number and date;
-- 2: their month (tblCapturasPoliza.mes, what the monthly balances add by) set to the month of their date.
-- Only entries of the year (estado 1) are taken: the opening (mes 0) and closing (mes 13) entries keep theirs.
CREATE TABLE #tblPolizas (id int)

INSERT INTO #tblPolizas (id)
SELECT cp.id
FROM tblCapturasPoliza cp
INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
LEFT JOIN tblSucursales suc ON suc.id = cp.idSucursal
INNER JOIN tblTiposPolizas tp ON tp.id = cp.idTipoPoliza
WHERE cp.estado = 1 AND cp.mes <> MONTH(cp.fecha)
@@Where

IF @@Tipo = 1
BEGIN
    SELECT cp.id, cp.idEmpresa, ISNULL(cp.idSucursal, 0), tp.clave, cp.clave, cp.fecha
    FROM tblCapturasPoliza cp
    INNER JOIN tblTiposPolizas tp ON tp.id = cp.idTipoPoliza
    WHERE cp.id IN (SELECT id FROM #tblPolizas)
    ORDER BY cp.fecha, cp.clave
END
ELSE
BEGIN
    UPDATE tblCapturasPoliza SET mes = MONTH(fecha) WHERE id IN (SELECT id FROM #tblPolizas)
END

DROP TABLE #tblPolizas
