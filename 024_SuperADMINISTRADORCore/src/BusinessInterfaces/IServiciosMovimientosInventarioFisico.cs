/*
 * Declares the service contract for MovimientosInventarioFisico entities keyed by long, together
 * with their detail lines. Detail data crosses this boundary in three forms: a string detalle read
 * with empresa, sucursal, cuenta and a fecha string, an untyped Array of rows, and typed
 * List<MovimientosInventarioFisicoDetalle>. OpenStatelessSession hands the caller an NHibernate
 * stateless session, which ObtenerFolioSiguienteMovimientosInventarioFisico and SaveSL accept as
 * an optional argument, so one session can serve both calls.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientosInventarioFisico :
        IGenericServices<MovimientosInventarioFisico, long>
    {
        NHibernate.IStatelessSession OpenStatelessSession();
        List<MovimientosInventarioFisicoDetalle> ArmarDetalledeCapturadeInventarioFisicoDesdeArchivoConLotes(string detalle, int idEmpresa, int idSucursal, int idCuentaInvenatrio, string fechaCaptura);

        string DesAplicarInventarioFisico(int empresa, int sucursal, string fecha, string serie, string folios, bool esGlobal, int cuentaInv);

        List<MovimientosInventarioFisicoDetalle> ArmarDetalledeCapturadeInventarioFisicoDesdeArchivo(string detalle, int idEmpresa, int idSucursal, int idCuentaInvenatrio, string fechaCaptura);

        IList<CapturasMovimientosInventariosFisicoConAjustes> ObtenerListaCapturasyAjustesdeInventarioFisico(string parametros);

        int ObtenerFolioSiguienteMovimientosInventarioFisico(int idEmpresa, int idSucursal, int idCuentaInventario,
                                                   DateTime fecha, NHibernate.IStatelessSession SlSession = null);

        MovimientosInventarioFisico ObtenerMovimientosInventarioFisico(int Id, int IdEmpresa, int idSucursal, int idCuentaInventario, int folio, List<MovimientosInventarioFisicoDetalle> detalleMovimientosInventarioFisico, string fecha, string hora, string observaciones, int idConceptoEntradas, string esParaAplicacionGlobal, int idConceptoSalidas);

        MovimientosInventarioFisico ObtenerMovimientosInventarioFisico(long idDoctoVtaDetalle);

        /// <summary>
        /// The fourth argument picks between the two GetListDetail overloads: a string binds this
        /// one as fecha, and an int binds the other as idMoneda.
        /// </summary>
        List<MovimientosInventarioFisicoDetalle> GetListDetail(Array listArray, bool TipoMovimientoManual, int idUsuarioSession, string fecha = "", string hora = "", int _idEmpresa = 0, int _idSucursal = 0);

        List<MovimientosInventarioFisicoDetalle> GetListDetail(Array listArray, bool tipoMovimientoManual,
                                                             int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0);

        /// <summary>
        /// Returns nothing, so within the signature its only output path is the objDetail instance
        /// passed in.
        /// </summary>
        void LlenadoMovimientosInventarioFisicoDetalle(MovimientosInventarioFisicoDetalle objDetail, Array row, bool TipoMovimientoManual, int idUsuarioSession, string fecha = "", string hora = "", int _idEmpresa = 0, int _idSucursal = 0);
        /// <summary>
        /// Its Array result has the same type that GetListDetail and
        /// LlenadoMovimientosInventarioFisicoDetalle take for rows.
        /// </summary>
        Array ConvertirMovimientosInventarioFisicoDetalleAArreglo(MovimientosInventarioFisicoDetalle mid);

        long ObtenerIdMovimientosInventarioFisicoPorArray(
               List<MovimientosInventarioFisicoDetalle>
                       detalleMovimientosInventarioFisico);

        /// <summary>
        /// All four trailing parameters are optional; the Auditoria contract's verifier has the
        /// same list except redondearCantidades.
        /// </summary>
        IList<MovimientoInventarioFisicoDetalleNoCapturados> ObtenerMovimientosInventarioFisicoVerificador(
                  string fInicio, string fFin, string where, string orderBy, bool generarNoCapturadosConExistencia = false, string linea = "", string sbFiltros = "", bool redondearCantidades = false);

        MovimientosInventarioFisico ObtenerMovimientosInventarioFisicoDTO(
             string[] propertys, object[] values);

        MovimientosInventarioFisico ObtenerMovimientosInventarioFisicoPorPropiedades(
                        int idEmpresa, int idSucursal, int idCuentaInventario, DateTime fecha, int numero);

        /// <summary>
        /// Three ObtenerMovimientosInventarioFisico overloads exist: one taking a long, one taking
        /// every header field plus the detail list, and this one taking only empresa, sucursal and
        /// a DateTime.
        /// </summary>
        MovimientosInventarioFisico ObtenerMovimientosInventarioFisico(int idEmpresa, int idSucursal, DateTime fecha);

        /// <summary>
        /// SlSession and idMovtoCancelar both default to null, and idMovtoCancelar is typed as a
        /// whole entity rather than an id.
        /// </summary>
        MovimientosInventarioFisico SaveSL(MovimientosInventarioFisico entidad, NHibernate.IStatelessSession SlSession = null, MovimientosInventarioFisico idMovtoCancelar = null);

        /// <summary>
        /// Only mif, fechaCancelado and usuario are required; solicitarAutorizacionEliminar
        /// defaults to true while eliminarRegistros defaults to false.
        /// </summary>
        void CancelarMovimientosInventarioFisico(MovimientosInventarioFisico mif, DateTime fechaCancelado,
                                       string usuario, bool eliminarRegistros = false, int iUsuarioAutoriza = 0,
                                       string strContrasenaUsuarioAutoriza = "",
                                       bool solicitarAutorizacionEliminar = true);

        MovimientosInventarioFisico AplicarAjustesMovimientosInventarioFisico(long id, int idUsuario, int idConceptoESEntradas, int idConceptoESSalidas, bool esAplicacionGlobal = false);

        MovimientosInventarioFisico CalcularDiferenciasEnMovimientodeInventarioFisico(long id, int idUsuario);

        string AplicacionGlobaldeCapturasdeInventarioFisico(DateTime fechaInicial, DateTime fechaFinal, int idempresa, int idSucursal, int idCuentaInventario, bool sololoCapturado, int idUsuario, bool esGeneracionDiferencias, string _categoriasAfiltrar);
    }
}
