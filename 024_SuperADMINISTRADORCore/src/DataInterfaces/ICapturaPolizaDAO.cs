/*
 * Declares the data-access contract for CapturaPoliza entities. It extends the shared generic DAO
 * with CapturaPoliza and int as type arguments, and adds lookups, numbering, deletions, report
 * queries and balance routines over those entities and their detail lines. Many members take an
 * optional SqlTransaction that defaults to null, so a caller can run them inside a transaction it
 * already opened or call them on their own. Default argument values declared here are bound at the
 * call site, so any call made through ICapturaPolizaDAO uses these defaults whatever defaults an
 * implementing class declares.
 */
#region

using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ICapturaPolizaDAO : IGenericDAO<CapturaPoliza, int>
    {
        /// <summary>
        /// The number is int?, so a caller can pass null for it along with the company, branch,
        /// poliza type and date keys.
        /// </summary>
        CapturaPoliza BuscarPolizaPorNumero(int idEmpresa, int idSucursal, int idTipoPoliza, System.DateTime fecha,
                                                int? numero);
        long ObtenerNumeroPolizas();
        /// <summary>
        /// A call with only entidad passes sqlTrans as null and withNOLOCK as true; a caller
        /// already inside a transaction passes its SqlTransaction and can set withNOLOCK to false.
        /// </summary>
        int BuscarClaveSiguientePoliza(CapturaPoliza entidad, SqlTransaction sqlTrans = null, bool withNOLOCK = true);
        /// <summary>
        /// BuscarPolizas and BuscarPoliza take the same arguments, with where defaulting to an
        /// empty string, and differ only in returning a list or a single CapturaPoliza.
        /// </summary>
        List<CapturaPoliza> BuscarPolizas(CapturaPoliza entidad, int tipoBusqueda, string where = "");
        CapturaPoliza BuscarPoliza(CapturaPoliza entidad, int tipoBusqueda, string where = "");
        void EliminarDetalles(CapturaPoliza entity, SqlTransaction sqlTrans = null);
        void EliminarCapturaSATDetalles(CapturasSAT entity, SqlTransaction sqlTrans = null);
        void ActualizarSaldos(int idEmpresa, int idSucursal);
        IList<object> ObtenerVerificadorPolizas(rptVerificadorPolizasUI _parametros);
        IList<object> ObtenerVerificadorPolizasNivelPoliza(rptVerificadorPolizasUI _parametros);
        CapturaPolizaDTO ObtenerCapturaPolizaDTO(int idCapturaPoliza);
        List<CapturaPolizaAS> ObtenerPolizasDia(int idEmpresa, int idSucursal);
        List<CapturaPolizaDetalleRA> ObtenerPolizasApertura(string where);
        void ActualizaEstadoCapturaPoliza(int id, enumEstadoPoliza estado);
        List<CapturaPolizaDetalleRA> ObtenerRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros);
        List<CapturaPolizaDetalleRA> ObtenerMayorGeneral(rptMayorGeneralUI _parametros);
        List<MayorGeneralContabilidad> ObtenerMayorGeneralSQL(rptMayorGeneralUI _parametros, SqlTransaction sqlTrans = null);
        List<CapturaPoliza> ObtenerPolizasEmpSucMes(int idEmpresa, int idSucursal, int anio, int mes);
        List<CapturaPolizaDetalle> ObtenerCapturaPolizaDetalleMes(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCuentaContable = 0);
        List<EstadoCuentaContableMovimiento> ObtenerCapturaPolizaDetalleMesEstadoCuenta(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCuentaContable = 0, SqlTransaction sqlTrans = null);
        List<EstadoCentroCostoMovimiento> ObtenerCapturaPolizaDetalleMesEstadoCentro(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCentroCosto = 0, SqlTransaction sqlTrans = null);
        void Delete(CapturaPoliza entity);
        string ObtenerPolizasInterviene(int idCuentaContable, SqlTransaction sqlTrans = null);

        /// <summary>
        /// The clearing method and both Generar methods return void and share the optional
        /// transaction, so a caller can clear and regenerate within one SqlTransaction; reiniciar
        /// has no default and must be passed on each Generar call.
        /// </summary>
        void LimpiarTablaRelacionesAnaliticas(SqlTransaction sqlTrans = null);
        void GenerarRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros, bool reiniciar, SqlTransaction sqlTrans = null);
        void GenerarMayorGeneral(rptMayorGeneralUI _parametros, bool reiniciar, SqlTransaction sqlTrans = null);

        Cheque ObtenerChequePoliza(int idCapturaPoliza);

        CapturaPoliza GuardarCapturaPolizaEncabezado(CapturaPoliza entity, SqlTransaction sqlTrans = null);
        List<ConciliacionBancaria> ObtenerCapturaPolizaDetalleConciliacion(
            MovCapPolizaDetalleConciliacion entidad);
        int TieneMovimientosPoliza(int idCuentaContable, SqlTransaction sqlTrans = null);

        List<CapturaPolizaTomar> ObtenerCapturasPolizaTomar(int idEmpresa, int idSucursal, int anio, int mes,
                                                            string tipoPoliza, SqlTransaction sqlTrans = null);

        /// <summary>
        /// These four members take the company as int empresaClave. The first three receive the
        /// accounts as one string and return a decimal, while SAObtenerSaldos returns a string.
        /// </summary>
        decimal SACargoAbono(int tipo, string cuentas, int mes, int anio, int empresaClave);

        decimal SASaldoAcum(string cuentas, int mes, int anio, int empresaClave);

        decimal SASaldoMes(string cuentas, int mes, int anio, int empresaClave);

        string SAObtenerSaldos(int anio, int empresaClave);

        List<CapturaPolizaDetalleVerificador> ObtenerCapturaPolizaDetalleNoUltimoNivel(string fechaInicio, string fechaFin, string empresa, SqlTransaction sqlTrans = null);
        List<CapturaPolizaDetalle> ObtenerCapturaPolizaDetalleLigera(int idCapturaPoliza, long idCapturaPolizaDetalle = 0);
    }
}
