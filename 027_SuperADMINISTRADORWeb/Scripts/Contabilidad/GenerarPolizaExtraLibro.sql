-- The lines of the accumulated off-book entry (ServiciosCapturaPoliza.GenerarPolizaExtraLibro, 015 CapturadePolizas "generar
-- póliza extralibro acumulada"). The caller replaces @@EmpresaId, @@SucursalId, @@FechaFin (the new entry's date,
-- yyyyMMdd), @@TipoPoliza and @@NumeroPoliza (the new entry's kind and number, not needed here).
-- A line per account: the balance of the lines of the branch's off-book entries (estado 6) of the year up to that date,
-- 'D' with the amount when the charges are more, 'H' when the credits are; accounts whose balance is nil are left out.
DECLARE @fecha datetime
SET @fecha = '@@FechaFin'

SELECT cpd.idCuentaContable,
       CASE WHEN SUM(cpd.importeCargo - cpd.importeAbono) > 0 THEN 'D' ELSE 'H' END,
       ABS(SUM(cpd.importeCargo - cpd.importeAbono))
FROM tblCapturasPolizaDetalle cpd
INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
WHERE cp.estado = 6
  AND cp.idEmpresa = @@EmpresaId
  AND cp.idSucursal = @@SucursalId
  AND cp.fecha >= DATEADD(day, 1 - DATEPART(dayofyear, @fecha), @fecha)
  AND cp.fecha < DATEADD(day, 1, @fecha)
GROUP BY cpd.idCuentaContable
HAVING SUM(cpd.importeCargo - cpd.importeAbono) <> 0
ORDER BY cpd.idCuentaContable
