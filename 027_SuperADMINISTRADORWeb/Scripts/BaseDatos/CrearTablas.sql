-- Schema of a company database, run by BaseDatosDAO.CrearTablas when a database is created or repaired
-- (the tables of the login, company, branch, user, profile, session, global settings and audit-log jobs, the
-- levels of the catalogs: lines, accounts, cost centers, fixed assets, commission lines, treasury accounts, positions,
-- expense concepts; the accounting entries, their monthly balances and the entry templates; the vouchers (tblCFD) and
-- their lines, whose XML is kept in the companion <db>_XML database; the catalogues the mappings of 024 name:
-- company classes and modules, level labels, addresses, customer and supplier groups, customers, suppliers, articles
-- and their classes, categories, inventory accounts, currencies, units, payment terms and methods, banks, price lists,
-- sales accounts; the chart-of-accounts switch; the SAT metadata and the entries' national receipts; the receivable,
-- payable and treasury movements, bank reconciliations and the DIOT; the financial-statement headings and the
-- accounting budgets; the monthly CFD report, cash users, XML replenishment types and payment concepts, the issued
-- sales documents; the inventory movement lines and their costing records; the physical inventory counts, their
-- audits, lots and identified articles; the purchase document kinds and classes, the purchase documents issued and
-- their lines; the treasury's payment kinds,
-- chequebooks, cheques, their lines and branches, deposit confirmations and bank accounts; the amount kinds of the
-- entry templates; the settings of closing receivable balances and the receivables reports; the vehicles, drivers,
-- consignees, vehicle loads, their deliveries and exits; the files attached to sales, purchases, fixed assets and
-- cheques; the average-interest settings and their kinds; the sales series with their folio ranges and certificates;
-- the inventory movements; the deposit-confirmation accounts and settings; the bank fees and interests; the post-dated
-- cheques, their kinds, statuses and invoices; the vehicle exit orders; the sales and purchase taxes, the suppliers'
-- accounting codes, the article presets, the loyalty-card kinds, the sales-settings log, the open-order settings and
-- the labels).
-- Batches are separated by GO. Later work adds the tables of the other jobs here.
CREATE TABLE [dbo].[tblBaseDatos] (
    [idBaseDatos] [varchar](30) NOT NULL,
    [statusBaseDatos] [bit] NULL
)
GO
CREATE TABLE [dbo].[tblEmpresas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [rfc] [varchar](20) NULL,
    [nombreConvenioResguardo] [varchar](250) NULL,
    [curp] [varchar](20) NULL,
    [claveCIEC] [varchar](100) NULL,
    [nombreFielCer] [varchar](250) NULL,
    [nombreFielKey] [varchar](250) NULL,
    [contrasenaFiel] [varchar](100) NULL,
    [nombreTimbrar] [varchar](250) NULL,
    [idDireccion] [int] NULL,
    [idListaDePrecio] [int] NULL,
    [inicioOperaciones] [varchar](100) NULL,
    [fechaMinimaProceso] [datetime] NULL,
    [fechaMinimaProcesoContabilidad] [datetime] NULL,
    [descargaSAT] [bit] NULL,
    [fechaMinimaProcesoCXP] [datetime] NULL,
    [fechaActivoVersion33] [datetime] NULL,
    [diasRestarFechaMinimaCXP] [int] NOT NULL DEFAULT 0,
    [claveAcceso] [varchar](250) NULL,
    [numeroEstaciones] [int] NOT NULL DEFAULT 0,
    [numeroUsuariosCorporativos] [int] NULL,
    [esDemo] [bit] NOT NULL DEFAULT 0,
    [mostrarAsistente] [bit] NOT NULL DEFAULT 0,
    [usarCfdi33] [bit] NOT NULL DEFAULT 0,
    [idClaseEmpresa] [int] NULL,
    [idCodigoCatalogoEmpresa] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL,
    [usaCFDI40] [bit] NOT NULL DEFAULT 0,
    [noPermitirTimbrarCFDI] [bit] NOT NULL DEFAULT 0,
    [noManejaAnticiposCXC] [bit] NOT NULL DEFAULT 0,
    [certificado] [varchar](250) NULL,
    [clavePrivada] [varchar](250) NULL,
    [contrasenaClavePrivada] [varchar](250) NULL,
    [usarDatosPruebaPAC] [bit] NOT NULL DEFAULT 0,
    [pac] [int] NOT NULL DEFAULT 0,
    [usuarioPac] [varchar](250) NULL,
    [usuarioPassPac] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblSucursales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [idConsignadoA] [int] NULL,
    [idEmpresa] [int] NOT NULL,
    [idDireccion] [int] NULL,
    [idListaDePrecio] [int] NULL,
    [idRelacionEmpresa] [int] NULL,
    [idRelacionSucursal] [int] NULL,
    [idEmpresaVehiculo] [int] NULL,
    [idSucursalVehiculo] [int] NULL,
    [noAplicaContabilidad] [bit] NULL,
    [idContactoSC] [int] NULL,
    [esEmpDom] [bit] NOT NULL DEFAULT 0,
    [baja] [datetime] NULL,
    [idCodigoCatalogoEmpresa] [int] NULL,
    [idCodigoCatalogoSucursal] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL,
    [idTotalReporte] [int] NULL,
    [noAgruparEnCorte] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblPerfiles] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NULL,
    [nombre] [varchar](100) NOT NULL,
    [accesoWeb] [bit] NOT NULL DEFAULT 0,
    [noActualizarCorteCajaCerrado] [bit] NOT NULL DEFAULT 0,
    [tiposComprobantes] [varchar](500) NULL,
    [tiposComprobantesCompra] [varchar](500) NULL,
    [seriesCompra] [varchar](500) NULL,
    [tieneAccesoAListas] [bit] NULL,
    [noUsarCosto] [bit] NOT NULL DEFAULT 0,
    [soloPuedeVisualizarTableroVentas] [bit] NULL,
    [puedeAutorizarCXCTablero] [bit] NULL,
    [puedeAutorizarInventarioTablero] [bit] NULL,
    [bloquearAltaTiposCajaChica] [bit] NOT NULL DEFAULT 0,
    [soloAutorizarSolicitudesCancelacionPorSucursalPertenece] [bit] NOT NULL DEFAULT 0,
    [noColsultarArticuloPorSucursal] [bit] NOT NULL DEFAULT 0,
    [noImportarPolizasCuentasNoUltimoNivel] [bit] NOT NULL DEFAULT 0,
    [fechasMinimoProceso] [varchar](max) NULL,
    [tiposPolizasPermiso] [varchar](max) NULL,
[accesoCRM] [bit] NOT NULL DEFAULT 0,
    [accesoTableroDireccion] [bit] NOT NULL DEFAULT 0,
    [accesoTableroDireccionTesoreria] [bit] NOT NULL DEFAULT 0,
    [accesoTableroDireccionVentas] [bit] NOT NULL DEFAULT 0,
    [activarPoliticaDescuento] [bit] NOT NULL DEFAULT 0,
    [activarPrecioFijoArticulo] [bit] NOT NULL DEFAULT 0,
    [aplicarAjustesInventarioFisico] [bit] NOT NULL DEFAULT 0,
    [aplicarAjustesInventarioFisicoSelectivo] [bit] NOT NULL DEFAULT 0,
    [aplicarProducciones] [bit] NOT NULL DEFAULT 0,
    [bloquearComprobantesProduccion] [bit] NOT NULL DEFAULT 0,
    [bloquearDescuentosVentas] [bit] NOT NULL DEFAULT 0,
    [bloquearFolio] [bit] NOT NULL DEFAULT 0,
    [bloquearPolizaApertura] [bit] NOT NULL DEFAULT 0,
    [bloquearPreciosVentas] [bit] NOT NULL DEFAULT 0,
    [bloquearTotales] [bit] NOT NULL DEFAULT 0,
    [cambiarVendedorTrabajador] [bit] NOT NULL DEFAULT 0,
    [cancelaPUEnoPagadosDia17] [bit] NOT NULL DEFAULT 0,
    [capturaPolizasExtraLibros] [bit] NOT NULL DEFAULT 0,
    [categoriasPermiso] [varchar](max) NULL,
    [cicloVentaCRM] [bit] NOT NULL DEFAULT 0,
    [claveBaseParaArticulos] [varchar](max) NULL,
    [comprobantesPendPorSucursalSesion] [bit] NOT NULL DEFAULT 0,
    [comprobantesPendPorUsuarioSesion] [bit] NOT NULL DEFAULT 0,
    [consolidarInformacion] [bit] NOT NULL DEFAULT 0,
    [cuentasInventarioParaMovimientosInvManuales] [varchar](max) NULL,
    [cuentasInventarioParaTrapasosenTransito] [varchar](max) NULL,
    [cuentasVentas] [varchar](max) NULL,
    [editarMensajeGenCompPend] [bit] NOT NULL DEFAULT 0,
    [editarReferenciadeProduccionesAplicadas] [bit] NOT NULL DEFAULT 0,
    [eliminarProduccionesAplicadas] [bit] NOT NULL DEFAULT 0,
    [eliminarProduccionesNoAplicadas] [bit] NOT NULL DEFAULT 0,
    [embudoVentaCRM] [bit] NOT NULL DEFAULT 0,
    [imprimirComprobantes] [bit] NOT NULL DEFAULT 0,
    [indicadoresCRM] [bit] NOT NULL DEFAULT 0,
    [limiteEnMilesCompra] [decimal](18, 6) NOT NULL DEFAULT 0,
    [lineaMayorPermiso] [varchar](max) NULL,
    [modificaEstadoSolNotaCredito] [bit] NOT NULL DEFAULT 0,
    [modificaUltimoFolioEmitido] [bit] NOT NULL DEFAULT 0,
    [monitorVentasCRM] [bit] NOT NULL DEFAULT 0,
    [mostrarComprobantesPendientes] [bit] NOT NULL DEFAULT 0,
    [mostrarCorteCajaResumido] [bit] NOT NULL DEFAULT 0,
    [mostrarMonitorDocumentosVentas] [bit] NOT NULL DEFAULT 0,
    [mostrarMonitorDocumentosdeOperacionenProceso] [bit] NOT NULL DEFAULT 0,
    [mostrarPromesasPagosCliente] [bit] NOT NULL DEFAULT 0,
    [mostrarPromesasPagosPorUsuario] [bit] NOT NULL DEFAULT 0,
    [mostrarTableroAlertaVehiculo] [bit] NOT NULL DEFAULT 0,
    [mostrarTableroOrdenesTrabajo] [bit] NOT NULL DEFAULT 0,
    [mostrarUtilArtEnCotizacion] [bit] NOT NULL DEFAULT 0,
    [noActualizarListasPrecios] [bit] NOT NULL DEFAULT 0,
    [noActualizarOpcionesCredito] [bit] NOT NULL DEFAULT 0,
    [noActualizarOpcionesCreditoCXP] [bit] NOT NULL DEFAULT 0,
    [noAfectaListaPrecio] [bit] NOT NULL DEFAULT 0,
    [noAlertarArtProvAsignado] [bit] NOT NULL DEFAULT 0,
    [noGuardarPolizasDescuadradas] [bit] NOT NULL DEFAULT 0,
    [noGuardarPorRenglon] [bit] NOT NULL DEFAULT 0,
    [noModificarCapturasInventarioFisicoFechasAnteriores] [bit] NOT NULL DEFAULT 0,
    [noMostrarCostoEnCapturasInventarioFisico] [bit] NOT NULL DEFAULT 0,
    [noMostrarCostosEnReportedeExistencias] [bit] NOT NULL DEFAULT 0,
    [noPermiteCambiarEstadoCorteCaja] [bit] NOT NULL DEFAULT 0,
    [noPuedeDesaplicarProduccion] [bit] NOT NULL DEFAULT 0,
    [noPuedeModifcarVendedor] [bit] NOT NULL DEFAULT 0,
    [noPuedeReemplazarPolizasExistentes] [bit] NOT NULL DEFAULT 0,
    [noTerminarOrdenesDeTrabajo] [bit] NOT NULL DEFAULT 0,
    [noUsarCostoCompra] [bit] NOT NULL DEFAULT 0,
    [noVerCorteSucursales] [bit] NOT NULL DEFAULT 0,
    [otrasOpciones] [bit] NOT NULL DEFAULT 0,
    [permiteImprimirComprobantesCXC] [bit] NOT NULL DEFAULT 0,
    [permitirAgregarDescuentoCliente] [bit] NOT NULL DEFAULT 0,
    [poderModificarTCenAntiguedadSaldos] [bit] NOT NULL DEFAULT 0,
    [poderModificarTCenAntiguedadSaldosCXC] [bit] NOT NULL DEFAULT 0,
    [puedeAgregarPredefinidosReporte] [bit] NOT NULL DEFAULT 0,
    [puedeAsignarImportePagadoREP] [bit] NOT NULL DEFAULT 0,
    [puedeDesbloquearCortes] [bit] NOT NULL DEFAULT 0,
    [puedeEliminarPagosCxc] [bit] NOT NULL DEFAULT 0,
    [puedeModificarDireccionFactura] [bit] NOT NULL DEFAULT 0,
    [puedeModificarNumeroNomina] [bit] NOT NULL DEFAULT 0,
    [puedePagarCXPSinFacturas] [bit] NOT NULL DEFAULT 0,
    [recibeFacturasCreditoCorteCaja] [bit] NOT NULL DEFAULT 0,
    [seriesVenta] [varchar](max) NULL,
    [solicitarSucursalAfectaInventarioEnFacturas] [bit] NOT NULL DEFAULT 0,
    [soloModificarEntregarPorNuestraCuenta] [bit] NOT NULL DEFAULT 0,
    [tableroCRM] [bit] NOT NULL DEFAULT 0,
    [tableroInformacionEmpresarial] [bit] NOT NULL DEFAULT 0,
    [tienePermisoAInterfazVentas] [bit] NOT NULL DEFAULT 0,
    [tiposCCostoParaOrigDestPermitidos] [varchar](max) NULL,
    [tiposComprobanteParaCompPend] [varchar](max) NULL,
    [tiposConceptosInventarios] [varchar](max) NULL,
    [verPedidosFacturasPorVencerVigencia] [bit] NOT NULL DEFAULT 0,
    [verSoloPedidosListosParaFacturar] [bit] NOT NULL DEFAULT 0,
    [verSoloPedidosParaAutorizar] [bit] NOT NULL DEFAULT 0,
    [bloquearVendedorComisiones] [bit] NOT NULL DEFAULT 0,
    [calcularComisionPorTonelada] [bit] NOT NULL DEFAULT 0,
    [calcularComisionPorToneladaGerente] [bit] NOT NULL DEFAULT 0,
    [liberarPedidosCotizaciones] [bit] NOT NULL DEFAULT 0,
    [noPuedeVerTodoCapturaPagos] [bit] NOT NULL DEFAULT 0,
    [permisoAltaBancos] [bit] NOT NULL DEFAULT 0,
    [puedeEliminarSaldoAnticipo] [bit] NOT NULL DEFAULT 0,
    [verClientesDisponibles] [bit] NOT NULL DEFAULT 0,
    [limiteGastosAutorizacion] [decimal](18, 2) NOT NULL DEFAULT 0,
    [soloRelacionarMisXMLS] [bit] NOT NULL DEFAULT 0,
    [relacionarXmlsDeCualquiera] [bit] NOT NULL DEFAULT 0,
    [pagarXmls] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblPerfilesMenus] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPerfil] [int] NOT NULL,
    [idMenu] [int] NOT NULL,
    [mantenimiento] [bit] NOT NULL DEFAULT 0,
    [consulta] [bit] NOT NULL DEFAULT 0,
    [habilitado] [bit] NOT NULL DEFAULT 0,
    [oculto] [bit] NOT NULL DEFAULT 0,
    [eliminar] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblUsuarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [idProveedor] [int] NULL,
    [nombreCorto] [varchar](100) NULL,
    [claveAcceso] [varchar](100) NOT NULL,
    [contrasena] [varchar](250) NULL,
    [correo] [varchar](250) NULL,
    [idPerfil] [int] NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idSucursalPertenece] [int] NULL,
    [idUsuarioAutorizaEliminarUno] [int] NULL,
    [idUsuarioAutorizaEliminarDos] [int] NULL,
    [idUsuarioAutorizaEliminarTres] [int] NULL,
    [alta] [datetime] NULL,
    [baja] [datetime] NULL,
    [cambio] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [horaInicioLabor] [varchar](10) NULL,
    [horaFinLabor] [varchar](10) NULL,
    [tipoUsuario] [int] NULL,
    [actualizarContrasena] [bit] NOT NULL DEFAULT 0,
    [esAccesoCorporativo] [bit] NULL,
    [vioVideoCRM] [bit] NOT NULL DEFAULT 0,
    [puedeVerCarteraSucursales] [bit] NULL,
    [puedeVerPendientesSurtirSucursales] [bit] NULL,
    [noTomarFechaCierreContable] [bit] NULL,
    [puedeAutorizarCostos] [bit] NOT NULL DEFAULT 0,
    [puedeAutorizarPrecios] [bit] NOT NULL DEFAULT 0,
    [mostrarConsejoDiario] [bit] NULL,
    [mostrarMejorasSistema] [bit] NOT NULL DEFAULT 0,
    [esChofer] [bit] NULL,
    [esTrabajador] [bit] NULL,
    [idRuta] [int] NULL,
    [idAreaEmpresa] [int] NULL,
    [idDisponible1] [int] NULL,
    [idDisponible2] [int] NULL,
    [idDisponible3] [int] NULL,
    [idDisponible4] [int] NULL,
    [idDisponible5] [int] NULL,
    [idDisponible6] [int] NULL,
    [idDisponible7] [int] NULL,
    [idDisponible8] [int] NULL,
    [idDisponible9] [int] NULL,
    [sueldo] [decimal](18, 2) NULL,
    [costoHora] [decimal](18, 2) NOT NULL DEFAULT 0,
    [numeroProspectosClientes] [int] NULL,
    [cuentasContables] [varchar](max) NULL,
    [puedeActualizarComprobantes] [bit] NOT NULL DEFAULT 0,
    [noValidarPrecios] [bit] NOT NULL DEFAULT 0,
    [noModificarPolizaEjercicio] [bit] NOT NULL DEFAULT 0,
[cancelaEnSistema] [bit] NOT NULL DEFAULT 0,
    [comprobantesPuedeCancelar] [varchar](max) NULL,
    [contaUsarEmpresaSucursalSesion] [bit] NOT NULL DEFAULT 0,
    [desbloqueaCorteEfectivo] [bit] NOT NULL DEFAULT 0,
    [descuento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descuentoCliente] [decimal](18, 6) NOT NULL DEFAULT 0,
    [esVendedor] [bit] NOT NULL DEFAULT 0,
    [habilitarFechaEmisionCompra] [bit] NOT NULL DEFAULT 0,
    [importeAutorizadoParaGasto] [int] NOT NULL DEFAULT 0,
    [mostrarOpcionPreAplicacionPagos] [bit] NOT NULL DEFAULT 0,
    [noCambiarVendedor] [bit] NOT NULL DEFAULT 0,
    [noPuedeEditarEncabezadoPoliza] [bit] NOT NULL DEFAULT 0,
    [puedeAutorizarTransferencia] [bit] NOT NULL DEFAULT 0,
    [puedeModificarPagos] [bit] NOT NULL DEFAULT 0,
    [activarCorreo] [bit] NOT NULL DEFAULT 0,
    [servidorSMTP] [varchar](250) NULL,
    [puertoSMTP] [varchar](10) NULL,
    [usaProxy] [bit] NOT NULL DEFAULT 0,
    [usuarioCorreo] [varchar](250) NULL,
    [usuarioContraseña] [varchar](250) NULL,
    [correoDestinatario] [varchar](250) NULL,
    [destinatario] [varchar](max) NULL,
    [idClienteDescuento] [int] NULL
)
GO
CREATE TABLE [dbo].[tblUsuarioSucursales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idUsuario] [int] NOT NULL,
    [idSucursal] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblUsuariosHA] (
    [idUsuario] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblSesionesUsuarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idUsuario] [int] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [appComputerId] [varchar](100) NULL,
    [ip] [varchar](50) NULL,
    [horaInicioSesion] [datetime] NULL DEFAULT GETDATE(),
    [horaFinSesion] [datetime] NULL,
    [mensaje] [varchar](max) NULL,
    [nombreUsuario] [varchar](250) NULL,
    [claveAcceso] [varchar](100) NULL,
    [esCorporativo] [bit] NOT NULL DEFAULT 0,
    [esMovil] [bit] NOT NULL DEFAULT 0,
    [versionSAMovil] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblConfiguracionGlobal] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [campo] [varchar](200) NOT NULL,
    [valor] [varchar](max) NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL
)
GO
CREATE TABLE [dbo].[tblBitacora] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [nombreEmpresa] [varchar](250) NULL,
    [idSucursal] [int] NULL,
    [nombreSucursal] [varchar](250) NULL,
    [idUsuario] [int] NULL,
    [nombreUsuario] [varchar](250) NULL,
    [catalogo] [varchar](200) NULL,
    [tipoMovimiento] [int] NULL,
    [fecha] [datetime] NULL,
    [descripcion] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblEstructurasNivel] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [tipo] [int] NOT NULL,
    [estructura] [varchar](500) NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idNumeroCatalogo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblNiveles] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [numeroNivel] [int] NOT NULL,
    [lineaImpresion] [varchar](250) NULL,
    [alta] [datetime] NULL,
    [baja] [datetime] NULL,
    [cambio] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblLineas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL,
    [lineaNivel1] [int] NOT NULL DEFAULT 0,
    [lineaNivel2] [int] NOT NULL DEFAULT 0,
    [lineaNivel3] [int] NOT NULL DEFAULT 0,
    [lineaNivel4] [int] NOT NULL DEFAULT 0,
    [lineaNivel5] [int] NOT NULL DEFAULT 0,
    [lineaNivel6] [int] NOT NULL DEFAULT 0,
    [lineaNivel7] [int] NOT NULL DEFAULT 0,
    [lineaNivel8] [int] NOT NULL DEFAULT 0,
    [lineaNivel9] [int] NOT NULL DEFAULT 0,
    [noGeneraCosto] [bit] NOT NULL DEFAULT 0,
    [idClaseLinea] [int] NULL,
    [idCentroCosto] [int] NULL,
    [subCuenta] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblLineaComision] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL,
    [idTipo] [int] NULL,
    [idEsquema] [int] NULL,
    [aplicaVentas] [bit] NOT NULL DEFAULT 0,
    [porcentajeVentas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [aplicaTrabajos] [bit] NOT NULL DEFAULT 0,
    [porcentajeTrabajos] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCuentasContables] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL,
    [idNaturalezaSaldo] [int] NULL,
    [codigoAgrupadorSAT] [varchar](50) NULL,
    [idRubro] [int] NULL,
    [idSubRubro] [int] NULL,
    [idSubsubrubro] [int] NULL,
    [cuentaNivel1] [int] NOT NULL DEFAULT 0,
    [cuentaNivel2] [int] NOT NULL DEFAULT 0,
    [cuentaNivel3] [int] NOT NULL DEFAULT 0,
    [cuentaNivel4] [int] NOT NULL DEFAULT 0,
    [cuentaNivel5] [int] NOT NULL DEFAULT 0,
    [cuentaNivel6] [int] NOT NULL DEFAULT 0,
    [cuentaNivel7] [int] NOT NULL DEFAULT 0,
    [cuentaNivel8] [int] NOT NULL DEFAULT 0,
    [cuentaNivel9] [int] NOT NULL DEFAULT 0,
    [codigoAnterior] [varchar](250) NULL,
    [cuentaSubCuenta] [int] NULL,
    [esVenta] [bit] NULL,
    [esActivoFijo] [bit] NULL,
    [noPasarSaldo] [bit] NOT NULL DEFAULT 0,
    [noMostrarContabilidadElectronica] [bit] NULL,
    [balanceResultados] [int] NULL,
    [ordenRubro] [int] NOT NULL DEFAULT 0,
    [idOperacionAdicional] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCentrosCostos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL,
    [centroNivel1] [int] NULL,
    [centroNivel2] [int] NULL,
    [centroNivel3] [int] NULL,
    [centroNivel4] [int] NULL,
    [centroNivel5] [int] NULL,
    [centroNivel6] [int] NULL,
    [centroNivel7] [int] NULL,
    [centroNivel8] [int] NULL,
    [centroNivel9] [int] NULL
)
GO
CREATE TABLE [dbo].[tblActivosFijos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL,
    [nivelActivoFijo] [int] NOT NULL DEFAULT 0,
    [fechaAdquisicion] [datetime] NULL,
    [fechaBaja] [datetime] NULL,
    [idCuentaCargoGasto] [int] NULL,
    [idCuentaAbonoDepreciacion] [int] NULL,
    [idCuentaCargoActualizada] [int] NULL,
    [idCuentaAbonoActualizada] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTiposCuentasTesoreria] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL
)
GO
CREATE TABLE [dbo].[tblCuentasTesoreriaNivel] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL,
    [idTipoCuenta] [int] NOT NULL DEFAULT 0,
    [idMoneda] [int] NULL,
    [idBanco] [int] NULL,
    [codigoContable] [varchar](250) NULL,
    [proveedorDIOT] [int] NULL,
    [IVAComisiones] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblPuestos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL
)
GO
CREATE TABLE [dbo].[tblConceptosGasto] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL,
    [idNumeroCatalogo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTiposPolizas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NOT NULL,
    [nombre] [varchar](100) NULL,
    [idClasePoliza] [int] NOT NULL DEFAULT 0,
    [iniciaNumeraciones] [int] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [idPersona] [int] NULL,
    [ocultar] [bit] NOT NULL DEFAULT 0,
    [ordenPresentarCombo] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCapturasPoliza] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [idTipoPoliza] [int] NULL,
    [fecha] [datetime] NOT NULL,
    [estado] [int] NOT NULL DEFAULT 0,
    [mes] [int] NOT NULL DEFAULT 0,
    [concepto] [varchar](250) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCapturasPolizaDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCapturaPoliza] [int] NOT NULL,
    [idCuentaContable] [int] NOT NULL,
    [idCentroCosto] [int] NULL,
    [idProveedor] [int] NULL,
    [idCarteraContabilidadCXP] [bigint] NULL,
    [factura] [varchar](100) NULL,
    [referenciaConciliacion] [varchar](100) NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [concepto] [varchar](250) NULL,
    [importeCargo] [decimal](18, 2) NOT NULL DEFAULT 0,
    [importeAbono] [decimal](18, 2) NOT NULL DEFAULT 0,
    [idCapturaSAT] [bigint] NULL,
    [fechaFactura] [datetime] NULL,
    [subTotalGravado] [decimal](18, 2) NULL,
    [ivaGravado] [decimal](18, 2) NULL,
    [isrRetenido] [decimal](18, 2) NULL,
    [ivaRetenido] [decimal](18, 2) NULL,
    [subTotalExcento] [decimal](18, 2) NULL,
    [subTotalTasaCero] [decimal](18, 2) NULL,
    [otro] [decimal](18, 2) NULL,
    [descuento] [decimal](18, 2) NULL
)
GO
CREATE TABLE [dbo].[tblSaldosMensualesCapturaPoliza] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [idCuentaContable] [int] NOT NULL,
    [idCentroCosto] [int] NULL,
    [anio] [int] NOT NULL,
    [d00] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d01] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d02] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d03] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d04] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d05] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d06] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d07] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d08] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d09] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d10] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d11] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d12] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d13] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h00] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h01] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h02] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h03] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h04] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h05] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h06] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h07] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h08] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h09] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h10] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h11] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h12] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h13] [decimal](18, 2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblSaldosMensualesCapturaPolizaExtraLibro] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [idCuentaContable] [int] NOT NULL,
    [idCentroCosto] [int] NULL,
    [anio] [int] NOT NULL,
    [d00] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d01] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d02] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d03] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d04] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d05] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d06] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d07] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d08] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d09] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d10] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d11] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d12] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d13] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h00] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h01] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h02] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h03] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h04] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h05] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h06] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h07] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h08] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h09] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h10] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h11] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h12] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h13] [decimal](18, 2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblPolizasGenerar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [visible] [bit] NOT NULL DEFAULT 0,
    [noTomarFacturaGlobal] [bit] NOT NULL DEFAULT 0,
    [considerarCargos] [bit] NOT NULL DEFAULT 0,
    [idModulo] [int] NULL,
    [numeroPoliza] [int] NOT NULL DEFAULT 0,
    [transito] [bit] NOT NULL DEFAULT 0,
    [serie] [varchar](25) NULL,
    [conceptoGeneral] [varchar](500) NULL,
    [conceptoRenglon] [varchar](500) NULL,
    [idFormato] [int] NULL,
    [contabilizarEmpresaSucursal] [bit] NOT NULL DEFAULT 0,
    [filtroTipoComprobante] [varchar](500) NULL,
    [filtroCuentaCXC] [varchar](500) NULL,
    [filtroConceptoCXC] [varchar](500) NULL,
    [filtroMetodoCXC] [varchar](500) NULL,
    [filtroVendedor] [varchar](500) NULL,
    [esPolizaCheque] [bit] NOT NULL DEFAULT 0,
    [idTipoPoliza] [int] NULL,
    [idPolizaSiguiente] [int] NULL
)
GO
CREATE TABLE [dbo].[tblAsientosContablePoliza] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [orden] [int] NULL,
    [idTipo] [int] NULL,
    [idPolizaGenerar] [int] NOT NULL,
    [codigoContable] [varchar](250) NULL,
    [idTipoImporte] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCFD] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumento] [bigint] NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [fecha] [datetime] NULL,
    [serie] [varchar](25) NULL,
    [folio] [varchar](40) NULL,
    [tipoComprobante] [varchar](20) NULL,
    [metodoPago] [varchar](100) NULL,
    [formaPagoSAT] [varchar](10) NULL,
    [emisorNombre] [varchar](300) NULL,
    [emisorRFC] [varchar](20) NULL,
    [receptorNombre] [varchar](300) NULL,
    [receptorRFC] [varchar](20) NULL,
    [codigoPostal] [varchar](10) NULL,
    [moneda] [varchar](10) NULL,
    [tipoCambio] [decimal](18, 6) NULL,
    [subtotalImporte] [decimal](18, 6) NULL,
    [descuentoImporte] [decimal](18, 6) NULL,
    [totalImporte] [decimal](18, 6) NULL,
    [totalImporteIva] [decimal](18, 6) NULL,
    [totalImporteIEPS] [decimal](18, 6) NULL,
    [totalImporteISRRetenido] [decimal](18, 6) NULL,
    [totalImporteIVARetenido] [decimal](18, 6) NULL,
    [totalImporteImpLocTrasladado] [decimal](18, 6) NULL,
    [totalImporteImpLocRetenido] [decimal](18, 6) NULL,
    [totalOtrosImpuestos] [decimal](18, 6) NULL,
    [totalOtrosImpuestosReponer] [decimal](18, 6) NULL,
    [subtotalIVA] [decimal](18, 6) NULL,
    [subtotalTasaCero] [decimal](18, 6) NULL,
    [subtotalExento] [decimal](18, 6) NULL,
    [cfdEnviado] [bit] NULL,
    [rutaArchivo] [varchar](500) NULL,
    [nombreArchivo] [varchar](300) NULL,
    [noAprobacion] [bigint] NULL,
    [anoAprobacion] [int] NULL,
    [cadenaOriginalValida] [bit] NULL,
    [certificadoValido] [bit] NULL,
    [contenidoBasicoValido] [bit] NULL,
    [encabezadoValido] [bit] NULL,
    [codificacionValida] [bit] NULL,
    [estructuraValida] [bit] NULL,
    [fechaCertificadoValida] [bit] NULL,
    [serieFolioValido] [bit] NULL,
    [pedimento] [varchar](100) NULL,
    [fechaPedimento] [varchar](50) NULL,
    [aduana] [varchar](200) NULL,
    [esquema] [int] NULL,
    [UUID] [varchar](50) NULL,
    [cadenaOriginalTimbre] [varchar](max) NULL,
    [estatus] [int] NULL,
    [estatusComentario] [varchar](max) NULL,
    [fechaCancelacion] [datetime] NULL,
    [fechaCancelacionsat] [datetime] NULL,
    [estatusCanceladoSAT] [int] NULL,
    [estatusCancelacionSATstring] [varchar](100) NULL,
    [existenteSASAT] [int] NULL,
    [fechaAsignacionXML] [datetime] NULL,
    [fechaPagoXML] [datetime] NULL,
    [xmlPagado] [bit] NULL,
    [idTipoReposicion] [int] NULL,
    [nombreTipoReposicion] [varchar](100) NULL,
    [idUsuarioAsignado] [int] NULL,
    [nombreUsuarioAsignado] [varchar](250) NULL,
    [idCajaAsignado] [int] NULL,
    [subTotalPagado] [decimal](18, 6) NULL,
    [ivaPagado] [decimal](18, 6) NULL,
    [totalPagado] [decimal](18, 6) NULL,
    [porcentajeSubtotalEspecial] [int] NULL,
    [porcentajeIvaEspecial] [int] NULL,
    [idConceptoPagoXml] [int] NULL,
    [formaPagoReposicion] [varchar](50) NULL,
    [idTipoPoliza] [int] NULL,
    [numeroPoliza] [int] NULL,
    [fechaPoliza] [datetime] NULL,
    [esNomina] [bit] NULL,
    [fechaGeneradoNomina] [datetime] NULL,
    [fechaInicialPagoNomina] [datetime] NULL,
    [isrNomina] [decimal](18, 6) NULL,
    [percepciones] [decimal](18, 6) NULL,
    [deducciones] [decimal](18, 6) NULL,
    [subsidioEmpleado] [decimal](18, 6) NULL,
    [fechaRecepcion] [datetime] NULL,
    [segundosTardoTimbrar] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCFDDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCFD] [bigint] NOT NULL,
    [noIdentificacion] [varchar](100) NULL,
    [unidad] [varchar](50) NULL,
    [descripcion] [varchar](max) NULL,
    [cantidad] [decimal](18, 6) NULL,
    [valorUnitario] [decimal](18, 6) NULL,
    [importe] [decimal](18, 6) NULL,
    [ClaveProdServ] [varchar](20) NULL
)
GO
CREATE TABLE [dbo].[tblArticulos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [esCalculoInversoEnProduccion] [bit] NOT NULL DEFAULT 0,
    [idUnidadMedidaDos] [int] NULL,
    [idClaveProductoServicioSAT] [int] NOT NULL DEFAULT 0,
    [idConversion1] [int] NULL,
    [idConversion2] [int] NULL,
    [capacidadCodigo] [int] NOT NULL DEFAULT 0,
    [clave] [varchar](250) NULL,
    [nombre] [varchar](250) NULL,
    [nombreCorto] [varchar](250) NULL,
    [codigosExtras] [varchar](250) NULL,
    [codigoEspecialProveedor] [varchar](250) NULL,
    [localizacion] [varchar](250) NULL,
    [esAnticipo] [bit] NOT NULL DEFAULT 0,
    [esProductoKit] [bit] NOT NULL DEFAULT 0,
    [esProrrateable] [bit] NOT NULL DEFAULT 0,
    [manejoCostoIdentificado] [bit] NOT NULL DEFAULT 0,
    [manejoLotes] [bit] NOT NULL DEFAULT 0,
    [noRecostear] [bit] NOT NULL DEFAULT 0,
    [salidasSinExistencia] [bit] NOT NULL DEFAULT 0,
    [manejoSerie] [bit] NOT NULL DEFAULT 0,
    [proveedorAsignado] [int] NULL,
    [saleCompraSugerida] [bit] NOT NULL DEFAULT 0,
    [numeroDecimalesUno] [int] NOT NULL DEFAULT 0,
    [pesoEnKilos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [maximo] [decimal](18, 6) NULL,
    [minimo] [decimal](18, 6) NULL,
    [reorden] [decimal](18, 6) NULL,
    [unidadVentaCompra] [decimal](18, 6) NULL,
    [porcentajeSobreCompraSugerida] [decimal](18, 6) NULL,
    [multiploParaCompraSugerida] [decimal](18, 6) NULL,
    [diasSobrePtoReordenParaCompraSugerida] [decimal](18, 6) NULL,
    [descuentoPreviamenteAsignado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [maximoPorcentajeDesc] [decimal](18, 6) NOT NULL DEFAULT 0,
    [valorConversion1] [decimal](18, 6) NOT NULL DEFAULT 0,
    [valorConversion2] [decimal](18, 6) NOT NULL DEFAULT 0,
    [valorConversion3] [decimal](18, 6) NOT NULL DEFAULT 0,
    [valorConversion4] [decimal](18, 6) NOT NULL DEFAULT 0,
    [opcionConversion1] [bit] NOT NULL DEFAULT 0,
    [opcionConversion2] [bit] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idClase] [int] NULL,
    [idCategoria] [int] NULL,
    [idPoliticaDescuento] [int] NULL,
    [idLinea] [int] NULL,
    [idListaEspecialPTP] [int] NULL,
    [idUnidadMedidaUno] [int] NULL,
    [idUnidadMedidaCompra] [int] NULL,
    [idMonedaDelPrecio] [int] NULL,
    [idCuentaSAInventario] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL,
    [idConversion3] [int] NULL,
    [idConversion4] [int] NULL,
    [activarConversiones] [bit] NOT NULL DEFAULT 0,
    [activarConversionesCompras] [bit] NOT NULL DEFAULT 0,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cuentaContablePolizaCompras] [varchar](250) NULL,
    [idImpuestoLista] [int] NULL,
    [idTipo] [int] NULL,
    [manejoDescripcionAdicionalCompras] [bit] NOT NULL DEFAULT 0,
    [manejoOtrosCodigos] [bit] NOT NULL DEFAULT 0,
    [noImprimirEnFactura] [bit] NOT NULL DEFAULT 0,
    [porcentageUtilidad] [varchar](50) NULL,
    [aplicaTasaCeroAgape] [bit] NOT NULL DEFAULT 0,
    [idConversionComercioExterior] [int] NULL,
    [idLineaPrimerNivel] [int] NULL,
    [valorConversionComercioExterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idListaEspecialCS] [int] NULL,
    [idTipoCargaCombustible] [int] NULL
)
GO
CREATE TABLE [dbo].[tblBancos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [abreviacion] [varchar](250) NULL,
    [rfc] [varchar](250) NULL,
    [codigoContable] [varchar](250) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCategoriasArticulos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [agrupadorCategoria] [int] NOT NULL DEFAULT 0,
    [codigoContable] [varchar](250) NULL,
    [centroCostos] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblClasesArticulo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [identificador] [varchar](250) NULL,
    [letra] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblClasesEmpresa] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblClientes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMetodoPago] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [nombreCorto] [varchar](250) NULL,
    [rfc] [varchar](250) NULL,
    [curp] [varchar](250) NULL,
    [limiteCredito] [decimal](18, 6) NULL,
    [correosCRM] [varchar](250) NULL,
    [telefonosCRM] [varchar](250) NULL,
    [codigoRutaVenta] [varchar](250) NULL,
    [registroFiscalPaisResidencia] [varchar](250) NULL,
    [suspenderCredito] [bit] NOT NULL DEFAULT 0,
    [descuento] [varchar](250) NULL,
    [addenda] [varchar](250) NULL,
    [noImprimirObservacionesSerie] [bit] NOT NULL DEFAULT 0,
    [agregoConsignadoAutomatico] [bit] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idGrupo] [int] NULL,
    [idDireccion] [int] NULL,
    [idFormaPago] [int] NULL,
    [idListaDePrecio] [int] NULL,
    [idVendedorAsignado] [int] NULL,
    [idVendedorAsignado2] [int] NULL,
    [idTotalReporte] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL,
    [idRegimenSAT] [int] NULL,
    [suspenderCreditoAutomatico] [bit] NOT NULL DEFAULT 0,
    [permiteNoPorDefinirENPPD] [bit] NOT NULL DEFAULT 0,
    [idClienteCabecera] [int] NULL,
    [lunesC] [bit] NOT NULL DEFAULT 0,
    [martesC] [bit] NOT NULL DEFAULT 0,
    [miercolesC] [bit] NOT NULL DEFAULT 0,
    [juevesC] [bit] NOT NULL DEFAULT 0,
    [viernesC] [bit] NOT NULL DEFAULT 0,
    [sabadoC] [bit] NOT NULL DEFAULT 0,
    [lunesR] [bit] NOT NULL DEFAULT 0,
    [martesR] [bit] NOT NULL DEFAULT 0,
    [miercolesR] [bit] NOT NULL DEFAULT 0,
    [juevesR] [bit] NOT NULL DEFAULT 0,
    [viernesR] [bit] NOT NULL DEFAULT 0,
    [sabadoR] [bit] NOT NULL DEFAULT 0,
    [idCobrador] [int] NULL,
    [idTipoCliente] [int] NULL,
    [aplicaParaProntoPago] [bit] NOT NULL DEFAULT 0,
    [aplicarDescuentoGlobal] [bit] NOT NULL DEFAULT 0,
    [idTipoCalculoIva] [int] NULL,
    [ivaIncluido] [bit] NOT NULL DEFAULT 0,
    [limiteVenta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [margenMinimo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [noCalcularIva] [bit] NOT NULL DEFAULT 0,
    [noValidarCredito] [bit] NOT NULL DEFAULT 0,
    [numeroCuenta] [varchar](max) NULL,
    [solicitaDepartamento] [bit] NOT NULL DEFAULT 0,
    [datosContactoUno] [varchar](250) NULL,
    [codigoNomina] [varchar](250) NULL,
    [codigoContable] [varchar](250) NULL,
    [centroCosto] [varchar](250) NULL,
    [idRegion] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCuentasInventario] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [tipoCostoVenta] [int] NULL,
    [cuentaContable] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblCuentasVentas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [abreviacion] [varchar](250) NULL,
    [pagoA] [int] NOT NULL DEFAULT 0,
    [ordenReporte] [int] NOT NULL DEFAULT 0,
    [idListaDePrecio] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL,
    [noGeneraCartera] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblDirecciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](250) NULL,
    [rfc] [varchar](250) NULL,
    [geneCalle] [varchar](250) NULL,
    [geneNumeroExterior] [varchar](250) NULL,
    [geneNumeroInterior] [varchar](250) NULL,
    [geneEntre] [varchar](250) NULL,
    [geneColonia] [varchar](250) NULL,
    [geneCiudad] [varchar](250) NULL,
    [geneMunicipio] [varchar](250) NULL,
    [geneCP] [varchar](250) NULL,
    [geneEstado] [int] NULL,
    [geneEstadoNombre] [varchar](250) NULL,
    [genePais] [int] NULL,
    [genePaisNombre] [varchar](250) NULL,
    [genePaisNombreCorto] [varchar](250) NULL,
    [geneTelefono] [varchar](250) NULL,
    [geneInternet] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblEmpresasModulos] (
    [idEmpresa] [int] NOT NULL,
    [idSubModulo] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblEtiquetasNivel] (
    [idEstructuraNivel] [int] NOT NULL,
    [nivel] [int] NOT NULL DEFAULT 0,
    [nombreEtiqueta] [varchar](250) NULL,
    [numeroDigitos] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblFormasPago] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [numeroPagos] [int] NOT NULL DEFAULT 0,
    [numeroDias] [int] NOT NULL DEFAULT 0,
    [tipo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblGrupos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [mostrarDetalle] [bit] NOT NULL DEFAULT 0,
    [tipo] [int] NOT NULL DEFAULT 0,
    [idGrupoTipo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblGruposTipo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [orden] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblListaDePrecios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [nombrePrecio1] [varchar](250) NULL,
    [nombrePrecio2] [varchar](250) NULL,
    [nombrePrecio3] [varchar](250) NULL,
    [nombrePrecio4] [varchar](250) NULL,
    [nombrePrecio5] [varchar](250) NULL,
    [vigenciaDesde] [datetime] NULL,
    [vigenciaHasta] [datetime] NULL,
    [idTipoListaDePrecio] [int] NULL,
    [impuesto] [int] NULL
)
GO
CREATE TABLE [dbo].[tblMetodosPago] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [abreviacion] [varchar](250) NULL,
    [idMetodoPagoSAT] [int] NULL,
    [idMetodoPagoSAT33] [int] NULL
)
GO
CREATE TABLE [dbo].[tblModulos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblMonedas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [nombreSingular] [varchar](250) NULL,
    [nombrePlural] [varchar](250) NULL,
    [leyendaCentavos] [varchar](250) NULL,
    [claveEstandarMoneda] [varchar](250) NULL,
    [idioma] [int] NOT NULL DEFAULT 0,
    [tipoMoneda] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL,
    [idMonedaSAT] [int] NULL
)
GO
CREATE TABLE [dbo].[tblProveedores] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [nombreCorto] [varchar](250) NULL,
    [rfc] [varchar](250) NULL,
    [curp] [varchar](250) NULL,
    [tax] [varchar](250) NULL,
    [cuenta1] [varchar](250) NULL,
    [claveBancaria1] [varchar](250) NULL,
    [referenciaBancaria1] [varchar](250) NULL,
    [idBanco1] [int] NULL,
    [sucursal1] [int] NULL,
    [cuenta2] [varchar](250) NULL,
    [claveBancaria2] [varchar](250) NULL,
    [referenciaBancaria2] [varchar](250) NULL,
    [idBanco2] [int] NULL,
    [sucursal2] [int] NULL,
    [cuenta3] [varchar](250) NULL,
    [claveBancaria3] [varchar](250) NULL,
    [referenciaBancaria3] [varchar](250) NULL,
    [correo1] [varchar](250) NULL,
    [correo2] [varchar](250) NULL,
    [correo3] [varchar](250) NULL,
    [idBanco3] [int] NULL,
    [sucursal3] [int] NULL,
    [telefonosCRM] [varchar](250) NULL,
    [correosCRM] [varchar](250) NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idGrupo] [int] NULL,
    [idDireccion] [int] NULL,
    [idFormaPago] [int] NULL,
    [idMetodoPago] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL,
    [noGeneraMovimientoCXP] [bit] NOT NULL DEFAULT 0,
    [idProveedorCartera] [int] NULL,
    [idProveedorTiposOpTerceros] [int] NULL,
    [idOperacion] [int] NULL,
    [idTipoProveedor] [int] NULL,
    [idNacionalidad] [int] NULL,
    [noGeneraDIOT] [int] NOT NULL DEFAULT 0,
    [idRegimenSAT] [int] NULL,
    [idVendedorAsignado] [int] NULL,
    [limiteCredito] [int] NOT NULL DEFAULT 0,
    [porcDescuento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcDescuentoAdicional] [varchar](250) NULL,
    [idTotalReporte] [int] NULL
)
GO
CREATE TABLE [dbo].[tblSubModulos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](250) NULL,
    [idModulo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTiposCondicionesPago] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposListasDePrecio] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposMonedas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](250) NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposUnidadesMedida] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblUnidadesMedida] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [abreviacion] [varchar](250) NULL,
    [unidades] [int] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [idTipo] [int] NULL,
    [decimales] [int] NOT NULL DEFAULT 0,
    [idUnidadMedidaSAT] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCatalogoNuevoActual] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCuentaNueva] [int] NOT NULL,
    [idCuentaActual] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblCambiosCatalogo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [fecha] [datetime] NOT NULL
)
GO
CREATE TABLE [dbo].[tblMetaDataSAT] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [uuid] [varchar](50) NULL,
    [rfcEmisor] [varchar](20) NULL,
    [nombreEmisor] [varchar](250) NULL,
    [rfcReceptor] [varchar](20) NULL,
    [nombreReceptor] [varchar](250) NULL,
    [fechaEmision] [datetime] NULL,
    [monto] [decimal](18, 2) NULL,
    [efectoComprobante] [int] NULL,
    [fechaCancelacion] [datetime] NULL,
    [fechaCancelacionSA] [datetime] NULL,
    [serie] [varchar](25) NULL,
    [folio] [varchar](40) NULL,
    [idCFD] [bigint] NULL,
    [existeEnSA] [bit] NULL,
    [estatusCancelacion] [varchar](100) NULL
)
GO
CREATE TABLE [dbo].[tblCapturasSAT] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[tblCapturaPolizaDetalleComprobantesNacionales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCapturaSAT] [bigint] NULL,
    [uuid] [varchar](50) NULL,
    [subTotal] [decimal](18, 2) NULL,
    [iva] [decimal](18, 2) NULL,
    [isrRetenido] [decimal](18, 2) NULL,
    [ivaRetenido] [decimal](18, 2) NULL,
    [orden] [int] NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosCXC] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoPoliza] [int] NULL,
    [clave] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [anio] [int] NULL,
    [mes] [int] NULL,
    [hora] [datetime] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosCXCDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimientoCXC] [int] NOT NULL,
    [idcxc] [int] NULL,
    [idCliente] [int] NULL,
    [idConsignado] [int] NULL,
    [idConceptoCargoAbonoCXC] [int] NULL,
    [idVenta] [bigint] NULL,
    [idMoneda] [int] NULL,
    [idMetodo] [int] NULL,
    [idChequera] [int] NULL,
    [idCuentaTesoreria] [int] NULL,
    [idCobrador] [int] NULL,
    [idUsuario] [int] NULL,
    [cargoAbono] [varchar](1) NULL,
    [docuSerie] [varchar](25) NULL,
    [docuNumero] [bigint] NULL,
    [docuAfectaSerie] [varchar](25) NULL,
    [docuAfectaNumero] [bigint] NULL,
    [importeCargo] [decimal](18, 6) NULL,
    [importeAbono] [decimal](18, 6) NULL,
    [importeAbonado] [decimal](18, 6) NULL,
    [importeFactura] [decimal](18, 6) NULL,
    [importePagar] [decimal](18, 6) NULL,
    [impMonedaExtranjera] [decimal](18, 6) NULL,
    [tipoCambio] [decimal](18, 6) NULL,
    [subTotal] [decimal](18, 6) NULL,
    [iva] [decimal](18, 6) NULL,
    [diferencia] [decimal](18, 6) NULL,
    [diferenciaFavor] [decimal](18, 6) NULL,
    [fechaVencimiento] [datetime] NULL,
    [fechaCancelacion] [datetime] NULL,
    [fechaDeposito] [datetime] NULL,
    [numeroPagos] [int] NULL,
    [referencia] [varchar](250) NULL,
    [orden] [int] NULL,
    [movimientoAutomatico] [bit] NULL,
    [usadoEfectivo] [bit] NULL,
    [bonificacionProntoPagoAutorizada] [bit] NULL,
    [bonificacionProntoPagoGenerada] [bit] NULL,
    [bonificacionProntoPagoEliminada] [bit] NULL,
    [esMigracionPPD] [int] NULL,
    [uuidMigracion] [varchar](50) NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [importeTraspasado] [decimal](18, 6) NULL,
    [formaPago] [varchar](250) NULL,
    [folioPago] [varchar](50) NULL,
    [idCuentaBancaria] [int] NULL,
    [idBanco] [int] NULL,
    [complementoPago] [bit] NULL,
    [numeroGuia] [varchar](250) NULL,
    [esPPD] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblMovimientosCXP] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoPoliza] [int] NULL,
    [clave] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [anio] [int] NULL,
    [mes] [int] NULL,
    [hora] [datetime] NULL,
    [consecutivo2] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [concepto] [varchar](max) NULL,
    [codigoUsuario] [int] NULL,
    [consecutivo1] [int] NULL,
    [fechaCancelacion] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosCXPDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimientoCXP] [int] NOT NULL,
    [idcxp] [int] NULL,
    [idComisionVentaGenerada] [int] NOT NULL DEFAULT 0,
    [idProveedor] [int] NULL,
    [idConceptoCargoAbonoCXP] [int] NULL,
    [idCompra] [bigint] NULL,
    [idCheque] [int] NULL,
    [idChequera] [int] NULL,
    [idCuentaTesoreria] [int] NULL,
    [idCobrador] [int] NULL,
    [idMoneda] [int] NULL,
    [idMetodo] [int] NULL,
    [idUsuario] [int] NULL,
    [idBanco] [int] NULL,
    [cargoAbono] [varchar](1) NULL,
    [docuSerie] [varchar](25) NULL,
    [docuNumero] [bigint] NULL,
    [docuAfectaSerie] [varchar](25) NULL,
    [docuAfectaNumero] [bigint] NULL,
    [facturaProveedor] [varchar](100) NULL,
    [formaPago] [varchar](250) NULL,
    [importeCargo] [decimal](18, 6) NULL,
    [importeAbono] [decimal](18, 6) NULL,
    [importeAbonado] [decimal](18, 6) NULL,
    [importeFactura] [decimal](18, 6) NULL,
    [importePagar] [decimal](18, 6) NULL,
    [impMonedaExtranjera] [decimal](18, 6) NULL,
    [tipoCambio] [decimal](18, 6) NULL,
    [diferencia] [decimal](18, 6) NULL,
    [subtotal] [decimal](18, 6) NULL,
    [iva] [decimal](18, 6) NULL,
    [subtotalGrabado] [decimal](18, 6) NULL,
    [ivaGrabado] [decimal](18, 6) NULL,
    [ivaRetenido] [decimal](18, 6) NULL,
    [isrRetenido] [decimal](18, 6) NULL,
    [subtotalTasa0] [decimal](18, 6) NULL,
    [subtotalExento] [decimal](18, 6) NULL,
    [ieps] [decimal](18, 6) NULL,
    [porcProntoPago] [decimal](18, 6) NULL,
    [fechaVencimiento] [datetime] NULL,
    [fechaEmisionProveedor] [datetime] NULL,
    [fechaCancelacion] [datetime] NULL,
    [fechaAplicacion] [datetime] NULL,
    [fechaProntoPago] [datetime] NULL,
    [fechaPago] [datetime] NULL,
    [horaPago] [varchar](20) NULL,
    [numeroPagos] [int] NULL,
    [orden] [int] NULL,
    [movimientoAutomatico] [bit] NULL,
    [programado] [bit] NULL,
    [esPPD] [bit] NULL,
    [complementoPago] [bit] NULL,
    [UUID] [varchar](50) NULL,
    [cuentaBancariaEmpresa] [varchar](50) NULL,
    [bancoEmpresa] [varchar](250) NULL,
    [bancoEmpresaRfc] [varchar](20) NULL,
    [cuentaBancariaCliente] [varchar](50) NULL,
    [bancoCliente] [varchar](250) NULL,
    [bancoClienteRfc] [varchar](20) NULL,
    [numRel] [int] NULL,
    [estado] [bit] NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosTesoreria] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoPoliza] [int] NULL,
    [clave] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [anio] [int] NULL,
    [mes] [int] NULL,
    [hora] [datetime] NULL,
    [consecutivo1] [int] NULL,
    [consecutivo2] [int] NULL,
    [fechaCancelacion] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosTesoreriaDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimientoTesoreria] [int] NOT NULL,
    [idct] [int] NULL,
    [idConceptoIngresoEgreso] [int] NULL,
    [idCliente] [int] NULL,
    [idProveedor] [int] NULL,
    [idMovimientoCXC] [int] NULL,
    [idMovimientoEfectivo] [int] NULL,
    [idMovPago] [int] NULL,
    [idMovPagoCXP] [int] NULL,
    [idTransferencia] [int] NULL,
    [idCheque] [int] NULL,
    [idChequera] [int] NULL,
    [idCompra] [bigint] NULL,
    [idMoneda] [int] NULL,
    [idTipoPago] [int] NULL,
    [idUsuario] [int] NULL,
    [ingresoEgreso] [varchar](1) NULL,
    [docuSerie] [varchar](25) NULL,
    [docuNumero] [int] NULL,
    [folioCheque] [int] NULL,
    [factura] [varchar](100) NULL,
    [referencia] [varchar](250) NULL,
    [subtotal] [decimal](18, 6) NULL,
    [iva] [decimal](18, 6) NULL,
    [subtotalNoAcreditable] [decimal](18, 6) NULL,
    [ivaNoAcreditable] [decimal](18, 6) NULL,
    [importeIngreso] [decimal](18, 6) NULL,
    [importeEgreso] [decimal](18, 6) NULL,
    [importePagar] [decimal](18, 6) NULL,
    [importeAbonado] [decimal](18, 6) NULL,
    [impMonedaExtranjera] [decimal](18, 6) NULL,
    [tipoCambio] [decimal](18, 6) NULL,
    [fechaVencimiento] [datetime] NULL,
    [fechaCancelacion] [datetime] NULL,
    [movimientoAutomatico] [bit] NULL,
    [estado] [int] NULL,
    [subtotalGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [isrRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalTasa0] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalExento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [orden] [int] NULL
)
GO
CREATE TABLE [dbo].[tblConciliacionesBancarias] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [idSerie] [int] NULL,
    [idCT] [int] NULL,
    [tipo] [int] NULL,
    [fecha] [datetime] NULL,
    [fechaConciliado] [datetime] NULL,
    [referencia] [varchar](250) NULL,
    [concepto] [varchar](500) NULL,
    [poliza] [varchar](100) NULL,
    [numeroCheque] [int] NULL,
    [numRef] [int] NULL,
    [orden] [int] NULL,
    [saldoAnterior] [decimal](18, 6) NULL,
    [cargo] [decimal](18, 6) NULL,
    [abono] [decimal](18, 6) NULL,
    [totalCargoNosotros] [decimal](18, 6) NULL,
    [totalAbonoNosotros] [decimal](18, 6) NULL,
    [totalCargoEllos] [decimal](18, 6) NULL,
    [totalAbonoEllos] [decimal](18, 6) NULL,
    [conciliado] [bit] NULL,
    [automatica] [bit] NULL,
    [movimientoTesDetalle] [int] NULL,
    [sucursalOrigen] [int] NULL,
    [idCapturaPolizaDetalle] [bigint] NULL,
    [TipoConAut] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblDiot] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idProveedor] [int] NULL,
    [proveedorClave] [int] NULL,
    [proveedorNombre] [varchar](250) NULL,
    [proveedorRFC] [varchar](20) NULL,
    [idTiposOpTerceros] [int] NULL,
    [idOperacion] [int] NULL,
    [factura] [varchar](100) NULL,
    [fecha] [datetime] NULL,
    [referencia] [varchar](250) NULL,
    [subTotal] [decimal](18, 6) NULL,
    [subtotalGrabado] [decimal](18, 6) NULL,
    [ivaGrabado] [decimal](18, 6) NULL,
    [ivaRetenido] [decimal](18, 6) NULL,
    [isrRetenido] [decimal](18, 6) NULL,
    [subtotalTasa0] [decimal](18, 6) NULL,
    [subtotalExento] [decimal](18, 6) NULL,
    [ivaBonificacion] [decimal](18, 6) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NULL,
    [noAplicado] [bit] NULL,
    [tipoMovimiento] [varchar](50) NULL,
    [tipoImpuesto] [varchar](50) NULL,
    [tipoPoliza] [varchar](10) NULL,
    [poliza] [varchar](100) NULL,
    [tax] [varchar](100) NULL,
    [paisNombre] [varchar](250) NULL,
    [nacionalidad] [varchar](250) NULL,
    [fechaAplicado] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblRubrosTotales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [usarSaldoAlMomento] [bit] NULL,
    [aplicaResultadoEjercicio] [bit] NULL,
    [balanceResultados] [int] NULL
)
GO
CREATE TABLE [dbo].[tblSubrubrosSubtotales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [usarSaldoAlMomento] [bit] NULL,
    [aplicaResultadoEjercicio] [bit] NULL,
    [idRubroTotal] [int] NULL
)
GO
CREATE TABLE [dbo].[tblSubsubrubros] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [usarSaldoAlMomento] [bit] NULL,
    [aplicaResultadoEjercicio] [bit] NULL,
    [idSubrubroSubtotal] [int] NULL
)
GO
CREATE TABLE [dbo].[tblPresupuestosContabilidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [anio] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblPresupuestosContabilidadDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPresupuestoContabilidad] [int] NOT NULL,
    [idCuentaContable] [int] NOT NULL,
    [idCentroCosto] [int] NULL,
    [mes] [int] NOT NULL,
    [importe] [decimal](18, 2) NOT NULL DEFAULT 0,
    [importeReclasificado] [decimal](18, 2) NULL
)
GO
CREATE TABLE [dbo].[tblCFDReporteMensual] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [emisorRFC] [varchar](20) NULL,
    [receptorRFC] [varchar](20) NULL,
    [serie] [varchar](25) NULL,
    [folio] [varchar](40) NULL,
    [noAprobacion] [int] NULL,
    [anoAprobacion] [int] NULL,
    [fechaExpedicion] [datetime] NULL,
    [montoTotal] [decimal](18, 6) NULL,
    [montoIva] [decimal](18, 6) NULL,
    [estatus] [int] NULL,
    [tipoComprobante] [int] NULL,
    [anioGenerado] [int] NULL,
    [mesGenerado] [int] NULL,
    [esquema] [int] NULL
)
GO
CREATE TABLE [dbo].[tblUsuariosCajas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NULL,
    [nombre] [varchar](100) NULL
)
GO
CREATE TABLE [dbo].[tblTiposReposicionesXml] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](100) NULL
)
GO
CREATE TABLE [dbo].[tblConceptosPagoXml] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](100) NULL,
    [codigoContableCargo] [varchar](50) NULL,
    [orden] [int] NULL
)
GO
CREATE TABLE [dbo].[tblSeriesFoliosDocumentos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipoDocto] [int] NULL,
    [serie] [varchar](25) NULL,
    [nombre] [varchar](250) NULL,
    [esRecetaMedica] [bit] NOT NULL DEFAULT 0,
    [idEsquema] [int] NULL,
    [idMoneda] [int] NULL,
    [idImpuesto] [int] NULL,
    [idMetodoPago33] [int] NULL,
    [idRegimenSAT] [int] NULL,
    [idPac] [int] NULL,
    [filtroSucursales] [varchar](max) NULL,
    [filtroTipoDoctos] [varchar](max) NULL,
    [ultimoFolio] [bigint] NOT NULL DEFAULT 0,
    [ultimoFolioAsignadoPreImpreso] [bigint] NOT NULL DEFAULT 0,
    [formatoImpresion] [varchar](250) NULL,
    [segundoFormatoImpresion] [varchar](250) NULL,
    [nombreLogotipo] [varchar](250) NULL,
    [formatoContraRecibo] [varchar](250) NULL,
    [formatoPagare] [varchar](250) NULL,
    [formatoContrato1] [varchar](250) NULL,
    [formatoContrato2] [varchar](250) NULL,
    [razonarComprobantes] [bit] NOT NULL DEFAULT 0,
    [razonesComprobantes] [varchar](max) NULL,
    [retenerIVA] [bit] NOT NULL DEFAULT 0,
    [retenerISR] [bit] NOT NULL DEFAULT 0,
    [permitirRetencionesDePersonaMoralAFisica] [bit] NOT NULL DEFAULT 0,
    [cartaPorte] [bit] NOT NULL DEFAULT 0,
    [imprimirPagare] [bit] NOT NULL DEFAULT 0,
    [imprimirObservaciones] [bit] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [imprimirImpresoraPredeterminada] [bit] NOT NULL DEFAULT 0,
    [imprimeDirectoTipoTexto] [bit] NOT NULL DEFAULT 0,
    [nombreImpresora] [varchar](250) NULL,
    [imprimirTiquetera] [bit] NOT NULL DEFAULT 0,
    [nombreTiquetera] [varchar](250) NULL,
    [cuentaVentasNormales] [varchar](250) NULL,
    [noPermitirEliminarComprobante] [bit] NOT NULL DEFAULT 0,
    [noPreguntarResguardo] [bit] NOT NULL DEFAULT 0,
    [esServerWeb] [bit] NOT NULL DEFAULT 0,
    [pac] [int] NOT NULL DEFAULT 0,
    [usuarioPac] [varchar](250) NULL,
    [usuarioPassPac] [varchar](250) NULL,
    [usarDatosPruebaPAC] [bit] NOT NULL DEFAULT 0,
    [pacUnoSeleccionado] [bit] NOT NULL DEFAULT 0,
    [pac2] [int] NOT NULL DEFAULT 0,
    [usuarioPac2] [varchar](250) NULL,
    [usuarioPassPac2] [varchar](250) NULL,
    [usarDatosPruebaPAC2] [bit] NOT NULL DEFAULT 0,
    [pacDosSeleccionado] [bit] NOT NULL DEFAULT 0,
    [utilizaCertificadoEmpresa] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [utilizaBascula] [bit] NOT NULL DEFAULT 0,
    [configuracionBascula] [varchar](max) NULL,
    [noCambiarCuentaVenta] [bit] NOT NULL DEFAULT 0,
    [noCambiarCliente] [bit] NOT NULL DEFAULT 0,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblFolios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idSerieFolioDocumento] [int] NULL,
    [vigDesde] [datetime] NULL,
    [vigHasta] [datetime] NULL,
    [noAprob] [bigint] NULL,
    [anoAprob] [int] NULL,
    [folioDesde] [bigint] NOT NULL DEFAULT 0,
    [folioHasta] [bigint] NOT NULL DEFAULT 0,
    [consecutivo] [int] NOT NULL DEFAULT 0,
    [rutaCBB] [varchar](500) NULL
)
GO
CREATE TABLE [dbo].[tblCSDs] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idSerieFolioDocumento] [int] NULL,
    [vigDesde] [datetime] NULL,
    [vigHasta] [datetime] NULL,
    [noSerie] [varchar](50) NULL,
    [rutaCer] [varchar](500) NULL,
    [rutaKey] [varchar](500) NULL,
    [contrasena] [varchar](250) NULL,
    [consecutivo] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComplementoPago] [int] NULL,
    [afectaFolio] [bigint] NOT NULL DEFAULT 0,
    [afectaSerie] [varchar](250) NULL,
    [anio] [int] NOT NULL DEFAULT 0,
    [ganadaPerdida] [int] NULL,
    [anioFacturaGlobal] [int] NOT NULL DEFAULT 0,
    [aplicadoAnticipo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [autorizacionPagarComisiones] [bit] NOT NULL DEFAULT 0,
    [autorizaPagarComisionesFecha] [datetime] NULL,
    [cadenaDistanciaRuta] [varchar](max) NULL,
    [cajasCompletas] [int] NOT NULL DEFAULT 0,
    [cancelacionRechada] [bit] NOT NULL DEFAULT 0,
    [comentarioRechazoCancelacionFactura] [varchar](max) NULL,
    [comentarioTableroFacturaCancelada] [varchar](max) NULL,
    [confirmacionNotaCreditoVacia] [bit] NOT NULL DEFAULT 0,
    [copioTicket] [bit] NOT NULL DEFAULT 0,
    [descuentoFinanciero] [decimal](18, 6) NOT NULL DEFAULT 0,
    [disponibleAnticipo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [dividido] [bit] NOT NULL DEFAULT 0,
    [documentoAfectaCxcFolio] [bigint] NULL,
    [documentoAfectaCxcSerie] [varchar](250) NULL,
    [entregarPorNuestraCuenta] [bit] NOT NULL DEFAULT 0,
    [errorCancelacionSATDespues] [varchar](max) NULL,
    [esAnticipo] [bit] NOT NULL DEFAULT 0,
    [esCambioCuentaVenta] [bit] NOT NULL DEFAULT 0,
    [esComprobanteGeneradoDividido] [bit] NOT NULL DEFAULT 0,
    [esNotaCreditoAutomatica] [bit] NOT NULL DEFAULT 0,
    [esSolicitudCancelacionEnCeros] [bit] NOT NULL DEFAULT 0,
    [estaCopiado] [bit] NOT NULL DEFAULT 0,
    [estado] [bit] NOT NULL DEFAULT 0,
    [estatusCancelacionSAT] [varchar](250) NULL,
    [esVentaEnCorteCaja] [bit] NOT NULL DEFAULT 0,
    [esVentaGlobal] [bit] NOT NULL DEFAULT 0,
    [fechaCancelacion] [datetime] NULL,
    [fechaCancelacionSAT] [datetime] NULL,
    [fechaCancelacionSolicitud] [datetime] NULL,
    [fechaEmision] [datetime] NULL,
    [fechaEmisionEntero] [int] NOT NULL DEFAULT 0,
    [fechaEntrega] [datetime] NULL,
    [fechaEntregado] [datetime] NULL,
    [fechaSolicitaCancelacionUsuario] [datetime] NULL,
    [fechaSurtido] [datetime] NULL,
    [folio] [bigint] NOT NULL,
    [folioContratoRenta] [bigint] NOT NULL DEFAULT 0,
    [folioDocumentoCopia] [bigint] NOT NULL DEFAULT 0,
    [folioPreImpreso] [bigint] NOT NULL DEFAULT 0,
    [horaCancelacion] [datetime] NULL,
    [horaEmision] [datetime] NULL,
    [idAddendaInbursa] [int] NULL,
    [idAtendio] [int] NULL,
    [idChofer] [int] NULL,
    [idVehiculo] [int] NULL,
    [idCliente] [int] NULL,
    [idCobrador] [int] NULL,
    [idConductoEntrega] [int] NULL,
    [idConsignadoA] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idCuentaVenta] [int] NULL,
    [idDatosConvenioResguardo] [int] NULL,
    [idDepartamentoCliente] [int] NULL,
    [idDireccionFacturacion] [int] NULL,
    [idDocumentoRemision] [bigint] NOT NULL DEFAULT 0,
    [idDocumentoVenta] [int] NOT NULL,
    [idEgresoAnticipo] [bigint] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NOT NULL,
    [idEmpresaTraspaso] [int] NULL,
    [idEstadoSolicitudNotaCredito] [int] NOT NULL DEFAULT 0,
    [idFacturaRemisionada] [bigint] NOT NULL DEFAULT 0,
    [idInformacionRenta] [bigint] NULL,
    [idMoneda] [int] NULL,
    [idMotivoCancelacionSat] [int] NULL,
    [idMotivoDevolucion] [int] NULL,
    [idOportunidad] [int] NOT NULL DEFAULT 0,
    [idOrdenProduccionGenerada] [bigint] NOT NULL DEFAULT 0,
    [idProspecto] [int] NULL,
    [idsComprobantesCopiados] [varchar](max) NULL,
    [idSerie] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL,
    [idSucursalCopia] [int] NULL,
    [idSucursalTraspaso] [int] NULL,
    [idTipoComprobanteAfecta] [int] NULL,
    [idTipoComprobanteCopia] [int] NULL,
    [idTipoEntregaCliente] [int] NULL,
    [idTrabajador] [int] NULL,
    [idUbicacionEntregadoPor] [int] NULL,
    [idUsoCfdi] [int] NULL,
    [idUsuarioAutorizaComprobantesVencidos] [int] NULL,
    [idUsuarioAutorizaCreditoExcedido] [int] NULL,
    [idUsuarioAutorizaCreditoSuspendido] [int] NULL,
    [idUsuarioAutorizaPagarComisiones] [int] NULL,
    [idUsuarioCancela] [int] NULL,
    [idUsuarioElabora] [int] NULL,
    [idUsuarioMarcoSurtido] [int] NULL,
    [idUsuarioSolicitaCancelacion] [int] NULL,
    [idUsuarioSurtido] [int] NULL,
    [idVendedor] [int] NULL,
    [idVentaCopiada] [bigint] NULL,
    [idVentaCopiadaAfecta] [bigint] NOT NULL DEFAULT 0,
    [importeLiberado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importePagosParcialesAplicados] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeResguardoAplicado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [impreso] [bit] NOT NULL DEFAULT 0,
    [liberadoCredito] [bit] NOT NULL DEFAULT 0,
    [liberoInventario] [bit] NOT NULL DEFAULT 0,
    [marcadoSurtidoPorNotaCredito] [bit] NOT NULL DEFAULT 0,
    [mes] [int] NOT NULL DEFAULT 0,
    [dia] [int] NOT NULL DEFAULT 0,
    [motivoCancelacionSolicitud] [varchar](max) NULL,
    [noPermiteProducir] [bit] NOT NULL DEFAULT 0,
    [notaCreditoAutorizada] [bit] NOT NULL DEFAULT 0,
    [notaCreditoAutorizadaGenerada] [bit] NOT NULL DEFAULT 0,
    [numeroGuia] [varchar](250) NULL,
    [numeroRequisicion] [varchar](250) NULL,
    [observacionesCancelacion] [varchar](max) NULL,
    [observacionesSolicitudNotaCredito] [varchar](max) NULL,
    [ordenCompraCliente] [varchar](250) NULL,
    [ordenOportunidad] [int] NOT NULL DEFAULT 0,
    [pagadoPue] [bit] NOT NULL DEFAULT 0,
    [pagosParcialesAplicados] [int] NOT NULL DEFAULT 0,
    [pedidoFacturadoEn] [varchar](250) NULL,
    [pendienteEnvioCancelacionSAT] [bit] NOT NULL DEFAULT 0,
    [piezasSueltas] [int] NOT NULL DEFAULT 0,
    [porcentajeUtilidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [recetaFacturada] [bit] NOT NULL DEFAULT 0,
    [requisicionCopiada] [bit] NOT NULL DEFAULT 0,
    [requisicionesCopiadas] [varchar](max) NULL,
    [saldoAnteriorParcialidadesActualizado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoEliminadoAnticipo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [seHizoEntradaMercanciaTraspaso] [bit] NOT NULL DEFAULT 0,
    [serie] [varchar](10) NULL,
    [serieDocumentoCopia] [varchar](250) NULL,
    [serieFolioFacturado] [varchar](250) NULL,
    [serieFolioGeneradaOrdenProduccion] [varchar](250) NULL,
    [solicitarAutorizacionFacturar] [bit] NOT NULL DEFAULT 0,
    [subtotalAntesDesglose] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalAnticipoAplicadoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalAnticipoComprobanteSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalAnticipoFacturadoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [surtidaPorCargaEntrega] [bit] NOT NULL DEFAULT 0,
    [surtido] [bit] NOT NULL DEFAULT 0,
    [textoComentario] [varchar](max) NULL,
    [tieneSolicitudCancelacion] [bit] NOT NULL DEFAULT 0,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoFormaPago] [int] NOT NULL DEFAULT 0,
    [tipoNotaCredito] [int] NOT NULL DEFAULT 0,
    [tipoPago] [int] NOT NULL DEFAULT 0,
    [tiquetFacturado] [bit] NOT NULL DEFAULT 0,
    [totalCantidadKilos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalComprobante] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalDescuentoPromedio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalImporteDescuento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalISRRetenidoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalIvaAntesDesglose] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalIvaRetenidoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalIvaTrasladadoAnticipoAplicadoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalIvaTrasladadoAnticipoFacturadoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalIvaTrasladadoAnticipoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalIvaTrasladadoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalParcialidadesAplicar] [int] NOT NULL DEFAULT 0,
    [totalPiezas] [int] NOT NULL DEFAULT 0,
    [totalSinAnticipoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalSubtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalSubtotalExentoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalSubtotalParaIVASinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalSubtotalParaTasaCeroSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalSubtotalSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalTKL] [decimal](18, 6) NOT NULL DEFAULT 0,
    [utilidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [uUID] [varchar](250) NULL,
    [uuidSustitucion] [varchar](250) NULL,
    [comentariosVisita] [varchar](max) NULL,
    [idFactura] [bigint] NULL,
    [AddendaCapturada] [varchar](max) NULL,
    [anticipoAplicado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [atencionA] [varchar](max) NULL,
    [autorizaCartaPorte] [varchar](max) NULL,
    [CalificacionServicio] [int] NULL,
    [cambioRecibeCliente] [decimal](18, 6) NOT NULL DEFAULT 0,
    [canceladoAlSustituir] [bit] NOT NULL DEFAULT 0,
    [CargoAfectaTotales] [bit] NOT NULL DEFAULT 0,
    [cargoaplicacomodescuento] [bit] NOT NULL DEFAULT 0,
    [cfdiPRueba] [bit] NOT NULL DEFAULT 0,
    [clienteLlevoMercancia] [bit] NOT NULL DEFAULT 0,
    [codigoTarjetaPuntos] [varchar](max) NULL,
    [ComentarioServicio] [varchar](max) NULL,
    [contactosCotizacion] [varchar](max) NULL,
    [descripcionFalla] [varchar](max) NULL,
    [descuentoGlobalProrrateado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [desdeEcommerce] [bit] NOT NULL DEFAULT 0,
    [determinante] [varchar](max) NULL,
    [determinanteRecoleccion] [varchar](max) NULL,
    [disposicionFiscal] [varchar](max) NULL,
    [efectivoRecibeUsuario] [decimal](18, 6) NOT NULL DEFAULT 0,
    [emailEcommerce] [varchar](max) NULL,
    [embarque] [varchar](max) NULL,
    [esAmortizacion] [bit] NOT NULL DEFAULT 0,
    [esCargoProrrateado] [bit] NOT NULL DEFAULT 0,
    [esDonacionCovid] [bit] NOT NULL DEFAULT 0,
    [esFacturaPadre] [bit] NOT NULL DEFAULT 0,
    [esRefacturacion] [bit] NOT NULL DEFAULT 0,
    [esRefacturacionCargaEntrega] [bit] NOT NULL DEFAULT 0,
    [esResguardo] [bit] NOT NULL DEFAULT 0,
    [estatusCanceladoSAT] [int] NULL,
    [existeAutorizacionComprobantesVencidos] [bit] NOT NULL DEFAULT 0,
    [existeAutorizacionCreditoExcedido] [bit] NOT NULL DEFAULT 0,
    [existeAutorizacionCreditoSuspendido] [bit] NOT NULL DEFAULT 0,
    [fechaAtencionEmail] [datetime] NULL,
    [fechaClienteLlevoMercancia] [datetime] NULL,
    [fechaMarcoSurtido] [datetime] NULL,
    [fechaProximavisita] [datetime] NULL,
    [fechaTimbrado] [datetime] NULL,
    [FolioFacturaPadre] [bigint] NULL,
    [fueSoloVisita] [bit] NOT NULL DEFAULT 0,
    [idAddendaBrinovo] [int] NULL,
    [idAddendaWellario] [int] NULL,
    [idCargoExtra] [int] NULL,
    [idComercioExterior] [int] NULL,
    [idComplementoCartaPorte] [int] NULL,
    [idComprobanteOriginaDivision] [bigint] NULL,
    [idCondicionPago33] [int] NULL,
    [idConsignadoDestinatario] [int] NULL,
    [idCuentaCXCAfecta] [int] NULL,
    [idCuentaInventarioDestino] [int] NULL,
    [idCuentaInventarioOrigen] [int] NULL,
    [idDestinatario] [int] NULL,
    [idDocumentoVentaFacturaPadre] [int] NULL,
    [idEstadoOrdenServicio] [int] NULL,
    [idExportacion] [int] NULL,
    [idFacturaTicket] [bigint] NULL,
    [idFase] [int] NULL,
    [idMesesFacturaGlobal] [int] NULL,
    [idMetodoPago33] [int] NULL,
    [idOperador] [int] NULL,
    [idPeriodicidadFacturaGlobal] [int] NULL,
    [idPeticionCotizacion] [int] NULL,
    [idProyecto] [int] NULL,
    [idRefacturacionDe] [bigint] NULL,
    [idRemisionesDivididas] [int] NULL,
    [idRemolque] [int] NULL,
    [idsFacturasDivididas] [int] NULL,
    [idsucursalafecta] [int] NULL,
    [idtipocartaporte] [int] NULL,
    [idTipoMovimiento] [int] NULL,
    [idTipoNotaCreditoSeleccionada] [int] NULL,
    [IdTipoPolizaGenerada] [int] NULL,
    [idTipoRelacion] [int] NULL,
    [idTractor] [int] NULL,
    [idusuarioautoriza] [int] NULL,
    [idUsuarioEntrega] [int] NULL,
    [idUsuarioRecibe] [int] NULL,
    [idVentaCanceladaRojo] [bigint] NULL,
    [importePago33] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeVentaAutorizada] [decimal](18, 6) NOT NULL DEFAULT 0,
    [imprimirComentarioGlobal] [bit] NOT NULL DEFAULT 0,
    [ivaAnticipo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaIncluido] [bit] NOT NULL DEFAULT 0,
    [leyendaFiscal] [varchar](max) NULL,
    [montoCargoExtra] [decimal](18, 6) NOT NULL DEFAULT 0,
    [motivodelaDevolucion] [varchar](max) NULL,
    [motivoGanoPerdio] [varchar](max) NULL,
    [nombreDevuelveMercancia] [varchar](max) NULL,
    [nombreRecibeMercancia] [varchar](max) NULL,
    [noMoverInventario] [bit] NOT NULL DEFAULT 0,
    [normaFiscal] [varchar](max) NULL,
    [NumeroOrdenComercio] [bigint] NULL,
    [NumeroPacUtilizado] [int] NULL,
    [NumeroPolizaGenerada] [int] NULL,
    [ordenCompraFecha] [datetime] NULL,
    [pagoA] [int] NULL,
    [parcialidadDeX] [int] NULL,
    [parcialidadX] [int] NULL,
    [placas] [varchar](max) NULL,
    [placasRemolque] [varchar](max) NULL,
    [plazoEntrega] [varchar](max) NULL,
    [puntosAcumulados] [int] NULL,
    [puntosDejoAcumular] [int] NULL,
    [referencia] [varchar](max) NULL,
    [referenciaCartaPorteOriginal] [varchar](max) NULL,
    [saldoActualPuntos] [int] NULL,
    [saldoAnteriorPuntos] [int] NULL,
    [seEntregoMercancia] [bit] NOT NULL DEFAULT 0,
    [seleccionoUuidNotaCredito] [bit] NOT NULL DEFAULT 0,
    [sePagaConCheque] [bit] NOT NULL DEFAULT 0,
    [SerieFacturaPadre] [varchar](max) NULL,
    [serieFolioComprobanteOriginaDivision] [varchar](max) NULL,
    [serieFolioFacturaReceta] [varchar](max) NULL,
    [serieFolioRefacturacionDe] [varchar](max) NULL,
    [SerieFolioRefacturadoEn] [varchar](max) NULL,
    [servicioRealizado] [varchar](max) NULL,
    [solicitarTarjetaPuntos] [bit] NOT NULL DEFAULT 0,
    [subtotalAnticipo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [textoObservaciones] [bit] NOT NULL DEFAULT 0,
    [textoPagare] [bit] NOT NULL DEFAULT 0,
    [tieneComisionLinea] [bit] NOT NULL DEFAULT 0,
    [tieneDevolucion] [bit] NOT NULL DEFAULT 0,
    [tieneFirmaDevolucion] [bit] NOT NULL DEFAULT 0,
    [tieneFirmaEntrega] [bit] NOT NULL DEFAULT 0,
    [tieneTokenCreditoOffline] [bit] NOT NULL DEFAULT 0,
    [totalAnticipo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [TotalImpuestoLocalRetenidoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [TotalImpuestoLocalTrasladadoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalRegistros] [int] NULL,
    [totalRep] [decimal](18, 6) NOT NULL DEFAULT 0,
    [usuarioActualizaFecha] [datetime] NULL,
    [usuarioActualizaHora] [datetime] NULL,
    [usuarioAutorizaFecha] [datetime] NULL,
    [usuarioAutorizaHora] [datetime] NULL,
    [usuarioElaboraFecha] [datetime] NULL,
    [usuarioElaboraHora] [datetime] NULL,
    [usuarioEntregaFecha] [datetime] NULL,
    [usuariorecibefecha] [datetime] NULL,
    [utilizoAnticipo] [bit] NOT NULL DEFAULT 0,
    [uuidsRelacionados] [varchar](max) NULL,
    [uuidsRelacionadosSinFactura] [varchar](max) NULL,
    [vencimiento33] [datetime] NULL,
    [ventaAntesCancelar] [varchar](max) NULL,
    [ventaMovil] [bit] NOT NULL DEFAULT 0,
    [otrosDatosCartaPorte] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [aduana] [varchar](250) NULL,
    [aduanaFecha] [datetime] NULL,
    [aduanaPedimento] [varchar](250) NULL,
    [cantidad1] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidad2] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEnNotaCredito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEntregada] [decimal](18, 6) NOT NULL DEFAULT 0,
    [codigoBarra] [varchar](250) NULL,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoLista] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoVenta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cuentaPredial] [varchar](250) NULL,
    [descripcion] [varchar](max) NULL,
    [descuentoGlobalProrrateado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descuentoUnidadMedida1] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descuentoUnidadMedida2] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descuentoUnidadMedidaTotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idArticulo] [bigint] NULL,
    [idCuentaInventario] [int] NULL,
    [idDocumentoVentaEmitido] [bigint] NOT NULL,
    [idMoneda] [int] NULL,
    [idUnidadMedida1] [int] NULL,
    [idUnidadMedida2] [int] NULL,
    [importeIvaDetalle] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeRestanteEntregar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [numeroDecimalesPrecio] [int] NOT NULL DEFAULT 0,
    [numeroDiasTratamiento] [int] NOT NULL DEFAULT 0,
    [ordenCompraCliente] [varchar](250) NULL,
    [ordenCompraFecha] [datetime] NULL,
    [otrasConversiones] [varchar](250) NULL,
    [partida] [int] NOT NULL DEFAULT 0,
    [porcentajeDescuentoPrometio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioBase] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioBaseAntesDescuento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioBaseantesIva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [series] [varchar](250) NULL,
    [subTotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subTotalAntesIva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subTotalCompleto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subTotalIeps] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalNotaCredito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subTotalQueGravaIva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoIeps] [varchar](250) NULL,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalAntesCancelar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalKilos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [unidadMedida1Nombre] [varchar](250) NULL,
    [agenciaAduanal] [varchar](max) NULL,
    [aplicoPrecioVolumen] [bit] NOT NULL DEFAULT 0,
    [CantidadDespuesConversion] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEntregadaAntesMarcar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [CantidadOriginalCopiada] [decimal](18, 6) NOT NULL DEFAULT 0,
    [codigoWellario] [varchar](max) NULL,
    [complementoConceptoIEDU] [varchar](max) NULL,
    [complementoConceptoIEDUXML] [varchar](max) NULL,
    [condicionDeEntrega] [varchar](max) NULL,
    [costoMostrar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descripcionAdicional] [varchar](max) NULL,
    [ejercicio] [int] NOT NULL DEFAULT 0,
    [envase] [varchar](max) NULL,
    [folioSolicitudCompra] [bigint] NULL,
    [gramosRellenoWellario] [varchar](max) NULL,
    [idAduana] [int] NULL,
    [idAsignacionPresupuestoProyectoDetalle] [bigint] NULL,
    [idConsignadoA] [int] NULL,
    [IdOrdenTrabajoDetalle] [int] NULL,
    [idPatente] [int] NULL,
    [idRecetaMarcoFacturada] [int] NULL,
    [idTipoComprobanteSolicitudCompra] [int] NULL,
    [infoLoteDesc] [varchar](max) NULL,
    [lotes] [varchar](max) NULL,
    [materialWellario] [varchar](max) NULL,
    [medidas] [varchar](max) NULL,
    [modeloWellario] [varchar](max) NULL,
    [NombreUsuarioAutorizaCosto] [varchar](max) NULL,
    [numeroOrdenTicketExtra] [bigint] NULL,
    [numeroPedimento33] [bigint] NULL,
    [numeroProgresivo] [bigint] NULL,
    [ordenDeCompraDetalle] [varchar](max) NULL,
    [ordenDeServicioDetalle] [varchar](max) NULL,
    [origen] [varchar](max) NULL,
    [pedimentosExistencia] [varchar](max) NULL,
    [personas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioAntesAutorizacionCosto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioBaseConDescuentoIncluido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioDespuesAutorizacionCosto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [seriesAsignadas] [varchar](max) NULL,
    [serieSolicitudCompra] [varchar](max) NULL,
    [solicitarInformacionAduaneraAlGrabar] [bit] NOT NULL DEFAULT 0,
    [solicitarSeries] [bit] NOT NULL DEFAULT 0,
    [tieneToken] [bit] NOT NULL DEFAULT 0,
    [totalConversion1] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalConversion2] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalConversion3] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalConversion4] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalIVaRetenidoSinFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [usuarioPrecioAutoriza] [varchar](max) NULL,
    [precioManualVolumen] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblDocumentosVentas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL,
    [imprimir] [varchar](250) NULL,
    [idComprobanteTipo] [int] NULL,
    [idEfecto] [int] NULL,
    [esRegresoAnticipo] [bit] NULL,
    [idCuentaInventario] [int] NULL,
    [idConceptoInventario] [int] NULL,
    [idContracuentaInventario] [int] NULL,
    [idConceptoContracuentaInventario] [int] NULL,
    [idContraMovimientoCuentaXCobrarPagoContado] [int] NULL,
    [horasVigencia] [int] NULL,
    [alCancelarDejarCantidades] [bit] NULL,
    [idCuentaxCobrar] [int] NULL,
    [idConceptoxCobrar] [int] NULL,
    [idSegundaContraCuenta] [int] NULL,
    [idSegundoContraConcepto] [int] NULL,
    [enMercanciaResguardoNoEjecutarInventario] [bit] NOT NULL DEFAULT 0,
    [noEsResguardo] [bit] NOT NULL DEFAULT 0,
    [noCancelarSiDocumentoCopiaVigente] [bit] NOT NULL DEFAULT 0,
    [confirmarSiNoCopia] [bit] NOT NULL DEFAULT 0,
    [solicitarDatosRentas] [bit] NOT NULL DEFAULT 0,
    [regresarArticuloRentas] [bit] NOT NULL DEFAULT 0,
    [siempreGenerarCarteraCXC] [bit] NOT NULL DEFAULT 0,
    [numeroDiasMedicamentoSurtido] [int] NOT NULL DEFAULT 0,
    [validarDiasMedicamentoSurtido] [bit] NOT NULL DEFAULT 0,
    [abrirUsoCfdi] [bit] NOT NULL DEFAULT 0,
    [baja] [datetime] NULL,
    [calcularPrecioPorDia] [bit] NOT NULL DEFAULT 0,
    [conceptosSolicitar] [varchar](max) NULL,
    [dividirComprobante] [bit] NOT NULL DEFAULT 0,
    [noPermitirCopiarComprobantes] [bit] NOT NULL DEFAULT 0,
    [obligarCopiar] [bit] NOT NULL DEFAULT 0,
    [ordenCompraObligatoriaCredito] [bit] NOT NULL DEFAULT 0,
    [solicitaContrasenaGrabar] [bit] NOT NULL DEFAULT 0,
    [solicitarAtencionA] [bit] NOT NULL DEFAULT 0,
    [solicitarConceptoInventarioAlGrabar] [bit] NOT NULL DEFAULT 0,
    [textoCancelado] [varchar](250) NULL,
    [validarCreditoCotizaciones] [bit] NOT NULL DEFAULT 0
)
GO
-- The kinds of sales documents: the queries name them tblTiposComprobantesVentas, the mappings tblDocumentosVentas.
CREATE VIEW [dbo].[tblTiposComprobantesVentas] AS SELECT * FROM [dbo].[tblDocumentosVentas]
GO
CREATE TABLE [dbo].[tblMovimientosInventarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idSucursalContable] [int] NULL,
    [idTipoPoliza] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [anio] [int] NOT NULL DEFAULT 0,
    [mes] [int] NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [hora] [datetime] NULL,
    [fechaCancelado] [datetime] NULL,
    [fechaOriginal] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [idUsuarioElimina] [int] NULL,
    [idMonedaDocumentoOrigen] [int] NULL,
    [tipodeCambioDocumentoOrigen] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idMonedaCapturaManual] [int] NULL,
    [tipodeCambioCapturaManual] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idMoneda] [int] NULL,
    [tipodeCambio] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblMovimientosInventariosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimiento] [bigint] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticuloServicio] [int] NULL,
    [idConceptoEntradaSalida] [int] NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [comprobanteSerie] [varchar](25) NULL,
    [comprobanteFolio] [bigint] NULL,
    [referencia] [varchar](250) NULL,
    [idTipoComprobante] [int] NULL,
    [idTipoComprobanteCompra] [int] NULL,
    [comprobanteAfectaSerie] [varchar](25) NULL,
    [comprobanteAfectaFolio] [bigint] NOT NULL DEFAULT 0,
    [factorConversion] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadDos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [hora] [datetime] NULL,
    [cargoAbono] [varchar](1) NULL,
    [cantidadCompra] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadVenta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoUnitarioCompra] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoUnitarioVenta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCargo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeAbono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [movimientoAutomatico] [bit] NOT NULL DEFAULT 0,
    [idComprobanteVentaDetalle] [bigint] NULL,
    [idComprobanteCompraDetalle] [bigint] NULL,
    [idOrigenDestino] [int] NULL,
    [idPersona] [int] NULL,
    [fechaCancelado] [datetime] NULL,
    [precioVentaBase] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioVentaReal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observacionesOrigenDestino] [varchar](250) NULL,
    [idOrigenDestinoAlterno] [int] NULL,
    [observacionesOrigenDestinoAlterno] [varchar](250) NULL,
    [idInformacionAduanera] [bigint] NULL,
    [idPostProduccionDetalle] [bigint] NULL,
    [idProveedor] [int] NULL,
    [idLote] [bigint] NULL,
    [esVentaKit] [bit] NOT NULL DEFAULT 0,
    [idArticuloKit] [bigint] NULL,
    [idCentroCosto] [int] NOT NULL DEFAULT 0,
    [centroCosto] [varchar](250) NULL,
    [cantidadEnKit] [decimal](18, 6) NOT NULL DEFAULT 0,
    [proporcionPrecioKit] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idMoneda] [int] NULL,
    [tipodeCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoUnitarioCompraOtraMoneda] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoUnitarioVentaOtraMoneda] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCargoOtraMoneda] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeAbonoOtraMoneda] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idActividad] [int] NULL
)
GO
CREATE TABLE [dbo].[tblArticuloCosteo] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticuloServicio] [int] NULL,
    [cantidadCargo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadAbono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [existencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoFinal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoPromedioPonderado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idAfecta] [bigint] NULL,
    [idMovimientoInventarioDetalle] [bigint] NULL,
    [fechaCancelado] [datetime] NULL,
    [idMoneda] [int] NULL,
    [TipodeCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoOtraMoneda] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoFinalOtraMoneda] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblMovimientosInventarioFisico] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [fecha] [datetime] NULL,
    [hora] [datetime] NULL,
    [folio] [int] NOT NULL DEFAULT 0,
    [anio] [int] NOT NULL DEFAULT 0,
    [mes] [int] NOT NULL DEFAULT 0,
    [fechaCancelado] [datetime] NULL,
    [observaciones] [varchar](max) NULL,
    [aplicado] [bit] NOT NULL DEFAULT 0,
    [fechaAplicado] [datetime] NULL,
    [horaAplicado] [datetime] NULL,
    [idConceptoEntrada] [int] NULL,
    [idConceptoSalida] [int] NULL,
    [esParaAplicacionGlobal] [bit] NOT NULL DEFAULT 0,
    [esAutomaticoGlobal] [bit] NOT NULL DEFAULT 0,
    [idMoneda] [int] NULL,
    [tipodeCambio] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblMovimientosInventarioFisicoDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimientoFisico] [bigint] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticuloServicio] [int] NULL,
    [idConceptoEntradaSalida] [int] NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [existenciaSistema] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [nombreUnidad] [varchar](50) NULL,
    [conversion] [varchar](50) NULL,
    [conteoFisico] [decimal](18, 6) NOT NULL DEFAULT 0,
    [pendienteporSurtir] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diferencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [factorConversion] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idPersona] [int] NULL,
    [fecha] [datetime] NULL,
    [hora] [datetime] NULL,
    [fechaCancelado] [datetime] NULL,
    [observacionesRenglon] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosInventarioFisicoAuditoria] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [fecha] [datetime] NULL,
    [hora] [datetime] NULL,
    [folio] [int] NOT NULL DEFAULT 0,
    [anio] [int] NOT NULL DEFAULT 0,
    [mes] [int] NOT NULL DEFAULT 0,
    [fechaCancelado] [datetime] NULL,
    [observaciones] [varchar](max) NULL,
    [seHizoCaptura] [bit] NOT NULL DEFAULT 0,
    [aplicado] [bit] NOT NULL DEFAULT 0,
    [fechaAplicado] [datetime] NULL,
    [horaAplicado] [datetime] NULL,
    [idConceptoEntrada] [int] NULL,
    [idConceptoSalida] [int] NULL,
    [esParaAplicacionGlobal] [bit] NOT NULL DEFAULT 0,
    [esAutomaticoGlobal] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblMovimientosInventarioFisicoDetalleAuditoria] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimientoFisicoAuditoria] [bigint] NULL,
    [idArticuloServicio] [int] NULL,
    [idConceptoEntradaSalida] [int] NULL,
    [idCausadeDiferencia] [int] NULL,
    [idPersona] [int] NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [existenciaSistema] [decimal](18, 6) NOT NULL DEFAULT 0,
    [nombreUnidad] [varchar](50) NULL,
    [conteoFisico] [decimal](18, 6) NOT NULL DEFAULT 0,
    [pendienteporSurtir] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diferencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [hora] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblLotesdeInventarioFisico] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimientoInventarioFisico] [bigint] NULL,
    [idMovimientoInventarioFisicoDetalle] [bigint] NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [int] NULL,
    [numero] [int] NOT NULL DEFAULT 0,
    [identificador] [varchar](250) NULL,
    [fechaRegistro] [datetime] NULL,
    [fechaUltimoMovimiento] [datetime] NULL,
    [fechaCaducidad] [datetime] NULL,
    [codigoCaducidad] [varchar](50) NULL,
    [idConcepto] [int] NULL,
    [idConceptoUltimoMovto] [int] NULL,
    [cantidadOriginal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEnEntradas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEnSalidas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadUltimoMovimiento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descripcion] [varchar](500) NULL,
    [descripcionAdicional] [varchar](500) NULL,
    [idEstatus] [int] NULL,
    [esProduccionInterna] [bit] NOT NULL DEFAULT 0,
    [nombreEstatus] [varchar](100) NULL
)
GO
CREATE TABLE [dbo].[tblArticuloIdentificadoDetalleInventarioFisico] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idInventarioFisicoDetalle] [bigint] NULL,
    [comprobanteSerie] [varchar](25) NULL,
    [comprobanteFolio] [bigint] NULL,
    [fechaEntrada] [datetime] NULL,
    [serie] [varchar](250) NULL,
    [aplicado] [bit] NULL
)
GO
CREATE TABLE [dbo].[tblAutorizacionesComprobantes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idDocumento] [int] NOT NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [contrasena] [varchar](250) NULL,
    [utilizado] [bit] NOT NULL DEFAULT 0,
    [idUsuarioGenera] [int] NULL,
    [fechaGenera] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosCompras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL,
    [imprimir] [varchar](250) NULL,
    [idComprobanteTipo] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idConceptoInventario] [int] NULL,
    [asignarDatosBancarioProv] [bit] NOT NULL DEFAULT 0,
    [seUsaraParaValeCombustible] [bit] NOT NULL DEFAULT 0,
    [idCxp] [int] NULL,
    [idConceptoCxp] [int] NULL,
    [idContraMovimientoCxpPagoContado] [int] NULL,
    [idContraMovimientoCxpPagoAnticipado] [int] NULL,
    [idCuentaAnticipoProveedor] [int] NULL,
    [idConceptoAnticipoProveedor] [int] NULL,
    [idTipoPoliza] [int] NULL,
    [idMoneda] [int] NULL,
    [generaCarteraCargoExtra] [bit] NOT NULL DEFAULT 0,
    [soloGeneraCarteraCargoExtra] [bit] NOT NULL DEFAULT 0,
    [afectaListaDePrecio] [bit] NOT NULL DEFAULT 0,
    [forzarCuentaInventariodeTiposComprobante] [bit] NOT NULL DEFAULT 0,
    [idContracuentaInventario] [int] NULL,
    [idConceptoContracuentaInventario] [int] NULL,
    [baja] [datetime] NULL,
    [comprobantesCopiar] [varchar](250) NULL,
    [manejaOrigenDestino] [bit] NOT NULL DEFAULT 0,
    [datosVehiculoObligatorio] [bit] NOT NULL DEFAULT 0,
    [tiposAsignadosPorTCCompra] [varchar](250) NULL,
    [copiarUsuarioFechaAutoriza] [bit] NOT NULL DEFAULT 0,
    [modificaSoloUsuarioElabora] [bit] NOT NULL DEFAULT 0,
    [modoCopiarComprobante] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblDocumentosComprasEmitidos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idDocumentoCompra] [int] NOT NULL,
    [idSerie] [int] NULL,
    [serie] [varchar](10) NULL,
    [folio] [bigint] NOT NULL,
    [estado] [bit] NOT NULL DEFAULT 0,
    [estadoProcesado] [bit] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NOT NULL,
    [horaEmision] [datetime] NULL,
    [fechaCancelacion] [datetime] NULL,
    [horaCancelacion] [datetime] NULL,
    [idProveedor] [int] NULL,
    [idMoneda] [int] NULL,
    [tipoFormaPago] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [facturaProveedor] [varchar](100) NULL,
    [fechaEmisionProveedor] [datetime] NULL,
    [porcientoIVA] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotal] [decimal](18, 6) NULL,
    [iva] [decimal](18, 6) NULL,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalComprobante] [decimal](18, 6) NOT NULL DEFAULT 0,
    [impreso] [bit] NOT NULL DEFAULT 0,
    [referencia] [varchar](250) NULL,
    [autorizado] [bit] NOT NULL DEFAULT 0,
    [comentariosVisita] [varchar](max) NULL,
    [idCuentaCompra] [int] NULL,
    [idUsuarioElabora] [int] NULL,
    [idVehiculo] [int] NULL,
    [idOrigenDestino] [int] NULL,
    [idConsignadoA] [int] NULL,
    [idCapturaPoliza] [int] NULL,
    [idCapturaPolizaCancelada] [int] NULL,
    [idCapturaPoliza2] [int] NULL,
    [idCapturaPoliza2Cancelada] [int] NULL,
    [idSucursalCopia] [int] NULL,
    [idTipoComprobanteCopia] [int] NULL,
    [serieDocumentoCopia] [varchar](10) NULL,
    [folioDocumentoCopia] [bigint] NOT NULL DEFAULT 0,
    [actualizarMatenimiento] [bit] NOT NULL DEFAULT 0,
    [aduana] [varchar](250) NULL,
    [afectaFolio] [bigint] NULL,
    [afectaserie] [varchar](250) NULL,
    [agenciaAduanal] [varchar](250) NULL,
    [bajoEspecifAprobEnvio] [bit] NOT NULL DEFAULT 0,
    [calidadProductoEnvio] [varchar](250) NULL,
    [CantidadFacturada] [varchar](250) NULL,
    [CantidadRecibida] [varchar](250) NULL,
    [CantidadReclamada] [varchar](250) NULL,
    [certificadoFumigacionTarima] [bit] NOT NULL DEFAULT 0,
    [certificadoOrigenEnvio] [bit] NOT NULL DEFAULT 0,
    [comentarioTablero] [varchar](max) NULL,
    [comentarioMarcadoSurtido] [varchar](max) NULL,
    [condicionCompraEnvio] [varchar](250) NULL,
    [condicionPagoEnvio] [varchar](250) NULL,
    [contactosOrdenCompra] [varchar](max) NULL,
    [cuentaContable] [varchar](250) NULL,
    [descripcionOtrosEnvio] [varchar](max) NULL,
    [descuentoGlobalPorImporte] [bit] NOT NULL DEFAULT 0,
    [descuentoGlobalProrrateado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [detallePaqueteEnvio] [varchar](250) NULL,
    [entregaEnAgenciaAduanal] [varchar](250) NULL,
    [enviadaEnPlataforma] [bit] NOT NULL DEFAULT 0,
    [esCorrectivo] [bit] NOT NULL DEFAULT 0,
    [esParaEnvioPlataforma] [bit] NOT NULL DEFAULT 0,
    [esPreventivo] [bit] NOT NULL DEFAULT 0,
    [estaCopiado] [bit] NOT NULL DEFAULT 0,
    [eTAMexicoEnvio] [varchar](250) NULL,
    [eTDEnvio] [varchar](250) NULL,
    [fabricanteEnvio] [varchar](250) NULL,
    [facturaEnvio] [bit] NOT NULL DEFAULT 0,
    [fechaEntrega] [datetime] NULL,
    [fechaEstimadaEntregaVehiculo] [datetime] NULL,
    [fechaImportacion] [datetime] NULL,
    [fechaLimiteEnvioPlataforma] [datetime] NULL,
    [fechaSalidaVehiculo] [datetime] NULL,
    [idAgenciaAduanera] [int] NULL,
    [idChofer] [int] NULL,
    [idConcepto] [int] NULL,
    [idConductoEntrega] [int] NULL,
    [idCuentaContable] [int] NULL,
    [idCuentaCXPAfecta] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idDepartamento] [int] NULL,
    [idEstatusCompra] [int] NULL,
    [idFaseProyecto] [int] NULL,
    [idFormaPagoSAT] [int] NULL,
    [idInformacionMedica] [int] NULL,
    [idMetodoPagoSAT] [int] NULL,
    [idPaqueteria] [int] NULL,
    [idProyecto] [int] NULL,
    [idsComprobantesCopiados] [varchar](max) NULL,
    [idServicioVehiculo] [int] NULL,
    [idSucursalDestino] [int] NULL,
    [idTipoCompraVehiculos] [int] NULL,
    [idTipoComprobanteAfecta] [int] NULL,
    [idTipoEntregaProveedor] [int] NULL,
    [idTrabajador] [int] NULL,
    [idUsoCFDI] [int] NULL,
    [idUsuarioActualizo] [int] NULL,
    [idusuarioautoriza] [int] NULL,
    [idUsuarioEntrega] [int] NULL,
    [idUsuarioRecibe] [int] NULL,
    [idVendedor] [int] NULL,
    [importeDescuentoGen] [decimal](18, 6) NOT NULL DEFAULT 0,
    [imprimirComentarioGlobal] [bit] NOT NULL DEFAULT 0,
    [kosherEnvio] [bit] NOT NULL DEFAULT 0,
    [listaEmpaqueEnvio] [bit] NOT NULL DEFAULT 0,
    [marcadorActual] [decimal](18, 6) NOT NULL DEFAULT 0,
    [marcadorAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [marcadorVehiculo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mSDSFabricanteEnvio] [bit] NOT NULL DEFAULT 0,
    [noImprimirPrecios] [bit] NOT NULL DEFAULT 0,
    [numDiasProntoPago] [int] NOT NULL DEFAULT 0,
    [numeroGuia] [varchar](250) NULL,
    [numeroNotaCredito] [varchar](250) NULL,
    [numeroRastreoEnvio] [bit] NOT NULL DEFAULT 0,
    [NumPagAntRel] [int] NOT NULL DEFAULT 0,
    [numPedimento] [varchar](250) NULL,
    [observacionesCancelacion] [varchar](max) NULL,
    [observacionesImpEnvio] [varchar](max) NULL,
    [origenEnvio] [varchar](250) NULL,
    [origenProductoEnvio] [varchar](250) NULL,
    [otrosEnvio] [bit] NOT NULL DEFAULT 0,
    [pagoA] [int] NOT NULL DEFAULT 0,
    [porcDescProntoPago] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcPrecioVenta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [procesoInventario] [bit] NOT NULL DEFAULT 0,
    [puertoDestinoEnvio] [varchar](250) NULL,
    [seguroCdMexicoEnvio] [bit] NOT NULL DEFAULT 0,
    [tarimasEnvio] [varchar](250) NULL,
    [textoComentario] [varchar](max) NULL,
    [textoObservaciones] [bit] NOT NULL DEFAULT 0,
    [textoPagare] [bit] NOT NULL DEFAULT 0,
    [textoVeredicto] [varchar](max) NULL,
    [totalCantidadKilos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalImporteDescuento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [usuarioActualizoFecha] [datetime] NULL,
    [usuarioActualizoHora] [datetime] NULL,
    [usuarioAutorizaFecha] [datetime] NULL,
    [usuarioAutorizaHora] [datetime] NULL,
    [usuarioElaboraFecha] [datetime] NULL,
    [usuarioElaboraHora] [datetime] NULL,
    [usuarioEntregaFecha] [datetime] NULL,
    [usuariorecibefecha] [datetime] NULL,
    [uUIDsNota] [varchar](max) NULL,
    [idListaPrecio] [int] NULL,
    [ordenCompraProveedor] [varchar](50) NULL,
    [ordenCompraFecha] [datetime] NULL,
    [tipoPago] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblDocumentosComprasEmitidosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoCompraEmitido] [bigint] NOT NULL,
    [idArticulo] [bigint] NULL,
    [descripcion] [varchar](max) NULL,
    [cantidad1] [decimal](18, 6) NULL,
    [cantidad2] [decimal](18, 6) NULL,
    [cantidadPendiente] [decimal](18, 6) NULL,
    [cantidadSurtida] [decimal](18, 6) NULL,
    [idUnidadMedida1] [int] NULL,
    [idUnidadMedida2] [int] NULL,
    [unidadMedida1Nombre] [varchar](100) NULL,
    [precioBase] [decimal](18, 6) NULL,
    [costo] [decimal](18, 6) NULL,
    [estatusSolicitudCompra] [int] NOT NULL DEFAULT 0,
    [motivoEstatusSolicitudCompra] [varchar](max) NULL,
    [subtotal] [decimal](18, 6) NULL,
    [subtotalProrra] [decimal](18, 6) NULL,
    [descuentoGlobalProrrateado] [decimal](18, 6) NULL,
    [total] [decimal](18, 6) NULL,
    [idOrigenDestino] [int] NULL,
    [partida] [int] NOT NULL DEFAULT 0,
    [idCuentaInventario] [int] NULL,
    [codigoBarra] [varchar](100) NULL,
    [precioVentaSugerido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [facturaProveedor] [varchar](50) NULL,
    [articuloCostoIdentificadoUtilizado] [bit] NOT NULL DEFAULT 0,
    [aduana] [varchar](250) NULL,
    [aduanaFecha] [datetime] NULL,
    [aduanaPedimento] [varchar](250) NULL,
    [cargoExtraTasa] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cargoExtraTasa0] [decimal](18, 6) NOT NULL DEFAULT 0,
    [centrodeCosto] [varchar](250) NULL,
    [costoCompra] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoCorreo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoUltimaCompra] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cuentaContable] [varchar](250) NULL,
    [cuentaPredial] [varchar](250) NULL,
    [descripcionOrden] [varchar](250) NULL,
    [descuentoUnidadMedida1] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descuentoUnidadMedida1Extras] [varchar](250) NULL,
    [descuentoUnidadMedidaTotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idCentroCosto] [int] NULL,
    [idCuentaContable] [int] NULL,
    [idCuentadeComprasDetalle] [int] NULL,
    [idDepartamento] [int] NULL,
    [IdDetalleSolComp] [bigint] NULL,
    [idProveedor] [int] NULL,
    [importeDescuento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaProrra] [decimal](18, 6) NOT NULL DEFAULT 0,
    [medidas] [varchar](250) NULL,
    [precioVentaActual] [decimal](18, 6) NOT NULL DEFAULT 0,
    [seleccionadoParaCargo] [bit] NOT NULL DEFAULT 0,
    [series] [varchar](250) NULL,
    [subTotalIeps] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subTotalQueGravaIva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoIeps] [varchar](250) NULL,
    [totalKilos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalProrra] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descuentoUnidadMedida2] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblTiposPagos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [imprimir] [varchar](250) NULL,
    [idTipoPoliza] [int] NULL,
    [idCXP] [int] NULL,
    [idConceptoCXP] [int] NULL
)
GO
CREATE TABLE [dbo].[tblChequeras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [abreviacion] [varchar](250) NULL,
    [codigoContable] [varchar](250) NULL,
    [orden] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblChequerasTesoreria] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [abreviacion] [varchar](250) NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipoPago] [int] NULL,
    [idBanco] [int] NULL,
    [idTipoPoliza] [int] NULL,
    [idCuentaTesoreriaNivel] [int] NULL,
    [cuentaContable] [varchar](250) NULL,
    [cuentaBanco] [varchar](100) NULL,
    [folioDesde] [bigint] NULL,
    [folioHasta] [bigint] NULL,
    [activo] [bit] NOT NULL DEFAULT 0,
    [ultimoFolio] [bigint] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCheques] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoPago] [int] NOT NULL,
    [idChequera] [int] NOT NULL,
    [folio] [bigint] NOT NULL,
    [fechaEmision] [datetime] NOT NULL,
    [horaEmision] [datetime] NULL,
    [fechaCancelacion] [datetime] NULL,
    [horaCancelacion] [datetime] NULL,
    [idProveedor] [int] NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [beneficiario] [varchar](250) NULL,
    [abonar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [estado] [bit] NOT NULL DEFAULT 0,
    [aplicado] [bit] NOT NULL DEFAULT 0,
    [fechaAplicado] [datetime] NULL,
    [impreso] [bit] NOT NULL DEFAULT 0,
    [factura] [varchar](100) NULL,
    [conceptoGeneral] [varchar](500) NULL,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [isrRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalTasa0] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalExento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idPoliza] [int] NULL,
    [numeroPoliza] [int] NOT NULL DEFAULT 0,
    [numeroAplicaciones] [int] NOT NULL DEFAULT 0,
    [tipoChequera] [int] NOT NULL DEFAULT 0,
    [idUsuarioElabora] [int] NULL,
    [datosBancarios] [varchar](500) NULL,
    [datosBancariosClave] [int] NOT NULL DEFAULT 0,
    [idsGastos] [varchar](max) NULL,
    [idsDetalleCajaChica] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblChequeDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCheque] [bigint] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCompra] [bigint] NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [facturaProveedor] [varchar](100) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idMovimientoCXPDetalle] [bigint] NULL,
    [idMovimientoCXPDetalleAbonoLiquida] [bigint] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblChequeSucursales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCheque] [bigint] NOT NULL,
    [idSucursal] [int] NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [concepto] [varchar](500) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [conceptoNotaCredito] [varchar](500) NULL,
    [importeNotaCredito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [folioNotaCreditoProveedor] [varchar](100) NULL,
    [fechaNotaCreditoProveedor] [datetime] NULL,
    [uuidNotaCreditoProveedor] [varchar](50) NULL,
    [cuentaCategoria] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblConfirmacionDeposito] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCuenta] [int] NOT NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [estado] [int] NOT NULL DEFAULT 0,
    [idMovimiento] [bigint] NULL,
    [fecha] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idFormaPago] [int] NULL,
    [idCliente] [int] NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [observaciones] [varchar](max) NULL,
    [idEntrega] [int] NOT NULL DEFAULT 0,
    [formaPagoFolio] [varchar](250) NULL,
    [cajero] [varchar](250) NULL,
    [idUsuario] [int] NULL,
    [fechaSolicitud] [datetime] NULL,
    [fechaRespuesta] [datetime] NULL,
    [respuesta] [varchar](max) NULL,
    [idUsuarioConfirma] [int] NULL,
    [impresa] [bit] NOT NULL DEFAULT 0,
    [fechaImpresion] [datetime] NULL,
    [fechaReImpresion] [datetime] NULL,
    [fechaAplicacion] [datetime] NULL,
    [archivoAdjunto] [varchar](250) NULL,
    [archivoAdjuntoRuta] [varchar](500) NULL,
    [idUsuarioAutoriza] [int] NULL,
    [idUsuarioImprime] [int] NULL,
    [idUsuarioReImprime] [int] NULL,
    [idUsuarioElimina] [int] NULL,
    [idUsuarioReactiva] [int] NULL,
    [idUsuarioTransfiere] [int] NULL,
    [fechaAutoriza] [datetime] NULL,
    [fechaElimina] [datetime] NULL,
    [fechaReactiva] [datetime] NULL,
    [fechaTransfiere] [datetime] NULL,
    [fechaVencimiento] [datetime] NULL,
    [justificacion] [varchar](max) NULL,
    [eliminado] [bit] NOT NULL DEFAULT 0,
    [autorizado] [bit] NOT NULL DEFAULT 0,
    [usadoEnModulo] [bit] NOT NULL DEFAULT 0,
    [idVenta] [bigint] NOT NULL DEFAULT 0,
    [idDesgloseCorte] [bigint] NOT NULL DEFAULT 0,
    [idMovimientoPago] [bigint] NOT NULL DEFAULT 0,
    [idEntregaParcial] [bigint] NOT NULL DEFAULT 0,
    [idTransfiere] [bigint] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblConfirmacionDepositoCuenta] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](250) NULL,
    [cuenta] [varchar](50) NULL,
    [idBanco] [int] NULL,
    [importarDia] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblConfirmacionDepositoConfiguracion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [logotipoRuta] [varchar](500) NULL,
    [logotipoNombre] [varchar](250) NULL,
    [logotipoRutaInterna] [varchar](500) NULL,
    [marcaAguaRuta] [varchar](500) NULL,
    [marcaAguaNombre] [varchar](250) NULL,
    [marcaAguaRutaInterna] [varchar](500) NULL
)
GO
CREATE TABLE [dbo].[tblComisionesBancarias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [factura] [varchar](50) NULL,
    [idTipoTasa] [int] NOT NULL DEFAULT 0,
    [idCT] [int] NULL,
    [fecha] [datetime] NULL,
    [fechaConciliado] [datetime] NULL,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idProveedor] [int] NULL,
    [observacion] [varchar](max) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalNoAcreditable] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaNoAcreditable] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [isrRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalTasa0] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalExento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idCFD] [bigint] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblInteresBancarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [factura] [varchar](50) NULL,
    [idTipoTasa] [int] NOT NULL DEFAULT 0,
    [idCT] [int] NULL,
    [fecha] [datetime] NULL,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idProveedor] [int] NULL,
    [observacion] [varchar](max) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [isrRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalTasa0] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalExento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idCFD] [bigint] NOT NULL DEFAULT 0,
    [idConcepto] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTiposChequePagare] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblEstatusChequePagare] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblChequesPosfechados] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipo] [int] NULL,
    [idEstatus] [int] NULL,
    [comentario] [varchar](max) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [idBanco] [int] NULL,
    [numeroCheque] [varchar](50) NULL,
    [fechaAplicaCheque] [datetime] NULL,
    [idCliente] [int] NULL,
    [importeCheque] [decimal](18, 6) NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblChequesPosfechadosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idChequePosfechado] [bigint] NULL,
    [idVenta] [bigint] NOT NULL DEFAULT 0,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL,
    [importeOriginalFactura] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abonar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoFactura] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblOrdenSalidaVehiculo] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [clave] [bigint] NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [marcador] [int] NOT NULL DEFAULT 0,
    [idVehiculo] [int] NULL,
    [idChofer] [int] NULL,
    [fechaSalida] [datetime] NULL,
    [fechaEntrega] [datetime] NULL,
    [idProveedor] [int] NULL,
    [contacto] [varchar](250) NULL,
    [telefono] [varchar](50) NULL,
    [actividadEquipo] [varchar](max) NULL,
    [estadoVehiculo] [varchar](max) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblImpuestosVentasCompras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [nombreFactura] [varchar](250) NULL,
    [tasa] [decimal](18, 6) NOT NULL DEFAULT 0,
    [capturarImporte] [bit] NOT NULL DEFAULT 0,
    [esCuota] [bit] NOT NULL DEFAULT 0,
    [aplicaIvaAerolineas] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL,
    [idImpuestoTipo] [int] NULL,
    [idImpLocalRetenido] [int] NULL,
    [idIVATrasladado] [int] NULL,
    [IVATrasladadoIncluidoPrecio] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCodigosContablesProveedor] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idProveedor] [int] NULL,
    [codigoContable] [varchar](250) NULL,
    [codigoContable2] [varchar](250) NULL,
    [codigoContable3] [varchar](250) NULL,
    [codigoContable4] [varchar](250) NULL,
    [codigoContable5] [varchar](250) NULL,
    [codigoContable6] [varchar](250) NULL,
    [codigoContable7] [varchar](250) NULL,
    [codigoContable8] [varchar](250) NULL,
    [codigoContable9] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblPredefinidosArticulos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL DEFAULT 0,
    [idClase] [int] NOT NULL DEFAULT 0,
    [idTipo] [int] NOT NULL DEFAULT 0,
    [idCategoria] [int] NOT NULL DEFAULT 0,
    [idNivel] [int] NOT NULL DEFAULT 0,
    [idCuentaInventario] [int] NOT NULL DEFAULT 0,
    [idMoneda] [int] NOT NULL DEFAULT 0,
    [idUnidadMedidaUno] [int] NOT NULL DEFAULT 0,
    [permitirSalidasSinExistencia] [bit] NOT NULL DEFAULT 0,
    [manejaCentrodeCostosCompras] [bit] NOT NULL DEFAULT 0,
    [idImpuesto] [int] NOT NULL DEFAULT 0,
    [idTipoPredefinidoArticulo] [int] NOT NULL DEFAULT 0,
    [idUnidadMedidaCompra] [int] NOT NULL DEFAULT 0,
    [margenUtilidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idClaveProductoServicioSAT] [int] NOT NULL DEFAULT 0,
    [claveProductoServicioSATClave] [varchar](250) NULL,
    [claveProductoServicioSATNombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTipoTarjetaParaPuntos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [opcion1] [bit] NOT NULL DEFAULT 0,
    [opcion2] [bit] NOT NULL DEFAULT 0,
    [porcentajeSobreCompra] [decimal](18, 6) NOT NULL DEFAULT 0,
    [puntosPorUnidaddeMoneda] [decimal](18, 6) NOT NULL DEFAULT 0,
    [vencePorMeses] [bit] NOT NULL DEFAULT 0,
    [mesesDeVigencia] [int] NOT NULL DEFAULT 0,
    [vencePorFecha] [bit] NOT NULL DEFAULT 0,
    [fechaVencimiento] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblBitacoraConfiguracionVenta] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idUsuario] [int] NULL,
    [fecha] [datetime] NULL,
    [antes] [varchar](max) NULL,
    [despues] [varchar](max) NULL,
    [idEmpresa] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblConfiguracionPedidosVigentes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL DEFAULT 0,
    [idTipoComprobante] [int] NOT NULL DEFAULT 0,
    [serie] [varchar](250) NULL,
    [horaMinimaMarcarRojo] [int] NOT NULL DEFAULT 0,
    [noFacturarConSaldoVencido] [bit] NOT NULL DEFAULT 0,
    [numeroDiasSaldoVencido] [int] NOT NULL DEFAULT 0,
    [idUsuarioAutoriza] [int] NULL,
    [idUsuarioAutoriza2] [int] NULL,
    [seleccionarSerieAlFacturar] [bit] NOT NULL DEFAULT 0,
    [noTomarHorasVigencia] [bit] NOT NULL DEFAULT 0,
    [soloMostrarDelVendedorAsignado] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblEtiquetas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](250) NULL,
    [tipo] [int] NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblTiposImportes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblCuentasBancarias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idBanco] [int] NULL,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [abreviacion] [varchar](250) NULL,
    [cuentaContable] [varchar](250) NULL,
    [cuentaBanco] [varchar](100) NULL,
    [folioDesde] [bigint] NULL,
    [folioHasta] [bigint] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblConfiguracionCerrarSaldos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [limiteAbono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [conceptoCargo] [varchar](250) NULL,
    [conceptoAbono] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblReportesCuentasPorCobrar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [reporte] [varchar](250) NULL,
    [tieneRangoFechas] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblVehiculos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipo] [int] NULL,
    [capacidad] [decimal](18, 6) NULL,
    [odometro] [int] NULL,
    [fueraDeServicio] [bit] NOT NULL DEFAULT 0,
    [omitirParaCarga] [bit] NOT NULL DEFAULT 0,
    [bloquearSiHayValeAbierto] [bit] NOT NULL DEFAULT 0,
    [manejaEjeExtra] [bit] NOT NULL DEFAULT 0,
    [noEliminarRegistros] [bit] NOT NULL DEFAULT 0,
    [hora] [int] NULL,
    [limiteGastoCombustible] [decimal](18, 6) NULL,
    [marca] [varchar](250) NULL,
    [modelo] [varchar](250) NULL,
    [color] [varchar](250) NULL,
    [placas] [varchar](250) NULL,
    [medidaLLantas] [varchar](250) NULL,
    [numeroPoliza] [varchar](250) NULL,
    [serieBateria] [varchar](250) NULL,
    [companiaSeguro] [varchar](250) NULL,
    [transmision] [varchar](250) NULL,
    [motor] [varchar](250) NULL,
    [venceSeguro] [datetime] NULL,
    [renovarPlacas] [datetime] NULL,
    [numeroDeSerie] [varchar](250) NULL,
    [numeroDeEjes] [int] NULL,
    [numeroEconomico] [varchar](250) NULL,
    [nombreImagen] [varchar](250) NULL,
    [celularGPS] [varchar](250) NULL,
    [fechaVencimientoTarjetaCirculacion] [datetime] NULL,
    [unidadesRecordarTarjetaCirculacion] [int] NULL,
    [unidadesRecordarRenovarSeguro] [int] NULL,
    [unidadesRecordarRenovarPlacas] [int] NULL,
    [idFrecuenciaRecordarTarjetaCirculacion] [int] NULL,
    [idFrecuenciaRecordarSeguro] [int] NULL,
    [idFrecuenciaRecordarPlacas] [int] NULL,
    [idUnidadMedida] [int] NULL,
    [pesoBrutoVehicular] [decimal](18, 6) NULL,
    [capacidadAceite] [decimal](18, 6) NULL,
    [idUnidadMedidaAceite] [int] NULL,
    [capacidadCombustible] [decimal](18, 6) NULL,
    [cuentaContable] [varchar](250) NULL,
    [centroCosto] [varchar](250) NULL,
    [idChofer] [int] NULL,
    [idAyudante] [int] NULL,
    [kilometrajeFinal] [decimal](18, 6) NULL,
    [horasFinal] [decimal](18, 6) NULL,
    [idLlanta1] [int] NULL,
    [idLlanta2] [int] NULL,
    [idLlanta3] [int] NULL,
    [idLlanta4] [int] NULL,
    [idLlanta5] [int] NULL,
    [idLlanta6] [int] NULL,
    [idLlanta7] [int] NULL,
    [idLlanta8] [int] NULL,
    [idLlanta9] [int] NULL,
    [idLlanta10] [int] NULL,
    [idLlanta11] [int] NULL,
    [idLlanta12] [int] NULL,
    [idLlanta13] [int] NULL,
    [idLlanta14] [int] NULL,
    [numPermisoCP] [varchar](250) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblChoferes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idPersona] [int] NULL,
    [numLicenciaConductor] [varchar](250) NULL,
    [fechaExpira] [datetime] NULL,
    [numAviso] [int] NULL,
    [idPeriodoAviso] [int] NULL,
    [rfc] [varchar](20) NULL,
    [numRegIdTribFigura] [varchar](100) NULL,
    [certificadosConductor] [varchar](max) NULL,
    [notasIncidente] [varchar](max) NULL,
    [certificadoTecnico] [varchar](max) NULL,
    [notasTecnicas] [varchar](max) NULL,
    [codigoContable] [varchar](250) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblConsignadosA] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [nombreCorto] [varchar](250) NULL,
    [rfc] [varchar](20) NULL,
    [rfcValido] [bit] NULL,
    [curp] [varchar](20) NULL,
    [tipo] [int] NULL,
    [idTipoSAT] [int] NULL,
    [idPersona] [int] NULL,
    [idDireccion] [int] NULL,
    [idRegion] [int] NULL,
    [idZona] [int] NULL,
    [codigoContable] [varchar](250) NULL,
    [centroCosto] [varchar](250) NULL,
    [registroFiscalPaisResidencia] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblCargaVehiculo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idVehiculo] [int] NULL,
    [idChofer] [int] NULL,
    [idAyudante] [int] NULL,
    [idAyudante2] [int] NULL,
    [fecha] [datetime] NULL,
    [estado] [int] NOT NULL DEFAULT 0,
    [tipo] [int] NULL,
    [odometro] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCargaEntrega] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCargaVehiculo] [int] NOT NULL,
    [remisionId] [bigint] NULL,
    [comprobanteId] [bigint] NULL,
    [serieFolio] [varchar](50) NULL,
    [clienteClave] [int] NULL,
    [clienteNombre] [varchar](250) NULL,
    [volumen] [decimal](18, 6) NULL,
    [formaPago] [varchar](100) NULL,
    [observacionesFormaPago] [varchar](500) NULL,
    [idUsuarioAlta] [int] NULL,
    [fechaHora] [datetime] NULL,
    [clienteId] [int] NULL,
    [region] [varchar](250) NULL,
    [direccion] [varchar](500) NULL,
    [cargaTotal] [bit] NULL,
    [idUsuarioCambio] [int] NULL,
    [fechaHoraCambio] [datetime] NULL,
    [idSalida] [bigint] NULL,
    [observaciones] [varchar](500) NULL
)
GO
CREATE TABLE [dbo].[tblSalidaEntradaVehiculoCargaEntrega] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCargaVehiculo] [int] NULL,
    [folio] [bigint] NOT NULL,
    [idVehiculo] [int] NULL,
    [idChofer] [int] NULL,
    [idAyudante] [int] NULL,
    [idAyudante2] [int] NULL,
    [capacidad] [decimal](18, 6) NULL,
    [cargaTotal] [decimal](18, 6) NULL,
    [odometroSalida] [decimal](18, 6) NULL,
    [odometroEntrada] [decimal](18, 6) NULL,
    [observaciones] [varchar](500) NULL,
    [fechaCancelacion] [datetime] NULL,
    [fechaSalida] [datetime] NULL,
    [horaSalida] [datetime] NULL,
    [fechaEntrada] [datetime] NULL,
    [horaEntrada] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentaCompra] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [tipo] [int] NOT NULL,
    [idVenta] [bigint] NULL,
    [idCompra] [bigint] NULL,
    [idActivoFijo] [int] NULL,
    [idCheque] [bigint] NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentaCompraDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoVentaCompra] [int] NOT NULL,
    [idUsuario] [int] NULL,
    [fecha] [datetime] NOT NULL,
    [documentoNombre] [varchar](250) NULL,
    [rutaDocumento] [varchar](500) NULL,
    [comentario] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblPromediosIntereses] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblPromediosInteresesDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPromedioInteres] [int] NOT NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [idTipoPromedioInteres] [int] NULL,
    [descripcion] [varchar](500) NULL,
    [idTipoOpcionPromedioInteres] [int] NULL,
    [idCuentaContable] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTiposPromedioInteres] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblTiposOpcionPromedioInteres] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblTiposDocumentosCompras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL
)
GO
-- #22: exchange rates (TipoCambio; Servicios.cs reads id, fecha, venta, compra, idMoneda), the predefined SMTP servers
-- (ConfiguracionSMTP), the concurrent users per hour (ServiciosUsuario.ObtenerUsuariosConcurrentes) and the settings
-- of a backup-system replica (RespaldosService: horaActualizarCatalogos, urlServidor, currentDataBase, nombreSucursal),
-- and the print-screen presets (ServiciosPredefinidoPantallaImpresion's SQL).
CREATE TABLE [dbo].[tblTiposCambio] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMoneda] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [venta] [decimal](18, 6) NULL,
    [compra] [decimal](18, 6) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblConfiguracionSMTP] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [servidor] [varchar](250) NULL,
    [puerto] [int] NOT NULL DEFAULT 0,
    [ssl] [bit] NOT NULL DEFAULT 0,
    [usuario] [varchar](250) NULL,
    [contrasena] [varchar](250) NULL,
    [correo] [varchar](250) NULL,
    [destinatario] [varchar](500) NULL
)
GO
CREATE TABLE [dbo].[tblUsuariosConcurrentes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [hora] [int] NOT NULL,
    [numeroUsuariosConcurrentes] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblPredefinidosPantallaImpresion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [predefinidoPantallaJson] [varchar](max) NULL,
    [nombrePantalla] [varchar](250) NULL,
    [idUsuario] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblConfiguracionSistemaDeRespaldo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [horaActualizarCatalogos] [varchar](20) NULL,
    [urlServidor] [varchar](500) NULL,
    [currentDataBase] [varchar](250) NULL,
    [nombreSucursal] [varchar](250) NULL,
    [esSistemaRespaldo] [bit] NOT NULL DEFAULT 0,
    [descargoConfiguroPrimeraVez] [bit] NOT NULL DEFAULT 0,
    [ultimaVez] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblBitacoraActualizacionSistemaRespaldo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fechaActualizacion] [datetime] NOT NULL,
    [estatus] [bit] NOT NULL DEFAULT 0,
    [tiempo] [time] NOT NULL,
    [mensaje] [varchar](max) NULL
)
GO
-- #23: accounting: the entries' log, the payables portfolio of the entries with its balances, the statements' footers,
-- the electronic accounting's certificates, the entry and entry generation settings
CREATE TABLE [dbo].[tblBitacoraContabilidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [nombreEmpresa] [varchar](250) NULL,
    [idSucursal] [int] NULL,
    [nombreSucursal] [varchar](250) NULL,
    [idUsuario] [int] NULL,
    [nombreUsuario] [varchar](250) NULL,
    [catalogo] [varchar](250) NULL,
    [tipoMovimiento] [int] NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [descripcion] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblCarteraContabilidadCXP] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [idProveedor] [int] NULL,
    [idCarteraContabilidadCXPTipo] [int] NULL,
    [factura] [varchar](100) NULL,
    [fecha] [datetime] NULL,
    [fechaVencimiento] [datetime] NULL,
    [concepto] [varchar](250) NULL,
    [importeCargo] [decimal](18, 2) NOT NULL DEFAULT 0,
    [importeAbono] [decimal](18, 2) NOT NULL DEFAULT 0,
    [pagada] [bit] NOT NULL DEFAULT 0,
    [automatica] [bit] NOT NULL DEFAULT 0,
    [porcentajeProntoPago] [decimal](18, 2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCarteraContabilidadCXPTipo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblCarteraContabilidadCXPSaldos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [idProveedor] [int] NULL,
    [idCarteraContabilidadCXPTipo] [int] NULL,
    [factura] [varchar](100) NULL,
    [fecha] [datetime] NULL,
    [saldo] [decimal](18, 2) NOT NULL DEFAULT 0,
    [porcentajeProntoPago] [decimal](18, 2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCarteraContabilidadCXPSaldosMensuales] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [anio] [int] NOT NULL,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [idProveedor] [int] NULL,
    [idCarteraContabilidadCXPTipo] [int] NULL,
    [d00] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d01] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d02] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d03] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d04] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d05] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d06] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d07] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d08] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d09] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d10] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d11] [decimal](18, 2) NOT NULL DEFAULT 0,
    [d12] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h00] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h01] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h02] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h03] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h04] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h05] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h06] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h07] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h08] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h09] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h10] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h11] [decimal](18, 2) NOT NULL DEFAULT 0,
    [h12] [decimal](18, 2) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblPiePaginaBalanceEstado] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [estadoBalance] [int] NOT NULL DEFAULT 0,
    [texto] [varchar](max) NULL,
    [textoHTML] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblCSDsContabilidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [vigDesde] [datetime] NOT NULL,
    [vigHasta] [datetime] NOT NULL,
    [noSerie] [varchar](50) NULL,
    [rutaCer] [varchar](500) NULL,
    [rutaKey] [varchar](500) NULL,
    [contrasena] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblConfiguracionPoliza] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idUsuario] [int] NULL,
    [descargar] [bit] NOT NULL DEFAULT 0,
    [grabar] [bit] NOT NULL DEFAULT 0,
    [ruta] [varchar](500) NULL,
    [nombreArchivo] [varchar](250) NULL,
    [tipoBaseDatos] [int] NOT NULL DEFAULT 0,
    [rutaAccess] [varchar](500) NULL,
    [servidorSQL] [varchar](250) NULL,
    [usuarioSQL] [varchar](250) NULL,
    [contrasenaSQL] [varchar](250) NULL,
    [nombreBaseDatosSQL] [varchar](250) NULL,
    [usuarioSC] [varchar](250) NULL,
    [nuevoNavegador] [bit] NOT NULL DEFAULT 0,
    [noBuscarUltimoNumeroPoliza] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCapturaPolizaConfiguracion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [NoPolizaDescuadrada] [bit] NOT NULL DEFAULT 0
)
GO
-- #23: the bank transfers as an entry's delete and print read them (the entry a transfer posted); treasury's table
CREATE TABLE [dbo].[tblTransferenciasBancarias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idPoliza] [int] NULL,
    [idEmpresaDestino] [int] NULL,
    [idSucursalDestino] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [idCtOrigen] [int] NULL,
    [idCtDestino] [int] NULL,
    [cuentaOrigen] [varchar](250) NULL,
    [cuentaDestino] [varchar](250) NULL,
    [bancoOrigen] [varchar](250) NULL,
    [monedaOrigen] [varchar](250) NULL,
    [bancoDestino] [varchar](250) NULL,
    [monedaDestino] [varchar](250) NULL,
    [codigoContableOrigen] [varchar](250) NULL,
    [codigoContableDestino] [varchar](250) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [observacion] [varchar](max) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idConceptoIngreso] [int] NULL,
    [idConceptoEgreso] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
-- #24: sales documents: the kinds of document (tblTiposDocumentos, by key: 30 invoice, 50 credit note, 21 delivery
-- note, ... as the sales code compares td.clave; rows in Predefinidos.sql) that each sales document type points at.
CREATE TABLE [dbo].[tblTiposDocumentos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[tblEsquemasCFDs] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[tblc_RegimenFiscal] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [personaFisica] [int] NOT NULL DEFAULT 0,
    [personaMoral] [int] NOT NULL DEFAULT 0,
    [fechaInicioVigencia] [datetime] NOT NULL DEFAULT GETDATE(),
    [fechaFinVigencia] [datetime] NULL
)
GO
-- The effect of a sales document type's CFDI (tblEfectosCFD, by the tax authority's key: I income, E expense, T transfer,
-- P payment), that tblDocumentosVentas.idEfecto names.
CREATE TABLE [dbo].[tblEfectosCFD] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](5) NOT NULL,
    [nombre] [varchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[tblc_FormaPago] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosPagos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoVentaEmitido] [bigint] NULL,
    [idCondicion] [int] NULL,
    [idMetodoPago] [int] NULL,
    [vencimiento] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeAbono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [digitos] [varchar](50) NULL,
    [idBanco] [int] NULL,
    [idConfirmacionDeposito] [bigint] NOT NULL DEFAULT 0,
    [idDatosCheque] [int] NULL,
    [idDatosTerminal] [int] NULL,
    [idDatosDeposito] [int] NULL
)
GO
-- Advances migrated from another system, still to be applied to a customer's invoices (ObtenerAnticiposPorAplicar, Save).
CREATE TABLE [dbo].[tblAnticiposMigrados] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCliente] [int] NOT NULL,
    [idMoneda] [int] NOT NULL,
    [uuid] [varchar](50) NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [utilizado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [disponible] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoCambio] [decimal](18, 6) NULL
)
GO
-- The time a sale took to issue or cancel (ServiciosVenta.GrabarBitacoraTiempos).
CREATE TABLE [dbo].[tblBitacoraTiemposVentas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [horainicio] [varchar](20) NULL,
    [horafin] [varchar](20) NULL,
    [duracion] [varchar](50) NULL,
    [comprobante] [int] NOT NULL DEFAULT 0,
    [seriefolio] [varchar](100) NULL,
    [esemision] [bit] NOT NULL DEFAULT 0,
    [escancelacion] [bit] NOT NULL DEFAULT 0
)
GO
-- #26 receivables: the accounts, their charge and credit concepts and the methods by which payments come in.
CREATE TABLE [dbo].[tblCuentasDeCuentasPorCobrar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idTipoCuentaPorCobrar] [int] NULL,
    [esPreAplicacionEfectivo] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblConceptosCargosAbonosCuentasPorCobrar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [nombreCorto] [varchar](50) NULL,
    [idTipo] [int] NULL,
    [agregarColumnaExtra] [bit] NOT NULL DEFAULT 0,
    [noGeneraSaldo] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblMetodosPagosIngresos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [abreviacion] [varchar](50) NULL,
    [idTipo] [int] NULL,
    [idTipoSAT] [int] NULL,
    [idTipoMetodo] [int] NULL,
    [noGeneraComplemento] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblPredefinidosClientes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL DEFAULT 0,
    [idClase] [int] NOT NULL DEFAULT 0,
    [idTipo] [int] NOT NULL DEFAULT 0,
    [idRegion] [int] NOT NULL DEFAULT 0,
    [idGrupo] [int] NOT NULL DEFAULT 0,
    [idLista1] [int] NOT NULL DEFAULT 0,
    [idLista2] [int] NOT NULL DEFAULT 0,
    [idTotalesReportes] [int] NOT NULL DEFAULT 0,
    [idMoneda] [int] NOT NULL DEFAULT 0,
    [idCondicionPago] [int] NOT NULL DEFAULT 0,
    [idMetodoPago] [int] NOT NULL DEFAULT 0,
    [idTipoEntrega] [int] NOT NULL DEFAULT 0,
    [idConducto] [int] NOT NULL DEFAULT 0,
    [idVendedor1] [int] NOT NULL DEFAULT 0,
    [idVendedor2] [int] NOT NULL DEFAULT 0,
    [idTrabajador] [int] NOT NULL DEFAULT 0,
    [idUsoCFDI] [int] NOT NULL DEFAULT 0,
    [cuentaContable] [varchar](250) NULL,
    [descuento] [varchar](50) NULL,
    [limiteCredito] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblContactosCotizacion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCliente] [int] NULL,
    [idProspecto] [int] NULL,
    [correo] [varchar](250) NULL,
    [nombre] [varchar](250) NULL,
    [comentario] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblTiposConceptosCargosAbonosCuentasPorCobrar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTotalesReportes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [tipo] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblConfiguracionesPagos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [maximoSobrante] [decimal](18, 6) NOT NULL DEFAULT 0,
    [noCargarClientes] [bit] NOT NULL DEFAULT 0,
    [generarAbonoRojoAlCancelarRep] [bit] NOT NULL DEFAULT 0,
    [registros] [int] NOT NULL DEFAULT 0,
    [mantenerCuentaBeneficiaria] [bit] NOT NULL DEFAULT 0,
    [mantenerCliente] [bit] NOT NULL DEFAULT 0,
    [seriesExcluir] [varchar](max) NULL,
    [regenerarPagos] [bit] NOT NULL DEFAULT 0,
    [habilitarMoneda] [bit] NOT NULL DEFAULT 0,
    [afectaTesoreria] [bit] NOT NULL DEFAULT 0,
    [noModificarNotasCredito] [bit] NOT NULL DEFAULT 0,
    [habilitarImporte] [bit] NOT NULL DEFAULT 0,
    [noEliminarPagosAplicados] [bit] NOT NULL DEFAULT 0,
    [ajustarFaltante] [bit] NOT NULL DEFAULT 0,
    [importeFaltanteMaximo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [capturaFechaDeposito] [bit] NOT NULL DEFAULT 0,
    [noAplicarPagosCartera] [bit] NOT NULL DEFAULT 0,
    [bancoObligatoria] [bit] NOT NULL DEFAULT 0,
    [idCuenta] [int] NULL,
    [idConcepto] [int] NULL,
    [idConceptoFaltante] [int] NULL,
    [mostrarTodasCuentas] [bit] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL DEFAULT 0,
    [idTipoComprobante] [int] NOT NULL DEFAULT 0,
    [serie] [varchar](max) NULL,
    [emitirComprobante] [bit] NOT NULL DEFAULT 0,
    [idCuentaVenta] [int] NOT NULL DEFAULT 0,
    [claveArticulo] [varchar](max) NULL,
    [emitirRep] [bit] NOT NULL DEFAULT 0,
    [confirmarRep] [bit] NOT NULL DEFAULT 0,
    [noMostrarLiquidarSaldo] [bit] NOT NULL DEFAULT 0,
    [formasPagoRep] [varchar](max) NULL,
    [idEmpresaRep] [int] NOT NULL DEFAULT 0,
    [idSucursalRep] [int] NOT NULL DEFAULT 0,
    [idTipoComprobanteRep] [int] NOT NULL DEFAULT 0,
    [serieRep] [varchar](max) NULL,
    [porcentajeSaldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [numeroDiasPagado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [noGuardarPagoErrorREP] [bit] NOT NULL DEFAULT 0,
    [considerarFechaEntregaNC] [bit] NOT NULL DEFAULT 0,
    [numDiaEntrega] [int] NOT NULL DEFAULT 0,
    [deshabilitarFechaPago] [bit] NOT NULL DEFAULT 0
)
GO
-- #27 payables: the accounts and their kinds, the charge and credit concepts and their classes, the payments to suppliers.
CREATE TABLE [dbo].[tblTiposCuentasPorPagar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [importeTomar] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblCuentasDeCuentasPorPagar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idClaseCuentaPorPagar] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTiposConceptosCargosAbonosCuentasPorPagar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE VIEW [dbo].[tblClasesConceptosCargosAbonosCuentasPorPagar] AS SELECT id, clave, nombre FROM tblTiposConceptosCargosAbonosCuentasPorPagar
GO
CREATE TABLE [dbo].[tblConceptosCargosAbonosCuentasPorPagar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [nombreCorto] [varchar](50) NULL,
    [idClase] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosPagosCXP] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCuenta] [int] NULL,
    [idConcepto] [int] NULL,
    [fecha] [datetime] NOT NULL,
    [idProveedor] [int] NULL,
    [codigoContableProveedor] [varchar](250) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [abonar] [decimal](18, 6) NULL,
    [abonado] [decimal](18, 6) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NULL,
    [disponible] [decimal](18, 6) NULL,
    [observaciones] [varchar](max) NULL,
    [idChequera] [int] NULL,
    [idCuentaTesoreria] [int] NULL,
    [idMetodo] [int] NULL,
    [numeroMovimiento] [int] NULL,
    [cuentaDestino] [varchar](100) NULL,
    [idBanco] [int] NULL,
    [idUsuarioElabora] [int] NULL,
    [fechaElabora] [datetime] NULL,
    [idsDetalleCajaChica] [varchar](max) NULL,
    [fechaInicioReposicion] [datetime] NULL,
    [fechaFinReposicion] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosPagosDetalleCXP] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimientoPago] [bigint] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuenta] [int] NULL,
    [idConcepto] [int] NULL,
    [idBanco] [int] NULL,
    [idVendedor] [int] NULL,
    [idMoneda] [int] NULL,
    [facturaProveedor] [varchar](100) NULL,
    [bonificacion] [decimal](18, 6) NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NULL,
    [fechaEmision] [datetime] NULL,
    [plazo] [int] NULL,
    [fechaVence] [datetime] NULL,
    [subtotalFactura] [decimal](18, 6) NULL,
    [ivaFactura] [decimal](18, 6) NULL,
    [importe] [decimal](18, 6) NULL,
    [saldo] [decimal](18, 6) NULL,
    [diferencia] [decimal](18, 6) NULL,
    [abono] [decimal](18, 6) NULL,
    [observaciones] [varchar](max) NULL,
    [formaPago] [varchar](250) NULL,
    [idMovimientoCXPDetalle] [bigint] NULL,
    [idProgramacionDetalle] [bigint] NULL,
    [idCompra] [bigint] NULL,
    [subtotal] [decimal](18, 6) NULL,
    [subtotalGrabado] [decimal](18, 6) NULL,
    [ivaGrabado] [decimal](18, 6) NULL,
    [ivaRetenido] [decimal](18, 6) NULL,
    [isrRetenido] [decimal](18, 6) NULL,
    [subtotalTasa0] [decimal](18, 6) NULL,
    [subtotalExento] [decimal](18, 6) NULL,
    [ieps] [decimal](18, 6) NULL,
    [tipoCambio] [decimal](18, 6) NULL
)
GO
-- #27 purchases: the series and folios of the purchase documents.
CREATE TABLE [dbo].[tblSeriesFoliosDocumentosCompras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoDocto] [int] NOT NULL,
    [idTipoDoctoFiltro] [int] NULL,
    [idImpuesto] [int] NULL,
    [idCuentaSAInventario] [int] NULL,
    [idEsquema] [int] NULL,
    [idRegimenSAT] [int] NULL,
    [idGenerarPoliza] [int] NULL,
    [idGenerarPoliza2] [int] NULL,
    [serie] [varchar](10) NULL,
    [nombre] [varchar](250) NULL,
    [ultimoFolio] [bigint] NOT NULL DEFAULT 0,
    [filtroSucursales] [varchar](max) NULL,
    [filtroTipoDoctos] [varchar](max) NULL,
    [TiposAsignadosPorSerieCompra] [varchar](max) NULL,
    [numeroRegistrosPagina] [int] NOT NULL DEFAULT 0,
    [formatoImpresion] [varchar](250) NULL,
    [segundoFormatoImpresion] [varchar](250) NULL,
    [formatoAvisoPago] [varchar](250) NULL,
    [cuerpoCorreo] [varchar](max) NULL,
    [razonarComprobantes] [bit] NOT NULL DEFAULT 0,
    [razonesComprobantes] [varchar](max) NULL,
    [razonProveedor] [varchar](max) NULL,
    [retenerISR] [bit] NOT NULL DEFAULT 0,
    [retenerIVA] [bit] NOT NULL DEFAULT 0,
    [imprimirPagare] [bit] NOT NULL DEFAULT 0,
    [pagare] [varchar](max) NULL,
    [otrosCargos] [bit] NOT NULL DEFAULT 0,
    [imprimirObservaciones] [bit] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [cartaPorte] [bit] NOT NULL DEFAULT 0,
    [numeroAutorizacion] [varchar](100) NULL,
    [fechaAutorizacion] [datetime] NULL,
    [leyendaAutorizacion] [varchar](max) NULL,
    [nombreLogotipo] [varchar](250) NULL,
    [nombreLogotipoTiquetera] [varchar](250) NULL,
    [nombreCedula] [varchar](250) NULL,
    [lema] [varchar](250) NULL,
    [noPermitirCapturarRenglones] [bit] NOT NULL DEFAULT 0,
    [cuentaContableObligatoria] [bit] NOT NULL DEFAULT 0,
    [origenesDestinosPermitidos] [varchar](max) NULL,
    [esParaEnvioPlataforma] [bit] NOT NULL DEFAULT 0,
    [solicitarDepartamentoDetalle] [bit] NOT NULL DEFAULT 0,
    [solicitarDatosMedicos] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
-- #28: inventory concepts and their kinds, costing methods of the inventory accounts, the customs data and lots of
-- the movement lines, the places of origin and destination, production's operation indicators
CREATE TABLE [dbo].[tblConceptoEntradaSalida] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [nombreCorto] [varchar](250) NULL,
    [idTipoConceptoEntradaSalida] [int] NULL,
    [cuentaContable] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposConceptosEntradaSalidaInventario] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposCostoVenta] (
    [id] [int] NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblInformacionAduanera] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [bigint] NULL,
    [idArticuloCosteo] [bigint] NULL,
    [idMovimientoInventarioDetalle] [bigint] NULL,
    [idCompraDetalle] [bigint] NULL,
    [comprobanteSerie] [varchar](25) NULL,
    [comprobanteFolio] [bigint] NULL,
    [fechaEntrada] [datetime] NULL,
    [fechaPedimento] [datetime] NULL,
    [numeroPedimento] [varchar](250) NULL,
    [aduana] [varchar](250) NULL,
    [agenciaAduanal] [varchar](250) NULL,
    [idArticuloCosteoSalida] [bigint] NULL,
    [idMovimientoInventarioDetalleSalida] [bigint] NULL,
    [idVentaDetalle] [bigint] NULL,
    [comprobanteSerieSalida] [varchar](25) NULL,
    [comprobanteFolioSalida] [bigint] NULL,
    [fechaSalida] [datetime] NULL,
    [cantidadEntrada] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadSalida] [decimal](18, 6) NOT NULL DEFAULT 0,
    [existencia] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblLotesdeInventario] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [bigint] NULL,
    [numero] [int] NULL,
    [identificador] [varchar](250) NULL,
    [fechaRegistro] [datetime] NULL,
    [fechaUltimoMovimiento] [datetime] NULL,
    [fechaCaducidad] [datetime] NULL,
    [codigoCaducidad] [varchar](250) NULL,
    [idConcepto] [int] NULL,
    [idConceptoUltimoMovto] [int] NULL,
    [cantidadOriginal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEnSalidas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEnEntradas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadUltimoMovimiento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descripcion] [varchar](max) NULL,
    [descripcionAdicional] [varchar](max) NULL,
    [idEstatus] [int] NULL,
    [esProduccionInterna] [bit] NOT NULL DEFAULT 0,
    [nombreEstatus] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblLotesMovimientosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idLote] [bigint] NULL,
    [idMovimientoInventarioDetalle] [bigint] NULL,
    [fecha] [datetime] NULL,
    [fechaCancelado] [datetime] NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [existencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [esEntradaSalida] [varchar](1) NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [bigint] NULL,
    [idConcepto] [int] NULL,
    [comprobanteSerie] [varchar](25) NULL,
    [comprobanteFolio] [bigint] NULL,
    [idComprobante] [bigint] NULL
)
GO
CREATE TABLE [dbo].[tblOrigenesyDestinos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [codigoContable] [varchar](250) NULL,
    [centrodeCosto] [varchar](250) NULL,
    [observaciones] [varchar](max) NULL,
    [tipoOrigenDestino] [int] NOT NULL DEFAULT 0,
    [noMostrar] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblIndicadoresdeOperacion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [descripcion] [varchar](max) NULL,
    [idTipodeIndicador] [int] NULL,
    [idPersonaResponsable] [int] NULL,
    [metaPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoCaptura] [int] NOT NULL DEFAULT 0,
    [calculo] [varchar](max) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblIndicadoresAnualesCapturaManual] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idIndicadordeOperacion] [int] NULL,
    [anio] [int] NOT NULL DEFAULT 0,
    [mes1] [int] NOT NULL DEFAULT 0,
    [mes2] [int] NOT NULL DEFAULT 0,
    [mes3] [int] NOT NULL DEFAULT 0,
    [mes4] [int] NOT NULL DEFAULT 0,
    [mes5] [int] NOT NULL DEFAULT 0,
    [mes6] [int] NOT NULL DEFAULT 0,
    [mes7] [int] NOT NULL DEFAULT 0,
    [mes8] [int] NOT NULL DEFAULT 0,
    [mes9] [int] NOT NULL DEFAULT 0,
    [mes10] [int] NOT NULL DEFAULT 0,
    [mes11] [int] NOT NULL DEFAULT 0,
    [mes12] [int] NOT NULL DEFAULT 0,
    [modificado] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblTiposdeIndicador] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
-- #29: treasury (income/expense concepts of the bank movements and their kinds), CRM, vehicles, dashboard
CREATE TABLE [dbo].[tblTiposConceptosIngresoEgresoTesoreria] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblConceptosIngresoEgresoTesoreria] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [nombreCorto] [varchar](50) NULL,
    [idTipoConceptoIngresoEgresoTesoreria] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblProgramacionCheque] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoPago] [int] NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [idProveedor] [int] NULL,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abonado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [disponible] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [idUsuarioElabora] [int] NULL,
    [fechaElabora] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblProgramacionChequeDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idProgramacionCheque] [bigint] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idProveedor] [int] NULL,
    [idMoneda] [int] NULL,
    [idCuenta] [int] NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [usado] [bit] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL,
    [diasPlazo] [int] NOT NULL DEFAULT 0,
    [fechaVence] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [idMovimientoCXPDetalle] [bigint] NULL,
    [idCompra] [bigint] NULL,
    [facturaProveedor] [varchar](100) NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [isrRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalTasa0] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalExento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ieps] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblIndicacionConciliacionSeries] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL
)
GO
CREATE TABLE [dbo].[tblConciliacionesSaldos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCT] [int] NOT NULL,
    [idSerie] [int] NULL,
    [fechaInicio] [datetime] NULL,
    [fechaFin] [datetime] NULL,
    [tipo] [int] NOT NULL DEFAULT 0,
    [saldoAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cargos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abonos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoActual] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblProspectos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [clave] [int] NOT NULL,
    [rfc] [varchar](20) NULL,
    [idCliente] [int] NOT NULL DEFAULT 0,
    [claveCliente] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [cargo] [varchar](250) NULL,
    [departamento] [varchar](250) NULL,
    [telefono] [varchar](100) NULL,
    [celular] [varchar](100) NULL,
    [fax] [varchar](100) NULL,
    [esCliente] [bit] NOT NULL DEFAULT 0,
    [correoElectronico] [varchar](250) NULL,
    [idDireccion] [int] NULL,
    [observaciones] [varchar](max) NULL,
    [activo] [bit] NOT NULL DEFAULT 1,
    [nombreEmpresa] [varchar](250) NULL,
    [observacionesEstado] [varchar](max) NULL,
    [fechaConversion] [datetime] NULL,
    [idVendedor] [int] NULL
)
GO
CREATE TABLE [dbo].[tblDepositosCXC] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [fechaDeposito] [datetime] NULL,
    [idUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblDepositosCXCDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDeposito] [bigint] NULL,
    [idBanco] [int] NULL,
    [idCuentaBancaria] [int] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL
)
GO
-- #24: the identified articles (serial numbers) of an inventory movement line that enters or leaves them, which the
-- stock movements of a sale are read with (ServiciosMovimientoInventario.ObtenerMovimientoInventarioPorComprobanteVenta).
CREATE TABLE [dbo].[tblArticuloIdentificado] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticuloServicio] [bigint] NULL,
    [idMovimientoInventarioDetalle] [bigint] NULL,
    [idMovimientoInventarioDetalleSalida] [bigint] NULL,
    [idInformacionAduanera] [bigint] NULL,
    [serie] [varchar](250) NULL,
    [fechaEntrada] [datetime] NULL,
    [idArticulo] [bigint] NULL,
    [idArticuloCosteo] [bigint] NULL,
    [idArticuloCosteoSalida] [bigint] NULL,
    [idCompraDetalle] [bigint] NULL,
    [idSeriePedimentoCompras] [bigint] NULL,
    [comprobanteSerie] [varchar](25) NULL,
    [comprobanteFolio] [bigint] NULL,
    [comprobanteSerieSalida] [varchar](25) NULL,
    [comprobanteFolioSalida] [bigint] NULL,
    [fechaSalida] [datetime] NULL,
    [sinSerie] [bit] NOT NULL DEFAULT 0
)
GO
-- #24: the automatic credit notes' settings and the quoting screen's other options.
CREATE TABLE [dbo].[tblConfiguracionNotaCreditoAutomatica] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL DEFAULT 0,
    [idTipoComprobante] [int] NOT NULL DEFAULT 0,
    [serie] [varchar](25) NULL,
    [idCuentaCXC] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCotizadorOtrasOpciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [formatoCFD] [varchar](250) NULL,
    [idArticulo] [bigint] NULL,
    [formasPago] [varchar](max) NULL,
    [firma] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblCotizadorOtrasOpcionesDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCotizadorOtrasOpciones] [int] NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [idSubModulo] [int] NULL,
    [idMoneda] [int] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #27 payables: the settings of the supplier payments capture.
CREATE TABLE [dbo].[tblConfiguracionesPagosCXP] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [habilitarImporte] [bit] NOT NULL DEFAULT 0,
    [ajustarFaltante] [bit] NOT NULL DEFAULT 0,
    [importeFaltanteMaximo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [afectaTesoreria] [bit] NOT NULL DEFAULT 0,
    [soloAnticipoSinPagoFactura] [bit] NOT NULL DEFAULT 0,
    [numMovCXPManual] [bit] NOT NULL DEFAULT 0,
    [serieAnticipo] [varchar](10) NULL,
    [idCuenta] [int] NULL,
    [idConcepto] [int] NULL,
    [conceptoCxpAbonoAnt] [int] NULL,
    [concAbonoDismAnt] [int] NULL,
    [concCargoPagFact] [int] NULL
)
GO
-- #27 price lists: the articles' prices in each list and the history of their changes.
CREATE TABLE [dbo].[tblMantenimientoDetalleDeListaDePrecio] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idListaDePrecio] [int] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idArticulo] [int] NOT NULL,
    [costoAnt] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaModificacion] [datetime] NULL,
    [limiteSuperior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoModificacion] [bit] NOT NULL DEFAULT 0,
    [editado] [bit] NOT NULL DEFAULT 0,
    [impuesto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioNeto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaInicio] [datetime] NULL,
    [fechaFin] [datetime] NULL,
    [estatus] [bit] NOT NULL DEFAULT 0,
    [divisor] [decimal](18, 6) NOT NULL DEFAULT 0,
    [candadoPorcentaje] [decimal](18, 6) NOT NULL DEFAULT 0,
    [oferta] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblHistoricosPrecios] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fechaModificacion] [datetime] NULL,
    [precio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idMantenimientoDetalleDeListaDePrecio] [int] NULL,
    [idUsuario] [int] NULL,
    [tipoMod] [varchar](50) NULL,
    [idArticulo] [int] NULL,
    [idListaPrecio] [int] NULL,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioAnterior] [decimal](18, 6) NULL
)
GO
-- #27 cost lists: the articles' costs in each supplier's list and the history of their changes.
CREATE TABLE [dbo].[tblMantenimientoDetalleDeListaDeCosto] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clavelistaDeCosto] [int] NOT NULL DEFAULT 0,
    [idProveedor] [int] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idArticulo] [int] NOT NULL,
    [idListaDePrecio] [int] NULL,
    [costoAnt] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaModificacion] [datetime] NULL,
    [tipoModificacion] [bit] NOT NULL DEFAULT 0,
    [editado] [bit] NOT NULL DEFAULT 0,
    [estatus] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblHistoricosCostos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fechaModificacion] [datetime] NULL,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoAnterior] [decimal](18, 6) NULL,
    [idMantenimientoDetalleDeListaDeCosto] [int] NULL,
    [idUsuario] [int] NULL,
    [tipoMod] [varchar](50) NULL,
    [idArticulo] [int] NULL,
    [idProveedor] [int] NULL,
    [clavelistaDeCosto] [int] NULL
)
GO
-- #29: the treasury's loans, their payment schedules, kinds and terms
CREATE TABLE [dbo].[tblTiposPrestamos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblPlazos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblPrestamo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [clave] [int] NOT NULL,
    [idTipoPrestamo] [int] NULL,
    [nombre] [varchar](250) NULL,
    [idBanco] [int] NULL,
    [fechaCancelacion] [datetime] NULL,
    [idMoneda] [int] NULL,
    [montoPrestamo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [numeroPeriodos] [int] NOT NULL DEFAULT 0,
    [idPlazo] [int] NULL,
    [fechaInicio] [datetime] NULL,
    [fechaLimite] [datetime] NULL,
    [observaciones] [varchar](max) NULL,
    [interes] [decimal](18, 6) NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblPrestamoDetalles] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPrestamo] [int] NOT NULL,
    [numero] [int] NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [interes] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #25 Sales: cash close (the cashier's daily close, its states and its change history)
CREATE TABLE [dbo].[tblEstadosCortesCajaGeneral] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](100) NULL
)
GO
CREATE TABLE [dbo].[tblCortesCajaGeneral] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCajero] [int] NOT NULL,
    [idEstado] [int] NULL,
    [idCuentaDeposito] [int] NULL,
    [fecha] [datetime] NOT NULL,
    [fechaSaldoPendiente] [datetime] NULL,
    [importePagosCXC] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importePagosCXCNoEfectivo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diferencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [conteoEfectivo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [pendienteCajera] [decimal](18, 6) NOT NULL DEFAULT 0,
    [devolucionesCajera] [decimal](18, 6) NOT NULL DEFAULT 0,
    [devolucionesRebajasSobreVentasCheque] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalPagosTarjetas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [faltanteCajera] [decimal](18, 6) NOT NULL DEFAULT 0,
    [sumaEfectivo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fondoFijo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [sumaPagadasDiasAnteriores] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventasDelDia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [otros] [decimal](18, 6) NOT NULL DEFAULT 0,
    [anticipoEntregado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoPendienteLiquidarVentaDelDia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [aplicacionAnticipos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [traspasosContadoCredito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [devolucionesRebajasSobreVentas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [devolucionesCredito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalDesgloseEfectivoFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalDesgloseEntregaParcialFormula] [decimal](18, 6) NOT NULL DEFAULT 0,
    [dolares] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montoEntregadoCaja] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalABC] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalParaDeposito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoCargoFavor] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventasCredito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [anticiposAplicadosCredito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventasContado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoFinal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [esSaldoFavor] [bit] NOT NULL DEFAULT 0,
    [bloquearAlGrabar] [bit] NOT NULL DEFAULT 0,
    [estaBloqueado] [bit] NOT NULL DEFAULT 0,
    [estaCerrado] [bit] NOT NULL DEFAULT 0,
    [capturoEfectivo] [bit] NOT NULL DEFAULT 0,
    [bloqueadoPorConteoEfectivo] [bit] NOT NULL DEFAULT 0,
    [cantidadBillete20] [int] NOT NULL DEFAULT 0,
    [cantidadBillete50] [int] NOT NULL DEFAULT 0,
    [cantidadBillete100] [int] NOT NULL DEFAULT 0,
    [cantidadBillete200] [int] NOT NULL DEFAULT 0,
    [cantidadBillete500] [int] NOT NULL DEFAULT 0,
    [cantidadBillete1000] [int] NOT NULL DEFAULT 0,
    [cantidadMoneda10c] [int] NOT NULL DEFAULT 0,
    [cantidadMoneda20c] [int] NOT NULL DEFAULT 0,
    [cantidadMoneda50c] [int] NOT NULL DEFAULT 0,
    [cantidadMoneda1] [int] NOT NULL DEFAULT 0,
    [cantidadMoneda2] [int] NOT NULL DEFAULT 0,
    [cantidadMoneda5] [int] NOT NULL DEFAULT 0,
    [cantidadMoneda10] [int] NOT NULL DEFAULT 0,
    [cantidadMoneda20] [int] NOT NULL DEFAULT 0,
    [cantidadMoneda50] [int] NOT NULL DEFAULT 0,
    [cantidadMoneda100] [int] NOT NULL DEFAULT 0,
    [foliosDevoluciones] [varchar](max) NULL,
    [observaciones] [varchar](max) NULL,
    [foliosFacturas] [varchar](max) NULL,
    [totalesTerminalesSeparados] [varchar](max) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCorteGlobalModificaciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fechaModificacion] [datetime] NULL,
    [tipoModificacion] [varchar](100) NULL,
    [idUsuario] [int] NULL,
    [idCorteCajaGeneral] [bigint] NULL,
    [idCorteGlobal] [bigint] NULL
)
GO
-- #25: the close's card terminals, deposit slips, PPD cash, cash breakdown and partial deliveries, as its queries read them
CREATE TABLE [dbo].[tblMovimientosTerminalCorteCaja] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [idTipoComprobante] [int] NULL,
    [idSerie] [int] NULL,
    [serie] [varchar](20) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idBanco] [int] NULL,
    [idCuentaBancaria] [int] NULL,
    [idMetodoPago] [int] NULL,
    [idTerminal] [int] NULL,
    [numeroLote] [varchar](50) NULL,
    [referencia] [varchar](100) NULL,
    [tipo] [int] NOT NULL DEFAULT 0,
    [idDatosTerminalVenta] [bigint] NOT NULL DEFAULT 0,
    [automatico] [bit] NOT NULL DEFAULT 0,
    [confirmado] [bit] NOT NULL DEFAULT 0,
    [tieneComplemento] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblFichasDepositoCajaGeneral] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [idTipoComprobante] [int] NULL,
    [idSerie] [int] NULL,
    [serie] [varchar](20) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [folioSustituye] [bigint] NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeDeposito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idMetodoPagoIngreso] [int] NULL,
    [idBanco] [int] NULL,
    [idCuentaBancaria] [int] NULL,
    [referencia] [varchar](100) NULL,
    [fecha] [datetime] NULL,
    [observaciones] [varchar](500) NULL,
    [observacionesConfirmado] [varchar](500) NULL,
    [idDatosDeposito] [bigint] NOT NULL DEFAULT 0,
    [automatico] [bit] NOT NULL DEFAULT 0,
    [confirmado] [bit] NOT NULL DEFAULT 0,
    [tieneComplemento] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCorteCajaEfectivoPPD] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [idTipoComprobante] [int] NULL,
    [idSerie] [int] NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tieneComplemento] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCortesCajaDesgloseEfectivo] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [idConfirmacion] [bigint] NULL,
    [idTipo] [int] NULL,
    [fecha] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblCortesCajaDesgloseEntregaParcial] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [idTipo] [int] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [referencia] [varchar](max) NULL,
    [idConfirmacion] [bigint] NULL,
    [observaciones] [varchar](max) NULL,
    [idBanco] [int] NULL,
    [idCuentaBancaria] [int] NULL
)
GO
-- #25: the fleet deliveries' settings of a company and branch (the delivery loads read their unit of measure)
CREATE TABLE [dbo].[tblConfiguracionCargaEntrega] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idUnidadMedida] [int] NULL,
    [idSerie] [int] NULL,
    [idSerieRegresaMaterial] [int] NULL,
    [idSerieRegresa] [int] NULL,
    [idSerieSurteMaterial] [int] NULL,
    [idVehiculoCliente] [int] NULL,
    [idEmpresa] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL DEFAULT 0,
    [logotipo] [varchar](max) NULL,
    [logotipoRuta] [varchar](max) NULL,
    [tipo] [int] NOT NULL DEFAULT 0,
    [tiposComprobantes] [varchar](max) NULL,
    [categoriasExcluir] [varchar](max) NULL,
    [noGenerarOrdenDeCarga] [bit] NOT NULL DEFAULT 0,
    [imprimirEnPdf] [bit] NOT NULL DEFAULT 0,
    [noGenerarSalidasPorVenta] [bit] NOT NULL DEFAULT 0,
    [manejaSalidaEntradaVehiculos] [bit] NOT NULL DEFAULT 0,
    [vehiculoConEntradaPendiente] [bit] NOT NULL DEFAULT 0,
    [motivoObligatorio] [bit] NOT NULL DEFAULT 0,
    [recalcularAlCargar] [bit] NOT NULL DEFAULT 0,
    [mostrarChoferAyudanteOdometro] [bit] NOT NULL DEFAULT 0,
    [noMostrarPantallaComprobantesImprimir] [bit] NOT NULL DEFAULT 0,
    [noRecargarAutomatico] [bit] NOT NULL DEFAULT 0,
    [minutosParaRecargar] [int] NOT NULL DEFAULT 0,
    [marcarImpresa] [bit] NOT NULL DEFAULT 0,
    [mandarCorreoCliente] [bit] NOT NULL DEFAULT 0,
    [cuerpoCorreoCliente] [varchar](max) NULL,
    [noAfectaNCSaldoFactura] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblTiposCheques] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idCuentaCXP] [int] NULL,
    [idConceptoCXP] [int] NULL,
    [codigoContable] [varchar](250) NULL,
    [centroCosto] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblIndicacionConciliacion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 1,
    [fechaInicio] [datetime] NULL,
    [fechaFin] [datetime] NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCt] [int] NULL,
    [idSerie] [int] NULL,
    [bancariaDeudora] [bit] NOT NULL DEFAULT 0,
    [clienteDeudora] [bit] NOT NULL DEFAULT 0,
    [proveedoresAcreedora] [bit] NOT NULL DEFAULT 0,
    [digitoDocumento] [int] NOT NULL DEFAULT 0,
    [serieArchivo] [varchar](50) NULL,
    [enDolares] [bit] NOT NULL DEFAULT 0,
    [bloquearCT] [bit] NOT NULL DEFAULT 0,
    [lineaImpresion] [bit] NOT NULL DEFAULT 0,
    [noImportarReferencia] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [baja] [datetime] NULL,
    [cambio] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
-- #28 production: unit production runs and their component lines
CREATE TABLE [dbo].[tblProduccionUnitaria] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [fecha] [datetime] NULL,
    [hora] [datetime] NULL,
    [folio] [int] NOT NULL DEFAULT 0,
    [idArticulo] [int] NULL,
    [nombreArticulo] [varchar](250) NULL,
    [fechaHoraCalculado] [varchar](50) NULL,
    [fechaHoraAplicado] [varchar](50) NULL,
    [serieComprobanteGenera] [varchar](20) NULL,
    [folioComprobanteGenera] [int] NOT NULL DEFAULT 0,
    [serieOrdendeProduccion] [varchar](20) NULL,
    [folioOrdendeProduccion] [int] NOT NULL DEFAULT 0,
    [trazabilidad] [varchar](250) NULL,
    [idCamionVehiculo] [int] NULL,
    [idCamionVehiculoAlterno] [int] NULL,
    [idOperador] [int] NULL,
    [idOperador1] [int] NULL,
    [idCuentaInventarioPT] [int] NULL,
    [idTipoProducto] [int] NULL,
    [idUbicacionProductoTerminado] [int] NULL,
    [idEstatusProduccion] [int] NULL,
    [terminada] [bit] NOT NULL DEFAULT 0,
    [fechaTerminada] [datetime] NULL,
    [horaTerminada] [datetime] NULL,
    [idConceptoEntradasPT] [int] NULL,
    [idConceptoSalidasMP] [int] NULL,
    [fechaCancelada] [datetime] NULL,
    [horaCancelada] [datetime] NULL,
    [observaciones] [varchar](max) NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoUnitario] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCostoBase] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCostoDirectoIndirecto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCostoTotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoUnitarioTotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idUsuarioModifica] [int] NULL,
    [idUsuarioElabora] [int] NULL,
    [idUsuarioTermina] [int] NULL,
    [idUsuarioCancela] [int] NULL,
    [razonesNoTerminada] [varchar](max) NULL,
    [cantidadOtraUnidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [razonesCancelacion] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblProduccionUnitariaArticulosComponentes] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idProduccionPertenece] [bigint] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [int] NULL,
    [idArticuloPertenece] [int] NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoUnitario] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idConceptoES] [int] NULL,
    [eliminado] [bit] NOT NULL DEFAULT 0
)
GO
-- #28 production: post-production (a shift's output and the components it consumed), with the columns that the
-- indicators' and post-production queries name
CREATE TABLE [dbo].[tblPostProduccion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [fecha] [datetime] NULL,
    [hora] [datetime] NULL,
    [folio] [int] NOT NULL DEFAULT 0,
    [trazabilidad] [varchar](250) NULL,
    [turno] [int] NULL,
    [aplicada] [bit] NOT NULL DEFAULT 0,
    [fechaAplicada] [datetime] NULL,
    [horaAplicada] [datetime] NULL,
    [idConceptoESEntradas] [int] NULL,
    [idConceptoESSalidas] [int] NULL,
    [fechaCancelada] [datetime] NULL,
    [horaCancelada] [datetime] NULL,
    [observaciones] [varchar](max) NULL,
    [idJefedeTurno] [int] NULL,
    [idUsuarioElabora] [int] NULL,
    [idUsuarioAplico] [int] NULL,
    [idUsuarioCancela] [int] NULL,
    [razonesNoAplicada] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblProduccionTurnos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [horaInicia] [varchar](20) NULL,
    [horaTermina] [varchar](20) NULL,
    [observaciones] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblPostProduccionDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPostProduccion] [int] NULL,
    [idArticulo] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idMateriaPrimaClasificada] [int] NULL,
    [turno] [int] NULL,
    [trazabilidadDetalle] [varchar](250) NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEquivalente] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idConceptoEntradaSalida] [int] NULL,
    [idMovimientoInventarioDetalle] [bigint] NULL,
    [costoUnitario] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCosto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [fechaCancelada] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblPostProduccionComponentesDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPostProduccion] [int] NULL,
    [idArticulo] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEquivalente] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idConceptoEntradaSalida] [int] NULL,
    [costoUnitario] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCosto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [fechaCancelada] [datetime] NULL
)
GO
-- #23 DIOT: the accounts' additional operation (3: VAT recovery, read by the DIOT), the suppliers' third-party
-- kind, operation, kind and nationality that the DIOT reads.
CREATE TABLE [dbo].[tblCuentasContablesOperacionesAdicionales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposOpTerceros] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblDiotOperacion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposProveedores] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idTipo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTiposProveedoresClases] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblNacionalidades] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [nombreCorto] [varchar](50) NULL
)
GO
-- i24c: the sales documents monitor's configuration (ConfiguraciondeMonitorDocumentosdeVentas), one row a company and branch
CREATE TABLE [dbo].[tblConfiguracionMonitorDocumentosVentas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL DEFAULT 0,
    [idTipoComprobante] [int] NOT NULL DEFAULT 0,
    [serie] [varchar](50) NULL,
    [idImpuestoExtranjero] [int] NOT NULL DEFAULT 0,
    [idCuentaCXCAnticipo] [int] NOT NULL DEFAULT 0,
    [idConceptoCXCAnticipo] [int] NOT NULL DEFAULT 0,
    [idEmpresaFac] [int] NOT NULL DEFAULT 0,
    [idSucursalFac] [int] NOT NULL DEFAULT 0,
    [idTipoComprobanteFac] [int] NOT NULL DEFAULT 0,
    [serieFac] [varchar](50) NULL,
    [idTipoComprobantePaso1] [int] NOT NULL DEFAULT 0,
    [idTipoComprobantePaso2] [int] NOT NULL DEFAULT 0,
    [idTipoComprobantePaso3] [int] NOT NULL DEFAULT 0,
    [serieCotizacionFacturarSinRemision] [varchar](500) NULL,
    [idCuentaInventarioProductos] [int] NOT NULL DEFAULT 0,
    [idCuentaInventarioApartado] [int] NOT NULL DEFAULT 0,
    [idEmpresaAnticipo] [int] NOT NULL DEFAULT 0,
    [idSucursalAnticipo] [int] NOT NULL DEFAULT 0,
    [idTipoComprobanteAnticipo] [int] NOT NULL DEFAULT 0,
    [idSerieAnticipo] [int] NOT NULL DEFAULT 0,
    [serieAnticipo] [varchar](50) NULL,
    [idArticuloAnticipo] [bigint] NOT NULL DEFAULT 0,
    [claveArticuloAnticipo] [varchar](50) NULL,
    [idEmpresaNC] [int] NOT NULL DEFAULT 0,
    [idSucursalNC] [int] NOT NULL DEFAULT 0,
    [idTipoComprobanteNC] [int] NOT NULL DEFAULT 0,
    [idSerieNC] [int] NOT NULL DEFAULT 0,
    [serieNC] [varchar](50) NULL,
    [idArticuloNC] [bigint] NOT NULL DEFAULT 0,
    [claveArticuloNC] [varchar](50) NULL,
    [condicionPagoNC] [varchar](500) NULL,
    [condicionPagoCFDI] [varchar](500) NULL,
    [condicionPagoOS] [varchar](500) NULL
)
GO
-- #26 payments: the customer payments of the payment capture screen and the documents each pays
CREATE TABLE [dbo].[tblMovimientosPagos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCuenta] [int] NULL,
    [idConcepto] [int] NULL,
    [fecha] [datetime] NOT NULL,
    [idCliente] [int] NOT NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [abonar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abonado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [disponible] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [comentarios] [varchar](max) NULL,
    [idChequera] [int] NULL,
    [idBancoCliente] [int] NULL,
    [numeroCuentaCliente] [varchar](100) NULL,
    [idCuentaBancaria] [int] NULL,
    [idCuentaTesoreria] [int] NULL,
    [idMetodo] [int] NULL,
    [idConceptoIET] [int] NULL,
    [idUsuarioElabora] [int] NULL,
    [fechaElabora] [datetime] NULL,
    [fechaDeposito] [datetime] NULL,
    [esAnticipoDeOtroDia] [bit] NOT NULL DEFAULT 0,
    [esPreAplicacionPago] [bit] NOT NULL DEFAULT 0,
    [aplicado] [bit] NOT NULL DEFAULT 0,
    [esNotaCredito] [bit] NOT NULL DEFAULT 0,
    [fechaAplicado] [datetime] NULL,
    [idUsuarioAplicoCartera] [int] NULL,
    [comisionManejoDolar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoMetodo] [varchar](100) NULL,
    [esCancelacion] [bit] NOT NULL DEFAULT 0,
    [esPagoDeCorteCaja] [bit] NOT NULL DEFAULT 0,
    [idReciboElectronico] [bigint] NOT NULL DEFAULT 0,
    [idConfirmacionDeposito] [bigint] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblMovimientosPagosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimientoPago] [bigint] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuenta] [int] NULL,
    [idVendedor] [int] NULL,
    [idMoneda] [int] NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [uuid] [varchar](50) NULL,
    [uuidMigracion] [varchar](50) NULL,
    [esMigracionPPD] [int] NOT NULL DEFAULT 0,
    [aplicaDiferenciaFaltante] [bit] NOT NULL DEFAULT 0,
    [diferenciaAjusteFaltante] [decimal](18, 6) NOT NULL DEFAULT 0,
    [aplicaParaPagoAnticipado] [bit] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL,
    [plazo] [int] NOT NULL DEFAULT 0,
    [fechaVence] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoAntesAbono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [formaPago] [varchar](250) NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idMovimientoCXCDetalle] [bigint] NULL,
    [idVenta] [bigint] NOT NULL DEFAULT 0
)
GO
-- #22 repair (i22b): the series and customs entries of the purchase lines, as the purchase's read
-- (ServiciosCompra), the identified articles' update and the repair's step 21 (numeroPedimento) name them
CREATE TABLE [dbo].[tblComprobantesComprasEmitidosDetalleSeriesPedimentos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComprobanteCompraEmitidoDetalle] [bigint] NOT NULL,
    [idArticuloIdentificado] [bigint] NULL,
    [aduana] [varchar](250) NULL,
    [serie] [varchar](100) NULL,
    [pedimento] [varchar](100) NULL,
    [numeroPedimento] [varchar](50) NULL,
    [fechaPedimento] [datetime] NULL
)
GO
-- #29 petty cash: its kinds (tblTiposCajaChica with their kind), the kinds of expense of a line with their kind,
-- sub-kinds and the concepts used under each sub-kind, the cuts, the box of a day (tblCajasChica) with its lines
-- (tblCajasChicaDetalle: the columns that the cheque, payment and DIOT SQL name) and their invoices' UUIDs, the fixed
-- fund of a month by kind (tblAsignacionesFondoFijoCajaChica; its month is a row of #25's tblMeses)
CREATE TABLE [dbo].[tblTiposCajaChicaTipos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[tblTiposCajaChica] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL,
    [cuentaContable] [varchar](50) NULL,
    [idTipo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTiposCajaChicaDetalleTipos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[tblTiposCajaChicaDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](100) NULL,
    [idTipo] [int] NULL,
    [cuentaContable] [varchar](50) NULL,
    [aplicaVehiculo] [bit] NOT NULL DEFAULT 0,
    [centroCosto] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblTiposCajaChicaDetalleSubTipos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idTipoCajaChicaDetalle] [int] NOT NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](100) NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [cuentaContable] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblTiposCajaChicaDetalleSubTiposConceptos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idTipoCajaChicaDetalleSubTipo] [int] NOT NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblCortesCajaChica] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[tblCajasChica] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoCajaChica] [int] NOT NULL,
    [anio] [int] NOT NULL,
    [mes] [int] NOT NULL,
    [dia] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCajasChicaDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCajaChica] [int] NOT NULL,
    [mes] [int] NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0,
    [idProveedor] [int] NULL,
    [idTipoCajaChicaDetalle] [int] NULL,
    [idTipoCajaChicaDetalleSubTipo] [int] NULL,
    [idVehiculo] [int] NULL,
    [idCorte] [int] NULL,
    [idUsuario] [int] NULL,
    [concepto] [varchar](500) NULL,
    [cuentaContable] [varchar](50) NULL,
    [codigoContableProveedor] [varchar](50) NULL,
    [referencia] [varchar](250) NULL,
    [factura] [varchar](100) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaFactura] [datetime] NULL,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [isrRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalTasa0] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalExento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ieps] [decimal](18, 6) NOT NULL DEFAULT 0,
    [impuestoHotelero] [decimal](18, 6) NOT NULL DEFAULT 0,
    [uUID] [varchar](50) NULL,
    [rutaPDF] [varchar](500) NULL,
    [revisado] [bit] NOT NULL DEFAULT 0,
    [autorizo_caja_detalle] [bit] NOT NULL DEFAULT 0,
    [fecha_autorizo_caja_detalle] [datetime] NULL,
    [usuario_autorizo_caja_detalle] [varchar](100) NULL,
    [usadoCheque] [bit] NOT NULL DEFAULT 0,
    [idCheque] [int] NULL,
    [folioCheque] [int] NOT NULL DEFAULT 0,
    [chequera] [int] NOT NULL DEFAULT 0,
    [usadoDiot] [bit] NOT NULL DEFAULT 0,
    [usadoPagoCXP] [bit] NOT NULL DEFAULT 0,
    [idMovPago] [int] NULL,
    [lineaImpresion] [varchar](100) NULL
)
GO
CREATE TABLE [dbo].[tblCajasChicaDetalleXML] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCajaChicaDetalle] [bigint] NOT NULL,
    [uUID] [varchar](50) NULL,
    [orden] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblAsignacionesFondoFijoCajaChica] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idTipoCajaChica] [int] NOT NULL,
    [anio] [int] NOT NULL,
    [mes] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblAsignacionesFondoFijoCajaChicaDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idAsignacionFondoFijoCajaChica] [int] NOT NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaInicio] [datetime] NOT NULL
)
GO
-- #29 DIOT from treasury: the CFDI UUIDs of a purchase (ServiciosCompra.21 writes idCompra, uuid, tipo; the treasury's
-- DIOT reads the first of a purchase)
CREATE TABLE [dbo].[tblDocumentosComprasXmls] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCompra] [bigint] NOT NULL,
    [uUID] [varchar](50) NULL,
    [tipo] [int] NOT NULL DEFAULT 0
)
GO
-- #29 expenses: an expense of a supplier (tblGastos, the columns that Tesoreria/BuscarGastoClave, the cheque's SQL
-- and its application to payables name) with its class, category and kind
CREATE TABLE [dbo].[tblClasesGastos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL,
    [cuentaContable] [varchar](50) NULL,
    [centroCosto] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblGastoCategorias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL,
    [cuentaContable] [varchar](50) NULL,
    [centroCosto] [varchar](50) NULL,
    [filtroTipos] [varchar](500) NULL
)
GO
CREATE TABLE [dbo].[tblTiposGastos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL,
    [cuentaContable] [varchar](50) NULL,
    [centroCosto] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblGastos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [factura] [varchar](100) NULL,
    [facturaFecha] [datetime] NULL,
    [fecha] [datetime] NOT NULL,
    [fechaVecimiento] [datetime] NULL,
    [fechaAplicacion] [datetime] NULL,
    [idProveedor] [int] NOT NULL,
    [idAcreedor] [int] NULL,
    [idClase] [int] NULL,
    [idCategoria] [int] NULL,
    [idTipo] [int] NULL,
    [idConceptoIngresoEgresoTesoreria] [int] NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [formaPago] [varchar](250) NULL,
    [observacion] [varchar](max) NULL,
    [idSolicita] [int] NULL,
    [idAutoriza] [int] NULL,
    [alta] [datetime] NULL,
    [baja] [datetime] NULL,
    [cambio] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [idPersona] [int] NULL,
    [estado] [bit] NOT NULL DEFAULT 0,
    [idTipoTasa] [int] NOT NULL DEFAULT 0,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [isrRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalTasa0] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalExento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalNoAcreditable] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaNoAcreditable] [decimal](18, 6) NOT NULL DEFAULT 0,
    [uUID] [varchar](50) NULL,
    [idCheque] [bigint] NOT NULL DEFAULT 0,
    [idct] [int] NULL,
    [datosBancarios] [varchar](500) NULL,
    [codigoContableProveedor] [varchar](50) NULL,
    [codigoContableAcreedor] [varchar](50) NULL,
    [rutaPDF] [varchar](500) NULL,
    [revisado] [bit] NOT NULL DEFAULT 0,
    [idVehiculo] [int] NULL,
    [idTipoServicioVehiculo] [int] NULL,
    [autorizado] [bit] NOT NULL DEFAULT 0,
    [usuario_autoriza_gasto] [varchar](100) NULL,
    [fecha_autoriza_gasto] [datetime] NULL,
    [autoriza_gasto] [bit] NOT NULL DEFAULT 0
)
GO
-- #22 (i22): the technical-support requests of the utilities (Utilerias/GuardarSolicitudSoporteTecnico,
-- ObtenerSoportesNuevos, ActualizarSoporte) and their states
CREATE TABLE [dbo].[tblEstadosSoporteTecnico] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL
)
GO
CREATE TABLE [dbo].[tblSoportesTecnicos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idUsuarioSolicita] [int] NOT NULL,
    [idUsuarioAtiende] [int] NULL,
    [idEstado] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [reporte] [varchar](max) NULL,
    [solucion] [varchar](max) NULL
)
GO
-- #22 (i22): the reports of the utilities' report screen (Utilerias/ObtenerReporteUtileria) and their lists of
-- contents, orders, second orders and filters
CREATE TABLE [dbo].[tblReportesUtilerias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [tieneRangoFechas] [bit] NOT NULL DEFAULT 0,
    [tieneSaltoEmpresaSucursal] [bit] NOT NULL DEFAULT 0,
    [horizontal] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblReportesUtileriasContenidos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL,
    [idReporteUtileria] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblReportesUtileriasOrdenes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL,
    [idReporteUtileria] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblReportesUtileriasDespuesPor] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL,
    [idReporteUtileria] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblReportesUtileriasFiltros] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL,
    [idReporteUtileria] [int] NOT NULL
)
GO
-- #22 (i22): the temporary authorization passwords (Configuracion/EstablecerContrasenaTemporal, ServiciosContrasena)
CREATE TABLE [dbo].[tblContrasenas] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [bigint] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [token] [varchar](250) NULL,
    [estado] [int] NOT NULL DEFAULT 0,
    [esCliente] [bit] NOT NULL DEFAULT 0,
    [esProveedor] [bit] NOT NULL DEFAULT 0,
    [importeAutorizar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idCliente] [int] NULL,
    [idProveedor] [int] NULL,
    [idUsuarioUtilizaContrasena] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
-- #22 (i22): the changes of folios to preprinted ones (Configuracion/GuardarFolioPreImpreso) and the management
-- dashboards' settings (Configuracion/GuardarConfiguracionTablerosDeDireccion)
CREATE TABLE [dbo].[tblCambioFolioPreImpreso] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoComprobante] [int] NOT NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL,
    [folioPreImpreso] [bigint] NOT NULL,
    [idUsuario] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [comentarios] [varchar](max) NULL,
    [activo] [bit] NOT NULL DEFAULT 1
)
GO
CREATE TABLE [dbo].[tblConfiguracionTableroDireccion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [tiposComprobantesVentas] [varchar](max) NULL,
    [tiposComprobantesCompras] [varchar](max) NULL,
    [categoriasVentas] [varchar](max) NULL,
    [categoriasCompras] [varchar](max) NULL,
    [cuentasCxc] [varchar](max) NULL,
    [cuentasCxp] [varchar](max) NULL
)
GO
-- #23: the company snapshot's settings (ConfiguracionesFotografia) and its quality items (tblArticulosCalidadFotografia,
-- as ServiciosConfiguracionesFotografia's delete names it)
CREATE TABLE [dbo].[tblConfiguracionesFotografia] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [incluirBancos] [bit] NOT NULL DEFAULT 0,
    [incluirInventarios] [bit] NOT NULL DEFAULT 0,
    [incluirCarteradeClientes] [bit] NOT NULL DEFAULT 0,
    [incluirAcreedoresDiversos] [bit] NOT NULL DEFAULT 0,
    [incluirProveedores] [bit] NOT NULL DEFAULT 0,
    [incluirControlCompras] [bit] NOT NULL DEFAULT 0,
    [proveedorEnt] [varchar](250) NULL,
    [articuloEnt] [varchar](250) NULL,
    [proveedorVic] [varchar](250) NULL,
    [articuloVic] [varchar](250) NULL,
    [fechaInicio] [datetime] NULL,
    [clienteMatPri] [varchar](250) NULL,
    [articuloMatPrim] [varchar](250) NULL,
    [otrosTextoEtiqueta1] [varchar](250) NULL,
    [otrosTextoEtiqueta2] [varchar](250) NULL,
    [otrosTextoEtiqueta3] [varchar](250) NULL,
    [otrosTextoEtiquetaSeccion] [varchar](250) NULL,
    [cuentasCxCDolares] [varchar](250) NULL,
    [cuentasCxC] [varchar](250) NULL,
    [empresasCxC] [varchar](250) NULL,
    [cuentasCxP] [varchar](250) NULL,
    [cuentasCxPDolares] [varchar](250) NULL,
    [empresasCxP] [varchar](250) NULL,
    [capturarPrecioenOtraMoneda] [bit] NOT NULL DEFAULT 0,
    [idMonedaDelPrecio] [int] NULL,
    [idUnidadMedidaInventario] [int] NULL,
    [inventarioGlobalEmpresaSucursal] [bit] NOT NULL DEFAULT 0,
    [tipoComprobanteMatPrim] [varchar](250) NULL,
    [idPlazo] [int] NULL,
    [numeroPlazo] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblArticulosCalidadFotografia] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idConfiguracionFotografia] [bigint] NOT NULL,
    [idCuentaInventario] [int] NULL,
    [idCalificadorCalidad] [int] NULL,
    [idArticulo] [int] NULL
)
GO
-- #23: the tax authority's list of taxpayers with presumably non-existent operations (ConsultaContribuyente, imported
-- as catalogue 25; FiscalController's query names its columns)
CREATE TABLE [dbo].[tblConsultaContribuyente] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](500) NULL,
    [rFC] [varchar](20) NULL,
    [situacion] [varchar](250) NULL
)
GO
-- #25: the months (predefined 1 to 12) and the branches' monthly sales budgets that the daily sales analysis reads
CREATE TABLE [dbo].[tblMeses] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](50) NOT NULL
)
GO
CREATE TABLE [dbo].[tblAsignacionesPresupuestosSucursales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [anio] [int] NOT NULL,
    [idMes] [int] NULL
)
GO
CREATE TABLE [dbo].[tblAsignacionesPresupuestosSucursalesDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idAsignacionPresupuesto] [int] NULL,
    [idSucursal] [int] NULL,
    [presupuesto] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #25: the sales moved from one sale account to another (CambioCuentaVenta), as the movements by branch read them
CREATE TABLE [dbo].[tblCambiosCuentasVentas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCliente] [int] NULL,
    [serie] [varchar](50) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idTrabajador] [int] NULL,
    [idCuentaOriginal] [int] NULL,
    [idCuentaNueva] [int] NULL,
    [idUsuario] [int] NULL,
    [fecha] [datetime] NOT NULL,
    [comentario] [varchar](max) NULL,
    [fechaEmision] [datetime] NULL,
    [idTipoComprobante] [int] NULL
)
GO
-- #29 a cheque applied to payables: its payables charge line (ServiciosCheque.ModificarCarteraProveedores, through
-- ServiciosMovimientoCXP.InsertarDetalleMovimientoCXPCargoTeso), its arguments in the order that member passes them:
-- the 10th is the credit, the 19th the charge, the 24th the cheque. It returns the new line's id.
CREATE PROCEDURE [dbo].[spInsertarDetalleMovimientoCXPCargoTeso]
    @idMovimientoCXP int, @idCXP int, @idProveedor int, @idConceptoCargoAbonoCXP int, @docuSerie varchar(25),
    @orden int, @docuNumero bigint, @movimientoAutomatico bit, @cargoAbono varchar(1), @importeAbono decimal(18, 6),
    @fechaVencimiento varchar(8), @importePagar decimal(18, 6), @idCompra bigint, @idUsuario int, @idMoneda int,
    @idMetodo int, @docuAfectaSerie varchar(25), @docuAfectaNumero bigint, @importeCargo decimal(18, 6),
    @formaPago varchar(250), @facturaProveedor varchar(100), @diferencia decimal(18, 6), @importeFactura decimal(18, 6),
    @idCheque int, @ivaGrabado decimal(18, 6), @ivaRetenido decimal(18, 6), @isrRetenido decimal(18, 6),
    @subtotalTasa0 decimal(18, 6), @subtotalExento decimal(18, 6), @ieps decimal(18, 6), @tipoCambio decimal(18, 6)
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO tblMovimientosCXPDetalle (idMovimientoCXP, idcxp, idProveedor, idConceptoCargoAbonoCXP, docuSerie, orden,
        docuNumero, movimientoAutomatico, cargoAbono, importeCargo, importeAbono, fechaVencimiento, importePagar, idCompra,
        idUsuario, idMoneda, idMetodo, docuAfectaSerie, docuAfectaNumero, formaPago, facturaProveedor, diferencia,
        importeFactura, idCheque, ivaGrabado, ivaRetenido, isrRetenido, subtotalTasa0, subtotalExento, ieps, tipoCambio,
        importeAbonado, impMonedaExtranjera, porcProntoPago, numeroPagos, programado, numRel, estado)
    VALUES (@idMovimientoCXP, @idCXP, @idProveedor, @idConceptoCargoAbonoCXP, @docuSerie, @orden, @docuNumero,
        @movimientoAutomatico, @cargoAbono, @importeCargo, @importeAbono, CONVERT(datetime, @fechaVencimiento, 112),
        @importePagar, @idCompra, @idUsuario, @idMoneda, @idMetodo, @docuAfectaSerie, @docuAfectaNumero, @formaPago,
        @facturaProveedor, @diferencia, @importeFactura, @idCheque, @ivaGrabado, @ivaRetenido, @isrRetenido,
        @subtotalTasa0, @subtotalExento, @ieps, @tipoCambio, 0, 0, 0, 0, 0, 0, 0)
    SELECT SCOPE_IDENTITY() AS id
END
GO
-- #25: the taxes of the sales documents' lines, as the code's SQL reads them (the tickets' journal sums their 'G' amounts)
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosDetalleImpuestos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoVentaEmitidoDetalle] [bigint] NULL,
    [numero] [int] NOT NULL DEFAULT 0,
    [base] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tasa] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [nombreImpuesto] [varchar](100) NULL,
    [tipo] [varchar](5) NULL,
    [idImpuestoTipo] [int] NOT NULL DEFAULT 0,
    [idImpuesto] [int] NULL,
    [impuestoId] [int] NOT NULL DEFAULT 0,
    [incluidoEnPrecio] [bit] NOT NULL DEFAULT 0
)
GO
-- #26 deleted payments (i26c): the customer payments deleted from the payment capture screen
CREATE TABLE [dbo].[tblMovimientoPagoCXCEliminado] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idCliente] [int] NOT NULL,
    [fechaPago] [datetime] NOT NULL,
    [folioPago] [bigint] NOT NULL DEFAULT 0,
    [formaPago] [varchar](250) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idUsuarioElaboro] [int] NOT NULL,
    [idUsuarioElimino] [int] NOT NULL,
    [fechaElimina] [datetime] NOT NULL
)
GO
-- #26 payment reception (i26c): the settings of the payment complements' reception
CREATE TABLE [dbo].[tblConfiguracionRecepcionPagos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [dias] [int] NOT NULL DEFAULT 0,
    [generacionAutomatica] [bit] NOT NULL DEFAULT 0,
    [filtroConcepto] [varchar](max) NULL,
    [tomarPagosDeCorteCajaGeneral] [bit] NOT NULL DEFAULT 0,
    [cuentaCXC] [varchar](max) NULL,
    [generarPorAbono] [bit] NOT NULL DEFAULT 0,
    [servidor] [varchar](250) NULL,
    [puerto] [varchar](50) NULL,
    [ssl] [bit] NOT NULL DEFAULT 0,
    [usuario] [varchar](250) NULL,
    [contrasena] [varchar](250) NULL,
    [correoElectronico] [varchar](250) NULL,
    [destinatario] [varchar](max) NULL,
    [rutaServicio] [varchar](max) NULL,
    [unSoloXML] [bit] NOT NULL DEFAULT 0
)
GO
-- #26 dashboard (i26c): the settings of the dashboard's panels (the receivables panel's collections read them)
CREATE TABLE [dbo].[tblConfiguracionPanelInformacionGlobal] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [cuentasCXC] [varchar](max) NULL,
    [conceptosCXC] [varchar](max) NULL,
    [diasVencidos] [int] NOT NULL DEFAULT 0,
    [importeVencido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cuentasCXP] [varchar](max) NULL,
    [comprobantesCompra] [varchar](max) NULL,
    [comprobantesCombustible] [varchar](max) NULL,
    [vendedoresExcluir] [varchar](max) NULL,
    [servidor] [varchar](250) NULL,
    [puerto] [varchar](50) NULL,
    [utilizaSSL] [bit] NOT NULL DEFAULT 0,
    [usuario] [varchar](250) NULL,
    [contrasena] [varchar](250) NULL,
    [correo] [varchar](250) NULL,
    [correosPredefinidos] [varchar](max) NULL,
    [tipoComprobanteVenta] [varchar](max) NULL
)
GO
-- #26 pre-applied payments (i26c): the runs that moved them to their final account and date
CREATE TABLE [dbo].[tblProcesarPreAplicacionPagos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCxcPrePago] [int] NOT NULL DEFAULT 0,
    [idCxcFinal] [int] NOT NULL DEFAULT 0,
    [idsPagos] [varchar](max) NULL,
    [fechaAnterior] [datetime] NOT NULL,
    [fechaFinal] [datetime] NOT NULL,
    [fechaProceso] [datetime] NOT NULL,
    [idUsuarioProcesa] [int] NOT NULL DEFAULT 0,
    [totalProcesado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [anioMes] [int] NOT NULL DEFAULT 0
)
GO
-- #26 cash-cut deposits (i26c): the deposits of a cash cut's income by bank account and payment method
CREATE TABLE [dbo].[tblDepositos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipoComprobante] [int] NULL,
    [fechaInicio] [datetime] NOT NULL,
    [fechaFin] [datetime] NOT NULL,
    [idChequera] [int] NULL,
    [idMetodo] [int] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #27 supplier payments: a payables line that a payment makes (ServiciosMovimientoPagoCXP, through
-- BaseDatosDAO.InsertarDetalleMovimientoCXPCargo and ...Abono), its arguments in the order the callers pass them: the
-- amount (19th) is the charge of a charge line ('C', 9th) and the credit of a credit line ('A'), the 10th the other
-- side (0); the last eight (the taxes of the document paid) come only with the lines that pay a document. It returns
-- the new line's id.
CREATE PROCEDURE [dbo].[spInsertarDetalleMovimientoCXP]
    @idMovimientoCXP int, @idCXP int, @idProveedor int, @idConceptoCargoAbonoCXP int, @docuSerie varchar(25),
    @orden int, @docuNumero bigint, @movimientoAutomatico bit, @cargoAbono varchar(1), @importeContrario decimal(18, 6),
    @fechaVencimiento varchar(8), @importePagar decimal(18, 6), @idCompra bigint, @idUsuario int, @idMoneda int,
    @idMetodo int, @docuAfectaSerie varchar(25), @docuAfectaNumero bigint, @importe decimal(18, 6),
    @formaPago varchar(250), @facturaProveedor varchar(100), @diferencia decimal(18, 6) = 0,
    @importeFactura decimal(18, 6) = 0, @tipoCambio decimal(18, 6) = 1, @idCuentaTesoreria int = NULL,
    @ivaGrabado decimal(18, 6) = 0, @ivaRetenido decimal(18, 6) = 0, @isrRetenido decimal(18, 6) = 0,
    @subtotalTasa0 decimal(18, 6) = 0, @subtotalExento decimal(18, 6) = 0, @ieps decimal(18, 6) = 0,
    @subtotal decimal(18, 6) = 0, @subtotalGrabado decimal(18, 6) = 0
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @importeCargo decimal(18, 6) = @importe, @importeAbono decimal(18, 6) = @importeContrario
    IF @cargoAbono = 'A'
    BEGIN
        SET @importeCargo = @importeContrario
        SET @importeAbono = @importe
    END
    INSERT INTO tblMovimientosCXPDetalle (idMovimientoCXP, idcxp, idProveedor, idConceptoCargoAbonoCXP, docuSerie, orden,
        docuNumero, movimientoAutomatico, cargoAbono, importeCargo, importeAbono, fechaVencimiento, importePagar, idCompra,
        idUsuario, idMoneda, idMetodo, docuAfectaSerie, docuAfectaNumero, formaPago, facturaProveedor, diferencia,
        importeFactura, tipoCambio, idCuentaTesoreria, ivaGrabado, ivaRetenido, isrRetenido, subtotalTasa0, subtotalExento,
        ieps, subtotal, subtotalGrabado, importeAbonado, impMonedaExtranjera, iva, porcProntoPago, numeroPagos, programado,
        numRel, estado)
    VALUES (@idMovimientoCXP, @idCXP, @idProveedor, @idConceptoCargoAbonoCXP, @docuSerie, @orden, @docuNumero,
        @movimientoAutomatico, @cargoAbono, @importeCargo, @importeAbono, CONVERT(datetime, @fechaVencimiento, 112),
        @importePagar, @idCompra, @idUsuario, @idMoneda, @idMetodo, @docuAfectaSerie, @docuAfectaNumero, @formaPago,
        @facturaProveedor, @diferencia, @importeFactura, @tipoCambio, @idCuentaTesoreria, @ivaGrabado, @ivaRetenido,
        @isrRetenido, @subtotalTasa0, @subtotalExento, @ieps, @subtotal, @subtotalGrabado, 0, 0, 0, 0, 0, 0, 0, 0)
    SELECT SCOPE_IDENTITY() AS id
END
GO
-- #27 purchases: the tables that a purchase document's full read (ServiciosCompra.BuscarCompraPorEmpresaSucursalSQL, which
-- its cancel, copies and requests go through) joins: its payments, line taxes, extra fields, affected documents, extra
-- charges and advances, the supplier's contacts, and the catalogues its header names (delivery kind, customs agency,
-- purchase account, status, parcel service, department, vehicle purchase kind, article kind, CFDI use).
CREATE TABLE [dbo].[tblDocumentosComprasEmitidosPagos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoCompraEmitido] [bigint] NOT NULL,
    [idCondicion] [int] NULL,
    [idMetodoPago] [int] NULL,
    [vencimiento] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [digitos] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosComprasEmitidosDetalleImpuestos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoCompraEmitidoDetalle] [bigint] NOT NULL,
    [idImpuesto] [int] NULL,
    [idImpuestoTipo] [int] NULL,
    [numero] [int] NOT NULL DEFAULT 0,
    [tipo] [varchar](50) NULL,
    [nombreImpuesto] [varchar](250) NULL,
    [tasa] [decimal](18, 6) NOT NULL DEFAULT 0,
    [base] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [incluidoEnPrecio] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblDocumentosComprasEmitidosOtros] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoCompraEmitido] [bigint] NOT NULL,
    [etiqueta] [varchar](250) NULL,
    [tipo] [int] NOT NULL DEFAULT 0,
    [valor] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblComprobantesComprasEmitidosAfecta] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoCompraEmitido] [bigint] NOT NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCargosExtrasCompras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCompra] [bigint] NOT NULL,
    [idCargoCompra] [int] NULL,
    [idCargoExtraCompraCategoria] [int] NULL,
    [idOtroCargo] [int] NULL,
    [idProveedor] [int] NULL,
    [idCFD] [bigint] NULL,
    [idCxp] [int] NULL,
    [idMoneda] [int] NULL,
    [factura] [varchar](100) NULL,
    [fechaFactura] [datetime] NULL,
    [fechaFacturaVence] [datetime] NULL,
    [uUID] [varchar](50) NULL,
    [tasa] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 1,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCargo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeToneladaValor] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [isrRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalTasa0] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalExento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [noGeneraCartera] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblOtrosCargosCompras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [etiqueta] [varchar](250) NULL,
    [idClaseOtroCargo] [int] NULL,
    [UnidadMedidaCargo] [int] NULL,
    [cuentaContable] [varchar](250) NULL,
    [tasa] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importePorUnidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCargo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeTonelada] [bit] NOT NULL DEFAULT 0,
    [importeToneladaValor] [decimal](18, 6) NOT NULL DEFAULT 0,
    [datoConversionArticulo] [bit] NOT NULL DEFAULT 0,
    [prorrateado] [bit] NOT NULL DEFAULT 0,
    [seleccionarArticulosProrratear] [bit] NOT NULL DEFAULT 0,
    [apareceTotales] [bit] NOT NULL DEFAULT 0,
    [aplicaComoCargo] [bit] NOT NULL DEFAULT 0,
    [tomarTotal] [bit] NOT NULL DEFAULT 0,
    [porPorcentaje] [bit] NOT NULL DEFAULT 0,
    [porUnidad] [bit] NOT NULL DEFAULT 0,
    [manejaIva] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblClaseOtrosCargos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblAnticiposConSaldoCXP] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoCompraEmitido] [bigint] NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCxp] [int] NULL,
    [idProveedor] [int] NULL,
    [idConcepto] [int] NULL,
    [idMoneda] [int] NULL,
    [fecha] [datetime] NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeAplicar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeAplicar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 1,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaGrabado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ivaRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [isrRetenido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalTasa0] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotalExento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ieps] [decimal](18, 6) NOT NULL DEFAULT 0,
    [poliza] [varchar](50) NULL,
    [polizaFecha] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblContactos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [orden] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [puesto] [varchar](250) NULL,
    [correo] [varchar](250) NULL,
    [enviarCF] [bit] NOT NULL DEFAULT 0,
    [saldo] [bit] NOT NULL DEFAULT 0,
    [messenger] [varchar](250) NULL,
    [telTrabajo] [varchar](50) NULL,
    [telCasa] [varchar](50) NULL,
    [celular] [varchar](50) NULL,
    [nextel] [varchar](50) NULL,
    [fax] [varchar](50) NULL,
    [otros] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblContactosProveedores] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idContacto] [int] NOT NULL,
    [idProveedor] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblContactosConsignadosA] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idContacto] [int] NOT NULL,
    [idConsignadoA] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblTipoEntregaProveedor] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblAgenciasAduaneras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [responsable] [varchar](250) NULL,
    [idDireccion] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCuentaCompra] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [cuentaContablePresupuesto] [varchar](250) NULL,
    [idCxp] [int] NULL,
    [pagoA] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblEstatusCompra] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblPaqueteria] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [nombreCorto] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblDepartamento] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTipoCompraVehiculos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposArticulo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [cuentaContable] [varchar](250) NULL
)
GO
-- The uses of the CFDI (the repair's step 20 fills the table from Scripts/Catalogos/CFDI33.sql while it is empty).
CREATE TABLE [dbo].[tblc_UsoCFDI] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NOT NULL,
    [nombre] [varchar](250) NULL,
    [personaFisica] [bit] NOT NULL DEFAULT 0,
    [personaMoral] [bit] NOT NULL DEFAULT 0
)
GO
-- #28: the articles' locations per branch, which the article save writes and the count listings read; the articles'
-- maximums, minimums and reorder points per branch and period; the components of a kit article
CREATE TABLE [dbo].[tblLocalizacionesArticulos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idArticulo] [bigint] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [localizacion] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblArticulosMaxMinReOPeriodo] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [bigint] NULL,
    [maximo] [decimal](18, 6) NULL,
    [minimo] [decimal](18, 6) NULL,
    [puntoReorden] [decimal](18, 6) NULL,
    [ventaTotalPeriodos] [decimal](18, 6) NULL,
    [ventaPromedioPeriodos] [decimal](18, 6) NULL,
    [periodosConsiderados] [int] NULL,
    [porFacturacion] [bit] NULL,
    [periodo] [int] NOT NULL DEFAULT 0,
    [clave] [bigint] NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [fechaCambio] [datetime] NULL
)
GO
-- #22 (i22): the e-commerce database's settings (Configuracion/GuardarConfigEcommerce) and the last catalogue update of
-- each branch of a backup system (Configuracion/ObtenerActualizacionesSucursales)
CREATE TABLE [dbo].[tblConfiguracionBaseDatosEcommerce] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [servidor] [varchar](250) NULL,
    [usuario] [varchar](250) NULL,
    [password] [varchar](250) NULL,
    [baseDatos] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblUltimaActualizacionSucursal] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombreSucursal] [varchar](250) NULL,
    [fechaUltimaActualizacion] [datetime] NULL
)
GO
-- #25: the generated sales commissions' settings (ComisionVentaGeneradaConfiguracion, one row)
CREATE TABLE [dbo].[tblComisionesVentasGeneradasConfiguracion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [generarComisiones] [bit] NOT NULL DEFAULT 0,
    [mostrarComisionesNoPagadas] [bit] NOT NULL DEFAULT 0,
    [estatus] [varchar](100) NULL,
    [idTipoPoliza] [int] NULL,
    [idCuentaCXP] [int] NULL,
    [idConceptoCXP] [int] NULL,
    [agruparComprobante] [bit] NOT NULL DEFAULT 0,
    [idConceptoCXPCancelada] [int] NULL
)
GO
-- #25: the branches' deposit accounts of the cash close (CuentaDepositoCorteCaja)
CREATE TABLE [dbo].[tblCuentasDepositoCorteCaja] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idSucursal] [int] NULL,
    [nombreBanco] [varchar](100) NULL,
    [numeroCuenta] [varchar](50) NULL,
    [referencia] [varchar](100) NULL,
    [codigoContable] [varchar](50) NULL
)
GO
-- #25: the cheques of a cash close (ChequeCajaGeneral, CorteCajaGeneral.Cheques)
CREATE TABLE [dbo].[tblCortesCajaGeneralCheques] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCajaGeneral] [bigint] NOT NULL,
    [idBanco] [int] NULL,
    [numeroCheque] [varchar](50) NULL,
    [numeroAutorizacion] [varchar](50) NULL,
    [numeroCuentaProteccion] [varchar](50) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [nombre] [varchar](250) NULL,
    [observaciones] [varchar](500) NULL,
    [idTipoComprobante] [int] NOT NULL DEFAULT 0,
    [claveTipoComprobante] [int] NOT NULL DEFAULT 0,
    [nombreTipoComprobante] [varchar](100) NULL,
    [idSerie] [int] NOT NULL DEFAULT 0,
    [serie] [varchar](20) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [idDatosCheque] [bigint] NOT NULL DEFAULT 0,
    [automatico] [bit] NOT NULL DEFAULT 0,
    [confirmado] [bit] NOT NULL DEFAULT 0,
    [tieneComplemento] [bit] NOT NULL DEFAULT 0
)
GO
-- #25: the sales' cheque payment data (the cash close reads a day's cheques from it and marks them reconciled)
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosDatosCheques] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idBanco] [int] NULL,
    [numerocheque] [varchar](50) NULL,
    [numeroAutorizacion] [varchar](50) NULL,
    [numeroCuentaProteccion] [varchar](50) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [confirmado] [bit] NOT NULL DEFAULT 0,
    [sustituyeOtraFactura] [bit] NOT NULL DEFAULT 0,
    [facturaSustituye] [varchar](50) NULL,
    [conciliado] [bit] NOT NULL DEFAULT 0
)
GO
-- #26: the payment complements (REP): the tax authority's currencies, each stamped complement's payment and the CFDIs
-- it pays
CREATE TABLE [dbo].[tblMonedasSAT] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](3) NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosComplementosPagos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fechaPago] [datetime] NULL,
    [formaDePagoP] [varchar](2) NULL,
    [monedaP] [varchar](3) NULL,
    [tipoCambioP] [varchar](20) NULL,
    [monto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [numOperacion] [varchar](250) NULL,
    [rfcEmisorCtaOrd] [varchar](13) NULL,
    [nomBancoOrdExt] [varchar](300) NULL,
    [ctaOrdenante] [varchar](50) NULL,
    [rfcEmisorCtaBen] [varchar](13) NULL,
    [ctaBeneficiario] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosComplementosPagosDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComplementoPago] [int] NOT NULL,
    [uuid] [varchar](40) NULL,
    [serie] [varchar](25) NULL,
    [folio] [varchar](40) NULL,
    [monedaDR] [varchar](3) NULL,
    [tipoCambioDR] [varchar](20) NULL,
    [metodoDePagoDR] [varchar](3) NULL,
    [numeroParcialidad] [int] NOT NULL DEFAULT 0,
    [impSaldoAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [impPagado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [impSaldoInsoluto] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #26: the settings of the transfer of receivables movements (the charge and credit concepts it posts)
CREATE TABLE [dbo].[tblConfiguracionTraspasoPagos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idConceptoCargo] [int] NOT NULL DEFAULT 0,
    [idConceptoAbono] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblArticuloKIT] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idArticuloPertenece] [bigint] NULL,
    [idArticulo] [bigint] NULL,
    [idCuentaInventario] [int] NULL,
    [idConceptoES] [int] NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0
)
GO
-- #29 vouchers (vales) of the treasury: a voucher by company, branch and key (the columns ServiciosVale's SQL and the
-- cheque's save name) and its kind
CREATE TABLE [dbo].[tblTiposVales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[tblVales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [clave] [int] NOT NULL,
    [descripcion] [varchar](500) NULL,
    [proveedor] [varchar](250) NULL,
    [idTipo] [int] NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fecha] [datetime] NOT NULL,
    [idCheque] [bigint] NULL,
    [alta] [datetime] NULL,
    [baja] [datetime] NULL,
    [cambio] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL,
    [autorizo] [bit] NOT NULL DEFAULT 0,
    [fecha_autorizo] [datetime] NULL,
    [usuario_autorizo] [varchar](100) NULL
)
GO
-- #29 bank fees from the bank's statement: the rules of an account (tblReferenciasComisiones) that tell a fee and its
-- VAT by the line's reference and concept (Tesoreria/GuardarReferenciasComisiones, BuscarComisionesBancarias)
CREATE TABLE [dbo].[tblReferenciasComisiones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCt] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [comisionReferencia] [varchar](500) NULL,
    [comisionConcepto] [varchar](500) NULL,
    [comisionConceptoTodas] [bit] NOT NULL DEFAULT 0,
    [comisionCodigoContable] [varchar](50) NULL,
    [ivaReferencia] [varchar](500) NULL,
    [ivaConcepto] [varchar](500) NULL,
    [ivaConceptoTodas] [bit] NOT NULL DEFAULT 0,
    [ivaCodigoContable] [varchar](50) NULL
)
GO
-- #25: the documents left to settle in a cash close (ComprobantePendienteLiquidar, CorteCajaGeneral.FacturasPorLiquidar)
CREATE TABLE [dbo].[tblComprobantesPendientesLiquidar] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [idTipoComprobante] [int] NOT NULL DEFAULT 0,
    [idSerie] [int] NOT NULL DEFAULT 0,
    [serie] [varchar](20) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [idCliente] [int] NULL,
    [fecha] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #28 sales classification of an article by branch (Inventarios/ObtenerParametrosClasificaciondeVentasPorArticuloSucursal,
-- GuardarParametrosClasificaciondeVentasPorArticuloSucursal): the classification types and each branch's setting
CREATE TABLE [dbo].[tblClasificacionVentaTipos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](100) NULL,
    [clasificacion] [varchar](50) NULL,
    [factor] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblClasificacionProductosSucursal] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idArticulo] [bigint] NOT NULL,
    [idClasificacionVentaTipo] [int] NOT NULL,
    [cobertura] [decimal](18, 6) NOT NULL DEFAULT 0,
    [factor] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaModificacion] [datetime] NULL
)
GO
-- #28 an article's own code for a supplier (tblArticulosProveedor, as the costs' and purchases' SQL write it) and for a
-- customer (tblArticulosCliente): Inventarios/buscarArticuloProveedorSL, buscarArticuloClienteSL
CREATE TABLE [dbo].[tblArticulosProveedor] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](50) NULL,
    [idProveedor] [int] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idArticulo] [bigint] NOT NULL,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblArticulosCliente] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](50) NULL,
    [idCliente] [int] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idArticulo] [bigint] NOT NULL
)
GO
-- #28 the mail settings of the inventory's shortage notices (Inventarios/ObtenerConfiguracionNotificaciones,
-- GuardarConfiguracionNotificaciones): one row; user and password as the popup sends them (Base64)
CREATE TABLE [dbo].[tblConfiguracionNotificacionInventario] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [servidorSMTP] [varchar](200) NULL,
    [puertoSMTP] [int] NOT NULL DEFAULT 0,
    [utilizaSSL] [bit] NOT NULL DEFAULT 0,
    [usuario] [varchar](500) NULL,
    [contrasena] [varchar](500) NULL,
    [correo] [varchar](200) NULL,
    [correosAEnviar] [varchar](max) NULL
)
GO
-- #28 the series of an article for production (Inventarios/ObtenerConfiguracionSeriesdeArticulosParaProduccion,
-- GuardarConfiguracionSeriesdeArticulosParaProduccion): up to ten sections (type, fixed text, size) and the consecutive
CREATE TABLE [dbo].[tblSeriesParaProducciondeArticulos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idArticulo] [bigint] NOT NULL,
    [idTipoSeccion1] [int] NOT NULL DEFAULT 0,
    [serieSeccion1] [varchar](50) NULL,
    [tamanoSeccion1] [int] NOT NULL DEFAULT 0,
    [idTipoSeccion2] [int] NOT NULL DEFAULT 0,
    [serieSeccion2] [varchar](50) NULL,
    [tamanoSeccion2] [int] NOT NULL DEFAULT 0,
    [idTipoSeccion3] [int] NOT NULL DEFAULT 0,
    [serieSeccion3] [varchar](50) NULL,
    [tamanoSeccion3] [int] NOT NULL DEFAULT 0,
    [idTipoSeccion4] [int] NOT NULL DEFAULT 0,
    [serieSeccion4] [varchar](50) NULL,
    [tamanoSeccion4] [int] NOT NULL DEFAULT 0,
    [idTipoSeccion5] [int] NOT NULL DEFAULT 0,
    [serieSeccion5] [varchar](50) NULL,
    [tamanoSeccion5] [int] NOT NULL DEFAULT 0,
    [idTipoSeccion6] [int] NOT NULL DEFAULT 0,
    [serieSeccion6] [varchar](50) NULL,
    [tamanoSeccion6] [int] NOT NULL DEFAULT 0,
    [idTipoSeccion7] [int] NOT NULL DEFAULT 0,
    [serieSeccion7] [varchar](50) NULL,
    [tamanoSeccion7] [int] NOT NULL DEFAULT 0,
    [idTipoSeccion8] [int] NOT NULL DEFAULT 0,
    [serieSeccion8] [varchar](50) NULL,
    [tamanoSeccion8] [int] NOT NULL DEFAULT 0,
    [idTipoSeccion9] [int] NOT NULL DEFAULT 0,
    [serieSeccion9] [varchar](50) NULL,
    [tamanoSeccion9] [int] NOT NULL DEFAULT 0,
    [idTipoSeccion10] [int] NOT NULL DEFAULT 0,
    [serieSeccion10] [varchar](50) NULL,
    [tamanoSeccion10] [int] NOT NULL DEFAULT 0,
    [codigoUsuario] [int] NULL,
    [consecutivo] [int] NOT NULL DEFAULT 0
)
GO
-- #28 the programmed kardex regeneration (Inventarios/ObtenerConfiguracionProgramaciondeRegeneraciondeKardex,
-- GuardarConfiguracionRegeneraciondeKardexProgramada; its service reads the first row): months, week days, filters, state
CREATE TABLE [dbo].[tblConfiguracionRegeneraciondeKardexProgramada] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [enero] [bit] NOT NULL DEFAULT 0,
    [febrero] [bit] NOT NULL DEFAULT 0,
    [marzo] [bit] NOT NULL DEFAULT 0,
    [abril] [bit] NOT NULL DEFAULT 0,
    [mayo] [bit] NOT NULL DEFAULT 0,
    [junio] [bit] NOT NULL DEFAULT 0,
    [julio] [bit] NOT NULL DEFAULT 0,
    [agosto] [bit] NOT NULL DEFAULT 0,
    [septiembre] [bit] NOT NULL DEFAULT 0,
    [octubre] [bit] NOT NULL DEFAULT 0,
    [noviembre] [bit] NOT NULL DEFAULT 0,
    [diciembre] [bit] NOT NULL DEFAULT 0,
    [domingo] [bit] NOT NULL DEFAULT 0,
    [lunes] [bit] NOT NULL DEFAULT 0,
    [martes] [bit] NOT NULL DEFAULT 0,
    [miercoles] [bit] NOT NULL DEFAULT 0,
    [jueves] [bit] NOT NULL DEFAULT 0,
    [viernes] [bit] NOT NULL DEFAULT 0,
    [sabado] [bit] NOT NULL DEFAULT 0,
    [cadaMesElDia] [int] NOT NULL DEFAULT 0,
    [fechaEspecifica] [datetime] NULL,
    [horaInicioProceso] [varchar](20) NULL,
    [diasARegenerar] [varchar](100) NULL,
    [soloCalculodeExistencias] [bit] NOT NULL DEFAULT 0,
    [empresa] [varchar](500) NULL,
    [sucursal] [varchar](500) NULL,
    [cuentadeInventario] [varchar](500) NULL,
    [categoria] [varchar](500) NULL,
    [articulo] [varchar](500) NULL,
    [idArticulo] [varchar](500) NULL,
    [enProceso] [bit] NOT NULL DEFAULT 0,
    [fechaProcesoRealizado] [datetime] NULL,
    [rutaServicioWindows] [varchar](500) NULL,
    [observacionesyErrores] [varchar](max) NULL
)
GO
-- #29: vehicles' reminder periods
CREATE TABLE [dbo].[tblPeriodosRepiteServicioVehiculo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
-- #24 the sales-by-line report's layout (Ventas/GuardarConfiguracionVentasPorLinea, ObtenerConfiguracionVentasPorLinea)
CREATE TABLE [dbo].[tblConfiguracionVentasPorLinea] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [linea1] [varchar](max) NULL,
    [linea2] [varchar](max) NULL,
    [linea3] [varchar](max) NULL,
    [linea4] [varchar](max) NULL,
    [linea5] [varchar](max) NULL,
    [linea6] [varchar](max) NULL,
    [linea7] [varchar](max) NULL,
    [columna1] [varchar](max) NULL,
    [columna2] [varchar](max) NULL,
    [columna3] [varchar](max) NULL,
    [columna4] [varchar](max) NULL,
    [columna5] [varchar](max) NULL,
    [columna6] [varchar](max) NULL,
    [columna7] [varchar](max) NULL
)
GO
-- #24 the tokens that authorize a price of an article to a customer (Ventas/GuardarTokenPrecioAutorizar, ValidarContrasenaPrecioAutorizado)
CREATE TABLE [dbo].[tblTokensDescuentoPrecio] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCliente] [int] NOT NULL,
    [idArticulo] [bigint] NOT NULL,
    [precioAutorizado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [token] [varchar](50) NOT NULL,
    [activo] [bit] NOT NULL DEFAULT 1,
    [fechaGeneracion] [datetime] NOT NULL,
    [idUsuarioGenero] [int] NOT NULL DEFAULT 0,
    [idUsuarioUso] [int] NOT NULL DEFAULT 0,
    [fechaUso] [datetime] NULL,
    [serieFolio] [varchar](100) NULL
)
GO
-- #24 the early-payment credit notes' percentages (Ventas/GuardarConfiguracionNotaCreditoProntoPago, ObtenerConfiguracionNotaCreditoProntoPago)
CREATE TABLE [dbo].[tblConfiguracionNotaCreditoProntoPago] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [porcentajeSaldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeMargen] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO

-- #25 (w25): the positions the phones report (Api/Movil/GpsTrack; Ventas/ObtenerListaCelulares lists their names)
CREATE TABLE [dbo].[tblDispositivosGPS] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](250) NULL,
    [latitud] [varchar](50) NULL,
    [longitud] [varchar](50) NULL,
    [velocidad] [varchar](50) NULL,
    [fechaHora] [datetime] NOT NULL
)
GO
-- #28 (w28): the applicable taxes of the articles and the tax types (Inventarios/ObtenerImpuestoAplicablePorId)
CREATE TABLE [dbo].[tblImpuestosTipos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblArticuloImpuestosAplicables] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [IdIVATrasladado] [int] NULL,
    [IVATrasladadoExcento] [bit] NOT NULL DEFAULT 0,
    [IVATrasladadoIncluidoPrecio] [bit] NOT NULL DEFAULT 0,
    [IdIEPSTrasladado] [int] NULL,
    [IEPSTrasladadoIncluidoPrecio] [bit] NOT NULL DEFAULT 0,
    [IdImpLocalTrasladado] [int] NULL,
    [ImpLocalTrasladadoIncluidoPrecio] [bit] NOT NULL DEFAULT 0,
    [idImpLocalRetenido] [int] NULL,
    [idImpLocalRetenido2] [int] NULL,
    [idImpLocalRetenido3] [int] NULL,
    [idImpLocalRetenido4] [int] NULL,
    [idImpLocalRetenido5] [int] NULL,
    [idImpLocalRetenido6] [int] NULL,
    [idImpLocalRetenido7] [int] NULL,
    [idImpLocalRetenido8] [int] NULL,
    [idImpLocalRetenido9] [int] NULL,
    [idImpLocalRetenido10] [int] NULL,
    [IdISRRetenido] [int] NULL,
    [IdIVARetenido] [int] NULL,
    [ivaRetenidoIncluidoPrecio] [bit] NOT NULL DEFAULT 0,
    [isrRetenidoIncluidoPrecio] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
-- #28 (w28): the SAT's products and services keys (Inventarios/BuscarClaveSAT)
CREATE TABLE [dbo].[tblc_ClaveProdServ] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NULL,
    [nombre] [varchar](500) NULL
)
GO


-- #23 (k23): the fuel account statement of a stored CFDI (CFDDAO.Save, Comprobante.ObtenerSQLConceptoEstadoDeCuentaCombustible)
CREATE TABLE [dbo].[tblCFDEstadoCuentaCombustible] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCFD] [bigint] NULL,
    [identificador] [varchar](50) NULL,
    [fecha] [datetime] NULL,
    [rfc] [varchar](20) NULL,
    [claveEstacion] [varchar](50) NULL,
    [tipoCombustible] [varchar](10) NULL,
    [nombreCombustible] [varchar](300) NULL,
    [folioOperacion] [varchar](50) NULL,
    [cantidad] [decimal](18, 6) NULL,
    [valorUnitario] [decimal](18, 6) NULL,
    [importe] [decimal](18, 6) NULL
)
GO
CREATE TABLE [dbo].[tblCFDEstadoCuentaCombustibleTraslado] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idConcepto] [bigint] NULL,
    [impuesto] [varchar](10) NULL,
    [tasaOCuota] [decimal](18, 6) NULL,
    [importe] [decimal](18, 6) NULL
)
GO
-- #22 (k22): the SAT's postal codes (Configuracion/ObtenerCodigoPostalSAT), the home screen's pending-purchases
-- status (Configuracion/GuardarEstatusCompPend, ObtenerEstatusCompPendGen), the articles' sale-price history (its
-- orphans go when a company is deleted: Control/EliminarEntidad; the price lookups read it), the log of the references
-- to deleted rows that the repair of relations clears (EliminaRelacionesAnormales.sql), the kinds of user (the users'
-- catalogue; Configuracion/VerificarPermisoOtrasOpcionesUsuario reads the user's)
CREATE TABLE [dbo].[tblCodigosPostalesSAT] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [codigoPostal] [varchar](5) NOT NULL,
    [claveEstado] [varchar](3) NULL,
    [claveMunicipio] [varchar](3) NULL,
    [claveLocalidad] [varchar](2) NULL
)
GO
CREATE TABLE [dbo].[tblPrincipal] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [estatusComprobantePendiente] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblArticulosHistoricosPreciosVentas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idArticulo] [int] NOT NULL,
    [idImpuesto] [int] NULL,
    [desde] [datetime] NULL,
    [precioBase] [decimal](18, 6) NULL
)
GO
CREATE TABLE [dbo].[tblBitacoraRelaciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [tabla1] [varchar](128) NULL,
    [tabla2] [varchar](128) NULL,
    [columna] [varchar](128) NULL,
    [fecha] [datetime] NULL,
    [tipo] [varchar](20) NULL,
    [registros] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTiposUsuarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
-- #25 (k25): the bank terminals' catalogue, the sales' card-terminal and deposit payment data (a payment's
-- idDatosTerminal / idDatosDeposito) and the kinds of partial cash deliveries, as the cash close's queries name them
CREATE TABLE [dbo].[tblTiposEntregasParciales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [cuentaContable] [varchar](250) NULL,
    [noCargarParaCaptura] [bit] NOT NULL DEFAULT 0,
    [paraConfirmaciones] [bit] NOT NULL DEFAULT 0,
    [paraConfirmacionesEfectivo] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblTerminalesBancarias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idBanco] [int] NULL,
    [nombre] [varchar](250) NULL,
    [numero] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosDatosTerminales] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idBanco] [int] NULL,
    [idCuentaBancaria] [int] NULL,
    [idTerminal] [int] NULL,
    [idMetodo] [int] NULL,
    [numeroLote] [varchar](50) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL,
    [confirmado] [bit] NOT NULL DEFAULT 0,
    [sustituyeOtraFactura] [bit] NOT NULL DEFAULT 0,
    [facturaSustituye] [varchar](50) NULL,
    [idFacturasustituye] [bigint] NULL,
    [conciliado] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosDatosDepositos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idBanco] [int] NULL,
    [idCuentaBancaria] [int] NULL,
    [referencia] [varchar](100) NULL,
    [fecha] [datetime] NOT NULL DEFAULT GETDATE(),
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL,
    [confirmado] [bit] NOT NULL DEFAULT 0,
    [sustituyeOtraFactura] [bit] NOT NULL DEFAULT 0,
    [facturaSustituye] [varchar](50) NULL,
    [conciliado] [bit] NOT NULL DEFAULT 0
)
GO
-- #25 (k25): the sales commission schemes (Comision, their percentages and rules) and the commissions generated for
-- sales
CREATE TABLE [dbo].[tblComisiones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [fechaVigenciaInicio] [datetime] NOT NULL,
    [fechaVigenciaFin] [datetime] NOT NULL,
    [descuentaNotaCredito] [bit] NOT NULL DEFAULT 0,
    [comisionPorUtilidad] [bit] NOT NULL DEFAULT 0,
    [aplicaTodasSucursales] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblComisionesDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComision] [int] NOT NULL,
    [idUsuario] [int] NULL,
    [idPerfil] [int] NULL,
    [idTipoArticulo] [int] NULL,
    [porcentajeComision] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeMinimo] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblComisionesReglas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComision] [int] NOT NULL,
    [idTipoArticulo] [int] NULL,
    [periodo] [varchar](50) NULL,
    [porcentajeAplicar] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblComisionesVentasGeneradas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idVenta] [bigint] NOT NULL DEFAULT 0,
    [idUsuario] [int] NOT NULL DEFAULT 0,
    [idProveedor] [int] NOT NULL DEFAULT 0,
    [comision] [decimal](18, 6) NOT NULL DEFAULT 0,
    [comisionPagada] [decimal](18, 6) NOT NULL DEFAULT 0,
    [comisionAbonada] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idCuentaPorPagar] [int] NOT NULL DEFAULT 0,
    [serie] [varchar](20) NULL,
    [folio] [int] NOT NULL DEFAULT 0,
    [fecha] [datetime] NOT NULL
)
GO
-- #26 (k26): the contacts of a customer (the customers' collection print reads the phones of its contact of orden 1);
-- the authorised credit notes (the early-payment bonuses' authorisation); the customers' accounting codes by company
CREATE TABLE [dbo].[tblContactosClientes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCliente] [int] NOT NULL,
    [idContacto] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblAutorizacionesNotasCredito] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idVenta] [bigint] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [fechaEmisionFactura] [datetime] NULL,
    [fechaAutorizacion] [datetime] NULL,
    [claveCliente] [int] NOT NULL DEFAULT 0,
    [nombreCliente] [varchar](250) NULL,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipo] [int] NOT NULL DEFAULT 0,
    [idUsuarioAutoriza] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCodigosContablesCliente] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idCliente] [int] NOT NULL,
    [codigoContable] [varchar](250) NULL
)
GO
-- #28 (k28): the daily express audits of an inventory account (015 AuditoriaExpressInventarioFisico) and their lines
CREATE TABLE [dbo].[tblAuditoriasExpressInventarioFisico] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [fecha] [datetime] NULL,
    [hora] [datetime] NULL,
    [anio] [int] NOT NULL DEFAULT 0,
    [mes] [int] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblAuditoriasExpressInventarioFisicoDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idAuditoriaExpressMIF] [bigint] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticuloServicio] [int] NULL,
    [idPersona] [int] NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [existenciaSistema] [decimal](18, 6) NOT NULL DEFAULT 0,
    [nombreUnidad] [varchar](50) NULL,
    [conteoFisico] [decimal](18, 6) NOT NULL DEFAULT 0,
    [pendienteporSurtir] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diferencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [hora] [datetime] NULL,
    [actualizado] [bit] NOT NULL DEFAULT 0
)
GO
-- #28 (k28): the quantities and series of articles held in a capture in process, by user (015 ServiciosCantidadArticuloServicioProceso,
-- ServiciosSerieArticuloProceso; the stock read with consultarCantidadProceso subtracts them)
CREATE TABLE [dbo].[tblCantidadArticulosServicioProceso] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipoComprobante] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [int] NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0,
    [idUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblSerieArticulosServicioProceso] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipoComprobante] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [int] NULL,
    [serie] [varchar](100) NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [idUsuario] [int] NULL
)
GO
-- #28 (k28): the SAT's customs tariff fractions (Inventarios/BuscarClaveFraccionArancelaria), left empty as tblc_ClaveProdServ
CREATE TABLE [dbo].[tblFraccionesArancelarias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NULL,
    [nombre] [varchar](500) NULL,
    [fraccion] [varchar](20) NULL
)
GO
-- #29 (k29): the fleet's tyres and the tyre and battery changes (Vehiculos/BuscarLLantasNoAsignadas, GuardarHistoricoLlanta, GuardarHistoricoBateria)
CREATE TABLE [dbo].[tblLlantas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [medida] [varchar](250) NULL,
    [rendimiento] [int] NOT NULL DEFAULT 0,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [odometroInicial] [int] NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [vida] [int] NOT NULL DEFAULT 0,
    [recorrido] [int] NOT NULL DEFAULT 0,
    [milimetros] [int] NOT NULL DEFAULT 0,
    [renovacion] [bit] NOT NULL DEFAULT 0,
    [CostoRenovacion] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblHistoricoLLantas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idVehiculo] [int] NOT NULL,
    [idUsuario] [int] NULL,
    [idLlantaAnt] [int] NULL,
    [nombreLlantaAnt] [varchar](250) NULL,
    [idLlantaAct] [int] NULL,
    [nombreLlantaAct] [varchar](250) NULL,
    [fechaCambio] [datetime] NULL,
    [motivo] [varchar](500) NULL,
    [posicion] [varchar](10) NULL,
    [odometroInicial] [int] NOT NULL DEFAULT 0,
    [recorrido] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblHistoricoBaterias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idVehiculo] [int] NOT NULL,
    [idUsuario] [int] NULL,
    [bateriaAnt] [varchar](250) NULL,
    [bateriaAct] [varchar](250) NULL,
    [fechaCambio] [datetime] NULL,
    [motivo] [varchar](500) NULL
)
GO
-- #29 (k29): cash receipts deposited to treasury (Tesoreria/GenerarMovimientoTesoreriaEfectivo) and the payment methods' kinds
CREATE TABLE [dbo].[tblTipoMetodos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosEfectivoTesoreria] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCuenta] [int] NULL,
    [clave] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [fechaInicio] [datetime] NOT NULL,
    [fechaFin] [datetime] NOT NULL,
    [idsMovCXP] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosEfectivoDetalleTesoreria] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimientoEfectivo] [bigint] NOT NULL,
    [serie] [varchar](10) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idUsuario] [int] NULL
)
GO
-- #29 (k29): vehicle services: their kinds and catalogue, a vehicle's scheduled services (Configuracion/CambiarServiciosVehiculo) and the services done
CREATE TABLE [dbo].[tblTiposServiciosVehiculos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblServiciosVehiculos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [idTipoServicioVehiculo] [int] NULL,
    [repetirCada] [int] NOT NULL DEFAULT 0,
    [idPeriodoRepiteServicioVehiculo] [int] NULL,
    [odometro] [int] NOT NULL DEFAULT 0,
    [horometro] [int] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblServiciosProgramadosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idVehiculo] [int] NULL,
    [idServicioVehiculo] [int] NULL,
    [ultimoServicio] [datetime] NULL,
    [repetir] [bit] NOT NULL DEFAULT 0,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [unidadRepetir] [int] NOT NULL DEFAULT 0,
    [idFrecuencia] [int] NULL,
    [repetirPorOdometro] [int] NOT NULL DEFAULT 0,
    [repetirPorHora] [int] NOT NULL DEFAULT 0,
    [fechaSiguienteServicio] [datetime] NULL,
    [repetirPorOdometroPorFecha] [int] NOT NULL DEFAULT 0,
    [unidadRecordar] [int] NOT NULL DEFAULT 0,
    [idFrecuenciaRecordar] [int] NULL,
    [numeroOdometroRecordar] [int] NOT NULL DEFAULT 0,
    [numeroHoraRecordar] [int] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [fechaTerminado] [datetime] NULL,
    [odometroTerminado] [int] NOT NULL DEFAULT 0,
    [observacionesTerminado] [varchar](max) NULL,
    [odometroServicio] [int] NOT NULL DEFAULT 0,
    [horaServicio] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblServiciosVehiculosRealizados] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idVehiculo] [int] NULL,
    [fecha] [datetime] NOT NULL,
    [idServicioVehiculo] [int] NULL,
    [odometro] [int] NOT NULL DEFAULT 0,
    [horometro] [int] NOT NULL DEFAULT 0,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL
)
GO
-- #29 (k29): the branches' monthly expense budget (Tesoreria/GuardarActualizarAsignacionPresupuestoGastoSucursal)
CREATE TABLE [dbo].[tblAsignacionesPresupuestosGastosSucursales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [anio] [int] NOT NULL,
    [idMes] [int] NULL,
    [idEmpresa] [int] NULL
)
GO
CREATE TABLE [dbo].[tblAsignacionesPresupuestosGastosSucursalesDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idAsignacionPresupuesto] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [presupuesto] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #29 (k29): the banks' other movements of a day (Tesoreria/GuardarOtrosMovimientos), read by the bank analysis
CREATE TABLE [dbo].[tblBancosOtrosMovimientos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [orden] [int] NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [concepto] [varchar](250) NULL,
    [fecha] [datetime] NOT NULL
)
GO
-- #25 (k25): the credit sales and the credit notes (on credit and on cash sales) of a cash close
CREATE TABLE [dbo].[tblCortesCajaDetallesCreditos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [idBanco] [int] NULL,
    [idVenta] [bigint] NOT NULL DEFAULT 0,
    [serieFolio] [varchar](50) NULL,
    [nombreCliente] [varchar](250) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [enviada] [bit] NOT NULL DEFAULT 0,
    [recibida] [bit] NOT NULL DEFAULT 0,
    [fechaRecepcion] [datetime] NULL,
    [numCheque] [varchar](50) NULL,
    [ctaProteccion] [varchar](50) NULL,
    [fechaDeposito] [datetime] NULL,
    [observaciones] [varchar](500) NULL
)
GO
CREATE TABLE [dbo].[tblCortesCajaDetallesNotasCreditos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [idVenta] [bigint] NOT NULL DEFAULT 0,
    [serieFolio] [varchar](50) NULL,
    [nombreCliente] [varchar](250) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [enviada] [bit] NOT NULL DEFAULT 0,
    [recibida] [bit] NOT NULL DEFAULT 0,
    [fechaRecepcion] [datetime] NULL,
    [numCheque] [varchar](50) NULL,
    [ctaProteccion] [varchar](50) NULL,
    [fechaDeposito] [datetime] NULL,
    [observaciones] [varchar](500) NULL
)
GO
CREATE TABLE [dbo].[tblCortesCajaDetallesNotasCreditosContado] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [idVenta] [bigint] NOT NULL DEFAULT 0,
    [serieFolio] [varchar](50) NULL,
    [nombreCliente] [varchar](250) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [enviada] [bit] NOT NULL DEFAULT 0,
    [recibida] [bit] NOT NULL DEFAULT 0,
    [fechaRecepcion] [datetime] NULL,
    [numCheque] [varchar](50) NULL,
    [ctaProteccion] [varchar](50) NULL,
    [fechaDeposito] [datetime] NULL,
    [observaciones] [varchar](500) NULL
)
GO
-- 22: the profile's permissions on the CRM menu (Perfil.MenusCRM, read by Configuracion/CargarMenuCRM)
CREATE TABLE [dbo].[tblPerfilesMenusCRM] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPerfil] [int] NOT NULL,
    [idMenu] [int] NOT NULL,
    [mantenimiento] [bit] NOT NULL DEFAULT 0,
    [consulta] [bit] NOT NULL DEFAULT 0,
    [habilitado] [bit] NOT NULL DEFAULT 0,
    [oculto] [bit] NOT NULL DEFAULT 0
)
GO
-- #23 (k23b): the consumer price index by year and month (catalogue INPC, its report Contabilidad/GuardarParametrosINPC)
CREATE TABLE [dbo].[tblINPC] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [enero] [decimal](18, 6) NOT NULL DEFAULT 0,
    [febrero] [decimal](18, 6) NOT NULL DEFAULT 0,
    [marzo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abril] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mayo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [junio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [julio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [agosto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [septiembre] [decimal](18, 6) NOT NULL DEFAULT 0,
    [octubre] [decimal](18, 6) NOT NULL DEFAULT 0,
    [noviembre] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diciembre] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #24 (k24): the discount control (Ventas/ControlDescuento) and its rules per line and user type; the price tokens of
-- an article key (Ventas/GuardarTokenPrecio, ValidarTokenPrecio)
CREATE TABLE [dbo].[tblControlDescuento] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](250) NULL,
    [tiposComprobantesAplica] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblControlDescuentoDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idControlDescuento] [int] NULL,
    [idLinea] [int] NULL,
    [idTipoUsuario] [int] NULL,
    [porcentajeMinimo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeBase] [decimal](18, 6) NOT NULL DEFAULT 0,
    [puedeVenderBajoCosto] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblTokensDescuento] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [claveArticulo] [varchar](100) NULL,
    [precioAutorizado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaGeneracion] [datetime] NOT NULL,
    [idUsuarioElaboro] [int] NULL,
    [activo] [bit] NOT NULL DEFAULT 0,
    [tokenGenerado] [varchar](50) NULL
)
GO
-- #24 (k24b): the cheques received in the general cash close (their sale by type, series and folio), as
-- Ventas/ActualizarFormaPago, the cheque payments' complements and the receivables queries name them
CREATE TABLE [dbo].[tblChequesCajaGeneral] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [idTipoComprobante] [int] NULL,
    [idSerie] [int] NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [numeroCheque] [varchar](50) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tieneComplemento] [bit] NOT NULL DEFAULT 0
)
GO
-- #29 (k29): customers' loyalty-points cards (Ventas/RegistrarTarjetaPuntosDesdeVentas, ExisteTarjetaPuntos; the CRM's SQL)
CREATE TABLE [dbo].[tblTarjetasDePuntos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCliente] [int] NULL,
    [nombrePersona] [varchar](250) NULL,
    [codigoTarjeta] [varchar](100) NULL,
    [telefono] [varchar](100) NULL,
    [correo] [varchar](250) NULL,
    [recomendadoPor] [varchar](250) NULL,
    [idTipoTarjeta] [int] NULL,
    [idDireccion] [int] NULL,
    [saldo] [int] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
-- #29 (k29): vehicles' kinds (the load screens' vehicle lists join them)
CREATE TABLE [dbo].[tblTipoVehiculoTipo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblTiposVehiculos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [idTipo] [int] NULL
)
GO
-- #23 (m23): withholding receipts (CFDI de retenciones: Fiscal/GuardarActualizarRetencion, BuscarRetencion,
-- ObtenerSiguienteFolioRetencion, ImprimirRetencion, CancelarRetencion), their parts and catalogues
CREATE TABLE [dbo].[tblRetenciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [version] [varchar](10) NULL,
    [folioInt] [varchar](40) NULL,
    [serie] [varchar](25) NULL,
    [sello] [varchar](max) NULL,
    [numCert] [varchar](40) NULL,
    [cert] [varchar](max) NULL,
    [fechaExp] [datetime] NULL,
    [fechaCancelacion] [datetime] NULL,
    [cveRetenc] [varchar](10) NULL,
    [descRetenc] [varchar](250) NULL,
    [lugarExpRetenc] [varchar](10) NULL,
    [complementoNumero] [int] NOT NULL DEFAULT 0,
    [motivoCancelacionId] [int] NOT NULL DEFAULT 0,
    [motivoCancelacion] [varchar](10) NULL,
    [folioSustitucion] [varchar](40) NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipoComprobanteVenta] [int] NULL,
    [idSerieFolio] [int] NULL,
    [idTipoRetencion] [int] NULL,
    [idTipoPagoRet] [int] NULL,
    [idConstanciaReceptor] [int] NULL,
    [idEmisor] [int] NULL,
    [idReceptor] [int] NULL,
    [idPeriodo] [int] NULL,
    [idTotales] [int] NULL,
    [idComplemento] [int] NULL,
    [documento] [varchar](max) NULL,
    [UUID] [varchar](40) NULL,
    [rutaArchivo] [varchar](250) NULL,
    [nombreArchivo] [varchar](250) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblRetencionesEmisores] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [rfcEmisor] [varchar](15) NULL,
    [nomDenRazSocE] [varchar](250) NULL,
    [curpE] [varchar](20) NULL,
    [regimenFiscalE] [varchar](10) NULL
)
GO
CREATE TABLE [dbo].[tblRetencionesNacionales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [rfcRecep] [varchar](15) NULL,
    [nomDenRazSocR] [varchar](250) NULL,
    [curpR] [varchar](20) NULL,
    [domicilioFiscalR] [varchar](10) NULL
)
GO
CREATE TABLE [dbo].[tblRetencionesExtranjeros] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [numRegIdTrib] [varchar](40) NULL,
    [nomDenRazSocR] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblRetencionesReceptores] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nacionalidad] [varchar](20) NULL,
    [idNacional] [int] NULL,
    [idExtranjero] [int] NULL
)
GO
CREATE TABLE [dbo].[tblRetencionesPeriodos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [mesIni] [int] NOT NULL DEFAULT 0,
    [mesFin] [int] NOT NULL DEFAULT 0,
    [ejerc] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblRetencionesImpuestosRetenidos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [baseRet] [decimal](18, 6) NOT NULL DEFAULT 0,
    [impuesto] [varchar](50) NULL,
    [montoRet] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoPagoRet] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblRetencionesTotales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [montoTotOperacion] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montoTotGrav] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montoTotExent] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montoTotRet] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idImpuestoRetenido] [int] NULL
)
GO
CREATE TABLE [dbo].[tblRetencionesRemanentes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [proporcionRem] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblRetencionesDividendosUtilidades] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idTipoDividendo] [int] NULL,
    [idTipoSocDistrDiv] [int] NULL,
    [cveTipDivOUtil] [varchar](10) NULL,
    [montISRAcredRetMexico] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montISRAcredRetExtranjero] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montRetExtDivExt] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoSocDistrDiv] [varchar](250) NULL,
    [montISRAcredNal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montDivAcumNal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montDivAcumExt] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblRetencionesDividendos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [version] [varchar](10) NULL,
    [idDividOUtil] [int] NULL,
    [idRemanente] [int] NULL
)
GO
CREATE TABLE [dbo].[tblRetencionesEnajenacionesAcciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [version] [varchar](10) NULL,
    [contratoIntermediacion] [varchar](250) NULL,
    [ganancia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [perdida] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblRetencionesIntereses] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [version] [varchar](10) NULL,
    [sistFinanciero] [varchar](10) NULL,
    [retiroAORESRetInt] [varchar](10) NULL,
    [operFinancDerivad] [varchar](10) NULL,
    [montIntNominal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montIntReal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [perdida] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblRetencionesComplementos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDividendos] [int] NULL,
    [idEnajenacionAcciones] [int] NULL,
    [idIntereses] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTiposRetenciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposPagosRetenciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposDividendos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposSociedadesDistribuyenDividendos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblComplementosRetenciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblConstanciasTiposPagosRetenidos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblConstanciasTiposImpuestos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblConstanciasReceptores] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [curp] [varchar](20) NULL,
    [rfc] [varchar](15) NULL,
    [tipo] [int] NOT NULL DEFAULT 0,
    [numeroDeRegistro] [varchar](40) NULL,
    [domicilioFiscalR] [varchar](10) NULL
)
GO
-- #23 (m23): the SAT's postal codes with their time changes (a receipt's issue hour: ServiciosSucursal.ObtenerHoraSegunCodigoPostal)
CREATE TABLE [dbo].[tblc_CodigoPostal] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](5) NOT NULL,
    [aplicaEstimulo] [bit] NOT NULL DEFAULT 0,
    [mesIniciaHorarioVerano] [varchar](10) NULL,
    [diaIniciaHorarioVerano] [varchar](10) NULL,
    [diferenciaHorariaVerano] [int] NOT NULL DEFAULT 0,
    [mesIniciaHorarioInvierno] [varchar](10) NULL,
    [diaIniciaHorarioInvierno] [varchar](10) NULL,
    [diferenciaHorariaInvierno] [int] NOT NULL DEFAULT 0
)
GO
-- #23 (m23): the requests of the tax authority's mass download (Fiscal/ObtenerSolicitudes, SolicitarDescargaSAT, VerificarSolicitudes)
CREATE TABLE [dbo].[tblSolicitudesDescargaXML] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [rfcSolicita] [varchar](15) NULL,
    [nombreSolicita] [varchar](250) NULL,
    [fechaInicio] [datetime] NOT NULL,
    [fechaFin] [datetime] NOT NULL,
    [fechaSolicita] [datetime] NOT NULL,
    [estadoSolicitud] [int] NOT NULL DEFAULT 0,
    [descripcionEstado] [varchar](250) NULL,
    [uuidSolicitud] [varchar](50) NULL,
    [idPaqueteDescarga] [varchar](100) NULL,
    [tipoDescarga] [int] NOT NULL DEFAULT 1
)
GO
-- #23 (m23): the other documents and payments of an entry line for the electronic accounting (foreign and other national
-- vouchers, cheques, transfers, other payment methods): the entry line's save locks them (ServiciosCapturaPolizaDetalle.BloquearTablas)
CREATE TABLE [dbo].[tblCapturaPolizaDetalleComprobantesExtranjero] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCapturaSAT] [bigint] NULL,
    [idCapturaPolizaDetalle] [bigint] NULL,
    [orden] [int] NULL,
    [numero] [varchar](250) NULL,
    [idTax] [varchar](250) NULL,
    [monto] [decimal](18, 2) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NULL,
    [idMetodoPago] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCapturaPolizaDetalleComprobantesNacionalOtro] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCapturaSAT] [bigint] NULL,
    [idCapturaPolizaDetalle] [bigint] NULL,
    [orden] [int] NULL,
    [serie] [varchar](250) NULL,
    [folio] [varchar](250) NULL,
    [rfc] [varchar](15) NULL,
    [monto] [decimal](18, 2) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NULL,
    [idMetodoPago] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCapturaPolizaDetalleCheques] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCapturaSAT] [bigint] NULL,
    [idCapturaPolizaDetalle] [bigint] NULL,
    [orden] [int] NULL,
    [numero] [int] NULL,
    [idBanco] [int] NULL,
    [bancoEmisorExtranjero] [varchar](250) NULL,
    [cuentaOrigen] [varchar](250) NULL,
    [fecha] [datetime] NULL,
    [monto] [decimal](18, 2) NULL,
    [beneficiario] [varchar](250) NULL,
    [rfc] [varchar](15) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NULL
)
GO
CREATE TABLE [dbo].[tblCapturaPolizaDetalleTransferencias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCapturaSAT] [bigint] NULL,
    [idCapturaPolizaDetalle] [bigint] NULL,
    [orden] [int] NULL,
    [cuentaOrigen] [varchar](250) NULL,
    [idBancoOrigen] [int] NULL,
    [bancoOrigenExtranjero] [varchar](250) NULL,
    [monto] [decimal](18, 2) NULL,
    [cuentaDestino] [varchar](250) NULL,
    [idBancoDestino] [int] NULL,
    [bancoDestinoExtranjero] [varchar](250) NULL,
    [fecha] [datetime] NULL,
    [beneficiario] [varchar](250) NULL,
    [rfc] [varchar](15) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NULL
)
GO
CREATE TABLE [dbo].[tblCapturaPolizaDetalleOtrosMetodosPagos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCapturaSAT] [bigint] NULL,
    [idCapturaPolizaDetalle] [bigint] NULL,
    [orden] [int] NULL,
    [idMetodoPago] [int] NULL,
    [fecha] [datetime] NULL,
    [beneficiario] [varchar](250) NULL,
    [rfc] [varchar](15) NULL,
    [monto] [decimal](18, 2) NULL,
    [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NULL
)
GO
-- #23 (m23): the stored-CFDI search's settings (Fiscal/ObtenerBusquedaComprobantesConfiguracion, the reprint's format)
CREATE TABLE [dbo].[tblBusquedaComprobantesConfiguracion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [permiteImprimir] [bit] NOT NULL DEFAULT 1,
    [permiteEnviar] [bit] NOT NULL DEFAULT 1,
    [permiteDescargar] [bit] NOT NULL DEFAULT 1,
    [permiteValidar] [bit] NOT NULL DEFAULT 1,
    [formatoCFD] [varchar](250) NULL,
    [formatoCFDI] [varchar](250) NULL,
    [numeroRegistros] [int] NOT NULL DEFAULT 0,
    [descargarProveedores] [bit] NOT NULL DEFAULT 0,
    [importeDescargar] [decimal](18, 2) NOT NULL DEFAULT 0
)
GO
-- #23 (m23): the log of the automatic CFDI downloads (Fiscal/ObtenerBitacoraDescargas reads its columns by position:
-- RFC, day, downloaded, already stored here, found at the tax authority)
CREATE TABLE [dbo].[tblDescargasAutomaticasXml] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [rfc] [varchar](15) NULL,
    [fechaDescarga] [datetime] NULL,
    [descargados] [int] NOT NULL DEFAULT 0,
    [existentesSA] [int] NOT NULL DEFAULT 0,
    [existentesSAT] [int] NOT NULL DEFAULT 0
)
GO
-- #23 (m23): the accounting report designer (015 Contabilidad/Utilerias/Reporteador: Contabilidad/ObtenerReporteContabilidad)
-- and the content, ordering and filter options of each report
CREATE TABLE [dbo].[tblReportesContabilidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [reporte] [varchar](250) NULL,
    [tieneRangoFechas] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblContenidosDetalleContabilidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idReporteContabilidad] [int] NULL
)
GO
CREATE TABLE [dbo].[tblOrdenadosPrimeroDetalleContabilidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idReporteContabilidad] [int] NULL
)
GO
CREATE TABLE [dbo].[tblDespuesPorDetalleContabilidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idReporteContabilidad] [int] NULL
)
GO
CREATE TABLE [dbo].[tblFiltrosDetalleContabilidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idReporteContabilidad] [int] NULL
)
GO
-- #23 (m23): a company's setting of the entries' VAT recovery of national vouchers
-- (Contabilidad/ObtenerCapturaPolizaRecuperacionIVACompNacConfiguracion, GuardarCapturaPolizaRecuperacionIVACompNacConfiguracion)
CREATE TABLE [dbo].[tblCapturasPolizaRecuperacionIVACompNacConfiguracion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [usarSoloFolio] [bit] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NULL
)
GO
-- #24 (m24): the documents related to a sale or a purchase (015 EmitirComprobantesRelacionarComprobantes and its purchase
-- twin): one row per related document, esCompra telling the purchase relations (tblDocumentosComprasEmitidos) from the sales
-- ones (tblDocumentosVentasEmitidos); read, added and deleted by the Scripts\Ventas and Scripts\Compras ComprobantesRelacionados*.sql
CREATE TABLE [dbo].[tblComprobantesRelacionados] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumento] [bigint] NOT NULL,
    [idDocumentoRelacionado] [bigint] NOT NULL,
    [esCompra] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL
)
GO
-- #24 (m24): the SAT's kinds of relation between CFDIs (c_TipoRelacion; ParametrizarVenta reads clave '07', the advance's
-- application), the CFDIs a sale relates (Venta.CfdisRelacionados: uuid, kind, sale) and the advances a sale applies
-- (Venta.AnticiposRelacionados: the advance, its company, branch, type, series, folio and uuid, the amount used), as the
-- sales queries (ServiciosVenta.28, VentasController.2/.5/.8/.25, CuentasPorCobrarController.13) read and write them
CREATE TABLE [dbo].[tblc_TipoRelacion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosCfdiRelacionado] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [uuid] [varchar](50) NULL,
    [idTipoRelacion] [int] NULL,
    [idVenta] [bigint] NOT NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosAnticiposRelacionados] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [esMigracion] [bit] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL DEFAULT 0,
    [idMetodo] [int] NOT NULL DEFAULT 0,
    [idForma] [int] NOT NULL DEFAULT 0,
    [idTipoComprobante] [int] NOT NULL DEFAULT 0,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [uuid] [varchar](50) NULL,
    [idAnticipo] [bigint] NOT NULL DEFAULT 0,
    [utilizado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipoMoneda] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idDocumentoVentaEmitido] [bigint] NOT NULL
)
GO
-- #24 (m24): the documents a sale affects (VentaAfecta: branch, series, folio, amount), which the save of a sale already
-- saved clears (ParametrizarVenta) and the sales queries read (ServiciosVenta.28, VentasController.3)
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosAfecta] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoVentaEmitido] [bigint] NOT NULL,
    [idSucursal] [int] NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idVentaOrigen] [bigint] NULL
)
GO
-- #24 (m24): a sale's other data (VentaOtro: label, kind, value), cleared and read as the documents it affects
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosOtros] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDocumentoVentaEmitido] [bigint] NOT NULL,
    [etiqueta] [varchar](250) NULL,
    [tipo] [int] NULL,
    [valor] [varchar](max) NULL
)
GO
-- #24 (m24): a sale line's customs entries (as the purchase lines' tblComprobantesComprasEmitidosDetalleSeriesPedimentos)
CREATE TABLE [dbo].[tblComprobantesVentasEmitidosDetalleSeriesPedimentos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComprobanteVentaEmitidoDetalle] [bigint] NOT NULL,
    [idArticuloIdentificado] [bigint] NULL,
    [aduana] [varchar](250) NULL,
    [serie] [varchar](100) NULL,
    [pedimento] [varchar](100) NULL,
    [agenciaAduanal] [varchar](250) NULL,
    [fechaPedimento] [datetime] NULL
)
GO
-- #24 (m24): what the full read of a sale (ServiciosVenta.ObtenerVentaPorIdPantalla, used to save it again, to cancel a
-- PUE invoice and by the inventory) joins and no file made: its recipients, departments, carta porte lines and labels and
-- kinds, the invoices a payment receipt pays (by screen and by hand), the Wellario addenda, rental data, VAT kinds
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosEtiquetasCartaPorte] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [etiqueta] [varchar](max) NULL,
    [idDocumentoVentaEmitido] [bigint] NULL,
    [tipo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblDestinatarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NULL,
    [nombre] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosDetalleCartaPorte] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descripcion] [varchar](max) NULL,
    [idArticulo] [int] NULL,
    [idDocumentoVentaEmitido] [bigint] NULL,
    [idUnidadMedida] [int] NULL,
    [marca] [varchar](max) NULL,
    [peso] [decimal](18, 6) NOT NULL DEFAULT 0,
    [valorDeclarado] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tbltiposcartaporte] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosFacturasComplementosPagos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [folio] [bigint] NULL,
    [idDocumentoVenta] [int] NULL,
    [idSucursal] [int] NULL,
    [idVenta] [bigint] NULL,
    [importePagado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [serie] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblDepartamentosClientes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NULL,
    [nombre] [varchar](max) NULL,
    [idCliente] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblDocumentosVentasEmitidosFacturasComplementosPagosManuales] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [folio] [bigint] NULL,
    [idVenta] [bigint] NULL,
    [importeAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importePagado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeSaldoInsoluto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [metodoPagoDR] [varchar](max) NULL,
    [monedaDR] [varchar](max) NULL,
    [numeroParcialidad] [int] NULL,
    [serie] [varchar](max) NULL,
    [uuid] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblAddendaWellario] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [bodegaDestino] [varchar](max) NULL,
    [bodegaReceptora] [varchar](max) NULL,
    [calle] [varchar](max) NULL,
    [ciudad] [varchar](max) NULL,
    [codigoPostal] [varchar](max) NULL,
    [empresaQueTransporta] [varchar](max) NULL,
    [fechaEntrega] [datetime] NULL,
    [fechaPedido] [datetime] NULL,
    [fleteContratadoPor] [varchar](max) NULL,
    [nombre] [varchar](max) NULL,
    [noPedido] [varchar](max) NULL,
    [noProveedor] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblTiposCalculosiva] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[tblInformacionRenta] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
-- #24 (m24): the passwords that authorize keeping an invoice in custody (Configuracion/AutorizarResguardoFactura makes
-- one per document, Ventas/ValidarContrasenaAutorizaResguardo uses it up), as tblAutorizacionesComprobantes
CREATE TABLE [dbo].[tblAutorizacionesResguardos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idDocumento] [int] NOT NULL,
    [serie] [varchar](25) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [contrasena] [varchar](250) NULL,
    [utilizado] [bit] NOT NULL DEFAULT 0,
    [idUsuarioGenera] [int] NULL,
    [fechaGenera] [datetime] NULL
)
GO
-- #25 (m25): the supervisor's close of a company's day (its cash sales by branch, other pending amounts, deposits of
-- former days, of the day and extra) and the global close (its lines by branch and cashier, its lists of balances,
-- partial deliveries, deposits and amounts to check), as ServiciosCorteCajaSupervisor and ServiciosCorteGlobal read them
CREATE TABLE [dbo].[tblCortesCajaSupervisor] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [pendienteCXC] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalCobranzas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [anticiposRecibidos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [anticiposAplicados] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montoCambioCuentaVenta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montoTraspasosDocumentosPorCobrar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [montoTraspasosFuncionarios] [decimal](18, 6) NOT NULL DEFAULT 0,
    [otros1] [decimal](18, 6) NOT NULL DEFAULT 0,
    [otros2] [decimal](18, 6) NOT NULL DEFAULT 0,
    [gastosCajaChica] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalSaldoDebe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [depositoPendDepositar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [pendienteEnviarBanco] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diasAnteriores] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCheques] [decimal](18, 6) NOT NULL DEFAULT 0,
    [efectivo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [efectivoFeria] [decimal](18, 6) NOT NULL DEFAULT 0,
    [gastosPendientes] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fichasDepositoPendiente] [decimal](18, 6) NOT NULL DEFAULT 0,
    [depositoPendiente] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diferenciaDepositarDelDia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalEntregado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCortesCajaSupervisorVentasContado] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCajaSupervisor] [bigint] NULL,
    [idSucursal] [int] NULL,
    [idCajero] [int] NULL,
    [importeContado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeDevolucion] [decimal](18, 6) NOT NULL DEFAULT 0,
    [pendienteLiquidar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diferenciaDepositar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [pendienteOtrosDias] [decimal](18, 6) NOT NULL DEFAULT 0,
    [debe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalEntregado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeDepositos] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCortesCajaSupervisorOtrosPendientes] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCajaSupervisor] [bigint] NULL,
    [idSucursal] [int] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCortesCajaSupervisorDepositos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCajaSupervisor] [bigint] NULL,
    [idSucursal] [int] NULL,
    [idBanco] [int] NULL,
    [idCuentaBancaria] [int] NULL,
    [fecha] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [tipo] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCortesGlobales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [estaBloqueado] [bit] NOT NULL DEFAULT 0,
    [saldoAnteriorSucursales] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoAnteriorCajaGeneral] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventasDelDia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalIngreso] [decimal](18, 6) NOT NULL DEFAULT 0,
    [facturasPorLiquidarDelDia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [facturasPorLiquidarDiasAnteriores] [decimal](18, 6) NOT NULL DEFAULT 0,
    [dineroEnCajaSucursales] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalPendienteSucursales] [decimal](18, 6) NOT NULL DEFAULT 0,
    [depositosDeLaVentaDelDia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [depositosFacturasDiasAnteriores] [decimal](18, 6) NOT NULL DEFAULT 0,
    [entregasParcialesaCajaGeneral] [decimal](18, 6) NOT NULL DEFAULT 0,
    [entregasParcialesaCajaGeneralDesglosado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [efectivoEntregasParcialesaCajaGeneral] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porComprobarCajaGeneralDiasAnteriores] [decimal](18, 6) NOT NULL DEFAULT 0,
    [depositosDiasAnterioresCajaGeneral] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalComprobacion] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diferencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoActualCajera] [decimal](18, 6) NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCortesGlobalesDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteGlobal] [int] NULL,
    [idSucursal] [int] NULL,
    [idCajero] [int] NULL,
    [fechaSaldoAnterior] [datetime] NULL,
    [desgloseEfectivo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diferencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importePagosCXC] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importePagosCXCNoEfectivo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventaBruta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [devoluciones] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventaNeta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [anticipoFacturado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [anticipoAplicado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [depositado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cajaGeneral] [decimal](18, 6) NOT NULL DEFAULT 0,
    [entregado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [facturasPagadasDiasAnteriores] [decimal](18, 6) NOT NULL DEFAULT 0,
    [facturasDiaAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [facturasDelDia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [pendienteCaja] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoCargo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalPagar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [acumuladoSucursal] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblSaldoAnteriorCorteGlobal] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteGlobal] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipo] [int] NULL,
    [fecha] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [concepto] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblDetalleEntregasParcialesaCajaGeneral] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteGlobal] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipo] [int] NULL,
    [fecha] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [concepto] [varchar](max) NULL,
    [cuentaContable] [varchar](250) NULL,
    [utilizado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [nombreCajera] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblEntregasParcialesaCajaGeneralUtilizado] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDetalle] [int] NULL,
    [idTipo] [int] NULL,
    [utilizado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblDetalleDepositosDiasAnterioresCajaGeneral] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteGlobal] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipo] [int] NULL,
    [fecha] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [concepto] [varchar](max) NULL,
    [pagado] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblDetallePorComprobarCajaGeneralDiasAnteriores] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteGlobal] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipo] [int] NULL,
    [fecha] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [concepto] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblDetalleSaldoActualCajera] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteGlobal] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipo] [int] NULL,
    [fecha] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [concepto] [varchar](max) NULL
)
GO
-- #25 (m25): the keys that let a cashier's close of a former day be saved (ServiciosAutorizacionCorteCaja)
CREATE TABLE [dbo].[tblAutorizacionesCorteCaja] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCajero] [int] NULL,
    [fechaCorte] [datetime] NULL,
    [numeroAutorizacion] [varchar](50) NULL,
    [vigente] [bit] NOT NULL DEFAULT 0
)
GO
-- #26 (m26): the cash cut's other incomes and expenses (CuentasPorCobrar/GuardarOtrosIngresosEgresosCaja), their concepts and kinds
CREATE TABLE [dbo].[tblTiposConceptosCaja] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](50) NOT NULL
)
GO
CREATE TABLE [dbo].[tblConceptosCaja] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](30) NOT NULL,
    [idTipo] [int] NULL,
    [codigoContable] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblOtrosIngresosEgresosCaja] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipoComprobante] [int] NULL,
    [fechaInicio] [datetime] NOT NULL,
    [fechaFin] [datetime] NOT NULL
)
GO
CREATE TABLE [dbo].[tblOtrosIngresosEgresosCajaDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idOtroIngresoEgresoCaja] [int] NULL,
    [idChequera] [int] NULL,
    [idMetodo] [int] NULL,
    [idConcepto] [int] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #26 (m26): customers' payment promises (CuentasPorCobrar/GrabarPromesasPagoCliente, Configuracion/ObtenerPromesasPagosCliente), their kinds and keeping
CREATE TABLE [dbo].[tblTipoPromesas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[tblCumplimientosPromesas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NOT NULL
)
GO
CREATE TABLE [dbo].[tblPromesasPagosClientes] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [folio] [bigint] NOT NULL,
    [idTipo] [int] NULL,
    [idCumplimiento] [int] NULL,
    [comentarioCumplimiento] [varchar](max) NULL,
    [fechaPromesa] [datetime] NULL,
    [idCliente] [int] NULL,
    [idVendedor] [int] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [promesa] [varchar](max) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [idUsuario] [int] NULL
)
GO
-- #26 (m26): the deposits not identified (no customer) of a bank, which the payments' verifiers add (ServiciosDepositoNoIdentificado)
CREATE TABLE [dbo].[tblDepositosNoIdentificados] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idBanco] [int] NULL,
    [fecha] [datetime] NOT NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL
)
GO
-- #27 (m27): customs entries' movements (the inventory delete and the customs verifier read them)
CREATE TABLE [dbo].[tblInformacionAduaneraDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idInformacionAduanera] [bigint] NULL,
    [idMovimientoInventarioDetalle] [bigint] NULL,
    [cantidadEntrada] [decimal](18, 6) NULL,
    [cantidadSalida] [decimal](18, 6) NULL
)
GO
-- #28 (m28): the special lists of the suggested purchases (ArticuloListaEspecialCS; the suggested purchases filter by them)
CREATE TABLE [dbo].[tblArticuloListaEspecialCS] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
-- #29 (m29): fuel loads and consumptions (the load screen's SQL in ServiciosControldeCargasCombustibleDetalle inserts
-- the loads without a column list, in this order) and the fuel load kinds (an article's idTipoCargaCombustible)
CREATE TABLE [dbo].[tblTipoCargaCombustibleTipo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblTipoCargaCombustible] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [idTipo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblControldeCargasCombustibleDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [fechaMovto] [datetime] NULL,
    [idTipodeCarga] [int] NOT NULL,
    [idTanqueDepositoVehiculo] [int] NOT NULL,
    [idUsuarioElabora] [int] NULL,
    [idDocumentosComprasEmitidos] [bigint] NOT NULL DEFAULT 0,
    [idDocumentosComprasEmitidosDetalle] [bigint] NOT NULL DEFAULT 0,
    [serieEntradaCompra] [varchar](50) NULL,
    [folioEntradaCompra] [decimal](18, 0) NULL,
    [idProveedor] [int] NULL,
    [cantidadCarga] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [acumulado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [suministrado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [Existencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaInicial] [datetime] NULL,
    [fechaFinal] [datetime] NULL,
    [MarcadorInicial] [decimal](18, 6) NOT NULL DEFAULT 0,
    [MarcadorFinal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [dia] [int] NOT NULL DEFAULT 0,
    [mes] [int] NOT NULL DEFAULT 0,
    [anio] [int] NOT NULL DEFAULT 0,
    [precioPorLitro] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cerrada] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblConsumosCombustiblesDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [fechaMovto] [datetime] NULL,
    [idControldeCargasCombustible] [int] NOT NULL,
    [idTanqueDepositoVehiculo] [int] NULL,
    [idEquipoUnidadVehiculo] [int] NULL,
    [idSucursalVehiculo] [int] NULL,
    [idChoferVehiculo] [int] NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [claveTipodeContador] [int] NOT NULL DEFAULT 0,
    [nombreTipodeContador] [varchar](100) NULL,
    [kilometrajeInicial] [decimal](18, 6) NOT NULL DEFAULT 0,
    [kilometrajeFinal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [kilometrajeRecorrido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [kilometrajeEsperado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [horaInicial] [decimal](18, 6) NOT NULL DEFAULT 0,
    [horaFinal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalHoras] [decimal](18, 6) NOT NULL DEFAULT 0,
    [horasEsperadas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [rendimientoKilometraje] [decimal](18, 6) NOT NULL DEFAULT 0,
    [rendimientoHoras] [decimal](18, 6) NOT NULL DEFAULT 0,
    [dia] [int] NOT NULL DEFAULT 0,
    [mes] [int] NOT NULL DEFAULT 0,
    [anio] [int] NOT NULL DEFAULT 0,
    [quienRecibe] [varchar](250) NULL,
    [idDocumentosComprasEmitidos] [bigint] NOT NULL DEFAULT 0,
    [existenciaTanque] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioCombustible] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #29 (m29): vehicles' exits with the sales documents they carry (015 ControlSalidaCaseta/Salidas; the delivery
-- verifiers' SQL joins tblSalidasVehiculos and tblSalidasVehiculosDetalle) and the documents delivered (tblFacturasEntregadas)
CREATE TABLE [dbo].[tblSalidasVehiculos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idVehiculo] [int] NULL,
    [idChofer] [int] NULL,
    [idAyudante] [int] NULL,
    [idSegundoAyudante] [int] NULL,
    [idTercerAyudante] [int] NULL,
    [kilometraje] [int] NOT NULL DEFAULT 0,
    [folio] [bigint] NOT NULL,
    [fechayHora] [datetime] NULL,
    [estado] [int] NOT NULL DEFAULT 0,
    [salidaForanea] [bit] NOT NULL DEFAULT 0,
    [idDestinoForaneoDetalle] [int] NULL,
    [presupuestoImporte] [decimal](18, 6) NOT NULL DEFAULT 0,
    [combustible] [decimal](18, 6) NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblSalidasVehiculosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idSalidaVehiculo] [bigint] NOT NULL,
    [idVenta] [bigint] NULL,
    [totalComprobante] [decimal](18, 6) NOT NULL DEFAULT 0,
    [folioEntrada] [bigint] NOT NULL DEFAULT 0,
    [kilometrajeEntrada] [int] NOT NULL DEFAULT 0,
    [horaEntrada] [datetime] NULL,
    [estado] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblFacturasEntregadas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idcomprobante] [bigint] NOT NULL,
    [fecha] [datetime] NULL,
    [idusuario] [int] NULL,
    [porNuestraCuenta] [bit] NOT NULL DEFAULT 0
)
GO
-- #29 (m29): vehicles' returns (015 ControlSalidaCaseta/Entradas and its expenses' and charges' popups)
CREATE TABLE [dbo].[tblEntradasVehiculos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [folio] [bigint] NOT NULL,
    [fecha] [datetime] NULL,
    [kilometraje] [int] NOT NULL DEFAULT 0,
    [idSalidaVehiculo] [bigint] NULL,
    [combustibleRuta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [combustible] [decimal](18, 6) NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblEntradasVehiculosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEntradaVehiculo] [bigint] NOT NULL,
    [idVenta] [bigint] NULL,
    [idEstado] [int] NULL,
    [observaciones] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblEntradasVehiculosGastos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEntradaVehiculo] [bigint] NOT NULL,
    [idConceptoGastoEntradaVehiculo] [int] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblEntradasVehiculosCargasAdicionales] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEntradaVehiculo] [bigint] NOT NULL,
    [idConceptoCargaAdicionalEntradaVehiculo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblEstadosDetalleEntradaVehiculo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblConceptosGastoEntradaVehiculo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblConceptosCargaAdicionalEntradaVehiculo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [importeComision] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #29 (m29): foreign destinations of a branch (015 Ventas/DestinosForaneos; a foreign exit names one)
CREATE TABLE [dbo].[tblDestinosForaneos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblDestinosForaneosDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [idDestino] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [importeComision] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #29 (m29): parcel-service shipping guides (015 ControlSalidaCaseta/Guias; Ventas/GrabarGuia names tblguias) and the
-- parcel services' catalogue
CREATE TABLE [dbo].[tblGuias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [folio] [int] NOT NULL,
    [numeroGuia] [varchar](250) NULL,
    [peso] [varchar](100) NULL,
    [dimensiones] [varchar](250) NULL,
    [contenido] [varchar](max) NULL,
    [fecha] [datetime] NULL,
    [idDireccion] [int] NULL,
    [idPaqueteria] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblGuiasDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idGuia] [int] NOT NULL,
    [idVenta] [bigint] NULL,
    [totalComprobante] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblPaqueterias] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [nombreCorto] [varchar](100) NULL,
    [direccion] [varchar](500) NULL
)
GO
-- #29 (m29): CRM meetings with their invitees, the users' CRM activities and the catalogues they name (the CRM's SQL in
-- ServiciosBaseDatos.3 reads tblReuniones, tblReunionesInvitados, tblRelacionesLlamadas; the opportunities: tblOportunidades,
-- their history, invitees and sales stages)
CREATE TABLE [dbo].[tblReuniones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idUsuario] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [activa] [bit] NOT NULL DEFAULT 1,
    [nombre] [varchar](250) NULL,
    [ordenOportunidad] [int] NOT NULL DEFAULT 0,
    [fechaHoraInicio] [datetime] NULL,
    [fechaHoraFinal] [datetime] NULL,
    [pantalla] [bit] NOT NULL DEFAULT 0,
    [correo] [bit] NOT NULL DEFAULT 0,
    [sms] [bit] NOT NULL DEFAULT 0,
    [correoEnviado] [bit] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [idEstado] [int] NULL,
    [idRelacionadaA] [int] NULL,
    [idCliente] [int] NULL,
    [idProspecto] [int] NULL,
    [idOportunidad] [int] NULL,
    [lugar] [varchar](250) NULL,
    [notificarInvitados] [bit] NOT NULL DEFAULT 0,
    [idTiempoRecordar] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblReunionesInvitados] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idReunion] [int] NOT NULL,
    [idUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblEstadosReunion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblRelacionesLlamadas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblTiemposRecordatorio] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblActividadesCRMUsuarios] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idUsuario] [int] NULL,
    [observaciones] [varchar](max) NULL,
    [fechaRegistro] [datetime] NULL,
    [fechaCambio] [datetime] NULL,
    [idRelacionadoA] [int] NULL,
    [nombreTipoRelacion] [varchar](250) NULL,
    [tipo] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblOportunidades] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idUsuario] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [habilitada] [bit] NOT NULL DEFAULT 1,
    [numeroVersion] [int] NOT NULL DEFAULT 0,
    [cumpleRequisitos] [bit] NOT NULL DEFAULT 0,
    [tieneAutorizacion] [bit] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [porcentajeAvance] [decimal](18, 4) NOT NULL DEFAULT 0,
    [monto] [decimal](18, 4) NOT NULL DEFAULT 0,
    [comentariosPaseEtapa] [varchar](max) NULL,
    [requisitosAprobados] [varchar](max) NULL,
    [idEtapa] [int] NULL,
    [idEtapaPrimerNivel] [int] NULL,
    [probabilidad] [decimal](18, 4) NOT NULL DEFAULT 0,
    [proximoPaso] [varchar](max) NULL,
    [observaciones] [varchar](max) NULL,
    [idCliente] [int] NULL,
    [fechaEstimadaCierre] [datetime] NULL,
    [idAsignado] [int] NULL,
    [prioridad] [decimal](18, 4) NOT NULL DEFAULT 0,
    [proximaVencer] [bit] NOT NULL DEFAULT 0,
    [idEstado] [int] NULL,
    [idAgrupador] [int] NULL,
    [idMoneda] [int] NULL,
    [idTipo] [int] NULL,
    [idOrigen] [int] NULL,
    [idClase] [int] NULL,
    [idTipoCredito] [int] NULL,
    [idRangoEmpleados] [int] NULL,
    [idSegmento] [int] NULL,
    [idActividadEconomica] [int] NULL,
    [idMotivoExitoPerdida] [int] NULL,
    [idConsignado] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblOportunidadesHistoricos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idOportunidadPadre] [int] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idUsuario] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [numeroVersion] [int] NOT NULL DEFAULT 0,
    [cumpleRequisitos] [bit] NOT NULL DEFAULT 0,
    [tieneAutorizacion] [bit] NOT NULL DEFAULT 0,
    [requisitosAprobados] [varchar](max) NULL,
    [comentariosPaseEtapa] [varchar](max) NULL,
    [nombre] [varchar](250) NULL,
    [porcentajeAvance] [decimal](18, 4) NOT NULL DEFAULT 0,
    [monto] [decimal](18, 4) NOT NULL DEFAULT 0,
    [idEtapa] [int] NULL,
    [probabilidad] [decimal](18, 4) NOT NULL DEFAULT 0,
    [proximoPaso] [varchar](max) NULL,
    [observaciones] [varchar](max) NULL,
    [idCliente] [int] NULL,
    [fechaEstimadaCierre] [datetime] NULL,
    [idAsignado] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblInvitadosOportunidades] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idOportunidad] [int] NOT NULL,
    [idInvitado] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblEtapasVentas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [numeroDiasEstimado] [int] NOT NULL DEFAULT 0,
    [idEtapaPadre] [int] NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [interactuar] [bit] NOT NULL DEFAULT 0,
    [descripcion] [varchar](max) NULL,
    [puntaje] [decimal](18, 4) NOT NULL DEFAULT 0,
    [activa] [bit] NOT NULL DEFAULT 1
)
GO
-- #29 (m29): CRM tasks with their invitees, priorities and states, and the days their automatic visit tasks were made
-- (the CRM's SQL reads tblTareas, tblInvitadosTareas, tblPrioridadesTareas and tblTareasAutomaticasGeneradas; the visits'
-- days and collector are tblClientes' <day>R and idCobrador)
CREATE TABLE [dbo].[tblTareas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idUsuario] [int] NULL,
    [correoEnviado] [bit] NOT NULL DEFAULT 0,
    [activa] [bit] NOT NULL DEFAULT 1,
    [idPeticionCotizacion] [int] NOT NULL DEFAULT 0,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [ordenOportunidad] [int] NOT NULL DEFAULT 0,
    [fechaInicio] [datetime] NULL,
    [fechaFin] [datetime] NULL,
    [idPrioridad] [int] NULL,
    [descripcion] [varchar](max) NULL,
    [idEstado] [int] NULL,
    [idRelacion] [int] NULL,
    [pantalla] [bit] NOT NULL DEFAULT 0,
    [correo] [bit] NOT NULL DEFAULT 0,
    [sms] [bit] NOT NULL DEFAULT 0,
    [idTiempoRecordar] [int] NULL,
    [idCliente] [int] NULL,
    [idProspecto] [int] NULL,
    [idOportunidad] [int] NULL,
    [esCobranza] [bit] NOT NULL DEFAULT 0,
    [esRevision] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblInvitadosTareas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idTarea] [int] NOT NULL,
    [idInvitado] [int] NULL
)
GO
CREATE TABLE [dbo].[tblPrioridadesTareas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblEstadosTareas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblTareasAutomaticasGeneradas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fechaGenerada] [datetime] NULL,
    [idUsuario] [int] NULL
)
GO
-- #25 (m30): the commissions of a sale by commission line (ComisionLinea, its sellers' and workers' shares), the lines'
-- kinds and partial-payment schemes, and the workers' earlier commission balances
CREATE TABLE [dbo].[tblLineaComisionTipo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblLineaComisionEsquemaParcial] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [enero] [decimal](18, 6) NOT NULL DEFAULT 0,
    [febrero] [decimal](18, 6) NOT NULL DEFAULT 0,
    [marzo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abril] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mayo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [junio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [julio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [agosto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [septiembre] [decimal](18, 6) NOT NULL DEFAULT 0,
    [octubre] [decimal](18, 6) NOT NULL DEFAULT 0,
    [noviembre] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diciembre] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblLineaComisionEsquemaParcialDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idLineaComisionEsquemaParcial] [int] NOT NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [factor] [decimal](18, 6) NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblComisionLinea] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idVenta] [bigint] NOT NULL,
    [idLinea] [int] NULL,
    [porcentajeVenta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeVentaImporte] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeComisionVenta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeComisionVentaImporte] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeComisionTrabajo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeComisionTrabajoImporte] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaVencimiento] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblComisionLineaUsuario] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComisionLinea] [int] NOT NULL,
    [idUsuario] [int] NULL,
    [porcentaje] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeImporte] [decimal](18, 6) NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0,
    [tipo] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblComisionLineaSaldoAnterior] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idTrabajador] [int] NULL,
    [fecha] [datetime] NULL,
    [fechaFin] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #25 (m30): the purchase-sale commissions (ComisionCompraVenta, 015 Comisiones/CompraVenta): a period's relations
-- (Detalle) of sale lines with the purchase lines of the same goods
CREATE TABLE [dbo].[tblComisionesCompraVenta] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [fechaInicio] [datetime] NULL,
    [fechaFin] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblComisionesCompraVentaDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComisionCompraVenta] [int] NOT NULL,
    [orden] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblComisionesCompraVentaDetalleArticulo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComisionCompraVentaDetalle] [bigint] NOT NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [comprobanteVentaId] [bigint] NOT NULL DEFAULT 0,
    [comprobanteVentaSerie] [varchar](20) NULL,
    [comprobanteVentaFolio] [int] NOT NULL DEFAULT 0,
    [comprobanteVentaCantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [comprobanteVentaArticuloId] [bigint] NOT NULL DEFAULT 0,
    [comprobanteVentaArticuloClave] [varchar](50) NULL,
    [comprobanteVentaArticuloNombre] [varchar](250) NULL,
    [comprobanteVentaPrecio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [comprobanteVentaTotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [comprobanteVentaClienteId] [int] NOT NULL DEFAULT 0,
    [comprobanteVentaClienteClave] [int] NOT NULL DEFAULT 0,
    [comprobanteVentaClienteNombre] [varchar](250) NULL,
    [comprobanteCompraId] [bigint] NOT NULL DEFAULT 0,
    [comprobanteCompraSerie] [varchar](20) NULL,
    [comprobanteCompraFolio] [int] NOT NULL DEFAULT 0,
    [comprobanteCompraCantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [comprobanteCompraArticuloId] [bigint] NOT NULL DEFAULT 0,
    [comprobanteCompraArticuloClave] [varchar](50) NULL,
    [comprobanteCompraArticuloNombre] [varchar](250) NULL,
    [comprobanteCompraCosto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [comprobanteCompraTotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [comprobanteCompraProveedorId] [int] NOT NULL DEFAULT 0,
    [comprobanteCompraProveedorClave] [int] NOT NULL DEFAULT 0,
    [comprobanteCompraProveedorNombre] [varchar](250) NULL
)
GO
-- #25 (m30): the delivery commissions per article of a branch (ComisionEntrega, 015 ComisionesEntrega), which the
-- delivered sales' commissions pay to the driver and helpers of the vehicle that delivered them
CREATE TABLE [dbo].[tblComisionesEntrega] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblComisionesEntregaDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComisionEntrega] [int] NOT NULL,
    [idArticulo] [int] NULL,
    [comision] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #25 (m25): the articles that earn loyalty points and those redeemable for points, per company and branch
-- (015 CRM/ProgramaLealtad/AltaProductosAcumulanPuntosyCanjeables), and the articles' special lists they filter by
CREATE TABLE [dbo].[tblArticuloListaEspecialPTP] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblProductoAcumulaPuntos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idArticulo] [int] NULL,
    [idTipoBeneficioPuntos] [int] NULL,
    [Observaciones] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblProductoCanjeablesporPuntos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idArticulo] [int] NULL,
    [valorEnPuntos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [valorEnMoneda] [decimal](18, 6) NOT NULL DEFAULT 0,
    [Observaciones] [varchar](250) NULL
)
GO
-- #25 (m25): the medicines' tokens (TokenMedicamento: Ventas/GuardarTokenMedicamento, ValidarContrasenaMedicamento)
CREATE TABLE [dbo].[tblTokensMedicamento] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoComprobante] [int] NOT NULL,
    [idAgrupador] [int] NOT NULL,
    [idCliente] [int] NOT NULL,
    [activo] [bit] NOT NULL DEFAULT 1,
    [idUsuarioGenera] [int] NOT NULL DEFAULT 0,
    [comentarios] [varchar](max) NULL,
    [fechaGeneracion] [datetime] NOT NULL,
    [token] [varchar](50) NOT NULL,
    [idUsuarioUtiliza] [int] NOT NULL DEFAULT 0,
    [fechaUtiliza] [datetime] NULL,
    [serieFolioUtiliza] [varchar](100) NULL
)
GO
-- #25 (m25): the year's production goals (ProduccionMetaPronosticoAnual, Ventas/ObtenerUltimoMesProduccionMetaPronosticoAnual)
CREATE TABLE [dbo].[tblProduccionMetaPronosticoAnual] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [empresaId] [int] NOT NULL DEFAULT 0,
    [sucursalId] [int] NOT NULL DEFAULT 0,
    [anio] [int] NOT NULL,
    [mes1] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes2] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes3] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes4] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes5] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes6] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes7] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes8] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes9] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes10] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes11] [decimal](18, 6) NOT NULL DEFAULT 0,
    [mes12] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #26 (m26): the zones of a customer (ClienteZona, 015 ctrlConsignadoaCaptura's zone catalogue) that a consignee
-- names (tblConsignadosA.idZona) and the collection budget's SQL joins
CREATE TABLE [dbo].[tblClienteZona] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idCliente] [int] NULL,
    [codigoContable] [varchar](250) NULL,
    [centroCosto] [varchar](250) NULL
)
GO
-- #27 (m27b): the delivery conducts of purchases (ConductoEntrega: clave, nombre, its kind), which a purchase names in
-- tblDocumentosComprasEmitidos.idConductoEntrega (the purchases verifier and ServiciosConductoEntrega read it)
CREATE TABLE [dbo].[tblConductosEntrega] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idTipo] [int] NULL
)
GO
-- and the customers' delivery kinds (TipoEntregaCliente: clave, nombre); the purchases verifier joins them
CREATE TABLE [dbo].[tblTiposEntregaClientes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
-- #28 (m28): each article's computed minimum, maximum, reorder point and suggested purchase
-- (ServiciosArticuloCosteo.ObtenerListadodeCompraSugeridaPorParametros's INSERT, ServiciosArticuloMaxMinPRCompraSugerida's
-- select), and the service levels whose factor (column 1) the first row at or over the deliveries' compliance gives
CREATE TABLE [dbo].[tblArticuloControlMaxMinPtoReorden] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [bigint] NOT NULL,
    [tipoCalculo] [int] NOT NULL DEFAULT 0,
    [periodo] [int] NOT NULL DEFAULT 0,
    [diasPeriodo] [int] NOT NULL DEFAULT 0,
    [fechadeCalculo] [datetime] NULL,
    [ventaTotalCantidadPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventaTotalCostoPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventaPromedioPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventaMaximaPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventaMinimaPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ventaDesvEstandarPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [compraDiasdeEntregaPromedioPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [compraDiasdeEntregaMaximaPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [compraDiasdeEntregaMinimaPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [compraDiasdeEntregaDesvEstandarPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [compraDiasdeEntregaDentrodelRango] [int] NOT NULL DEFAULT 0,
    [compraPorcentajedeConfiabilidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [compraFactorNsc] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ExistenciaPromedioCantidadPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ExistenciaPromedioCostoPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ExistenciaInicialCostoPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ExistenciaFinalCostoPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ExistenciaPromedioIniFinCostoPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ExistenciaMaximaPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ExistenciaMinimaPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [ExistenciaDesvEstandarPeriodo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [minimodeSeguridad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [minimodeInventarios] [decimal](18, 6) NOT NULL DEFAULT 0,
    [maximodeInventarios] [decimal](18, 6) NOT NULL DEFAULT 0,
    [PuntodeReOrden] [decimal](18, 6) NOT NULL DEFAULT 0,
    [existencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadAComprar] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblNiveldeServicioPorUnidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [factorNivelServicio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [PorcentajenivelServicioClienteProveedor] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #29 (m29): CRM calls and their invitees, as the home page's and the opportunities' lists read them (ServiciosBaseDatos.3's
-- SQL: no screen of the client saves a call)
CREATE TABLE [dbo].[tblLlamadas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [asunto] [varchar](250) NULL,
    [relacionadaA] [int] NULL,
    [fechaHoraInicio] [datetime] NULL,
    [activa] [bit] NOT NULL DEFAULT 1,
    [observaciones] [varchar](max) NULL,
    [idCliente] [int] NULL,
    [idProspecto] [int] NULL,
    [idOportunidad] [int] NULL,
    [ordenOportunidad] [int] NOT NULL DEFAULT 0,
    [otroNombre] [varchar](250) NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [duracion] [datetime] NULL,
    [idEstado] [int] NULL,
    [idTipo] [int] NULL,
    [idProveedor] [int] NULL,
    [otroEmpresa] [varchar](250) NULL,
    [otroTelefono] [varchar](250) NULL,
    [otroExtension] [varchar](50) NULL,
    [otroEmail] [varchar](250) NULL,
    [telefonoSeleccionado] [varchar](250) NULL,
    [correoSeleccionado] [varchar](250) NULL,
    [recordatorios] [bit] NOT NULL DEFAULT 0,
    [idTiempoRecordar] [int] NULL,
    [recordarPantalla] [bit] NOT NULL DEFAULT 0,
    [recordadoPantalla] [bit] NOT NULL DEFAULT 0,
    [recordarCorreo] [bit] NOT NULL DEFAULT 0,
    [recordadoCorreo] [bit] NOT NULL DEFAULT 0,
    [sms] [bit] NOT NULL DEFAULT 0,
    [correoEnviado] [bit] NOT NULL DEFAULT 0,
    [notificarInvitados] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblLlamadasInvitados] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idLlamada] [int] NOT NULL,
    [idUsuario] [int] NULL,
    [enviadoPantalla] [bit] NOT NULL DEFAULT 0
)
GO
-- #25 (m30): the sales commissions on the quantity sold (ComisionCantidadVendida, content 3 of 015 ComisionesVentas):
-- a branch's commission per article kind
CREATE TABLE [dbo].[tblComisionesCantidadVendida] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblComisionesCantidadVendidaDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idComisionCantidadVendida] [int] NOT NULL,
    [idTipoArticulo] [int] NULL,
    [comision] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #29 (m29): a sales document's trip, its suggested route against the one taken (015 EntregasFlotilla/
-- CargaEntregaVisualizadorViajes: Ventas/ObtenerRutasdeViaje answers a ViajeSugeridoReal: the coordinates of its origin
-- and destination, the suggested and real distance and duration, each raw and as shown)
CREATE TABLE [dbo].[tblViajesSugeridosReales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idVenta] [bigint] NOT NULL,
    [latitudOrigen] [varchar](50) NULL,
    [longitudOrigen] [varchar](50) NULL,
    [latitudDestino] [varchar](50) NULL,
    [longitudDestino] [varchar](50) NULL,
    [distanciaSugerida] [varchar](50) NULL,
    [distanciaSugeridaCad] [varchar](50) NULL,
    [duracionSugerida] [varchar](50) NULL,
    [duracionSugeridaCad] [varchar](50) NULL,
    [distanciaReal] [varchar](50) NULL,
    [distanciaRealCad] [varchar](50) NULL,
    [duracionReal] [varchar](50) NULL,
    [duracionRealCad] [varchar](50) NULL
)
GO
-- #25 (m30): the reprints' log of the sales documents (ReimpresionComprobanteVenta), printed by Ventas/ImprimirBitacoraReimpresiones
CREATE TABLE [dbo].[tblBitacoraReimpresiones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idUsuario] [int] NOT NULL,
    [idComprobante] [bigint] NULL,
    [serieFolio] [varchar](60) NOT NULL,
    [motivo] [varchar](500) NULL,
    [fecha] [datetime] NOT NULL
)
GO
-- #29 (n22): the states and kinds of a CRM call (Llamada.idEstado, idTipo)
CREATE TABLE [dbo].[tblEstadosLlamada] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposLlamada] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
-- #29 (n22): the first-level sales stages and the other catalogues of the opportunity screen (015 CRM/PopupOportunidades)
CREATE TABLE [dbo].[tblEtapasVentasPrimerNivel] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblEstadosOportunidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblAgrupadoresOportunidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposOportunidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblOrigenesInteresados] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblClasesOportunidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposCreditoOportunidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblRangosEmpleadosOportunidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblSegmentosClienteFinalOportunidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblActividadesEconomicasClienteFinalOportunidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblMotivosExitoPerdidaOportunidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblConfigOportunidadesUsuarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idUsuario] [int] NOT NULL,
    [etapa] [varchar](250) NULL,
    [probabilidad] [decimal](18, 4) NOT NULL DEFAULT 0,
    [menor] [bit] NOT NULL DEFAULT 0,
    [igual] [bit] NOT NULL DEFAULT 0,
    [mayor] [bit] NOT NULL DEFAULT 0,
    [cliente] [varchar](250) NULL,
    [fechaCierreInicio] [datetime] NULL,
    [fechaCierreFinal] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblArchivosOportunidades] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idOportunidad] [int] NOT NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [idUsuario] [int] NULL,
    [comentarios] [varchar](max) NULL,
    [fecha] [datetime] NULL
)
GO
-- #29 (n22): the CRM calls' print layout and the e-mail account of the CRM activities' notices (one row each)
CREATE TABLE [dbo].[tblConfiguracionLlamadas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombreFormato] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblConfiguracionCorreoActividadesCRM] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [servidor] [varchar](250) NULL,
    [puerto] [int] NOT NULL DEFAULT 0,
    [ssl] [bit] NOT NULL DEFAULT 0,
    [usuario] [varchar](250) NULL,
    [contrasena] [varchar](250) NULL,
    [correo] [varchar](250) NULL,
    [nombreRepositorio] [varchar](250) NULL,
    [correoCotizacionesSinRealizar] [varchar](max) NULL,
    [correoTareasVendedores] [varchar](max) NULL
)
GO
-- #29 (n22): the CRM visits and their reasons (015 CRM/PopupVisitas; the visits' print and the scheduler's daily visits read them)
CREATE TABLE [dbo].[tblVisitas] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idUsuario] [int] NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [horaLlegada] [datetime] NULL,
    [horaSalida] [datetime] NULL,
    [fechayHora] [datetime] NULL,
    [idRelacionadaA] [int] NULL,
    [idCliente] [int] NULL,
    [idProspecto] [int] NULL,
    [idOportunidad] [int] NULL,
    [ordenOportunidad] [int] NOT NULL DEFAULT 0,
    [contacto] [varchar](250) NULL,
    [observaciones] [varchar](max) NULL,
    [latitud] [varchar](50) NULL,
    [longitud] [varchar](50) NULL,
    [direccionAproximada] [varchar](max) NULL,
    [idTareaRevision] [int] NOT NULL DEFAULT 0,
    [idTareaCobranza] [int] NOT NULL DEFAULT 0,
    [telefono] [varchar](250) NULL,
    [correo] [varchar](250) NULL,
    [idMotivoVisita] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblMotivosVisitas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
-- #23 (n23): the sales entry's account corrections (CorreccionPoliza), read by Ventas/GuardarParametrosGenerarPolizasSL
CREATE TABLE [dbo].[tblCorreccionesPoliza] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [codigoContableEntrada] [varchar](50) NOT NULL,
    [empresaEntrada] [varchar](3) NOT NULL DEFAULT '0',
    [sucursalEntrada] [varchar](3) NOT NULL DEFAULT '0',
    [codigoContableSalida] [varchar](50) NOT NULL,
    [empresaSalida] [varchar](3) NOT NULL DEFAULT '0',
    [sucursalSalida] [varchar](3) NOT NULL DEFAULT '0'
)
GO
-- #23 (n23): the SAT's catalogues that the code reads by SQL: customs offices (Control/ObtenerAduanasSAT), their
-- patents' numbering of customs declarations (ObtenerPatentesSAT, ObtenerEjerciciosPatenteSAT), units
-- (ServiciosUnidadMedida.ObtenerClaveSAT) and the product keys of the border stimulus (AplicaEstimuloFronterizo)
CREATE TABLE [dbo].[tblc_Aduana] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](2) NOT NULL,
    [nombre] [varchar](250) NOT NULL
)
GO
CREATE TABLE [dbo].[tblc_ClaveUnidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](3) NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [descripcion] [varchar](max) NULL,
    [simbolo] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblc_ClaveProdServFrontera] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](8) NOT NULL
)
GO

-- #27 (n27): the folio ranges of a purchase series (FolioCompra: the purchase series' save gives a new series one range)
CREATE TABLE [dbo].[tblFoliosCompras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idSerieFolioComprobanteCompra] [int] NULL,
    [vigDesde] [datetime] NOT NULL,
    [vigHasta] [datetime] NOT NULL,
    [noAprob] [bigint] NULL,
    [anoAprob] [int] NULL,
    [folioDesde] [bigint] NOT NULL DEFAULT 0,
    [folioHasta] [bigint] NOT NULL DEFAULT 0,
    [consecutivo] [int] NOT NULL DEFAULT 0
)
GO
-- #27 (n27): the discount policies of articles (an article points at its policy; the policy's discount periods, the
-- price lists it applies to and its branches), as the price policies' verifier (Compras/ObtenerArticulosOfertados) reads them
CREATE TABLE [dbo].[tblPoliticasDescuentos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [activo] [bit] NOT NULL DEFAULT 1,
    [listasAsignadas] [varchar](500) NULL
)
GO
CREATE TABLE [dbo].[tblPoliticasDescuentosDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPoliticasDescuentos] [int] NOT NULL,
    [porcentaje] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaInicio] [datetime] NULL,
    [fechaFin] [datetime] NULL,
    [activo] [bit] NOT NULL DEFAULT 1
)
GO
CREATE TABLE [dbo].[tblPoliticasSucursales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPolitica] [int] NOT NULL,
    [idSucursal] [int] NOT NULL
)
GO
-- #28 (n28): shortages and how they were supplied (FaltanteySurtido, its movements), 015 CapturadeFaltantesySurtidos;
-- the status and the action taken are kept by name (EstatusFaltanteType)
CREATE TABLE [dbo].[tblFaltantesySurtidos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCategoriaArticulo] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [fecha] [datetime] NOT NULL,
    [hora] [datetime] NOT NULL,
    [fechaCancelado] [datetime] NULL,
    [idArticulo] [bigint] NULL,
    [cantidadPedida] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadSurtida] [decimal](18, 6) NOT NULL DEFAULT 0,
    [estatus] [varchar](30) NULL,
    [idSucursalSurtio] [int] NULL,
    [baja] [bit] NOT NULL DEFAULT 0,
    [observacionesGenerales] [varchar](500) NULL
)
GO
CREATE TABLE [dbo].[tblFaltantesySurtidosDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idFaltanteySurtido] [int] NOT NULL,
    [idEmpresaSurtio] [int] NULL,
    [idSucursalSurtio] [int] NULL,
    [fechaMovto] [datetime] NOT NULL,
    [horaMovto] [datetime] NOT NULL,
    [idUsuarioMovto] [int] NULL,
    [accionRealizada] [varchar](30) NULL,
    [cantidadSurtida] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observacionesMovto] [varchar](500) NULL,
    [idComprobanteVentaDetalle] [bigint] NULL
)
GO
-- #28 (n28): the sales of another point of sale to be taken out of stock (ServiciosMovimientoInventario's sales interface):
-- the rows its SQL reads by position (date, time, sale note, table, waiter, dish = the article's codigosExtras,
-- description, quantity, cost) and marks processed. The settings DiversosInventariosNombreBasedeDatosParaInterfaz and
-- DiversosInventariosNombreTabladeDatosParaInterfaz name the database and table (here: the company's own and this one)
CREATE TABLE [dbo].[tblVentasInterfaz] (
    [fecha] [datetime] NOT NULL,
    [hora] [varchar](10) NULL,
    [notven] [int] NOT NULL,
    [mesa] [varchar](20) NULL,
    [mesero] [varchar](50) NULL,
    [platillo] [varchar](50) NOT NULL,
    [descripcion] [varchar](250) NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [procesada] [bit] NULL
)
GO
-- #28 production: the classified raw materials that the post-production lines name (tblPostProduccionDetalle.idMateriaPrimaClasificada)
CREATE TABLE [dbo].[tblProduccionMateriasPrimasClasificadas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [claveArticulo] [varchar](250) NULL,
    [claveAlterna] [varchar](250) NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [observaciones] [varchar](max) NULL
)
GO
-- #27 (n32): the customs' import declaration number series (c_NumPedimentoAduana; Compras/ObtenerNumPedimentos, Control/ObtenerPatentesSAT)
CREATE TABLE [dbo].[tblc_NumPedimentoAduana] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [aduana] [int] NOT NULL,
    [aduanaNombre] [varchar](250) NULL,
    [patente] [varchar](10) NOT NULL,
    [ejercicio] [int] NOT NULL,
    [cantidad] [varchar](20) NULL,
    [fechaInicioVigencia] [datetime] NOT NULL,
    [fechaFinVigencia] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblConfiguracionAplicacionCRM] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fondoPantalla] [varchar](250) NULL,
    [logotipo] [varchar](250) NULL,
    [html] [varchar](max) NULL,
    [correoBienvenida] [varchar](max) NULL,
    [asuntoCorreo] [varchar](250) NULL,
    [servidorSMTP] [varchar](250) NULL,
    [puertoSMTP] [int] NOT NULL DEFAULT 0,
    [utilizaSSL] [bit] NOT NULL DEFAULT 0,
    [usuario] [varchar](250) NULL,
    [contrasena] [varchar](250) NULL,
    [correo] [varchar](250) NULL
)
GO
-- #29 (n22): the SuperLEAD mobile application's leads, their states and points levels, and its users
CREATE TABLE [dbo].[tblProspectosMoviles] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [razonSocial] [varchar](250) NULL,
    [contacto] [varchar](250) NULL,
    [idDireccion] [int] NULL,
    [telefono] [varchar](250) NULL,
    [idNivel] [int] NULL,
    [correoElectronico] [varchar](250) NULL,
    [puntos] [int] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL,
    [fechaAlta] [datetime] NULL,
    [idEstado] [int] NULL,
    [idUsuarioAlta] [int] NULL
)
GO
CREATE TABLE [dbo].[tblEstadosProspectosMoviles] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblNivelesPuntos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [puntos] [int] NOT NULL DEFAULT 0,
    [fechaInicioVigencia] [datetime] NULL,
    [fechaFinVigencia] [datetime] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblUsuariosMoviles] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [conectado] [bit] NOT NULL DEFAULT 0,
    [fechaAlta] [datetime] NULL,
    [activo] [bit] NOT NULL DEFAULT 1,
    [nombre] [varchar](250) NULL,
    [correo] [varchar](250) NULL,
    [contrasena] [varchar](250) NULL,
    [ciudad] [varchar](250) NULL,
    [estado] [varchar](250) NULL,
    [puntosPorAcumular] [int] NOT NULL DEFAULT 0,
    [puntosAcumulados] [int] NOT NULL DEFAULT 0
)
GO
-- #29 (n22): the requests for a quotation (015 CRM/PopupPeticionesCotizaciones)
CREATE TABLE [dbo].[tblPeticionCotizacion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [idRelacionadaA] [int] NULL,
    [idProspecto] [int] NULL,
    [idCliente] [int] NULL,
    [idOportunidad] [int] NULL,
    [idVendedor] [int] NULL,
    [observaciones] [varchar](max) NULL,
    [nombreArchivo] [varchar](250) NULL,
    [rutaArchivo] [varchar](max) NULL,
    [atendida] [bit] NOT NULL DEFAULT 0,
    [fechaAtencion] [datetime] NULL,
    [enviara] [varchar](max) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
-- #29 (n22b): projects (015 Proyectos/Proyectos), their phases and users
CREATE TABLE [dbo].[tblProyectos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](25) NOT NULL,
    [nombre] [varchar](200) NULL,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCliente] [int] NULL,
    [fechaInicio] [datetime] NULL,
    [fechaFin] [datetime] NULL,
    [ubicacion] [varchar](max) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblFasesProyectos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idProyecto] [int] NOT NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [fechaInicio] [datetime] NULL,
    [fechaFin] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblProyectosUsuarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idProyecto] [int] NOT NULL,
    [idUsuario] [int] NULL,
    [comentarios] [varchar](max) NULL
)
GO
-- #29 (n22b): the projects' accounts (015 Proyectos/CuentasProyectos) and their kinds
CREATE TABLE [dbo].[tblCuentasProyectosTipos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblCuentasProyectos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [idCuentaTipo] [int] NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
-- #26 (n26b): payments' distribution by destination (CuentasPorCobrar/BuscarDocumentoPorParametros, GrabarDispersiondePagosPorDestino):
-- the distribution's lines, the movements' activities, and the treasury accounts under the name that lookup reads
-- (a view of the treasury accounts' levels, whose id is the level's, as MovimientoCXCDetalle.idCuentaTesoreria holds it).
CREATE TABLE [dbo].[tblDispersiondePagosPorDestino] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCliente] [int] NULL,
    [cuentaContableCliente] [varchar](250) NULL,
    [centroCostosCliente] [varchar](250) NULL,
    [idUsuarioElaboro] [int] NULL,
    [idTipoDocumento] [int] NULL,
    [serieDocumento] [varchar](250) NULL,
    [folioDocumento] [bigint] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NOT NULL,
    [fechaMovimiento] [datetime] NOT NULL,
    [idArticulo] [bigint] NULL,
    [claveArticulo] [varchar](250) NULL,
    [nombreArticulo] [varchar](250) NULL,
    [cuentaContableVentas] [varchar](250) NULL,
    [cuentaContableDescuentos] [varchar](250) NULL,
    [cuentaContableGastoVta1] [varchar](250) NULL,
    [cuentaContableGastoVta2] [varchar](250) NULL,
    [cuentaContableGastoVta3] [varchar](250) NULL,
    [cuentaContableGastoVta4] [varchar](250) NULL,
    [cuentaContableGastoVta5] [varchar](250) NULL,
    [cuentaContableDeOrdenParaVentas] [varchar](250) NULL,
    [cuentaContableContraCuentaVentas] [varchar](250) NULL,
    [cuentaContableGananciaCambiaria] [varchar](250) NULL,
    [cuentaContablePerdidaCambiaria] [varchar](250) NULL,
    [idOrigenDestino] [int] NULL,
    [cuentaContableOD] [varchar](250) NULL,
    [centroCostosOD] [varchar](250) NULL,
    [idOrigenDestinoAlterno] [int] NULL,
    [cuentaContableODA] [varchar](250) NULL,
    [centroCostosODA] [varchar](250) NULL,
    [idActividad] [int] NULL,
    [idCategoria] [int] NULL,
    [cuentaContableCategoria] [varchar](250) NULL,
    [centroCostosCategoria] [varchar](250) NULL,
    [precioFacturaRemision] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioPagoRecibido] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeOriginal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeVenta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cargoPorVenta1] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cargoPorVenta2] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cargoPorVenta3] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cargoPorVenta4] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cargoPorVenta5] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importePagado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeDiferencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [sobrePrecioNotaCredito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [polizaGenerada] [bit] NOT NULL DEFAULT 0,
    [procesada] [bit] NOT NULL DEFAULT 0,
    [idPolizaGenerada] [bigint] NOT NULL DEFAULT 0,
    [idMovimientoDetalleCxC] [bigint] NOT NULL DEFAULT 0,
    [idMoneda] [int] NULL,
    [tipodeCambio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipodeCambioDocumento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cuentaBancosTesoreria] [varchar](250) NULL,
    [idCuentaTesoreria] [int] NULL,
    [idCuentaVenta] [int] NULL
)
GO
CREATE TABLE [dbo].[tblActividadesPorMovimiento] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [codigoContable] [varchar](250) NULL,
    [centroCosto] [varchar](250) NULL
)
GO
CREATE VIEW [dbo].[tblCuentasTesoreria] AS SELECT n.id, n.clave, n.nombre, c.idTipoCuenta, c.codigoContable FROM tblCuentasTesoreriaNivel c INNER JOIN tblNiveles n ON n.id = c.idNivel
GO
-- #26 (n26b): deposit slips to send (CuentasPorCobrar/DEpositosEnviar's screen, BuscarDepositosEnviar, ImprimirDepositosEnviar[Rango]).
CREATE TABLE [dbo].[tblDepositosEnviar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [fecha] [datetime] NOT NULL,
    [idCobrador] [int] NULL,
    [estado] [int] NOT NULL DEFAULT 0,
    [comentarios] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblDepositosEnviarDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDepositoEnviar] [int] NOT NULL,
    [idBanco] [int] NULL,
    [concepto] [varchar](250) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipo] [int] NOT NULL DEFAULT 0
)
GO
-- #28 production: the finished product's quality ratings and the ratings of a post-production line (the verifier's SQL)
CREATE TABLE [dbo].[tblCalificadordeProductoTerminado] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [claveReferencia] [varchar](250) NULL,
    [valorMaximo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [valorMinimo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [referencia] [varchar](250) NULL,
    [observaciones] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblCalificaPostProduccionDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPostProduccionDetalle] [int] NULL,
    [idCalificadordeProductoTerminado] [int] NULL,
    [observaciones] [varchar](max) NULL,
    [referencia] [varchar](250) NULL,
    [valor] [decimal](18, 6) NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0,
    [fechaCalidad] [datetime] NULL
)
GO
-- #26 (n26b): the salesmen's routes (tblUsuarios.idRuta); a customer saved with a salesman takes the route's name and a
-- running number as its codigoRutaVenta (ServiciosCliente.ActualizarRutaVenta).
CREATE TABLE [dbo].[tblRutas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
-- #29 (n22b): the budgets of the projects' phases (015 Proyectos/AsignacionPresupuesto) per project account
CREATE TABLE [dbo].[tblAsignacionesPresupuestoProyectos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idProyecto] [int] NOT NULL,
    [idFaseProyecto] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblAsignacionesPresupuestoProyectosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idAsignacionPresupuestoProyecto] [bigint] NOT NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [idCuentaProyecto] [int] NULL,
    [concepto] [varchar](max) NULL,
    [importe] [decimal](18, 4) NOT NULL DEFAULT 0
)
GO
-- #29 (n22c): the expenses and time entries of the projects' phases against their budget lines (the project analysis' real amounts)
CREATE TABLE [dbo].[tblProyectosGastos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idProyecto] [int] NOT NULL,
    [idFaseProyecto] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblProyectosGastosDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idProyectoGasto] [int] NOT NULL,
    [idAsignacionPresupuestoProyectoDetalle] [bigint] NULL,
    [fecha] [datetime] NOT NULL,
    [concepto] [varchar](max) NULL,
    [costo] [decimal](18, 4) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblProyectosTiempos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idProyecto] [int] NOT NULL,
    [idFaseProyecto] [int] NOT NULL,
    [idUsuario] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblProyectosTiemposDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idProyectoTiempo] [int] NOT NULL,
    [idAsignacionPresupuestoProyectoDetalle] [bigint] NULL,
    [fecha] [datetime] NOT NULL,
    [actividad] [varchar](max) NULL,
    [cantidad] [decimal](18, 4) NOT NULL DEFAULT 0,
    [costo] [decimal](18, 4) NOT NULL DEFAULT 0,
    [importe] [decimal](18, 4) NOT NULL DEFAULT 0
)
GO
-- #27 (n32): the vehicle's entry order from a supplier's workshop (OrdenEntradaVehiculo; CuentasPorPagar/GrabarOrdenEntradaVehiculo)
CREATE TABLE [dbo].[tblOrdenEntradaVehiculo] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [clave] [bigint] NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [marcador] [int] NOT NULL DEFAULT 0,
    [idVehiculo] [int] NULL,
    [idChofer] [int] NULL,
    [idProveedor] [int] NULL,
    [contacto] [varchar](250) NULL,
    [telefono] [varchar](50) NULL,
    [actividadEquipo] [varchar](max) NULL,
    [estadoVehiculo] [varchar](max) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
-- #27 (n32): purchases cancelled after being paid (CompraCanceladaPagada; ServiciosCompraCanceladaPagada.Registar, Compras/ImprimirComprasCanceladasPagadas)
CREATE TABLE [dbo].[tblComprasCanceladasPagadas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoComprobante] [int] NULL,
    [serie] [varchar](50) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL,
    [fechaCancelacion] [datetime] NULL,
    [fechaMovimiento] [datetime] NULL,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importePagado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [folioOtroCargo] [varchar](50) NULL,
    [folioFactura] [varchar](50) NULL,
    [idProveedor] [int] NULL
)
GO
-- #22 (p22): the scheduler's marks (016 RespaldosService): articles whose zero stock was already mailed, the automatic
-- payment receipts' log and its daily mail, the CRM daily report's sends (tipo 2)
CREATE TABLE [dbo].[tblArticulosCerosEnviadosCorreo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idArticulo] [int] NOT NULL,
    [fechaEnviado] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblBitacoraGeneracionRecepcionPagosAutomatica] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [estado] [int] NOT NULL DEFAULT 0,
    [fechaPago] [datetime] NULL,
    [fechaEmision] [datetime] NULL,
    [error] [varchar](max) NULL,
    [idVenta] [bigint] NULL
)
GO
CREATE TABLE [dbo].[tblBitacoraGRPEnvioCorreos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [fecha] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblCrmEnviosCorreosAutomaticos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fechaEnvio] [datetime] NULL,
    [tipo] [int] NOT NULL DEFAULT 0
)
GO
-- #22 (p22): the users screen's catalogues: areas ("Grupos para totales", AreaEmpresa) and the free lists of its
-- Disponible combos (Disponible, by tipo and orden); Control/Eliminar deletes them through EliminarEmpresaSucursal
CREATE TABLE [dbo].[tblAreasEmpresa] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblDisponibles] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](250) NULL,
    [tipo] [int] NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0
)
GO
-- #22 (p22): the direct-printing queue that the direct-print utility reads and marks (Control/ObtenerComprobantes,
-- MarcarImpreso; ServiciosImpresionDirecta): the file to print per user, its printer, logo and reason
CREATE TABLE [dbo].[tblImpresionDirecta] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idUsuario] [int] NOT NULL,
    [ruta] [varchar](500) NULL,
    [impresa] [bit] NOT NULL DEFAULT 0,
    [impresora] [varchar](250) NULL,
    [logotipo] [varchar](250) NULL,
    [razonado] [varchar](max) NULL
)
GO
-- #22 (p22): the columns the generic search shows per entity (Control/ObtenerBusquedaGenericaColumnas,
-- GuardarActualizarBusquedaGenericaColumnas; 015 PopupBGOtrasOpciones): "1|0|1..." one flag per column
CREATE TABLE [dbo].[tblBusquedaGenericaColumnas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [columnas] [varchar](max) NULL
)
GO
-- #24 (p24): the log of prices authorised on a sale's lines (BitacoraControlDescuento; ServiciosVenta.Save, Ventas/GuardarParametrosAuditoriaDescuentos)
CREATE TABLE [dbo].[tblBitacoraControlDescuento] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idTipoComprobante] [int] NOT NULL,
    [idUsuarioElabora] [int] NOT NULL,
    [idUsuarioAutoriza] [int] NOT NULL,
    [idCliente] [int] NOT NULL,
    [idArticulo] [bigint] NOT NULL,
    [serie] [varchar](50) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [fecha] [datetime] NOT NULL,
    [precioAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioNuevo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diferencia] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #24 (p24): the invoices an automatic credit note relates (VentaNotaCreditoRelacionada; ServiciosVenta.Save, Ventas/ReporteNotasCreditoAutomaticas; the name as its SQL spells it)
CREATE TABLE [dbo].[tblVentsaNotasCreditosRelacionadas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idVenta] [bigint] NOT NULL,
    [serie] [varchar](50) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeDescuento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeDescuento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [diasEnPagar] [int] NOT NULL DEFAULT 0
)
GO
-- #24 (p24): the SN quoting screen's other options (CotizadorSNOtrasOpciones; Ventas/ObtenerCotizadorSNOtrasOpciones, GuardarActualizarCotizadorSNOtrasOpciones, GuardarParametrosCotizacionSN)
CREATE TABLE [dbo].[tblCotizadorSNOtrasOpciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [formatoCFD] [varchar](250) NULL,
    [idArticulo] [bigint] NULL,
    [formasPago] [varchar](max) NULL,
    [firma] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblCotizadorSNOtrasOpcionesDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCotizadorSNOtrasOpciones] [int] NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [idSubModulo] [int] NULL,
    [idMoneda] [int] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #24 (p24): the sales' other charges catalogue (OtroCargo; Ventas/ObtenerOtroCargoPorId, the sale's extra charge)
CREATE TABLE [dbo].[tblOtrosCargos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [etiqueta] [varchar](100) NULL,
    [tasa] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeCargo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [prorrateado] [bit] NOT NULL DEFAULT 0,
    [apareceTotales] [bit] NOT NULL DEFAULT 0,
    [aplicaComoCargo] [bit] NOT NULL DEFAULT 0,
    [afectaImporteTotal] [bit] NOT NULL DEFAULT 0,
    [tomarTotal] [bit] NOT NULL DEFAULT 0,
    [porPorcentaje] [bit] NOT NULL DEFAULT 0
)
GO
-- #24 (p24): the PUE invoices' cancellation setting (ConfiguracionCfdiPUE; Ventas/ObtenerConfiguracionCfdiPueCancelar, GuardarConfiguracionCfdiPueCancelar)
CREATE TABLE [dbo].[tblConfiguracionCfdiPUE] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [empresas] [varchar](max) NULL
)
GO
-- #27 (p27): the credit invoices collected in a cash close (CorteCajaFacturasCreditos; 015 Ventas/CorteCajaFacturasCredito, compras/GuardarParametrosCorteCajaFacturasCredito)
CREATE TABLE [dbo].[tblCortesCajaFacturasCredito] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCorteCaja] [bigint] NOT NULL,
    [factura] [varchar](50) NULL,
    [efectivoCheque] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tarjeta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [transferencia] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #27 (p27): suppliers' counter-receipts and their invoices (ContraRecibo, ContraReciboDetalle; CuentasPorPagar/GuardarActualizarContraRecibo, buscarContraRecibo, ImprimirContraRecibo)
CREATE TABLE [dbo].[tblContraRecibos] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [clave] [bigint] NOT NULL DEFAULT 0,
    [idProveedor] [int] NULL,
    [fecha] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblContraRecibosDetalles] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idContraRecibo] [bigint] NOT NULL,
    [facturaProveedor] [varchar](50) NULL,
    [fechaFacturaDetalle] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observacion] [varchar](500) NULL
)
GO
-- #27 (p27): the payables account of suppliers' advances (CuentasPorPagar/ObtenerAnticiposDisponibles reads idCuentaAnticipo)
CREATE TABLE [dbo].[tblConfiguracionAplicacionAnticiposCXP] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCuentaAnticipo] [int] NULL
)
GO
-- #27 (p27): the medical data of purchases, its patients and catalogues (InformacionMedicaCompra*, tblDocumentosComprasEmitidos.idInformacionMedica; Compras/ActualizarInformacionMedicaCompra, the purchase read of ServiciosCompra)
CREATE TABLE [dbo].[tblInformacionMedicaCompra] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [paciente] [varchar](250) NULL,
    [afiliacion] [varchar](100) NULL,
    [ingreso] [datetime] NULL,
    [egreso] [datetime] NULL,
    [fecha] [datetime] NULL,
    [fechaAnio] [int] NOT NULL DEFAULT 0,
    [fechaMes] [int] NOT NULL DEFAULT 0,
    [diagnostico] [varchar](max) NULL,
    [idCategoria] [int] NULL,
    [idClase] [int] NULL,
    [idTipo] [int] NULL,
    [idEspecialidad] [int] NULL,
    [idGrupo] [int] NULL,
    [aplicado] [bit] NOT NULL DEFAULT 0,
    [notas] [varchar](max) NULL,
    [fechaRecepcion] [datetime] NULL,
    [descuento] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblInformacionMedicaCompraPaciente] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idInformacionMedicaCompra] [int] NULL,
    [nombre] [varchar](250) NULL,
    [afiliacion] [varchar](100) NULL,
    [ingreso] [datetime] NULL,
    [egreso] [datetime] NULL,
    [diagnostico] [varchar](max) NULL,
    [idTipo] [int] NULL,
    [idCategoria] [int] NULL,
    [idClase] [int] NULL,
    [importesSinDescuento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descuento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [subtotal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblInformacionMedicaCompraTipo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblInformacionMedicaCompraCategoria] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblInformacionMedicaCompraClase] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblInformacionMedicaCompraEspecialidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblInformacionMedicaCompraGrupo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [ordenado] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
-- #27 (p27): the freight by piece of a purchase's extra charge (CargoFletePorPieza; the purchase read of ServiciosCompra.BuscarCompraPorEmpresaSucursalSQL)
CREATE TABLE [dbo].[tblCargoFletePorPieza] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCargoExtra] [int] NOT NULL,
    [idArticulo] [bigint] NULL,
    [piezas] [decimal](18, 6) NULL,
    [importeKilo] [decimal](18, 6) NULL,
    [importe] [decimal](18, 6) NULL,
    [total] [decimal](18, 6) NULL
)
GO
-- #27 (p27): the profit of each article category in a price list (ListaPrecioCategoriaUtilidad; the price list prints of ServiciosMantenimientoDetalleDeListaDePrecio/DeCosto)
CREATE TABLE [dbo].[tblListaDePreciosCategoriaUtilidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idListaPrecio] [int] NOT NULL,
    [idCategoria] [int] NULL,
    [utilidad] [varchar](50) NULL
)
GO
-- #27 (p27): shipping platforms, their conditions and routes (Plataforma, CondicionPlataforma, RutaPlataforma; Compras/ImprimirPlataformas, ImprimirRutasPlataformas)
CREATE TABLE [dbo].[tblCondicionesPlataformas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblPlataformas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [numeroEconomico] [varchar](50) NULL,
    [placas] [varchar](50) NULL,
    [esRentada] [varchar](50) NULL,
    [marca] [varchar](100) NULL,
    [idCondicion] [int] NULL,
    [observaciones] [varchar](max) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblRutasPlataformas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [lunes] [bit] NOT NULL DEFAULT 0,
    [martes] [bit] NOT NULL DEFAULT 0,
    [miercoles] [bit] NOT NULL DEFAULT 0,
    [jueves] [bit] NOT NULL DEFAULT 0,
    [viernes] [bit] NOT NULL DEFAULT 0,
    [sabado] [bit] NOT NULL DEFAULT 0,
    [domingo] [bit] NOT NULL DEFAULT 0,
    [esOrigen] [bit] NOT NULL DEFAULT 0,
    [esDestino] [bit] NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
-- #27 (p27): platforms' shipments, their destination branches, goods received, history and related purchases and sales (EnvioPlataforma and its children; ServiciosEnvioPlataforma, Compras' platform actions)
CREATE TABLE [dbo].[tblEnviosPlataformas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresaOrigen] [int] NULL,
    [idSucursalOrigen] [int] NULL,
    [idEmpresaDestino] [int] NULL,
    [idSucursalDestino] [int] NULL,
    [fechaRegistro] [datetime] NULL,
    [estaBloqueado] [bit] NOT NULL DEFAULT 0,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [idPlataforma] [int] NULL,
    [observaciones] [varchar](max) NULL,
    [enCurso] [bit] NOT NULL DEFAULT 0,
    [fechaSalidaPuerto] [datetime] NULL,
    [fechaRecepcionPuertoDestino] [datetime] NULL,
    [fechaSucursalDestinoVaAlPuerto] [datetime] NULL,
    [fechaSucursalDestinoReparteMercancia] [datetime] NULL,
    [fechaSucursalDestinEnviaPlataformaAlPuerto] [datetime] NULL,
    [fechaPlataformaLlegaPuertoParaRegresar] [datetime] NULL,
    [fechaSucursalDestinoRegresaPlataformaAlPuertoOrigen] [datetime] NULL,
    [fechaPuertoRegresaPlataforma] [datetime] NULL,
    [fechaPlataformaLlegaDeRegreso] [datetime] NULL,
    [estado1] [varchar](100) NULL,
    [estado2] [varchar](100) NULL,
    [estado3] [varchar](100) NULL,
    [estado4] [varchar](100) NULL,
    [estado5] [varchar](100) NULL,
    [estado6] [varchar](100) NULL,
    [estado7] [varchar](100) NULL,
    [estado8] [varchar](100) NULL,
    [estado9] [varchar](100) NULL,
    [estado10] [varchar](100) NULL,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [codigoUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblEnviosPlataformaSucursalFinalDestino] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEnvioPlataforma] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [observaciones] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblMercanciaRepartidaSucursales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEnvioPlataforma] [int] NOT NULL,
    [idSucursal] [int] NULL,
    [fechaSucursalRecibe] [datetime] NULL,
    [observaciones] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblHistoricoModificacionesEnvioPlataforma] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEnvioPlataforma] [int] NOT NULL,
    [fecha] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [idUsuario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblEnviosPlataformasComprasRelacionadas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEnvioPlataforma] [int] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipoComprobante] [int] NULL,
    [serie] [varchar](50) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblEnviosPlataformasVentasRelacionadas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEnvioPlataforma] [int] NOT NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipoComprobante] [int] NULL,
    [serie] [varchar](50) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NULL
)
GO
-- #27 (p27): the platforms' shipments' settings (ConfiguracionEnvioPlataforma; Compras/GuardarConfigPlataformas, ObtenerProcesosPlataformas, ImprimirEnvioPlataforma)
CREATE TABLE [dbo].[tblConfiguracionEnvioPlataforma] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nDiasPuertoDestino] [int] NOT NULL DEFAULT 0,
    [nDiasSucursalVaAlPuerto] [int] NOT NULL DEFAULT 0,
    [nDiasSucursalEnviaASucursales] [int] NOT NULL DEFAULT 0,
    [nDiasSucursalDestinoRecibeMercancia] [int] NOT NULL DEFAULT 0,
    [nDiasDevolverPlataforma] [int] NOT NULL DEFAULT 0,
    [nDiasPlataformaLlegaCiudadDelPuerto] [int] NOT NULL DEFAULT 0,
    [nDiasPlataformaLLegaAlPuertoParaRegresar] [int] NOT NULL DEFAULT 0,
    [nDiasPuertoRegresaPlataformaAlOrigen] [int] NOT NULL DEFAULT 0,
    [nDiasPlataformaLlegaAlOrigen] [int] NOT NULL DEFAULT 0,
    [texto1] [varchar](500) NULL,
    [texto2] [varchar](500) NULL,
    [texto3] [varchar](500) NULL,
    [texto4] [varchar](500) NULL,
    [texto5] [varchar](500) NULL,
    [texto6] [varchar](500) NULL,
    [texto7] [varchar](500) NULL,
    [texto8] [varchar](500) NULL,
    [texto9] [varchar](500) NULL,
    [texto10] [varchar](500) NULL,
    [usuario1] [varchar](500) NULL,
    [usuario2] [varchar](500) NULL,
    [usuario3] [varchar](500) NULL,
    [usuario4] [varchar](500) NULL,
    [usuario5] [varchar](500) NULL,
    [usuario6] [varchar](500) NULL,
    [usuario7] [varchar](500) NULL,
    [usuario8] [varchar](500) NULL,
    [usuario9] [varchar](500) NULL
)
GO
-- #29 (p29): loyalty cards' points movements and their lines (MovimientoTarjeta, MovimientosTarjetaDetalle; the CRM's SQL columns)
CREATE TABLE [dbo].[tblMovimientoTarjeta] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTarjeta] [bigint] NULL,
    [fecha] [datetime] NULL,
    [fechaCancelado] [datetime] NULL,
    [folio] [int] NOT NULL DEFAULT 0,
    [idVenta] [bigint] NOT NULL DEFAULT 0,
    [cantidadTotalPuntos] [int] NOT NULL DEFAULT 0,
    [cargoAbono] [bit] NOT NULL DEFAULT 0,
    [idUsuarioProceso] [int] NULL,
    [observaciones] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblMovimientosTarjetaDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idMovimientosTarjeta] [int] NULL,
    [fecha] [datetime] NULL,
    [fechaCancelado] [datetime] NULL,
    [idArticulo] [bigint] NULL,
    [idMovimientoInventarioDetalle] [bigint] NULL,
    [cantidad] [int] NOT NULL DEFAULT 0,
    [cantidadCargo] [int] NOT NULL DEFAULT 0,
    [cantidadAbono] [int] NOT NULL DEFAULT 0,
    [puntosUnitario] [int] NOT NULL DEFAULT 0,
    [totalPuntos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [referenciaManual] [varchar](250) NULL
)
GO
-- #29 (p29): the contacts of users (Crm/ObtenerCorreoVendedor, the production's e-mails) and of projects (Contacto)
CREATE TABLE [dbo].[tblContactosUsuarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idContacto] [int] NOT NULL,
    [idUsuario] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblContactosProyectos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idContacto] [int] NOT NULL,
    [idProyecto] [int] NOT NULL
)
GO
-- #29 (p29): bank layout files of scheduled transfers (ArchivoLayoutTransferencia; Tesoreria/GenerarArhivoLayoutBanco)
CREATE TABLE [dbo].[tblArchivosLayoutTransferencia] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [fecha] [datetime] NULL,
    [idUsuario] [int] NULL,
    [contenido] [varchar](max) NULL,
    [nombreAltaProveedores] [varchar](250) NULL,
    [contenidoAltaProveedores] [varchar](max) NULL
)
GO
-- #29 (p29): rental movements of a rental invoice's articles (MovimientoRenta; written when its exit document is issued)
CREATE TABLE [dbo].[tblMovimientoRenta] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idFactura] [bigint] NOT NULL DEFAULT 0,
    [idDocumentoSalidaEntrada] [bigint] NOT NULL DEFAULT 0,
    [idArticulo] [bigint] NOT NULL DEFAULT 0,
    [esEntrada] [bit] NOT NULL DEFAULT 0,
    [esSalida] [bit] NOT NULL DEFAULT 0,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL
)
GO
-- #29 (p29): delivery satisfaction surveys and their questions (EncuestasSatisfaccionEntrega, PreguntaEncuestaSatisfaccionEntrega; the survey print's SQL columns)
CREATE TABLE [dbo].[tblPreguntaEncuestaSatisfaccionEntrega] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [saleEnEncuesta] [bit] NOT NULL DEFAULT 0,
    [tipoSiNO] [bit] NOT NULL DEFAULT 0,
    [tipoCalifica110] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblEncuestasSatisfaccionEntrega] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCliente] [int] NULL,
    [idPersonaEntrega] [int] NULL,
    [idDocumentoEntrega] [bigint] NOT NULL DEFAULT 0,
    [serieDocumentoEntrega] [varchar](50) NULL,
    [folioDocumentoEntrega] [bigint] NOT NULL DEFAULT 0,
    [personaRecibe] [varchar](250) NULL,
    [idPreguntaEncuesta] [int] NULL,
    [califica110] [int] NOT NULL DEFAULT 0,
    [calificaSiNo] [bit] NOT NULL DEFAULT 0,
    [porqueCalificaAsi] [varchar](max) NULL
)
GO
-- #29 (p29): the visit a salesman has started and not yet saved (Crm/GrabarVisitaEnEspera, ObtenerVisitaEnEspera, EliminarVisitaEnEspera)
CREATE TABLE [dbo].[tblVisitasEnEspera] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idUsuario] [int] NOT NULL,
    [fechaInicioVisita] [datetime] NULL
)
GO
-- #25 (p25): the forecast periods (ProyeccionesParaPronosticos; ServiciosVentasPeriodos, Ventas/ObtenerAcumuladosSucursalProducto)
CREATE TABLE [dbo].[tblProyeccionesParaPronosticos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [numero] [int] NOT NULL DEFAULT 0,
    [fechaInicial] [datetime] NOT NULL,
    [fechaFinal] [datetime] NOT NULL,
    [nombre] [varchar](20) NULL,
    [mesProyeccion] [int] NOT NULL DEFAULT 0,
    [annoProyeccion] [int] NOT NULL DEFAULT 0
)
GO
-- #25 (p25): the production's proportions by destination (Ventas/ObtenerProduccionParaCalculodeProporcion) and the sales split
-- by them (Ventas/GenerarPolizaEspecialVentasPorProporciondeProduccion)
CREATE TABLE [dbo].[tblDispersiondeProduccionPorDestinoProporcion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idUsuarioElaboro] [int] NULL,
    [fechaProduccion] [datetime] NOT NULL,
    [fechaProduccionHasta] [datetime] NOT NULL,
    [fechaGenera] [datetime] NOT NULL,
    [idLinea] [int] NULL,
    [lineaImpresion] [varchar](250) NULL,
    [numeroNivelLinea] [int] NOT NULL DEFAULT 0,
    [claveLinea] [int] NOT NULL DEFAULT 0,
    [nombreLinea] [varchar](250) NULL,
    [idOrigenDestinoAlterno] [int] NULL,
    [claveODA] [int] NOT NULL DEFAULT 0,
    [nombreODA] [varchar](250) NULL,
    [idArticulo] [bigint] NULL,
    [claveArticulo] [varchar](250) NULL,
    [nombreArticulo] [varchar](250) NULL,
    [cantidadFacturacionRemision] [decimal](18, 6) NOT NULL DEFAULT 0,
    [proporcionProduccionDestino] [decimal](18, 6) NOT NULL DEFAULT 0,
    [totalProduccionDestino] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblDispersiondeVentasPorDestino] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCliente] [int] NULL,
    [cuentaContableCliente] [varchar](250) NULL,
    [centroCostosCliente] [varchar](250) NULL,
    [idUsuarioElaboro] [int] NULL,
    [idTipoDocumento] [int] NULL,
    [serieDocumento] [varchar](250) NULL,
    [folioDocumento] [bigint] NOT NULL DEFAULT 0,
    [fechaEmision] [datetime] NOT NULL,
    [fechaEmisionDesde] [datetime] NOT NULL,
    [fechaEmisionHasta] [datetime] NOT NULL,
    [idArticulo] [bigint] NULL,
    [claveArticulo] [varchar](250) NULL,
    [nombreArticulo] [varchar](250) NULL,
    [cuentaContableVentas] [varchar](250) NULL,
    [cuentaContableDescuentos] [varchar](250) NULL,
    [idOrigenDestinoAlterno] [int] NULL,
    [cuentaContableODA] [varchar](250) NULL,
    [centroCostosODA] [varchar](250) NULL,
    [idActividad] [int] NULL,
    [idCategoria] [int] NULL,
    [cuentaContableCategoria] [varchar](250) NULL,
    [centroCostosCategoria] [varchar](250) NULL,
    [idLinea] [int] NULL,
    [claveLinea] [int] NOT NULL DEFAULT 0,
    [nombreLinea] [varchar](250) NULL,
    [centroCostosLinea] [varchar](250) NULL,
    [cantidadFacturacionRemision] [decimal](18, 6) NOT NULL DEFAULT 0,
    [proporcionProduccionDestino] [decimal](18, 6) NOT NULL DEFAULT 0,
    [precioFacturaRemision] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeOriginal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [polizaGenerada] [bit] NOT NULL DEFAULT 0,
    [procesada] [bit] NOT NULL DEFAULT 0,
    [idPolizaGenerada] [bigint] NOT NULL DEFAULT 0,
    [idMoneda] [int] NULL,
    [tipodeCambioDocumento] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #25 (p25): the sales report designer's reports and their contents, orders and filters (Ventas/ObtenerReporteVenta)
CREATE TABLE [dbo].[tblReportesVentas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [reporte] [varchar](250) NULL,
    [tieneRangoFechas] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblContenidosDetalleVenta] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL,
    [idReporteVenta] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblOrdenadosPrimeroDetalleVenta] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL,
    [idReporteVenta] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblDespuesPorDetalleVenta] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL,
    [idReporteVenta] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblFiltrosDetalleVenta] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL,
    [idReporteVenta] [int] NOT NULL
)
GO
-- #25 (p25): the sellers' monthly bonus goals and their settings (Ventas/ObtenerBonoVendedor, GuardarBonoVendedor,
-- AutorizarBonoVendedor, BonoVendedorDetalleEliminar, ObtenerConfiguracionBonoVendedor, GuardarConfiguracionBonoVendedor)
CREATE TABLE [dbo].[tblBonoVendedorUnidad] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](100) NULL
)
GO
CREATE TABLE [dbo].[tblBonoVendedor] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [anio] [int] NOT NULL DEFAULT 0,
    [mes] [int] NOT NULL DEFAULT 0,
    [idUsuario] [int] NOT NULL,
    [carteraCredito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [clientesActivos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [clientesNuevos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [margenUtilidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [autorizado] [bit] NOT NULL DEFAULT 0,
    [idAutorizoUsuario] [int] NULL,
    [autorizoFecha] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblBonoVendedorDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idBonoVendedor] [int] NOT NULL,
    [idLinea] [int] NOT NULL,
    [presupuesto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idUnidad] [int] NULL
)
GO
CREATE TABLE [dbo].[tblBonoVendedorConfiguracion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clientesActivos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [clientesNuevos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [carteraCredito] [decimal](18, 6) NOT NULL DEFAULT 0,
    [margenUtilidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [alta] [datetime] NULL,
    [cambio] [datetime] NULL,
    [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [idPersona] [int] NULL
)
GO
CREATE TABLE [dbo].[tblBonoVendedorConfiguracionDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idBonoVendedorConfiguracion] [int] NOT NULL,
    [idLinea] [int] NULL,
    [ponderacion] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #25 (p25): the sellers' commission percentages by line (Ventas/ObtenerComisionPorLineaVendedor, GuardarActualizarPorcentajePorLinea,
-- AplicarCambioComisionPorLineaVendedor, ImportarPorcentajeComisionesPorLineaVendedor)
CREATE TABLE [dbo].[tblPorcentajesComisionPorLineaVendedor] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [idVendedor] [int] NOT NULL,
    [idLinea] [int] NOT NULL,
    [porcentaje] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #25 (p25): the drivers' skills with the vehicles and their levels (Vehiculos/ImprimirPersonalHabilidades)
CREATE TABLE [dbo].[tblNivelHabilidadesChofer] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblHabilidadesChofer] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idChofer] [int] NOT NULL,
    [idVehiculo] [int] NULL,
    [idNivelHabilidadChofer] [int] NULL,
    [observaciones] [varchar](max) NULL
)
GO
-- #25 (p25): the reasons of the material returned from deliveries (Ventas/GuardarParametrosDevolucionCargaEntrega,
-- GenerarImpresiondeVerificadordeDevoluciones, ObtenerListadeMotivosdeDevolucion)
CREATE TABLE [dbo].[tblMotivoRegresoMaterial] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
-- #25 (p25): the articles of a load's delivery and the requisitions they serve (CargaEntregaDetalle,
-- CargaEntregaDetalleRequisicion; Vehiculos/VerificadorFacturasEntregadasCargaEntrega, Ventas/GuardarParametrosVerificadorBitacoraEmbarque)
CREATE TABLE [dbo].[tblCargaEntregaDetalle] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCargaEntrega] [int] NOT NULL,
    [comprobanteDetalleId] [bigint] NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [idArticulo] [bigint] NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadOriginal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idUnidadMedida] [int] NULL,
    [otrasConversiones] [varchar](max) NULL,
    [idConversionUnidad1] [int] NULL,
    [idConversionUnidad2] [int] NULL,
    [idConversionUnidad3] [int] NULL,
    [idConversionUnidad4] [int] NULL,
    [conversionValor1] [decimal](18, 6) NULL,
    [conversionValor2] [decimal](18, 6) NULL,
    [conversionValor3] [decimal](18, 6) NULL,
    [conversionValor4] [decimal](18, 6) NULL,
    [conversionOpcion] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblCargaEntregaDetalleRequisicion] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [cargaEntregaDetalleId] [bigint] NOT NULL,
    [idRequisicion] [bigint] NULL,
    [idSucursalRequisicion] [int] NULL,
    [cantidadRequisicion] [decimal](18, 6) NOT NULL DEFAULT 0,
    [serieRequisicion] [varchar](50) NULL,
    [folioRequisicion] [bigint] NOT NULL DEFAULT 0,
    [idUnidadMedida] [int] NULL,
    [entregaFinalizada] [bit] NOT NULL DEFAULT 0
)
GO
-- #25 (p25): the articles that leave and come back with a load's vehicle (SalidaEntradaVehiculoCargaEntregaDetalle;
-- Ventas/BuscarSalidaEntradaVehiculoPorFolio, GuardarParametrosSalidasyEntradasVehiculoCargaEntrega, GuardarParametrosSalidayEntradaVehiculoCEFacturas)
CREATE TABLE [dbo].[tblSalidaEntradaVehiculoCargaEntregaDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idSalidaEntradaVehiculoCargaEntrega] [bigint] NOT NULL,
    [idArticulo] [bigint] NULL,
    [cantidadSalida] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEntrada] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idUnidadMedida] [int] NULL,
    [comentario] [varchar](500) NULL
)
GO
-- #23 (p23): the cost-centre classes and those of an account (CuentaContable.ClaseCentroCosto; Contabilidad/TieneCentroCosto, the SDK's entry import), the special
-- ordering of a template's entry (PolizaOrdenadoEspecial; deleted with its template by Control/EliminarNivelTree), the
-- SAT's payment methods that Fiscal/ActualizarMetodosPagoSAT gives each payment method, the ISR tariff of the ISR
-- calculator (TarifaISR; Contabilidad/ImprimirCalculoISR), the purchase series' entry settings (GenerarPolizaCatalogo, read by
-- the automatic entry of a cancelled purchase, ServiciosGenerarPolizaCatalogo.ObtenerConfiguracionCompras)
CREATE TABLE [dbo].[tblClasesCentrosCostos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblClaseCentroCostoCuentasContables] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCuentaContable] [int] NOT NULL,
    [idClaseCentroCosto] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblPolizaOrdenadosEspeciales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPolizaGenerar] [int] NOT NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [cuenta] [varchar](300) NULL,
    [esTotales] [bit] NOT NULL DEFAULT 0,
    [esDebe] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblMetodosPagoSAT] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](10) NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTarifaISR] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [anio] [int] NOT NULL DEFAULT 0,
    [limiteInferior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [limiteSuperior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cuotaFija] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeExcedente] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblGenerarPolizaCatalogo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [generar] [bit] NOT NULL DEFAULT 0,
    [idPolizaGenerar] [int] NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idTipoPoliza] [int] NULL,
    [conceptoGeneral] [varchar](250) NULL,
    [conceptoRenglon] [varchar](250) NULL,
    [polizaDelDia] [bit] NOT NULL DEFAULT 0,
    [polizaDelEjercicio] [bit] NOT NULL DEFAULT 0,
    [opcional] [bit] NOT NULL DEFAULT 0
)
GO
-- #28 (p28): work orders (OrdenDeTrabajo and its lines, settings, technicians, calibrations, service kinds; ProduccionController.4/.5, ServiciosOrdenDeTrabajo)
CREATE TABLE [dbo].[tblOrdenesDeTrabajo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [idCliente] [int] NULL,
    [fecha] [datetime] NULL,
    [idElaboradoPor] [int] NULL,
    [idCalibracion] [int] NULL,
    [idTipoServicio] [int] NULL,
    [cotizar] [bit] NOT NULL DEFAULT 0,
    [idOtraDireccion] [int] NULL,
    [idRelacionadosDetalle] [varchar](max) NULL,
    [facturado] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblOrdenesTrabajoDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idOrdenTrabajo] [int] NOT NULL,
    [idRelacionadoDetalle] [varchar](max) NULL,
    [trajoEquipo] [varchar](max) NULL,
    [terminado] [bit] NOT NULL DEFAULT 0,
    [idUsuarioTerminoTablero] [int] NOT NULL DEFAULT 0,
    [terminadoEnTablero] [bit] NOT NULL DEFAULT 0,
    [facturadoEn] [varchar](100) NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [facturado] [bit] NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cargador] [bit] NOT NULL DEFAULT 0,
    [fechaEntrega] [datetime] NULL,
    [fechaSiguienteServicio] [datetime] NULL,
    [estatus] [bit] NOT NULL DEFAULT 0,
    [ordenesDeServicio] [varchar](max) NULL,
    [idTecnico] [int] NULL,
    [equipo] [varchar](250) NULL,
    [marca] [varchar](250) NULL,
    [modelo] [varchar](250) NULL,
    [numeroSerie] [varchar](250) NULL,
    [capacidad] [varchar](250) NULL,
    [observaciones] [varchar](max) NULL,
    [problema] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblConfiguracionOrdenTrabajo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombreFormato] [varchar](250) NULL,
    [nombreFormatoVerificador] [varchar](250) NULL,
    [numeroDias] [int] NOT NULL DEFAULT 0,
    [copias] [varchar](250) NULL,
    [meses] [int] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NOT NULL DEFAULT 0,
    [idSucursal] [int] NOT NULL DEFAULT 0,
    [tipoComprobante] [int] NOT NULL DEFAULT 0,
    [serie] [varchar](50) NULL,
    [nombreArticulo] [varchar](250) NULL,
    [idEmpresa2] [int] NOT NULL DEFAULT 0,
    [idSucursal2] [int] NOT NULL DEFAULT 0,
    [tipoComprobante2] [int] NOT NULL DEFAULT 0,
    [serie2] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblTecnicos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblCalibraciones] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTipoServicioOrdenTrabajo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [claveArticulo] [varchar](50) NULL
)
GO
-- #28 (p28): direct and indirect production costs and their movements, kinds and places of finished product (CostoDirectosIndirectosMovimientoDetalleDAO, ProduccionUnitariaDAO)
CREATE TABLE [dbo].[tblCostoDirectoIndirecto] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [tipoCosto] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [descripcion] [varchar](max) NULL,
    [costoUnitario] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idUnidadMedida] [int] NULL
)
GO
CREATE TABLE [dbo].[tblTipoProductoTerminado] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [descripcion] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblUbicacionProductoTerminado] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [descripcion] [varchar](max) NULL,
    [idCuentaInventario] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCostoDirectosIndirectosMovimientoDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [fecha] [datetime] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [idCostoDirectoIndirecto] [int] NULL,
    [idProveedor] [int] NULL,
    [idBanco] [int] NULL,
    [numerodeCheque] [varchar](50) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeACosto] [decimal](18, 6) NOT NULL DEFAULT 0,
    [recibioPago] [varchar](250) NULL,
    [idTipoProducto] [int] NULL,
    [idUbicacionProductoTerminado] [int] NULL,
    [unidadesEstimadas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descripcionGasto] [varchar](max) NULL
)
GO
-- #28 (p28): causes of a difference in an audit count (CausadeDiferencia; ServiciosMovimientosInventarioFisicoAuditoria)
CREATE TABLE [dbo].[tblCausadeDiferencia] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
-- #28 (p28): the stock kardex by supplier (KardexProveedor; ServiciosMovimientoInventario.22/.23/.25/.26)
CREATE TABLE [dbo].[tblKardexProveedor] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCuentaInventario] [int] NULL,
    [idProveedor] [int] NULL,
    [idArticulo] [int] NULL,
    [idMovimientoInventarioDetalle] [bigint] NULL,
    [fecha] [datetime] NULL,
    [fechaCancelado] [datetime] NULL,
    [cantidadEntrada] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadSalida] [decimal](18, 6) NOT NULL DEFAULT 0,
    [existencia] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idEntradaAfecta] [bigint] NULL
)
GO
-- #28 (p28): the states of a unit production (EstatusProduccion; ProduccionUnitariaDAO, ServiciosProduccionUnitaria)
CREATE TABLE [dbo].[tblEstatusProduccion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [descripcion] [varchar](max) NULL
)
GO
-- #28 (p28): the log of the global average cost applied by company (ArticuloCosteoDAO.18/.19; Inventarios/ObtenerBitacoraCostoPromedioGloal)
CREATE TABLE [dbo].[tblBitacoraPromedioGlobalPorEmpresa] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCuentaInventario] [int] NOT NULL,
    [fechaAfectada] [datetime] NULL,
    [articulo] [varchar](50) NULL,
    [categorias] [varchar](max) NULL,
    [sucursalesaExcluir] [varchar](max) NULL,
    [idUsuario] [int] NOT NULL,
    [promedioGlobalGenerado] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechadeAplicacion] [datetime] NULL,
    [costoPromedioActual] [decimal](18, 6) NOT NULL DEFAULT 0,
    [existenciaSucursal] [decimal](18, 6) NULL
)
GO
-- #28 (p28): the articles post-production uses as supplies, raw material or products (ProduccionInsumos; Produccion/SaveProduccionInsumosSL)
CREATE TABLE [dbo].[tblProduccionInsumos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idArticulo] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [observaciones] [varchar](max) NULL,
    [orden] [int] NOT NULL DEFAULT 0,
    [idCuentaInventario] [int] NULL,
    [tipoProductoProduccion] [int] NOT NULL DEFAULT 0
)
GO
-- #28 (p28): lots set aside for post-production components in process (LotesMovimientosDetalleEnProceso; ServiciosPostProduccionComponentesDetalle, ServiciosProduccionUnitaria)
CREATE TABLE [dbo].[tblLotesMovimientosDetalleEnProceso] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idLote] [bigint] NULL,
    [idMovimientoCompraDetalle] [bigint] NULL,
    [idMovimientoInventarioDetalle] [bigint] NULL,
    [idMovimientoInventarioFisicoDetalle] [bigint] NULL,
    [idProduccionComponentesDetalle] [int] NULL,
    [fecha] [datetime] NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0
)
GO
-- #26 (p26): the kinds of receivables account (TipoCuentaPorCobrar; tblCuentasDeCuentasPorCobrar.idTipoCuentaPorCobrar, ServiciosMovimientoCXC.ObtenerTotalAnticipo)
-- and the returned cheques' history (ChequeDevueltoHistorial; CuentasPorCobrar/ImprimirChequesDevueltos)
CREATE TABLE [dbo].[tblTiposCuentasPorCobrar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblChequeDevueltoHistorial] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idUsuario] [int] NOT NULL,
    [idCliente] [int] NOT NULL,
    [fecha] [datetime] NOT NULL,
    [idBanco] [int] NOT NULL,
    [idCuentaBancaria] [int] NOT NULL,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [iva] [decimal](18, 6) NOT NULL DEFAULT 0,
    [referencia] [varchar](250) NULL
)
GO
-- #26 (p26): the customers' kinds (TipoCliente, the customer screen's catalogue) and the kinds' groups (TipoClienteTipo)
CREATE TABLE [dbo].[tblTiposClientes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idTipo] [int] NULL,
    [codigoContable] [varchar](250) NULL,
    [descuentoFinanciero] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cuentasVentas] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblTiposClientesTipos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
-- #26 (p26): the customer's bank accounts (CuentaBancariaCliente, the customer screen's catalogue filtered by Cliente.Id)
CREATE TABLE [dbo].[tblCuentasBancariasClientes] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idBanco] [int] NULL,
    [numeroCuenta] [varchar](50) NULL,
    [idCliente] [int] NULL
)
GO
-- #26 (p26): the customers' regions (Region, the customer screen's catalogue; tblClientes.idRegion; the deliveries and the consignees' import read them)
CREATE TABLE [dbo].[tblRegionesCliente] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
-- #26 (p26b): the collector's daily and its lines (DiarioCobrador, DiarioCobradorDetalle; the screen's generic save)
CREATE TABLE [dbo].[tblDiariosCobradores] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idCobrador] [int] NULL,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [fecha] [datetime] NOT NULL
)
GO
CREATE TABLE [dbo].[tblDiariosCobradoresDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idDiarioCobrador] [int] NOT NULL,
    [idTipoComprobante] [int] NULL,
    [serie] [varchar](50) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0,
    [idCliente] [int] NULL,
    [emision] [datetime] NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [tipo] [int] NOT NULL DEFAULT 0,
    [concepto] [varchar](250) NULL,
    [tipoDetalle] [varchar](50) NULL
)
GO
-- #26 (p26b): the receivables report designer's content, order and filter options (ReporteCuentaPorCobrar's lists)
CREATE TABLE [dbo].[tblContenidosDetalleCuentaPorCobrar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idReporteCuentaPorCobrar] [int] NULL
)
GO
CREATE TABLE [dbo].[tblOrdenadosPrimeroDetalleCuentaPorCobrar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idReporteCuentaPorCobrar] [int] NULL
)
GO
CREATE TABLE [dbo].[tblDespuesPorDetalleCuentaPorCobrar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idReporteCuentaPorCobrar] [int] NULL
)
GO
CREATE TABLE [dbo].[tblFiltrosDetalleCuentaPorCobrar] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [idReporteCuentaPorCobrar] [int] NULL
)
GO
-- #25 (q25): where a delivery was handed over (UbicacionEntregadoPor, 015 ConsultaFirmasdeRecibidoPorDocumento's catalogue) and the
-- articles returned from a delivered sale, as the mobile delivery writes them (Ventas/GenerarImpresiondeVerificadordeDevoluciones)
CREATE TABLE [dbo].[tblUbicacionEntregadoPor] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblArticulosDevolucionMovil] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idDocumento] [int] NOT NULL,
    [serie] [varchar](10) NULL,
    [folio] [bigint] NOT NULL,
    [idArticulo] [bigint] NOT NULL,
    [cantidadDevuelta] [decimal](18, 6) NOT NULL DEFAULT 0,
    [fechaDevolucion] [datetime] NOT NULL
)
GO
-- #22 (q22b): the offline branch's marks, read by Configuracion/ActualizarClientesComprobantesOffline (customers and sales made
-- offline, modificadoOffline; the central's received ones, actualizadoOffline) and ImprimirDiarioVentasSinInternet (the folios)
ALTER TABLE [dbo].[tblClientes] ADD [modificadoOffline] [bit] NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblClientes] ADD [actualizadoOffline] [bit] NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblDocumentosVentasEmitidos] ADD [modificadoOffline] [bit] NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblDocumentosVentasEmitidos] ADD [actualizadoOffline] [bit] NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblDocumentosVentasEmitidos] ADD [folioGenerado] [bigint] NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblDocumentosVentasEmitidos] ADD [folioRecibido] [bigint] NOT NULL DEFAULT 0
GO
-- #23 (q23): the entry kinds' classes (ClasePoliza; tblTiposPolizas.idClasePoliza)
CREATE TABLE [dbo].[tblClasesPolizas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](100) NULL
)
GO
-- #26 (q26): promissory notes (Pagare, SeriesPagare, Beneficiario, Deudor, Aval; the relation of notes reads them)
CREATE TABLE [dbo].[tblBeneficiarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](50) NULL,
    [nombre] [varchar](250) NULL,
    [rfc] [varchar](20) NULL,
    [idDireccion] [int] NULL,
    [tipoPersona] [int] NOT NULL DEFAULT 0,
    [formatoImpresion] [varchar](250) NULL,
    [logotipo] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblDeudores] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [rfc] [varchar](20) NULL,
    [idDireccion] [int] NULL,
    [tipoPersona] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblAvales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [rfc] [varchar](20) NULL,
    [idDireccion] [int] NULL,
    [tipoPersona] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblPagares] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idBeneficiario] [int] NULL,
    [folio] [int] NOT NULL DEFAULT 0,
    [fecha] [datetime] NULL,
    [totalPagares] [int] NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeLetra] [varchar](500) NULL,
    [dias] [int] NOT NULL DEFAULT 0,
    [interesMoratorio] [varchar](50) NULL,
    [idMoneda] [int] NULL,
    [incluirObservaciones] [bit] NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblSeriesPagare] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPagare] [int] NULL,
    [clave] [varchar](50) NULL,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeLetra] [varchar](500) NULL,
    [vencimiento] [datetime] NULL,
    [estatus] [int] NOT NULL DEFAULT 0,
    [fechaEstatus] [datetime] NULL,
    [comentarios] [varchar](500) NULL,
    [orden] [int] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblPagaresDeudores] (
    [idPagare] [int] NOT NULL,
    [idDeudor] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblPagaresAvales] (
    [idPagare] [int] NOT NULL,
    [idAval] [int] NOT NULL
)
GO
-- #25 (q25b): the salesmen's positions (ServiciosUbicacionVendedor's SQL; 015 GeoLocalizacion's map, DispositivosMoviles/...)
CREATE TABLE [dbo].[tblMovilesUbicaciones] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idVendedor] [int] NOT NULL,
    [latitud] [varchar](50) NULL,
    [longitud] [varchar](50) NULL,
    [fechaHora] [datetime] NOT NULL
)
GO
-- #29 (q29): the monthly prospects' goal of a profile and of a user (Crm/ImpresionSeguimientoProspectacion reads them,
-- the profile and user screens send them), an opportunity's estimated profit % (Crm/GuardarParametrosForecast) and a
-- prospect's dates (its save sets alta; the prospecting follow-up counts by it)
ALTER TABLE [dbo].[tblPerfiles] ADD [numeroProspectosMensuales] [int] NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblUsuarios] ADD [numeroProspectosMensuales] [int] NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblOportunidades] ADD [porcentajeUtilidadEstimada] [decimal](18, 4) NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblProspectos] ADD [alta] [datetime] NULL, [cambio] [datetime] NULL, [baja] [datetime] NULL, [comentarios] [varchar](max) NULL, [codigoUsuario] [int] NULL
GO
-- a purchase's month and year (Compra.Mes/Anio, set by ServiciosCompra.5's save), which the vehicles' fuel yield
-- (Vehiculos/ObtenerRendimientoVehiculo) and the purchases' monthly costs group and filter by
ALTER TABLE [dbo].[tblDocumentosComprasEmitidos] ADD [mes] [int] NOT NULL DEFAULT 0, [anio] [int] NOT NULL DEFAULT 0
GO
-- #24 (q24): the volume price lists (ListaPrecioVolumen and its lines and branches; the screen Compras/ListasPrecios/
-- ListaPrecioVolumen, ServiciosListaPrecioVolumen, Ventas/ObtenerPrecioPorVolumen)
CREATE TABLE [dbo].[tblListaPrecioVolumen] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [activa] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblListaPrecioVolumenDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idListaPrecioVolumen] [int] NOT NULL,
    [idLinea] [int] NULL,
    [kilos] [decimal](18, 6) NOT NULL DEFAULT 0,
    [idListaPrecio] [int] NULL,
    [idArticulo] [bigint] NULL
)
GO
CREATE TABLE [dbo].[tblListaPrecioVolumenSucursalDetalle] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idListaPrecioVolumen] [int] NOT NULL,
    [idSucursal] [int] NULL
)
GO
-- #24 (q24): an invoice's safekeeping agreement (DatosConvenioResguardo; Ventas/ImprimirConvenio, ObtenerConvenioPorIdFactura)
CREATE TABLE [dbo].[tblDatosConvenioResguardo] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [representante] [varchar](250) NULL,
    [puestoRepresentante] [varchar](250) NULL,
    [solicitanteResponsable] [varchar](250) NULL,
    [identificacion] [varchar](250) NULL,
    [numeroIdentificacion] [varchar](250) NULL,
    [puestoRealizaEntrega] [varchar](250) NULL,
    [nombreRealizaEntrega] [varchar](250) NULL,
    [nombreSucursal] [varchar](250) NULL,
    [nombreCliente] [varchar](250) NULL,
    [nombreUsuarioElabora] [varchar](250) NULL,
    [meses] [int] NOT NULL DEFAULT 0,
    [email] [varchar](250) NULL,
    [celular] [varchar](50) NULL
)
GO
-- #22 (q22c): the CFDI the tax authority reports cancelled, flagged by the cancelled-CFDI audit (Fiscal/AuditoriaReCancelarCFDI)
ALTER TABLE [dbo].[tblCFD] ADD [cfdiCanceladoEnSat] [bit] NULL
GO
-- #23 (q23b): a budget's account and cost centre sit on the budget, as the budget screen sends them and
-- PresupuestoContabilidadDAO's HQL reads them (pc.CuentaContable, pc.CentroCosto); its lines keep only month and amounts
ALTER TABLE [dbo].[tblPresupuestosContabilidad] ADD [idCuentaContable] [int] NULL
GO
ALTER TABLE [dbo].[tblPresupuestosContabilidad] ADD [idCentroCosto] [int] NULL
GO
ALTER TABLE [dbo].[tblPresupuestosContabilidadDetalle] ALTER COLUMN [idCuentaContable] [int] NULL
GO
-- (q23b, continued) a fixed asset's entries, amounts, rate, accumulated depreciation and cost centre, as the asset screen saves
-- them and the depreciation schedule and ActivoFijoDAO's HQL read them (ActivoFijo.hbm.xml)
ALTER TABLE [dbo].[tblActivosFijos] ADD [polizaAdquisicion] [varchar](50) NULL, [polizaAdquisicionFecha] [datetime] NULL,
    [polizaBaja] [varchar](50) NULL, [polizaBajaFecha] [datetime] NULL, [importeDeducible] [decimal](18, 2) NOT NULL DEFAULT 0,
    [noDeducible] [decimal](18, 2) NOT NULL DEFAULT 0, [deduccionInmediata] [decimal](18, 2) NOT NULL DEFAULT 0,
    [valorTotal] [decimal](18, 2) NOT NULL DEFAULT 0, [depreciacionAnual] [decimal](18, 4) NOT NULL DEFAULT 0,
    [vidaUtil] [int] NOT NULL DEFAULT 0, [importeReposicion] [decimal](18, 2) NOT NULL DEFAULT 0,
    [depreciacionAcumulada] [decimal](18, 2) NOT NULL DEFAULT 0, [depreciacionAcumuladaManual] [bit] NOT NULL DEFAULT 0,
    [diferenciaContableActualizada] [bit] NOT NULL DEFAULT 0, [idCentroICG] [int] NULL
GO
-- q30: entities that the purchase screens reach through the generic save and search (CuentaCompra, AgenciaAduanera: their
-- catalogue columns beside those the purchase's SQL names; TipoCuentaCompra, TipoCuentaVenta: the accounts print's F2)
ALTER TABLE [dbo].[tblCuentaCompra] ADD [abreviacion] [varchar](50) NULL, [ordenReporte] [int] NOT NULL DEFAULT 0,
    [cuentaContable] [varchar](50) NULL, [cuentasdeCorreoParaNotificar] [varchar](500) NULL, [alta] [datetime] NULL,
    [cambio] [datetime] NULL, [baja] [datetime] NULL, [comentarios] [varchar](500) NULL, [codigoUsuario] [int] NULL
GO
ALTER TABLE [dbo].[tblAgenciasAduaneras] ADD [alta] [datetime] NULL, [cambio] [datetime] NULL, [baja] [datetime] NULL,
    [comentarios] [varchar](500) NULL, [codigoUsuario] [int] NULL
GO
CREATE TABLE [dbo].[tblContactosAgenciasAduaneras] (
    [idAgenciaAduanera] [int] NOT NULL,
    [idContacto] [int] NOT NULL
)
GO
CREATE TABLE [dbo].[tblTiposCuentasCompras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL,
    [importeTomar] [varchar](50) NULL
)
GO
CREATE TABLE [dbo].[tblTiposCuentasVentas] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
-- (q30) the generic catalogues of the cancel popups' remarks (ObservacionCancelacion), the series screen's tax regimes
-- (RegimenFiscal) and the stored CFDI's payment concepts (ConceptoPagoXml: its key and accounts beside the columns the
-- CFDI's SQL names)
CREATE TABLE [dbo].[tblObservacionesCancelacion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nombre] [varchar](100) NULL
)
GO
CREATE TABLE [dbo].[tblRegimenesFiscales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
-- (q30) a stored CFDI's payment concept's accounts: 023 CFDDAO's list of stored CFDIs reads codigoContableIVA and codigoContableAbono from its conGasto join
ALTER TABLE [dbo].[tblConceptosPagoXml] ADD [clave] [int] NOT NULL DEFAULT 0, [codigoContableAbono] [varchar](50) NULL,
    [codigoContableIVA] [varchar](50) NULL, [isrRetenido] [varchar](50) NULL, [ivaRetenido] [varchar](50) NULL
GO
-- (q30) the sale's medical popup's catalogues: insurers, their categories and the treating doctors
CREATE TABLE [dbo].[tblAseguradoras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](20) NULL,
    [nombre] [varchar](250) NULL
)
GO
CREATE TABLE [dbo].[tblCategoriasAseguradoras] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [varchar](20) NULL,
    [nombre] [varchar](250) NULL,
    [idAseguradora] [int] NULL
)
GO
CREATE TABLE [dbo].[tblMedicos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NULL
)
GO
-- (q30) generic catalogues of key and name: articles' groupers and preset kinds, service orders' states, department
-- areas, kinds of ledger account, form 37-A keys
CREATE TABLE [dbo].[tblAgrupadoresArticulos] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblTiposPredefinidosArticulos] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblEstadosOrdenesServicio] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblAreasDepartamentos] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblTiposCuentasContables] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblClavesForma37A] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [varchar](20) NULL, [nombre] [varchar](250) NULL)
GO
-- (q30) the vehicle purchase kinds' columns and their kinds, the extra charges' categories, the replenishment kinds' key,
-- the carta porte popup's tractors, trailers and operators, the kinds of fuel
ALTER TABLE [dbo].[tblTipoCompraVehiculos] ADD [idCategoria] [int] NULL, [idTipo] [int] NULL, [cuentaContable] [varchar](50) NULL,
    [centroCosto] [varchar](50) NULL
GO
CREATE TABLE [dbo].[tblTipoCompraVehiculosTipos] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblCargosExtrasComprasCategorias] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL,
    [codigoContable] [varchar](50) NULL)
GO
ALTER TABLE [dbo].[tblTiposReposicionesXml] ADD [clave] [int] NOT NULL DEFAULT 0
GO
CREATE TABLE [dbo].[tblTractores] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblRemolques] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblOperadores] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblTiposCombustibles] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
-- #29 (q29b): the series a ticket series' tickets are invoiced in, with its kind, folios' mention and global comment
-- (the series screen sends them to Ventas/GuardarSeriesFoliosDocumentosSL; the self-invoicing portal's
-- Facturacion/GenerarFactura reads them from the ticket's series)
ALTER TABLE [dbo].[tblSeriesFoliosDocumentos] ADD [idTipoComprobanteTicket] [int] NULL, [idSerieTicket] [int] NULL, [comentarioGlobalTicket] [varchar](max) NULL, [incluirFoliosTicket] [bit] NOT NULL DEFAULT 0
GO
-- q30b: entities reached by the generic catalogues (ClaseCliente, ClaseProveedor: the print popups' F2; ComisionesRangosDiasConfiguracion:
-- the commissions screen's catalogue; FraccionArancelaria: the unit its sale's SQL reads beside the columns main creates)
CREATE TABLE [dbo].[tblClasesClientes] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblClasesProveedores] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblComisionesRangosDiasConfiguracion] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL,
    [diasVencido] [int] NOT NULL DEFAULT 0, [porcentajeAPagar] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeMinimoUtilidad] [decimal](18, 6) NOT NULL DEFAULT 0, [observaciones] [varchar](250) NULL)
GO
ALTER TABLE [dbo].[tblFraccionesArancelarias] ADD [unidadMedida] [varchar](50) NULL
GO
-- (q30b) the vehicle services templates (PlantillaServicio: Ventas/GuardarPlantillaServicio) and their services
CREATE TABLE [dbo].[tblPlantillasServicios] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblPlantillasServiciosDetalle] ([id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY, [idPlantilla] [int] NOT NULL, [idServicio] [int] NULL)
GO
-- (q30b) the reconciliations' bank statement layouts, text and Excel (ConciliacionFormatoAscii, ConciliacionFormatoExcel)
CREATE TABLE [dbo].[tblConciliacionesFormatosAscii] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [separador] [varchar](250) NULL,
    [sinTitulo] [bit] NOT NULL DEFAULT 0,
    [cuentaContablePI] [varchar](250) NULL,
    [cuentaContablePF] [varchar](250) NULL,
    [cuentaContableNC] [varchar](250) NULL,
    [tipoyNoPolizaPI] [varchar](250) NULL,
    [tipoyNoPolizaPF] [varchar](250) NULL,
    [tipoyNoPolizaNP] [varchar](250) NULL,
    [tipoyNoPolizaNC] [varchar](250) NULL,
    [diaEmisionPI] [varchar](250) NULL,
    [diaEmisionPF] [varchar](250) NULL,
    [diaEmisionNP] [varchar](250) NULL,
    [diaEmisionNC] [varchar](250) NULL,
    [mesEmisionPI] [varchar](250) NULL,
    [mesEmisionPF] [varchar](250) NULL,
    [mesEmisionNP] [varchar](250) NULL,
    [mesEmisionNC] [varchar](250) NULL,
    [anioEmisionPI] [varchar](250) NULL,
    [anioEmisionPF] [varchar](250) NULL,
    [anioEmisionNP] [varchar](250) NULL,
    [anioEmisionNC] [varchar](250) NULL,
    [numeroChequePI] [varchar](250) NULL,
    [numeroChequePF] [varchar](250) NULL,
    [numeroChequeNP] [varchar](250) NULL,
    [numeroChequeNC] [varchar](250) NULL,
    [noDepositoAbonoPI] [varchar](250) NULL,
    [noDepositoAbonoPF] [varchar](250) NULL,
    [noDepositoAbonoNP] [varchar](250) NULL,
    [noDepositoAbonoNC] [varchar](250) NULL,
    [beneficiarioConceptoPI] [varchar](250) NULL,
    [beneficiarioConceptoPF] [varchar](250) NULL,
    [beneficiarioConceptoNP] [varchar](250) NULL,
    [beneficiarioConceptoNC] [varchar](250) NULL,
    [identificacionCargoPI] [varchar](250) NULL,
    [identificacionCargoPF] [varchar](250) NULL,
    [identificacionCargoNP] [varchar](250) NULL,
    [identificacionCargoNC] [varchar](250) NULL,
    [importeCargoPI] [varchar](250) NULL,
    [importeCargoPF] [varchar](250) NULL,
    [importeCargoNP] [varchar](250) NULL,
    [importeCargoNC] [varchar](250) NULL,
    [identificacionAbonoPI] [varchar](250) NULL,
    [identificacionAbonoPF] [varchar](250) NULL,
    [identificacionAbonoNP] [varchar](250) NULL,
    [identificacionAbonoNC] [varchar](250) NULL,
    [importeAbonoPI] [varchar](250) NULL,
    [importeAbonoPF] [varchar](250) NULL,
    [importeAbonoNP] [varchar](250) NULL,
    [importeAbonoNC] [varchar](250) NULL,
    [puntodecimalImporte] [bit] NOT NULL DEFAULT 0,
    [cuentaBanco] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblConciliacionesFormatosExcel] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL,
    [sinTitulo] [bit] NOT NULL DEFAULT 0,
    [numeroColumnas] [int] NOT NULL DEFAULT 0,
    [palEspCheque] [varchar](250) NULL,
    [numeroDigitosCheque] [int] NOT NULL DEFAULT 0,
    [letraInicioColumna] [varchar](250) NULL,
    [letraFinColumna] [varchar](250) NULL,
    [maximoRegistros] [int] NOT NULL DEFAULT 0,
    [cuentaContableNC] [int] NOT NULL DEFAULT 0,
    [fechaEmisionNC] [int] NOT NULL DEFAULT 0,
    [numeroChequeNC] [int] NOT NULL DEFAULT 0,
    [numeroChequePI] [int] NOT NULL DEFAULT 0,
    [numeroChequePF] [int] NOT NULL DEFAULT 0,
    [noDepositoAbonoNC] [int] NOT NULL DEFAULT 0,
    [beneficiarioConceptoNC] [int] NOT NULL DEFAULT 0,
    [importeCargoNC] [int] NOT NULL DEFAULT 0,
    [importeAbonoNC] [int] NOT NULL DEFAULT 0)
GO
-- (q30b) the stored received CFDI's issuers (ProveedorXmlRecibido) and the entry generation's modules (PolizaModulo)
CREATE TABLE [dbo].[tblProveedoresXmlRecibidos] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL,
    [rfc] [varchar](20) NULL, [idConcepto] [int] NULL)
GO
CREATE TABLE [dbo].[tblPolizasModulos] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
-- (q30b) an article's percentages of sales per period for the suggested purchase's reorder (ArticulosPorcentajeVentaReOrdenPeriodo)
CREATE TABLE [dbo].[tblArticulosPorcentajeVentaReOrdenPeriodo] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [bigint] NULL,
    [porcentajePeriodo1] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo2] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo3] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo4] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo5] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo6] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo7] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo8] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo9] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo10] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo11] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajePeriodo12] [decimal](18, 6) NOT NULL DEFAULT 0)
GO
-- q36: the production's recosting (Produccion/CalcularCostosContableyOperacionaldeProduccion) reads the article's booked
-- indirect costs flag, its production accounts and the article that carries those costs (012 ArticuloServicio)
ALTER TABLE [dbo].[tblArticulos] ADD [utilizaGastosIndirectosContabilizados] [bit] NOT NULL DEFAULT 0, [cuentaContableProduccion] [varchar](250) NULL, [codigoArticuloParaGastosIndirectos] [varchar](50) NULL
GO
-- (q34) the advances applied to invoices, listed by the advances' audit (AnticipoUtilizadoFactura)
CREATE TABLE [dbo].[tblAnticiposUtilizadosFacturas] ([id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY, [observaciones] [varchar](500) NULL,
    [idEmpresa] [int] NULL, [idSucursal] [int] NULL, [idMoneda] [int] NULL, [idUsuarioElabora] [int] NULL, [idCuentaVenta] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0, [tipo] [int] NOT NULL DEFAULT 0, [fechaAplicacion] [datetime] NULL, [serie] [varchar](20) NULL,
    [folio] [bigint] NOT NULL DEFAULT 0, [importeAplicado] [decimal](18, 6) NOT NULL DEFAULT 0, [saldoAnterior] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldoActual] [decimal](18, 6) NOT NULL DEFAULT 0, [idCliente] [int] NULL)
GO
-- (q34) the quotes of the two quoting screens with their lines and modules (Cotizacion, CotizacionSN)
CREATE TABLE [dbo].[tblCotizaciones] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL,
    [idEmpresa] [int] NULL, [idSucursal] [int] NULL, [idProspecto] [int] NULL, [alta] [datetime] NULL, [cambio] [datetime] NULL, [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL, [codigoUsuario] [int] NULL, [tiempoImplantacion] [varchar](max) NULL, [formasPago] [varchar](max) NULL,
    [firma] [varchar](max) NULL, [status] [int] NOT NULL DEFAULT 0, [descuentoLicencia] [int] NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[tblCotizacionesDetalle] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [orden] [int] NOT NULL DEFAULT 0, [idCotizacion] [int] NULL,
    [idArticulo] [int] NULL, [nombre] [varchar](250) NULL, [cantidad] [int] NOT NULL DEFAULT 0, [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[tblCotizacionesArticulosDetalle] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [orden] [int] NOT NULL DEFAULT 0,
    [idCotizacionDetalle] [int] NULL, [nombreModulo] [varchar](250) NULL, [idMoneda] [int] NULL, [precio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [seleccionado] [bit] NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[tblCotizacionesSN] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL,
    [idEmpresa] [int] NULL, [idSucursal] [int] NULL, [idProspecto] [int] NULL, [alta] [datetime] NULL, [cambio] [datetime] NULL, [baja] [datetime] NULL,
    [comentarios] [varchar](max) NULL, [codigoUsuario] [int] NULL, [tiempoImplantacion] [varchar](max) NULL, [formasPago] [varchar](max) NULL,
    [firma] [varchar](max) NULL, [status] [int] NOT NULL DEFAULT 0, [descuentoLicencia] [int] NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[tblCotizacionesSNDetalle] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [orden] [int] NOT NULL DEFAULT 0, [idCotizacion] [int] NULL,
    [idArticulo] [int] NULL, [nombre] [varchar](250) NULL, [cantidad] [int] NOT NULL DEFAULT 0, [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [total] [decimal](18, 6) NOT NULL DEFAULT 0,
    [esMultiusuario] [bit] NOT NULL DEFAULT 0, [esSQL] [bit] NOT NULL DEFAULT 0, [tipoEmpresa] [int] NOT NULL DEFAULT 0, [razonesSociales] [int] NOT NULL DEFAULT 0,
    [porcentajeDescuento] [decimal](18, 6) NOT NULL DEFAULT 0)
GO
CREATE TABLE [dbo].[tblCotizacionesSNArticulosDetalle] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [orden] [int] NOT NULL DEFAULT 0,
    [idCotizacionDetalle] [int] NULL, [nombreModulo] [varchar](250) NULL, [idMoneda] [int] NULL, [precio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [seleccionado] [bit] NOT NULL DEFAULT 0)
GO
-- q39: more entities reached by the generic catalogues, F2 searches and generic save (PoliticaDescuento: the price policies'
-- verifier's F2; its tables are #27's, and the columns its class and the list of costs' SQL (pd.clave, pd.limiteSuperior) name are added)
ALTER TABLE [dbo].[tblPoliticasDescuentos] ADD [precioFijo] [bit] NOT NULL DEFAULT 0, [idUsuario] [int] NULL
GO
ALTER TABLE [dbo].[tblPoliticasDescuentosDetalle] ADD [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL,
    [limiteSuperior] [decimal](18, 6) NOT NULL DEFAULT 0, [precio] [decimal](18, 6) NOT NULL DEFAULT 0, [porProducto] [bit] NOT NULL DEFAULT 0
GO
-- (q39) discounts and commissions (DescuentoListaPrecio) and their percentages per price list (choice: no SQL names them)
CREATE TABLE [dbo].[tblDescuentosListasPrecios] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL, [alta] [datetime] NULL, [cambio] [datetime] NULL, [baja] [datetime] NULL, [comentarios] [varchar](500) NULL,
    [codigoUsuario] [int] NULL)
GO
CREATE TABLE [dbo].[tblDescuentosListasPreciosPorcentajes] ([idDescuentoListaPrecio] [int] NOT NULL, [renglon] [int] NOT NULL,
    [porcentajeClientes] [decimal](18, 6) NOT NULL DEFAULT 0, [porcentajeVentas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [porcentajeTrabajos] [decimal](18, 6) NOT NULL DEFAULT 0)
GO
-- (q39) supply priorities per branch (PrioridaddeSurtido; choice)
CREATE TABLE [dbo].[tblPrioridadesdeSurtido] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL, [idSucursal] [int] NULL, [prioridad] [int] NOT NULL DEFAULT 0)
GO
-- (q39) an article's related articles (RelacionArticulo and its detail; choice)
CREATE TABLE [dbo].[tblRelacionesArticulos] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [idEmpresa] [int] NULL, [idSucursal] [int] NULL,
    [descripcion] [int] NOT NULL DEFAULT 0, [idArticuloGlobal] [bigint] NULL, [relacionarTodos] [bit] NOT NULL DEFAULT 0, [alta] [datetime] NULL,
    [cambio] [datetime] NULL, [baja] [datetime] NULL, [comentarios] [varchar](500) NULL, [codigoUsuario] [int] NULL)
GO
CREATE TABLE [dbo].[tblRelacionesArticulosDetalle] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [idRelacionArticulo] [int] NULL,
    [idArticulo] [bigint] NULL)
GO
-- (q39) sales bonuses per year, month and goal (BonoAnual, BonoMensual, BonoMensualDetalle; choice)
CREATE TABLE [dbo].[tblBonosAnuales] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL,
    [idEmpresa] [int] NULL, [idSucursal] [int] NULL)
GO
CREATE TABLE [dbo].[tblBonosMensuales] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [idBonoAnual] [int] NULL)
GO
CREATE TABLE [dbo].[tblBonosMensualesDetalle] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [idBonoMensual] [int] NULL,
    [metaInicial] [decimal](18, 6) NOT NULL DEFAULT 0, [metaFinal] [decimal](18, 6) NOT NULL DEFAULT 0, [bono] [decimal](18, 6) NOT NULL DEFAULT 0,
    [orden] [int] NOT NULL DEFAULT 0)
GO
-- (q39) sales bonuses by percentage per year and month (BonoAnualPorcentaje, BonoMensualPorcentaje; choice)
CREATE TABLE [dbo].[tblBonosAnualesPorcentajes] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0,
    [idEmpresa] [int] NULL, [idSucursal] [int] NULL)
GO
CREATE TABLE [dbo].[tblBonosMensualesPorcentajes] ([id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY, [idBonoAnualPorcentaje] [int] NULL,
    [mes] [int] NOT NULL DEFAULT 0, [importeMeta] [decimal](18, 6) NOT NULL DEFAULT 0, [porcentajeMinimo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importeBono] [decimal](18, 6) NOT NULL DEFAULT 0, [importeBonoExtra] [decimal](18, 6) NOT NULL DEFAULT 0)
GO
-- (q39) catalogue numbers of expense concepts and accounts (ConceptoGastoNumeroCatalogo; choice). c_ClaveProdServ maps main's tblc_ClaveProdServ.
CREATE TABLE [dbo].[tblConceptosGastosNumerosCatalogos] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0,
    [nombre] [varchar](250) NULL)
GO
-- (q39) payables' entry numbers assigned per month (AsignacionPoliza and its lines; choice)
CREATE TABLE [dbo].[tblAsignacionesPolizas] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [anio] [int] NOT NULL DEFAULT 0, [idMes] [int] NULL)
GO
CREATE TABLE [dbo].[tblAsignacionesPolizasDetalle] ([id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY, [idAsignacionPoliza] [int] NULL,
    [numeroPoliza] [int] NOT NULL DEFAULT 0, [fechaInicio] [datetime] NULL, [fechaFin] [datetime] NULL)
GO
-- (q39) salespeople's monthly sales budgets (AsignacionPresupuestoVendedor and its detail; choice)
CREATE TABLE [dbo].[tblAsignacionesPresupuestosVendedores] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [idEmpresa] [int] NULL,
    [anio] [int] NOT NULL DEFAULT 0, [idMes] [int] NULL)
GO
CREATE TABLE [dbo].[tblAsignacionesPresupuestosVendedoresDetalle] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [idAsignacionPresupuesto] [int] NULL,
    [idVendedor] [int] NULL, [idSucursal] [int] NULL, [presupuesto] [decimal](18, 6) NOT NULL DEFAULT 0)
GO
-- (q39) the SAT's address catalogues of the SAT address popup's F2 (PaisSAT, EstadoSAT: choice; tblMunicipiosSAT, tblLocalidadesSAT,
-- tblColoniasSAT: named by the code's SQL; CodigoPostalSAT on main's tblCodigosPostalesSAT + its key and name)
CREATE TABLE [dbo].[tblPaisesSAT] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblEstadosSAT] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [claveEstado] [varchar](3) NULL,
    [clavePais] [varchar](3) NULL, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblMunicipiosSAT] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [claveEstado] [varchar](3) NULL,
    [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblLocalidadesSAT] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [claveEstado] [varchar](3) NULL,
    [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblColoniasSAT] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [codigoPostal] [int] NULL,
    [nombre] [varchar](250) NULL)
GO
ALTER TABLE [dbo].[tblCodigosPostalesSAT] ADD [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL
GO
-- (q37) the sales documents' credit-note subtotal and its mark, which the annual purchases' print (Compras/GuardarParametrosComprasAnualesVendedor) sets first
ALTER TABLE [dbo].[tblDocumentosVentasEmitidos] ADD [subtotalNotaCredito] [decimal](18, 6) NOT NULL DEFAULT 0, [actualizado] [bit] NOT NULL DEFAULT 0
GO
ALTER TABLE [dbo].[tblDocumentosVentasEmitidosDetalle] ADD [actualizado] [bit] NOT NULL DEFAULT 0
GO
-- #26 (q38): a receivables line returned as a cheque and its label (the aged balances' HQL reads det.EsChequeDevuelto,
-- det.EtiquetaChequeDevuelto; ServiciosMovimientoCXC.ObtenerSaldosReporte prints the label as its payment form)
ALTER TABLE [dbo].[tblMovimientosCXCDetalle] ADD [esChequeDevuelto] [bit] NOT NULL DEFAULT 0, [etiquetaChequeDevuelto] [varchar](100) NULL
GO
-- q47: catalogues reached by a client call that had no table (names: choice, no SQL names them): the credit notes' kinds,
-- the terminal transactions' card kinds, the balance-sheet headings' kinds, the yearly budget's monthly distributions
CREATE TABLE [dbo].[tblTiposNotasCredito] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblTiposTarjetas] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblTiposRubros] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL)
GO
CREATE TABLE [dbo].[tblTablasPresupuestosAnuales] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL DEFAULT 0, [nombre] [varchar](250) NULL,
    [enero] [decimal](18, 6) NOT NULL DEFAULT 0, [febrero] [decimal](18, 6) NOT NULL DEFAULT 0, [marzo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [abril] [decimal](18, 6) NOT NULL DEFAULT 0, [mayo] [decimal](18, 6) NOT NULL DEFAULT 0, [junio] [decimal](18, 6) NOT NULL DEFAULT 0,
    [julio] [decimal](18, 6) NOT NULL DEFAULT 0, [agosto] [decimal](18, 6) NOT NULL DEFAULT 0, [septiembre] [decimal](18, 6) NOT NULL DEFAULT 0,
    [octubre] [decimal](18, 6) NOT NULL DEFAULT 0, [noviembre] [decimal](18, 6) NOT NULL DEFAULT 0, [diciembre] [decimal](18, 6) NOT NULL DEFAULT 0,
    [observaciones] [varchar](max) NULL)
GO
-- #29 (q44): the customer's mail of the self-invoicing portal (Facturacion's Cliente page types it, ObtenerDatosDescarga gives it back)
ALTER TABLE [dbo].[tblClientes] ADD [correoAutoFacturacion] [varchar](250) NULL
GO
-- q45: entities a client call reaches (A-C). The receivables' advance settings (CuentasPorCobrar/Obtener/GuardarConfiguracionAnticipos)
CREATE TABLE [dbo].[tblConfiguracionAplicacionAnticipos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idCuentaFactura] [int] NOT NULL DEFAULT 0,
    [idCuentaAnticipo] [int] NOT NULL DEFAULT 0,
    [idConceptoCargoAnticipo] [int] NOT NULL DEFAULT 0,
    [idConceptoAbonoFactura] [int] NOT NULL DEFAULT 0,
    [idTipoPoliza] [int] NOT NULL DEFAULT 0
)
GO
-- (q45) the payables' advance settings (CuentasPorPagar/Obtener/GuardarConfiguracionAnticipos): the rest of ConfiguracionAplicacionAnticipoCXP
ALTER TABLE [dbo].[tblConfiguracionAplicacionAnticiposCXP] ADD [idCuentaFactura] [int] NOT NULL DEFAULT 0, [idConceptoAbonoAnticipo] [int] NOT NULL DEFAULT 0,
    [idConceptoCargoFactura] [int] NOT NULL DEFAULT 0, [idTipoPoliza] [int] NOT NULL DEFAULT 0
GO
-- (q45) a user's DIOT file settings (CuentasPorPagar/ObtenerConfiguracionDiot, GuardarConfiguracionDiot)
CREATE TABLE [dbo].[tblConfiguracionDiot] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [descargar] [bit] NOT NULL DEFAULT 0,
    [grabar] [bit] NOT NULL DEFAULT 0,
    [ruta] [varchar](500) NULL,
    [nombreArchivo] [varchar](250) NULL,
    [idUsuario] [int] NULL
)
GO
-- (q45) the CFDI cancellations' log (Fiscal/AceptarRechazarSolicitudes, ReenviarCancelacion; read by ImprimirBitacoraCancelaciones' SQL)
CREATE TABLE [dbo].[tblBitacoraCancelacion] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idUsuario] [int] NULL,
    [uuid] [varchar](50) NULL,
    [serie] [varchar](25) NULL,
    [folio] [varchar](40) NULL,
    [fechaEmision] [datetime] NULL,
    [fechaSolicitoCancelacion] [datetime] NULL,
    [fechaAceptacionRechazo] [datetime] NULL,
    [rfcReceptor] [varchar](15) NULL,
    [nombreReceptor] [varchar](250) NULL,
    [rfcEmisor] [varchar](15) NULL,
    [nombreEmisor] [varchar](250) NULL,
    [idEstadoCancelacion] [int] NOT NULL DEFAULT 0,
    [aceptado] [bit] NOT NULL DEFAULT 0,
    [rechazado] [bit] NOT NULL DEFAULT 0,
    [tipo] [int] NOT NULL DEFAULT 0,
    [importe] [decimal](18, 2) NOT NULL DEFAULT 0
)
GO
-- (q45) the national vouchers of an entry line's SAT capture (CapturasSAT, Contabilidad/GuardarActualizarCapturaSAT): the rest of
-- CapturaPolizaDetalleComprobanteNacional
ALTER TABLE [dbo].[tblCapturaPolizaDetalleComprobantesNacionales] ADD [idCFD] [int] NOT NULL DEFAULT 0, [fecha] [datetime] NULL,
    [rfc] [varchar](15) NULL, [serieFolio] [varchar](100) NULL, [montoTotal] [decimal](18, 2) NOT NULL DEFAULT 0, [idMoneda] [int] NULL,
    [tipoCambio] [decimal](18, 6) NOT NULL DEFAULT 0, [idMetodoPago] [int] NULL, [subTotalTasaCero] [decimal](18, 2) NOT NULL DEFAULT 0,
    [subTotalExento] [decimal](18, 2) NOT NULL DEFAULT 0, [otro] [decimal](18, 2) NOT NULL DEFAULT 0, [descuento] [decimal](18, 2) NOT NULL DEFAULT 0
GO
-- (q45) the audit balance letters (015 CircularAuditoriaSaldos' Buscar: the generic search of CircularAuditoriaSaldo)
CREATE TABLE [dbo].[tblCircularAuditoriaSaldos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idProveedor] [int] NULL,
    [idCliente] [int] NULL,
    [nombreLogotipo] [varchar](250) NULL,
    [importeInicial] [decimal](18, 2) NOT NULL DEFAULT 0,
    [importeFin] [decimal](18, 2) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 2) NOT NULL DEFAULT 0,
    [fecha] [datetime] NOT NULL DEFAULT GETDATE(),
    [leyenda] [varchar](max) NULL
)
GO
-- q46: entities a client call reaches (Departamento: main's tblDepartamento; FormatoPoliza below)
CREATE TABLE [dbo].[tblFormatosPolizas] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [clave] [int] NOT NULL, [nombre] [varchar](250) NULL)
GO
-- (q46) a branch's default values for new suppliers (PredefinidoProveedor; HistoricoPrecios and InformacionAduaneraDetalle use main's tables)
CREATE TABLE [dbo].[tblPredefinidosProveedores] ([id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [idEmpresa] [int] NOT NULL DEFAULT 0, [idSucursal] [int] NOT NULL DEFAULT 0, [idTipo] [int] NOT NULL DEFAULT 0, [tiposOpTerceros] [int] NOT NULL DEFAULT 0, [operacion] [int] NOT NULL DEFAULT 0, [claseProveedor] [int] NOT NULL DEFAULT 0, [tipoProveedor] [int] NOT NULL DEFAULT 0, [moneda] [int] NOT NULL DEFAULT 0, [formaPago] [int] NOT NULL DEFAULT 0, [metodoPago] [int] NOT NULL DEFAULT 0, [totalReporte] [int] NOT NULL DEFAULT 0, [tipoEntregaProveedor] [int] NOT NULL DEFAULT 0, [conductoEntrega] [int] NOT NULL DEFAULT 0, [rfc] [varchar](20) NULL)
GO
-- q51: a unit production's direct/indirect cost lines and its lots in process (ServiciosProduccionUnitaria.SaveSL/UpdateSL)
CREATE TABLE [dbo].[tblProduccionUnitariaCostoDirectoIndirecto] (
    [id] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idProduccionPertenece] [bigint] NULL,
    [idCostoDirectoIndirecto] [int] NULL,
    [idArticuloPertenece] [int] NULL,
    [cantidad] [decimal](18, 6) NOT NULL DEFAULT 0,
    [costoUnitario] [decimal](18, 6) NOT NULL DEFAULT 0,
    [importe] [decimal](18, 6) NOT NULL DEFAULT 0,
    [eliminado] [bit] NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[tblLotesdeInventarioProduccionEnProceso] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idCuentaInventario] [int] NULL,
    [idArticulo] [bigint] NULL,
    [idProduccionPertenece] [bigint] NULL,
    [numero] [int] NULL,
    [identificador] [varchar](250) NULL,
    [fechaRegistro] [datetime] NULL,
    [fechaUltimoMovimiento] [datetime] NULL,
    [fechaCaducidad] [datetime] NULL,
    [codigoCaducidad] [varchar](250) NULL,
    [idConcepto] [int] NULL,
    [idConceptoUltimoMovto] [int] NULL,
    [cantidadOriginal] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEnSalidas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadEnEntradas] [decimal](18, 6) NOT NULL DEFAULT 0,
    [saldo] [decimal](18, 6) NOT NULL DEFAULT 0,
    [cantidadUltimoMovimiento] [decimal](18, 6) NOT NULL DEFAULT 0,
    [descripcion] [varchar](max) NULL,
    [descripcionAdicional] [varchar](max) NULL,
    [idEstatus] [int] NULL,
    [esProduccionInterna] [bit] NOT NULL DEFAULT 0,
    [nombreEstatus] [varchar](250) NULL
)
GO
-- #26 (q53): a contact marked for the payment receipts' mail (Contacto.EsParaREP; ServiciosCliente.ObtenerContactosCliente's esRep)
ALTER TABLE [dbo].[tblContactos] ADD [esParaREP] [bit] NOT NULL DEFAULT 0
GO
-- #29: a cheque keeps its treasury concept (Cheque.ConceptoTesoreria: the screen's concept combo, the lots' IdConceptoTesoreria), which its bank line takes when applied (ServiciosCheque.ModificarTesoreria)
ALTER TABLE [dbo].[tblCheques] ADD [idConceptoTesoreria] [int] NULL
GO
-- #29: a cheque applied: its bank line, an expense of the chequebook's account (ServiciosCheque.ModificarTesoreria,
-- through BaseDatosDAO.InsertarDetalleMovimientoTesoreriaEgreso), its arguments in the order that member passes them:
-- the 7th-9th are the series (empty), number (0) and automatic mark (1); the invoice's total and DIOT tax kind (18th,
-- 19th) have no column. It returns the new line's id.
CREATE PROCEDURE [dbo].[spInsertarDetalleMovimientoTesoreriaEgreso]
    @idMovimientoTesoreria int, @idct int, @idConceptoIngresoEgreso int, @idProveedor int, @idChequera int,
    @folioCheque int, @docuSerie varchar(25), @docuNumero int, @movimientoAutomatico bit, @importeEgreso decimal(18, 6),
    @idCheque int, @idCompra bigint, @idUsuario int, @referencia varchar(250), @factura varchar(100),
    @subtotal decimal(18, 6), @iva decimal(18, 6), @total decimal(18, 6), @idImpuestoTipoDiot int,
    @subtotalGrabado decimal(18, 6), @ivaGrabado decimal(18, 6), @ivaRetenido decimal(18, 6), @isrRetenido decimal(18, 6),
    @subtotalTasa0 decimal(18, 6), @subtotalExento decimal(18, 6), @idMoneda int, @tipoCambio decimal(18, 6)
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO tblMovimientosTesoreriaDetalle (idMovimientoTesoreria, idct, idConceptoIngresoEgreso, idProveedor, idChequera,
        folioCheque, docuSerie, docuNumero, movimientoAutomatico, ingresoEgreso, importeIngreso, importeEgreso, idCheque,
        idCompra, idUsuario, referencia, factura, subtotal, iva, subtotalGrabado, ivaGrabado, ivaRetenido, isrRetenido,
        subtotalTasa0, subtotalExento, idMoneda, tipoCambio, estado, orden)
    VALUES (@idMovimientoTesoreria, @idct, @idConceptoIngresoEgreso, @idProveedor, @idChequera, @folioCheque, @docuSerie,
        @docuNumero, @movimientoAutomatico, 'E', 0, @importeEgreso, @idCheque, @idCompra, @idUsuario, @referencia, @factura,
        @subtotal, @iva, @subtotalGrabado, @ivaGrabado, @ivaRetenido, @isrRetenido, @subtotalTasa0, @subtotalExento,
        @idMoneda, @tipoCambio, 1,
        (SELECT ISNULL(MAX(orden), 0) + 1 FROM tblMovimientosTesoreriaDetalle WHERE idMovimientoTesoreria = @idMovimientoTesoreria))
    SELECT SCOPE_IDENTITY() AS id
END
GO
