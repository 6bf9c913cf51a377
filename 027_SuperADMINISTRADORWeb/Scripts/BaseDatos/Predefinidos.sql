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
-- #24: the kinds of sales document, by the keys the sales code compares (tblTiposDocumentos.clave).
IF (SELECT COUNT(*) FROM tblTiposDocumentos) = 0
BEGIN
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (1, 'TIQUE')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (5, 'COTIZACION')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (10, 'RECIBO DE SERVICIO')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (19, 'PEDIDO')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (21, 'REMISION')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (23, 'TRASPASO')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (24, 'REQUISICION')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (30, 'FACTURA')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (31, 'FACTURA OTROS SERVICIOS')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (40, 'CARGO A CUENTAS POR COBRAR')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (50, 'NOTA DE CREDITO')
    INSERT INTO tblTiposDocumentos (clave, nombre) VALUES (58, 'RECIBO ELECTRONICO DE PAGO')
END
-- #24: the fiscal schemes of a series (tblEsquemasCFDs.clave as the sales and purchase code compare it).
IF (SELECT COUNT(*) FROM tblEsquemasCFDs) = 0
BEGIN
    INSERT INTO tblEsquemasCFDs (clave, nombre) VALUES (10, 'SIN EFECTOS FISCALES')
    INSERT INTO tblEsquemasCFDs (clave, nombre) VALUES (60, 'CFD')
    INSERT INTO tblEsquemasCFDs (clave, nombre) VALUES (70, 'CFDI')
END
-- #24: the predefined sales document types point at their kind.
UPDATE tblDocumentosVentas SET idComprobanteTipo = (SELECT id FROM tblTiposDocumentos WHERE clave = 30) WHERE nombre = 'FACTURA' AND idComprobanteTipo IS NULL
UPDATE tblDocumentosVentas SET idComprobanteTipo = (SELECT id FROM tblTiposDocumentos WHERE clave = 21) WHERE nombre = 'REMISION' AND idComprobanteTipo IS NULL
UPDATE tblDocumentosVentas SET idComprobanteTipo = (SELECT id FROM tblTiposDocumentos WHERE clave = 50) WHERE nombre = 'NOTA DE CREDITO' AND idComprobanteTipo IS NULL
UPDATE tblDocumentosVentas SET idComprobanteTipo = (SELECT id FROM tblTiposDocumentos WHERE clave = 19) WHERE nombre = 'PEDIDO' AND idComprobanteTipo IS NULL
UPDATE tblDocumentosVentas SET idComprobanteTipo = (SELECT id FROM tblTiposDocumentos WHERE clave = 5) WHERE nombre = 'COTIZACION' AND idComprobanteTipo IS NULL
IF (SELECT COUNT(*) FROM tblEfectosCFD) = 0
BEGIN
    INSERT INTO tblEfectosCFD (clave, nombre) VALUES ('I', 'INGRESO')
    INSERT INTO tblEfectosCFD (clave, nombre) VALUES ('E', 'EGRESO')
    INSERT INTO tblEfectosCFD (clave, nombre) VALUES ('T', 'TRASLADO')
    INSERT INTO tblEfectosCFD (clave, nombre) VALUES ('P', 'PAGO')
END
UPDATE tblDocumentosVentas SET idEfecto = (SELECT id FROM tblEfectosCFD WHERE clave = 'E') WHERE nombre = 'NOTA DE CREDITO' AND idEfecto IS NULL
UPDATE tblDocumentosVentas SET idEfecto = (SELECT id FROM tblEfectosCFD WHERE clave = 'T') WHERE nombre = 'REMISION' AND idEfecto IS NULL
UPDATE tblDocumentosVentas SET idEfecto = (SELECT id FROM tblEfectosCFD WHERE clave = 'I') WHERE idEfecto IS NULL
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
-- #25: the states of a cash close (CorteCajaGeneral.EstadosCorteCaja: 3 is closed; the client shows 1 as in review, 2 as open)
IF (SELECT COUNT(*) FROM tblEstadosCortesCajaGeneral) = 0
BEGIN
    INSERT INTO tblEstadosCortesCajaGeneral (clave, nombre) VALUES (1, 'EN REVISION')
    INSERT INTO tblEstadosCortesCajaGeneral (clave, nombre) VALUES (2, 'ABIERTO')
    INSERT INTO tblEstadosCortesCajaGeneral (clave, nombre) VALUES (3, 'CERRADO')
END
-- #24: the kinds of currency (tblTiposMonedas: 1 national, as the sales code compares it, 2 foreign); the peso is
-- the national one, the other currencies foreign.
IF (SELECT COUNT(*) FROM tblTiposMonedas) = 0
BEGIN
    INSERT INTO tblTiposMonedas (clave, nombre) VALUES ('1', 'NACIONAL')
    INSERT INTO tblTiposMonedas (clave, nombre) VALUES ('2', 'EXTRANJERA')
END
UPDATE tblMonedas SET tipoMoneda = 1 WHERE claveEstandarMoneda = 'MXN' AND tipoMoneda IS NULL
UPDATE tblMonedas SET tipoMoneda = 2 WHERE claveEstandarMoneda <> 'MXN' AND tipoMoneda IS NULL
-- #22: the states of a technical-support request (1 new, as ObtenerSoportesNuevos reads it; 2 the solution screen's
-- default)
IF (SELECT COUNT(*) FROM tblEstadosSoporteTecnico) = 0
BEGIN
    INSERT INTO tblEstadosSoporteTecnico (clave, nombre) VALUES (1, 'NUEVO')
    INSERT INTO tblEstadosSoporteTecnico (clave, nombre) VALUES (2, 'RESUELTO')
    INSERT INTO tblEstadosSoporteTecnico (clave, nombre) VALUES (3, 'EN PROCESO')
