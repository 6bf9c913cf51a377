/*
 * Builds the rows of a balance report and stores them, with the print settings, in the web
 * session. Each row has a total column and twelve monthly columns. ObtenerBalance reads
 * per-account figures through the data access object and sorts them by heading, sub-heading,
 * sub-sub-heading and account order. It folds them into BalanceContabilidad lines, either one per
 * company, branch and account or one per account across all of them, depending on Orden. Accounts
 * for which AplicaResultadoEjercicio holds also feed a separate "RESULTADO DEL EJERCICIO" line
 * whose amounts come from ObtenerResultadoEjercicioSQL. The result reaches callers only through
 * Session["ImpresionParametros"] and the PiePagina value written back into the parameters.
 */
using NHibernate;
using NHibernate.Criterion;

using System;

using System.Collections.Generic;

using System.Data;

using System.Linq.Expressions;



using VelleLio.Base.Data;

using VelleLio.Base.Utils;

using VelleLio.Base.View;

using VelleLio.Infraestructure.Core.BusinessInterfaces;

using Spring.Context;

using Spring.Context.Support;

using Spring.Transaction.Interceptor;

using SuperADMINISTRADOR.Core;

using SuperADMINISTRADOR.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core.DataInterfaces;

using System.Linq;

using System.Text;

using System.Data.Common;

using System.Data.SqlClient;


using System.Web;

using System.Transactions;

using SuperADMINISTRADOR.Validation;



namespace SuperADMINISTRADOR.Web.Models

{
    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, System.Int32>, IServiciosSaldoMensualCapturaPoliza

