-- Schema of a company database, run by BaseDatosDAO.CrearTablas when a database is created or repaired
-- (the tables of the login, company, branch, user, profile, session, global settings and audit-log jobs, and the
-- levels of the catalogs: lines, accounts, cost centers, fixed assets, commission lines, treasury accounts).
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
    [curp] [varchar](20) NULL,
    [claveCIEC] [varchar](100) NULL,
    [nombreTimbrar] [varchar](250) NULL,
    [idDireccion] [int] NULL,
    [idListaDePrecio] [int] NULL,
    [inicioOperaciones] [varchar](100) NULL,
    [fechaMinimaProceso] [datetime] NULL,
    [fechaMinimaProcesoContabilidad] [datetime] NULL,
    [descargaSAT] [bit] NULL
)
GO
CREATE TABLE [dbo].[tblSucursales] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [idEmpresa] [int] NOT NULL,
    [idDireccion] [int] NULL,
    [idListaDePrecio] [int] NULL,
    [idRelacionEmpresa] [int] NULL,
    [idRelacionSucursal] [int] NULL,
    [idContactoSC] [int] NULL,
    [esEmpDom] [bit] NULL,
    [baja] [datetime] NULL
)
GO
CREATE TABLE [dbo].[tblPerfiles] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NULL,
    [nombre] [varchar](100) NOT NULL,
    [accesoWeb] [bit] NULL,
    [tiposComprobantes] [varchar](500) NULL,
    [tiposComprobantesCompra] [varchar](500) NULL,
    [tieneAccesoAListas] [bit] NULL,
    [noUsarCosto] [bit] NULL,
    [soloPuedeVisualizarTableroVentas] [bit] NULL
)
GO
CREATE TABLE [dbo].[tblPerfilesMenus] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idPerfil] [int] NOT NULL,
    [idMenu] [int] NOT NULL,
    [mantenimiento] [bit] NULL,
    [consulta] [bit] NULL,
    [habilitado] [bit] NULL,
    [oculto] [bit] NULL,
    [eliminar] [bit] NULL
)
GO
CREATE TABLE [dbo].[tblUsuarios] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [clave] [int] NOT NULL,
    [nombre] [varchar](250) NOT NULL,
    [nombreCorto] [varchar](100) NULL,
    [claveAcceso] [varchar](100) NOT NULL,
    [contrasena] [varchar](250) NULL,
    [correo] [varchar](250) NULL,
    [idPerfil] [int] NULL,
    [idEmpresa] [int] NULL,
    [idSucursal] [int] NULL,
    [idSucursalPertenece] [int] NULL,
    [alta] [datetime] NULL,
    [baja] [datetime] NULL,
    [cambio] [datetime] NULL,
    [comentarios] [varchar](max) NULL,
    [horaInicioLabor] [varchar](10) NULL,
    [horaFinLabor] [varchar](10) NULL,
    [tipoUsuario] [int] NULL,
    [actualizarContrasena] [bit] NULL,
    [accesoCorporativo] [bit] NULL,
    [vioVideoCRM] [bit] NULL,
    [puedeVerCarteraSucursales] [bit] NULL,
    [puedeVerPendientesSurtirSucursales] [bit] NULL,
    [noTomarFechaCierreContable] [bit] NULL,
    [puedeAutorizarCostos] [bit] NULL,
    [puedeAutorizarPrecios] [bit] NULL,
    [mostrarConsejoDiario] [bit] NULL,
    [mostrarMejorasSistema] [bit] NULL,
    [esChofer] [bit] NULL,
    [esTrabajador] [bit] NULL,
    [idRuta] [int] NULL,
    [sueldo] [decimal](18, 2) NULL,
    [numeroProspectosClientes] [int] NULL,
    [cuentasContables] [varchar](max) NULL
)
GO
CREATE TABLE [dbo].[tblUsuarioSucursales] (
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
    [horaInicioSesion] [datetime] NULL,
    [horaFinSesion] [datetime] NULL,
    [mensaje] [varchar](max) NULL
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
    [idEmpresa] [int] NULL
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
    [idPadreNivel] [int] NULL
)
GO
CREATE TABLE [dbo].[tblLineaComision] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCuentasContables] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL,
    [idNaturalezaSaldo] [int] NULL
)
GO
CREATE TABLE [dbo].[tblCentrosCostos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL
)
GO
CREATE TABLE [dbo].[tblActivosFijos] (
    [id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [idEmpresa] [int] NOT NULL,
    [idSucursal] [int] NOT NULL,
    [idNivel] [int] NOT NULL,
    [idPadreNivel] [int] NULL,
    [nivelActivoFijo] [int] NULL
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
    [idTipoCuenta] [int] NULL
)
GO
