-- The customers' analytical relations summed by company, branch, account and customer (ServiciosMovimientoCXC.
-- ObtenerRelacionesAnaliticasTotalesPorSucursal_old, 027): the balance before @@FechaInicio, the charges and credits
-- (with their differences) from @@FechaInicio to @@FechaFin (yyyymmdd) and the balance after, of the lines not
-- cancelled. The caller also replaces @@Where (" and <filter>" on emp, suc, ccxc, c, ct), @@FiltroNotaCredito,
-- @@NoMostrarEmpleados and @@OrderBy2 (the columns' names); @@MesInicio, @@MesFin, @@Anio, @@TipoReporte, @@OrderBy3
-- and @@NotaCreditoNegativo are not needed here.
-- Columns: 0-2 company's id, key and name, 3-5 branch's, 6-8 account's, 9-11 customer's, 12 balance before, 13 charges,
-- 14 credits, 15 balance after.
SELECT EmpresaId, EmpresaClave, EmpresaNombre, SucursalId, SucursalClave, SucursalNombre, CuentaId, CuentaClave,
       CuentaNombre, ClienteId, ClienteClave, ClienteNombre, SaldoAnterior, Cargos, Abonos,
       SaldoAnterior + Cargos - Abonos AS SaldoActual
FROM (SELECT emp.id AS EmpresaId, emp.clave AS EmpresaClave, emp.nombre AS EmpresaNombre,
             suc.id AS SucursalId, suc.clave AS SucursalClave, suc.nombre AS SucursalNombre,
             ccxc.id AS CuentaId, ccxc.clave AS CuentaClave, ccxc.nombre AS CuentaNombre,
             c.id AS ClienteId, c.clave AS ClienteClave, c.nombre AS ClienteNombre,
             SUM(CASE WHEN CONVERT(varchar, m.fecha, 112) < '@@FechaInicio' THEN ISNULL(md.importeCargo, 0) - ISNULL(md.importeAbono, 0) ELSE 0 END) AS SaldoAnterior,
             SUM(CASE WHEN CONVERT(varchar, m.fecha, 112) >= '@@FechaInicio' AND md.cargoAbono = 'C' THEN ISNULL(md.importeCargo, 0) + ISNULL(md.diferencia, 0) ELSE 0 END) AS Cargos,
             SUM(CASE WHEN CONVERT(varchar, m.fecha, 112) >= '@@FechaInicio' AND md.cargoAbono = 'A' THEN ISNULL(md.importeAbono, 0) + ISNULL(md.diferencia, 0) ELSE 0 END) AS Abonos
      FROM tblMovimientosCXCDetalle md WITH(NOLOCK)
      INNER JOIN tblMovimientosCXC m WITH(NOLOCK) ON m.id = md.idMovimientoCXC
      INNER JOIN tblEmpresas emp WITH(NOLOCK) ON emp.id = m.idEmpresa
      INNER JOIN tblSucursales suc WITH(NOLOCK) ON suc.id = m.idSucursal
      INNER JOIN tblCuentasDeCuentasPorCobrar ccxc WITH(NOLOCK) ON ccxc.id = md.idcxc
      INNER JOIN tblClientes c WITH(NOLOCK) ON c.id = md.idCliente
      LEFT JOIN tblConceptosCargosAbonosCuentasPorCobrar con WITH(NOLOCK) ON con.id = md.idConceptoCargoAbonoCXC
      LEFT JOIN tblTiposConceptosCargosAbonosCuentasPorCobrar ct WITH(NOLOCK) ON ct.id = con.idTipo
      WHERE md.fechaCancelacion IS NULL AND CONVERT(varchar, m.fecha, 112) <= '@@FechaFin'
            @@Where @@FiltroNotaCredito @@NoMostrarEmpleados
      GROUP BY emp.id, emp.clave, emp.nombre, suc.id, suc.clave, suc.nombre, ccxc.id, ccxc.clave, ccxc.nombre,
               c.id, c.clave, c.nombre) relaciones
ORDER BY @@OrderBy2
