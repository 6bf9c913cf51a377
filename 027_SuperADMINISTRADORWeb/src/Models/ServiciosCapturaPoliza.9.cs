/*
 * Builds a general ledger report and writes it as a CSV file for download. Detail rows come from
 * the SQL data access object, and period balances per account come from the monthly-balance
 * service. The method then adds summary rows: one per account keyed by print line, or, when the
 * report is by cost center, one per account and center plus one for each ancestor center. The
 * combined list is sorted by a key list built from the parameters, may get one subtotal row per
 * account and month, and is filtered of all-zero rows before it is written out. The file's web
 * path and the report parameters end up in the HTTP session, and progress text goes to the client
 * along the way.
 */
#region Directives
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using System.IO;
using SuperADMINISTRADOR.Core;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
#endregion
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {
        /// <summary>
        /// Has no return value; its results are the CSV under RespaldoBD and three session entries,
        /// so callers read those after it returns. It needs a current HttpContext with session
        /// state, because the last steps write to HttpContext.Current.Session. _parametros.Anio,
        /// FechaInicio and FechaFin are used as a year and month numbers 1 to 12, and they must
        /// form valid dates or the DateTime constructors below throw.
        /// </summary>
        public void ObtenerMayorGeneral(rptMayorGeneralUI _parametros)
        {
            // Empieza proceso
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // Services are resolved from the Spring application context by object name; a name
            // that resolves to an object of another type makes the cast throw
            // InvalidCastException.
            IServiciosSaldoMensualCapturaPoliza _ssmcp = (IServiciosSaldoMensualCapturaPoliza)ctx.GetObject("ServiciosSaldoMensualCapturaPoliza");
            IServiciosCentroCosto _scc = (IServiciosCentroCosto)ctx.GetObject("ServiciosCentroCosto");
            // _scc and _scc2 are read only in the cost-center branch, to get center and account
            // names and to follow the center parent chain.
            IServiciosCuentaContable _scc2 = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            // Datos del Reporte
            ParametrosReporteDTO Prmtr = new ParametrosReporteDTO();
            // Next Id for each generated summary or month row; it starts at 1 and rises once per
            // row created, across both branches and the month grouping.
            int numIteraciones = 1;
            List<MayorGeneralContabilidad> _datos = new List<MayorGeneralContabilidad>();
            // Obtenemos la conexión a la BD.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            _tituloActividadSocket = "Imprimiendo Mayor General..."; //0%

            // Progress on a 0 to 100 scale: it is 1 after the detail rows and 2 after the
            // balances, then moves by prTemporal per level-1 account and once more for the month
            // grouping; each send rounds it with Convert.ToInt32.
            Double pr = 0;
            // Obtenemos la estructura del mayor general
            EnviarMensajeCliente("Obteniendo Auxiliares...", Convert.ToInt32(pr));
            // Detail rows are loaded inside the current NHibernate transaction; everything later
            // works on this list plus rows appended to it.
            _datos = this._DAO_SQL.ObtenerMayorGeneralSQL(_parametros, transaction);
            pr++;

            // The count is formatted with thousands grouping, so 12345 shows as 12,345 where the
            // culture's group separator is a comma.
            EnviarMensajeCliente("Total Auxiliares: " + _datos.Count.ToString("#,##0") + ". " + "Obteniendo Saldos...", Convert.ToInt32(pr));
            // Movimentos de polizas
            if (_parametros.Contenido != 1)
            {
                EnviarMensajeCliente("Obteniendo Saldos...", Convert.ToInt32(pr));
            } // fin if
            // Obtenemos las polizas del periodo
            rptRelacionesAnaliticasUI _parametrosTemporal = new rptRelacionesAnaliticasUI()
            {
                Contenido = 1,
                Empresa = _parametros.Empresa,
                FechaInicio = new DateTime(_parametros.Anio, _parametros.FechaInicio, 1),
                FechaFin = new DateTime(_parametros.Anio, _parametros.FechaFin, DateTime.DaysInMonth(_parametros.Anio, _parametros.FechaFin)),
                InlcuirExtraLibro = _parametros.InlcuirExtraLibro,
                NombreReporte = "",
                NumeroNivelImprimir = 0,
                Orden = _parametros.Orden,
                RangoFechas = "",
                StrWhere = _parametros.StrWhere,
                Sucursal = _parametros.Sucursal,
                Proveedor = _parametros.Proveedor,
            };
            // The balance query always asks for detail content (Contenido 1) and covers whole
            // months of Anio: FechaInicio 3 and FechaFin 5 give the first of March to the last day
            // of May, with DaysInMonth supplying 31. Each returned row carries an account,
            // company, branch, optional center and balance data. Later steps read these rows to
            // build summaries and as the source of month-opening balances.
            List<SaldoMensualCapturaPoliza> _polizas = _ssmcp.ObtenerRelacionesAnaliticas(_parametrosTemporal, "", "");
            pr++;
            EnviarMensajeCliente("Total Movimientos del Periodo: " + _polizas.Count.ToString("#,##0") + ". " + "Ordenando Cuentas...", Convert.ToInt32(pr));
            // Ordenamos las cuentas  de las plolizas
            Double prTemporal = Convert.ToDouble((100 - pr) / Convert.ToDouble(_polizas.Count) + (_parametros.SubtotalesMes ? 1 : 0));
            // Summaries are kept apart from _datos until building ends, and only they are searched
            // when matching, so detail rows never receive added totals.
            List<MayorGeneralContabilidad> _arbol = new List<MayorGeneralContabilidad>();
            // Without PorCentroCosto, summaries are built from the balance rows; with it, they are
            // built from the detail rows plus the cost-center hierarchy.
            if (!_parametros.PorCentroCosto)
            {
                foreach (SaldoMensualCapturaPoliza _poliza in _polizas)
                {
                    // Only level-1 accounts report progress, so the bar moves once per top-level
                    // account rather than once per row.
                    if (_poliza.CuentaContable.NumeroNivel == 1)
                    {
                        EnviarMensajeCliente(string.Format("Calculando Saldos de {0} {1} ...", _poliza.CuentaContable.LineaImpresion, _poliza.CuentaContable.Nombre), Convert.ToInt32(pr));
                        // prTemporal is (100 - pr) / rows, plus 1 when SubtotalesMes is set: with
                        // pr 2 and 49 rows that is 98/49 + 1 = 3 per level-1 account. The division
                        // is done in double, so zero rows give infinity instead of an exception.
                        pr += prTemporal;
                    } // fin if
                    // Opening balance at month FechaInicio, debits and credits over months
                    // FechaInicio through FechaFin, and closing balance as the opening balance of
                    // the following month; with FechaFin 5 the closing value is SaldoAnterior(6).
                    Decimal saldoAnterior = _poliza.SaldoAnterior(_parametros.FechaInicio);
                    Decimal debe = _poliza.SaldoPeriodo(true, _parametros.FechaInicio, _parametros.FechaFin);
                    Decimal haber = _poliza.SaldoPeriodo(false, _parametros.FechaInicio, _parametros.FechaFin);
                    Decimal _saldoActual = _poliza.SaldoAnterior(_parametros.FechaFin + 1);
                    MayorGeneralContabilidad _mgc = null;
                    // With Orden 1 summaries are split per company and branch; otherwise matching
                    // ignores both, so the same account in several branches merges into one row.
                    if (_parametros.Orden == 1)
                    {
                        for (int i = 0; i < _arbol.Count; i++)
                        {
                            // A summary matches on print line, on name compared case-insensitively
                            // through ToLower, on company, branch and EsTitulo. The cost-center
                            // term is always true here because this branch runs only when
                            // PorCentroCosto is false. The search is linear, so building grows
                            // quadratically with the number of rows.
                            if (_arbol[i].CuentaContableClave == _poliza.CuentaContable.LineaImpresion && _arbol[i].CuentaContableNombre.ToLower() == _poliza.CuentaContable.Nombre.ToLower() && _arbol[i].EmpresaId == _poliza.Empresa.Id && _arbol[i].SucursalId == _poliza.Sucursal.Id && _arbol[i].EsTitulo && (_parametros.PorCentroCosto ? (_poliza.CentroCosto != null ? _arbol[i].CentroCostoClave == _poliza.CentroCosto.LineaImpresion : false) : true))
                            {
                                _mgc = _arbol[i];
                                break;
                            } // fi if
                        } // fin for
                    }
                    else
                    {
                        for (int i = 0; i < _arbol.Count; i++)
                        {
                            if (_arbol[i].CuentaContableClave == _poliza.CuentaContable.LineaImpresion && _arbol[i].CuentaContableNombre.ToLower() == _poliza.CuentaContable.Nombre.ToLower() && _arbol[i].EsTitulo && (_parametros.PorCentroCosto ? (_poliza.CentroCosto != null ? _arbol[i].CentroCostoClave == _poliza.CentroCosto.LineaImpresion : false) : true))
                            {
                                _mgc = _arbol[i];
                                break;
                            } // fi if
                        } // fin for
                    } // fin else
                    // A match accumulates all four amounts; for example, two rows of one account
                    // with debits 100 and 40 give one summary with Debe 140.
                    if (_mgc != null)
                    {
                        _mgc.SaldoAnterior += saldoAnterior;
                        _mgc.Debe += debe;
                        _mgc.Haber += haber;
                        _mgc.SaldoActual += _saldoActual;
                    }
                    else
                    {
                        // A new summary takes the next Id. Naturaleza is "D" only when
                        // NaturalezaDelSaldo equals 1; null or any other value gives "A". A
                        // missing center gives an empty center clave and zeros for CentroNivel1 to
                        // CentroNivel9.
                        _arbol.Add(new MayorGeneralContabilidad()
                        {
                            Id = numIteraciones,
                            EmpresaId = _poliza.Empresa.Id,
                            EmpresaClave = _poliza.Empresa.Clave,
                            EmpresaNombre = _poliza.Empresa.Nombre,
                            SucursalId = _poliza.Sucursal.Id,
                            SucursalClave = _poliza.Sucursal.Clave,
                            SucursalNombre = _poliza.Sucursal.Nombre,
                            Anio = _poliza.Anio,
                            CuentaContableId = _poliza.CuentaContable.Id,
                            CuentaContableClave = _poliza.CuentaContable.LineaImpresion,
                            CuentaContableNombre = _poliza.CuentaContable.Nombre,
                            CuentaContableNaturaleza = (_poliza.CuentaContable.NaturalezaDelSaldo == 1 && _poliza.CuentaContable.NaturalezaDelSaldo != null) ? "D" : "A",
                            CuentaContableNivel = _poliza.CuentaContable.NumeroNivel,
                            CuentaContableNumeroHijos = _poliza.CuentaContable.NumeroHijos,
                            CentroCostoClave = (_poliza.CentroCosto != null) ? _poliza.CentroCosto.LineaImpresion : "",
                            SaldoAnterior = saldoAnterior,
                            Debe = debe,
                            Haber = haber,
                            SaldoActual = _saldoActual,
                            EsTitulo = true,
                            CuentaNivel1 = _poliza.CuentaContable.CuentaNivel1,
                            CuentaNivel2 = _poliza.CuentaContable.CuentaNivel2,
                            CuentaNivel3 = _poliza.CuentaContable.CuentaNivel3,
                            CuentaNivel4 = _poliza.CuentaContable.CuentaNivel4,
                            CuentaNivel5 = _poliza.CuentaContable.CuentaNivel5,
                            CuentaNivel6 = _poliza.CuentaContable.CuentaNivel6,
                            CuentaNivel7 = _poliza.CuentaContable.CuentaNivel7,
                            CuentaNivel8 = _poliza.CuentaContable.CuentaNivel8,
                            CuentaNivel9 = _poliza.CuentaContable.CuentaNivel9,
                            CentroNivel1 = _poliza.CentroCosto != null ? _poliza.CentroCosto.CentroNivel1 : 0,
                            CentroNivel2 = _poliza.CentroCosto != null ? _poliza.CentroCosto.CentroNivel2 : 0,
                            CentroNivel3 = _poliza.CentroCosto != null ? _poliza.CentroCosto.CentroNivel3 : 0,
                            CentroNivel4 = _poliza.CentroCosto != null ? _poliza.CentroCosto.CentroNivel4 : 0,
                            CentroNivel5 = _poliza.CentroCosto != null ? _poliza.CentroCosto.CentroNivel5 : 0,
                            CentroNivel6 = _poliza.CentroCosto != null ? _poliza.CentroCosto.CentroNivel6 : 0,
                            CentroNivel7 = _poliza.CentroCosto != null ? _poliza.CentroCosto.CentroNivel7 : 0,
                            CentroNivel8 = _poliza.CentroCosto != null ? _poliza.CentroCosto.CentroNivel8 : 0,
                            CentroNivel9 = _poliza.CentroCosto != null ? _poliza.CentroCosto.CentroNivel9 : 0
                        });
                        numIteraciones++;
                    } // fin else
                } // fin foreach
                // agregamos la niformación de los titulos
                if (_arbol.Count > 0)
                {
                    // Summaries join _datos only when any were built, so the roll-up below sees
                    // both detail and summary rows.
                    _datos.AddRange(_arbol);
                } // fin if

                // Obtenemos solo los saldos
                foreach (MayorGeneralContabilidad mr in _datos.Where(f => f.EsTitulo = (f.CuentaContableNumeroHijos > 0)))
                {
                    // The Where above assigns EsTitulo while it filters, so every row in _datos
                    // ends with EsTitulo equal to CuentaContableNumeroHijos > 0, including
                    // summaries created with true, and only rows with children enter this loop.
                    // Each such parent gets SaldoAnterior and SaldoActual as sums over rows one
                    // level deeper with the same naturaleza whose clave starts with the parent's
                    // clave; Debe and Haber keep their own values.
                    if (_parametros.Orden == 1)
                    {
                        // With Orden 1, children must also share company and branch. Example:
                        // parent "11" at level 2 sums level-3 rows "1101" and "1102" of the same
                        // naturaleza. A child clave shorter than the parent's makes Substring
                        // throw ArgumentOutOfRangeException. Children are summed with the values
                        // they hold when the parent is reached, so the order of _datos decides
                        // whether a child's own roll-up is included.
                        mr.SaldoAnterior = _datos.Where(f => f.CuentaContableNaturaleza == mr.CuentaContableNaturaleza && f.CuentaContableNivel == (mr.CuentaContableNivel + 1) && f.CuentaContableClave.Substring(0, mr.CuentaContableClave.Length) == mr.CuentaContableClave.Substring(0, mr.CuentaContableClave.Length) && f.EmpresaId == mr.EmpresaId && f.SucursalId == mr.SucursalId).Select(f => f.SaldoAnterior).Sum();
                        mr.SaldoActual = _datos.Where(f => f.CuentaContableNaturaleza == mr.CuentaContableNaturaleza && f.CuentaContableNivel == (mr.CuentaContableNivel + 1) && f.CuentaContableClave.Substring(0, mr.CuentaContableClave.Length) == mr.CuentaContableClave.Substring(0, mr.CuentaContableClave.Length) && f.EmpresaId == mr.EmpresaId && f.SucursalId == mr.SucursalId).Select(f => f.SaldoActual).Sum();
                    }
                    else
                    {
                        // Same sums without the company and branch condition, matching the merged
                        // summaries built when Orden is not 1.
                        mr.SaldoAnterior = _datos.Where(f => f.CuentaContableNaturaleza == mr.CuentaContableNaturaleza && f.CuentaContableNivel == (mr.CuentaContableNivel + 1) && f.CuentaContableClave.Substring(0, mr.CuentaContableClave.Length) == mr.CuentaContableClave.Substring(0, mr.CuentaContableClave.Length)).Select(f => f.SaldoAnterior).Sum();
                        mr.SaldoActual = _datos.Where(f => f.CuentaContableNaturaleza == mr.CuentaContableNaturaleza && f.CuentaContableNivel == (mr.CuentaContableNivel + 1) && f.CuentaContableClave.Substring(0, mr.CuentaContableClave.Length) == mr.CuentaContableClave.Substring(0, mr.CuentaContableClave.Length)).Select(f => f.SaldoActual).Sum();
                    } // fin else
                } // fin foreach
            }
            else
            {
                // Por centro de Costos
                string _clave = "";
                string _claveCentro = "";
                Int32 _empresaId = 0;
                Int32 _sucursalId = 0;
                // Full account and center lists are loaded once, so each detail row can be matched
                // by print line and each center's parent found without more queries.
                List<CuentaContableCombo> cuentas = _scc2.ObtenerCuentasContablesCombo(0, "");
                List<CentroCostoCombo> centros = _scc.ObtenerCentrosCostosCombo(0);
                // Loops over the detail rows only; summaries go to _arbol and are appended after
                // the loop ends.
                foreach (MayorGeneralContabilidad _item in _datos)
                {
                    // Agrupamos por empresa y sucursal
                    if (String.IsNullOrEmpty(_clave) && String.IsNullOrEmpty(_claveCentro))
                    {
                        _clave = _item.CuentaContableClave;
                        _claveCentro = _item.CentroCostoClave;
                        _empresaId = _item.EmpresaId;
                        _sucursalId = _item.SucursalId;
                    }
                    // The account is the first entry whose LineaImpresion equals the row's clave,
                    // and no match makes the [0] index throw ArgumentOutOfRangeException. The
                    // center follows the same rule when the row has one.
                    CuentaContableCombo _cuenta = cuentas.Where(f => f.LineaImpresion == _item.CuentaContableClave).ToList()[0];
                    CentroCostoCombo _centro = null;
                    // Rows with CentroCostoId 0 or less get no center, so they produce only an
                    // account-level summary and skip the parent walk.
                    if (_item.CentroCostoId > 0)
                    {
                        _centro = centros.Where(f => f.LineaImpresion == _item.CentroCostoClave).ToList()[0];
                    } // fin if

                    MayorGeneralContabilidad _mgc = null;
                    for (int i = 0; i < _arbol.Count; i++)
                    {
                        // The summary key is account clave plus center clave, with company and
                        // branch added when Orden is 1.
                        if (_arbol[i].CuentaContableClave == _item.CuentaContableClave && _arbol[i].CentroCostoClave == _item.CentroCostoClave && ((_parametros.Orden == 1) ? _arbol[i].EmpresaId == _item.EmpresaId : true) && ((_parametros.Orden == 1) ? _arbol[i].SucursalId == _item.SucursalId : true) && _arbol[i].EsTitulo)
                        {
                            _mgc = _arbol[i];
                            break;
                        } // fin if 
                    } // fin for
                    // Only Debe and Haber accumulate here; SaldoAnterior and SaldoActual are
                    // assigned their own values, so cost-center summaries keep the 0 they were
                    // created with.
                    if (_mgc != null)
                    {
                        // Calculamos el anterior
                        _mgc.SaldoAnterior = _mgc.SaldoAnterior;
                        _mgc.Debe += _item.Debe;
                        _mgc.Haber += _item.Haber;
                        _mgc.SaldoActual = _mgc.SaldoActual;
                    }
                    else
                    {
                        // The description is the center name when the row has a center, else the
                        // account name from the combo list.
                        string _descripcionCentrooCosto = _cuenta.Nombre;
                        if (_item.CentroCostoId > 0)
                        {
                            _descripcionCentrooCosto = _centro.Nombre;
                        } // fin if
                        _arbol.Add(new MayorGeneralContabilidad()
                        {
                            Id = numIteraciones,
                            EmpresaId = _item.EmpresaId,
                            EmpresaClave = _item.EmpresaClave,
                            EmpresaNombre = _item.EmpresaNombre,
                            SucursalId = _item.SucursalId,
                            SucursalClave = _item.SucursalClave,
                            SucursalNombre = _item.SucursalNombre,
                            Anio = _item.Anio,
                            CuentaContableId = _item.CuentaContableId,
                            CuentaContableClave = _item.CuentaContableClave,
                            CuentaContableNombre = _descripcionCentrooCosto,
                            CuentaContableNaturaleza = _item.CuentaContableNaturaleza,
                            CuentaContableNivel = _item.CuentaContableNivel,
                            CuentaContableNumeroHijos = _item.CuentaContableNumeroHijos,
                            CentroCostoId = _item.CentroCostoId,
                            CentroCostoNombre = _item.CentroCostoNombre,
                            CentroCostoClave = _item.CentroCostoClave,
                            SaldoAnterior = 0,
                            Debe = _item.Debe,
                            Haber = _item.Haber,
                            SaldoActual = 0,
                            EsTitulo = true,
                            CuentaNivel1 = _item.CuentaNivel1,
                            CuentaNivel2 = _item.CuentaNivel2,
                            CuentaNivel3 = _item.CuentaNivel3,
                            CuentaNivel4 = _item.CuentaNivel4,
                            CuentaNivel5 = _item.CuentaNivel5,
                            CuentaNivel6 = _item.CuentaNivel6,
                            CuentaNivel7 = _item.CuentaNivel7,
                            CuentaNivel8 = _item.CuentaNivel8,
                            CuentaNivel9 = _item.CuentaNivel9,
                            CentroNivel1 = _item.CentroNivel1,
                            CentroNivel2 = _item.CentroNivel2,
                            CentroNivel3 = _item.CentroNivel3,
                            CentroNivel4 = _item.CentroNivel4,
                            CentroNivel5 = _item.CentroNivel5,
                            CentroNivel6 = _item.CentroNivel6,
                            CentroNivel7 = _item.CentroNivel7,
                            CentroNivel8 = _item.CentroNivel8,
                            CentroNivel9 = _item.CentroNivel9
                        });
                        numIteraciones++;
                    } // fin else
                    // Actualizamos la información para el siguiente objeto
                    _clave = _item.CuentaContableClave;
                    _claveCentro = _item.CentroCostoClave;
                    _empresaId = _item.EmpresaId;
                    _sucursalId = _item.SucursalId;

                    // Iteramos el objeto para obtener la cuenta padre
                    if (_centro != null)
                    {
                        // Walks up the center tree. For each ancestor (IdPadre set and above 0) it
                        // finds or creates a summary for the same account and that ancestor, and
                        // adds the row's Debe and Haber to it. Example: a row on center C3 whose
                        // parent is C2, whose parent C1 has none, also adds its amounts to the
                        // (account, C2) and (account, C1) summaries. A parent Id absent from the
                        // list makes [0] throw.
                        while (_centro.IdPadre != null && _centro.IdPadre > 0)
                        {
                            _centro = centros.Where(f => f.Id == _centro.IdPadre).ToList()[0];
                            _mgc = null;
                            for (int i = 0; i < _arbol.Count; i++)
                            {
                                // _cuenta.LineaImpresion equals the row's clave, because _cuenta
                                // was found by it.
                                if (_arbol[i].CuentaContableClave == _cuenta.LineaImpresion && _arbol[i].CentroCostoClave == _centro.LineaImpresion && ((_parametros.Orden == 1) ? _arbol[i].EmpresaId == _item.EmpresaId : true) && ((_parametros.Orden == 1) ? _arbol[i].SucursalId == _item.SucursalId : true) && _arbol[i].EsTitulo)
                                {
                                    _mgc = _arbol[i];
                                    break;
                                } // fin if 
                            } // fin for
                            if (_mgc != null)
                            {
                                // Calculamos el anterior
                                _mgc.SaldoAnterior = _mgc.SaldoAnterior;
                                _mgc.Debe += _item.Debe;
                                _mgc.Haber += _item.Haber;
                                _mgc.SaldoActual = _mgc.SaldoActual;
                            }
                            else
                            {
                                string _descripcionCentrooCosto = _cuenta.Nombre;
                                // This test always holds inside the walk, since the walk runs only
                                // for rows that have a center.
                                if (_item.CentroCostoId > 0)
                                {
                                    _descripcionCentrooCosto = _centro.Nombre;
                                } // fin if
                                // The ancestor summary takes the ancestor's Id, name, print line
                                // and level fields, and the rest from the detail row.
                                _arbol.Add(new MayorGeneralContabilidad()
                                {
                                    Id = numIteraciones,
                                    EmpresaId = _item.EmpresaId,
                                    EmpresaClave = _item.EmpresaClave,
                                    EmpresaNombre = _item.EmpresaNombre,
                                    SucursalId = _item.SucursalId,
                                    SucursalClave = _item.SucursalClave,
                                    SucursalNombre = _item.SucursalNombre,
                                    Anio = _item.Anio,
                                    CuentaContableId = _item.CuentaContableId,
                                    CuentaContableClave = _item.CuentaContableClave,
                                    CuentaContableNombre = _descripcionCentrooCosto,
                                    CuentaContableNaturaleza = _item.CuentaContableNaturaleza,
                                    CuentaContableNivel = _item.CuentaContableNivel,
                                    CuentaContableNumeroHijos = _item.CuentaContableNumeroHijos,
                                    CentroCostoId = _centro.Id,
                                    CentroCostoNombre = _centro.Nombre,
                                    CentroCostoClave = _centro.LineaImpresion,
                                    SaldoAnterior = 0,
                                    Debe = _item.Debe,
                                    Haber = _item.Haber,
                                    SaldoActual = 0,
                                    EsTitulo = true,
                                    CuentaNivel1 = _item.CuentaNivel1,
                                    CuentaNivel2 = _item.CuentaNivel2,
                                    CuentaNivel3 = _item.CuentaNivel3,
                                    CuentaNivel4 = _item.CuentaNivel4,
                                    CuentaNivel5 = _item.CuentaNivel5,
                                    CuentaNivel6 = _item.CuentaNivel6,
                                    CuentaNivel7 = _item.CuentaNivel7,
                                    CuentaNivel8 = _item.CuentaNivel8,
                                    CuentaNivel9 = _item.CuentaNivel9,
                                    CentroNivel1 = _centro.CentroNivel1,
                                    CentroNivel2 = _centro.CentroNivel2,
                                    CentroNivel3 = _centro.CentroNivel3,
                                    CentroNivel4 = _centro.CentroNivel4,
                                    CentroNivel5 = _centro.CentroNivel5,
                                    CentroNivel6 = _centro.CentroNivel6,
                                    CentroNivel7 = _centro.CentroNivel7,
                                    CentroNivel8 = _centro.CentroNivel8,
                                    CentroNivel9 = _centro.CentroNivel9
                                });
                                numIteraciones++;
                            } // fin else
                        } // fin while
                    } // fin if
                } // fin foreach
                // agregamos la niformación de los titulos
                if (_arbol.Count > 0)
                {
                    // Appended only after the foreach over _datos ends, because adding to a list
                    // while enumerating it would throw InvalidOperationException.
                    _datos.AddRange(_arbol);
                } // fin if
            } // fin if

            // Ordenamos los resultados
            string _orden = "asc";
            // Sort keys are property names joined by commas for the string OrderBy overload.
            // Example: Orden 1, not by center, Contenido 1 gives
            // "EmpresaId,SucursalId,CuentaContableClave,FechaMovimiento,TipoPolizaClave,Clave,Orden".
            List<string> _ordenamientos = new List<string>();
            if (_parametros.Orden == 1)
            {
                _ordenamientos.Add("EmpresaId");
                _ordenamientos.Add("SucursalId");
            } // fin if
            if (_parametros.PorCentroCosto)
            {
                // i runs 1 to 9, giving CuentaNivel1 through CuentaNivel9 and then CentroNivel1
                // through CentroNivel9.
                for (int i = 1; i < 10; i++)
                {
                    _ordenamientos.Add("CuentaNivel" + i);
                } // fin for
                for (int i = 1; i < 10; i++)
                {
                    _ordenamientos.Add("CentroNivel" + i);
                } // fin for
            }
            else
            {
                _ordenamientos.Add("CuentaContableClave");
            } // fin if
            // Only detail content sorts by date, póliza type, number and Orden within each
            // account.
            if (_parametros.Contenido == 1)
            {
                _ordenamientos.Add("FechaMovimiento");
                _ordenamientos.Add("TipoPolizaClave");
                _ordenamientos.Add("Clave");
                _ordenamientos.Add("Orden");
            } // fin if
            // First sort; the month grouping below compares each row with the previous one, so
            // rows of one account and month must be adjacent.
            _datos = _datos.OrderBy(string.Join(",", _ordenamientos.ToArray())).ToList();

            // Agrupamos por meses
            if (_parametros.SubtotalesMes && !_parametros.SaldoAlFinal)
            {
                EnviarMensajeCliente(string.Format("Agrupando por Mes ..."), Convert.ToInt32(pr));
                pr += prTemporal;
                //Variable
                Int32 cuentaId = 0;
                Int32 mes = 0;
                Decimal debe = 0;
                Decimal haber = 0;
                MayorGeneralContabilidad poliza = null;
                List<MayorGeneralContabilidad> lista = new List<MayorGeneralContabilidad>();
                // Only rows with a póliza type and Clave above 0 count as movements, so summaries
                // are skipped. When the account Id or month differs from the previous movement, a
                // month row is emitted for the previous group before the current movement starts a
                // new one. The first movement only seeds cuentaId and mes, so no empty group is
                // emitted.
                foreach (dynamic _item in _datos)
                {
                    MayorGeneralContabilidad _polizaActual = (MayorGeneralContabilidad)_item;
                    if (!String.IsNullOrEmpty(_polizaActual.TipoPolizaClave) && _polizaActual.Clave > 0)
                    {
                        if (cuentaId == 0)
                        {
                            cuentaId = _polizaActual.CuentaContableId;
                            mes = _polizaActual.FechaMovimiento.Month;
                        } // fin if

                        if (cuentaId != _polizaActual.CuentaContableId || (cuentaId == _polizaActual.CuentaContableId && mes != _polizaActual.FechaMovimiento.Month))
                        {
                            // The month row is built from the group's last movement (poliza)
                            // passed through JsonManager's serialize and deserialize calls. It
                            // gets the next Id and, as its description, what
                            // Tools.ObtenerMesNombre returns for the movement's month.
                            MayorGeneralContabilidad _mgcClone = (MayorGeneralContabilidad)JsonManager.ConvertJsonToObject(typeof(MayorGeneralContabilidad), JsonManager.ConvertObjectToJSON(poliza));
                            _mgcClone.Id = numIteraciones;
                            numIteraciones++;
                            _mgcClone.CuentaContableNombre = Tools.ObtenerMesNombre(_mgcClone.FechaMovimiento.Month, false);
                            // Obtenemos el saldo al corte del mes anterior
                            SaldoMensualCapturaPoliza _cuentaSaldo = null;
                            // The balance row is the first in _polizas with the same account and
                            // the same center, or with no center when the month row has none; no
                            // match makes [0] throw.
                            if (_mgcClone.CentroCostoId > 0)
                            {
                                _cuentaSaldo = _polizas.Where(f => f.CentroCosto != null).Where(f => f.CuentaContable.Id == _mgcClone.CuentaContableId && f.CentroCosto.Id == _mgcClone.CentroCostoId).ToList()[0];
                            }
                            else
                            {
                                _cuentaSaldo = _polizas.Where(f => f.CuentaContable.Id == _mgcClone.CuentaContableId && f.CentroCosto == null).ToList()[0];
                            } // fin else
                            Decimal _debeSaldo = 0;
                            Decimal _haberSaldo = 0;
                            // The opening balance sums properties D00 through D(m-1) and H00
                            // through H(m-1), read by reflection, where m is the movement's month;
                            // for March it reads D00, D01 and D02. A missing property makes
                            // GetProperty return null and the GetValue call throw.
                            for (int _mes = 0; _mes < _mgcClone.FechaMovimiento.Month; _mes++)
                            {
                                _debeSaldo += Convert.ToDecimal(_cuentaSaldo.GetType().GetProperty("D" + _mes.ToString("0#")).GetValue(_cuentaSaldo, null));
                                _haberSaldo += Convert.ToDecimal(_cuentaSaldo.GetType().GetProperty("H" + _mes.ToString("0#")).GetValue(_cuentaSaldo, null));
                            } // fin for
                            // Naturaleza "D" gives debits minus credits, and "A" the reverse.
                            // Example for "D": D00 to D02 summing 150 and H00 to H02 summing 30
                            // give SaldoAnterior 120. Month debits 40 and credits 10 then give
                            // SaldoActual 150 + 40 - (30 + 10) = 150.
                            _mgcClone.SaldoAnterior = ((_mgcClone.CuentaContableNaturaleza == "D") ? (_debeSaldo - _haberSaldo) : (_haberSaldo - _debeSaldo));
                            _mgcClone.Debe = debe;
                            _mgcClone.Haber = haber;
                            _mgcClone.SaldoActual = ((_mgcClone.CuentaContableNaturaleza == "D") ? (_debeSaldo + debe - (_haberSaldo + haber)) : (_haberSaldo + haber - (_debeSaldo + debe)));
                            // The row is marked EsTitulo and EsMes, and its keys are set to "Z",
                            // 999999 and Orden 999999. With Contenido 1 these high values sort it
                            // after rows of the same date whose keys are lower in the second sort,
                            // and the type and number are cleared again after that sort.
                            _mgcClone.TipoPolizaClave = null;
                            _mgcClone.Clave = 0;
                            _mgcClone.EsTitulo = true;
                            _mgcClone.EsMes = true;
                            _mgcClone.Orden = 999999;
                            _mgcClone.Clave = 999999;
                            _mgcClone.TipoPolizaClave = "Z";
                            lista.Add(_mgcClone);
                            // Sums restart for the next group; the current movement is added right
                            // after.
                            debe = 0;
                            haber = 0;
                        } // fin if
                        debe += _polizaActual.Debe;
                        haber += _polizaActual.Haber;
                        cuentaId = _polizaActual.CuentaContableId;
                        mes = _polizaActual.FechaMovimiento.Month;
                        poliza = _polizaActual;
                    } // fin if
                } // fin foreach
                // The last group has no later change to trigger it, so it is emitted here with the
                // same steps. poliza stays null when there were no movements, and then no month
                // row is made.
                if (poliza != null)
                {
                    MayorGeneralContabilidad _mgcClone = (MayorGeneralContabilidad)JsonManager.ConvertJsonToObject(typeof(MayorGeneralContabilidad), JsonManager.ConvertObjectToJSON(poliza));
                    _mgcClone.Id = numIteraciones;
                    numIteraciones++;
                    _mgcClone.CuentaContableNombre = Tools.ObtenerMesNombre(_mgcClone.FechaMovimiento.Month, false);
                    // Obtenemos el saldo al corte del mes anterior
                    SaldoMensualCapturaPoliza _cuentaSaldo = null;
                    if (_mgcClone.CentroCostoId > 0)
                    {
                        _cuentaSaldo = _polizas.Where(f => f.CentroCosto != null).Where(f => f.CuentaContable.Id == _mgcClone.CuentaContableId && f.CentroCosto.Id == _mgcClone.CentroCostoId).ToList()[0];
                    }
                    else
                    {
                        _cuentaSaldo = _polizas.Where(f => f.CuentaContable.Id == _mgcClone.CuentaContableId && f.CentroCosto == null).ToList()[0];
                    } // fin else
                    Decimal _debeSaldo = 0;
                    Decimal _haberSaldo = 0;
                    for (int _mes = 0; _mes < _mgcClone.FechaMovimiento.Month; _mes++)
                    {
                        _debeSaldo += Convert.ToDecimal(_cuentaSaldo.GetType().GetProperty("D" + _mes.ToString("0#")).GetValue(_cuentaSaldo, null));
                        _haberSaldo += Convert.ToDecimal(_cuentaSaldo.GetType().GetProperty("H" + _mes.ToString("0#")).GetValue(_cuentaSaldo, null));
                    } // fin for
                    _mgcClone.SaldoAnterior = ((_mgcClone.CuentaContableNaturaleza == "D") ? (_debeSaldo - _haberSaldo) : (_haberSaldo - _debeSaldo));
                    _mgcClone.Debe = debe;
                    _mgcClone.Haber = haber;
                    _mgcClone.SaldoActual = ((_mgcClone.CuentaContableNaturaleza == "D") ? (_debeSaldo + debe - (_haberSaldo + haber)) : (_haberSaldo + haber - (_debeSaldo + debe)));
                    _mgcClone.TipoPolizaClave = null;
                    _mgcClone.Clave = 0;
                    _mgcClone.EsTitulo = true;
                    _mgcClone.EsMes = true;
                    _mgcClone.Orden = 999999;
                    _mgcClone.Clave = 999999;
                    _mgcClone.TipoPolizaClave = "Z";
                    lista.Add(_mgcClone);
                    debe = 0;
                    haber = 0;
                } // fin if
                // Month rows are appended at the end and put in place by the second sort.
                _datos.AddRange(lista);
            } // fin if

            // NombreReporte must not be null, or ToUpper throws. Prmtr is stored in session below
            // with the final rows, the title in upper case, Contenido as a string and the full
            // parameters as JSON.
            Prmtr.Titulo = _parametros.NombreReporte.ToUpper();
            Prmtr.TipoReporte = "true";
            Prmtr.Entidad = "rptMayorGeneral";
            Prmtr.Hql = "";
            Prmtr.OcultarEncabezados = _parametros.NoEncabezados;
            Prmtr.IsTotalesDetalles = _parametros.Contenido.ToString();
            Prmtr.NombrePantalla = "";
            Prmtr.NumeroCeros = "";
            //Guardamos la seleccion del usuario 
            Prmtr.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            Prmtr.Rango = _parametros.RangoFechas;

            // For non-detail content, rows flagged EsAuxiliar are dropped before output.
            if (_parametros.Contenido != 1)
            {
                _datos = _datos.Where(f => !f.EsAuxiliar).ToList();
            }
            // Eliminamos aquellas cuentas que anterior, debe, haber y actual se encuentren en ceros
            _datos = _datos.Where(f => !((f.SaldoAnterior == 0 && f.Debe == 0 && f.Haber == 0) && f.SaldoActual == 0)).ToList();
            // A second sort with the same keys places the appended month rows and restores order
            // after filtering.
            _datos = _datos.OrderBy(string.Join(",", _ordenamientos.ToArray())).ToList();

            // Verificamos si es saldo al final
            if (_parametros.SubtotalesMes && !_parametros.SaldoAlFinal)
            {
                // Month rows lose their "Z" and 999999 keys here, so the CSV writer treats them as
                // non-movement rows: no póliza text, SaldoAnterior instead of a date, and no share
                // in the grand total. Orden stays at 999999.
                foreach (MayorGeneralContabilidad mgc in _datos.Where(f => f.EsMes))
                {
                    mgc.TipoPolizaClave = null;
                    mgc.Clave = 0;
                } // fin foreach
            } // fin if

            // Verificamos si es saldo al final
            if (_parametros.SaldoAlFinal)
            {
                List<MayorGeneralContabilidad> _mgcForma = new List<MayorGeneralContabilidad>();
                // With SaldoAlFinal, OrdenarSaldoFinalMayor rebuilds the rows into a new list that
                // replaces _datos; the month grouping above is skipped in that case.
                _mgcForma = OrdenarSaldoFinalMayor(_mgcForma, _datos, 1, _parametros);
                _datos = _mgcForma;
            } // fin if

            Prmtr.ListObject = _datos;
            // Guardamos la información
            String _racimoClave = Guid.NewGuid().ToString();
            // The file goes into RespaldoBD under the application base directory, which is created
            // if missing (CreateDirectory returns the existing folder otherwise). A new GUID as
            // its name gives each run its own file, and _archivoParaWeb is the same file as a
            // relative web path.
            String _archivo = System.IO.Path.Combine(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD")).FullName, _racimoClave + ".csv");
            String _archivoParaWeb = String.Format("{0}{1}.csv", @"RespaldoBD/", _racimoClave);
            // debeTemporal and haberTemporal sum only rows with Clave above 0, and these feed the
            // grand total line.
            Decimal debeTemporal = 0;
            Decimal haberTemporal = 0;
            Decimal debeSubtotal = 0;
            Decimal haberSubtotal = 0;
            Decimal debeTotal = 0;
            Decimal haberTotal = 0;
            FileStream fs = new FileStream(_archivo, FileMode.Create);
            // Text is written in Windows code page 1252, so the accented header and names are
            // stored as single bytes.
            StreamWriter sr = new StreamWriter(fs, Encoding.GetEncoding(1252));
            sr.WriteLine(String.Format("Cuenta,Centro,Descripción,Póliza,Saldo Anterior,Debe,Haber,SaldoActual,ReferenciaConciliacion"));
            // padre holds the name of the latest level-1 row; when EsCALNORIA() is true, deeper
            // rows print it in the Centro column instead of their center clave.
            string padre = "";
            foreach (MayorGeneralContabilidad _item in _datos)
            {
                if (_item.CuentaContableNivel == 1)
                {
                    // Double quotes become spaces because names are written inside a quoted CSV
                    // field.
                    padre = _item.CuentaContableNombre.Replace("\"", " ");
                }
                if (_item.Clave > 0)
                {
                    debeTemporal += _item.Debe;
                    haberTemporal += _item.Haber;
                }
                // Movement rows (Clave above 0) show type plus number, so TipoPolizaClave X with
                // Clave 15 gives X15, and put their date as dd/MM/yyyy in the Saldo Anterior
                // column. Other rows leave Póliza empty and print SaldoAnterior with two decimals.
                sr.WriteLine(String.Format(@"{0},{1},""{2}"",{3},{4},{5},{6},{7},""{8}""", _item.CuentaContableClave, ((EsCALNORIA() && _item.CuentaContableNivel > 1) ? padre : _item.CentroCostoClave), _item.CuentaContableNombre.Replace("\"", " "), ((_item.Clave > 0) ? String.Format("{0}{1}", _item.TipoPolizaClave, _item.Clave) : ""), ((_item.Clave > 0) ? _item.FechaMovimiento.ToString("dd/MM/yyyy") : _item.SaldoAnterior.ToString("0.00")), _item.Debe, _item.Haber, _item.SaldoActual, _item.ReferenciaConciliacion));
            } // fin foreach
            // The closing line puts the label in the Póliza column and the movement sums under
            // Debe and Haber; the other columns are empty quoted strings.
            sr.WriteLine(@"""""" + "," + @"""""," + @"""""," + @"G r a n  T O T A L," + @"""""," + debeTemporal + "," + haberTemporal + "," + @"""""");
            // Closing flushes the writer and releases the file before its path is published in
            // session.
            sr.Close();
            // Variable de session
            HttpContext.Current.Session["ArchivoExcelMayor"] = _archivoParaWeb; // Guarda la información del archivo a exportar.
            HttpContext.Current.Session["ImpresionParametros"] = Prmtr; // Guarda la información del archivo a exportar.
            HttpContext.Current.Session["ObtenerRelacionesAnaliticas"] = false;
            // The final message sends progress 100 whatever value pr has reached.
            EnviarMensajeCliente(String.Format("Mostrando Reporte..."), 100);
        }
    }
}
