/*
 * Reads yearly account balance rows (SaldoMensualCapturaPoliza, plus its ExtraLibro and RA
 * variants) for accounting reports and single-account lookups, by building NHibernate HQL strings
 * and running them through the base class's FindObjectsByQuery. Most report entry points reduce
 * their UI parameter object to a year list, an ordering flag and a where fragment, and pass these
 * to ObtenerSaldosAnuales or ObtenerSaldosAnualesExtraLibro. Those two methods add the year
 * filter, an optional top-level-account filter and the ordering, rewrite cpd.* paths to smcp.*,
 * flush the current session and run the query. A where fragment handed in must be empty, or a
 * clause that already starts with where and uses the alias smcp or the rewritten cpd paths,
 * because the code only ever appends " and " to it. Lookup methods query by id, and one method
 * folds the thirteen D and H columns into balances for a month.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using SuperADMINISTRADOR.Core.DataInterfaces;

using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Base.View;

using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    public partial class SaldoMensualCapturaPolizaDAO : GenericNHibernateDAO<SaldoMensualCapturaPoliza, int>, ISaldoMensualCapturaPolizaDAO
    {

        SessionManager sm = new SessionManager();

        /// <summary>
        /// sf names the session factory given to the generic base; the queries below reach the
        /// session through the inherited _sf.
        /// </summary>
        public SaldoMensualCapturaPolizaDAO(string sf)
            : base(sf)
        {

        }

        /// <summary>
        /// Returns the first balance row matching account, year, company and branch, or null when
        /// none match. An idCentroCosto above zero filters on that cost center. Zero or a negative
        /// value instead matches rows whose cost center is null or has id 0, so rows with and
        /// without a cost center are never mixed.
        /// </summary>
        public SaldoMensualCapturaPoliza ObtenerPorCuenta(int idCuentaContable, int anio, int idEmpresa, int idSucursal, int idCentroCosto)
        {
            SaldoMensualCapturaPoliza objResultado = null;

            // When idCentroCosto is not positive, the format string has no {4} placeholder, so
            // string.Format ignores the extra argument.
            ArrayList objPagina = (ArrayList)this.FindObjectsByQuery(string.Format("from SaldoMensualCapturaPoliza as _mov where _mov.CuentaContable.Id = {0} and _mov.Anio = {1} and _mov.Empresa.Id = {2} and _mov.Sucursal.Id = {3} " + (idCentroCosto > 0 ? "and _mov.CentroCosto.Id = {4} " : "and coalesce(_mov.CentroCosto.Id,0) = 0 "), idCuentaContable, anio, idEmpresa, idSucursal, idCentroCosto), true);

            if (objPagina.Count > 0)
            {
                objResultado = (SaldoMensualCapturaPoliza)objPagina[0];
            }

            return objResultado;
        }

        /// <summary>
        /// Reads only level-1 accounts (CuentaMayor true) for the single year in Anio. Orden equal
        /// to 1 sorts by company and branch keys before the print line.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerBalanzaComprobacion(rptBalanzaComprobacionUI _parametros, SqlTransaction sqlTrans = null)
        {

            return ObtenerSaldosAnuales(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, true);
        }

        public List<SaldoMensualCapturaPolizaExtraLibro> ObtenerBalanzaComprobacionExtraLibro(rptBalanzaComprobacionUI _parametros)
        {
            return ObtenerSaldosAnualesExtraLibro(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, true);
        }

        /// <summary>
        /// Uses only the year of FechaInicio and reads all account levels (CuentaMayor false),
        /// passing sqlTrans through.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros, SqlTransaction sqlTrans = null,string fechaInicio="", string fechaFin = "", bool esExtraLibro = false)
        {

            return ObtenerSaldosAnuales(_parametros.FechaInicio.Year.ToString(), _parametros.Orden == 1, _parametros.StrWhere, false, sqlTrans);
        }

        public List<SaldoMensualCapturaPolizaExtraLibro> ObtenerRelacionesAnaliticasExtraLibro(rptRelacionesAnaliticasUI _parametros)
        {

            return ObtenerSaldosAnualesExtraLibro(_parametros.FechaInicio.Year.ToString(), _parametros.Orden == 1, _parametros.StrWhere, false);
        }

        /// <summary>
        /// Finds the balance row of smcp's parent account for the same company, branch and year.
        /// When smcp has a cost center, the row must also share it; without one, no cost-center
        /// condition is added, so a row of any cost center can match. If several rows match, the
        /// loop keeps the last one, and with none it returns null. smcp.CuentaContable.Padre must
        /// be set, since its Id is read through the Nivel cast.
        /// </summary>
        public SaldoMensualCapturaPoliza ObtenerSaldoPadre(SaldoMensualCapturaPoliza smcp, bool extraLibro = false)
        {
            SaldoMensualCapturaPoliza objResultado = null;

            StringBuilder sbQuery = new StringBuilder();
            string entidad = extraLibro ? "SaldoMensualCapturaPolizaExtraLibro" : "SaldoMensualCapturaPoliza";

            sbQuery.Append(string.Format("FROM " + entidad + " as smcpPadre where smcpPadre.Empresa.Id = {0} and smcpPadre.Sucursal.Id = {1} and smcpPadre.Anio = {2} and smcpPadre.CuentaContable.Id = {3} {4} ",
                                        smcp.Empresa.Id, smcp.Sucursal.Id, smcp.Anio, ((Nivel)smcp.CuentaContable.Padre).Id, (smcp.CentroCosto != null ? "and smcpPadre.CentroCosto.Id = " + ((Nivel)smcp.CentroCosto).Id.ToString() : "")));

            ArrayList objPagina = (ArrayList)this.FindObjectsByQuery(sbQuery.ToString(), true);

            foreach (object _saldo in objPagina)
            {
                if (extraLibro)
                {
                    SaldoMensualCapturaPolizaExtraLibro smcpELOlder = (SaldoMensualCapturaPolizaExtraLibro)_saldo;

                    // For the extra-libro entity, the result is a SaldoMensualCapturaPoliza built
                    // by writing the loaded row to JSON and reading it back as that type, rather
                    // than the session's ExtraLibro object.
                    objResultado = (SaldoMensualCapturaPoliza)JsonManager.ConvertJsonToObject(typeof(SaldoMensualCapturaPoliza), JsonManager.ConvertObjectToJSON(_saldo));
                }
                else
                {
                    objResultado = (SaldoMensualCapturaPoliza)_saldo;
                }
            }

            return objResultado;
        }

        /// <summary>
        /// Reads the RA balance rows for the year of FechaInicio, filtered by the caller's
        /// StrWhere. Rows are always ordered by company key, branch key and account print line,
        /// whatever Orden holds.
        /// </summary>
        public List<SaldoMensualCapturaPolizaRA> ObtenerSaldosRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros)
        {
            List<SaldoMensualCapturaPolizaRA> _lista = new List<SaldoMensualCapturaPolizaRA>();

            StringBuilder sbQuery = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            StringBuilder sbOrderBy = new StringBuilder();

            string strOrderBy = "asc";

            SaldoMensualCapturaPolizaRA smcp = new SaldoMensualCapturaPolizaRA();
            SaldoMensualCapturaPoliza poliza = new SaldoMensualCapturaPoliza();

            sbQuery.Append("FROM SaldoMensualCapturaPolizaRA as smcp ");

            if (_parametros.StrWhere.Trim() != "")
            {
                // The trailing 1=1 means the year condition below can always begin with "and",
                // whether or not a caller filter exists.
                sbWhere.Append(_parametros.StrWhere + " and 1=1 ");
            }
            else
            {
                sbWhere.Append(" where 1=1 ");
            }

            // For example, a FechaInicio in 2021 appends " and smcp.Anio in (2021) ".
            sbWhere.Append(string.Format(" and smcp.Anio in ({0}) ", _parametros.FechaInicio.Year));

            // Because {1} is reused, this expands to " order by smcp.Empresa.Clave asc,
            // smcp.Sucursal.Clave asc, smcp.CuentaContable.LineaImpresion asc ".
            sbOrderBy.Append(string.Format(" order by {0} {1}, {2} {1}, {3} {1}  ",
                                            "smcp.Empresa.Clave",
                                            strOrderBy,
                                            "smcp.Sucursal.Clave",
                                            "smcp.CuentaContable.LineaImpresion"));

            sbQuery.Append(sbWhere.ToString() + sbOrderBy.ToString());

            var _lstSaldos = new List<object>();
            ArrayList objPagina = null;

            // Flushing first writes pending changes of the current NHibernate session to the
            // database, so the query sees them. If the flush or the query throws, both are tried
            // once more, and a second failure propagates to the caller.
            try
            {
                this._sf.GetCurrentSession().Flush();
                objPagina = (ArrayList)this.FindObjectsByQuery(sbQuery.ToString(), true);
            }
            catch
            {
                this._sf.GetCurrentSession().Flush();
                objPagina = (ArrayList)this.FindObjectsByQuery(sbQuery.ToString(), true);
            }

            // Each result is cast to SaldoMensualCapturaPolizaRA; an element of another type would
            // throw InvalidCastException.
            foreach (object _saldo in objPagina)
            {
                _lista.Add((SaldoMensualCapturaPolizaRA)_saldo);
            }

            return _lista;
        }

        /// <summary>
        /// Builds the same query as ObtenerSaldosRelacionesAnaliticas, but takes the year from Anio
        /// and lets the caller's filter be written against cpd paths, which are rewritten to smcp.
        /// </summary>
        public List<SaldoMensualCapturaPolizaRA> ObtenerSaldosMayorGeneral(rptMayorGeneralUI _parametros)
        {
            List<SaldoMensualCapturaPolizaRA> _lista = new List<SaldoMensualCapturaPolizaRA>();

            StringBuilder sbQuery = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            StringBuilder sbOrderBy = new StringBuilder();

            string strOrderBy = "asc";

            SaldoMensualCapturaPolizaRA smcp = new SaldoMensualCapturaPolizaRA();
            SaldoMensualCapturaPoliza poliza = new SaldoMensualCapturaPoliza();

            sbQuery.Append("FROM SaldoMensualCapturaPolizaRA as smcp ");

            if (_parametros.StrWhere.Trim() != "")
            {
                sbWhere.Append(_parametros.StrWhere + " and 1=1 ");
            }
            else
            {
                sbWhere.Append(" where 1=1 ");
            }

            sbWhere.Append(string.Format(" and smcp.Anio in ({0}) ", _parametros.Anio));

            sbOrderBy.Append(string.Format(" order by {0} {1}, {2} {1}, {3} {1}  ",
                                            "smcp.Empresa.Clave",
                                            strOrderBy,
                                            "smcp.Sucursal.Clave",
                                            "smcp.CuentaContable.LineaImpresion"));

            sbQuery.Append(sbWhere.ToString() + sbOrderBy.ToString());

            // The rewrite runs over the whole joined query. For example,
            // "cpd.CapturaPoliza.Empresa.Clave = 5" becomes "smcp.Empresa.Clave = 5".
            sbQuery = new StringBuilder(sbQuery.Replace("cpd.CuentaContable.", "smcp.CuentaContable.").Replace("cpd.CapturaPoliza.Empresa.", "smcp.Empresa.").Replace("cpd.CapturaPoliza.Sucursal.", "smcp.Sucursal.").Replace("cpd.CentroCosto.", "smcp.CentroCosto.").ToString());

            var _lstSaldos = new List<object>();
            ArrayList objPagina = null;

            try
            {
                this._sf.GetCurrentSession().Flush();
                objPagina = (ArrayList)this.FindObjectsByQuery(sbQuery.ToString(), true);
            }
            catch
            {
                this._sf.GetCurrentSession().Flush();
                objPagina = (ArrayList)this.FindObjectsByQuery(sbQuery.ToString(), true);
            }
            
            foreach (object _saldo in objPagina)
            {
                _lista.Add((SaldoMensualCapturaPolizaRA)_saldo);
            }

            return _lista;
        }

        /// <summary>
        /// Adds a filter on the account's BalanceResultado.Clave (1 when _esBalance is true,
        /// otherwise 2) and reads level-1 accounts for Anio. StrWhere is changed on the passed
        /// parameter object itself, so the caller sees the extended filter afterwards, and a second
        /// call with the same object appends another condition.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerBalanceResultado(rptBalanceUI _parametros, bool _esBalance = true, SqlTransaction sqlTrans = null)
        {
            if (_parametros.StrWhere.Trim() != "")
            {
                _parametros.StrWhere = _parametros.StrWhere + " and ";
            }
            else
            {
                _parametros.StrWhere = " where ";
            }

            // With _esBalance false and an empty StrWhere, the filter becomes " where
            // smcp.CuentaContable.BalanceResultado.Clave = 2 ".
            _parametros.StrWhere += string.Format("smcp.CuentaContable.BalanceResultado.Clave = {0} ", _esBalance ? "1 " : "2 ");

            return ObtenerSaldosAnuales(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, true);
        }

        /// <summary>
        /// Extra-libro counterpart of ObtenerBalanceResultado, with the same filter and the same
        /// in-place change to StrWhere.
        /// </summary>
        public List<SaldoMensualCapturaPolizaExtraLibro> ObtenerBalanceResultadoExtraLibro(rptBalanceUI _parametros, bool _esBalance = true)
        {
            if (_parametros.StrWhere.Trim() != "")
            {
                _parametros.StrWhere = _parametros.StrWhere + " and ";
            }
            else
            {
                _parametros.StrWhere = " where ";
            }

            _parametros.StrWhere += string.Format("smcp.CuentaContable.BalanceResultado.Clave = {0} ", _esBalance ? "1 " : "2 ");

            return ObtenerSaldosAnualesExtraLibro(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, true);
        }

        /// <summary>
        /// Restricts the rows to level-2 accounts and passes CuentaMayor false, so the level-1
        /// condition is not added and the two level filters never conflict. StrWhere is extended in
        /// place, as in ObtenerBalanceResultado.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerBalanceResultadoSubCuentas(rptBalanceUI _parametros, bool _esBalance = true, SqlTransaction sqlTrans = null)
        {
            SaldoMensualCapturaPoliza sql = new SaldoMensualCapturaPoliza();

            if (_parametros.StrWhere.Trim() != "")
            {
                _parametros.StrWhere = _parametros.StrWhere + " and ";
            }
            else
            {
                _parametros.StrWhere = " where ";
            }
            
            _parametros.StrWhere += "smcp.CuentaContable.NumeroNivel = 2 ";

            return ObtenerSaldosAnuales(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, false);
        }

        /// <summary>
        /// Extra-libro counterpart of ObtenerBalanceResultadoSubCuentas, reading level-2 accounts.
        /// </summary>
        public List<SaldoMensualCapturaPolizaExtraLibro> ObtenerBalanceResultadoSubCuentasExtraLibro(rptBalanceUI _parametros, bool _esBalance = true)
        {
            SaldoMensualCapturaPolizaExtraLibro sql = new SaldoMensualCapturaPolizaExtraLibro();

            if (_parametros.StrWhere.Trim() != "")
            {
                _parametros.StrWhere = _parametros.StrWhere + " and ";
            }
            else
            {
                _parametros.StrWhere = " where ";
            }

            _parametros.StrWhere += "smcp.CuentaContable.NumeroNivel = 2 ";

            return ObtenerSaldosAnualesExtraLibro(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, false);
        }

        /// <summary>
        /// Passes both years as a comma list, so the year condition becomes, for example,
        /// "smcp.Anio in (2022,2023)", and rows of both years come back in one list. The ordering
        /// is by company and branch (when Orden is 1) and print line, never by year, so rows of the
        /// two years for the same account sit next to each other. Only BalanceResultado.Clave 1 and
        /// level-1 accounts are read.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerBalanceComparativo(rptBalanceComparativoUI _parametros)
        {
            SaldoMensualCapturaPoliza sql = new SaldoMensualCapturaPoliza();

            if (_parametros.StrWhere.Trim() != "")
            {
                _parametros.StrWhere = _parametros.StrWhere + " and ";
            }
            else
            {
                _parametros.StrWhere = " where ";
            }
            // No trailing space is needed here, since ObtenerSaldosAnuales appends " and " after
            // the fragment.
            _parametros.StrWhere += "smcp.CuentaContable.BalanceResultado.Clave = 1";

            return ObtenerSaldosAnuales(string.Format("{0},{1}", _parametros.Balance1Anio, _parametros.Balance2Anio), _parametros.Orden == 1, _parametros.StrWhere, true);
        }

        /// <summary>
        /// CuentaMayor decides whether only level-1 accounts are read or all levels.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerMayorGeneral(rptMayorGeneralUI _parametros, bool CuentaMayor = true)
        {
            return ObtenerSaldosAnuales(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, CuentaMayor);
        }

        /// <summary>
        /// Core query for the regular ledger. Anio is inserted as is into an in (...) list, so it
        /// can hold one year or a comma-separated list of years. CuentaMayor adds NumeroNivel = 1.
        /// _esEmpresaSucursal puts the company and branch keys ahead of the print line in the
        /// ordering.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerSaldosAnuales(string Anio, bool _esEmpresaSucursal, string where, bool CuentaMayor, SqlTransaction sqlTrans = null, string fechaInicio = "", string fechaFin = "", bool esExtraLibro = false, bool soloExtraLibro = false, bool IncluirCuentasAgrupadas = false)
        {
            List<SaldoMensualCapturaPoliza> _lista = new List<SaldoMensualCapturaPoliza>();

            StringBuilder sbQuery = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            StringBuilder sbOrderBy = new StringBuilder();

            string strOrderBy = "asc";

            SaldoMensualCapturaPoliza smcp = new SaldoMensualCapturaPoliza();

            sbQuery.Append("FROM SaldoMensualCapturaPoliza as smcp ");

            if (where.Trim() != "")
            {
                sbWhere.Append(where + " and ");
            }
            else
            {
                sbWhere.Append(" where ");
            }

            // With Anio "2023" and CuentaMayor true, this appends " smcp.Anio in (2023) and
            // smcp.CuentaContable.NumeroNivel = 1 ".
            sbWhere.Append(" smcp.Anio in (" + Anio.ToString() + ") " + (CuentaMayor ? " and smcp.CuentaContable.NumeroNivel = 1 " : " "));

            sbOrderBy.Append(" order by ");
            // When false, the ordering is the print line alone: " order by
            // smcp.CuentaContable.LineaImpresion asc ".
            if (_esEmpresaSucursal)
            {
                sbOrderBy.Append(string.Format("{0} {1}, {2} {1}, ",
                                            "smcp.Empresa.Clave",
                                            strOrderBy,
                                            "smcp.Sucursal.Clave"));
            }

            sbOrderBy.Append(string.Format("{0} {1} ",
                                           "smcp.CuentaContable.LineaImpresion",
                                           strOrderBy));

            sbQuery.Append(sbWhere.ToString() + sbOrderBy.ToString());

            // Lets callers reuse filters written for a cpd alias. Only the four listed path
            // prefixes are rewritten, and any other cpd path is left as is.
            sbQuery = new StringBuilder(sbQuery.Replace("cpd.CuentaContable.", "smcp.CuentaContable.").Replace("cpd.CapturaPoliza.Empresa.", "smcp.Empresa.").Replace("cpd.CapturaPoliza.Sucursal.", "smcp.Sucursal.").Replace("cpd.CentroCosto.", "smcp.CentroCosto.").ToString());

            var _lstSaldos = new List<object>();
            ArrayList objPagina = null;

            // Uses the same flush-then-retry-once pattern as ObtenerSaldosRelacionesAnaliticas.
            try
            {
                this._sf.GetCurrentSession().Flush();
                objPagina = (ArrayList)this.FindObjectsByQuery(sbQuery.ToString(), true);
            }
            catch
            {
                this._sf.GetCurrentSession().Flush();
                objPagina = (ArrayList)this.FindObjectsByQuery(sbQuery.ToString(), true);
            }

            foreach (object _saldo in objPagina)
            {
                _lista.Add((SaldoMensualCapturaPoliza)_saldo);
            }

            return _lista;
        }

        /// <summary>
        /// Mirrors ObtenerSaldosAnuales against SaldoMensualCapturaPolizaExtraLibro, with the same
        /// year list, level filter, ordering and alias rewrite.
        /// </summary>
        public List<SaldoMensualCapturaPolizaExtraLibro> ObtenerSaldosAnualesExtraLibro(string Anio, bool _esEmpresaSucursal, string where, bool CuentaMayor)
        {
            List<SaldoMensualCapturaPolizaExtraLibro> _lista = new List<SaldoMensualCapturaPolizaExtraLibro>();

            StringBuilder sbQuery = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            StringBuilder sbOrderBy = new StringBuilder();

            string strOrderBy = "asc";

            SaldoMensualCapturaPoliza smcp = new SaldoMensualCapturaPoliza();

            sbQuery.Append("FROM SaldoMensualCapturaPolizaExtraLibro as smcp ");

            if (where.Trim() != "")
            {
                sbWhere.Append(where + " and ");
            }
            else
            {
                sbWhere.Append(" where ");
            }

            sbWhere.Append(" smcp.Anio in (" + Anio.ToString() + ") " + (CuentaMayor ? " and smcp.CuentaContable.NumeroNivel = 1 " : " "));

            sbOrderBy.Append(" order by ");
            if (_esEmpresaSucursal)
            {
                sbOrderBy.Append(string.Format("{0} {1}, {2} {1}, ",
                                            "smcp.Empresa.Clave",
                                            strOrderBy,
                                            "smcp.Sucursal.Clave"));
            }

            sbOrderBy.Append(string.Format("{0} {1} ",
                                           "smcp.CuentaContable.LineaImpresion",
                                           strOrderBy));

            sbQuery.Append(sbWhere.ToString() + sbOrderBy.ToString());

            sbQuery = new StringBuilder(sbQuery.Replace("cpd.CuentaContable.", "smcp.CuentaContable.").Replace("cpd.CapturaPoliza.Empresa.", "smcp.Empresa.").Replace("cpd.CapturaPoliza.Sucursal.", "smcp.Sucursal.").Replace("cpd.CentroCosto.", "smcp.CentroCosto.").ToString());

            var _lstSaldos = new List<object>();
            ArrayList objPagina = null;

            try
            {
                this._sf.GetCurrentSession().Flush();
                objPagina = (ArrayList)this.FindObjectsByQuery(sbQuery.ToString(), true);
            }
            catch
            {
                this._sf.GetCurrentSession().Flush();
                objPagina = (ArrayList)this.FindObjectsByQuery(sbQuery.ToString(), true);
            }

            foreach (object _saldo in objPagina)
            {
                _lista.Add((SaldoMensualCapturaPolizaExtraLibro)_saldo);
            }

            return _lista;
        }

        /// <summary>
        /// Never returns null. It returns the existing row for account, year, company and branch,
        /// matching the cost center as ObtenerPorCuenta does. Otherwise it returns an unsaved row
        /// holding those keys, the loaded CuentaContable and, for a positive centroCosto that is
        /// found, its CentroCosto. If the account id itself is not found, it returns a blank
        /// SaldoMensualCapturaPoliza with no keys set.
        /// </summary>
        public SaldoMensualCapturaPoliza ObtenerSaldosCuentaContable(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto, SqlTransaction sqlTrans = null)
        {
            SaldoMensualCapturaPoliza _saldo = new SaldoMensualCapturaPoliza();

            ArrayList objPagina = (ArrayList)this.FindObjectsByQuery(string.Format("from SaldoMensualCapturaPoliza as entity where entity.Anio={0} and entity.CuentaContable.Id = {1} and entity.Empresa.Id = {2} and entity.Sucursal.Id = {3} " + (centroCosto > 0 ? "and entity.CentroCosto.Id = {4} " : "and coalesce(entity.CentroCosto.Id,0) = 0 "), anio, cuentaContable, idEmpresa, idSucursal, centroCosto), true);

            if (objPagina.Count > 0)
            {
                _saldo = objPagina.Cast<SaldoMensualCapturaPoliza>().ToList()[0];
            }
            else
            {
                ArrayList objCuentaContable = (ArrayList)this.FindObjectsByQuery(string.Format("from CuentaContable as cc where cc.Id = {0}", cuentaContable), true);

                if (objCuentaContable.Count > 0)
                {
                    _saldo = new SaldoMensualCapturaPoliza
                    {
                        Empresa = new EmpresaDTO { Id = idEmpresa },
                        Sucursal = new SucursalDTO { Id = idSucursal },
                        Anio = anio,
                        CuentaContable = objCuentaContable.Cast<CuentaContable>().ToList()[0],

                    };

                    if (centroCosto > 0)
                    {
                        Array objCentroCosto = (Array)this.FindObjectsByQuery(string.Format("from CentroCosto as cc where cc.Id = {0}", centroCosto), true);

                        if (objCentroCosto.Length > 0)
                        {
                            _saldo.CentroCosto = (CentroCosto)objCentroCosto.GetValue(0);
                        }
                    }
                }
            }

            return _saldo;
        }

        /// <summary>
        /// Works like ObtenerSaldosCuentaContable but returns every matching row. With centroCosto
        /// zero or less, no cost-center condition is added, so rows of all cost centers are
        /// included. When nothing matches, the list holds one unsaved placeholder row. In that case
        /// the account, and a positive cost center, must exist, because ToList()[0] on an empty
        /// result throws ArgumentOutOfRangeException.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerListaSaldosCuentaContable(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto, SqlTransaction sqlTrans = null)
        {
            List<SaldoMensualCapturaPoliza> _saldos = new List<SaldoMensualCapturaPoliza>();

            ArrayList objPagina = (ArrayList)this.FindObjectsByQuery(string.Format("from SaldoMensualCapturaPoliza as entity where entity.Anio={0} and entity.CuentaContable.Id = {1} and entity.Empresa.Id = {2} and entity.Sucursal.Id = {3} " + (centroCosto > 0 ? "and entity.CentroCosto.Id = {4} " : ""), anio, cuentaContable, idEmpresa, idSucursal, centroCosto), true);

            if (objPagina.Count > 0)
            {
                _saldos = objPagina.Cast<SaldoMensualCapturaPoliza>().ToList();
            }
            else
            {
                _saldos.Add(new SaldoMensualCapturaPoliza
                {
                    Empresa = new EmpresaDTO { Id = idEmpresa },
                    Sucursal = new SucursalDTO { Id = idSucursal },
                    Anio = anio,
                    CuentaContable = (CuentaContable)this.FindObjectsByQuery(string.Format("from CuentaContable as cc where cc.Id = {0}", cuentaContable), true).Cast<CuentaContable>().ToList()[0],

                });

                if (centroCosto > 0)
                {
                    _saldos[0].CentroCosto = ((IEnumerable)this.FindObjectsByQuery(string.Format("from CentroCosto as cc where cc.Id = {0}", centroCosto), true)).Cast<CentroCosto>().ToList()[0];
                }
            }

            return _saldos;
        }

        /// <summary>
        /// Returns the balance rows of every direct child of the given parent account across all
        /// years, companies and branches, with no ordering applied.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerSaldosMensualesPorCuentaPadre(int idCuentaContablePadre)
        {
            SaldoMensualCapturaPoliza sel = new SaldoMensualCapturaPoliza();

            List<SaldoMensualCapturaPoliza> lst = new List<SaldoMensualCapturaPoliza>();


            lst = ((ArrayList)this.FindObjectsByQuery(string.Format("from SaldoMensualCapturaPoliza as smcp where smcp.CuentaContable.Padre.Id = {0} ", idCuentaContablePadre), true)).Cast<SaldoMensualCapturaPoliza>().ToList();

            return lst;
        }


        /// <summary>
        /// Builds one statement line per child account of a parent for one year, company and
        /// branch, reporting month mes. Each HQL row holds the id, print line, name and nature,
        /// then D00–D12 at indexes 4–16 and H00–H12 at indexes 17–29.
        /// </summary>
        public List<EstadoCuentaContableMovimiento> ObtenerSaldosMensualesPorCuentaPadreEstadoCuenta(int anio, int mes, int mesFin, int idCuentaContablePadre, int idEmpresa, int idSucursal, System.Data.SqlClient.SqlTransaction sqlTrans = null)
        {
            SaldoMensualCapturaPoliza sel = new SaldoMensualCapturaPoliza();
            List<EstadoCuentaContableMovimiento> lst = new List<EstadoCuentaContableMovimiento>();
            String sqlD = "", sqlH="";
            // Produces ",smcp.D00,...,smcp.D12" and the matching H list. The 13 columns per side
            // fix the offsets used below, where each month's H value sits 13 places after its D
            // value.
            for (int i = 0; i < 13; i++)
            {
                sqlD +="," + "smcp.D" + i.ToString("0#");
                sqlH += "," + "smcp.H" + i.ToString("0#");
            }

            ArrayList lstResult = (ArrayList)this.FindObjectsByQuery(string.Format(
                "Select cc.Id,cc.LineaImpresion,cc.Nombre,coalesce(cc.NaturalezaDelSaldo,1)" + sqlD + sqlH +
                " from SaldoMensualCapturaPoliza as smcp " +
                " inner join smcp.CuentaContable cc " +
                " inner join cc.Padre ccp " +
                " inner join smcp.Empresa emp " +
                " inner join smcp.Sucursal suc " + 
                " where ccp.Id = {0} " +
                " and smcp.Anio = {1} " +
                " and emp.Id = {2} " +
                " and suc.Id =  {3} ", 
                idCuentaContablePadre,anio,idEmpresa,idSucursal), true);

            foreach (object[] obj in lstResult)
            {
                // coalesce in the query turns a null nature into 1. Nature 1 makes balances grow
                // by D minus H; any other value makes them grow by H minus D.
                bool esCargo = Convert.ToInt32(obj.GetValue(3).ToString())==1;
                decimal d = 0, h = 0;
                int enIndice = 4;
                decimal anterior = 0, actual = 0;
                // Columns 00 to mes-1 are summed into the opening balance. For example, with mes 2
                // and nature 1: D00=100, H00=0, D01=50 and H01=20 give anterior 130, and then
                // D02=10 and H02=40 give actual 100.
                for (int i = 0; i < mes; i++)
                {
                    d = Convert.ToDecimal(obj.GetValue(enIndice + i).ToString());
                    h = Convert.ToDecimal(obj.GetValue(enIndice + 13 + i).ToString());
                    anterior += esCargo ? d - h : h - d;
                }
                enIndice = 4;
                // mes indexes the D/H columns directly, so it must lie between 0 and 12. A larger
                // value reads other columns or throws IndexOutOfRangeException.
                d = Convert.ToDecimal(obj.GetValue(enIndice + mes).ToString());
                h = Convert.ToDecimal(obj.GetValue(enIndice + 13 + mes).ToString());
                actual = anterior + (esCargo ? d - h : h - d);

                // Poliza carries the account's print line and Concepto its name. Debe and Haber
                // hold only month mes, while the earlier months are folded into SaldoAnterior.
                EstadoCuentaContableMovimiento registro = new EstadoCuentaContableMovimiento()
                {
                    IdCuentaContable = Convert.ToInt32(obj.GetValue(0).ToString()),
                    Poliza = obj.GetValue(1).ToString(),
                    Concepto = obj.GetValue(2).ToString(),
                    SaldoAnterior = anterior,
                    Debe = d,
                    Haber = h,
                    SaldoActual = actual,
                    Mes = mes
                };
                // Accounts with no opening balance and no movement in the month are left out.
                if (anterior != 0 || d!=0 || h!=0 ||actual!=0)
                {
                    lst.Add(registro);
                }
            }

            return lst;
        }
    }
}
