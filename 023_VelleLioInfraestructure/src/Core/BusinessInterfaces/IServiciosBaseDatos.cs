using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using VelleLio.Base;
using VelleLio.CFD.Core;

namespace VelleLio.Infraestructure.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa un servicio de aplicacion de consultas de reportes sql.
    /// </summary>
    public interface IServiciosBaseDatos
    {
		/// <summary>
        /// Metodo que se encarga de actualizar los totales de las ventas.
        /// </summary>
        void ActualizaTotalesVentas(string conn);
        /// <summary>
        /// Runs the query inside the caller's transaction, so the rows it reads include changes
        /// that transaction has not committed yet. The caller keeps ownership of the transaction
        /// and must commit or roll it back.
        /// </summary>
        DataSet ObtenerDataSet(SqlTransaction sqlTrans, string query);

		/// <summary>
		/// Metodo que se encarga de cargar los datos predefinidos en la base de datos.
		/// </summary> 
		/// <param name="conn">Parametro del tipo string que representa la cadena de conexion del servidor sql.</param>
		void CargarPredefinidosSQL(string conn);
		/// <summary>
		/// Clears the pooled connections. Once they are cleared, any later call opens fresh
		/// physical connections.
		/// </summary>
		void LimpiarPoolConexiones();
		/// <summary>
		/// Unlike ObtenerListaBaseDatos, this method takes no arguments and returns a List rather
		/// than an IList.
		/// </summary>
		List<BaseDatos> ObtenerListaBasesDatos();
        /// <summary>
        /// Metodo que se encarga de consultar los datos de las Compras.
        /// </summary>
        DataTable ObtenerComprasEXCEL(string where, SqlTransaction sqlTrans);

       /// <summary>
       /// Returns whether the user with the given id is a corporate user.
       /// </summary>
       bool ConsultarUsuarioCorporativo(int idUsuario, string cadenaConexion);

       /// <summary>
       /// The connection string and branch name default to empty strings, so the implementation has
       /// to handle the case where neither is given. The catalogs are synchronized against the url
       /// for currentDataBase.
       /// </summary>
       void SincronizarCatalogos(string url, string currentDataBase, string cadenaConexion = "", string nombreSucursal = "");

       /// <summary>
       /// Returns the backup configuration of the database described by entity, as a table.
       /// </summary>
       DataTable ObtenerConfiguracionSistemaRespaldo(BaseDatos entity);

       /// <summary>
       /// Reindexes nombreBaseDatos, running within the transaction given. The user id is passed
       /// along with the request.
       /// </summary>
       void ReindexarBaseDatos(string cadenaConexion, int  idUsuario, string nombreBaseDatos, SqlTransaction trans);

       /// <summary>
       /// Checks the CFDI 3.3 catalogs in the database reached through conn.
       /// </summary>
       void VerificarCatalogosCFDI33(string conn);

       /// <summary>
       /// Overload that opens its own connection from conn instead of joining a transaction.
       /// Because of that, it cannot see uncommitted changes made by any open transaction.
       /// </summary>
       DataSet ObtenerDataSet(string conn, string query);

       /// <summary>
       /// Re-cancellation audit over the given vouchers, within the caller's transaction.
       /// idBaseDatos is passed as a string.
       /// </summary>
       void AuditoriaReCancelarCFDI(IList<Comprobante> comps, SqlTransaction sqltrans, string cadenaConexion, string idBaseDatos);

       /// <summary>
       /// The start and end dates are passed as strings, so their format has to match what the
       /// query expects.
       /// </summary>
       IList<Comprobante> ObtenerAuditoriaCfdiCancelados(string fechaInicio, string fechaFin, string cadenaConexion);

       /// <summary>
       /// Returns the companies set up for SAT downloads.
       /// </summary>
       DataTable ObtenerEmpresasDescargaSAT(string cadenaConexion);

       /// <summary>
       /// Método que se encarga de obtener la lista de la tabla usuario
       /// </summary>
       /// <param name="cadenaconexion"></param>
       /// <returns></returns>
       DataTable ObtenerUsuarios(string cadenaconexion);

       /// <summary>
       /// Runs only within the given transaction, so its changes become permanent only when the
       /// caller commits.
       /// </summary>
       void ActualizarProveedores(SqlTransaction trans);

       /// <summary>
       /// Marks the XML assignment welcome as seen for the user. After this,
       /// DarBienvenidaUsuarioAsignacionXML is expected to report it differently.
       /// </summary>
       void ActualizarBienvenidaUsuarioAsignacionXML(int idUsuario, string cadenaConexion);

       /// <summary>
       /// Returns whether the XML assignment welcome is still to be shown to the user.
       /// </summary>
       bool DarBienvenidaUsuarioAsignacionXML(int idUsuario, string cadenaConexion);

       /// <summary>
       /// The invoice is located by its company, branch, document type, series and folio together.
       /// </summary>
       DataTable ObtenerInformacionFactura(int idEmpresa, int idSucursal, int idDocto, string serie, long folio, string cadenaConexion);

       /// <summary>
       /// Returns the sale id whose UUID matches the one given.
       /// </summary>
       long ObtenerIDVentaPorUUID(string uuid, string cadenaConexion);

       /// <summary>
       /// esRecibido selects whether received or issued vouchers are checked for the UUID.
       /// </summary>
       bool ExisteComprobanteRegistrado(string uuid, SqlTransaction sqlTrans, bool esRecibido);

       /// <summary>
       /// Sets the "about to expire" status on opportunities. The work runs within the caller's
       /// transaction.
       /// </summary>
       void ColocarEstatusProximoVencerOportunidad(SqlTransaction sqlTrans);

       /// <summary>
       /// Company, branch and article default to 0, so passing them means those filters are left
       /// out.
       /// </summary>
       DataTable ObtenerCantidadesVentasNetasAcumuladas(DateTime fechaInicio, DateTime fechaFin, SqlTransaction trans, int idEmpresa = 0, int idSucursal = 0, int idArticulo = 0);

       /// <summary>
       /// Records that the bulk download help has been shown to the user.
       /// </summary>
       void ActualizarMostrarAyudaDescargaMasiva(int idUsuario, string cadenaConexion);

       /// <summary>
       /// Returns whether the bulk download help is still to be shown to the user.
       /// </summary>
       bool VerificarMostrarAyudaDescargaMasiva(int idUsuario, string cadenaConexion);

        /// <summary>
        /// Checks whether the PAC series is configured for the company.
        /// </summary>
        bool VerificarSeriePac(int idPac, int idEmpresa, string cadenaConexion);

        /// <summary>
        /// Stores the shipping guide number on the sale.
        /// </summary>
        void ActualizarNumeroGuia(long idVenta, string numeroguia, string cadenaConexion);

        /// <summary>
        /// esVendedor controls whether results are limited to idVendedor. buscar is the search text
        /// applied to the customers.
        /// </summary>
        DataTable ObtenerClientes(string cadenaConexion, int idVendedor, bool esVendedor, string buscar);

        /// <summary>
        /// The date range is given as strings, using the same format as the other string-date
        /// methods.
        /// </summary>
        DataTable ObtenerUUIDS(string fechaInicio, string fechaFin, string cadenaConexion);

         /// <summary>
         /// Finds the invoice for parcel shipping by its series and folio.
         /// </summary>
         DataTable BuscarFacturaPaqueteria(string cadenaConexion, string serie, long folio);

        /// <summary>
        /// Returns the articles of the day whose stock is zero.
        /// </summary>
        DataTable ObtenerArticulosDelDiaExistenciaCero(string cadenaConexion);

        /// <summary>
        /// Returns the inventory notification configuration.
        /// </summary>
        DataTable ObtenerConfiguracioNotificacionesInventario(string cadenaConexion);

        /// <summary>
        /// The delivery date is passed as a string, and the voucher is identified by its id.
        /// </summary>
        void ActualizarDatosEntregaFactura(int idTipoEntrega, int idConductoEntrega, string fechaEntrega, long idComprobante, string cadenaconexion);

        /// <summary>
        /// Records both the user who marked the voucher as supplied and the time of the change.
        /// </summary>
        void MarcarComprobanteComoSurtido(string cadenaConexion, long idComprobante, int idUsuario, DateTime fechaCambio);

        /// <summary>
        /// Marks the on-screen call reminders as shown for the user.
        /// </summary>
        void ActualizarLlamadasRecordarPantalla(string cadenaConexion, int idUsuario);

        /// <summary>
        /// Reads the pending on-screen call reminders for the user.
        /// </summary>
        DataTable ObtenerLlamadasRecordarPantalla(string cadenaConexion, int idUsuario);

        /// <summary>
        /// The user is looked up by access key, not by id.
        /// </summary>
        string ObtenerCorreoElectronicoPorUsuario(string cadenaConexion, string claveAccesoUsuario);

        /// <summary>
        /// Returns a table even though the method name suggests an update.
        /// </summary>
        DataTable ActualizaTareasRecordarPantalla(string cadenaConexion, int idUsuario);

        /// <summary>
        /// Reads the pending on-screen task reminders for the user.
        /// </summary>
        DataTable ObtenerTareasRecordarPantalla(string cadenaConexion, int idUsuario);

        /// <summary>
        /// Marks the on-screen meeting reminders as shown for the user.
        /// </summary>
        void ActualizarReunionesRecordarPantalla(string cadenaConexion, int idUsuario);

        /// <summary>
        /// Reads the pending on-screen meeting reminders for the user.
        /// </summary>
        DataTable ObtenerReunionesRecordarPantalla(string cadenaConexion, int idUsuario);

        /// <summary>
        /// Returns task reminders that are sent by email.
        /// </summary>
        DataTable ObtenerTareasRecordarCorreo(string cadenaConexion);

        /// <summary>
        /// Returns call reminders that are sent by email.
        /// </summary>
        DataTable ObtenerLlamadasRecordarCorreo(string cadenaConexion);

        /// <summary>
        /// Returns the SMTP settings used for activity emails.
        /// </summary>
        DataTable ObtenerConfiguracionSMTPActividades(string cadenaConexion);

        /// <summary>
        /// Returns meeting reminders that are sent by email.
        /// </summary>
        DataTable ObtenerReunionesRecordarCorreo(string cadenaConexion);

        /// <summary>
        /// The prospect is found by its key within the company and branch, inside the transaction.
        /// </summary>
        DataTable BuscarProspectoPorClave(SqlTransaction sqlTrans, int idempresa, int idsucursal, int clave);

        /// <summary>
        /// The opportunity is found by its key within the company and branch.
        /// </summary>
        DataTable ObtenerOportunidadPorEmpresaSucursal(SqlTransaction sqlTrans, int idempresa, int idsucursal, int clave);

        /// <summary>
        /// where is a filter fragment that goes into the sales export query.
        /// </summary>
        DataTable ObtenerVentasEXCEL(string where, SqlTransaction sqlTrans);

        /// <summary>
        /// Transaction-bound scalar query. The same casting and null-handling rules apply as in the
        /// connection-string overload.
        /// </summary>
        object ExecuteScalar(SqlTransaction sqlTrans, string SQLQuery);

        /// <summary>
        /// Returns whether the article is shown as a withholding article.
        /// </summary>
        bool MostrarArticuloRetencion(long idArticulo, SqlTransaction sqlTrans);

        /// <summary>
        /// The sale is identified by company, branch, voucher type, series and folio.
        /// </summary>
        DataTable ObtenerVentaAfectarCantidades(int idEmpresa, int idSucursal, int idTipoComp, string serie, long folio, SqlTransaction sqlTrans);

        /// <summary>
        /// Returns the exchange rate of the voucher with that series and folio in currentDB.
        /// </summary>
        decimal ObtenerTipoCambioPorComprobanteSerieFolio(string serie, long folio, string currentDB);

        /// <summary>
        /// Deactivates the task with the given id.
        /// </summary>
        void DesactivarTarea(int idTarea, string cadenaConexion);

        /// <summary>
        /// Returns the tasks for the user, company and branch, within the transaction.
        /// </summary>
        DataTable ObtenerTareasPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal, SqlTransaction sqlTrans);

        /// <summary>
        /// numeroDias is the window, in days, used to decide which opportunities count as having
        /// movements.
        /// </summary>
        void HabilitarportunidadesConMovimientos(SqlTransaction sqlTrans, int numeroDias);

        /// <summary>
        /// Counterpart of HabilitarportunidadesConMovimientos, using the same day window.
        /// </summary>
        void DesHabilitarportunidadesSinMovimientos(SqlTransaction sqlTrans, int numeroDias);

        /// <summary>
        /// The dates are strings, and the results are filtered to one company.
        /// </summary>
        DataTable ObtenerNotasCreditoPorVendedorGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa);

        /// <summary>
        /// Uses the same arguments as the credit note chart by seller.
        /// </summary>
        DataTable ObtenerVentasPorVendedorGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa);

        /// <summary>
        /// Sales grouped by category for the CRM chart.
        /// </summary>
        DataTable ObtenerVentasPorCategoriaGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa);

        /// <summary>
        /// Credit notes grouped by category for the CRM chart.
        /// </summary>
        DataTable ObtenerNotasCreditoPorCategoriaGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa);

        /// <summary>
        /// Credit notes grouped by line for the CRM chart.
        /// </summary>
        DataTable ObtenerNotasDeCreditoPorLineaGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa);

        /// <summary>
        /// Sales grouped by line for the CRM chart.
        /// </summary>
        DataTable ObtenerVentasPorLineaGraficaCRM(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa);

        /// <summary>
        /// Sales grouped by branch for the date range.
        /// </summary>
        DataTable ObtenerVentasPorSucursal(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa);

        /// <summary>
        /// Credit notes grouped by branch for the date range.
        /// </summary>
        DataTable ObtenerNotasCreditoPorSucursal(string fechaInicio, string fechaFin, SqlTransaction sqlTrans, int idEmpresa);

        /// <summary>
        /// Returns the cycles that belong to the stage with the given key.
        /// </summary>
        DataTable ObtenerCiclosPorEtapa(int claveEtapa, SqlTransaction sqlTrans);

        /// <summary>
        /// orden selects the stage within the opportunity.
        /// </summary>
        DataTable ObtenerArchivosPorEtapaOportunidad(int idOportunidad, int orden, SqlTransaction sqlTrans);

        /// <summary>
        /// Returns the requirements of the sales stage.
        /// </summary>
        DataTable ObtenerRequisitosPorEtapa(int idEtapaVenta, SqlTransaction sqlTrans);

        /// <summary>
        /// Returns the vouchers attached to the opportunity stage selected by orden.
        /// </summary>
        DataTable ObtenerComprobantesPorEtapaOportunidad(int idOportunidad, int orden, SqlTransaction sqlTrans);

        /// <summary>
        /// Returns the tasks of the opportunity stage selected by orden.
        /// </summary>
        DataTable ObtenerTareasPorEtapaOportunidad(int idOportunidad, int orden, SqlTransaction sqlTrans);

        /// <summary>
        /// Returns the meetings of the opportunity stage selected by orden.
        /// </summary>
        DataTable ObtenerReunionesPorEtapaOportunidad(int idOportunidad, int orden, SqlTransaction sqlTrans);

        /// <summary>
        /// Returns the calls of the opportunity stage selected by orden.
        /// </summary>
        DataTable ObtenerLlamadasPorEtapaOportunidad(int idOportunidad, int orden, SqlTransaction sqlTrans);

        /// <summary>
        /// Deactivates the meeting with the given id.
        /// </summary>
        void DesactivarReunion(int idReunion, string cadenaConexion);

        /// <summary>
        /// Returns the meetings for the user, company and branch.
        /// </summary>
        DataTable ObtenerReunionesPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal, SqlTransaction sqlTrans);

        /// <summary>
        /// Returns the stages of the opportunity.
        /// </summary>
        DataTable ObtenerEtapasPorOportunidad(int idOportunidad, SqlTransaction sqlTrans);

        /// <summary>
        /// where is a filter fragment that goes into the query.
        /// </summary>
        DataTable ObtenerMejoresOportunidadesPorUsuario(string where, SqlTransaction sqlTrans);

        /// <summary>
        /// Returns the movement history of the opportunity.
        /// </summary>
        DataTable ObtenerHistoricoMovimientosOportunidades(int idOportunidad, SqlTransaction sqlTrans);

        /// <summary>
        /// Deactivates the call with the given id.
        /// </summary>
        void DesactivarLlamada(int idLlamada, string cadenaConexion);

        /// <summary>
        /// Returns the calls for the user, company and branch.
        /// </summary>
        DataTable ObtenerLlamadasPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal, SqlTransaction sqlTrans);

        /// <summary>
        /// The purchase request is identified by company, branch, document type, series and folio.
        /// </summary>
        bool ExisteSolicitudCompra(int idEmpresa, int idSucursal, int idTipoDocto, string serie, long folio, string cadenaConexion);

        /// <summary>
        /// Returns the currency data used on invoices.
        /// </summary>
        DataTable ObtenerMonedaParaFactura(int idMoneda, SqlTransaction sqlTrans);

        /// <summary>
        /// agrupado and tipo are integer codes that select the grouping and the type of chart data.
        /// </summary>
        DataTable ObtenerDatosGraficaVentas(string cadenaConexion, string where, int agrupado, int tipo, string fechaInicio, string fechaFin);

        /// <summary>
        /// Records the cancellation date, user and remark on the order, within the caller's
        /// transaction.
        /// </summary>
        void CancelarPedidoSql(SqlTransaction trans, DateTime fechaCancelacion, int idUsuarioCancela, string observacionCancelacion, long idDocumento);

        /// <summary>
        /// tipo selects between orders and quotes.
        /// </summary>
        DataTable ObtenerPedidosCotizacionesVigentes(int idEmpresa, int idSucursal, string cadenaConexion, int tipo);

        /// <summary>
        /// Cancels invoices automatically.
        /// </summary>
        void CancelarFacturasEnAutomatico(string cadenaConexion);

        /// <summary>
        /// Returns the vouchers that are due for cancellation because their validity has ended.
        /// </summary>
        DataTable ObtenerComprobantesCancelarPorFinDeVigencia(string cadenaConexion);

        /// <summary>
        /// Returns the article id for the key within the company and branch.
        /// </summary>
        long BuscarIdArticulo(int idEmpresa, int idSucursal, string clave, SqlTransaction sqlTrans);

        /// <summary>
        /// where is a filter fragment that goes into the query.
        /// </summary>
        DataTable ObtenerHistoricoComprobantes(string where, string conn);

        /// <summary>
        /// Accounts payable counterpart of ObtenerHistoricoComprobantes.
        /// </summary>
        DataTable ObtenerHistoricoComprobantesCXP(string where, string conn);

        /// <summary>
        /// The two decimals are the balance percentage to consider and the lower and upper margin.
        /// tipo selects the variant.
        /// </summary>
        DataTable ObtenerBonificacionesProntoPagoNoAutorizadas(decimal porcentajeSaldoConsiderar, decimal margenInferiorSuperior, int idEmpresa, int idSucursal, string conn, int tipo);

        /// <summary>
        /// Returns whether the affected voucher, found by company, series and folio, is cancelled.
        /// </summary>
        bool ComprobanteAfectadoEstaCancelado(int idEmpresa, string serie, long folio, SqlTransaction sqlTrans);

        /// <summary>
        /// Stores the difference on the detail row of the receivables credit movement.
        /// </summary>
        void ActualizarDiferenciaDetalleMovimientoCXCAbono(long idMovimientoDetalle, decimal diferencia, SqlTransaction trans);

        /// <summary>
        /// idVenta defaults to 0, so passing it means no single sale is filtered.
        /// </summary>
        DataTable ObtenerNotasCreditoAutorizadas(int idEmpresa, int idSucursal, DateTime fechaInicio, DateTime fechaFin, string conn, long idVenta = 0);

        /// <summary>
        /// The results are filtered by customer as well as by company, branch and dates.
        /// </summary>
        DataTable ObtenerNotasCreditoAutomaticas(int idEmpresa, int idSucursal, DateTime fechaInicio, DateTime fechaFin, int idCliente, string conn);

        /// <summary>
        /// Returns the article's base price as of the given date.
        /// </summary>
        decimal ObtenerPrecioBaseArticulo(long idArticulo, DateTime fecha, SqlTransaction sqlTrans);

        /// <summary>
        /// Returns the last location recorded for the phone number.
        /// </summary>
        DataTable ObtenerUltimaUbicacion(string conn, string numCel);

        /// <summary>
        /// Unlike MostrarArticuloRetencion, this returns whether the article is a withholding
        /// article.
        /// </summary>
        bool EsArticuloRetencion(long idArticulo, SqlTransaction sqlTrans);

        /// <summary>
        /// Turns off the tips for the user.
        /// </summary>
        void NoMostrarConsejoUsuario(string conn, int idUsuario);

        /// <summary>
        /// Returns whether tips are still shown to the user.
        /// </summary>
        bool MostrarConsejoUsuario(string conn, int idUsuario);

        /// <summary>
        /// Returns whether the database reached through conn is a demo database.
        /// </summary>
        bool EsBaseDatosDemo(string conn);


		/// <summary>
		/// Metodo que se encarga de obtener datos diversos registrados.
		/// </summary>
		/// <param name="idEmp"></param>
		/// <param name="idSuc"></param>
		/// <returns></returns>
		Hashtable ObtenerDiversos(int idEmp, int idSuc);

		/// <summary>
		/// Metodo que se encarga de obtener datos diversos registrados.
		/// </summary>
		/// <param name="idEmp"></param>
		/// <returns></returns>
		Hashtable ObtenerDiversos(int idEmp);

		/// <summary>
		/// Método que se encarga de obtener la fecha de emisión a partir del idEmp, idSuc, idTipoDoc, serie, folio.
		/// </summary>
		/// <param name="idEmp"></param>
		/// <param name="idSuc"></param>
		/// <param name="idTipoDoc"></param>
		/// <param name="serie"></param>
		/// <param name="folio"></param>
		/// <returns></returns>
		DateTime? BuscarFechaEmisionVentaPorEmpresaSucursal(SqlTransaction trans, int idEmp, int idSuc, int idTipoDoc, string serie, long folio);


		/// <summary>
		/// Método que se encarga de obtener idVenta a partir del idEmp, idSuc, idTipoDoc, serie, folio.
		/// </summary>
		/// <param name="idEmp"></param>
		/// <param name="idSuc"></param>
		/// <param name="idTipoDoc"></param>
		/// <param name="serie"></param>
		/// <param name="folio"></param>
		/// <returns></returns>
		long BuscarIdVentaPorEmpresaSucursal(SqlTransaction trans, int idEmp, int idSuc, int idTipoDoc, string serie, long folio, int tipoComprobanteTipo = 0);

		/// <summary>
		/// Metodo que se encarga de actualizar el último folio emitido de una serie.
		/// </summary>
		/// <param name="idSerie">Parámetro del tipo entero que representa la clave única de la serie a actualizar.</param>
		/// <param name="folio">Parámetro del tipo entero que representa el nuevo folio de la serie a actualizar.</param>
		/// <param name="sql">Parámetro del tipo SqlTransaction que permite ejecutar queries en una transacción.</param>
		void ActualizarUltimoFolioEmitido(int idSerie, long folio, SqlTransaction sql);
        /// <summary>
        /// Same as ObtenerDataSet with a transaction, but it returns a single table rather than a
        /// set.
        /// </summary>
        DataTable ObtenerDataTable(SqlTransaction sqlTrans, string query);

		/// <summary>
		/// Método que se encarga de obtener datos diversos registrados.
		/// </summary>
		/// <param name="idEmp"></param>
		/// <param name="idSuc"></param>
		/// <param name="nombre"></param>
		/// <param name="sqlTrans"></param>
		/// <returns></returns>
		object ObtenerDiversos(int idEmp, int idSuc, string nombre, SqlTransaction sqlTrans);

		/// <summary>
		/// Metodo que se encarga de enviar un mensaje a todas la sesiones activas en el servidor.
		/// </summary> 
		/// <param name="mensaje">Parámetro del tipo string que representa el mensaje a mostrar.</param>
		/// <param name="conn">Parámetro del tipo string que representa la cadena de conexión del servidor sql.</param>
		void EnviarMensajeTodasSesiones(string mensaje, string conn);

        /// <summary>
        /// Metodo que se encarga de eliminar una sesion de un usuario.
        /// </summary>
        /// <param name="idUsuario">Parámetro del tipo entero que representa el usuario que sera eliminado de la tabla de situsesion.</param>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión del servidor sql.</param>
        void EliminarSesionUSuario(int idUsuario, string conn);


        /// <summary>
        /// Metodo que se encarga de consultar todas las sesiones activas en el servidor.
        /// </summary>
        /// <returns>Parámetro del tipo DataTable que representa los datos de las  sesiones activas.</returns>
        DataTable ObtenerTodasSesiones(string conn);

        /// <summary>
        /// Returns the access key of the user with the given id.
        /// </summary>
        string ObtenerClaveAccesoUsuario(int idUsuario, string cadenaConexion);

		#region Query

		/// <summary>
		/// The argument order here is query first, then transaction. This differs from the overload
		/// that begins with the connection string.
		/// </summary>
		void ExecuteNonQuery(string query, SqlTransaction sqlTrans);


		#endregion

		#region Métodos Exactus

        /// <summary>
        /// Metodo que se encarga de eliminar las polizas ya generadas a partir del arqueo de ventas.
        /// </summary>
        /// <param name="idPoliza">Parámetro del tipo entero que representa la poliza a eliminar.</param>
        void EliminarPolizaDetalle(int idPoliza, string currentDB);
		/// <summary>
		/// Overload taking both a connection string and an optional transaction. When sqlTrans is
		/// passed, the caller owns the commit or rollback. When it is left null, the statement runs
		/// on the connection built from conn.
		/// </summary>
		void ExecuteNonQuery(string conn, string query, SqlTransaction sqlTrans = null);
		/// <summary>
		/// Returns the first column of the first row, as ExecuteScalar usually does. The caller
		/// must cast the object and handle a null or DBNull result.
		/// </summary>
		object ExecuteScalar(string conn, string SQLQuery);

        /// <summary>
        /// Metodo que se encarga de eliminar un registro de la tabla CBB.
        /// </summary>
        /// <param name="idVenta">Parámetro del tipo entero que representa el id venta de la tabla a eliminar.</param>
        void EliminarCBBTablaCFD(long idVenta, string currentDB);

        /// <summary>
        /// Metodo que se encarga de obtener los datos del diario por caja y trabajador.
        /// </summary>
        /// <param name="trans">Parámetro del tipo SqlTransaction que representa la transacción actual que contiene la conexión.</param>
        /// <param name="query">Parámetro del tipo string que representa la consulta a la tabla de diario de corte de caja.</param>
        DataTable ObtenerDiario(SqlTransaction trans, string query);
  
        /// <summary>
        /// The cancellation date is nullable, and null stands for a voucher that is not cancelled.
        /// </summary>
        void InsertarCBBtablaCFD(long idVenta, DateTime fechaEmision, DateTime? fechaCancelacion, string serie, long folio, decimal total, decimal iva, string emiNombre, string emiRfc, string receNombre, string receRfc, string strMetodoPago, string currentDB);
		/// <summary>
		/// Connection-string overload of ObtenerDataTable. It runs outside any transaction the
		/// caller may have open.
		/// </summary>
		DataTable ObtenerDataTable(string conn, string query);

		#endregion

		#region Métodos Stored

        /// <summary>
        /// Método que se encarga de reparar los saldos de las cuentas por cobrar y por pagar.
        /// </summary>
		void RepararSaldos(SqlTransaction trans, int idEmpresa, int idSucusal, string fechaInicio, string fechaFin);

        /// <summary>
        /// Metodo que se encarga de insertar un registro en la tabla de MovCXCAbonoDetalle.
        /// </summary>
        /// <param name="parametros">Parámetro del tipo List<string> que representa los datos del movimeinto.</param>      
		/// <param name="trans">Parámetro del tipo SqlTransaction que representa la transaccion actual del sistema.</param>
		long InsertarDetalleMovimientoCXCAbono(List<string> parametros, SqlTransaction trans);

        /// <summary>
        /// Metodo que se encarga de insertar un registro en la tabla de MovCXPCargoDetalle.
        /// </summary>
        /// <param name="parametros">Parámetro del tipo List<string> que representa los datos del movimeinto.</param>      
        /// <param name="trans">Parámetro del tipo SqlTransaction que representa la transaccion actual del sistema.</param>
        long InsertarDetalleMovimientoCXPCargo(List<string> parametros, SqlTransaction trans);

        /// <summary>
        /// Metodo que se encarga de insertar un registro en la tabla de MovCXPAbonoDetalle.
        /// </summary>
        /// <param name="parametros">Parámetro del tipo List<string> que representa los datos del movimeinto.</param>      
        /// <param name="trans">Parámetro del tipo SqlTransaction que representa la transaccion actual del sistema.</param>
        long InsertarDetalleMovimientoCXPAbono(List<string> parametros, SqlTransaction trans);

        /// <summary>
        /// Treasury variant of the accounts payable charge detail insert. The parameters are passed
        /// as a list of strings, and the method returns the new id.
        /// </summary>
        long InsertarDetalleMovimientoCXPCargoTeso(List<string> parametros, SqlTransaction trans);

        /// <summary>
        /// Metodo que se encarga de insertar un registro en la tabla de DetalleMovimientoCXC.
        /// </summary>
        /// <param name="parametros">Parámetro del tipo List<string> que representa los datos del movimeinto.</param>      
        /// <param name="trans">Parámetro del tipo SqlTransaction que representa la transaccion actual del sistema.</param>
        long InsertarDetalleMovimientoCXC(List<string> parametros, SqlTransaction trans);

        /// <summary>
        /// Metodo que se encarga de insertar un registro en la tabla de MovCXCAbono.
        /// </summary>
        /// <param name="idemp">Parámetro del tipo entero que representa el id de la empresa.</param>      
        /// <param name="idSuc">Parámetro del tipo entero que representa el id de la sucursal.</param>
        /// <param name="anio">Parámetro del tipo entero que representa el año de la póliza.</param>      
        /// <param name="mes">Parámetro del tipo entero que representa el mes de la póliza.</param>
        /// <param name="clave">Parámetro del tipo entero que representa la clave de la poliza.</param>
        /// <param name="fecha">Parámetro del tipo entero que representa la fecha de la póliza.</param>
        /// <param name="trans">Parámetro del tipo SqlTransaction que representa la transaccion actual del sistema.</param>
        void InsertarCabeceraMovimientoCXC(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans);

        /// <summary>
        /// Metodo que se encarga de insertar un registro en la tabla de MovCXPCargo y MovCXPAbono.
        /// </summary>
        /// <param name="idemp">Parámetro del tipo entero que representa el id de la empresa.</param>      
        /// <param name="idSuc">Parámetro del tipo entero que representa el id de la sucursal.</param>
        /// <param name="anio">Parámetro del tipo entero que representa el año de la póliza.</param>      
        /// <param name="mes">Parámetro del tipo entero que representa el mes de la póliza.</param>
        /// <param name="clave">Parámetro del tipo entero que representa la clave de la poliza.</param>
        /// <param name="fecha">Parámetro del tipo entero que representa la fecha de la póliza.</param>
        /// <param name="trans">Parámetro del tipo SqlTransaction que representa la transaccion actual del sistema.</param>
        void InsertarCabeceraMovimientoCXP(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans);

        /// <summary>
        /// Sets the state of the database. EstadoBaseDatos reports whether that state is enabled.
        /// </summary>
        void CambiarEstadoBaseDatos(string conn, int estado);

        /// <summary>
        /// Returns the branch fields as a string array whose positions are fixed by the
        /// implementation.
        /// </summary>
        string[] ObtenerSucursalSQL(int idSucursal, string conn);

		/// <summary>
		/// Metodo que se encarga de obtener la lista de claves unicas (claveUnica) de la tabla empresa.
		/// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión del servidor sql.</param>
        /// <returns>Parámetro del tipo string() que representa la lista de claves unicas de tabla empresa.</returns>
		string ObtenerIdsEmpresas(string conn);

        /// <summary>
        /// Metodo que se encarga de eliminar las relaciones de las cxp.
        /// </summary>
        /// <param name="idCompra">Parámetro del tipo entero que representa el idcompra de la tabla a eliminar.</param>
        void EliminarMovCXPDetalle(long idCompra, string currentDB, int tipoComprobanteTipo = 0);

        /// <summary>
        /// Método que se encarga de reparar los saldos de las cuentas por cobrar y por pagar.
        /// </summary>
        /// <param name="conn">Parámetro que representa la cadena de conexión de la base de datos activa.</param>
        void RepararSaldos(string conn);

		#endregion

		/// <summary>
		/// Returns the server result as a string and hands back the column list through the out
		/// parameter. The caller must read both, because the returned text alone does not carry the
		/// column layout. Unlike EjecutarConsultaSql, this variant is declared outside the database
		/// administration region.
		/// </summary>
		string EjecutarConsultaSqlSL(string conn, string sqlText, out string columnas);


        /// <summary>
        /// Método que se encarga de ejecutar un query para obtener el nombre de una sucursal a partir del id.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión.</param>
        /// <param name="id">Parámetro del tipo entero que representa el id de la sucursal.</param>
        /// <returns>Parámetro del tipo string que representa el nombre de la sucursal</returns>
        string ObtenerNombreSucursal(string conn, int id);

        /// <summary>
        /// Método que se encarga de obtener el nombre de una empresa a partir de su id.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión.</param>
        /// <param name="id">Parámetro del tipo entero que representa el id de la empresa.</param>
        /// <returns>Parámetro del tipo string que representa el nombre de la empresa</returns>
        string ObtenerNombreEmpresa(string conn, int id);

        /// <summary>
        /// Método que se encarga de obtener el nombre de un usuario a partir de id.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión.</param>
        /// <param name="id">Parámetro del tipo entero que representa el id del usuario.</param>
        /// <returns>Parámetro del tipo string que representa el nombre del usuario</returns>
        string ObtenerNombreUsuario(string conn, int id);

        /// <summary>
        /// Updates only the company and branch remembered for the ip, leaving the user and password
        /// as they were.
        /// </summary>
        void ActualizarUltimoUsuarioLogin(string conn, int idEmpresa, int idSucursal, string ip);
        /// <summary>
        /// Call this before GrabarUltimoUsuarioLogin to decide between saving a new entry and
        /// updating the existing one for the ip.
        /// </summary>
        bool ExisteUltimoUsuarioLogin(string conn, string ip);
        /// <summary>
        /// Removes the remembered login for the ip. After this call ExisteUltimoUsuarioLogin
        /// returns false for that ip.
        /// </summary>
        void EliminarUltimoUsuarioLogin(string conn, string ip);
        /// <summary>
        /// Stores the user, the password and the selected company and branch, keyed by the client
        /// ip. These are the values ObtenerUltimoUsuarioLogin later returns for the same ip.
        /// </summary>
        void GrabarUltimoUsuarioLogin(string conn, string ip, string usuario, string contrasena, int empresa, int sucursal);
        /// <summary>
        /// Returns the stored login fields for the ip as a string array. The order of the array
        /// positions is fixed by the implementation, so callers that index into it depend on that
        /// order.
        /// </summary>
        string[] ObtenerUltimoUsuarioLogin(string conn, string ip);
        /// <summary>
        /// Transfers movements from the file into the database reached through conn.
        /// </summary>
        void TransferirMovimientos(string conn, string file);

		#region CB - Administrar Bases de Datos

		/// <summary>
		/// Metodo que se encarga de verificar si el estado de la base de datos es habilitado.
		/// </summary> 
		/// <param name="conn">Parámetro del tipo string que representa la cadena de conexion del servidor sql.</param>
		/// <returns>
		/// True si la base de datos esta habilitada, de lo contrario false.
		/// </returns>
		bool EstadoBaseDatos(string conn);

        /// <summary>
        /// Método que se encarga de ejecutar un query para obtener las existencias de una tabla.
        /// </summary>
        /// <param name="sql">Parámetro del tipo string que representa el nombre de la tabla a verificar.</param>
        /// <param name="cadenaConexion">Parámetro del tipo string que representa la cadena de conexión.</param>
        /// <returns>Parámetro del tipo bool que representa si existen o no registros en la tabla.</returns>
        bool ExisteRegistroTabla(string sql, string cadenaConexion);

        /// <summary>
        /// Metodo que se encarga de aplicar las nuevas referencias que surgieron por los nuevos campos en las tablas.
        /// </summary>
       
        void RepararRelacionesBaseDatos();

		/// <summary>
		/// Metodo que se encarga de importar un query como registro de un catalogo en la base de datos, se utiliza para cargar catalogos del SAT.
		/// </summary> 
		/// <param name="conn">Parámetro del tipo string que representa la cadena de conexion del servidor sql.</param>
		/// <param name="query">Parámetro del tipo string que representa el query insert que se ejecutará en el servidor.</param>
		void ImportarCatalogo(string conn, string query);

        /// <summary>
        /// Método que se encarga de verificar si existe una base de datos.
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        /// <returns>
        /// True si la base de datos existe, de lo contrario false.
        /// </returns>
        bool ExisteBaseDatos(BaseDatos entity);

        /// <summary>
        /// Método que se encarga de eliminar una base de datos. 
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        void EliminarBaseDatos(BaseDatos entity);

        /// <summary>
        /// Método que se encarga de verificar la conexión con el servidor sql.
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        /// <returns>
        /// True si la conexión fue exitosa, de lo contrario false.
        /// </returns>
        bool VerificarAccesoServidor(BaseDatos entity);

        /// <summary>
        /// Método que se encarga de obtener la clave maxima de la tabla cliente.
        /// </summary>
        /// <returns></returns>
        int ObtenerClaveMaximaCliente();

        /// <summary>
        /// Metodo que se encarga de crear una base de datos con su estructura.
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        void CrearBaseDatos(BaseDatos entity);


        /// <summary>
        /// Unlike ObtenerVersionBaseDatos, the name here speaks of the current version.
        /// </summary>
        string ObtenerVersionActualBaseDatos(BaseDatos entity);

		/// <summary>
		/// Metodo que se encarga de crear una entrada de una base de datos en el archivo XML.
		/// </summary>
		/// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
		/// <param name="conn">Parámetro del tipo string que representa la cadena de conexion de la base de datos activa.</param>
        void CrearBaseDatosXML(BaseDatos entity, string conn = "");

        /// <summary>
        /// Metodo que se encarga de eliminar una entrada de una base de datos en el archivo XML.
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        void EliminarBaseDatosXML(BaseDatos entity);

        /// <summary>
        /// Método que se encarga de construir la cadena de conexión con los datos del objeto BasesDatos.
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        /// <returns>
        /// Objeto del tipo string que representa la cadena de conexión.
        /// </returns>
        string CrearCadenaConexion(BaseDatos entity);  


        /// <summary>
        /// Metodo que se encarga de verificar que una base de datos tenga correctamente su estructura.
        /// </summary>
        /// <remarks>Si la base de datos no tiene su estructura, se crea.</remarks>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        void RepararBaseDatos(BaseDatos entity, bool moverArchivos = true, int idUsuarioRepara = 0, System.Xml.XmlDocument _xmlMenu = null, bool _validarEspacio = true);

		/// <summary>
		/// Metodo que se encarga de unir los datos de dos bases de datos, y la base de datos copia se eliminará.
		/// </summary>
		/// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
		/// <param name="entity_XML">Parámetro del tipo BaseDatos que representa la base de datos activa en el xml.</param>
		/// <param name="entityCopia">Parámetro del tipo BaseDatos que representa la base de datos a copiar.</param>
		/// <param name="entityCopia_XML">Parámetro del tipo BaseDatos que representa la base de datos a copiar en el xml</param>
        void UnirBasesDatos(BaseDatos entity, BaseDatos entity_XML, BaseDatos entityCopia, BaseDatos entityCopia_XML);

        /// <summary>
        /// Metodo que se encarga de respaldar una base de datos.
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        void RespaldarBaseDatos(BaseDatos entity);

        /// <summary>
        /// Metodo que se encarga de obtener el número de bases de datos activas.
        /// </summary>
        /// <returns>
        /// Objeto del tipo entero que contiene el número de bases de datos activas.
        /// </returns>
        int ContadorBaseDatos();

		/// <summary>
		/// Metodo que se encarga de obtener la lista de bases de datos activas, la información de acceso y la ruta de los archivos de datos de éstas.
		/// </summary>
		/// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
		/// <returns>
		/// Colección del tipo IList de tipo BaseDatos que contiene la lista de bases de datos activas, la información de acceso y la ruta de los archivos de datos de éstas.
		/// </returns>
		IList<BaseDatos> ObtenerListaBaseDatos(BaseDatos entity);

		/// <summary>
		/// Método que se encarga de obtener el nombre de la base de datos.
		/// </summary>
		/// <param name="Conn">Parámetro del tipo string que representa la cadena de conexión de la base de datos activa.</param>
		/// <returns>
		/// String que contiene el nombre de la base de datos.
		/// </returns>
		string ObtenerNombreBaseDatos(string Conn);

		/// <summary>
		/// Método que se encarga de renombrar una base de datos.
		/// </summary>
		/// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
		/// <param name="NuevoNombre">Parámetro del tipo string que representa el nuevo nombre de la base de datos.</param>
		void RenombrarBaseDatos(BaseDatos entity, string NuevoNombre, string NombreAnterior);

		/// <summary>
		/// Método que se encarga de restaurar una copia de seguridad de base de datos, y reemplaza el archivo de la base de datos actual por el archivo .mdf y .tlog que se restaurará.
		/// </summary>
		/// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
		/// <param name="rutaArchivo">Parámetro del tipo string que representa la ruta del archivo donde se restaurará la base de datos (Archivos). incluido el archivo .mdf.</param>
		void RestaurarBaseDatos(BaseDatos entity, string rutaArchivo);

        /// <summary>
        /// Método que se encarga de obtener la entidad de la base de datos indicada.
        /// </summary>
        /// <param name="Conn">Parámetro del tipo string que representa la cadena de conexión de la base de datos activa.</param>
        /// <returns>
		/// Entidad de la base de datos indicada.
        /// </returns>
        BaseDatos ObtenerBaseDatosEntidad(string Conn);

		/// <summary>
		/// Metodo que se encarga de listar las bases de datos activas en el xml.
		/// </summary>
		/// <returns></returns>
		System.Xml.XmlDocument ListaBasesDatos();

        /// <summary>
        /// Metodo que se encarga de validar si existe un nombre empresa en el documento XML.
        /// </summary>
        /// <param name="empresa"></param>
		/// <returns></returns>
        bool ExisteNombreEmpresaXML(string empresa);

		/// <summary>
		/// Metodo que se encarga de crear las relaciones necesarias para la base de datos.
		/// </summary>
		/// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
		/// <param name="rutaArchivo">Parámetro del tipo string que representa la ruta del archivo con los datos de las relaciones, es un archivo .txt.</param>
		void CrearRelaciones(BaseDatos entity, string rutaArchivo);


		/// <summary>
		/// Metodo que se encarga de crear las entidades(tablas) de una base de datos a partir del archivo tasb.txt
		/// </summary>
		/// <param name="entity">Parámetro del tipo entity que representa la base de datos</param>
		/// <param name="ruta">Parámetro del tipo string que representa la ruta donde se encontrará el archivo tasb.txt</param>
        void CrearTablas(BaseDatos entity, string ruta);

		/// <summary>
		/// Metodo que se encarga de crear la versión de una base de datos en la tabla version de la base de datos.
		/// </summary>
		/// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        void CrearVersion(BaseDatos entity);


        /// <summary>
        /// Metodo que se encarga de obtener la version de una base de datos mediante la tabla 'version'
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        /// <returns>Parámetro del tipo string que representa la version de la base de datos</returns>
        string ObtenerVersionBaseDatos(BaseDatos entity);

		/// <summary>
		/// Metodo que se encarga de verificar las conexiones activas a la base de datos.
		/// </summary>
		/// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
		/// <returns>
		/// Objeto del tipo BaseDatos que contiene las conexiones activas a la base de datos.
		/// </returns>
		BaseDatos ObtenerConexionesActivas(BaseDatos entity);

		/// <summary>
		/// Metodo que se encarga de leer archivos de texto.
		/// </summary>
		/// <param name="archivo">Parámetro del tipo string que representa la ruta del archivo que se leerá.</param>
		/// <returns>
		/// Objeto del tipo string que contiene la información de un archivo de texto.
		/// </returns>
		string LeerArchivo(string archivo);

		/// <summary>
		/// Metodo que se encarga de crear los registros de las bases de datos a los usuarios.
		/// </summary>
		/// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
		/// <param name="iempresa">Parámetro del tipo int que representa la empresa seleccionada.</param>
		/// <param name="isucursal">Parámetro del tipo int que representa la sucursal seleccionada.</param>
		/// <param name="scomando">Parámetro del tipo int que representa si el comando es de agregar o de borrar la consulta.</param>
		void AplicarFiltrosBaseDatos(BaseDatos entity, int iempresa, int isucursal, string scomando);

       /// <summary>
       /// Metodo que se encarga de crear las carpetas de cada base de datos.
       /// </summary>
       /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
       /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
       /// <param name="iEmpresa">Parámetro del tipo int que representa la empresa actual.</param>
       /// <param name="iSucursal">Parámetro del tipo int que representa la sucursal actual.</param>
       /// <param name="overwrite">Parámetro del tipo bool que representa si los archivos se sobreescribiran</param>
       /// <param name="sqlTrans">Parámetro del tipo SqlTransaction que representa la transacción actual de la base de datos,
       /// en caso de ser nula, crea y confirma una nueva transacción.</param>
        void CrearBaseDatosCarpetas(string conn, BaseDatos entity, int iEmpresa, int iSucursal, bool overwrite = false, SqlTransaction sqlTrans = null);


        /// <summary>
        /// Metodo que se encarga de obtener las sucursales de una base de datos.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        /// <param name="overwrite">Parámetro del tipo bool que representa si los archivos se sobreescribiran</param>
        void ObtenerSucursalesBaseDatos(BaseDatos entity, string conn, bool overwrite = false);

        /// <summary>
        /// Metodo que se encarga de mover los logos y cedulas a carpetas de serie folio
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
        /// <param name="overwrite">Parámetro del tipo bool que representa si los archivos se sobreescribiran</param>
        void MoverLogosyCedulasEmpresaToSerieFolio(BaseDatos entity, string conn, bool overwrite = false);

        /// <summary>
        /// Metodo que se encarga de guardar un guid en la base de datos para identificarla unicamente.
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        void GuardarBaseDatosId(BaseDatos entity);

        /// <summary>
        /// Metodo que se encarga de obtener la propiedad basedatosId de la tabla vwinfobasedatos.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
        string ObtenerBaseDatosId(string conn);

        /// <summary>
        /// Metodo que se encarga de obtener el id Empresa o el idSucursal de un docto.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
        /// <param name="idDoc">Parámetro del tipo long que representa el id Docto de la venta a buscar.</param>
		int[] ObtenerEmpresaSucursalPorIdDocumento(string conn, long idDoc, SqlTransaction sqlTrans);

        /// <summary>
        /// Metodo que se encarga de cambiar la propiedad basedatosId de la tabla vwinfobasedatos.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
        /// <param name="id">Parámetro del tipo string que representa el nuevo id de la base de datos.</param>
        void CambiarBaseDatosId(string conn, string id);


        /// <summary>
        /// Metodo que se encarga de respaldar la información de la base de datos y archivos que almacene el sistema.
        /// </summary> 
        /// <returns>
        /// Cadena vacía si el proceso se ejecutó correctamente, de lo contrario un mensaje que indique el error.
        /// </returns>
        string RespaldarInformacion(string strRutaFisica, string strRutaLogica, string strNombreBaseDatos, string strConn,
            int iEmpresa, int iSucursal, string strRutaRespaldoBaseDatos, bool bRespaldarArchivos, string strRutaBase, string strIdBaseDatos,
            ref int iNumError, ref string strError, ref string strProcesoActivo, bool sinXML = false, bool UsarNombreBaseDatosRespaldo = false);


        /// <summary>
        /// Metodo que se encarga de obtener la configuración para respaldar la información de la base de datos.
        /// </summary> 
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        /// <returns>
        /// Objeto del tipo Dictionary con la información de configuración para el respaldo.
        /// </returns>
        Dictionary<string, object> ObtenerConfiguracionRespaldarInformacion(BaseDatos entity);

        /// <summary>
        /// Metodo que se encarga de obtener la configuración para respaldar la información de la base de datos.
        /// </summary> 
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        /// <returns>
        /// Objeto del tipo Dictionary con la información de configuración para las rutas de respaldo.
        /// </returns>
        Dictionary<string, object> ObtenerConfiguracionRutasRespaldarInformacion(BaseDatos entity);


		/// <summary>
		/// Resolves the company, branch and document ids of a voucher from its type, id, series,
		/// approval number, approval year and issuer RFC. All three out values are always assigned
		/// before return, as the language requires, even when nothing matches. When trans is null
		/// the call runs outside any transaction, so it cannot see rows written but not yet
		/// committed by the caller.
		/// </summary>
		void ObtenerDatosXMLComprobanteInterfaz(int tipo, string conn, long idDoc, string serie,
            long numApro, int anoApro, string rfcEmisor, out int iEmpresa, out int iSucursal, out int idocto, SqlTransaction trans = null);

		/// <summary>
		/// Metodo que se encarga de insertar un registro en la tabla de MovTESOEgresoDetalle.
		/// </summary>
		/// <param name="parametros">Parámetro del tipo List<string> que representa los datos del movimeinto.</param>      
		/// <param name="trans">Parámetro del tipo SqlTransaction que representa la transaccion actual del sistema.</param>
		long InsertarDetalleMovimientoTesoreriaEgreso(List<string> parametros, SqlTransaction trans);

		/// <summary>
		/// Método que se encarga de obtener lista de pagares de CXC.
		/// </summary>
		/// <param name="Conexion">Parámetro del tipo string que representa la cadena de conexion del servidor sql.</param> 
		/// <param name="where">Parámetro del tipo string que representa el filtro.</param>
		/// <param name="orderBy">Parámetro del tipo string que representa el orden con el que se ordenarán las columnas del DataTable</param>
		/// <param name="fInicio">Parámetro del tipo string que representa la fecha minima de búsqueda.</param>
		/// <param name="fFin">Parámetro del tipo string que representa la fecha máxima de búsqueda.</param>
		/// <returns>
		/// Colección del tipo IList de tipo Reportes que contiene la lista de pagares de CXC.
		/// </returns>
		DataTable ObtenerPagares(string Conexion, string where, string orderBy, string fInicio, string fFin);

        /// <summary>
        /// Método que se encarga de obtener la lista de empresas existentes.
        /// </summary>
        /// <param name="Conexion">Parámetro del tipo string que representa la cadena de conexion del servidor sql.</param> 
        /// <returns>
        /// Colección del tipo DataTable() que contiene la lista de empresas existentes en la base de datos.
        /// </returns>
        DataTable EmpresasExistentes(string Conexion);

        /// <summary>
        /// Método que se encarga de obtener la lista de sucursales existentes.
        /// </summary>
        /// <param name="conexion">Parámetro del tipo string que representa la cadena de conexion del servidor sql.</param> 
        /// <param name="empresa">Parámetro del tipo string que representa la empresa a la cual pertenecen las sucursales a obtener.</param>
        /// <returns>
        /// Colección del tipo DataTable() que contiene la lista de sucursales existentes en la base de datos.
        /// </returns>
        DataTable SucursalesExistentes(string conexion, string empresa);

        /// <summary>
        /// Método que se encarga de obtener la lista de usuarios existentes.
        /// </summary>
        /// <param name="conexion">Parámetro del tipo string que representa la cadena de conexion del servidor sql.</param> 
        /// <param name="empresa">Parámetro del tipo string que representa la empresa a la cual pertenecen los usuarios a obtener.</param>
        /// <param name="sucursal">Parámetro del tipo string que representa la sucursal a la cual pertenecen los usuarios a obtener.</param>
        /// <returns>
        /// Colección del tipo DataTable() que contiene la lista de usuarios existentes en la base de datos.
        /// </returns>
        DataTable ObtenerUsuario(string conexion, string empresa, string sucursal);

        /// <summary>
        /// Método que se encarga de obtener lista de deudores del cliente.
        /// </summary>
        /// <param name="Conexion">Parámetro del tipo string que representa la cadena de conexion del servidor sql.</param> 
		/// <param name="id">Parámetro del tipo entero que representa el id de la cuenta por cobrar</param>
		/// <returns>
		/// Colección del tipo IList de tipo Reportes que contiene la lista de los deudores de un cliente.
		/// </returns>
		DataTable ObtenerDeudores(string Conexion, int id);

		/// <summary>
		/// Método que se encarga de obtener lista de avales del cliente.
		/// </summary>
		/// <param name="Conexion">Parámetro del tipo string que representa la cadena de conexion del servidor sql.</param> 
		/// <param name="id">Parámetro del tipo entero que representa el id de la cuenta por cobrar</param>
		/// <returns>
		/// Colección del tipo IList de tipo Reportes que contiene la lista de avales de un cliente.
		/// </returns>
		DataTable ObtenerAvales(string Conexion, int id);

        /// <summary>
        /// Runs the given query inside the transaction and returns the matching price-list rows.
        /// </summary>
        DataTable ObtenerArticuloEnListaPrecio(SqlTransaction trans, string query);

        /// <summary>
        /// Metodo que se encarga de verificar que la sintaxis de un query este bien.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
        /// <param name="sqlText">Parámetro del tipo string que representa la consulta.</param>
        /// <param name="mensaje">Parámetro del tipo string que representa el mensaje de la ejecución del query.</param>
        /// <returns>Parámetro del tipo bool que representa si la sintaxis está bien o no.</returns>
        bool VerificarSintaxis(string conn, string sqlText, out string mensaje);

        /// <summary>
        /// Metodo que se encarga de eliminar una empresa o una sucursal
        /// </summary>
        /// <param name="id">Parámetro del tipo int que representa la empresa o la sucursal</param>
        /// <param name="sqlTrans">Parámetro del tipo SqlTransaction que representa la transaccion del pool de conexiones</param>
        /// <param name="entidad">Parámetro del tipo string que representa la entidad a eliminar, puede ser Empresa o sucursal</param>
        void EliminarEmpresaSucursal(int id, SqlTransaction sqlTrans, string entidad);

        /// <summary>
        /// Metodo que se encarga de ejecutar un query y obtener los resultados en un datatable.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
        /// <param name="sqlText">Parámetro del tipo string que representa la consulta.</param>
        /// <returns>Parámetro del tipo string que representa el resultado directo del servidor</returns>
		string EjecutarConsultaSql(string conn, string sqlText, out string columnas);

        /// <summary>
        /// Metodo que se encarga de obtener una lista de tablas de una base de datos.
        /// </summary>
        /// <param name="strConn">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
        /// <returns>Parámetro del tipo IList<TablaSistema> que representa la lista de tablas</returns>
        IList<TablaSistema> ObtenerListaTablasSql(string strConn);

        /// <summary>
        /// Metodo que se encarga de poner la fecha de inicio de las operaciones.
        /// </summary>
        /// <param name="entity">Parámetro del tipo BaseDatos que representa la base de datos activa.</param>
        void PonerFechaInicioOperaciones(BaseDatos entity);

        /// <summary>
        /// Metodo que se encarga de obtener los ids de usuario que tengan permiso de lectura a la empresa y sucursales pasadas como parametros
        /// </summary>
        /// <param name="empresas">Parámetro del tipo string que representa las empresas delimitadas por comas</param>
        /// <param name="sucursales">Parámetro del tipo string que representa las sucursales delimitadas por comas</param>
        /// <param name="trans">Parámetro del tipo SqlTransaction que representa la transaccion del pool de conexiones</param>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexion de una base de datos</param>
        /// <returns>Parámetro del tipo string que representa los ids de usuarios delimitados por comas</returns>
        string ObtenerIdUsuarioConPermisoSucursales(string empresas, string sucursales, SqlTransaction trans, string conn);

        /// <summary>
        /// Returns the single decimal value that the query produces inside the transaction.
        /// </summary>
        decimal ObtenerFieldArticuloCosteo(SqlTransaction trans, string query);

        /// <summary>
        /// Returns an int, which is presumably the number of rows the query affected. Despite its
        /// name, the parameter named conexion is a transaction.
        /// </summary>
        int EjecutarAccionTablaPorQuery(SqlTransaction conexion, string query);

        /// <summary>
        /// Treasury counterpart of InsertarCabeceraMovimientoCXP, and it takes the same arguments.
        /// </summary>
        void InsertarCabeceraMovimientoTesoreria(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans);

        /// <summary>
        /// Reads the log table used when databases are merged.
        /// </summary>
        DataTable ObtenertblUnirBDBitacoraTabla(string conn);

        /// <summary>
        /// config defaults to an empty string.
        /// </summary>
        BaseDatos ObtenerBaseDatosXId(long idBaseDatos, string config = "");

        /// <summary>
        /// Corrects the sales accounts. The method takes no arguments.
        /// </summary>
        void CorregirCuentasVentaAlveria();

        
        /// <summary>
        /// Método que se encarga de obtener el tiempo máximo de duración de las sesiones de usuario.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión del servidor sql.</param>
        int ObtenerMinutosSesionUsuario(string conn);

        /// <summary>
        /// Metodo que se encarga de guradar los minutos de sesion del usuarios.
        /// </summary> 
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexion del servidor sql.</param>
        void GuardarActualizarMinutosSesionUsuario(string conn, int minutos);

        /// <summary>
        /// Método que se encarga de obtener la configuración de la cantidad de días para solicitar el cambio de contraseña.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión del servidor sql.</param>
        int ObtenerDiasRecordarContrasena(string conn);

        /// <summary>
        /// Metodo que se encarga de guradar los dias de solicitud de cambio de contraseña.
        /// </summary> 
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexion del servidor sql.</param>
        void GuardarActualizarDiasRecordarContrasena(string conn, int dias);

        /// <summary>
        /// Metodo que se encarga de actualizar los datos de saldos mensuales a partir de las polizas generadas en teros
        /// </summary>
        /// <param name="conn"></param>
        void ActualizarSaldosMensuales(string conn);

        /// <summary>
        /// Metodo que se encarga de reparar las cuentas contables
        /// </summary>
        /// <param name="conn"></param>
        void RepararCuentasContables(string conn, int idEmpresa = 0);

        /// <summary>
        /// Metodo que se encarga de reparar los centros icg
        /// </summary>
        /// <param name="conn"></param>
        void RepararCentrosICG(string conn);
        /// <summary>
        /// Metodo que se encarga de reparar los activos fijos
        /// </summary>
        /// <param name="conn"></param>
        void RepararActivosFijos(string conn);

        /// <summary>
        /// Metodo que se encarga de reparar las lineas
        /// </summary>
        /// <param name="conn"></param>
        void RepararLineas(string conn);

        /// <summary>
        /// Links the ticket to the invoice, within the transaction.
        /// </summary>
        void ActualizarTicketIdFactura(long idTicket, long idFactura, SqlTransaction sqlTrans);

        /// <summary>
        /// Método que se encarga de verificar si existe la sesión de un usuario.
        /// </summary>
        /// <param name="conn">Parámetro del tipo string que representa la cadena de conexión del servidor sql.</param>
        bool ExisteSesionSQL(int id, string appComputerId, string conn);

        /// <summary>
        /// Sets the session end time for the user on the given computer id.
        /// </summary>
        void ActualizarHoraFinSesion(DateTime fecha, int idUsuario, string appComputerId, string conn);

        /// <summary>
        /// Removes expired sessions.
        /// </summary>
        void EliminarSesionesCaducas(string conn);

        /// <summary>
        /// Returns the pending message for the user's session on the given computer id.
        /// </summary>
        string ObtenerMensajeSesionSQL(int id, string appComputerId, string conn);

        /// <summary>
        /// Clears the message so that ObtenerMensajeSesionSQL no longer returns it.
        /// </summary>
        void LimpiarMensajeUsuarioSQL(int id, string appComputerId, string conn);

        /// <summary>
        /// Returns the account structures.
        /// </summary>
        List<EstructuraCuentaContable> ObtenerEstrucutrasCuentaContable(string conn);

        /// <summary>
        /// Returns the policy types used for import.
        /// </summary>
        List<TipoPolizaImportacion> ObtenerTiposPoliza(string conn);

        /// <summary>
        /// Returns the article line structures.
        /// </summary>
        List<EstructuraLineaArticulo> ObtenerEstructuraLineas(string conn);

        /// <summary>
        /// Returns the cost centre structures.
        /// </summary>
        List<EstructuraCentroCosto> ObtenerEstructuraCentroCosto(string conn);

        /// <summary>
        /// estado is an integer code for the production state of the invoice.
        /// </summary>
        void ActualizarEstadoProduccionComprobante(long idFactura, int estado, SqlTransaction sqlTrans);

        /// <summary>
        /// Returns the fixed asset structures.
        /// </summary>
        List<EstructuraActivoFijo> ObtenerEstrucutrasEstructuraActivoFijo(string conn);

        /// <summary>
        /// Reads the configuration value stored under llave.
        /// </summary>
        string ConfigGet(string conn, string llave);
        /// <summary>
        /// Writes the value under llave, where ConfigGet reads it back.
        /// </summary>
        void ConfigPut(string conn, string llave, string valor);

        /// <summary>
        /// Returns the charges or credits for the given accounts and month, with tipo choosing
        /// which of the two. Cuentas and estado are comma-separated lists in a single string, and
        /// estado defaults to "1,6". A zero sucursalClave and empty centros or dates are the
        /// defaults, so passing them means those filters are left out.
        /// </summary>
        decimal SACargoAbono(int tipo, string cuentas, string mes, int anio,
            int empresaClave, string estado = "1,6", int sucursalClave = 0, string centros = "", string fechaInicio = "", string fechaFin = "");

        /// <summary>
        /// Accumulated balance up to mes and anio for the given account list. Mes is an int here,
        /// while SACargoAbono takes it as a string, so callers must convert the value differently
        /// for each. The estado, branch, centre and date defaults match SACargoAbono.
        /// </summary>
        decimal SASaldoAcum(string cuentas, int mes, int anio, int empresaClave, string estado = "1,6", int sucursalClave = 0,
            string centros = "", string fechaInicio = "", string fechaFin = "");

        /// <summary>
        /// Balance for the single month given, as opposed to SASaldoAcum, which accumulates. The
        /// filter arguments and their defaults are identical to SASaldoAcum, so the two can be
        /// called with the same values and compared.
        /// </summary>
        decimal SASaldoMes(string cuentas, int mes, int anio, int empresaClave, string estado = "1,6", int sucursalClave = 0,
            string centros = "", string fechaInicio = "", string fechaFin = "");

        /// <summary>
        /// Returns the name for the account list given within the company whose key is
        /// empresaClave.
        /// </summary>
        string SANombre(string cuentas, int empresaClave);

        /// <summary>
        /// Budgeted accumulated balance. It takes no estado filter, unlike the real-balance
        /// variants. Reclassified budget amounts are included only when incuirPresupReclasificado
        /// is true, which is not the default.
        /// </summary>
        decimal SASaldoAcumPresupuesto(string cuentas, int mes, int anio, int empresaClave, int sucursalClave = 0, 
            string centros = "", bool incuirPresupReclasificado = false);

        /// <summary>
        /// Budgeted balance for one month. It uses the same filters and the same reclassification
        /// flag as SASaldoAcumPresupuesto.
        /// </summary>
        decimal SASaldoMesPresupuesto(string cuentas, int mes, int anio, int empresaClave, 
            int sucursalClave = 0, string centros = "", bool incuirPresupReclasificado = false);

        /// <summary>
        /// Metodo que se encarga de ejecutar un Query NonQuery en AccessDB
        /// </summary>
        /// <param name="rutaBD">Parámetro del tipo string que representa el nombre de la base de datos accesdb.</param>
        /// <param name="query">Parámetro del tipo string que representa el query nonquery que se ejecutará en el server.</param>
        void ExecuteNonQueryAccess(string rutaBD, string query);

        /// <summary>
        /// Metodo que se encarga de ejecutar un Query Escalar de un query a AccessDB.
        /// </summary>
        /// <param name="rutaBD">Parámetro del tipo string que representa el nombre de la base de datos accesdb.</param>
        /// <param name="query">Parámetro del tipo string que representa el query nonquery que se ejecutará en el server.</param>
        object ExecuteScalarAccess(string rutaBD, string query);

        /// <summary>
        /// Metodo que se encarga de obtener un DataTable de la base de access.
        /// </summary>
        /// <param name="rutaBD">Parámetro del tipo string que representa el nombre de la base de datos accesdb.</param>
        /// <param name="query">Parámetro del tipo string que representa el query nonquery que se ejecutará en el server.</param>
        System.Data.DataTable ObtenerDataTableAccess(string rutaBD, string query);

		#endregion
    }

	/// <summary>
	/// Representa un servicio de aplicacion de la bitácora del sistema.
	/// </summary>
	public interface IServiciosBitacora
	{
		/// <summary>
		/// Método que se encarga de insertar un registro en la tabla de bitacoras.
		/// </summary>
		/// <param name="b">Parámetro del tipo Bitacora que representa la informacion de la bitacora.</param>
		/// <param name="cadenaConexion">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
		/// <param name="usarTransaccion">Parámetro del tipo bool que representa si se va a utilizar una transacción.</param>
		void GrabarBitacora(Bitacora b, string cadenaConexion, bool usarTransaccion = true);

		/// <summary>
		/// Método que se encarga de obtener todo el listado de catálogos utilizados en la bitácora del sistema.
		/// </summary>
		/// <returns>Parámtro del tipo IList<Catalogo> que representa el listado de los catálogos generales de la bitácora.</returns>
		IList<Catalogo> ObtenerCatalogosBitacora();

		/// <summary>
		/// Método que se encarga de obtener todo el listado de movimientos sobre bitácora de forma resumida o directa según el tipo seleccionado.
		/// </summary>
		/// <param name="conn">Parámetro del tipo string que representa la cadena de conexión a la base de datos.</param>
		/// <param name="fechaInicio">Parámetro del tipo string que representa la fecha del periodo antes de filtrar la bitácora.</param>
		/// <param name="fechaFin">Parámetro del tipo string que representa la fecha del periodo despues de filtrar la bitácora.</param>
		/// <param name="orden">Parámtro del tipo entero que determina la forma de ordenar/colocar los datos en la bitácora.</param>
		/// <param name="tipoOrden">Parámetro del tipo entero que determina si el filtrado será ascendiente o descendente de los datos en la bitácora.</param>
		/// <param name="empresa">Parámetro del tipo string que determina la empresa por la cual se filtrarán los datos en la bitácora.</param>
		/// <param name="sucursal">Parámetro del tipo string que determina la sucursal por la cual se filtrarán los datos en la bitácora.</param>
		/// <param name="usuario">Parámetro del tipo string que representa el usuario por el cual se filtrarán los datos en la bitácora.</param>
		/// <param name="catalogo">Parámetro del tipo string que representa el tipo de catálogo seleccionado para filtrar los datos en la bitácora.</param>
		/// <param name="tipoMovimiento">Parámetro del tipo EnumTipoMovimiento que representa el tipo de movimiento para filtrar los datos en la bitácora.</param>
		/// <param name="descripcion">Parámetro del tipo string que representa la descripción general para filtrar los datos en la bitácora.</param>
		/// <returns></returns>
		IList<Bitacora> ObtenerListaBitacora(string conn, string fechaInicio, string fechaFin, int orden, int tipoOrden, string empresa, string sucursal, string usuario, string catalogo, EnumTipoMovimiento tipoMovimiento, string descripcion);
	}
}
