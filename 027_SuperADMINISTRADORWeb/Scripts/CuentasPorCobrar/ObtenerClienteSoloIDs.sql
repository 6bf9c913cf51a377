-- The customer of a key in a company and branch as the customer screens read it (ServiciosCliente.ObtenerClienteSoloIDs,
-- 027): the caller replaces @@Clave, @@IdEmpresa and @@IdSucursal and reads the 260 columns by position; one row for
-- each of the customer's quotation contacts (columns 167-170) and contacts (171-185), the first row for the rest. The
-- values that the schema does not keep come as their empty form (null, 0, false or '').
-- Columns: 0-2 company, 3-5 branch, 6 id, 7 key, 8 name, 9 short name, 17 RFC, 18 CURP, 19 address (121-139 its
-- fields), 27-30 group, 31-34 report-totals group, 38 credit limit, 43-45 price list, 49-54 payment terms (142 their
-- kind's key), 66-71 sellers, 77 addenda, 78 credit suspended, 79-82 added, withdrawn, changed and comments, 88-90 the
-- user who changed it, 148 discount, 154 no series remarks, 155 sales route, 159 and 210 tax registry abroad, 164-165
-- CRM e-mails and phones, 167-170 quotation contact, 192 PPD "to be defined" allowed, 237 credit suspended
-- automatically, 253 SAT tax regime.
SELECT emp.id, emp.clave, emp.nombre, suc.id, suc.clave, suc.nombre, c.id, c.clave, c.nombre, c.nombreCorto,
       CAST(NULL AS varchar(250)), CAST(NULL AS int), CAST(NULL AS int), 0, '', CAST(0 AS bit), CAST(NULL AS bit),
       ISNULL(c.rfc, ''), ISNULL(c.curp, ''), c.idDireccion, CAST(NULL AS int), CAST(NULL AS int), 0, '',
       CAST(NULL AS int), 0, '', g.id, g.clave, g.nombre, ISNULL(g.tipo, 0), tr.id, tr.clave, tr.nombre,
       ISNULL(tr.tipo, 0), CAST(NULL AS int), 0, '', c.limiteCredito, CAST(NULL AS decimal(18,6)), CAST(NULL AS int),
       0, '', lp.id, lp.clave, lp.nombre, CAST(NULL AS int), 0, '', fp.id, fp.clave, fp.nombre, fp.numeroDias,
       fp.numeroPagos, ISNULL(fp.tipo, 0), CAST(NULL AS int), 0, '', '', '', CAST(NULL AS int), 0, '',
       CAST(NULL AS int), 0, '', v1.id, v1.clave, v1.nombre, v2.id, v2.clave, v2.nombre, CAST(NULL AS int), 0, '',
       '', '', ISNULL(c.addenda, ''), c.suspenderCredito, c.alta, c.baja, c.cambio, ISNULL(c.comentarios, ''), '',
       '', '', '', '', ISNULL(u.id, 0), ISNULL(u.clave, 0), ISNULL(u.nombre, ''), CAST(NULL AS bit), '',
       CAST(NULL AS int), '', 0, CAST(NULL AS int), '', 0, CAST(NULL AS int), '', 0, CAST(NULL AS int), '', 0,
       CAST(NULL AS int), '', 0, CAST(NULL AS int), '', 0, CAST(NULL AS int), '', 0, CAST(NULL AS int), '', 0,
       CAST(NULL AS int), '', 0, '', d.geneCalle, d.geneCiudad, d.geneColonia, d.geneCP, d.geneEntre, d.geneEstado,
       '', '', '', d.geneEstadoNombre, d.geneInternet, d.geneMunicipio, d.geneNumeroExterior, d.geneNumeroInterior,
       d.genePais, '', '', d.genePaisNombre, d.geneTelefono, CAST(NULL AS bit), CAST(NULL AS int),
       ISNULL(tcp.clave, 0), '', CAST(NULL AS bit), CAST(NULL AS int), 0, '', c.descuento, CAST(NULL AS int), 0, '',
       CAST(NULL AS bit), CAST(NULL AS int), c.noImprimirObservacionesSerie, c.codigoRutaVenta, CAST(NULL AS int), 0,
       CAST(NULL AS varchar(250)), c.registroFiscalPaisResidencia, '', '', CAST(0 AS bit), 0,
       ISNULL(c.correosCRM, ''), ISNULL(c.telefonosCRM, ''), 0, ISNULL(cc.id, 0), ISNULL(cc.correo, ''),
       ISNULL(cc.nombre, ''), ISNULL(cc.comentario, ''), ISNULL(ct.id, 0), ISNULL(ct.orden, 0), ISNULL(ct.nombre, ''),
       ISNULL(ct.puesto, ''), ISNULL(ct.correo, ''), ISNULL(ct.enviarCF, CAST(0 AS bit)), ISNULL(ct.esParaREP, CAST(0 AS bit)),
       ISNULL(ct.saldo, CAST(0 AS bit)), ISNULL(ct.messenger, ''), ISNULL(ct.telTrabajo, ''), ISNULL(ct.telCasa, ''),
       ISNULL(ct.celular, ''), ISNULL(ct.nextel, ''), ISNULL(ct.fax, ''), ISNULL(ct.otros, ''), '', CAST(0 AS bit), 0, CAST(0 AS bit), 0, 0,
       c.permiteNoPorDefinirENPPD, '', CAST(0 AS bit), CAST(0 AS bit), CAST(0 AS bit), CAST(0 AS bit),
       CAST(0 AS bit), CAST(0 AS bit), 0, 0, CAST(0 AS bit), CAST(0 AS bit), CAST(0 AS bit), CAST(0 AS bit),
       CAST(0 AS bit), CAST(0 AS bit), 0, 0, ISNULL(c.registroFiscalPaisResidencia, ''), 0, '', '', '', '', '', '',
       '', '', '', '', '', '', '', '', 0, '', '', '', '', '', '', '', '', '', CAST(0 AS decimal(18,6)),
       c.suspenderCreditoAutomatico, 0, '', '', '', '', '', '', '', '', '', '', '', '', '', '',
       ISNULL(c.idRegimenSAT, 0), '', '', '', 0, CAST(0 AS bit), ''
FROM tblClientes c WITH(NOLOCK)
LEFT JOIN tblEmpresas emp WITH(NOLOCK) ON emp.id = c.idEmpresa
LEFT JOIN tblSucursales suc WITH(NOLOCK) ON suc.id = c.idSucursal
LEFT JOIN tblDirecciones d WITH(NOLOCK) ON d.id = c.idDireccion
LEFT JOIN tblGrupos g WITH(NOLOCK) ON g.id = c.idGrupo
LEFT JOIN tblTotalesReportes tr WITH(NOLOCK) ON tr.id = c.idTotalReporte
LEFT JOIN tblListaDePrecios lp WITH(NOLOCK) ON lp.id = c.idListaDePrecio
LEFT JOIN tblFormasPago fp WITH(NOLOCK) ON fp.id = c.idFormaPago
LEFT JOIN tblTiposCondicionesPago tcp WITH(NOLOCK) ON tcp.id = fp.tipo
LEFT JOIN tblUsuarios v1 WITH(NOLOCK) ON v1.id = c.idVendedorAsignado
LEFT JOIN tblUsuarios v2 WITH(NOLOCK) ON v2.id = c.idVendedorAsignado2
LEFT JOIN tblUsuarios u WITH(NOLOCK) ON u.id = c.codigoUsuario
LEFT JOIN tblContactosCotizacion cc WITH(NOLOCK) ON cc.idCliente = c.id
LEFT JOIN tblContactosClientes ccl WITH(NOLOCK) ON ccl.idCliente = c.id
LEFT JOIN tblContactos ct WITH(NOLOCK) ON ct.id = ccl.idContacto
WHERE c.clave = @@Clave AND c.idEmpresa = @@IdEmpresa AND c.idSucursal = @@IdSucursal
ORDER BY cc.id, ct.id
