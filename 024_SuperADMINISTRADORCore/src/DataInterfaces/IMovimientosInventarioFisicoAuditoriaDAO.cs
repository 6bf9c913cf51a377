/*
 * Declares the data-access contract for MovimientosInventarioFisicoAuditoria with an Int64 key,
 * closely matching IMovimientosInventarioFisicoDAO. It covers folio numbering, stateless saves,
 * lookups by idEmpresa, idSucursal, fecha and clave, a verifier query and detail lists. A caller
 * can open a session with OpenStatelessSession, then pass it to the folio lookup and to
 * SaveStateLess so both run on one session. An omitted session arrives as null.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMovimientosInventarioFisicoAuditoriaDAO : IGenericDAO<MovimientosInventarioFisicoAuditoria, Int64>
    {
        MovimientosInventarioFisicoAuditoria SaveStateLess(MovimientosInventarioFisicoAuditoria mov, IStatelessSession SlSession = null);
        IStatelessSession OpenStatelessSession();
        /// <summary>
        /// Unlike the non-audit contract, this folio lookup takes no idCuentaInventario.
        /// </summary>
        Int32 ObtenerFolioSiguienteMovimientosInventarioFisicoAuditoria(Int32 idEmpresa, Int32 idSucursal, DateTime fecha, IStatelessSession SlSession = null);
        MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoria(Int32 idEmpresa, Int32 idSucursal, DateTime fecha);
        MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoriaPorIdDocumentoDetalle(Int64 idDocumentoDetalle);
        /// <summary>
        /// linea defaults to an empty string.
        /// </summary>
        IList<object> ObtenerMovimientosInventarioFisicoAuditoriaVerificador(string fInicio, string fFin, string where, string orderBy, string linea = "");
        /// <summary>
        /// idCuentaInventario is part of this header lookup but not of the detail lookup below.
        /// </summary>
        MovimientosInventarioFisicoAuditoria BuscarMovimientosInventarioFisicoAuditoriaPorEmpresaSucursal(int idEmpresa, int idSucursal, int idCuentaInventario, System.DateTime fecha, int clave);

        MovimientosInventarioFisicoDetalleAuditoria BuscarMovimientosInventarioFisicoAuditoriaDetallePorEmpresaSucursal(int idEmpresa, int idSucursal, System.DateTime fecha, int clave, long idArticulo, int orden, bool cancelado);

        /// <summary>
        /// All filters, dates included, are strings.
        /// </summary>
        List<MovimientosInventarioFisicoDetalleAuditoria> ObtenerListaMovimientosInventarioFisicoAuditoriaPorParametros(string fechaInicial, string fechaFinal, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave, string linea, string subLinea);

        DateTime ObtenerFechaUltimoInventarioFisico(string fechaInicial, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave);

        /// <summary>
        /// Returns a long id, and idArticulo and orden default to 0.
        /// </summary>
        long BuscarIdMovimientosInventarioFisicoAuditoriaPorEmpresaSucursal(int idEmpresa, int idSucursal, System.DateTime fecha, int clave, long idArticulo = 0, int orden = 0);
    }

}
