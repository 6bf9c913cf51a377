/*
 * Extends the generic int-keyed FaltanteySurtido service with key and folio generation, entity
 * builders, lookups, a save, cancellation and list queries. OpenStatelessSession hands out an
 * NHibernate stateless session. ObtenerClaveSiguienteFaltanteySurtido and SaveSL each take such a
 * session as a trailing argument that defaults to null, so a caller can pass the same session to
 * both. Two ObtenerFaltanteySurtido overloads build an entity from raw values, with the date and
 * hour passed as strings. The region groups the newer eleven-argument builder with the list query
 * that uses nullable filters.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosFaltanteySurtido : IGenericServices<FaltanteySurtido, int>
    {
        /// <summary>
        /// IStatelessSession is IDisposable, so the caller that opens a session is left to close
        /// it.
        /// </summary>
        NHibernate.IStatelessSession OpenStatelessSession();
        /// <summary>
        /// Returns the next key for a company, branch, policy type and date. SlSession defaults to
        /// null when no session is passed.
        /// </summary>
        int ObtenerClaveSiguienteFaltanteySurtido(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, NHibernate.IStatelessSession SlSession = null);

        /// <summary>
        /// Builds an entity from ids, a detail list, date and hour strings and observaciones.
        /// tipoMovimientoManual is the only flag.
        /// </summary>
        FaltanteySurtido ObtenerFaltanteySurtido(int Id,
                                              int IdEmpresa,
                                              int idSucursal,
                                              int idTipoPoliza,
                                              int polizaNumero,
                                              List<FaltanteySurtido> detalleFaltanteySurtido,
                                              string fecha,
                                              string hora,
                                              string observaciones,
                                              bool tipoMovimientoManual); 

        /// <summary>
        /// Overload that is keyed only by a long idDoctoVtaDetalle.
        /// </summary>
        FaltanteySurtido ObtenerFaltanteySurtido(long idDoctoVtaDetalle);

        /// <summary>
        /// Returns an int folio from policy, tipoMov, company, branch and date. Unlike the key
        /// method above, it takes no session.
        /// </summary>
        int ObtenerNuevoFolio(int idPoliza, int tipoMov, int idEmpresa, int idSucursal, DateTime fecha);

        /// <summary>
        /// Finds one entity by company, branch, policy type, date and numero.
        /// </summary>
        FaltanteySurtido ObtenerFaltanteySurtidoPorPropiedades(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int numero);

        /// <summary>
        /// Every parameter after entidad is optional. The session and idMovtoCancelar default to
        /// null, the four flags default to false, and both id lists default to null.
        /// idMovtoCancelar is typed as a FaltanteySurtido, not as an id.
        /// </summary>
        FaltanteySurtido SaveSL(FaltanteySurtido entidad, NHibernate.IStatelessSession SlSession = null, FaltanteySurtido idMovtoCancelar = null, bool regenerarKardex = false,
                        bool esTraspaso = false, List<int> traspasoDestino = null, List<long> idsComprobanteVentaDetalle = null
                        ,bool esProcesoKIT = false, bool esVentaPaquete = false);

        /// <summary>
        /// Only mi and fechaCancelado are required. solicitarAutorizacionEliminar defaults to true,
        /// the other flags to false, iUsuarioAutoriza to 0, strContrasenaUsuarioAutoriza to an
        /// empty string, and both lists to null.
        /// </summary>
        void CancelarFaltanteySurtido(FaltanteySurtido mi, DateTime fechaCancelado, bool eliminarRegistros = false, bool regeneracionAutomaticaKardex = false, int iUsuarioAutoriza = 0, string strContrasenaUsuarioAutoriza = "", bool solicitarAutorizacionEliminar = true,
            bool esTraspaso = false, List<int> datosDestino=null, List<long> idsVentaComprobante=null);

        /// <summary>
        /// Two-argument cancel that takes none of the optional flags or lists.
        /// </summary>
        void CancelarFaltanteySurtidoNueva(FaltanteySurtido mi, DateTime fechaCancelado);
        
        /// <summary>
        /// Filters by company, branch, capture status, a string date, an untyped Array and the
        /// session user id.
        /// </summary>
        List<FaltanteySurtido> GetListDetail(int IdEmpresa,
                                          int idSucursal,
                                          int idEstatusCaptura,
                                          string fecha,
                                          Array listArray,
                                          int idUsuarioSession);

        #region NUEVO MOVIMIENTO DE INVENTARIO

        /// <summary>
        /// Newer builder. It takes idCuentaInventario and folio where the older one takes a policy
        /// type and number, and two concept ids in place of the manual flag.
        /// </summary>
        FaltanteySurtido ObtenerFaltanteySurtido(int Id,
                                             int IdEmpresa,
                                             int idSucursal,
                                             int idCuentaInventario,
                                             int folio,
                                             List<FaltanteySurtido> detalleFaltanteySurtido,
                                             string fecha,
                                             string hora,
                                             string observaciones,
                                             int idConceptoEntradas,
                                             int idConceptoSalidas);

        /// <summary>
        /// Every filter is nullable, including both ends of the date range.
        /// </summary>
        List<FaltanteySurtido> ObtenerListaFaltantesySurtidos(int? IdEmpresa,
                                      int? idSucursal,
                                      int? idEstatusCaptura,
                                      int? idCategoriaArticulo,
                                      DateTime? fechaDesde,
                                      DateTime? fechaHasta);

        #endregion NUEVO MOVIMIENTO DE INVENTARIO
    }
}
