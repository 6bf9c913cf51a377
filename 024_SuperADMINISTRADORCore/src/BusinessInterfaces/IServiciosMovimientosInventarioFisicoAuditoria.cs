/*
 * Declares the service contract for MovimientosInventarioFisicoAuditoria entities keyed by long,
 * with members that follow IServiciosMovimientosInventarioFisico but use the Auditoria entity and
 * detail types. It adds lookups by empresa, sucursal, cuenta and a fechaProceso string: two bool
 * existence checks, a fetch of a single capture, and a list over a date range whose ids arrive as
 * strings. As in that contract, a stateless NHibernate session from OpenStatelessSession can be
 * passed to the folio and SaveSL calls.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientosInventarioFisicoAuditoria :
        IGenericServices<MovimientosInventarioFisicoAuditoria, long>
    {
        NHibernate.IStatelessSession OpenStatelessSession();
        /// <summary>
        /// ExisteAuditoriasCertificacion and ExisteCapturaMovimientosInventarioFisicoAuditoria take
        /// identical parameters, so the compiler cannot catch a call to the wrong one.
        /// </summary>
        bool ExisteAuditoriasCertificacion(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso);

        MovimientosInventarioFisicoAuditoria ObtenerCapturaDiariaMovimientosInventarioFisicoAuditoria(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso);

        bool ExisteCapturaMovimientosInventarioFisicoAuditoria(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso);

        /// <summary>
        /// Takes every id and date as a string and returns untyped objects, unlike the int-based
        /// lookups above it.
        /// </summary>
        List<object> ObtenerListaDiariadeCapturasMovimientosInventarioFisicoAuditoria(string idEmpresa, string idSucursal, string idCuentaInventario, string fechaProcesoInicial, string fechaProcesoFinal);

        /// <summary>
        /// Has no idCuentaInventario parameter, unlike the folio method of the non-Auditoria
        /// contract.
        /// </summary>
        int ObtenerFolioSiguienteMovimientosInventarioFisicoAuditoria(int idEmpresa, int idSucursal,
                                                   DateTime fecha, NHibernate.IStatelessSession SlSession = null);

        MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoria(int Id, int IdEmpresa, int idSucursal, int idCuentaInventario, int folio, List<MovimientosInventarioFisicoDetalleAuditoria> detalleMovimientosInventarioFisicoAuditoria, string fecha, string hora, string observaciones, int idConceptoEntradas, string esParaAplicacionGlobal, int idConceptoSalidas);

        MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoria(long idDoctoVtaDetalle);

        List<MovimientosInventarioFisicoDetalleAuditoria> GetListDetail(Array listArray, bool TipoMovimientoManual, int idUsuarioSession, string fecha = "", string hora = "", int _idEmpresa = 0, int _idSucursal = 0);

        List<MovimientosInventarioFisicoDetalleAuditoria> GetListDetail(Array listArray, bool tipoMovimientoManual,
                                                             int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0);

        /// <summary>
        /// Keeps the non-Auditoria method name but takes a
        /// MovimientosInventarioFisicoDetalleAuditoria instance.
        /// </summary>
        void LlenadoMovimientosInventarioFisicoDetalle(MovimientosInventarioFisicoDetalleAuditoria objDetail, Array row, bool TipoMovimientoManual, int idUsuarioSession, string fecha = "", string hora = "", int _idEmpresa = 0, int _idSucursal = 0);
        Array ConvertirMovimientosInventarioFisicoDetalleAArreglo(MovimientosInventarioFisicoDetalleAuditoria mid);

        long ObtenerIdMovimientosInventarioFisicoPorArray(
               List<MovimientosInventarioFisicoDetalleAuditoria>
                       detalleMovimientosInventarioFisicoAuditoria);

        /// <summary>
        /// Returns the same MovimientoInventarioFisicoDetalleNoCapturados type as the non-Auditoria
        /// verifier, but has no redondearCantidades option.
        /// </summary>
        IList<MovimientoInventarioFisicoDetalleNoCapturados> ObtenerMovimientosInventarioFisicoAuditoriaVerificador(
                  string fInicio, string fFin, string where, string orderBy, bool generarNoCapturadosConExistencia = false, string linea = "", string sbFiltros = "");

        MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoriaDTO(
             string[] propertys, object[] values);

        MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoriaPorPropiedades(
                        int idEmpresa, int idSucursal, int idCuentaInventario, DateTime fecha, int numero);
        MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoria(int idEmpresa, int idSucursal, DateTime fecha);

        MovimientosInventarioFisicoAuditoria SaveSL(MovimientosInventarioFisicoAuditoria entidad, NHibernate.IStatelessSession SlSession = null, MovimientosInventarioFisicoAuditoria idMovtoCancelar = null);

        /// <summary>
        /// Only mif, fechaCancelado and usuario are required; eliminarRegistros defaults to false
        /// and solicitarAutorizacionEliminar to true.
        /// </summary>
        void CancelarMovimientosInventarioFisicoAuditoria(MovimientosInventarioFisicoAuditoria mif, DateTime fechaCancelado,
                                       string usuario, bool eliminarRegistros = false, int iUsuarioAutoriza = 0,
                                       string strContrasenaUsuarioAutoriza = "",
                                       bool solicitarAutorizacionEliminar = true);

        MovimientosInventarioFisicoAuditoria AplicarAjustesMovimientosInventarioFisicoAuditoria(long id, int idUsuario, int idConceptoESEntradas, int idConceptoESSalidas, bool esAplicacionGlobal = false);

        /// <summary>
        /// This method and AplicacionGlobaldeCapturasdeInventarioFisico keep their non-Auditoria
        /// names; only this one changes its return type, and the other keeps the string result and
        /// the same parameters.
        /// </summary>
        MovimientosInventarioFisicoAuditoria CalcularDiferenciasEnMovimientodeInventarioFisico(long id, int idUsuario);

        string AplicacionGlobaldeCapturasdeInventarioFisico(DateTime fechaInicial, DateTime fechaFinal, int idempresa, int idSucursal, int idCuentaInventario, bool sololoCapturado, int idUsuario, bool esGeneracionDiferencias, string _categoriasAfiltrar);
    }
}
