/*
 * Declares the data-access contract for MovimientoInventario with an Int32 key. It covers lookups
 * by sale or purchase id and by idEmpresa, idSucursal, idTipoPoliza, fecha and clave. It also
 * covers clave numbering, saldo-por-surtir query builders, verifier and commission reports,
 * regeneration lists and stateless saves. Members with an optional IStatelessSession let a caller
 * open one with OpenStatelessSession and pass it through clave numbering and SaveStateLess, so
 * those steps share a session; leaving it out passes null. Members ending in SQL or named
 * ObtenerQuery return text rather than results.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMovimientoInventarioDAO : IGenericDAO<MovimientoInventario, Int32>
    {
        void ProtegerTabla();
        /// <summary>
        /// Returns SQL text for the first clave. It pairs with
        /// ObtenerClaveSiguienteMovimientoInventarioPorTipoPolizaSQL, which takes identical
        /// parameters.
        /// </summary>
        string ObtenerPrimeraClaveMovimientoInventarioPorTipoPolizaSQL(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int iniciaEnumeracion, IStatelessSession SlSession = null);

        /// <summary>
        /// Takes the same parameter list and defaults as
        /// BuscarIdMovimientoInventarioPorEmpresaSucursal, including the optional compSerie and
        /// compFolio. Only the first five arguments are required.
        /// </summary>
        long BuscarIdMovimientoInventarioPorEmpresaSucursalCancelado(int idEmpresa, int idSucursal, int idTipoPoliza, System.DateTime fecha, int clave, long idArticulo = 0, int orden = 0,int iniciaEnumeracion = 0, string compSerie = "", long compFolio = 0);

        /// <summary>
        /// Returns a Venta, not a movement. folio is Int64 and fecha is a string.
        /// </summary>
        Venta BuscarVentaPorEmpresaSucursalFolioTipoComprobante(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, Int64 folio, string fecha);


        /// <summary>
        /// The three saldo-por-surtir builders return query strings. This one takes an
        /// idComprobanteVenta, and the next two add an article.
        /// </summary>
        string ObtenerQueryParaSaldoPorSurtirPorSeriefolioFactura(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, Int64 idComprobanteVenta, string aLaFecha);

        /// <summary>
        /// Identifies the document by claves, serie and folio instead of ids, with claveArticulo as
        /// a String.
        /// </summary>
        string ObtenerQueryParaSaldoPorSurtirArticuloPorSeriefolioFacturaS(Int32 claveEmpresa, Int32 claveSucursal, Int32 claveCuentaInventario, String serie, Int64 folio, String claveArticulo, string aLaFecha);
        string ObtenerQueryParaSaldoPorSurtirArticuloPorSeriefolioFactura(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, Int64 idComprobanteVenta, Int64 idArticulo, string aLaFecha);

        Int32 ObtenerIdMovimientoInventarioPorComprobanteVenta(Int64 idVenta);

        /// <summary>
        /// Returns the saved MovimientoInventario, and SlSession defaults to null.
        /// </summary>
        MovimientoInventario SaveStateLess(MovimientoInventario mov, IStatelessSession SlSession = null);
        Int32 ObtenerIdMovimientoInventarioPorComprobanteCompra(Int64 idCompra);
        IStatelessSession OpenStatelessSession();
        IList<MovimientoInventario> ObtenerMovimientoInventarioPorComprobanteVenta(Int64 idVenta);
        IList<MovimientoInventario> ObtenerMovimientoInventarioPorComprobanteCompra(Int64 idCompra);
        /// <summary>
        /// iniciaEnumeracion is required here, while the Buscar lookups default it to 0.
        /// </summary>
        Int32 ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(Int32 idEmpresa, Int32 idSucursal, Int32 idTipoPoliza, DateTime fecha, Int32 iniciaEnumeracion, IStatelessSession SlSession = null);
        MovimientoInventario ObtenerMovimientoInventarioPorTipoPoliza(Int32 idEmpresa, Int32 idSucursal, Int32 idTipoPoliza, DateTime fecha);
        MovimientoInventario ObtenerMovimientoInventarioPorIdDocumentoDetalle(Int64 idDocumentoDetalle);
        IList<MovimientoInventarioDetalle> ObtenerMovimientosInventarioDetalleParaRefacturacion();
        /// <summary>
        /// Compared with the FaltanteySurtido verifier, this one takes an extra listaFiltros
        /// string.
        /// </summary>
        IList<object> ObtenerMovimientosInventarioVerificador(string fInicio, string fFin, string where, string orderBy, string listaFiltros);
        IList<object> ObtenerMovimientosComisionistas(string fInicio, string fFin, string where, string orderBy);
        IList<object> ObtenerMovimientosComisionistasDevengados(string fInicio, string fFin, string where, string orderBy);

        IList<object> ObtenerRelacionesAnaliticasComisionistas(string fInicio, string fFin, string where, string orderBy);

        /// <summary>
        /// cancelado has no default, so every caller must supply the flag.
        /// </summary>
        MovimientoInventarioDetalle BuscarMovimientoInventarioDetallePorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, System.DateTime fecha, int clave, long idArticulo, int orden, bool cancelado);

        /// <summary>
        /// All filters, including dates and claves, are passed as strings.
        /// </summary>
        List<MovimientoInventarioDetalle> ObtenerListaMovimientoInventarioPorParametros(string fechaInicial, string fechaFinal, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave, string linea, string subLinea);

        DateTime ObtenerFechaUltimoInventarioFisico(string fechaInicial, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave);

        /// <summary>
        /// Returns a long even though the interface key is Int32. Only the first five arguments are
        /// required.
        /// </summary>
        long BuscarIdMovimientoInventarioPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, System.DateTime fecha, int clave, long idArticulo = 0, int orden = 0, int iniciaEnumeracion = 0, string compSerie = "", long compFolio = 0);

        /// <summary>
        /// Reports its outcome as a bool.
        /// </summary>
        bool EliminarRegistrosMovimientoInventarioyCosteo(MovimientoInventario mi);

        /// <summary>
        /// Adds a categoria filter to the parameters of
        /// ObtenerListaMovimientoInventarioPorParametros and returns
        /// MovimientoInventarioDetalleRegenerar rows.
        /// </summary>
        List<MovimientoInventarioDetalleRegenerar> ObtenerListaMovInvRegenerarPorParametros(string fechaInicial, string fechaFinal, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave, string linea, string subLinea, string categoria);

        MovimientoInventarioDetalleRegenerar BuscarMovimientoInventarioDetalleRegenerarPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave, long idArticulo, int orden, bool cancelado);

        MovimientoInventario BuscarMovimientoInventarioPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, System.DateTime fecha, int clave, int iniciaEnumeracion = 0);

        IList<object> ObtenerMovimientosListaPedimentos(string fInicio, string fFin, string where, string orderBy);

        /// <summary>
        /// Función que retorna una lista de id de articulos que estan relacionados a los parámetros especificados
        /// </summary>
        List<long> ObtenerListaIdArticulosEnDocumento(string serieDocumento, string folioDocumento, string numeroMovimientoinventario, enumTipoDocumentoRegenerarKardex tipoDocumento);

        /// <summary>
        /// Función que retorna una lista de MovimientoInventarioDetalle relacionados a una compra detalle específica
        /// </summary>
        List<MovimientoInventarioDetalle> ObtenerMovimientoInventarioDetallePorIdCompraDetalle(Int64 idCompraDetalle);

        /// <summary>
        /// Función que retorna una lista de entradas activadas por configuración para el ajuste de
        /// costos por inventario fisico.
        /// </summary>
        List<MovimientoInventarioDetalleComprasActivas> ObtenerListaMovInvDetalleEntradasActivas(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, Int64 idArticulo);
        /// <summary>
        /// String counterpart of ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza, with
        /// identical parameters but a string result instead of Int32.
        /// </summary>
        string ObtenerClaveSiguienteMovimientoInventarioPorTipoPolizaSQL(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int iniciaEnumeracion, IStatelessSession SlSession = null);
    }


}
