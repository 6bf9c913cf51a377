/*
 * Declares the service contract for MovimientoInventario records on top of IGenericServices keyed
 * by int, adding save and cancel members with many optional flags, kardex regeneration, lookups by
 * purchase, sale, policy type and production series, Array-based detail conversion, and balance,
 * lot and statistics queries. It exposes NHibernate stateless sessions: OpenStatelessSession
 * returns one, and SaveSL and the two policy-type key lookups accept an optional
 * IStatelessSession, so a caller can run them on the same session. Many report and regeneration
 * members take dates and ids as strings, and several return a string instead of a typed result.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;

#endregion

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientoInventario : IGenericServices<MovimientoInventario, int>
    {
        List<string> ObtenerParametrosVentaPorComprobanteVentaCancelada(long idVenta);
        List<KardexPorConcepto> GenerarImpresionResumendeKardexPorconcepto(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string idProveedor, string idArticulo, bool aDetalle, bool mostrarProveedor);
        /// <summary>
        /// Accepts an optional stateless session, so passing the one from OpenStatelessSession lets
        /// this lookup share it with a later SaveSL call.
        /// </summary>
        int ObtenerPrimeraClaveMovimientoInventarioPorTipoPolizaSQL(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, IStatelessSession SlSession = null);        
        List<MovimientoInventarioDetalle> ArmarDetalleDeMovimientosInventarioDesdeArchivo(string detalle, int idEmpresa, int idSucursal, string fechaCaptura);
        MovimientoInventario ObtenerMovimientoInventarioPorSQLPorId(long idMov);
        MovimientoInventario ObtenerMovimientoInventarioPorSQLNueva(int idEmpresa, int idSucursal, int idTipoPoliza, string fechaMovto, long clave);
        MovimientoInventario ObtenerUltimoMovimientoInventarioPorSQL(int idEmpresa, int idSucursal, int idTipoPoliza, string fechaMovto);
        void ObtenerVentasParaRegistrodeInventarioPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, long folio, string fecha);
        void BloquearTablasInventario();
        void ModificarompraconEliminaciondeMovimientoInventario(long idCompra);        
        /// <summary>
        /// Receives the detail ids as one string rather than a list, so the caller must put them
        /// into that string before calling.
        /// </summary>
        void ModificarCompraconEliminaciondeMovimientoInventarioPorDetalles(string idsDetalleCompra);
        /// <summary>
        /// origen, serie and folio are optional text; folio is a string here, unlike the long folio
        /// used by other members of this interface.
        /// </summary>
        void EliminarMovimientoInventario(long idMovimiento, string origen = "",string serie="",string folio="");
        MovimientoInventario UpdateEspecialCompra(MovimientoInventario entidad);
        List<ArticuloDocumentoOrigenFuenteSubSecuente> ObtenerListaMovimientosOrigenFuenteSubSecuentePorArticulos(string[] pParametros);
        List<ArticuloCosteoEstadisticos> ObtenerListadeEstadisticosdeCostosPorArticulos(string[] pParametros);
        string ObtenerComprasyVentasNoProcesadas(string[] parametros);
        string GenerarMovimientoInventarioDesdeLaComprayLaVentaPorParametrodeRetraso(string[] parametros);
        string TrasferirMovimientos(long idDocumentoVentaAnterior, long idDocumentoVentaNuevo);
        List<string> ObtenerListadeArticulosconSaldoPorSurtirPorSeriefolioFactura(int idEmpresa, int idSucursal, int idCuentaInventario, long idComprobanteVenta, string aLaFecha);
        decimal ObtenerSaldoPorSurtirArticuloPorSeriefolioFactura(int idEmpresa, int idSucursal, int idCuentaInventario, long idComprobanteVenta, long idArticulo, string aLaFecha);
        /// <summary>
        /// Works like the overload above but identifies company, branch and account by keys and the
        /// sale document by serie and folio, with the article key as text instead of a long id.
        /// </summary>
        decimal ObtenerSaldoPorSurtirArticuloPorSeriefolioFacturaS(int claveEmpresa, int claveSucursal, int claveCuentaInventario, string serie, long folio, string claveArticulo, string aLaFecha);
        IList<int> ObtenerMovimientoInventarioPorSerieFolioProduccion(string serieProd,int folio);
        string ObtenerMovimientoInventarioDesdeInterfazVenta(string fechaInicial, string fechaFinal);
        /// <summary>
        /// Receives the folios as one string and returns an int.
        /// </summary>
        int MarcarVentasenInterfazProcesadas(string listaFolios);
        int ObtenerIdMovimientoInventarioPorComprobanteVenta(long idVenta);
        /// <summary>
        /// IStatelessSession is disposable and the interface declares no matching close member, so
        /// the caller that opens the session must dispose it.
        /// </summary>
        IStatelessSession OpenStatelessSession();
        /// <summary>
        /// Returns one int id, while the three purchase lookups around it return lists of
        /// MovimientoInventario for the same idCompra.
        /// </summary>
        int ObtenerIdMovimientoInventarioPorComprobanteCompra(long idCompra);
        IList<MovimientoInventario> ObtenerMovimientoInventarioConDetallePorComprobanteCompraSQL(long idCompra);
        IList<MovimientoInventario> ObtenerMovimientoInventarioPorComprobanteVenta(long idVenta);
        IList<MovimientoInventario> ObtenerMovimientoInventarioPorComprobanteCompra(long idCompra);
        
        /// <summary>
        /// Takes the same arguments as ObtenerPrimeraClaveMovimientoInventarioPorTipoPolizaSQL,
        /// including the optional stateless session.
        /// </summary>
        int ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha,IStatelessSession SlSession=null);
        /// <summary>
        /// ObtenerMovimientoInventario has two overloads: this one takes header values and a detail
        /// list, with idMoneda and tipodeCambio defaulting to 0, and the next takes only a long
        /// detail id.
        /// </summary>
        MovimientoInventario ObtenerMovimientoInventario(int Id, int IdEmpresa, int idSucursal, int idTipoPoliza, int polizaNumero, List<MovimientoInventarioDetalle> detalleMovimientoInventario, string fecha, string hora, string observaciones, bool tipoMovimientoManual, int idMoneda = 0, decimal tipodeCambio = 0);
        MovimientoInventario ObtenerMovimientoInventario(long idDoctoVtaDetalle);
        /// <summary>
        /// The two GetListDetail overloads differ only in their optional tails, fecha and hora as
        /// text versus idMoneda and tipoCambio, so a call with just the first three arguments
        /// matches both and does not compile; the caller must pass a fourth argument or name one,
        /// and a string picks this overload while an int picks the next.
        /// </summary>
        List<MovimientoInventarioDetalle> GetListDetail(Array listArray, bool TipoMovimientoManual,int idUsuarioSession, string fecha = "", string hora = "");
        List<MovimientoInventarioDetalle> GetListDetail(Array listArray, bool tipoMovimientoManual,int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0);
        /// <summary>
        /// Takes one Array row and one detail object with the same flag, user and fecha and hora
        /// inputs as the first GetListDetail overload, and returns void.
        /// </summary>
        void LlenadoMovimientoInventarioDetalle(MovimientoInventarioDetalle objDetail, Array row, bool TipoMovimientoManual, int idUsuarioSession, string fecha = "", string hora = "");
        /// <summary>
        /// Runs the opposite direction to the row input of LlenadoMovimientoInventarioDetalle: it
        /// takes one detail and returns an Array.
        /// </summary>
        Array ConvertirMovimientoInventarioDetalleAArreglo(MovimientoInventarioDetalle mid);
        IList<MovimientoInventarioDetalle> ObtenerMovimientosInventarioDetalleParaRefacturacion();
        IList<object> ObtenerMovimientosInventarioVerificador(string fInicio, string fFin, string where, string orderBy, string listaFiltros);
        void ObtenerMovimientosComisionistas(Array parametros);
        int ObtenerNuevoFolioTipoPoliza(int idPoliza, int tipoMov, int idEmpresa, int idSucursal, DateTime fecha);        
        /// <summary>
        /// This method and RegenerarMovimientosdeInventariosKardexNueva have the same parameter
        /// list, with every id passed as a string and eliminandoRegistros, afectarSalidasPeriodo,
        /// entityDB, categoria and cuentasIdId optional.
        /// </summary>
        string RegenerarMovimientosdeInventariosKardex(string fechaInicial,string fechaFinal,string empresaId,string sucursalId,string cuentaInventarioId,string articuloId,string linea,string subLinea, bool eliminandoRegistros=false,bool afectarSalidasPeriodo=false,BaseDatos entityDB=null,string categoria="",string cuentasIdId="");
        MovimientoInventario ObtenerMovimientoInventarioDTO(string[] propertys, object[] values);
        MovimientoInventario ObtenerMovimientoInventarioPorPropiedades(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int numero);
        MovimientoInventario ObtenerMovimientoInventarioPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha);
        void ObtenerRelacionesAnaliticasComisionistas(Array parametros);    
        /// <summary>
        /// Apart from the entity, every parameter is optional: the session, idMovtoCancelar and the
        /// two lists default to null and all eleven flags to false, so a single case is set by
        /// naming it, for example SaveSL(entidad, esTraspaso: true).
        /// </summary>
        MovimientoInventario SaveSL(MovimientoInventario entidad, IStatelessSession SlSession = null, MovimientoInventario idMovtoCancelar = null, bool regenerarKardex = false,bool esTraspaso=false,List<int> traspasoDestino=null,List<long> idsComprobanteVentaDetalle=null,bool esProcesoKIT=false, bool esVentaPaquete = false,bool esInventarioFisico=false,bool esRecepciondeTraspasosenTransito=false,bool esRemisionResguardo=false,bool esAplicacionGlobalInventarioFisico=false,bool esRemisionVirtual=false,bool aplicarCostoPromedioGlobalPorCompra = false,bool esProcesoProduccion=false);  
        /// <summary>
        /// Optional flags default to false except solicitarAutorizacionEliminar, which defaults to
        /// true, so a call with only mi and fechaCancelado keeps that request on; iUsuarioAutoriza
        /// defaults to 0 and the two lists to null.
        /// </summary>
        void CancelarMovimientoInventario(MovimientoInventario mi, DateTime fechaCancelado, bool eliminarRegistros = false, bool regeneracionAutomaticaKardex = false,int iUsuarioAutoriza=0,string strContrasenaUsuarioAutoriza="",bool solicitarAutorizacionEliminar=true,bool esTraspaso=false,List<int> datosDestino=null,List<long> idsVentaComprobante=null,bool esDesdeCapturaMovimientosInventarios=false,bool esDesdeEliminarDocumentoCompra=false);
        /// <summary>
        /// Takes only the movement and the cancel date, with none of the optional flags of
        /// CancelarMovimientoInventario.
        /// </summary>
        void CancelarMovimientoInventarioNueva(MovimientoInventario mi, DateTime fechaCancelado);
        string ObtenerFechaUltimoInventarioFisico(string fechaInicial, string empresaId, string sucursalId, string cuentaInventarioId, string articuloId, bool isAutomatica = false);
        /// <summary>
        /// Returns an untyped object array, so the caller must know the position and type of each
        /// element.
        /// </summary>
        object[] ObtenerIdComprobanteyEsquemaPorIdMovimientoVentaDetalle(long idMovVentaDetalle, int tipo,int pantallaOrigen);
        /// <summary>
        /// fechaCancelado is a nullable DateTime and defaults to null, as does entityDB.
        /// </summary>
        string RegeneracionAutomaticadeKardex(MovimientoInventario mi, bool eliminandoRegistros,BaseDatos entityDB=null,DateTime? fechaCancelado=null,string categoria="",string cuentasIdId="");
        string RegenerarMovimientosdeInventariosKardexNueva(string fechaInicial, string fechaFinal, string empresaId, string sucursalId, string cuentaInventarioId, string articuloId, string linea, string subLinea, bool eliminandoRegistros = false, bool afectarSalidasPeriodo = false, BaseDatos entityDB = null,string categoria="",string cuentasIdId="");
        /// <summary>
        /// The transit and destination inventory account ids default to 0 when left out.
        /// </summary>
        string ProcesarRecepciondeTraspasosEnTransito(int idEmpresaEnvia,int idSucursalEnvia,long idTraspasoEnvia,int idEmpresaRecibe,int idSucursalRecibe,int idCuentaInventariosTransito=0,int idCuentaInventariosDestino=0);
        List<MovimientoInventarioDetalleDTO> ObtenerEntradasPorTraspasoDesdeSalidasPorTraspaso(MovimientoInventarioDetalleDTO salidaPorTraspaso);
        /// <summary>
        /// Returns a bool result, unlike the string returned by most other processing members here.
        /// </summary>
        bool ProcesarCambiodeCostoCeroaCorrecto(int idEmpresa,int idSucursal,int idCuentaInventario,DateTime fechaCambio,string claveArticulo,decimal costoAnterior,decimal costoNuevo);
        IList<object> ObtenerMovimientosListaPedimentos(string fInicio, string fFin, string where, string orderBy);
        List<long> ObtenerListaIdArticulosEnDocumento(string serieDocumento,string folioDocumento,string numeroMovimientoinventario,enumTipoDocumentoRegenerarKardex tipoDocumento);
        ListaLotesdeInventario ObtenerListaLotesPorIdCompraDetalle(long idCompraDetalle);
        IList<MovimientoInventarioDetalle> ObtenerMovimientoInventarioDetallePorIdCompraDetalle(long idCompraDetalle);
        List<MovimientoInventarioDetalleComprasActivas> ObtenerListaMovInvDetalleEntradasActivas(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo);
        string RegenerarKardexdeProveedorDesdeMID(string fechaInicial,string fechaFinal,string idEmpresa,string idSucursal,string idCuentaInventario,string idProveedor,string idArticulo);
        List<KardexProveedor> ObtenerListadoKardexdeProveedorconMID(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string idProveedor, string idArticulo, bool aDetalle, bool mostrarProveedor);
        List<KardexProveedor> ObtenerListadoKardexdeProveedorEntradasconSaldoDisponible(int idEmpresa, int idSucursal, int idCuentaInventario,int idProveedor,long idArticulo);
        List<KardexSeriesPedimentos> ObtenerListadodeSeriesyPedimentos(string[] pParametros);
        IList<MovimientoInventario> ObtenerMovimientoInventarioPorComprobanteCompraSQL(long idCompra);
    }
}
