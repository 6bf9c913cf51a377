-- The entries and their lines as CapturaPolizaDAO (025) reads them by position, after it replaces:
-- @@Tipo 1: the entries (@@Top, @@1Where: " and ..." filters on emp, suc, tp, cp and us, the user's branches, which may
--           end in an order by), 2: how many entries match @@2Where, 3: the lines of the entries (@@3Where on cpd).
-- The tax-authority captures of a line (@@Tipo 11-16, @@1xWhere) are not read: no line counts any (columns 29-34).
-- Values that no table of the schema holds (a cheque's number and kind, the purchase or transfer of the entry, an
-- account's bank, currency and origin account) come as 0 or ''; a line's VAT recovery comes whole, as the DIOT reads it.
IF @@Tipo = 1
BEGIN
    SELECT @@Top cp.id, cp.idEmpresa, ISNULL(cp.idSucursal, 0), ISNULL(cp.idTipoPoliza, 0), cp.clave, cp.mes, cp.fecha,
           ISNULL(cp.concepto, ''), cp.estado, CAST(0 AS bit), 0, ISNULL(cp.alta, cp.fecha), cp.baja, cp.cambio,
           ISNULL(cp.comentarios, ''), ISNULL(u.id, 0), ISNULL(u.clave, 0), ISNULL(u.nombre, ''), ISNULL(tp.clave, ''),
           ISNULL(tp.nombre, ''), 0, emp.nombre, ISNULL(suc.nombre, ''), emp.clave, ISNULL(suc.clave, 0), 0,
           CAST(0 AS bigint), CAST(CASE WHEN cp.estado = 7 THEN 1 ELSE 0 END AS bit), 0
    FROM tblCapturasPoliza cp
    INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
    INNER JOIN tblSucursales suc ON suc.id = cp.idSucursal
    INNER JOIN tblUsuarioSucursales us ON us.idSucursal = cp.idSucursal
    LEFT JOIN tblTiposPolizas tp ON tp.id = cp.idTipoPoliza
    LEFT JOIN tblUsuarios u ON u.id = cp.codigoUsuario
    WHERE 1 = 1 @@1Where
END
IF @@Tipo = 2
BEGIN
    SELECT COUNT(cp.id)
    FROM tblCapturasPoliza cp
    INNER JOIN tblEmpresas emp ON emp.id = cp.idEmpresa
    INNER JOIN tblSucursales suc ON suc.id = cp.idSucursal
    INNER JOIN tblUsuarioSucursales us ON us.idSucursal = cp.idSucursal
    LEFT JOIN tblTiposPolizas tp ON tp.id = cp.idTipoPoliza
    WHERE 1 = 1 @@2Where
END
IF @@Tipo = 3
BEGIN
    SELECT cpd.id, cpd.orden, ISNULL(cpd.idCapturaSAT, 0), cp.mes, ISNULL(cpd.idCuentaContable, 0), ISNULL(n.lineaImpresion, ''),
           ISNULL(n.numeroNivel, 0), (SELECT COUNT(h.id) FROM tblCuentasContables h WHERE h.idPadreNivel = n.id), ISNULL(n.nombre, ''),
           ISNULL(cc.idPadreNivel, 0), ISNULL(cpd.idCentroCosto, 0), ISNULL(cpd.concepto, ''), cpd.importeCargo, cpd.importeAbono,
           ISNULL(cpd.factura, ''), cpd.fechaFactura, ISNULL(cpd.subTotalGravado, 0), ISNULL(cpd.ivaGravado, 0), ISNULL(cpd.isrRetenido, 0),
           ISNULL(cpd.ivaRetenido, 0), ISNULL(cpd.subTotalExcento, 0), ISNULL(cpd.subTotalTasaCero, 0),
           ISNULL(cpd.idProveedor, 0), ISNULL(p.clave, 0), ISNULL(p.nombre, ''),
           ISNULL(nc.lineaImpresion, ''), ISNULL(nc.numeroNivel, 0), (SELECT COUNT(h.id) FROM tblCentrosCostos h WHERE h.idPadreNivel = nc.id), ISNULL(nc.nombre, ''),
           0, 0, 0, 0, 0, 0, ISNULL(p.rfc, ''),
           ISNULL(cxp.id, 0), ISNULL(cxp.idEmpresa, 0), ISNULL(cxp.factura, ''), cxp.fecha, ISNULL(cxp.importeCargo, 0), ISNULL(cxp.importeAbono, 0),
           ISNULL(cxp.pagada, 0), ISNULL(cxp.idProveedor, 0), ISNULL(pc.clave, 0), ISNULL(pc.nombre, ''), ISNULL(pc.rfc, ''),
           ISNULL(cxp.concepto, ''), ISNULL(cxp.automatica, 0), cxp.fechaVencimiento, ISNULL(cxp.porcentajeProntoPago, 0),
           ISNULL(cxp.idCarteraContabilidadCXPTipo, 0), ISNULL(ct.clave, 0), ISNULL(ct.nombre, ''),
           ISNULL(cpd.otro, 0), ISNULL(cpd.descuento, 0), ISNULL(cpd.referenciaConciliacion, ''), 0, 0, ''
    FROM tblCapturasPolizaDetalle cpd
    INNER JOIN tblCapturasPoliza cp ON cp.id = cpd.idCapturaPoliza
    LEFT JOIN tblNiveles n ON n.id = cpd.idCuentaContable
    LEFT JOIN tblCuentasContables cc ON cc.idNivel = cpd.idCuentaContable
    LEFT JOIN tblNiveles nc ON nc.id = cpd.idCentroCosto
    LEFT JOIN tblProveedores p ON p.id = cpd.idProveedor
    LEFT JOIN tblCarteraContabilidadCXP cxp ON cxp.id = cpd.idCarteraContabilidadCXP
    LEFT JOIN tblProveedores pc ON pc.id = cxp.idProveedor
    LEFT JOIN tblCarteraContabilidadCXPTipo ct ON ct.id = cxp.idCarteraContabilidadCXPTipo
    WHERE 1 = 1 @@3Where
    ORDER BY cpd.orden
END
