/*
 * Declares the data-access contract for FaltanteySurtido records with an Int32 key. It adds
 * lookups by an Int64 sale or purchase id, lookups by idEmpresa, idSucursal, idTipoPoliza and
 * fecha, and report queries that return untyped rows. Several members take an optional NHibernate
 * IStatelessSession. A caller can open one with OpenStatelessSession and pass it to
 * ObtenerClaveSiguienteFaltanteySurtido and SaveStateLess so those calls share one session. When
 * the argument is left out, null is passed.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IFaltanteySurtidoDAO : IGenericDAO<FaltanteySurtido, Int32>
    {
        Int32 ObtenerIdFaltanteySurtidoPorComprobanteVenta(Int64 idVenta);

        /// <summary>
        /// Returns a FaltanteySurtido rather than void, and SlSession defaults to null.
        /// </summary>
        FaltanteySurtido SaveStateLess(FaltanteySurtido mov, IStatelessSession SlSession = null);
        Int32 ObtenerIdFaltanteySurtidoPorComprobanteCompra(Int64 idCompra);
        IStatelessSession OpenStatelessSession();
        IList<FaltanteySurtido> ObtenerFaltanteySurtidoPorComprobanteVenta(Int64 idVenta);
        IList<FaltanteySurtido> ObtenerFaltanteySurtidoPorComprobanteCompra(Int64 idCompra);
        /// <summary>
        /// iniciaEnumeracion is required here, while BuscarIdFaltanteySurtidoPorEmpresaSucursal and
        /// BuscarFaltanteySurtidoPorEmpresaSucursal default it to 0.
        /// </summary>
        Int32 ObtenerClaveSiguienteFaltanteySurtido(Int32 idEmpresa, Int32 idSucursal, Int32 idTipoPoliza, DateTime fecha, Int32 iniciaEnumeracion, IStatelessSession SlSession = null);
        FaltanteySurtido ObtenerFaltanteySurtido(Int32 idEmpresa, Int32 idSucursal, Int32 idTipoPoliza, DateTime fecha);
        FaltanteySurtido ObtenerFaltanteySurtidoPorIdDocumentoDetalle(Int64 idDocumentoDetalle);
        IList<FaltanteySurtidoDetalle> ObtenerMovimientosInventarioDetalleParaRefacturacion();
        /// <summary>
        /// The four report queries take fInicio, fFin, where and orderBy as plain strings and
        /// return IList&lt;object&gt;, so callers must know the row shape each implementation
        /// produces.
        /// </summary>
        IList<object> ObtenerMovimientosInventarioVerificador(string fInicio, string fFin, string where, string orderBy);
        IList<object> ObtenerMovimientosComisionistas(string fInicio, string fFin, string where, string orderBy);
        IList<object> ObtenerMovimientosComisionistasDevengados(string fInicio, string fFin, string where, string orderBy);

        IList<object> ObtenerRelacionesAnaliticasComisionistas(string fInicio, string fFin, string where, string orderBy);

        FaltanteySurtidoDetalle BuscarFaltanteySurtidoDetallePorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, System.DateTime fecha, int clave, long idArticulo, int orden, bool cancelado);

        List<FaltanteySurtidoDetalle> ObtenerListaFaltanteySurtidoPorParametros(string fechaInicial, string fechaFinal, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave, string linea, string subLinea);

        DateTime ObtenerFechaUltimoInventarioFisico(string fechaInicial, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave);

        /// <summary>
        /// Returns a long even though the interface key is Int32. idArticulo, orden and
        /// iniciaEnumeracion default to 0, so a call may pass only the first five arguments.
        /// </summary>
        long BuscarIdFaltanteySurtidoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, System.DateTime fecha, int clave, long idArticulo = 0, int orden = 0, int iniciaEnumeracion = 0);

        /// <summary>
        /// This is the only member in this contract that reports its outcome as a bool.
        /// </summary>
        bool EliminarRegistrosFaltanteySurtidoyCosteo(FaltanteySurtido mi);
        FaltanteySurtido BuscarFaltanteySurtidoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, System.DateTime fecha, int clave, int iniciaEnumeracion = 0);
    }
}
