/*
 * Declares the int-keyed service for MovimientoCXC. It groups balance and aging queries,
 * per-comprobante lookups by company, branch, serie and folio, detail maintenance keyed by sale
 * id, report builders and policy-number helpers. Many methods take a connection string, or a query
 * string named hql or a where fragment, from the caller, so building the query is shared between
 * caller and service. Some report methods return void and take a parameter array or object. Others
 * hand back extra results through out parameters. Several names are overloaded with different
 * return types or key sets, so callers pick by signature.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.Enumeraciones;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientoCXC : IGenericServices<MovimientoCXC, int>
    {
        /// <summary>
        /// Takes its connection string on each call and returns generic rows; the account lookup
        /// below narrows the same client to one bank id.
        /// </summary>
        IList<ConsultaGenerica> ObtenerBancosCliente(int idCliente, string conn);
        IList<ConsultaGenerica> ObtenerCuentasBancariasCliente(int idCliente, int idBanco, string conn);
        /// <summary>
        /// Obtiene el comprobante a partir de la serie y el folio
        /// </summary>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <returns></returns>
        MovimientoCarteraConSaldo ObtenerComprobantePorSerieFolio(int idEmpresa, int idSucursal, string serie, string folio);

        /// <summary>
        /// Takes the same options as ObtenerSaldo without the hql, address, phone and days-overdue
        /// range arguments. Fecha and fechaVencimiento are strings, mostarComprobantesPagados
        /// defaults to true and tipoVencido defaults to 1.
        /// </summary>
        IList<AnalisisSaldoDTO> ObtenerSaldoWebServices(string fecha, int primerOrdenado, int segundoOrdenado,
                                         int tercerOrdenado, int diasVencidos, int diasVencer, bool mostrarHistorico,
                                         bool mostarComprobantesPagados = true, int vencimientos = 0, bool soloNegativos = false, 
                                         int tipoVencido = 1, bool noConsignados = false, bool unaColumna = false, 
                                         bool soloPesos = false, decimal tcCierre = 0, 
                                         bool mostrarCondicionesCredito = false, bool mostrarMoneda = false,
                                         bool mostrarEnMonedaOriginal = false, bool soloCreditoExcedido = false,
                                         string fechaVencimiento = "", int tipoVencimiento = 0);

        /// <summary>
        /// Its input is the AnalisisSaldoDTO list returned by the balance queries, so a caller runs
        /// one of those first; ObtenerResumenVencimientos takes the same input but returns
        /// ResumenVencimiento rows.
        /// </summary>
        IList<ResumenVencimientoCliente> ObtenerResumenVencimientosPorCliente( IList<AnalisisSaldoDTO> movimientos );

        /// <summary>
        /// The filter comes as a where string and the clients as one string, with the start date as
        /// text.
        /// </summary>
        IList<PresupuestoCobranzaCXC> ObtenerPresupuestoCobranza(string where, string fechaInicio, string clientes);

        InformacionCrediticia ObtenerSaldoClienteCXC(rptSaldosCxC rptParametros, string ClienteCabecera);

        /// <summary>
        /// Carries ObtenerSaldo's options up to soloCreditoExcedido, without the due-date, due-type
        /// and overdue-range arguments, and adds noEmpleados, which defaults to false.
        /// </summary>
        IList<AnalisisSaldoDTO> ObtenerSaldoNuevo(string hql, bool ponerDireccion, bool ponerTelefonos,
                                             string fecha, int primerOrdenado, int segundoOrdenado,
                                             int tercerOrdenado, int diasVencidos, int diasVencer,
                                             bool mostrarHistorico, bool mostarComprobantesPagados = true,
                                             int vencimientos = 0, bool soloNegativos = false, int tipoVencido = 1, 
                                             bool noConsignados = false, bool unaColumna = false, bool soloPesos = false, decimal tcCierre = 0,
                                             bool mostrarCondicionesCredito = false, bool mostrarMoneda = false, 
                                             bool mostrarEnMonedaOriginal = false, bool soloCreditoExcedido = false, bool noEmpleados = false);

        /// <summary>
        /// The return is nullable, so callers check HasValue before reading the date.
        /// </summary>
        DateTime? ObtenerFechaUltimoAbono(int idEmpresa, int idSucursal, string serie, long folio);

        void ActualizarDetalleCxcConComplemento(long idVenta, decimal importePagado);

        /// <summary>
        /// Besides the returned balance, it sets subtotal, iva and encontro through out parameters;
        /// the date is passed as a string.
        /// </summary>
        decimal ObtenerSaldoFactura(string serie, long folio, string fecha, out decimal subtotal, out decimal iva, out bool encontro);

        /// <summary>
        /// String-dated overload keyed by serie and folio; the overload keyed by idVenta takes a
        /// DateTime range and also reports the paid amount.
        /// </summary>
        bool EsComprobantePagado(string serie, long folio, string fecha);

        int ObtenerComprobantesPendientesTotales(int idEmp, int idSuc, int idCta, int idCte, string conn);
        /// <summary>
        /// Obtiene el detalle de los pagos parcialidades
        /// </summary>
        /// <param name="idempresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <param name="filtros"></param>
        /// <returns></returns>
        IList<FacturaPagoParcialGlobal> ObtenerPagosParcialidadesGlobal(int idempresa, int idSucursal, string fechaInicio, string fechaFin, string filtros, bool validaCuentas = true, string filtroCliente = "", bool esMigracionCXC = false);

        bool TieneComplementoPagoGenerado(long idMovimientoCXC);

        /// <summary>
        /// Takes the same leading arguments as ObtenerPagosParcialidadesGlobal, without its
        /// validaCuentas, filtroCliente and esMigracionCXC options.
        /// </summary>
        IList<FacturaPagoParcialGlobal> ObtenerPagosParcialidades(int idempresa, int idSucursal, string fechaInicio, string fechaFin, string filtros);

        void ActualizarSubtotalesPagos(int idMovimientoCXC);

        /// <summary>
        /// Obtnemos los datos del reporte tablero de cuentas por cobrar
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        TableroCXC ColocarDatosCobranza(TableroCXC t, int idEmpresa, DateTime fecha);

        /// <summary>
        /// Shares its rptSaldosCxC and ClienteCabecera inputs with ObtenerSaldoClienteCXC and
        /// ObtenerAntiguedadSaldos; saldoAnterior defaults to false.
        /// </summary>
        TableroCXC ObtenerImportesCartera(rptSaldosCxC rptParametros, string ClienteCabecera, bool saldoAnterior = false);

        void ActualizarIds();

        /// <summary>
        /// Every filter defaults to 0, so a caller can pass only named ones, for example idEmpresa:
        /// 1, mes: 3.
        /// </summary>
        MovimientoCXC ObtenerMovimientoCXCPrimeroDelMes(int idEmpresa = 0, int idSucursal = 0, int idTipoPoliza = 0, int numero = 0, int mes = 0, int anio = 0, long idmovimiento = 0);

        string ObtenerFacturaMasAtrasada(int idCliente);

        /// <summary>
        /// Takes the client ids as one string, unlike ObtenerSaldoGeneralCliente, which takes a
        /// single int client id.
        /// </summary>
        decimal ObtenerSaldoGeneralClienteCabecera(int idEmp, int idSuc, int idCta, string idsClientes, string conn);

        /// <summary>
        /// Int overload keyed by policy number and a string date; the other two overloads take a
        /// DateTime and return int? or a list of ids.
        /// </summary>
        int ObtenerIdMovimientoCXC(int idEmpresa, int idSucursal, int idTipoPoliza, int polizaNumero, string fecha);

        bool TieneComprobantesVencidos(int idEmp, int idSuc, int idCta, int idCte, string conn);

        /// <summary>
        /// The comprobante ids arrive as one string, not a list, together with the esCancelacion
        /// flag.
        /// </summary>
        void GenerarAbonosComprobantesPorId(string ids, int idEmpresa, int idSucursal, int idCliente, bool esCancelacion);

        IList<FacturaPorPagar> ObtenerComprobantesPendientesVendedor(int idEmp, int idSuc, int idCta, int idVendedor, string conn);

        decimal ObtenerAbonosPorAnticipo(int idEmp, int idSuc, string serie, long folio);

        /// <summary>
        /// Takes two serie and folio pairs, one for the factura and one for the anticipo, plus the
        /// amount to apply, all within one company and branch.
        /// </summary>
        void AplicarAnticipoAutomatico(int idEmpresa, int idSucursal, string serieFactura, long folioFactura, string serieAnticipo,
                                               long folioAnticipo, decimal importeAplicar);

        /// <summary>
        /// Takes both a connection string and the caller's SqlTransaction, so the transaction is
        /// owned and finished by the caller.
        /// </summary>
        decimal ObtenerSaldoPorCuenta(int idCuenta, int idEmpresa, int idSucursal, int idCliente, string cadenaConexion, SqlTransaction sqlTrans);

        /// <summary>
        /// Serie-and-folio counterpart of ColocarFechaCancelacionMovimientoDetalle, which is keyed
        /// by idVenta; this one also takes idCliente.
        /// </summary>
        void ColocarFechaCancelacionMovimientoDetallePorSerieFolio(string serie, long folio, DateTime fechaCancelacion, string tipo, int idCliente);

        int ObtenerIdClientePorComprobante(int idEmp, int idSuc, string serie, long folio);

        IList<HistoricoPago> ObtenerHistoricoComprobantes(string where, string conn, bool agrupar);

        void AutorizarNotasDeCreditoFacturasProntoPago(IList<BonificacionProntoPagoCliente> listaFacturas, int idEmpresa, int idSucursal);

        IList<BonificacionProntoPagoCliente> ObtenerBonificacionesProntoPagoNoAutorizadas(int idEmpresa, int idSucursal,
                                                                         int tipo);

        decimal ObtenerAbonosPorComprobante(int idEmp, int idSuc, string serie, long folio);

        int ObtenerClaveClientePorComprobante(int idEmp, int idSuc, string serie, long folio);

        /// <summary>
        /// The optional idCXC, idCliente and esNotaCredito default to 0, 0 and false, the same as
        /// ObtenerSaldoPorComprobante.
        /// </summary>
        decimal ObtenerCargoPorComprobante(int idEmp, int idSuc, string serie, long folio, int idCXC = 0, int idCliente = 0,
                                                       bool esNotaCredito = false);

        /// <summary>
        /// Returns an untyped object array, so callers depend on each element's position and type.
        /// </summary>
        object[] BuscarDatosFacturaChequePagare(int idEmp, int idSuc, string serie, long folio);

        List<rptFacturasConSaldoEnt> ObtenerFacturasConSaldo(string FechaInicio, string FechaFin, string where,
                                                      string orderBy, bool isDetalle);

        /// <summary>
        /// Nullable overload with no policy number; callers check for null before use.
        /// </summary>
        int? ObtenerIdMovimientoCXC(int idEmp, int idSuc, int idTipoPoliza, DateTime fecha);

        /// <summary>
        /// List overload: adds numero and returns every matching id rather than one.
        /// </summary>
        IList<int> ObtenerIdMovimientoCXC(int idEmp, int idSuc, int idTipoPoliza, DateTime fecha, int numero);

        void ActualizarIdMovimientoCabecera(long idVenta, int idMovCabecera);

        /// <summary>
        /// Takes fechaVencimiento as a string, while ActualizarFechaMovimientoCargo below takes its
        /// date as a DateTime.
        /// </summary>
        void ActualizarCuentaCXCMovimientoCargo(long idVenta, int idCXC, string fechaVencimiento);

        void ActualizarFechaMovimientoCargo(long idVenta, DateTime fechaEmitidoCartera);

        decimal ObtenerSaldoGeneralCliente(int idEmp, int idSuc, int idCta, int idCliente, string conn);

        /// <summary>
        /// Takes the same key set as ObtenerMovimientoCXC below (company, branch, policy type, date
        /// and number, plus a connection string); this one returns the detail lines, that one the
        /// header.
        /// </summary>
        IList<MovimientoCXCDetalle> ObtenerDetalleMovimientoCXC(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int numero, string conn);
        MovimientoCXC ObtenerMovimientoCXC(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int numero, string conn);
        decimal ObtenerTotalAnticipo(int idCliente);

        /// <summary>
        /// The paging arguments start and limit both default to 0; conn supplies the connection
        /// string.
        /// </summary>
        IList<FacturaPorPagar> ObtenerComprobantesPendientes(int idEmp, int idSuc, int idCta, int idCte, string conn,
                                               int start = 0, int limit = 0);

        /// <summary>
        /// Tipo defaults to "C" here, while CancelarCerosMovimientoDetalle and
        /// ColocarFechaCancelacionMovimientoDetalle require it.
        /// </summary>
        void EliminarMovimientoCXCDetalleVenta(long idVenta, string tipo = "C");

        void CancelarCerosMovimientoDetalle(long idVenta, string tipo);

        void ColocarFechaCancelacionMovimientoDetalle(long idVenta, DateTime fechaCancelacion, string tipo);

        int ObtenerIdPolizaDelDia(DateTime fecha, int idTipoPoliza, int idEmp, int idSuc);

        MovimientoCXC ObtenerMovimientoCXCPorFiltro(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha,
                                                    int clave);

        /// <summary>
        /// ImportePagado is an out parameter, so it is assigned on every normal return alongside
        /// the yes/no result for the range.
        /// </summary>
        bool EsComprobantePagado(long idVenta, out decimal importePagado, DateTime fechaInicio, DateTime fechaFin);

        /// <summary>
        /// Takes the income and expense detail lists, the income report rows, the comprobante keys
        /// as one string and a date range, and returns Deposito rows.
        /// </summary>
        IList<Deposito> AgruparDepositos(IList<OtroIngresoEgresoCajaDetalle> ingresos,
            IList<OtroIngresoEgresoCajaDetalle> egresos,
                                         IList<InformeIngreso> informe, int idEmpresa, int idSucursal,
                                         string clavesComprobantes, DateTime fechaInicio, DateTime fechaFin);

        void EliminarMovimientoCXCDetalle(long idComprobante);

        void DesCancelarMovimientosComprobante(long idComprobante);

        /// <summary>
        /// Takes a second query string for pending invoices next to the incluirFacturasPendientes
        /// flag, and returns untyped objects.
        /// </summary>
        IList<object> ObtenerInformeIngresos(string hql, string hqlPendientes, DateTime fechaInicio, DateTime fechaFin,
                                             bool incluirFacturasPendientes);

        void CancelarPagoFactura(long idVenta, DateTime fechaCancelacion, bool cancelaCero);

        void EliminarReferenciaMovimientoPago(long idVenta);

        decimal ObtenerSaldoPorComprobante(int idEmp, int idSuc, string serie, long folio, int idCXC = 0,
                                           int idCliente = 0, bool esNotaCredito = false);

        /// <summary>
        /// Uses the same hql, month, year and movement type as ObtenerSaldoAnteriorControlGlobal;
        /// this one returns a long count and that one an amount.
        /// </summary>
        long ObtenerNumeroRegistrosSaldoAnteriorControlGlobal(string hql, int mes, int anio, int tipoMov);

        decimal ObtenerSaldoAnteriorControlGlobal(string hql, int mes, int anio, int tipoMov);

        /// <summary>
        /// Takes both an enumTipoMovimiento and an int tipoMov; the two are separate inputs.
        /// </summary>
        int ObtenerNumeroRegistrosPorMovimientosMes(string hql, int mesFin, int anio, int tipoMov, enumTipoMovimiento tipo);

        /// <summary>
        /// Has the same signature as ObtenerControlGlobalMensual, so only the method name tells the
        /// two apart.
        /// </summary>
        IList<AcumuladoMensualCXC> ObtenerControlGlobalAnualizado(string hql, bool anualizado, DateTime fechaInicio,
                                                               DateTime fechaFin, int mesFin, int anio, int tipo);

        IList<AcumuladoMensualCXC> ObtenerControlGlobalMensual(string hql, bool anualizado, DateTime fechaInicio,
                                                            DateTime fechaFin, int mesFin, int anio, int tipo);
        /// <summary>
        /// Overload driven by an hql string; the next overload is keyed by client, company, branch,
        /// account, month and year.
        /// </summary>
        decimal ObtenerSaldoPorMovimientosMes(string hql, int mesFin, int anio, enumTipoMovimiento tipo, int tipoMov, bool consolidado = false);

        /// <summary>
        /// Options after tipoMov all default to false or 0, including idConsignado and the two
        /// consolidation flags.
        /// </summary>
        decimal ObtenerSaldoPorMovimientosMes(int idCliente, int idEmp, int idSuc, int idCuenta, int mes, int anio,
                                              enumTipoMovimiento tipo, int tipoMov, bool consolidado = false, int idConsignado = 0, bool notasCreditoNegativas = false, bool consolidadoSucursales = false);

        /// <summary>
        /// Returns object, unlike ObtenerIdPolizaDelDia, which returns an int for the same date,
        /// policy type, company and branch, so callers cast the result.
        /// </summary>
        object ObtenerPolizaDelDia(DateTime fecha, int idTipoPoliza, int idEmp, int idSuc, int tipo);

        IList<ClienteDTO> ObtenerClientesProveedoresPorCuenta(int idEmpresa, int idSucusal, int idCuenta, int mes, int anio,
                                          int tipo, bool consolidar = false, bool estadoCuenta = false);

        /// <summary>
        /// Shares most parameters with ObtenerEstadodeCuentaAnualizado, but here idConsignado comes
        /// before where, while there where comes first, so positional calls are not
        /// interchangeable.
        /// </summary>
        IList<EstadodeCuenta> ObtenerMovimientosCXCPorAnio(int idEmp, int idSuc, int idCliente, int idCuenta, int anio,
                                                           int mes, bool anualizado, DateTime fechaCorte, string col1, string col2, string col3, 
                                                           int tipoPan, int totalVencidoVencer, int mes1, int mes2, bool chkSaldoEmpSuc,
                                                           int ordenado = 0, bool chkNotasCredito = false, int idConsignado = 0, string where = "");

        /// <summary>
        /// Its trailing optional order is ordenado, chkNotasCredito, where, chkSaldoSuc and
        /// idConsignado.
        /// </summary>
        IList<EstadodeCuenta> ObtenerEstadodeCuentaAnualizado(int idEmp, int idSuc, int idCliente, int idCuenta, int anio, int mes, 
                                                              bool anualizado, DateTime fechaCorte, string col1, string col2, string col3,
                                                              int tipoPan, int totalVencidoVencer, int mes1, int mes2, bool chkSaldoEmpSuc,
                                                              int ordenado = 0, bool chkNotasCredito = false, string where = "", bool chkSaldoSuc = false,
                                                              int idConsignado = 0);

        /// <summary>
        /// Tipo is required, while consolidado, chkNotasCredito, idConsignado and chkSaldoSuc
        /// default to false or 0.
        /// </summary>
        IList<Auxiliar> ObtenerMovimientosCXCPorAnioMes(int idEmp, int idSuc, int idCliente, int idCuenta, int anio, int mes,
                                                        int tipo, bool consolidado = false, bool chkNotasCredito = false,  int idConsignado = 0, bool chkSaldoSuc = false);

        /// <summary>
        /// Takes both mes and mesFin, so a month range applies to the annualized relation.
        /// </summary>
        IList<RelacionAnaliticaClienteAnualizado> ObtenerRelacionesAnaliticasAnualizadas(string hql, int ordenado,
                                                                                         int mes, int mesFin, int anio,
                                                                                         string where);
        List<RelacionAnaliticaCXCReporte> ObtenerRelacionesAnaliticasTotalesPorSucursal(rptRelacionAnalitica rptParametros);
        
        /// <summary>
        /// EsSaldoAnterior defaults to true and tipo to 1; the other options default to false or 0.
        /// </summary>
        decimal ObtenerSaldoPorMes(int idCliente, int idEmp, int idSuc, int idCuenta, int mes, int anio,
                                   bool esSaldoAnterior = true, int tipo = 1, bool consolidado = false, bool estadoCuenta = false, int idConsignado = 0, bool consolidadoSucursales = false);

        IList<RelacionAnaliticaCliente> ObtenerRelacionesAnaliticas(string hql, int ordenado, int mes, int anio,
                                                                    string where, bool notasCreditoNegativas = false, bool sql = false, bool monedaNacional = false);

        /// <summary>
        /// Same inputs as ObtenerRelacionesAnaliticas except monedaNacional, which this method
        /// lacks.
        /// </summary>
        IList<RelacionAnaliticaCliente> ObtenerRelacionesAnaliticasConcurrentBag(string hql, int ordenado,
                                                                                 int mes, int anio, string where, bool notasCreditoNegativas = false, bool sql = false);

        /// <summary>
        /// Fecha is a DateTime here; idConsignado and consolidadoSucursales are optional.
        /// </summary>
        IList<ResumenVencimiento> ObtenerResumenVencimientosClienteProveedor(DateTime fecha, int idEmp, int idSuc,
                                                                             int idCliente, int idCuenta, int tipo, int idConsignado = 0, bool consolidadoSucursales = false);

        void EliminarMovimiento(MovimientoCXC mov);

        /// <summary>
        /// Every option after hql is optional and defaults to false, or 0 for primerOrdenado.
        /// </summary>
        IList<MovimientoCXCDetalle> ObtenerSaldosReporte(string hql, bool esAbono = false, bool noConsignados = false,
                                                                bool soloPesos = false, bool mostrarMoneda = false,
                                                                int primerOrdenado = 0);

        MovimientoCXC ObtenerMovimientoFactura(int idEmp, int idSuc, int idCliente, long idVenta);

        IList<MovimientoCXC> ObtenerMovimientosSinDetalle();

        /// <summary>
        /// GetListDetail and GetListDetailSL have identical signatures; each takes an untyped
        /// Array, with idMoneda and tipoCambio defaulting to 0.
        /// </summary>
        List<MovimientoCXCDetalle> GetListDetail(Array listArray, bool tipoMovimientoManual, int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0);

        List<MovimientoCXCDetalle> GetListDetailSL(Array listArray, bool tipoMovimientoManual, int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0);

        /// <summary>
        /// Takes the detail list with the header keys, and the date and time as separate strings.
        /// </summary>
        MovimientoCXC ObtenerMovimientoCuentaPorCobrarSL(int id, int idEmpresa, int idSucursal, int idTipoPoliza, int polizaNumero, List<MovimientoCXCDetalle> detalleMovimientoCuentaPorCobrar, string fecha, string hora, bool tipoMovimientoManual);

        void AsignarDetalleCXC(MovimientoCXCDetalle detalleBD, MovimientoCXCDetalle detalleVista, MovimientoCXC encabezado);

        IList<MovimientoCXC> FindAllByProperties(string[] parametros, object[] valores);

        IList<MovimientoCXCDetalleDTO> ObtenerMovimientosCXCParaRefacturacion();

        /// <summary>
        /// Returns nothing and takes its parameters as an untyped Array.
        /// </summary>
        void ObtenerControlGlobal(Array parametros);

        /// <summary>
        /// Dates are strings; periodoPagos, contenido and whereL are optional, and whereL is a
        /// second filter string beside where.
        /// </summary>
        IList<rptVerificadorMovimientosCXCEnt> ObtenerMovimientosCxcVerificador(string fInicio, string fFin, string where,
                                                                          string orderBy, bool monedaNacional, bool periodoPagos = false, string contenido = "", string whereL = "");

        /// <summary>
        /// Takes untyped rows with the current date, and a flag named ponerRegistrosEnCeros.
        /// </summary>
        IList<ResumenVencimiento> ProcesarResumenVencimientoReporte(IList<object> listaMovs, DateTime fechaActual,
                                                                    bool ponerRegistrosEnCeros);
        
        IList<ResumenVencimiento> ObtenerResumenVencimientos(IList<AnalisisSaldoDTO> movimientos);

        /// <summary>
        /// IdCuenta defaults to 0, serie to null and folio to 0; ObtenerAnalisisSaldosPorVencerSL
        /// has the same parameters and defaults.
        /// </summary>
        IList<MovimientoAuxiliarDetalle> ObtenerAnalisisSaldos(int idCliente, string fecha, int idEmpresa,
                                                               int idSucursal, int idCuenta = 0, string serie = null, long folio = 0);

        IList<MovimientoAuxiliarDetalle> ObtenerAnalisisSaldosPorVencerSL(int idCliente, string fecha, int idEmpresa, int idSucursal, int idCuenta = 0, string serie = null, long folio = 0);
        
        /// <summary>
        /// Takes month bounds mes and mesFin with the fecha as a string.
        /// </summary>
        IList<MovimientoAuxiliarDetalle> ObtenerAuxiliares(int idCliente, int idCuenta, string fecha, int mes, int mesFin, int idEmpresa,
                                                                  int idSucursal);

        void ObtenerListaClientes(Array parametros, string nombreReporte, bool agrupaCliente);

        IList<AnalisisSaldoDTO> ObtenerAnalisisSaldosReporte(string hql, bool ponerDireccion, bool ponerTelefonos, string fecha);

        /// <summary>
        /// FechaCorte is a DateTime; the four trailing options default to false or 0.
        /// </summary>
        IList<AcumuladoMensualCXC> ObtenerTotalesMensuales(int idEmp, int idSuc, int idCliente, int idCuenta,
                                                               DateTime fechaCorte, int tipo, bool consolidado = false, int idConsignado = 0, bool notasCreditoNegativas = false, bool consolidadoSucursales = false);

        /// <summary>
        /// Returns void; its two results, a DTO list and a detail list, come back only through the
        /// out parameters.
        /// </summary>
        void ProcesarVerificadorMovimiento(IList<rptVerificadorMovimientosCXCEnt> movs,
                                           out IList<MovimientoCXCDetalleDTO> mdcxcDto,
                                           out IList<MovimientoCXCDetalle> mdConceptos);

        /// <summary>
        /// Takes the policy id, movement type, company, branch and date, and returns an int folio.
        /// </summary>
        int ObtenerNuevoFolioTipoPoliza(int idPoliza, int tipoMov, int idEmpresa, int idSucursal, DateTime fecha);

        /// <summary>
        /// Takes the lines as a list and also Linea and SubLinea as strings, with dates and filter
        /// as text.
        /// </summary>
        IList<VentaNeta> ObtenerIngresosPeriodo(IList<Linea> lineas, string fechaInicio, string fechaFin, string where,
                                                    int tipoAcumulado, string Linea, string SubLinea);

        /// <summary>
        /// Start and limit are required here and must be supplied by the caller.
        /// </summary>
        IList<object> ObtenerPagosCliente(Cliente entity, string serie, long folio, int start, int limit);

        MovimientoCXC ObtenerMovimientoCXCDTO(string[] propertys, object[] values);

        /// <summary>
        /// Returns nothing and takes its parameters as an untyped Array.
        /// </summary>
        void ObtenerResumenVencimientoReporte(Array Parametros);

        void EliminarPagos(int id);

        /// <summary>
        /// The fullest balance query: ObtenerSaldoWebServices's options plus hql, address and phone
        /// flags and an overdue-days range, both ends of which default to 0.
        /// </summary>
        IList<AnalisisSaldoDTO> ObtenerSaldo(string hql, bool ponerDireccion, bool ponerTelefonos, string fecha,
                                             int primerOrdenado, int segundoOrdenado, int tercerOrdenado, int diasVencidos, int diasVencer,
                                             bool mostrarHistorico, bool mostarComprobantesPagados = true, int vencimientos = 0,
                                             bool soloNegativos = false, int tipoVencido = 1, bool noConsignados = false, 
                                             bool unaColumna = false, bool soloPesos = false, decimal tcCierre = 0, bool mostrarCondicionesCredito = false, bool mostrarMoneda = false,
                                             bool mostrarEnMonedaOriginal = false, bool soloCreditoExcedido = false, string fechaVencimiento = "", int tipoVencimiento = 0,
                                             int diasVencidosDel = 0, int diasVencidosAl = 0);

        /// <summary>
        /// Same parameters as BuscarNumeroPorFecha below; only the name distinguishes them.
        /// </summary>
        int BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha);

        /// <summary>
        /// Returns nothing and takes a single rptRazonRentabilidadUI parameter object.
        /// </summary>
        void ObtenerRazonRentabilidad(rptRazonRentabilidadUI parametros);

        List<AnalisisSaldoDTO> ObtenerAntiguedadSaldos(rptSaldosCxC rptParametros, string ClienteCabecera);

        int BuscarNumeroPorFecha(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha);

        /// <summary>
        /// Whether the session's company database is CALNORIA's (the receivables balance report skips
        /// its customers-with-balance filter there).
        /// </summary>
        bool EsCALNORIA();

        /// <summary>
        /// The invoices issued by a company and branch on a day (yyyyMMdd), not cancelled, as charge lines of a
        /// receivables movement on the account and concept of the given keys (either may be empty).
        /// </summary>
        IList<MovimientoCXCDetalle> ObtenerFacturasDelDia(int idEmpresa, int idSucursal, string fecha, string cuenta, string concepto);
    }
}
