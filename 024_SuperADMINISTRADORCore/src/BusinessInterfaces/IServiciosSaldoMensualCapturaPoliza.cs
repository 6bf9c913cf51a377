using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for monthly account balances and the financial reports built from them.
    /// </summary>
    public interface IServiciosSaldoMensualCapturaPoliza : IGenericServices<SaldoMensualCapturaPoliza, int>
    {
        /// <summary>
        /// Método que bloquea todas las tablas de saldos utilizadas en el modelo
        /// </summary>
        void BloquearTablasSaldosMensuales();

        /// <summary>
        /// Actualiza los saldos de los auxiliares por mes, de cada una de las cuentas involucradas en el mes a afectar.
        /// </summary>
        void ActualizarSaldos(string where = "");
        /// <summary>
        /// Método para actualizar los saldos de las cuentas que pertenezcan a las empresas/sucursales en Extralibro
        /// </summary>
        void ActualizarSaldosExtraLibro(bool soloExtraLibro = false);

        /// <summary>
        /// Actualiza los saldos de cada una de las cuentas involucradas en el mes a afectar.
        /// El proceso se ajustó a que recibiera una lista de cuentas que necesariamente pertenece a 
        /// las involucradas en los movimientos de Captura de Bancos.
        /// </summary>
        List<SaldoMensualCapturaPolizaRA> ActualizarSaldoCuenta(List<CapturaPolizaDetalleRA> _list);
        /// <summary>
        /// Returns the balances behind the analytic relations report.
        /// </summary>
        List<SaldoMensualCapturaPolizaRA> ObtenerSaldosRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros);
        /// <summary>
        /// Fills in the trial balance report through its parameters.
        /// </summary>
        void ObtenerBalanzaComprobacion(rptBalanzaComprobacionUI _parametros);
        /// <summary>
        /// Returns analytic relations. The start and end dates are optional.
        /// </summary>
        List<SaldoMensualCapturaPoliza> ObtenerRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros, string fechaInicio = "", string fechaFin = "");
        /// <summary>
        /// Returns the balance of one account for a year, company, branch and cost center.
        /// </summary>
        SaldoMensualCapturaPoliza ObtenerPorCuenta(int idCuentaContable, int anio, int idEmpresa, int idSucursal, int idCentroCosto);
        /// <summary>
        /// Returns general ledger balances. By default only the major accounts are included.
        /// </summary>
        List<SaldoMensualCapturaPoliza> ObtenerSaldosMayorGeneral(rptMayorGeneralUI _parametros, bool CuentaMayor = true);
        /// <summary>
        /// Builds the monthly trial balance as an XML string.
        /// </summary>
        string GenerarXMLBalanzaMensual(GenerarXMLBalanzaMensual _parametros);
        /// <summary>
        /// Returns the SQL for the balance sheet report.
        /// </summary>
        string ObtenerBalance_SQL(rptBalanceUI _parametros);
        /// <summary>
        /// Fills in the balance sheet report through its parameters.
        /// </summary>
        void ObtenerBalance(rptBalanceUI _parametros);
        /// <summary>
        /// Fills in the income statement report through its parameters.
        /// </summary>
        void ObtenerEstadoResultados(rptBalanceUI _parametros);
        /// <summary>
        /// Fills in the comparative balance sheet report through its parameters.
        /// </summary>
        void ObtenerBalanceComparativo(rptBalanceComparativoUI _parametros);
        /// <summary>
        /// Returns the balances of one account for a year.
        /// </summary>
        SaldoMensualCapturaPoliza ObtenerSaldosCuentaContable(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto);
        /// <summary>
        /// Returns the balances of one cost center for a year.
        /// </summary>
        SaldoMensualCapturaPoliza ObtenerSaldosCentroCosto(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto);
        /// <summary>
        /// Returns the fiscal year result used by the balance sheet report.
        /// </summary>
        List<object> ObtenerListaResultadoEjercicio(rptBalanceUI _parametros);
        /// <summary>
        /// Returns the yearly balances, filtered by where. The flags limit the result to major
        /// accounts or to company and branch.
        /// </summary>
        List<SaldoMensualCapturaPoliza> ObtenerSaldosAnuales(string Anio, bool _esEmpresaSucursal, string where, bool CuentaMayor);
        /// <summary>
        /// Returns a list of the balances of one account for a year.
        /// </summary>
        List<SaldoMensualCapturaPoliza> ObtenerListaSaldosCuentaContable(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto);

        /// <summary>
        /// Returns the monthly balances of the child accounts of the given parent account.
        /// </summary>
        List<SaldoMensualCapturaPoliza> ObtenerSaldosMensualesPorCuentaPadre(int idCuentaContablePadre);

        /// <summary>
        /// Returns account statement balances for the child accounts of the parent, over a range of
        /// months in a year.
        /// </summary>
        List<EstadoCuentaContableMovimiento> ObtenerSaldosMensualesPorCuentaPadreEstadoCuenta(int anio, int mes,int mesFin,  int idCuentaContablePadre, int idEmpresa, int idSucursal);

        /// <summary>
        /// Returns the balance of the given account.
        /// </summary>
        decimal ObtenerSaldoCuentaContable(int idCuentaContable);

        /// <summary>
        /// Fills in the budget averages report through its parameters.
        /// </summary>
        void ObtenerPromediosPresupuestos(rptPromediosPresupuestosUI rptParametros);

        /// <summary>
        /// Fills in the global control report through its parameters.
        /// </summary>
        void ObtenerControlGlobal(rptControlGloablUI rpt);

        /// <summary>
        /// Returns the yearly balances through SQL. The where filter is optional.
        /// </summary>
        List<SaldoMensualCapturaPoliza> ObtenerSaldosAnualesSQL(int Anio, string where = "");

        /// <summary>
        /// Returns the fiscal year result up to the given month. extraLibro includes the off-book
        /// entries.
        /// </summary>
        decimal ObtenerResultadoEjercicioSQL(int anio, int mes, bool extraLibro, string filtroEmpresa, string filtrSucursal);

    }


}
