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
-- #28: the costing methods of an inventory account, numbered as enumTipoCosteoArticulo.
IF (SELECT COUNT(*) FROM tblTiposCostoVenta) = 0
BEGIN
    INSERT INTO tblTiposCostoVenta (id, clave, nombre) VALUES (1, 1, 'PROMEDIO')
    INSERT INTO tblTiposCostoVenta (id, clave, nombre) VALUES (2, 2, 'UEPS')
    INSERT INTO tblTiposCostoVenta (id, clave, nombre) VALUES (3, 3, 'PEPS')
    INSERT INTO tblTiposCostoVenta (id, clave, nombre) VALUES (4, 4, 'MANUAL')
    INSERT INTO tblTiposCostoVenta (id, clave, nombre) VALUES (5, 5, 'ULTIMA COMPRA')
    INSERT INTO tblTiposCostoVenta (id, clave, nombre) VALUES (6, 6, 'ACUMULATIVO')
    INSERT INTO tblTiposCostoVenta (id, clave, nombre) VALUES (7, 7, 'IDENTIFICADO')
END