END
-- #25: the months of the year (tblMeses), the key of the branches' monthly sales budgets
IF (SELECT COUNT(*) FROM tblMeses) = 0
    INSERT INTO tblMeses (clave, nombre) VALUES (1, 'ENERO'), (2, 'FEBRERO'), (3, 'MARZO'), (4, 'ABRIL'), (5, 'MAYO'), (6, 'JUNIO'), (7, 'JULIO'), (8, 'AGOSTO'), (9, 'SEPTIEMBRE'), (10, 'OCTUBRE'), (11, 'NOVIEMBRE'), (12, 'DICIEMBRE')
-- #25: the predefined currencies' singular and plural names (the sales analysis and the amounts in words read them)
UPDATE tblMonedas SET nombreSingular = 'PESO', nombrePlural = 'PESOS' WHERE claveEstandarMoneda = 'MXN' AND nombrePlural IS NULL
UPDATE tblMonedas SET nombreSingular = 'DOLAR', nombrePlural = 'DOLARES' WHERE claveEstandarMoneda = 'USD' AND nombrePlural IS NULL
-- #24: the kinds of payment condition (tblTiposCondicionesPago, 1 cash, 2 credit) that the predefined forms of payment point at (a ticket reads its condition through them)
IF (SELECT COUNT(*) FROM tblTiposCondicionesPago) = 0
    INSERT INTO tblTiposCondicionesPago (clave, nombre) VALUES (1, 'CONTADO'), (2, 'CREDITO')
UPDATE tblFormasPago SET tipo = (SELECT t.id FROM tblTiposCondicionesPago t WHERE t.clave = tblFormasPago.clave) WHERE tipo IS NULL AND clave IN (1, 2)
-- #26: the tax authority's currencies (c_Moneda) that the payment complement names, and the predefined currencies' link
IF (SELECT COUNT(*) FROM tblMonedasSAT) = 0
    INSERT INTO tblMonedasSAT (clave, nombre) VALUES ('MXN', 'Peso Mexicano'), ('USD', 'Dolar americano'), ('EUR', 'Euro')
UPDATE tblMonedas SET idMonedaSAT = (SELECT s.id FROM tblMonedasSAT s WHERE s.clave = tblMonedas.claveEstandarMoneda) WHERE idMonedaSAT IS NULL
-- #29: the payment methods' kinds; the cash deposit to treasury reads kind 1 as cash (tm.id = 1)
IF (SELECT COUNT(*) FROM tblTipoMetodos) = 0
    INSERT INTO tblTipoMetodos (clave, nombre) VALUES (1, 'EFECTIVO')
-- #23: the stored-CFDI search's settings (its screens read the first row): everything allowed, printed with the
-- shipped format Factura, 0 rows per page (the screen then pages by 100)
IF (SELECT COUNT(*) FROM tblBusquedaComprobantesConfiguracion) = 0
    INSERT INTO tblBusquedaComprobantesConfiguracion (permiteImprimir, permiteEnviar, permiteDescargar, permiteValidar, formatoCFD, formatoCFDI, numeroRegistros) VALUES (1, 1, 1, 1, 'Factura', 'Factura', 0)
-- #24: the SAT's catalogue c_TipoRelacion (the sales code reads its ids 4, substitution, and 7, application of an advance)
IF (SELECT COUNT(*) FROM tblc_TipoRelacion) = 0
    INSERT INTO tblc_TipoRelacion (clave, nombre) VALUES ('01', 'Nota de crédito de los documentos relacionados'), ('02', 'Nota de débito de los documentos relacionados'),
        ('03', 'Devolución de mercancía sobre facturas o traslados previos'), ('04', 'Sustitución de los CFDI previos'),
        ('05', 'Traslados de mercancías facturados previamente'), ('06', 'Factura generada por los traslados previos'), ('07', 'CFDI por aplicación de anticipo')
-- #26: the kinds of the cash's other concepts (tblTiposConceptosCaja), by the ids the popup filters (1 income, 2 expense)
IF (SELECT COUNT(*) FROM tblTiposConceptosCaja) = 0
    INSERT INTO tblTiposConceptosCaja (clave, nombre) VALUES (1, 'INGRESO'), (2, 'EGRESO')
-- #28: the service levels of the suggested purchase (tblNiveldeServicioPorUnidad, read in ascending order): the
-- standard normal factor of each percentage of deliveries on time
IF (SELECT COUNT(*) FROM tblNiveldeServicioPorUnidad) = 0
    INSERT INTO tblNiveldeServicioPorUnidad (factorNivelServicio, PorcentajenivelServicioClienteProveedor) VALUES (0, 50), (0.84, 80),
        (1.04, 85), (1.28, 90), (1.65, 95), (1.96, 97.5), (2.33, 99), (3.09, 100)
-- #23: the SAT's payment methods (c_FormaPago) that Fiscal/ActualizarMetodosPagoSAT gives the payment methods by name
IF (SELECT COUNT(*) FROM tblMetodosPagoSAT) = 0
    INSERT INTO tblMetodosPagoSAT (clave, nombre) VALUES ('01', 'Efectivo'), ('02', 'Cheque nominativo'), ('03', 'Transferencia electrónica de fondos'),
        ('04', 'Tarjeta de crédito'), ('28', 'Tarjeta de débito'), ('99', 'Por definir')
-- #23 (q23): the entry kinds' classes that the kinds' catalogue asks for (no screen saves them): the SAT's kinds of entry
IF (SELECT COUNT(*) FROM tblClasesPolizas) = 0
    INSERT INTO tblClasesPolizas (clave, nombre) VALUES (1, 'INGRESOS'), (2, 'EGRESOS'), (3, 'DIARIO')
