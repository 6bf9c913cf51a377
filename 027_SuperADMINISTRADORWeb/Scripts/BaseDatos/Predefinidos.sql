-- Predefined rows of a new company database, run by ServiciosBaseDatos.CargarPredefinidosSQL:
-- profile 1, the supervisor profile that the repair gives every menu of the system;
-- currency 1 and payment terms 1 and 2, which a new customer takes by default (Cliente: FormaPago 2,
-- MonedaNormalVenta 1; the installation assistant's first customer alike).
IF (SELECT COUNT(*) FROM tblPerfiles) = 0
    INSERT INTO tblPerfiles (clave, nombre, accesoWeb) VALUES (1, 'SUPERVISOR', 1)
IF (SELECT COUNT(*) FROM tblMonedas) = 0
    INSERT INTO tblMonedas (clave, nombre, claveEstandarMoneda) VALUES (1, 'PESOS', 'MXN')
IF (SELECT COUNT(*) FROM tblFormasPago) = 0
BEGIN
    INSERT INTO tblFormasPago (clave, nombre, numeroPagos, numeroDias) VALUES (1, 'CONTADO', 1, 0)
    INSERT INTO tblFormasPago (clave, nombre, numeroPagos, numeroDias) VALUES (2, 'CREDITO', 1, 30)
END
-- #22: the company classes of the licence check (ServiciosEmpresa.ValidarAcceso gives ids 1-4 the letters N, F, D, C;
-- the installation assistant reads the same letters), named by this project for their letters; the kinds of sales
-- document a new company issues (tblDocumentosVentas, whose ids the sales documents point at; the sales code names
-- Factura, Remision, Pedido and Cotizacion); the US dollar beside the peso.
IF (SELECT COUNT(*) FROM tblClasesEmpresa) = 0
BEGIN
    INSERT INTO tblClasesEmpresa (clave, nombre) VALUES (1, 'NORMAL')
    INSERT INTO tblClasesEmpresa (clave, nombre) VALUES (2, 'FRANQUICIA')
    INSERT INTO tblClasesEmpresa (clave, nombre) VALUES (3, 'DISTRIBUIDOR')
    INSERT INTO tblClasesEmpresa (clave, nombre) VALUES (4, 'CORPORATIVO')
END
IF (SELECT COUNT(*) FROM tblDocumentosVentas) = 0
BEGIN
    INSERT INTO tblDocumentosVentas (clave, nombre) VALUES (1, 'FACTURA')
    INSERT INTO tblDocumentosVentas (clave, nombre) VALUES (2, 'REMISION')
    INSERT INTO tblDocumentosVentas (clave, nombre) VALUES (3, 'NOTA DE CREDITO')
    INSERT INTO tblDocumentosVentas (clave, nombre) VALUES (4, 'PEDIDO')
    INSERT INTO tblDocumentosVentas (clave, nombre) VALUES (5, 'COTIZACION')
END
IF (SELECT COUNT(*) FROM tblMonedas WHERE claveEstandarMoneda = 'USD') = 0
    INSERT INTO tblMonedas (clave, nombre, claveEstandarMoneda) VALUES (2, 'DOLARES', 'USD')
