-- The bank-reconciliation settings of the user @@IdUsuario (ServiciosIndicacionConciliacion.ObtenerIndicadores reads
-- the first row by position): the settings' id, key and period; the company, branch and treasury account (its level,
-- parent and accounting code); the flags of the statement's signs, document digits, file series, dollars, locked
-- account and printing line; the audit dates, comment and user; the series; the no-import-reference flag.
select ic.id, ic.clave, ic.fechaInicio, ic.fechaFin,
       e.id, e.clave, e.nombre,
       s.id, s.clave, s.nombre,
       n.id, n.clave, n.nombre, n.lineaImpresion, n.numeroNivel, isnull(ct.idPadreNivel, 0),
       isnull(ic.bancariaDeudora, 0), isnull(ic.clienteDeudora, 0), isnull(ic.proveedoresAcreedora, 0),
       isnull(ic.digitoDocumento, 0), isnull(ic.serieArchivo, ''), isnull(ic.enDolares, 0), isnull(ic.bloquearCT, 0),
       isnull(ic.lineaImpresion, 0),
       ic.alta, ic.baja, ic.cambio, isnull(ic.comentarios, ''),
       u.id, u.clave, u.nombre,
       se.id, se.clave, se.nombre,
       isnull(ic.noImportarReferencia, 0), isnull(ct.codigoContable, '')
from tblIndicacionConciliacion ic
inner join tblEmpresas e on e.id = ic.idEmpresa
inner join tblSucursales s on s.id = ic.idSucursal
inner join tblNiveles n on n.id = ic.idCt
inner join tblCuentasTesoreriaNivel ct on ct.idNivel = ic.idCt
inner join tblUsuarios u on u.id = ic.codigoUsuario
inner join tblIndicacionConciliacionSeries se on se.id = ic.idSerie
where ic.codigoUsuario = @@IdUsuario
order by ic.id
