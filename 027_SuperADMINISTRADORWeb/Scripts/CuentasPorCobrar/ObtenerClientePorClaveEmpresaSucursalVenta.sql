-- The customer of a key in a company and branch as the sale screen reads it (ServiciosCliente.
-- ObtenerClientePorClaveEmpresaSucursalVenta, 027): the caller replaces @@Clave, @@IdEmpresa and @@IdSucursal and reads
-- the columns by position. The values that tblClientes does not keep come as their empty form (null, 0, false or '').
-- Columns: 0 id, 1 rfc, 2 sale limit, 3 name, 4 delivery channel, 5 delivery kind, 6 key, 7-10 payment terms' id, key,
-- name and kind, 11 unused, 12 credit limit, 13 account number, 14 credit suspended, 15-16 sellers, 17 sale currency,
-- 18 VAT included, 19 no VAT, 20-22 payment method's id, key and name, 23 addenda, 24 account number, 25 invoice field,
-- 26 terms' days, 27 withdrawn on, 28 VAT calculation, 29-30 price lists, 31 discount, 32-34 consignee, 35 global
-- discount, 36 sales route, 37 cost list for sale, 38-39 other account numbers, 40 no advance payments, 41 collector,
-- 42 head customer, 43 CRM phones, 44 CRM e-mails, 45 CFDI use, 46 second payment method, 47 second currency, 48 sale
-- currency, 49 bank, 50 bank account, 51 predefined form of payment, 52 points card, 53 asks department, 54 comments,
-- 55 other comments, 56 minimum margin, 57 sales account, 58 credit not checked, 59 sales accounts filter.
SELECT c.id, c.rfc, CAST(NULL AS decimal(18,6)), c.nombre, CAST(NULL AS int), CAST(NULL AS int), c.clave,
       fp.id, ISNULL(fp.clave, 0), fp.nombre, ISNULL(fp.tipo, 0), 0,
       c.limiteCredito, CAST(NULL AS varchar(250)), c.suspenderCredito, c.idVendedorAsignado, c.idVendedorAsignado2,
       CAST(NULL AS int), CAST(NULL AS bit), CAST(NULL AS bit), CAST(NULL AS int), 0, '',
       c.addenda, CAST(NULL AS varchar(250)), CAST(NULL AS int), ISNULL(fp.numeroDias, 0), c.baja, CAST(NULL AS int),
       c.idListaDePrecio, CAST(NULL AS int), c.descuento, CAST(NULL AS int), 0, '', CAST(NULL AS bit),
       ISNULL(c.codigoRutaVenta, ''), CAST(NULL AS bit), '', '', CAST(0 AS bit), 0, 0,
       ISNULL(c.telefonosCRM, ''), ISNULL(c.correosCRM, ''), 0, 0, 0, 0, 0, '', 0, '', CAST(0 AS bit),
       ISNULL(c.comentarios, ''), '', CAST(0 AS decimal(18,6)), 0, CAST(0 AS bit), ''
FROM tblClientes c WITH(NOLOCK)
LEFT JOIN tblFormasPago fp WITH(NOLOCK) ON fp.id = c.idFormaPago
WHERE c.clave = @@Clave AND c.idEmpresa = @@IdEmpresa AND c.idSucursal = @@IdSucursal
