-- The aged balances of the receivables (ServiciosMovimientoCXC.ObtenerAntiguedadSaldos and ObtenerImportesCartera, 027):
-- each charge (cargoAbono 'C', not cancelled) dated up to the cut-off date with what its credits (cargoAbono 'A', not
-- cancelled, dated up to the cut-off, of the same customer and account, naming its series and folio as the document they
-- affect, with their differences) have paid of it.
-- The caller replaces @@FechaFin (yyyymmdd), @@Where (" and <filter>" on emp, suc, cxc, cliente, consignado, grupoTipo,
-- grupo, vendedor, cobrador, md and m, or empty), @@OrderBy ("order by ..." on the same), @@SoloComprobantesConSaldo (0:
-- only the charges with a balance, 1: all) and @@whereSucursal (a statement on #tblSaldos by sucursalClave, or empty).
-- Columns: 0 the order, 1 the line's id, 2-4 the company's id, key and name, 5-7 the branch's, 8-10 the account's, 11-13
-- the consignee's (0 and '' when none), 14-17 the customer's id, key, name and RFC, 18-20 its payment terms' name, days
-- and credit limit, 21 the line's payment method, 22 the movement's date, 23 the due date, 24 the series, 25 the folio,
-- 26 the amount charged, 27 the amount paid, 28 the balance, 29-30 the collector's key and name (0 and ''), 31 the sales
-- document, 32-34 the customer's region (none kept: null, 0, ''), 35-37 its group's id, key and name, 38-40 its seller's.
CREATE TABLE #tblSaldos (
    orden int IDENTITY(1,1) NOT NULL,
    id bigint, empresaId int, empresaClave int, empresaNombre varchar(250), sucursalId int, sucursalClave int,
    sucursalNombre varchar(250), cuentaId int, cuentaClave int, cuentaNombre varchar(250), consignadoId int,
    consignadoClave int, consignadoNombre varchar(250), clienteId int, clienteClave int, clienteNombre varchar(250),
    clienteRfc varchar(250), condicion varchar(250), diasCredito int, limiteCredito decimal(18,6), metodo varchar(250),
    fecha datetime, fechaVencimiento datetime, docuSerie varchar(25), docuNumero bigint, importeCargo decimal(18,6),
    importeAbonado decimal(18,6), saldo decimal(18,6), cobradorClave int, cobradorNombre varchar(250), idVenta bigint,
    regionId int, regionClave int, regionNombre varchar(250), grupoId int, grupoClave int, grupoNombre varchar(250),
    vendedorId int, vendedorClave int, vendedorNombre varchar(250)
)
INSERT INTO #tblSaldos (id, empresaId, empresaClave, empresaNombre, sucursalId, sucursalClave, sucursalNombre, cuentaId,
    cuentaClave, cuentaNombre, consignadoId, consignadoClave, consignadoNombre, clienteId, clienteClave, clienteNombre,
    clienteRfc, condicion, diasCredito, limiteCredito, metodo, fecha, fechaVencimiento, docuSerie, docuNumero,
    importeCargo, importeAbonado, saldo, cobradorClave, cobradorNombre, idVenta, regionId, regionClave, regionNombre,
    grupoId, grupoClave, grupoNombre, vendedorId, vendedorClave, vendedorNombre)
SELECT md.id, emp.id, emp.clave, emp.nombre, suc.id, suc.clave, suc.nombre, cxc.id, cxc.clave, cxc.nombre,
       ISNULL(consignado.id, 0), ISNULL(consignado.clave, 0), ISNULL(consignado.nombre, ''),
       cliente.id, cliente.clave, cliente.nombre, ISNULL(cliente.rfc, ''),
       ISNULL(fp.nombre, ''), ISNULL(fp.numeroDias, 0), ISNULL(cliente.limiteCredito, 0), ISNULL(mpi.nombre, ''),
       m.fecha, ISNULL(md.fechaVencimiento, m.fecha), ISNULL(md.docuSerie, ''), ISNULL(md.docuNumero, 0),
       ISNULL(md.importeCargo, 0), pagos.abonado, ISNULL(md.importeCargo, 0) - pagos.abonado,
       ISNULL(cobrador.clave, 0), ISNULL(cobrador.nombre, ''), ISNULL(md.idVenta, 0),
       NULL, 0, '', grupo.id, grupo.clave, grupo.nombre, vendedor.id, vendedor.clave, vendedor.nombre
FROM tblMovimientosCXCDetalle md
INNER JOIN tblMovimientosCXC m ON m.id = md.idMovimientoCXC
INNER JOIN tblEmpresas emp ON emp.id = m.idEmpresa
INNER JOIN tblSucursales suc ON suc.id = m.idSucursal
INNER JOIN tblCuentasDeCuentasPorCobrar cxc ON cxc.id = md.idcxc
INNER JOIN tblClientes cliente ON cliente.id = md.idCliente
LEFT JOIN tblConsignadosA consignado ON consignado.id = md.idConsignado
LEFT JOIN tblFormasPago fp ON fp.id = cliente.idFormaPago
LEFT JOIN tblMetodosPagosIngresos mpi ON mpi.id = md.idMetodo
LEFT JOIN tblUsuarios cobrador ON cobrador.id = md.idCobrador
LEFT JOIN tblGrupos grupo ON grupo.id = cliente.idGrupo
LEFT JOIN tblGruposTipo grupoTipo ON grupoTipo.id = grupo.idGrupoTipo
LEFT JOIN tblUsuarios vendedor ON vendedor.id = cliente.idVendedorAsignado
INNER JOIN (SELECT cargo.id AS idCargo,
                   ISNULL((SELECT SUM(ISNULL(ab.importeAbono, 0) + ISNULL(ab.diferencia, 0))
                           FROM tblMovimientosCXCDetalle ab
                           INNER JOIN tblMovimientosCXC mab ON mab.id = ab.idMovimientoCXC
                           WHERE ab.cargoAbono = 'A' AND ab.fechaCancelacion IS NULL AND ab.idCliente = cargo.idCliente
                             AND ab.idcxc = cargo.idcxc AND ISNULL(ab.docuAfectaSerie, '') = ISNULL(cargo.docuSerie, '')
                             AND ab.docuAfectaNumero = cargo.docuNumero
                             AND CONVERT(varchar, mab.fecha, 112) <= '@@FechaFin'), 0) AS abonado
            FROM tblMovimientosCXCDetalle cargo
            WHERE cargo.cargoAbono = 'C') pagos ON pagos.idCargo = md.id
WHERE md.cargoAbono = 'C' AND md.fechaCancelacion IS NULL AND CONVERT(varchar, m.fecha, 112) <= '@@FechaFin'
  AND (@@SoloComprobantesConSaldo = 1 OR ISNULL(md.importeCargo, 0) - pagos.abonado <> 0) @@Where
@@OrderBy
@@whereSucursal
SELECT orden, id, empresaId, empresaClave, empresaNombre, sucursalId, sucursalClave, sucursalNombre, cuentaId, cuentaClave,
       cuentaNombre, consignadoId, consignadoClave, consignadoNombre, clienteId, clienteClave, clienteNombre, clienteRfc,
       condicion, diasCredito, limiteCredito, metodo, fecha, fechaVencimiento, docuSerie, docuNumero, importeCargo,
       importeAbonado, saldo, cobradorClave, cobradorNombre, idVenta, regionId, regionClave, regionNombre, grupoId,
       grupoClave, grupoNombre, vendedorId, vendedorClave, vendedorNombre
FROM #tblSaldos
ORDER BY orden
DROP TABLE #tblSaldos
