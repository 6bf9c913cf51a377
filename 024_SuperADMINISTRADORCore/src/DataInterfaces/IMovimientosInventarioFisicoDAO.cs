/*
 * Declares the data-access contract for MovimientosInventarioFisico with an Int64 key. It covers
 * folio numbering, stateless saves, lookups by idEmpresa, idSucursal, fecha and clave, a verifier
 * query and detail lists built from parameters. OpenStatelessSession,
 * ObtenerFolioSiguienteMovimientosInventarioFisico and SaveStateLess can share one
 * IStatelessSession when the caller passes it along. If it is omitted, null is passed.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMovimientosInventarioFisicoDAO : IGenericDAO<MovimientosInventarioFisico, Int64>
    {
        MovimientosInventarioFisico SaveStateLess(MovimientosInventarioFisico mov, IStatelessSession SlSession = null);
        IStatelessSession OpenStatelessSession();
        /// <summary>
        /// Takes idCuentaInventario along with idEmpresa, idSucursal and fecha, which the audit
        /// contract's folio lookup does not.
        /// </summary>
        Int32 ObtenerFolioSiguienteMovimientosInventarioFisico(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, DateTime fecha, IStatelessSession SlSession = null);
        MovimientosInventarioFisico ObtenerMovimientosInventarioFisico(Int32 idEmpresa, Int32 idSucursal, DateTime fecha);
        MovimientosInventarioFisico ObtenerMovimientosInventarioFisicoPorIdDocumentoDetalle(Int64 idDocumentoDetalle);
        /// <summary>
        /// linea defaults to an empty string and redondearCantidades to false.
        /// </summary>
        IList<object> ObtenerMovimientosInventarioFisicoVerificador(string fInicio, string fFin, string where, string orderBy,string linea = "",bool redondearCantidades = false);
        MovimientosInventarioFisico BuscarMovimientosInventarioFisicoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idCuentaInventario, System.DateTime fecha, int clave);

        MovimientosInventarioFisicoDetalle BuscarMovimientosInventarioFisicoDetallePorEmpresaSucursal(int idEmpresa, int idSucursal, System.DateTime fecha, int clave, long idArticulo, int orden, bool cancelado);

        /// <summary>
        /// All filters, dates included, are strings.
        /// </summary>
        List<MovimientosInventarioFisicoDetalle> ObtenerListaMovimientosInventarioFisicoPorParametros(string fechaInicial, string fechaFinal, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave, string linea,string subLinea);

        DateTime ObtenerFechaUltimoInventarioFisico(string fechaInicial, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave);

        /// <summary>
        /// Returns a long id, and idArticulo and orden default to 0.
        /// </summary>
        long BuscarIdMovimientosInventarioFisicoPorEmpresaSucursal(int idEmpresa, int idSucursal, System.DateTime fecha, int clave, long idArticulo = 0, int orden = 0);
    }

}
