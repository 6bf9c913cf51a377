using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// Contract for database administration, audit log, session and balance data. Methods that take
    /// a SqlTransaction get the caller's transaction, so commit and rollback belong to the caller.
    /// </summary>
    public interface IBaseDatosDAO
    {
        /// <summary>
        /// Actualiza los importes y el numeros de facturas de ventas
        /// </summary>
        void ActualizaTotalesVentas(string conn);
        /// <summary>
        /// Obtiene las relaciones de la base de datos
        /// </summary>
        /// <returns>Lista de relaciones</returns>
        List<Relacion> ObtenerListaRelaciones();
        /// <summary>
        /// Se encarga de reparar los regostros que no tengan cuenta bancaria
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="query"></param>
        void RepararCuentasBancariasPagos(string conn, string query);
        /// <summary>
        /// Obtiene un dataset desde una transaccion utilizando un query en donde el where se arma con una cadena extra
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="SQLQuery"></param>
        /// <returns></returns>
        DataSet ObtenerDataSet(SqlTransaction trans, string SQLQuery);
        /// <summary>
        /// The connection string is passed on each call, so one instance can query any database the
        /// caller points it at.
        /// </summary>
        bool ConsultarUsuarioCorporativo(int idUsuario, string cadenaConexion);
        /// <summary>
        /// Obtiene la configuración de respaldo de un sistema
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        DataTable ObtenerConfiguracionSistemaRespaldo(BaseDatos entity);
        /// <summary>
        /// Se encarga de guardar y actualizar los saldos mensuales de cxp
        /// </summary>
        /// <param name="conn"></param>
        void ActualizarSaldosMensualesCXP(string conn);
        /// <summary>
        /// Actualiza la diferencia en la tabla tblTESDetalleMovimiento de Cuentas por Cobrar
        /// </summary>
        void ActualizarDiferenciaDetalleMovimientoCXCAbono(long idMovimientoDetalle, decimal diferencia, SqlTransaction trans);
        /// <summary>
        /// Metodo que obtiene la clave del usuario actual según su id
        /// </summary>
        /// <param name="idUsuario"></param>
        /// <returns></returns>
        string ObtenerClaveAccesoUsuario(int idUsuario, string cadenaConexion);
        
        /// <summary>
        /// Parameters arrive as an unnamed List&lt;string&gt;, so each value is known only by its
        /// position. Callers must add values in the order the implementation reads them. The same
        /// holds for the other detail inserts.
        /// </summary>
        long InsertarDetalleMovimientoCXCAbono(List<string> pm, SqlTransaction trans);
        long InsertarDetalleMovimientoCXPCargo(List<string> pm, SqlTransaction trans);
        long InsertarDetalleMovimientoCXPAbono(List<string> pm, SqlTransaction trans);
        long InsertarDetalleMovimientoCXPCargoTeso(List<string> pm, SqlTransaction trans);
        long InsertarDetalleMovimientoTesoreriaEgreso(List<string> pm, SqlTransaction trans);
        /// <summary>
        /// Obtiene un dataset desde una cadena de conexión utilizando un query en donde el where se arma con una cadena extra
        /// </summary>
        /// <param name="Conn"></param>
        /// <param name="SQLQuery"></param>
        /// <returns></returns>
        DataSet ObtenerDataSet(string Conn, string SQLQuery);
        /// <summary>
        /// This is the same positional List&lt;string&gt; contract as the other detail inserts.
        /// </summary>
        long InsertarDetalleMovimientoCXC(List<string> pm, SqlTransaction trans);
        /// <summary>
        /// The date is passed as text, so its format must be one the implementation and SQL Server
        /// accept. Year, month, policy type and key are separate ints.
        /// </summary>
        void InsertarCabeceraMovimientoCXC(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans);
        void InsertarCabeceraMovimientoCXP(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans);
        void InsertarCabeceraMovimientoTesoreria(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans);
        /// <summary>
        /// Obtiene los ids de empresas existentes en la base de datos
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        DataTable ObtenerIdsEmpresas(string conn);
        /// <summary>
        /// The caller supplies the whole SQL text, so any filtering is built before this call.
        /// </summary>
        DataTable ObtenerListaBitacora(string conn, string sql);
        /// <summary>
        /// Metodo que obtiene los datos de los catalogos de la bitacora
        /// </summary>
        /// <returns></returns>
        DataTable ObtenerCatalogosBitacora();
        /// <summary>
        /// usarTransaccion defaults to true, so callers that omit it get the transactional path.
        /// </summary>
        void GrabarBitacora(string conn, Bitacora b, bool usarTransaccion = true);
        string ObtenerNombreEmpresa(string conn, int id);
        string ObtenerNombreSucursal(string conn, int id);
        string ObtenerNombreUsuario(string conn, int id);
        /// <summary>
        /// Last-login records are keyed by IP address. Update, delete and read all take the ip,
        /// while the insert takes a ready-made query.
        /// </summary>
        void ActualizarUltimoUsuarioLogin(string conn, int idEmpresa, int idSucursal, string ip);
        void EliminarUltimoUsuarioLogin(string conn, string ip);
        void GrabarUltimoUsuarioLogin(string conn, string query);
        DataTable ObtenerUltimoUsuarioLogin(string conn, string ip);
        /// <summary>
        /// Verifica que la estructura de la base de datos corresponda a la versión actual
        /// </summary>
        /// <returns>1-Es versión actual, 2-no es la versión actual</returns>
        object EstadoBaseDatos(string conn);
        /// <summary>
        /// Metodo que se encarga de comprobar si existe un determinado registro en una tabla, org_update
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        int ExisteRegistroTabla(string sql, string cadenaConexion);
        int ObtenerClaveMaximaCliente(string conn);
        /// <summary>
        /// Se encarga de eliminar una empresa/sucursal y sus relaciones
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sqlEliminaRelaciones"></param>
        /// <param name="sqlTrans"></param>
        /// <param name="entidad"></param>
        void EliminarEmpresaSucursal(int id, string sqlEliminaRelaciones, SqlTransaction sqlTrans, string entidad);
        /// <summary>
        /// Comprueba si una BD existe el el SQL Server
        /// </summary>
        /// <param name="entity">Instancia de la base datos</param>
        /// <returns>true: si existe. false; si no existe</returns>
        bool ExisteBaseDatos(BaseDatos entity);
        /// <summary>
        /// The version comes back as a string.
        /// </summary>
        string ObtenerVersionActualBaseDatos(BaseDatos entity);
        /// <summary>
        /// Elimina una base de datos
        /// </summary>
        /// <param name="entity">Instancia de la base datos</param>
        void EliminarBaseDatos(BaseDatos entity);
        /// <summary>
        /// Comprueba si el servidor de SQL Server existe y es accesible con los datos proporcionados
        /// </summary>
        /// <param name="entity">Instancia de la base datos</param>
        /// <returns>true: si existe y se puede acceder al servidor. false; en caso contrario</returns>
        bool VerificarAccesoServidor(BaseDatos entity);
        /// <summary>
        /// Crea la base datos en el servidor SQL Server
        /// </summary>
        /// <param name="entity">Instancia de la base datos</param>
        void CrearBaseDatos(BaseDatos entity);
        /// <summary>
        /// Crea las tablas en el servidor SQL Server
        /// </summary>
        /// <param name="entity">Instancia de la base datos</param>
        /// <param name="ruta"></param>
        void CrearTablas(BaseDatos entity, string ruta);
        /// <summary>
        /// Crea la versión actual del sistema
        /// </summary>
        /// <param name="entity">Instancia de la base datos</param>
        void CrearVersion(BaseDatos entity);
        /// <summary>
        /// Crea las relaciones en las tablas
        /// </summary>
        /// <param name="entity">Instancia de la base datos</param>
        /// <param name="ruta"></param>
        void CrearRelaciones(BaseDatos entity, string ruta);
        string ObtenerDirectorioFisicoSQL(BaseDatos entity);
        void RespaldarBaseDatos(BaseDatos entity);
        void ExecuteNonQuery(string Conn, string SQLQuery);
        DataTable ObtenerDataTable(string Conn, string SQLQuery);
        DataTable ObtenerDataTable(SqlTransaction trans, string query);
        /// <summary>
        /// Both the new and the previous name are passed explicitly, so the entity's own name is
        /// not the only source.
        /// </summary>
        void RenombrarBaseDatos(BaseDatos entity, string NuevoNombre, string NombreAnterior);
        /// <summary>
        /// This builds a connection to the database named in the entity. The next method builds one
        /// to the server only.
        /// </summary>
        string CrearConexionBaseDatos(BaseDatos entity);
        string CrearConexionServidor(BaseDatos entity);
        IList<BaseDatos> ObtenerListaBaseDatosServidor(string conn);
        string ObtenerNombreBaseDatos(string Conn);
        void RestaurarBaseDatos(BaseDatos entity, string rutaArchivo);
        /// <summary>
        /// Pooled connections can keep a database in use, and a restore, rename or drop needs it
        /// free.
        /// </summary>
        void LimpiarPoolConexiones();
        BaseDatos ObtenerBaseDatosEntidad(string Conn);
        /// <summary>
        /// Verifica que la estructura de la base de datos corresponda a la versión actual
        /// </summary>
        /// <param name="entity">Instancia de la base datos</param>
        /// <returns>1-Es version actual, 2-no es la versión actual</returns>
        string ObtenerVersionBaseDatos(BaseDatos entity);
        /// <summary>
        /// The result comes back as a BaseDatos entity rather than a count.
        /// </summary>
        BaseDatos ObtenerConexionesActivas(BaseDatos entity);
        int ObtenerTotalParches(BaseDatos entity, string ruta, EnumTipoParche tipoParche);
        /// <summary>
        /// The two percentages come in and a double goes out, so progress can be carried across
        /// successive calls. cb is optional and may be null.
        /// </summary>
        double EjecutarParches(BaseDatos entity, string ruta, EnumTipoParche tipoParche, double porcentajeGlobal, double porcentajeActividad, EventHandler cb = null);
        /// <summary>
        /// Aplica los filtros de empresas y sucursales en la base de datos
        /// </summary>
        /// <param name="entity">Instancia de la base datos</param>
        /// <param name="iempresa">Se utiliza el Id de empresa</param>
        /// <param name="isucursal">Se utiliza el Id de sucursal</param>
        void AplicarFiltrosBaseDatos(BaseDatos entity, int iempresa, int isucursal, string scomando);
        DataTable ObtenerSucursalesBaseDatos(BaseDatos entity, string conn);
        /// <summary>
        /// tipo defaults to 1.
        /// </summary>
        DataTable ObtenerSeriesBaseDatos(BaseDatos entity, string conn, int tipo = 1);
        void GuardarBaseDatosId(string id, string conn);
        string ObtenerBaseDatosId(string conn);
        /// <summary>
        /// This takes the caller's transaction in addition to the connection string.
        /// </summary>
        DataTable ObtenerCfdsEmpresaSucursal(string conn, int empresa, int sucursal, int tipoCfd, SqlTransaction sqlTans);
        bool ExisteTabla(string conn, string nombreTabla);
        DataTable ObtenerEmpresaSucursalPorIdDocumento(string conn, long idDoc, SqlTransaction sqlTrans);
        void CambiarBaseDatosId(string conn, string id);
        Dictionary<string, Object> ObtenerConfiguracionRespaldarInformacion(BaseDatos entity);
        Dictionary<string, Object> ObtenerConfiguracionRutasRespaldarInformacion(BaseDatos entity);
        /// <summary>
        /// The empresa, sucursal and document ids come back through out parameters. trans defaults
        /// to null.
        /// </summary>
        void ObtenerDatosXMLComprobanteInterfaz(int tipo, string conn, long idDoc, string serie, long numApro, int anoApro, string rfcEmisor, out int iEmpresa, out int iSucursal, out int idocto, SqlTransaction trans = null);
        /// <summary>
        /// Obtiene en un DataTable la lista de tablas del servidor de SQL
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        DataTable ObtenerListaTablasSql(string conn);
        /// <summary>
        /// where and orderBy are SQL fragments, and the date bounds are strings.
        /// </summary>
        DataTable ObtenerPagares(string conexion, string where, string orderBy, string fInicio, string fFin);
        DataTable EmpresasExistentes(string conexion);
        DataTable SucursalesExistentes(string conexion, string empresa);
        DataTable ObtenerUsuario(string conexion, string empresa, string sucursal);
        DataTable ObtenerDeudores(string conexion, int id);
        DataTable ObtenerAvales(string conexion, int id);
        /// <summary>
        /// Companies and branches are passed as single strings.
        /// </summary>
        string ObtenerIdUsuarioConPermisoSucursales(string empresas, string sucursales, SqlTransaction trans, string conn);
        decimal ObtenerFieldArticuloCosteo(SqlTransaction trans, string query);
        int EjecutarAccionTablaPorQuery(SqlTransaction trans, string query);
        bool RealizarTransferenciaArchivos(string conn);
        void ActualizaTransferenciaArchivos(string conn);
        /// <summary>
        /// Se usa para unir la base de datos que esta en uso con la base de datos seleccionada por medio de la interfaz grafica
        /// </summary>
        /// <param name="entity">Instancia de la base datos en uso</param>
        /// <param name="entityCopia">Instancia de la base datos que se selecciona para unir</param>
        /// <param name="ruta">Url donde se generar permanentemente el script con el que se unira la base de datos</param>
        void UnirTabla(BaseDatos entity, BaseDatos entityCopia, string ruta, string nombreTabla, DataTable columnasG);
        /// <summary>
        /// Unir la tabla tblCFDI_Comprobante de 2 bases de datos
        /// </summary>
        /// <param name="entity_XML">Instancia de la base datos en uso</param>
        /// <param name="entityCopia_XML">Instancia de la base datos que se selecciona para unir</param>
        void UnirTablaCFD_XML(BaseDatos entity_XML, BaseDatos entityCopia_XML, string ruta, string nombreTabla, DataTable columnasG);
        void UnirBaseDatosBitacora(BaseDatos entity, string ruta);
        DataTable ObtenertblUnirBDBitacoraTabla(string conn);
        /// <summary>
        /// Actualiza saldos mensuales de las cuentas
        /// </summary>
        /// <param name="conn"></param>
        void ActualizarSaldosMensuales(string conn);
        /// <summary>
        /// Se encarga de reparar los campos de catalogos y operacionales erroneos de cuentas contables
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="idEmpresa"></param>
        void RepararCuentasContables(string conn, int idEmpresa = 0);
        void RepararCentrosICG(string conn);
        void RepararActivosFijos(string conn);
        void RepararCuentasTesoreria(string conn);

        void RepararLineas(string conn);
        int ObtenerMinutosSesionUsuario(string conn);
        void GuardarActualizarMinutosSesionUsuario(string conn, int minutos);
        int ObtenerDiasRecordarContrasena(string conn);
        void GuardarActualizarDiasRecordarContrasena(string conn, int dias);
        void ActualizarTicketIdFactura(long idTicket, long idFactura, SqlTransaction sqlTrans);
        /// <summary>
        /// Sessions are identified by user id plus appComputerId, so the same user on two machines
        /// has two separate sessions.
        /// </summary>
        bool ExisteSesionSQL(int id, string appComputerId, string conn);
        void ActualizarHoraFinSesion(DateTime fecha, int idUsuario, string appComputerId, string conn);
        void EliminarSesionesCaducas(string conn);
        string ObtenerMensajeSesionSQL(int id, string appComputerId, string conn);
        void LimpiarMensajeUsuarioSQL(int id, string appComputerId, string conn);
        /// <summary>
        /// Obtiene las estructuras contables de la base de datos
        /// </summary>
        /// <param name="conn">Conexion a la base de datos</param>
        /// <returns></returns>
        List<EstructuraCuentaContable> ObtenerEstrucutrasCuentaContable(string conn);
        List<TipoPolizaImportacion> ObtenerTiposPoliza(string conn);
        List<EstructuraLineaArticulo> ObtenerEstructuraLineas(string conn);
        /// <summary>
        /// Obtiene las estructuras de centro de costo
        /// </summary>
        /// <param name="conn">Conexion</param>
        /// <returns></returns>
        List<EstructuraCentroCosto> ObtenerEstructuraCentroCosto(string conn);
        /// <summary>
        /// Obetiene las estructuras de activo fijo
        /// </summary>
        /// <param name="conn">Conexion a la base de datos</param>
        /// <returns></returns>
        List<EstructuraActivoFijo> ObtenerEstrucutrasActivoFijo(string conn);
        /// <summary>
        /// Configuration is a key/value store in which both key and value are strings.
        /// </summary>
        string ConfigGet(string conn, string p_sLlave);
        void ConfigPut(string conn, string p_sLlave, string p_sValor);
        /// <summary>
        /// estado is a comma-separated list passed as text and defaults to "1,6". sucursalClave 0
        /// and empty centros and dates are the defaults. mes is a string here but an int in
        /// SASaldoAcum and SASaldoMes.
        /// </summary>
        decimal SACargoAbono(int tipo, string cuentas, string mes, int anio, int empresaClave, string estado = "1,6", int sucursalClave = 0, string centros = "", string fechaInicio = "", string fechaFin = "");
        decimal SASaldoAcum(string cuentas, int mes, int anio, int empresaClave, string estado = "1,6", int sucursalClave = 0, string centros = "", string fechaInicio = "", string fechaFin = "");
        decimal SASaldoMes(string cuentas, int mes, int anio, int empresaClave, string estado = "1,6", int sucursalClave = 0, string centros = "", string fechaInicio = "", string fechaFin = "");
        string SANombre(string cuentas, int empresaClave);
        /// <summary>
        /// incuirPresupReclasificado defaults to false.
        /// </summary>
        decimal SASaldoAcumPresupuesto(string cuentas, int mes, int anio, int empresaClave, int sucursalClave = 0, string centros = "", bool incuirPresupReclasificado = false);
        decimal SASaldoMesPresupuesto(string cuentas, int mes, int anio, int empresaClave, int sucursalClave = 0, string centros = "", bool incuirPresupReclasificado = false);
    }
}