    {

        #region Movimientos Sin Barra de Botones

        /// <summary>
        /// The monthly balance (Contenido 1), which ObtenerBalance builds (its year-to-date column); the message the
        /// client shows before opening the report is empty.
        /// </summary>
        public string ObtenerBalance_SQL(rptBalanceUI _parametros)
        {
            // The report data goes back only through the session entry and _parametros.PiePagina
            // that ObtenerBalance sets, not through the return value.
            ObtenerBalance(_parametros);
            return "";
        }



        /// <summary>
        /// Fills Session["ImpresionParametros"] with a ParametrosReporteDTO whose ListObject holds
        /// the balance lines. Contenido selects what the monthly columns hold: 1 leaves the monthly
        /// result-of-year amounts at zero, and 3 divides them by a thousand and passes isPromedio
        /// for the per-month account amounts. Orden 1 splits lines by company and branch. It needs
        /// a current HttpContext and a current transaction for sm.currentDataBase.
        /// </summary>
        public void ObtenerBalance(rptBalanceUI _parametros)

        {

            // Each service is resolved by name from the Spring context and cast to its interface,
            // so a misconfigured name fails here before any data is read.
            Spring.Context.IApplicationContext context = ContextRegistry.GetContext();

            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            IServiciosRubroTotal serviciosRubroTotal = (IServiciosRubroTotal)context.GetObject("ServiciosRubroTotal");

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            IServiciosPiePaginaBalanceEstado serviciosPiePaginaBalanceEstado = (IServiciosPiePaginaBalanceEstado)context.GetObject("ServiciosPiePaginaBalanceEstado");

            // The transaction is cast to SqlTransaction so it can be handed to both the DAO query
            // and the raw script query further down; it is neither committed nor ended in this
            // method.
            System.Data.SqlClient.SqlTransaction tran = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // p collects the print settings; it is only published at the end, after ListObject and
            // Seleccion are filled.
            var p = new ParametrosReporteDTO();

            var movimientos = new List<BalanceContabilidad>();

            // Contenido 3 turns on the isPromedio flag passed to ObtenerImporteBalance for months
            // 1 to 12, never for the opening column.
            bool isPromedio = _parametros.Contenido == 3;

            // maxPeriodo 13 exceeds every month index 1 to 12 used below, so each monthly column
            // is computed rather than set to 0.
            int maxPeriodo = 13;



            // NombreReporte is upper-cased for the title and must not be null.
            p.Titulo = _parametros.NombreReporte.ToUpper();

            p.TipoReporte = "true";

            p.Entidad = "rptBalance";

            p.Hql = "";

            p.OcultarEncabezados = false;

            // Contenido travels as text, for example "3", in IsTotalesDetalles.
            p.IsTotalesDetalles = _parametros.Contenido.ToString();

            p.NombrePantalla = "";



            p.NumeroCeros = "";

            p.Rango = _parametros.RangoFechas;

            // The flag is negated: NoImprimirFechaHora true means no date and time are printed.
            p.ImprimirFechaHora = !(_parametros.NoImprimirFechaHora);





            // Rows come from the DAO on the shared transaction. The statement that follows drops
            // accounts with no RubroTotal and sorts by heading, sub-heading and sub-sub-heading
            // Clave, using 0 for a missing level, then by OrdenRubro. Rows without a sub-heading
            // therefore come ahead of those with one under the same heading. This order decides
            // which result accounts are consecutive for the placement of the result line below.
            var movimientosBD = _DAO_SQL.ObtenerBalanceResultado(_parametros, true, tran);



            //se convierten en lista para poder ser odenados

            movimientosBD = movimientosBD

                    .Where(f => f.CuentaContable.RubroTotal != null)

                    .OrderBy(f => f.CuentaContable.RubroTotal.Clave)

                    .ThenBy(f => f.CuentaContable.Subrubrosubtotal != null ? f.CuentaContable.Subrubrosubtotal.Clave : 0)

                    .ThenBy(f => f.CuentaContable.Subsubrubro != null ? f.CuentaContable.Subsubrubro.Clave : 0)

                    .ThenBy(f => f.CuentaContable.OrdenRubro)

                    .ToList();





            // Only headings whose BalanceResultado has Clave 1 are kept, in ascending Clave. Any
            // account whose heading is missing from this set makes the rubrosOrden lookup in the
            // loop throw KeyNotFoundException.
            var rubrosTotales = serviciosRubroTotal.FindAll()

                    .Where(f => f.BalanceResultado.Clave == 1).OrderBy(f => f.Clave)

                    .ToList();

            // This maps a heading Id to its position in Clave order, from 1 as the account kinds
            // count (Catalogo.TipoCuenta: ACTIVO 1, then liabilities and capital), which
            // ObtenerImporteBalance reads to take the balance's side. The position is stored in
            // CuentaContableNaturaleza. For example, headings with Clave 10, 20 and 30 map to 1, 2
            // and 3.
            var rubrosOrden = new Dictionary<int, int>();

            // Dictionary.Add throws on a repeated Id, so each heading must appear once in
            // rubrosTotales.
            for (int i = 0; i < rubrosTotales.Count; i++)

            {

                rubrosOrden.Add(rubrosTotales[i].Id, i + 1);

            }





            // Companies only serve to split the DAO rows; each pass handles the rows whose
            // Empresa.Id equals that company's Id.
            var empresas = serviciosEmpresa.ObtenerEmpresasIdClaveNombre();



            foreach (var _emp in empresas)

            {



              

                // This default result of the year uses the company and branch from _parametros,
                // not _emp, with FechaFin as the period. With Orden 1 every use of r comes after
                // the reload inside the row loop, so this value matters only for other orders.
                decimal r = this.ObtenerResultadoEjercicioSQL(_parametros.Anio, _parametros.FechaFin, _parametros.InlcuirExtraLibro, _parametros.Empresa, _parametros.Sucursal);

                decimal rim01 = 0;

                decimal rim02 = 0;

                decimal rim03 = 0;

                decimal rim04 = 0;

                decimal rim05 = 0;

                decimal rim06 = 0;

                decimal rim07 = 0;

                decimal rim08 = 0;

                decimal rim09 = 0;

                decimal rim10 = 0;

                decimal rim11 = 0;

                decimal rim12 = 0;



                // The list receives copies of the zero decimals, so only the list is updated below
                // and the rimNN variables stay 0; list index 0 is period 1.
                List<decimal> rim_lv_movs = new List<decimal>() { rim01, rim02, rim03, rim04, rim05, rim06, rim07, rim08, rim09, rim10, rim11, rim12 };



                // With Contenido 1 the monthly result amounts stay 0 and only r, the total column,
                // is filled.
                if (_parametros.Contenido != 1)

                {

                    for (int p01 = 1; p01 < 13; p01++)

                    {

                        // One query per period 1 to 12, each passing the month number where
                        // FechaFin was passed for the total.
                        decimal mv = this.ObtenerResultadoEjercicioSQL(_parametros.Anio, p01, _parametros.InlcuirExtraLibro, _parametros.Empresa, _parametros.Sucursal);



                        if (_parametros.Contenido == 3)

                        {

                            // With Contenido 3 monthly result amounts are shown in thousands, so
                            // 125000 becomes 125; r itself is not divided.
                            mv = mv / 1000;

                        }

                        rim_lv_movs[p01 - 1] = mv;

                    }



                }



                // Declared per company, so each company starts without a result line. With Orden
                // other than 1 it is not rebuilt once set, so the result amounts are added once
                // per company. With Orden 1 each result account clears it, so within a run of
                // consecutive result accounts only the line built for the last one is added.
                BalanceContabilidad linearesultado = null;

                // movimientosEmpresa keeps the sorted order of movimientosBD, which the look-ahead
                // to the next row relies on.
                var movimientosEmpresa = movimientosBD.Where(f => f.Empresa.Id == _emp.Id).ToList();

                foreach (var _mov in movimientosEmpresa)

                {



                    //en este IF de calcular el temporal del resultado



                    bool isresultado = AplicaResultadoEjercicio(_mov.CuentaContable);



                    // With Orden 1 the result of the year is reloaded for this row's own company
                    // and branch Clave, passed as text, and linearesultado is cleared so a fresh
                    // line is built for it.
                    if (_parametros.Orden == 1 && isresultado)

                    {

                        r = this.ObtenerResultadoEjercicioSQL(_parametros.Anio, _parametros.FechaFin, _parametros.InlcuirExtraLibro, _mov.Empresa.Clave.ToString(), _mov.Sucursal.Clave.ToString());

                        if (_parametros.Contenido != 1)

                        {

                            for (int p01 = 1; p01 < 13; p01++)

                            {

                                decimal mv = this.ObtenerResultadoEjercicioSQL(_parametros.Anio, p01, _parametros.InlcuirExtraLibro, _mov.Empresa.Clave.ToString(), _mov.Sucursal.Clave.ToString());



                                if (_parametros.Contenido == 3)

                                {

                                    mv = mv / 1000;

                                }

                                rim_lv_movs[p01 - 1] = mv;

                            }



                        }



                        linearesultado = null;



                    }

                    // ordenRubro is the heading's 1-based position; it is passed to
                    // ObtenerImporteBalance and stored as CuentaContableNaturaleza.
                    int ordenRubro = rubrosOrden[_mov.CuentaContable.RubroTotal.Id];



                    List<decimal> importeBalance = new List<decimal>();



                    // importeBalance has 13 entries. Index 0 is computed from FechaInicio without
                    // isPromedio, and indices 1 to 12 are the amounts of periods 1 to 12, matching
                    // Importe01 to Importe12.
                    for (int i1 = 0; i1 <= 12; i1++)

                    {

                        if (i1 == 0)

                        {

                            importeBalance.Add(this.ObtenerImporteBalance(_parametros.FechaInicio, _mov, ordenRubro, false));

                        }

                        else

                        {

                            importeBalance.Add(maxPeriodo > i1 ? this.ObtenerImporteBalance(i1, _mov, ordenRubro, isPromedio) : 0);

                        }

                    }



                    BalanceContabilidad linea = null;

                    // Orden 1 keeps one line per company, branch and account. Any other Orden keys
                    // by account alone, so the same account from different companies and branches
                    // sums into one line that keeps the company and branch of the row that created
                    // it.
                    if (_parametros.Orden == 1)

                    {

                        // A line is reused only when exactly one match exists; otherwise a new
                        // line is appended.
                        if (movimientos.Where(f => f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id && f.CuentaContableId == _mov.CuentaContable.Id).ToList().Count == 1)

                        {

                            linea = movimientos.Where(f => f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id && f.CuentaContableId == _mov.CuentaContable.Id).ToList()[0];

                        }

                    }

                    else

                    {

                        if (movimientos.Where(f => f.CuentaContableId == _mov.CuentaContable.Id).ToList().Count == 1)

                        {

                            linea = movimientos.Where(f => f.CuentaContableId == _mov.CuentaContable.Id).ToList()[0];

                        }

                    }



                    if (linea != null)

                    {

                        linea.Importe += importeBalance[0];

                        linea.Importe01 += importeBalance[1];

                        linea.Importe02 += importeBalance[2];

                        linea.Importe03 += importeBalance[3];

                        linea.Importe04 += importeBalance[4];

                        linea.Importe05 += importeBalance[5];

                        linea.Importe06 += importeBalance[6];

                        linea.Importe07 += importeBalance[7];

                        linea.Importe08 += importeBalance[8];

                        linea.Importe09 += importeBalance[9];

                        linea.Importe10 += importeBalance[10];

                        linea.Importe11 += importeBalance[11];

                        linea.Importe12 += importeBalance[12];

                    }

                    else

                    {

                        // CuentaContableClave takes LineaImpresion and Orden takes OrdenRubro. The
                        // heading fields fall back to 0 or "" when a level is null, although
                        // RubroTotal is always set after the filter above.
                        movimientos.Add(new BalanceContabilidad

                        {

                            EmpresaId = _mov.Empresa.Id,

                            EmpresaClave = _mov.Empresa.Clave,

                            EmpresaNombre = _mov.Empresa.Nombre,

                            SucursalId = _mov.Sucursal.Id,

                            SucursalClave = _mov.Sucursal.Clave,

                            SucursalNombre = _mov.Sucursal.Nombre,

                            RubroId = _mov.CuentaContable.RubroTotal == null ? 0 : _mov.CuentaContable.RubroTotal.Id,

                            RubroClave = _mov.CuentaContable.RubroTotal == null ? 0 : _mov.CuentaContable.RubroTotal.Clave,

                            RubroNombre = _mov.CuentaContable.RubroTotal == null ? "" : _mov.CuentaContable.RubroTotal.Nombre,

                            SubRubroId = _mov.CuentaContable.Subrubrosubtotal == null ? 0 : _mov.CuentaContable.Subrubrosubtotal.Id,

                            SubRubroClave = _mov.CuentaContable.Subrubrosubtotal == null ? 0 : _mov.CuentaContable.Subrubrosubtotal.Clave,

                            SubRubroNombre = _mov.CuentaContable.Subrubrosubtotal == null ? "" : _mov.CuentaContable.Subrubrosubtotal.Nombre,

                            SubSubRubroId = _mov.CuentaContable.Subsubrubro == null ? 0 : _mov.CuentaContable.Subsubrubro.Id,

                            SubSubRubroClave = _mov.CuentaContable.Subsubrubro == null ? 0 : _mov.CuentaContable.Subsubrubro.Clave,

                            SubSubRubroNombre = _mov.CuentaContable.Subsubrubro == null ? "" : _mov.CuentaContable.Subsubrubro.Nombre,

                            CuentaContableId = _mov.CuentaContable.Id,

                            CuentaContableClave = _mov.CuentaContable.LineaImpresion,

                            CuentaContableNombre = _mov.CuentaContable.Nombre,

                            CuentaContableNaturaleza = ordenRubro,

                            Orden = _mov.CuentaContable.OrdenRubro,

                            Importe = importeBalance[0],

                            Importe01 = importeBalance[1],

                            Importe02 = importeBalance[2],

                            Importe03 = importeBalance[3],

                            Importe04 = importeBalance[4],

                            Importe05 = importeBalance[5],

                            Importe06 = importeBalance[6],

                            Importe07 = importeBalance[7],

                            Importe08 = importeBalance[8],

                            Importe09 = importeBalance[9],

                            Importe10 = importeBalance[10],

                            Importe11 = importeBalance[11],

                            Importe12 = importeBalance[12],

                        });

                    }



                    // A result account contributes both its own line above and the RESULTADO DEL
                    // EJERCICIO line.
                    if (isresultado)

                    {

                        if (linearesultado == null)

                        {

                            // _lv_riPromedio mirrors the importeBalance layout: index 0 is the
                            // total r and indices 1 to 12 hold the monthly result amounts. For
                            // example, rim_lv_movs[0] (period 1) lands at index 1 and goes to
                            // Importe01.
                            var _lv_riPromedio = new List<decimal>();

                            _lv_riPromedio.Add(r);

                            for (int p01 = 0; p01 < 12; p01++)

                            {

                                // p01 - 1 is at most 10, below maxPeriodo, so every month is
                                // copied.
                                _lv_riPromedio.Add(maxPeriodo > (p01 - 1) ? rim_lv_movs[p01] : 0);

                            }

                            if (_parametros.Orden != 1)

                            {

                                // For orders other than 1, an existing line is looked up by name
                                // and by a clave equal to the text of Int32.MaxValue,
                                // "2147483647"; the result lines built below use "3999" as their
                                // clave.
                                if (movimientos.Where(f => f.CuentaContableClave == Int32.MaxValue.ToString() && f.CuentaContableNombre == "RESULTADO DEL EJERCICIO").ToList().Count == 1)

                                {

                                    linearesultado = movimientos.Where(f => f.CuentaContableClave == Int32.MaxValue.ToString() && f.CuentaContableNombre == "RESULTADO DEL EJERCICIO").ToList()[0];

                                }

                            }

                            if (linearesultado != null)

                            {

                                linearesultado.Importe += _lv_riPromedio[0];

                                linearesultado.Importe01 += _lv_riPromedio[1];

                                linearesultado.Importe02 += _lv_riPromedio[2];

                                linearesultado.Importe03 += _lv_riPromedio[3];

                                linearesultado.Importe04 += _lv_riPromedio[4];

                                linearesultado.Importe05 += _lv_riPromedio[5];

                                linearesultado.Importe06 += _lv_riPromedio[6];

                                linearesultado.Importe07 += _lv_riPromedio[7];

                                linearesultado.Importe08 += _lv_riPromedio[8];

                                linearesultado.Importe09 += _lv_riPromedio[9];

                                linearesultado.Importe10 += _lv_riPromedio[10];

                                linearesultado.Importe11 += _lv_riPromedio[11];

                                linearesultado.Importe12 += _lv_riPromedio[12];

                            }

                            else

                            {

                                // The new result line takes its headings from the current row,
                                // with a fixed Id, clave and Orden of 3999, so it sorts after
                                // accounts with a smaller OrdenRubro under the same headings.
                                linearesultado = new BalanceContabilidad

                                {

                                    EmpresaId = _mov.Empresa.Id,

                                    EmpresaClave = _mov.Empresa.Clave,

                                    EmpresaNombre = _mov.Empresa.Nombre,

                                    SucursalId = _mov.Sucursal.Id,

                                    SucursalClave = _mov.Sucursal.Clave,

                                    SucursalNombre = _mov.Sucursal.Nombre,

                                    RubroId = _mov.CuentaContable.RubroTotal == null ? 0 : _mov.CuentaContable.RubroTotal.Id,

                                    RubroClave = _mov.CuentaContable.RubroTotal == null ? 0 : _mov.CuentaContable.RubroTotal.Clave,

                                    RubroNombre = _mov.CuentaContable.RubroTotal == null ? "" : _mov.CuentaContable.RubroTotal.Nombre,

                                    SubRubroId = _mov.CuentaContable.Subrubrosubtotal == null ? 0 : _mov.CuentaContable.Subrubrosubtotal.Id,

                                    SubRubroClave = _mov.CuentaContable.Subrubrosubtotal == null ? 0 : _mov.CuentaContable.Subrubrosubtotal.Clave,

                                    SubRubroNombre = _mov.CuentaContable.Subrubrosubtotal == null ? "" : _mov.CuentaContable.Subrubrosubtotal.Nombre,

                                    SubSubRubroId = _mov.CuentaContable.Subsubrubro == null ? 0 : _mov.CuentaContable.Subsubrubro.Id,

                                    SubSubRubroClave = _mov.CuentaContable.Subsubrubro == null ? 0 : _mov.CuentaContable.Subsubrubro.Clave,

                                    SubSubRubroNombre = _mov.CuentaContable.Subsubrubro == null ? "" : _mov.CuentaContable.Subsubrubro.Nombre,

                                    CuentaContableId = 3999,

                                    CuentaContableClave = "3999",

                                    CuentaContableNombre = "RESULTADO DEL EJERCICIO",

                                    CuentaContableNaturaleza = ordenRubro,

                                    Orden = 3999,

                                    Importe = _lv_riPromedio[0],

                                    Importe01 = _lv_riPromedio[1],

                                    Importe02 = _lv_riPromedio[2],

                                    Importe03 = _lv_riPromedio[3],

                                    Importe04 = _lv_riPromedio[4],

                                    Importe05 = _lv_riPromedio[5],

                                    Importe06 = _lv_riPromedio[6],

                                    Importe07 = _lv_riPromedio[7],

                                    Importe08 = _lv_riPromedio[8],

                                    Importe09 = _lv_riPromedio[9],

                                    Importe10 = _lv_riPromedio[10],

                                    Importe11 = _lv_riPromedio[11],

                                    Importe12 = _lv_riPromedio[12],

                                };



                            }

                        }



                        // IndexOf gives this row's position so the next row can be inspected; the
                        // result line is placed only after the last result account of a
                        // consecutive run.
                        int i = movimientosEmpresa.IndexOf(_mov);

                        if ((i + 1) < movimientosEmpresa.Count)

                        {

                            var _mov1 = movimientosEmpresa[i + 1];

                            if (!AplicaResultadoEjercicio(_mov1.CuentaContable))

                            {

                                // Remove before Add moves the line to the end of movimientos
                                // rather than adding the same object twice. For example, result
                                // accounts at positions 4 and 5 followed by an ordinary account at
                                // 6 place the line once, while row 5 is handled.
                                if (movimientos.Contains(linearesultado))

                                {

                                    movimientos.Remove(linearesultado);

                                }

                                movimientos.Add(linearesultado);

                            }



                        }

                        else

                        {

                            // When the company's last row is a result account, the result line is
                            // always placed.
                            if (movimientos.Contains(linearesultado))

                            {

                                movimientos.Remove(linearesultado);

                            }

                            movimientos.Add(linearesultado);

                        }



                    }



                }// termina foreach _mov





            }



            //obtener el resultado del ejercicio de la empresa

            //primero por empresa y sucursal en que se realzio el movimiento de extraordinario



            if (_parametros.Orden == 1)

            {

                // With Orden 1 every company and branch pair present in movimientos is checked for
                // a result line built from a script.
                var _lv_ids_empresas = movimientos.Select(f => f.EmpresaId).Distinct().ToList();



                foreach (var _idEmpresa in _lv_ids_empresas)

                {

                    var _lv_ids_sucursales = movimientos.Where(f => f.EmpresaId == _idEmpresa).Select(f => f.SucursalId).Distinct().ToList();

                    foreach (var _idSucursal in _lv_ids_sucursales)

                    {

                        // _lv_impBalances holds the lines already built for the pair; the script
                        // path runs only when it is empty.
                        var _lv_impBalances = movimientos.Where(f => f.EmpresaId == _idEmpresa && f.SucursalId == _idSucursal).ToList();

                        if (_lv_impBalances.Count == 0)

                        {

                            // The script file is read from Scripts\Contabilidad under the
                            // application base directory on each pass that needs it.
                            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Contabilidad\\ResultadoDelEjercicioSucursal.sql";

                            string script1 = VelleLio.Base.Utils.Tools.LeerArchivo(path);



                            // The @@EmpresaId and @@SucursalId placeholders are replaced by the
                            // numeric Ids as plain text before the query runs on the shared
                            // transaction.
                            var _idsql = script1.Replace("@@EmpresaId", _idEmpresa.ToString()).Replace("@@SucursalId", _idSucursal.ToString());





                            DataTable SQLDT = serviciosBaseDatos.ObtenerDataTable(tran, _idsql);



                            if (SQLDT.Rows.Count > 0)

                            {

                                // Only the first returned row is used.
                                DataRow datos = SQLDT.Rows[0];



                                // Column 6 is the heading Id; it must be a key of rubrosOrden or
                                // the indexer throws.
                                var RubroOrden = rubrosOrden[Convert.ToInt32(datos[6])];



                                // Columns 0 to 14 fill company, branch and the three heading
                                // levels as Id, Clave and Nombre triples. Convert.ToInt32 throws
                                // on DBNull, so the numeric columns must not be null.
                                var resultadoEjercicio = new BalanceContabilidad

                                {

                                    EmpresaId = Convert.ToInt32(datos[0]),

                                    EmpresaClave = Convert.ToInt32(datos[1]),

                                    EmpresaNombre = datos[2].ToString(),

                                    SucursalId = Convert.ToInt32(datos[3]),

                                    SucursalClave = Convert.ToInt32(datos[4]),

                                    SucursalNombre = datos[5].ToString(),

                                    RubroId = Convert.ToInt32(datos[6]),

                                    RubroClave = Convert.ToInt32(datos[7]),

                                    RubroNombre = datos[8].ToString(),

                                    SubRubroId = Convert.ToInt32(datos[9]),

                                    SubRubroClave = Convert.ToInt32(datos[10]),

                                    SubRubroNombre = datos[11].ToString(),

                                    SubSubRubroId = Convert.ToInt32(datos[12]),

                                    SubSubRubroClave = Convert.ToInt32(datos[13]),

                                    SubSubRubroNombre = datos[14].ToString(),

                                    CuentaContableId = 3999,

                                    CuentaContableClave = "3999",

                                    CuentaContableNombre = "RESULTADO DEL EJERCICIO",

                                    CuentaContableNaturaleza = RubroOrden,

                                    Orden = 3999

                                };



                                // Only the total column is filled here; Importe01 to Importe12 are
                                // not set.
                                resultadoEjercicio.Importe = this.ObtenerResultadoEjercicioSQL(_parametros.Anio, _parametros.FechaFin, _parametros.InlcuirExtraLibro, resultadoEjercicio.EmpresaClave.ToString(), resultadoEjercicio.SucursalClave.ToString());



                                movimientos.Add(resultadoEjercicio);





                            }



                        }



                    }

                }

            }





            StringBuilder sort = new StringBuilder();

            string _tipoOrden = "asc";



            if (_parametros.Orden == 1)

            {

                // With Orden 1 the sort text is "EmpresaId asc, SucursalId asc, RubroClave asc,
                // SubRubroClave asc, SubSubRubroClave asc, Orden asc "; otherwise it begins at
                // RubroClave.
                sort.Append(string.Format("{0} {1}, {2} {1}, ", "EmpresaId", _tipoOrden, "SucursalId"));

            }



            sort.Append(string.Format("{0} {1}, {2} {1}, {3} {1}, {4} {1} ", "RubroClave", _tipoOrden, "SubRubroClave", "SubSubRubroClave", "Orden"));



            // This sort sets the final order of lines. Result lines with Orden 3999 come after
            // accounts with a smaller Orden in the same heading group.
            movimientos = OrderByHelper.OrderBy(movimientos, sort.ToString()).ToList();





            //agrergar piepagina balance estado



            if (movimientos.Count > 0)

            {

                // The footer is taken for the first sorted line's company, with 1 as the second
                // argument, before zero lines are removed. Its TextoHTML is read directly, so the
                // call must return a footer.
                var piePagina = serviciosPiePaginaBalanceEstado.ObtenerPiePagina(movimientos[0].EmpresaId, 1);

                _parametros.PiePagina = piePagina.TextoHTML;

            }



            // A line is dropped when its thirteen amounts sum to zero, not only when each one is
            // zero: Importe 100 with Importe01 -100 also drops it.
            movimientos = movimientos.Where(f => f.Importe + f.Importe01 + f.Importe02 + f.Importe03 + f.Importe04 + f.Importe05 + f.Importe06 + f.Importe07 + f.Importe08 + f.Importe09 + f.Importe10 + f.Importe11 + f.Importe12 != 0).ToList();



            p.ListObject = movimientos.ToList<object>();



            // Seleccion serializes _parametros after PiePagina has been set, so the footer text
            // travels in the JSON as well.
            p.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);



            // The DTO replaces any earlier value stored under this session key.
            HttpContext.Current.Session["ImpresionParametros"] = p;



        }



        #endregion





    }

}
