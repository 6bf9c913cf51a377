/*
 * Builds HQL for the balance reports and runs it through FindObjectsByQuery with type 1. Each
 * report method turns its UI parameter object into a year list, an ordering flag (Orden == 1), a
 * where clause and a first-level-only flag. It then calls ObtenerSaldosAnuales or the extra-book
 * listing defined here. Several report methods append a condition to the caller's StrWhere in
 * place, so the parameter object comes back changed. Filters written for the policy-detail alias
 * cpd are rewritten onto the balance alias smcp before the query runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    /// <summary>
    /// The rest of ISaldoMensualCapturaPolizaDAO: the reports that read the yearly balances
    /// (ObtenerSaldosAnuales of this DAO, filtered as each report asks), and the balances read as
    /// mapped entities of the current database (the extra-book balances, the analytic relations,
    /// the balance of an account's parent).
    /// </summary>
    public partial class SaldoMensualCapturaPolizaDAO
    {
        /// <summary>
        /// Prepares a where clause for one more bare condition. A blank clause becomes " where ",
        /// and any other clause gets " and " appended. So "" followed by c gives " where c", and
        /// "where a=1" followed by c gives "where a=1 and c".
        /// </summary>
        private static string Y(string where)
        {
            return where.Trim() != "" ? where + " and " : " where ";
        }

        public SaldoMensualCapturaPoliza ObtenerPorCuenta(int idCuentaContable, int anio, int idEmpresa, int idSucursal, int idCentroCosto)
        {
            // A cost center id above 0 matches that center. Otherwise the query matches balances
            // with no center, since coalesce turns a missing center into 0, and the {4} argument
            // goes unused.
            var lista = FindObjectsByQuery(string.Format("from SaldoMensualCapturaPoliza as _mov where _mov.CuentaContable.Id = {0} and _mov.Anio = {1} and _mov.Empresa.Id = {2} and _mov.Sucursal.Id = {3} " +
                (idCentroCosto > 0 ? "and _mov.CentroCosto.Id = {4} " : "and coalesce(_mov.CentroCosto.Id,0) = 0 "), idCuentaContable, anio, idEmpresa, idSucursal, idCentroCosto), 1);
            // Returns the first match, or null when nothing matches.
            return lista.Count > 0 ? (SaldoMensualCapturaPoliza)lista[0] : null;
        }

        /// <summary>
        /// The balance of the account's parent in the same company, branch, year (and cost center),
        /// in the books or in the extra book.
        /// </summary>
        public SaldoMensualCapturaPoliza ObtenerSaldoPadre(SaldoMensualCapturaPoliza smcp, bool extraLibro = false)
        {
            // The extra book is a separate entity queried with the same filter fields.
            string entidad = extraLibro ? "SaldoMensualCapturaPolizaExtraLibro" : "SaldoMensualCapturaPoliza";
            // The balance's account must have a parent, because its Padre is cast and read. The
            // cost-center condition is added only when the balance has a center, so a balance
            // without one matches its parent's rows for any center.
            string hql = string.Format("FROM " + entidad + " as smcpPadre where smcpPadre.Empresa.Id = {0} and smcpPadre.Sucursal.Id = {1} and smcpPadre.Anio = {2} and smcpPadre.CuentaContable.Id = {3} {4} ",
                smcp.Empresa.Id, smcp.Sucursal.Id, smcp.Anio, ((Nivel)smcp.CuentaContable.Padre).Id,
                (smcp.CentroCosto != null ? "and smcpPadre.CentroCosto.Id = " + ((Nivel)smcp.CentroCosto).Id.ToString() : ""));
            SaldoMensualCapturaPoliza resultado = null;
            // When several rows match, the last one read is returned. When none match, the result
            // is null.
            foreach (object saldo in FindObjectsByQuery(hql, 1))
            {
                // An extra-book row is converted to JSON and read back through JsonManager, so the
                // caller receives a SaldoMensualCapturaPoliza in either case.
                resultado = extraLibro
                    ? (SaldoMensualCapturaPoliza)JsonManager.ConvertJsonToObject(typeof(SaldoMensualCapturaPoliza), JsonManager.ConvertObjectToJSON(saldo))
                    : (SaldoMensualCapturaPoliza)saldo;
            }
            return resultado;
        }

        public List<SaldoMensualCapturaPoliza> ObtenerMayorGeneral(rptMayorGeneralUI _parametros, bool CuentaMayor = true)
        {
            return ObtenerSaldosAnuales(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, CuentaMayor);
        }

        public List<SaldoMensualCapturaPoliza> ObtenerBalanceComparativo(rptBalanceComparativoUI _parametros)
        {
            // Adds the BalanceResultado key 1 condition to the caller's StrWhere, then asks for
            // both comparison years joined with a comma.
            _parametros.StrWhere = Y(_parametros.StrWhere) + "smcp.CuentaContable.BalanceResultado.Clave = 1";
            return ObtenerSaldosAnuales(string.Format("{0},{1}", _parametros.Balance1Anio, _parametros.Balance2Anio), _parametros.Orden == 1, _parametros.StrWhere, true);
        }

        public List<SaldoMensualCapturaPoliza> ObtenerSaldosMensualesPorCuentaPadre(int idCuentaContablePadre)
        {
            return FindObjectsByQuery(string.Format("from SaldoMensualCapturaPoliza as smcp where smcp.CuentaContable.Padre.Id = {0} ", idCuentaContablePadre), 1)
                .Cast<SaldoMensualCapturaPoliza>().ToList();
        }

        /// <summary>
        /// The extra-book balances of the years (comma-separated), filtered by where, only of the first
        /// level of accounts when CuentaMayor, by company and branch when asked, then by print line.
        /// </summary>
        public List<SaldoMensualCapturaPolizaExtraLibro> ObtenerSaldosAnualesExtraLibro(string Anio, bool _esEmpresaSucursal, string where, bool CuentaMayor)
        {
            // Anio goes straight into the in list. For example, an empty where, Anio "7" and
            // CuentaMayor true give "FROM ... where smcp.Anio in (7) and
            // smcp.CuentaContable.NumeroNivel = 1 order by ...". Company and branch ordering comes
            // first only when _esEmpresaSucursal is true.
            string hql = "FROM SaldoMensualCapturaPolizaExtraLibro as smcp " + Y(where) +
                         " smcp.Anio in (" + Anio + ") " + (CuentaMayor ? " and smcp.CuentaContable.NumeroNivel = 1 " : " ") +
                         " order by " + (_esEmpresaSucursal ? "smcp.Empresa.Clave asc, smcp.Sucursal.Clave asc, " : "") + "smcp.CuentaContable.LineaImpresion asc ";
            // Paths written for policy-detail reports (cpd.CuentaContable.,
            // cpd.CapturaPoliza.Empresa., cpd.CapturaPoliza.Sucursal. and cpd.CentroCosto.) are
            // rewritten to the balance entity's paths. This lets the same where filter the
            // balances.
            hql = hql.Replace("cpd.CuentaContable.", "smcp.CuentaContable.").Replace("cpd.CapturaPoliza.Empresa.", "smcp.Empresa.")
                     .Replace("cpd.CapturaPoliza.Sucursal.", "smcp.Sucursal.").Replace("cpd.CentroCosto.", "smcp.CentroCosto.");
            return FindObjectsByQuery(hql, 1).Cast<SaldoMensualCapturaPolizaExtraLibro>().ToList();
        }

        public List<SaldoMensualCapturaPolizaExtraLibro> ObtenerBalanzaComprobacionExtraLibro(rptBalanzaComprobacionUI _parametros)
        {
            return ObtenerSaldosAnualesExtraLibro(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, true);
        }

        public List<SaldoMensualCapturaPolizaExtraLibro> ObtenerRelacionesAnaliticasExtraLibro(rptRelacionesAnaliticasUI _parametros)
        {
            // The relations take their year from FechaInicio and include every account level
            // (CuentaMayor false).
            return ObtenerSaldosAnualesExtraLibro(_parametros.FechaInicio.Year.ToString(), _parametros.Orden == 1, _parametros.StrWhere, false);
        }

        public List<SaldoMensualCapturaPolizaExtraLibro> ObtenerBalanceResultadoExtraLibro(rptBalanceUI _parametros, bool _esBalance = true)
        {
            // Uses BalanceResultado key 1 when _esBalance is true and key 2 otherwise, written
            // into the caller's StrWhere.
            _parametros.StrWhere = Y(_parametros.StrWhere) + string.Format("smcp.CuentaContable.BalanceResultado.Clave = {0} ", _esBalance ? "1 " : "2 ");
            return ObtenerSaldosAnualesExtraLibro(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, true);
        }

        public List<SaldoMensualCapturaPolizaExtraLibro> ObtenerBalanceResultadoSubCuentasExtraLibro(rptBalanceUI _parametros, bool _esBalance = true)
        {
            // Second-level accounts only. _esBalance is not read here, and CuentaMayor false lets
            // level 2 through.
            _parametros.StrWhere = Y(_parametros.StrWhere) + "smcp.CuentaContable.NumeroNivel = 2 ";
            return ObtenerSaldosAnualesExtraLibro(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, false);
        }

        /// <summary>
        /// The balances for the analytic relations (SaldoMensualCapturaPolizaRA) of a year.
        /// </summary>
        private List<SaldoMensualCapturaPolizaRA> ObtenerSaldosRA(string where, int anio)
        {
            // Unlike the extra-book listing, this takes a single year and orders by company,
            // branch and print line on every call.
            string hql = "FROM SaldoMensualCapturaPolizaRA as smcp " + (where.Trim() != "" ? where + " and 1=1 " : " where 1=1 ") +
                         string.Format(" and smcp.Anio in ({0}) ", anio) +
                         " order by smcp.Empresa.Clave asc, smcp.Sucursal.Clave asc, smcp.CuentaContable.LineaImpresion asc ";
            hql = hql.Replace("cpd.CuentaContable.", "smcp.CuentaContable.").Replace("cpd.CapturaPoliza.Empresa.", "smcp.Empresa.")
                     .Replace("cpd.CapturaPoliza.Sucursal.", "smcp.Sucursal.").Replace("cpd.CentroCosto.", "smcp.CentroCosto.");
            return FindObjectsByQuery(hql, 1).Cast<SaldoMensualCapturaPolizaRA>().ToList();
        }

        public List<SaldoMensualCapturaPolizaRA> ObtenerSaldosRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros)
        {
            return ObtenerSaldosRA(_parametros.StrWhere, _parametros.FechaInicio.Year);
        }

        public List<SaldoMensualCapturaPolizaRA> ObtenerSaldosMayorGeneral(rptMayorGeneralUI _parametros)
        {
            return ObtenerSaldosRA(_parametros.StrWhere, _parametros.Anio);
        }
    }
}
