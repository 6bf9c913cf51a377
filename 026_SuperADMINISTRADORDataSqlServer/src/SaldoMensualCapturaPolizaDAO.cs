/*
 * Reads and rebuilds monthly account balances in SQL Server by running SQL scripts loaded from
 * disk, with their @@ placeholders filled by plain string substitution. Most read methods pass
 * through ObtenerSaldosAnuales, which builds filter, ordering and status text, runs
 * ObtenerSaldosAnuales.sql and maps each row by column position into a SaldoMensualCapturaPoliza
 * with its account, parent, cost center and grouping objects. The report methods turn UI parameter
 * objects into that method's arguments and then filter its result in memory. The per-account and
 * per-cost-center methods first run EstadoCuenta.sql or EstadoCentro.sql to read level numbers
 * that narrow the filter. ObtenerSaldosSQL follows a separate path with its own script and
 * reflection. The repair methods and ObtenerSaldosSQL act only inside a caller's transaction, and
 * every ObtenerSaldosAnuales query is limited by the session manager field's idUsuario.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    public partial class SaldoMensualCapturaPolizaDAO : VelleLio.Infraestructure.Data.GenericSqlServerDAO<SaldoMensualCapturaPoliza, int>, ISaldoMensualCapturaPolizaDAO
    {
        /// <summary>
        /// Created with each DAO instance. ObtenerSaldosAnuales reads its idUsuario on every call
        /// and appends it as an us.idUsuario condition, so results from that method and all its
        /// callers are limited to that user's rows.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        #region Implementation of IGenericDAO<SaldoMensualCapturaPoliza,int>

        /// <summary>
        /// Creates a new DAO instance.
        /// </summary>
        /// <param name="conn">The connection string</param>
        public SaldoMensualCapturaPolizaDAO(string conn)
            : base(conn)
        {
        }

        public void ActualizarSaldosMensuales(string where = "", SqlTransaction sqlTrans = null)
        {
            // Without a transaction the method returns without reading the script or touching the
            // database. A caller that passes null gets no error and no update.
            if (sqlTrans != null)
            {
                // The script path is resolved under the application base directory, so the
                // Scripts\Contabilidad folder must be deployed next to the binaries.
                string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\SARepararSaldosContabilidad.sql";
                string lstrQuery = VelleLio.Base.Utils.Tools.LeerArchivo(path);
                // Placeholders are replaced by text substitution, not SQL parameters. @@table
                // names the table that the shared script updates.
                lstrQuery = lstrQuery.Replace("@@table", "tblSaldosMensualesCapturaPoliza").Replace("@@Where", where);
                ExecuteNonQuery(lstrQuery, sqlTrans);
            }
        }

        public void ActualizarSaldosMensualesExtraLibro(SqlTransaction sqlTrans = null, bool soloExtraLibro = false)
        {
            if (sqlTrans != null)
            {
                string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\SARepararSaldosContabilidadExtraLibro.sql";
                string lstrQuery = VelleLio.Base.Utils.Tools.LeerArchivo(path);
                // soloExtraLibro true yields the text ",6" and false yields ",1,6". Both start
                // with a comma, so the script must place the placeholder right after an existing
                // list item.
                lstrQuery = lstrQuery.Replace("@@table", "tblSaldosMensualesCapturaPolizaExtraLibro").Replace("@@SoloExtra", soloExtraLibro ? ",6" : ",1,6");
                ExecuteNonQuery(lstrQuery, sqlTrans);
            }
        }
        /// <summary>
        /// Unlike the script-based methods, this runs even when sqlTrans is null, and it issues an
        /// inline query.
        /// </summary>
        public decimal ObtenerSaldoCuentaContable(int idCuentaContable, SqlTransaction sqlTrans = null)
        {
            // Adds all fourteen D and fourteen H columns of every row for the account, across
            // every company, branch and year in the table. H amounts are added, not subtracted,
            // and isnull turns the no-row case into 0.
            string lstrQuery = "select isnull(sum(d00+d01+d02+d03+d04+d05+d06+d07+d08+d09+d10+d11+d12+d13+h00+h01+h02+h03+h04+h05+h06+h07+h08+h09+h10+h11+h12+h13),0) " +
                                "from tblSaldosMensualesCapturaPoliza where idCuentaContable = " + idCuentaContable;
            // Because of isnull the scalar is never DBNull, so an account with no rows returns 0.
            decimal retorno = Convert.ToDecimal(ExecuteScalar(lstrQuery, sqlTrans));
            return retorno;
        }

        /// <summary>
        /// Loads the account catalog and then the balances with two runs of the same script, and
        /// links each balance to its catalog account. Returns an empty list when sqlTrans is null.
        /// where must not be null, since it is lowercased before anything else.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerSaldosSQL(int anio, string where, SqlTransaction sqlTrans = null)
        {
            List<SaldoMensualCapturaPoliza> retorno = new List<SaldoMensualCapturaPoliza>();
            if (sqlTrans != null)
            {
                // The provider check runs on the caller's text before the aliases are rewritten,
                // so it looks for the long cpd.recuperacioniva.proveedor path. When found, extra
                // joins are added later so that the p. alias exists in the query.
                var filProveedor = where.ToLower().Contains("cpd.recuperacioniva.proveedor");
                string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\SaldoMensualCapturaPoliza.sql";
                // After loading, the filter is lowercased and every "where" becomes "and", so it
                // can be appended to the script's own WHERE. Object-path prefixes are also turned
                // into table aliases; for example, "where smcp.empresa.id = 3" becomes "and emp.id
                // = 3". Lowercasing also applies to literal values inside the filter.
                string lstrQuery = VelleLio.Base.Utils.Tools.LeerArchivo(path);
                where = where.ToLower().Replace("where", "and")
                    .Replace("cpd.cuentacontable.", "cc.")
                    .Replace("smcp.cuentacontable.", "cc.")
                    .Replace("cpd.capturapoliza.empresa.", "emp.")
                    .Replace("smcp.empresa.", "emp.")
                    .Replace("cpd.capturapoliza.sucursal.", "suc.")
                    .Replace("smcp.sucursal.", "suc.")
                    .Replace("cpd.centrocosto.", "cCos.")
                    .Replace("smcp.sucursal", "cCos.")
                    .Replace("cpd.recuperacioniva.proveedor.", "p.");
                List<CuentaContable> lstCuentas = new List<CuentaContable>();

                // First pass: @@TipoReporte 1 with no filter and no provider joins. Its columns
                // are read as id, print line, name, balance nature, level, child count and parent
                // id.
                var lstrCuentaContables = lstrQuery.Replace("@@Anio", anio.ToString()).Replace("@@TipoReporte", "1").Replace("@@Where", "").Replace("@@filtroProveedor", "");
                var dtb = ObtenerDataTable(lstrCuentaContables, sqlTrans);
                CuentaContable cuenta, padre;
                foreach (DataRow item in dtb.Rows)
                {
                    cuenta = new CuentaContable();
                    cuenta.Id = Convert.ToInt32(item[0]);
                    cuenta.LineaImpresion = item[1].ToString();
                    cuenta.Nombre = item[2].ToString();
                    cuenta.NaturalezaDelSaldo = Convert.ToInt32(item[3]);
                    cuenta.NumeroNivel = Convert.ToInt32(item[4]);
                    cuenta.NumeroHijos = Convert.ToInt32(item[5]);
                    // A parent id of 0 means no parent. Otherwise only a stub holding the Id is
                    // created, which ObtenerCuentaContableSaldo later swaps for the full catalog
                    // entry.
                    if (Convert.ToInt32(item[6]) > 0)
                    {
                        cuenta.Padre = padre = new CuentaContable();
                        padre.Id = Convert.ToInt32(item[6]);
                    }
                    lstCuentas.Add(cuenta);
                }

                // Second pass: @@TipoReporte 2 with the rewritten filter. The provider joins are
                // appended only when filProveedor is true, and they tie detail lines to the same
                // year and to the emp alias.
                var lstrSMCP = lstrQuery.Replace("@@Anio", anio.ToString()).Replace("@@TipoReporte", "2")
                    .Replace("@@Where", where).Replace("@@filtroProveedor", (filProveedor ?
                    "inner join tblCapturasPolizaDetalle cpd on cpd.idCuentaContable = smcp.idCuentaContable " +
                                    "inner join tblCapturasPoliza cp on cp.id = cpd.idCapturaPoliza and YEAR(cp.fecha) = " + anio + " and cp.idEmpresa = emp.id " +
                                    "inner join tblProveedores p on p.id = cpd.idProveedor "
                    : ""));
                dtb = ObtenerDataTable(lstrSMCP, sqlTrans);
                SaldoMensualCapturaPoliza saldo;
                int index;
                CentroCosto centro;
                int ind, ind2, ind3;
                foreach (DataRow item in dtb.Rows)
                {
                    // Columns 0–2 hold company, 3–5 branch, 6 the account id looked up in the
                    // catalog, and 10 the year. Account parents are resolved only when the
                    // rewritten filter is not empty.
                    saldo = new SaldoMensualCapturaPoliza()
                    {
                        Empresa = new EmpresaDTO()
                        {
                            Id = Convert.ToInt32(item[0]),
                            Clave = Convert.ToInt32(item[1]),
                            Nombre = item[2].ToString()
                        },
                        Sucursal = new SucursalDTO()
                        {
                            Id = Convert.ToInt32(item[3]),
                            Clave = Convert.ToInt32(item[4]),
                            Nombre = item[5].ToString()
                        },
                        CuentaContable = ObtenerCuentaContableSaldo(Convert.ToInt32(item[6]), lstCuentas, where.Length > 0),
                        Anio = Convert.ToInt32(item[10]),
                    };
                    // Columns 7–9 hold the cost center id, print line and name. An id of 0 leaves
                    // CentroCosto null.
                    index = 7;
                    if (Convert.ToInt32(item[index]) > 0)
                    {
                        saldo.CentroCosto = centro = new CentroCosto();
                        centro.Id = Convert.ToInt32(item[index]);
                        centro.LineaImpresion = item[index + 1].ToString();
                        centro.Nombre = item[index + 2].ToString();
                    }
                    ind = 11;
                    // Reflection fills D00 through D13 from columns 11–24. The "0#" format pads
                    // the index, so 0 gives "D00" and 13 gives "D13". If the entity lacked one of
                    // these names, GetProperty would return null and the SetValue call would fail.
                    for (ind2 = 0; ind2 < 14; ind2++)
                    {
                        saldo.GetType().GetProperty("D" + ind2.ToString("0#")).SetValue(saldo, Convert.ToDecimal(item[ind + ind2]), null);
                    }
                    // After the D loop ind becomes 25, so H00 through H13 come from columns 25–38.
                    ind += 14;
                    for (ind3 = 0; ind3 < 14; ind3++)
                    {
                        saldo.GetType().GetProperty("H" + ind3.ToString("0#")).SetValue(saldo, Convert.ToDecimal(item[ind + ind3]), null);
                    }
                    retorno.Add(saldo);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Finds the account with the given id in the catalog list. When asked, it recursively
        /// replaces the account's parent stub with that parent's catalog entry, walking up to the
        /// root.
        /// </summary>
        private CuentaContable ObtenerCuentaContableSaldo(int idCuenta, List<CuentaContable> lista, bool obtenerPadre)
        {
            // ToList()[0] throws ArgumentOutOfRangeException when the id is not in the list, so
            // each balance account and each of its ancestors must appear in the catalog pass. The
            // returned object is the catalog instance itself, so all balances of one account share
            // it and a parent replacement persists across calls.
            CuentaContable cuenta = lista.Where(f => f.Id == idCuenta).ToList()[0];
            if (cuenta.Padre != null)
            {
                if (obtenerPadre)
                {
                    // With obtenerPadre false, the parent stays as the Id-only stub from the
                    // catalog loop, unless an earlier call already replaced it on the shared
                    // instance.
                    cuenta.Padre = ObtenerCuentaContableSaldo(cuenta.Padre.Id, lista, true);
                }
            }
            return cuenta;
        }
        
        /// <summary>
        /// Trial-balance read. It maps the UI parameters to ObtenerSaldosAnuales with CuentaMayor
        /// true, so only level-one accounts are returned. Orden 1 adds company and branch ordering,
        /// and the two extra-book flags choose the status list.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerBalanzaComprobacion(rptBalanzaComprobacionUI _parametros, SqlTransaction sqlTrans = null)
        {
            bool extraLibro = _parametros.InlcuirExtraLibro;
            bool soloExtraLibro = _parametros.SoloExtraLibro;
            return ObtenerSaldosAnuales(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, true, sqlTrans,"","",extraLibro,soloExtraLibro);
        }

        /// <summary>
        /// Returns one account's balance for the year for one company and branch, optionally for
        /// one cost center. When nothing matches, it returns a new empty SaldoMensualCapturaPoliza
        /// rather than null.
        /// </summary>
        public SaldoMensualCapturaPoliza ObtenerSaldosCuentaContable(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto, SqlTransaction sqlTrans = null)
        {
            SaldoMensualCapturaPoliza smcp = new SaldoMensualCapturaPoliza();
            string where = string.Format(" where emp.id = {0} ", idEmpresa);
            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\EstadoCuenta.sql";
            string query = VelleLio.Base.Utils.Tools.LeerArchivo(path);
            // Script 1 of EstadoCuenta.sql is read for the account's nine level numbers in its
            // first row. @@MaxMes is fixed at 12 and @@Where is left empty.
            string lstrQuery = query.Replace("@@Script", "1").Replace("@@Anio", anio.ToString()).Replace("@@IdEmpresa", idEmpresa.ToString())
                .Replace("@@IdSucursal", idSucursal.ToString()).Replace("@@IdCuenta", cuentaContable.ToString()).Replace("@@Where", "").Replace("@@MaxMes", "12");
            var dtb = ObtenerDataTable(lstrQuery, sqlTrans);
            if (dtb.Rows.Count > 0)
            {
                DataRow objnivel = dtb.Rows[0];
                // Each positive level becomes an extra condition. For example, a first row of 1,
                // 5, 0… for company 3 yields " where emp.id = 3  and cc.cuentaNivel1 = 1  and
                // cc.cuentaNivel2 = 5 ". Zero levels are skipped, and an empty result leaves only
                // the company filter.
                for (int i = 0; i < 9; i++)
                {
                    if (Convert.ToInt32(objnivel[i]) > 0)
                        where = where + string.Format(" and cc.cuentaNivel{0} = {1} ", i + 1, objnivel[i]);
                }
            }
            // ObtenerSaldosAnuales turns the leading where into and, lowercases the text, and adds
            // the user and year conditions. CuentaMayor false keeps accounts of every level.
            List<SaldoMensualCapturaPoliza> lstSaldos = ObtenerSaldosAnuales(anio.ToString(), false, where, false, sqlTrans);
            if (lstSaldos.Count > 0)
            {
                // A cost center of 0 means matching on company, branch and account without looking
                // at CentroCosto.
                if (centroCosto == 0)
                {
                    //lista de saldos sin centro de costo
                    if (lstSaldos.Where(f => f.Empresa.Id == idEmpresa && f.Sucursal.Id == idSucursal && f.CuentaContable.Id == cuentaContable).ToList().Count > 0)
                    {
                        // Entries for the same account with different cost centers all match here,
                        // and their amounts are folded into the first one below.
                        lstSaldos = lstSaldos.Where(f => f.Empresa.Id == idEmpresa && f.Sucursal.Id == idSucursal && f.CuentaContable.Id == cuentaContable).ToList();
                        // smcp is the list element itself, so the additions below modify that
                        // object.
                        smcp = lstSaldos[0];//no hay dos iguales en la lista pero no borrar este if y lo que contiene porque puede exisitir este caso
                        if (lstSaldos.Count > 1)
                        {
                            // Adds D00–D12 and H00–H12 of each further match onto the first. For
                            // example, two matches with D01 of 100 and 50 give D01 = 150.
                            for (int i = 1; i < lstSaldos.Count; i++)
                            {
                                smcp.D00 += lstSaldos[i].D00;
                                smcp.D01 += lstSaldos[i].D01;
                                smcp.D02 += lstSaldos[i].D02;
                                smcp.D03 += lstSaldos[i].D03;
                                smcp.D04 += lstSaldos[i].D04;
                                smcp.D05 += lstSaldos[i].D05;
                                smcp.D06 += lstSaldos[i].D06;
                                smcp.D07 += lstSaldos[i].D07;
                                smcp.D08 += lstSaldos[i].D08;
                                smcp.D09 += lstSaldos[i].D09;
                                smcp.D10 += lstSaldos[i].D10;
                                smcp.D11 += lstSaldos[i].D11;
                                smcp.D12 += lstSaldos[i].D12;

                                smcp.H00 += lstSaldos[i].H00;
                                smcp.H01 += lstSaldos[i].H01;
                                smcp.H02 += lstSaldos[i].H02;
                                smcp.H03 += lstSaldos[i].H03;
                                smcp.H04 += lstSaldos[i].H04;
                                smcp.H05 += lstSaldos[i].H05;
                                smcp.H06 += lstSaldos[i].H06;
                                smcp.H07 += lstSaldos[i].H07;
                                smcp.H08 += lstSaldos[i].H08;
                                smcp.H09 += lstSaldos[i].H09;
                                smcp.H10 += lstSaldos[i].H10;
                                smcp.H11 += lstSaldos[i].H11;
                                smcp.H12 += lstSaldos[i].H12;
                            }
                        }
                    }
                }
                else
                {
                    //lista de saldos con centro de costo
                    if (lstSaldos.Where(f => f.CentroCosto != null).Where(f => f.Empresa.Id == idEmpresa && f.Sucursal.Id == idSucursal && f.CuentaContable.Id == cuentaContable && f.CentroCosto.Id == centroCosto).ToList().Count > 0)
                    {
                        // Only entries that have a cost center are considered. The first one with
                        // the requested id is returned as it is, with no summing.
                        smcp = lstSaldos.Where(f => f.CentroCosto != null).Where(f => f.Empresa.Id == idEmpresa && f.Sucursal.Id == idSucursal && f.CuentaContable.Id == cuentaContable && f.CentroCosto.Id == centroCosto).ToList()[0];

                    }
                }
            }
            return smcp;
        }

        /// <summary>
        /// Follows the same steps as ObtenerSaldosCuentaContable but reads the cost center's levels
        /// from EstadoCentro.sql. The result carries only Anio and CentroCosto and no monthly
        /// amounts, or stays empty when nothing matches.
        /// </summary>
        public SaldoMensualCapturaPoliza ObtenerSaldosCentroCosto(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto, SqlTransaction sqlTrans = null)
        {
            SaldoMensualCapturaPoliza smcp = new SaldoMensualCapturaPoliza();
            string where = string.Format(" where emp.id = {0} ", idEmpresa);

            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\EstadoCentro.sql";
            string query = VelleLio.Base.Utils.Tools.LeerArchivo(path);
            string lstrQuery = query.Replace("@@Script", "1").Replace("@@Anio", anio.ToString()).Replace("@@IdEmpresa", idEmpresa.ToString())
                .Replace("@@IdSucursal", idSucursal.ToString()).Replace("@@IdCentro", centroCosto.ToString()).Replace("@@Where", "").Replace("@@MaxMes", "12");
            var dtb = ObtenerDataTable(lstrQuery, sqlTrans);
            if (dtb.Rows.Count > 0)
            {
                DataRow objnivel = dtb.Rows[0];
                // The conditions use cc.centroNivelN. After lowercasing, ObtenerSaldosAnuales
                // rewrites cc.centronivel to cen.centronivel, the cost-center alias.
                for (int i = 0; i < 9; i++)
                {
                    if (Convert.ToInt32(objnivel[i]) > 0)
                        where = where + string.Format(" and cc.centroNivel{0} = {1} ", i + 1, objnivel[i]);
                }
            }
            List<SaldoMensualCapturaPoliza> lstSaldos = ObtenerSaldosAnuales(anio.ToString(), false, where, false, sqlTrans);
            if (lstSaldos.Count > 0)
            {
                //lista de saldos con centro de costo
                List<SaldoMensualCapturaPoliza> lstSaldosCentro = lstSaldos.Where(f => f.Empresa.Id == idEmpresa && f.Sucursal.Id == idSucursal && f.CentroCosto != null && f.CentroCosto.Id == centroCosto).ToList();
                // Each match overwrites the same two fields, so the values of the last matching
                // entry win.
                foreach (SaldoMensualCapturaPoliza s in lstSaldosCentro)
                {
                    smcp.Anio = s.Anio;
                    smcp.CentroCosto = s.CentroCosto;
                }
                //no se checan acumulados
            }
            return smcp;
        }

        /// <summary>
        /// Analytical-relations read, with all levels returned. The year comes from FechaInicio,
        /// but when both date strings are given, ObtenerSaldosAnuales filters by that date range
        /// instead of the year.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros, SqlTransaction sqlTrans = null,string fechaInicio ="",string fechaFin="",bool esExtraLibro = false)
        {
            return ObtenerSaldosAnuales(_parametros.FechaInicio.Year.ToString(), _parametros.Orden == 1, _parametros.StrWhere, false, sqlTrans,fechaInicio,fechaFin,esExtraLibro);
        }

        /// <summary>
        /// Builds statement lines for the direct children of one parent account. The filter is
        /// narrowed with the parent's level numbers, as in ObtenerSaldosCuentaContable. Each child
        /// balance then becomes opening, debit, credit and closing amounts for months mes through
        /// mesFin.
        /// </summary>
        public List<EstadoCuentaContableMovimiento> ObtenerSaldosMensualesPorCuentaPadreEstadoCuenta(int anio, int mes, int mesFin, int idCuentaContablePadre, int idEmpresa, int idSucursal, SqlTransaction sqlTrans = null)
        {
            SaldoMensualCapturaPoliza smcp = new SaldoMensualCapturaPoliza();
            string where = string.Format(" where emp.id = {0} ", idEmpresa);

            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\EstadoCuenta.sql";
            string query = VelleLio.Base.Utils.Tools.LeerArchivo(path);
            string lstrQuery = query.Replace("@@Script", "1").Replace("@@Anio", anio.ToString()).Replace("@@IdEmpresa", idEmpresa.ToString())
                .Replace("@@IdSucursal", idSucursal.ToString()).Replace("@@IdCuenta", idCuentaContablePadre.ToString()).Replace("@@Where", "").Replace("@@MaxMes", "12");
            var dtb = ObtenerDataTable(lstrQuery, sqlTrans);
            if (dtb.Rows.Count > 0)
            {
                DataRow objnivel = dtb.Rows[0];
                for (int i = 0; i < 9; i++)
                {
                    if (Convert.ToInt32(objnivel[i]) > 0)
                        where = where + string.Format(" and cc.cuentaNivel{0} = {1} ", i + 1, objnivel[i]);
                }
            }

            List<EstadoCuentaContableMovimiento> estado = new List<EstadoCuentaContableMovimiento>();
            // Returns an empty list when no balances, or no children of the parent, are found for
            // the company and branch.
            List<SaldoMensualCapturaPoliza> lstSaldos = ObtenerSaldosAnuales(anio.ToString(), false, where, false, sqlTrans);
            if (lstSaldos.Count > 0)
            {
                // Only entries whose account's parent id equals idCuentaContablePadre qualify, so
                // the parent's own balance and deeper descendants are excluded.
                if (lstSaldos.Where(f => f.CuentaContable.Padre != null).Where(f => f.Empresa.Id == idEmpresa && f.Sucursal.Id == idSucursal && f.CuentaContable.Padre.Id == idCuentaContablePadre).ToList().Count > 0)
                {
                    lstSaldos = lstSaldos.Where(f => f.CuentaContable.Padre != null).Where(f => f.Empresa.Id == idEmpresa && f.Sucursal.Id == idSucursal && f.CuentaContable.Padre.Id == idCuentaContablePadre).ToList();
                    EstadoCuentaContableMovimiento cuenta;
                    foreach (SaldoMensualCapturaPoliza s in lstSaldos)
                    {
                        // SaldoActual is the opening balance of the month after mesFin. For
                        // example, mes 3 and mesFin 5 take Debe and Haber over months 3–5 and
                        // SaldoActual from SaldoAnterior(6).
                        cuenta = new EstadoCuentaContableMovimiento()
                        {
                            IdCuentaContable = s.CuentaContable.Id,
                            Poliza = s.CuentaContable.LineaImpresion,
                            Concepto = s.CuentaContable.Nombre,
                            SaldoAnterior = s.SaldoAnterior(mes),
                            Debe = s.SaldoPeriodo(true, mes, mesFin),
                            Haber = s.SaldoPeriodo(false, mes, mesFin),
                            SaldoActual = s.SaldoAnterior(mesFin + 1),
                            Mes = mes
                        };
                        // Children whose four amounts are all zero are left out of the statement.
                        if (cuenta.SaldoAnterior != 0 || cuenta.Debe != 0 || cuenta.Haber != 0 || cuenta.SaldoActual != 0)
                        {
                            estado.Add(cuenta);
                        }
                    }
                }
            }
            return estado;
        }
        /// <summary>
        /// Reads level-one balances with grouped accounts included, and extra-book rows only when
        /// InlcuirExtraLibro is set. It then keeps accounts whose BalanceResultado has clave 1 for
        /// a balance sheet, or 2 otherwise. Accounts without a BalanceResultado are dropped.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerBalanceResultado(rptBalanceUI _parametros, Boolean _esBalance = true, SqlTransaction sqlTrans = null)
        {
            List<SaldoMensualCapturaPoliza> lst = ObtenerSaldosAnuales(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, true, sqlTrans,"","", _parametros.InlcuirExtraLibro, false,true);
            return lst.Where(f => f.CuentaContable.BalanceResultado != null).Where(f => f.CuentaContable.BalanceResultado.Clave == (_esBalance ? 1 : 2)).ToList();
        }
        /// <summary>
        /// Reads balances of all levels with the same report parameters and keeps only level-two
        /// accounts.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerBalanceResultadoSubCuentas(rptBalanceUI _parametros, Boolean _esBalance = true, SqlTransaction sqlTrans = null)
        {
            SaldoMensualCapturaPoliza smcp = new SaldoMensualCapturaPoliza();
            List<SaldoMensualCapturaPoliza> lstSaldos = ObtenerSaldosAnuales(_parametros.Anio.ToString(), _parametros.Orden == 1, _parametros.StrWhere, false, sqlTrans, "", "", _parametros.InlcuirExtraLibro);
            return lstSaldos.Where(f => f.CuentaContable.NumeroNivel == 2).ToList();
        }
        public List<SaldoMensualCapturaPoliza> ObtenerListaSaldosCuentaContable(int idEmpresa, int idSucursal, int anio, int cuentaContable, int centroCosto, SqlTransaction sqlTrans = null)
        {
            string where = string.Format(" emp.id = {0} and suc.id = {1} and cc.idNivel = {2} {3} "
               , idEmpresa, idSucursal, cuentaContable, centroCosto > 0 ? " and cen.idNivel = " + centroCosto : "");
            // Passes an empty filter with company and branch ordering, so the list holds every
            // balance of the year that the session user can see.
            List<SaldoMensualCapturaPoliza> lstSaldos = ObtenerSaldosAnuales(anio.ToString(), true, "", false, sqlTrans);

            return lstSaldos;
        }

        /// <summary>
        /// Central reader. It assembles filter, ordering and status text, runs
        /// ObtenerSaldosAnuales.sql, and maps each row by column position into a
        /// SaldoMensualCapturaPoliza. The result keeps the script's row order, and an empty table
        /// gives an empty list.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerSaldosAnuales(string Anio, bool _esEmpresaSucursal, string where, bool CuentaMayor, SqlTransaction sqlTrans = null ,string fechaInicio = "",string fechaFin = "",bool esExtraLibro = false, bool soloExtraLibro = false, bool IncluirCuentasAgrupadas = false)
        {
            List<SaldoMensualCapturaPoliza> retorno = new List<SaldoMensualCapturaPoliza>();
            string strWhere = "";
            // CuentaMayor limits rows to level-one accounts through the separate @@Where2
            // placeholder.
            string strWhere2 = CuentaMayor ? " and n.numeroNivel = 1 " : "";
            string strOrderBy = "Order by ";
            // The caller's filter is lowercased and every occurrence of "where" becomes "and",
            // because it is appended after the script's own conditions. The substitution also
            // affects that word inside names or values.
            if (!string.IsNullOrEmpty(where)) { strWhere += where.ToLower().Replace("where", "and") + "  "; }
            // Both dates must be present to use the range. They are compared with CONVERT style
            // 112, so each must be eight-digit yyyymmdd text. Otherwise the year filter applies,
            // with Anio spliced in unquoted.
            if (!string.IsNullOrEmpty(fechaInicio) && !string.IsNullOrEmpty(fechaFin))
            {
                strWhere += " and (CONVERT(varchar,cp.fecha,112) >= '" + fechaInicio + "' and CONVERT(varchar,cp.fecha,112) <= " + fechaFin+ ") ";
            }
            else
            {
                strWhere += " and YEAR(cp.fecha) = " + Anio + " ";
            }
            // Orden 1 from the report parameters arrives here as _esEmpresaSucursal. It puts
            // company and branch keys ahead of the account print line.
            if (_esEmpresaSucursal)
            {
                strOrderBy += "emp.clave asc,suc.clave asc,";
            }
            strOrderBy += "n.lineaImpresion asc ";

            // Object-path prefixes from UI filters become the script's aliases; for example,
            // "smcp.centrocosto.id" becomes "cen.id" and "cc.tipo.clave" becomes "tcc.clave".
            // Because the whole string was lowercased first, the patterns only need lowercase
            // forms.
            strWhere = strWhere.ToLower().Replace("cpd.cuentacontable.", "cc.")
                .Replace("smcp.cuentacontable.", "cc.")
                .Replace("cpd.capturapoliza.empresa.", "emp.")
                .Replace("smcp.empresa.", "emp.")
                .Replace("cpd.capturapoliza.sucursal.", "suc.")
                .Replace("smcp.sucursal.", "suc.")
                .Replace("cpd.centrocosto.", "cen.")
                .Replace("smcp.centrocosto.", "cen.")
                .Replace("cc.centronivel", "cen.centronivel")
                .Replace("cc.tipo.clave","tcc.clave");
            // The status list for @@EstadoPoliza is "1,4", plus ",6" when esExtraLibro is set.
            // soloExtraLibro overrides both and leaves only "6".
            string EstadoCapturaPoliza = "1,4" + (esExtraLibro ? ",6" : "");
            if (soloExtraLibro)
            {
                EstadoCapturaPoliza = "6";
            }
            // The session user condition is appended after the alias rewrite, so it applies to
            // every call unchanged.
            strWhere = strWhere + " and us.idUsuario = " + sm.idUsuario+ " ";
            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\ObtenerSaldosAnuales.sql";
            string lstrQuery = VelleLio.Base.Utils.Tools.LeerArchivo(path);
            // @@Where2 must be replaced before @@Where. @@Where is a prefix of @@Where2, so
            // replacing it first would leave a stray "2" after the filter.
            lstrQuery = lstrQuery.Replace("@@Where2", strWhere2).Replace("@@Where", strWhere).Replace("@@OrderBy", strOrderBy)
                .Replace("@@EstadoPoliza", EstadoCapturaPoliza).Replace("@@IncluirCuentasAgrupadas", IncluirCuentasAgrupadas? "1" : "0");
            var dtb = ObtenerDataTable(lstrQuery, sqlTrans);
            SaldoMensualCapturaPoliza obj;
            CuentaContable cuenta, padre;
            CentroCosto centro, centroPadre;
            // Column layout: 0 id, 1–3 company, 4–6 branch, 7–12 account, 13 parent id, 14–22
            // account levels, 23–37 cost center, 38 year, 39–66 D and H, 67 child count, 68–80
            // groupings and BalanceResultado, 81–93 SA, 94–101 flags, 102–121 parent details, 123
            // rubric order. Convert.ToInt32 and Convert.ToBoolean throw on DBNull, so the script
            // must return a value for every column read, with 0 meaning absent.
            foreach (DataRow item in dtb.Rows)
            {
                obj = new SaldoMensualCapturaPoliza();
                obj.Id = Convert.ToInt32(item[0]);

                obj.Empresa = new EmpresaDTO()
                {
                    Id = Convert.ToInt32(item[1]),
                    Clave = Convert.ToInt32(item[2]),
                    Nombre = item[3].ToString()
                };

                obj.Sucursal = new SucursalDTO()
                {
                    Id = Convert.ToInt32(item[4]),
                    Clave = Convert.ToInt32(item[5]),
                    Nombre = item[6].ToString()
                };

                obj.CuentaContable = cuenta = new CuentaContable();
                cuenta.Id = Convert.ToInt32(item[7]);
                cuenta.Clave = Convert.ToInt32(item[8]);
                cuenta.LineaImpresion = item[9].ToString();
                cuenta.NumeroNivel = Convert.ToInt32(item[10]);
                cuenta.Nombre = item[11].ToString();
                cuenta.NaturalezaDelSaldo = Convert.ToInt32(item[12]);
                cuenta.CuentaNivel1 = Convert.ToInt32(item[14]);
                cuenta.CuentaNivel2 = Convert.ToInt32(item[15]);
                cuenta.CuentaNivel3 = Convert.ToInt32(item[16]);
                cuenta.CuentaNivel4 = Convert.ToInt32(item[17]);
                cuenta.CuentaNivel5 = Convert.ToInt32(item[18]);
                cuenta.CuentaNivel6 = Convert.ToInt32(item[19]);
                cuenta.CuentaNivel7 = Convert.ToInt32(item[20]);
                cuenta.CuentaNivel8 = Convert.ToInt32(item[21]);
                cuenta.CuentaNivel9 = Convert.ToInt32(item[22]);
                cuenta.NumeroHijos = Convert.ToInt32(item[67]);
                cuenta.CuentaSubCuenta = Convert.ToInt32(item[77]);
                cuenta.EsVenta = Convert.ToBoolean(item[94]);
                cuenta.OrdenRubro = Convert.ToInt32(item[123]);
                
                // A BalanceResultado id of 0 leaves the property null, which is how
                // ObtenerBalanceResultado drops the account.
                if (Convert.ToInt32(item[78]) > 0)
                {
                    obj.CuentaContable.BalanceResultado = new BalanceResultado
                    {
                        Id = Convert.ToInt32(item[78]),
                        Clave = Convert.ToInt32(item[79]),
                        Nombre = item[80].ToString()
                    };
                }
                // The parent is built from its own set of account columns starting at 102. A
                // parent id of 0 leaves Padre null, and the parent-based filters above skip such
                // entries.
                if (Convert.ToInt32(item[13]) > 0)
                {
                    obj.CuentaContable.Padre = padre = new CuentaContable();
                    padre.Id = Convert.ToInt32(item[13]);
                    padre.Clave = Convert.ToInt32(item[102]);
                    padre.LineaImpresion = item[103].ToString();
                    padre.NumeroNivel = Convert.ToInt32(item[104]);
                    padre.Nombre = item[105].ToString();
                    padre.NaturalezaDelSaldo = Convert.ToInt32(item[106]);
                    padre.CuentaNivel1 = Convert.ToInt32(item[108]);
                    padre.CuentaNivel2 = Convert.ToInt32(item[109]);
                    padre.CuentaNivel3 = Convert.ToInt32(item[110]);
                    padre.CuentaNivel4 = Convert.ToInt32(item[111]);
                    padre.CuentaNivel5 = Convert.ToInt32(item[112]);
                    padre.CuentaNivel6 = Convert.ToInt32(item[113]);
                    padre.CuentaNivel7 = Convert.ToInt32(item[114]);
                    padre.CuentaNivel8 = Convert.ToInt32(item[115]);
                    padre.CuentaNivel9 = Convert.ToInt32(item[116]);
                    padre.NumeroHijos = Convert.ToInt32(item[117]);
                    padre.CuentaSubCuenta = Convert.ToInt32(item[118]);
                    padre.EsVenta = Convert.ToBoolean(item[119]);
                    padre.EsActivoFijo = Convert.ToBoolean(item[120]);
                    padre.NoPasarSaldo = Convert.ToBoolean(item[121]);
                    padre.NoMostrarContabilidadElectronica = Convert.ToBoolean(item[112]);       
                }
                // An id of 0 leaves CentroCosto null, which the cost-center lookups above treat as
                // having none. The cost center's parent gets only an Id.
                if (Convert.ToInt32(item[23]) > 0)
                {
                    obj.CentroCosto = centro = new CentroCosto();
                    centro.Id = Convert.ToInt32(item[23]);
                    centro.Clave = Convert.ToInt32(item[24]);
                    centro.LineaImpresion = item[25].ToString();
                    centro.NumeroNivel = Convert.ToInt32(item[26]);
                    centro.Nombre = item[27].ToString();
                    centro.CentroNivel1 = Convert.ToInt32(item[29]);
                    centro.CentroNivel2 = Convert.ToInt32(item[30]);
                    centro.CentroNivel3 = Convert.ToInt32(item[31]);
                    centro.CentroNivel4 = Convert.ToInt32(item[32]);
                    centro.CentroNivel5 = Convert.ToInt32(item[33]);
                    centro.CentroNivel6 = Convert.ToInt32(item[34]);
                    centro.CentroNivel7 = Convert.ToInt32(item[35]);
                    centro.CentroNivel8 = Convert.ToInt32(item[36]);
                    centro.CentroNivel9 = Convert.ToInt32(item[37]);
                    if (Convert.ToInt32(item[28]) > 0)
                    {
                        centro.Padre = centroPadre = new CentroCosto();
                        centroPadre.Id = Convert.ToInt32(item[28]);
                    }
                }
                // RubroTotal takes its BalanceResultado from column 97 alone. The same value fills
                // Id and Clave, and 1 names it "Balance" while any other value names it "Estado de
                // Resultado".
                if (Convert.ToInt32(item[68]) > 0)
                {
                    obj.CuentaContable.RubroTotal = new RubroTotal
                    {
                        Id = Convert.ToInt32(item[68]),
                        Clave = Convert.ToInt32(item[69]),
                        Nombre = item[70].ToString(),
                        UsarSaldoAlMomento = Convert.ToBoolean(item[95]),
                        AplicaResultadoEjercicio = Convert.ToBoolean(item[96]),
                        BalanceResultado = new BalanceResultado
                        {
                            Id = Convert.ToInt32(item[97]),
                            Clave = Convert.ToInt32(item[97]),
                            Nombre = Convert.ToInt32(item[97]) == 1 ? "Balance" : "Estado de Resultado"
                        }
                    };
                }
                // Subrubrosubtotal and Subsubrubro below follow the same rule: an id of 0 in
                // column 71 or 74 leaves the property null.
                if (Convert.ToInt32(item[71]) > 0)
                {
                    obj.CuentaContable.Subrubrosubtotal = new Subrubrosubtotal
                    {
                        Id = Convert.ToInt32(item[71]),
                        Clave = Convert.ToInt32(item[72]),
                        Nombre = item[73].ToString(),
                        UsarSaldoAlMomento = Convert.ToBoolean(item[98]),
                        AplicaResultadoEjercicio = Convert.ToBoolean(item[99])
                    };
                }
                if (Convert.ToInt32(item[74]) > 0)
                {
                    obj.CuentaContable.Subsubrubro = new Subsubrubro
                    {
                        Id = Convert.ToInt32(item[74]),
                        Clave = Convert.ToInt32(item[75]),
                        Nombre = item[76].ToString(),
                        UsarSaldoAlMomento = Convert.ToBoolean(item[100]),
                        AplicaResultadoEjercicio = Convert.ToBoolean(item[101])
                    };
                }
                // D00–D13 and H00–H13 are fourteen slots each, read from the contiguous columns
                // 39–66.
                obj.Anio = Convert.ToInt32(item[38]);
                obj.D00 = Convert.ToDecimal(item[39]);
                obj.D01 = Convert.ToDecimal(item[40]);
                obj.D02 = Convert.ToDecimal(item[41]);
                obj.D03 = Convert.ToDecimal(item[42]);
                obj.D04 = Convert.ToDecimal(item[43]);
                obj.D05 = Convert.ToDecimal(item[44]);
                obj.D06 = Convert.ToDecimal(item[45]);
                obj.D07 = Convert.ToDecimal(item[46]);
                obj.D08 = Convert.ToDecimal(item[47]);
                obj.D09 = Convert.ToDecimal(item[48]);
                obj.D10 = Convert.ToDecimal(item[49]);
                obj.D11 = Convert.ToDecimal(item[50]);
                obj.D12 = Convert.ToDecimal(item[51]);
                obj.D13 = Convert.ToDecimal(item[52]);

                obj.H00 = Convert.ToDecimal(item[53]);
                obj.H01 = Convert.ToDecimal(item[54]);
                obj.H02 = Convert.ToDecimal(item[55]);
                obj.H03 = Convert.ToDecimal(item[56]);
                obj.H04 = Convert.ToDecimal(item[57]);
                obj.H05 = Convert.ToDecimal(item[58]);
                obj.H06 = Convert.ToDecimal(item[59]);
                obj.H07 = Convert.ToDecimal(item[60]);
                obj.H08 = Convert.ToDecimal(item[61]);
                obj.H09 = Convert.ToDecimal(item[62]);
                obj.H10 = Convert.ToDecimal(item[63]);
                obj.H11 = Convert.ToDecimal(item[64]);
                obj.H12 = Convert.ToDecimal(item[65]);
                obj.H13 = Convert.ToDecimal(item[66]);

                // SA01–SA13 come from columns 81–93; there is no SA00 slot.
                obj.SA01 = Convert.ToDecimal(item[81]);
                obj.SA02 = Convert.ToDecimal(item[82]);
                obj.SA03 = Convert.ToDecimal(item[83]);
                obj.SA04 = Convert.ToDecimal(item[84]);
                obj.SA05 = Convert.ToDecimal(item[85]);
                obj.SA06 = Convert.ToDecimal(item[86]);
                obj.SA07 = Convert.ToDecimal(item[87]);
                obj.SA08 = Convert.ToDecimal(item[88]);
                obj.SA09 = Convert.ToDecimal(item[89]);
                obj.SA10 = Convert.ToDecimal(item[90]);
                obj.SA11 = Convert.ToDecimal(item[91]);
                obj.SA12 = Convert.ToDecimal(item[92]);
                obj.SA13 = Convert.ToDecimal(item[93]);

                retorno.Add(obj);
            }
            return retorno;
        }

        #endregion
    }
}
