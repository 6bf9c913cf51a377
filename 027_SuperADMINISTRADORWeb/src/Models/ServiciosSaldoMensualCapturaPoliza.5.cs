/*
 * Builds the rows of a trial-balance report from monthly account balances and hands them on
 * through the session key "ImpresionParametros", wrapped in a ParametrosReporteDTO. When Contenido
 * is positive, balance entities come from _DAO_SQL. They are folded into one row per account, or
 * per company, branch and account when Orden is 1, using one of five column layouts that Contenido
 * picks. Otherwise a SQL script is read from disk and filled in by text replacement. It is run
 * through the ServiciosBaseDatos service, and the result rows it returns are mapped by column
 * position. Both paths then share the zero-row filter, the sort and the session write.
 */
#region Librerias a utilizar.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;

using EntityExpr = NHibernate.Criterion.Expression;

using System.Data.SqlClient;
using NHibernate;
using System.ServiceModel;
using System.Web;
using VelleLio.Base.Utils;
using System.Web.Mvc;
using VelleLio.Base.Security;

#region Exportar Excel Open XML
#endregion

using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.View;
#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, IServiciosSaldoMensualCapturaPoliza
    {
        #region "Reportes"
        /// <summary>
        /// Returns nothing: its only output is the session entry written at the end, so it needs a
        /// live HttpContext.Current. _parametros supplies the layout (Contenido), the grouping
        /// (Orden), the month range (FechaInicio, FechaFin), the year and the filter text. On the
        /// script path StrWhere is rewritten in place, so the caller's object is changed.
        /// </summary>
        public void ObtenerBalanzaComprobacion(rptBalanzaComprobacionUI _parametros)
        {
            // Only Titulo, IsTotalesDetalles, Seleccion, Rango and, at the end, ListObject take
            // values from the request; the other settings are fixed for this report.
            ParametrosReporteDTO _entPar = new ParametrosReporteDTO();
            // Accumulates the report rows. The lookups below expect at most one row per grouping
            // key, which holds because a row is added only when no match is found.
            List<BalanzaComprobacionReporte> BalanzaComprobacionReporteData = new List<BalanzaComprobacionReporte>();
            // Transaction for sm.currentDataBase, passed to _DAO_SQL so the balance query runs
            // inside it; the script path asks for its own transaction when it runs the query.
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            _entPar.Titulo = _parametros.NombreReporte.ToUpper();
            _entPar.TipoReporte = "true";
            _entPar.Entidad = "rptBalanzaComprobacion";
            _entPar.Hql = "";
            _entPar.OcultarEncabezados = false;
            // The layout number is stored as text, so Contenido 3 becomes "3".
            _entPar.IsTotalesDetalles = _parametros.Contenido.ToString();
            _entPar.NombrePantalla = "";
            _entPar.NumeroCeros = "";
            // The whole parameter object is serialized to JSON, so the full selection is kept with
            // the report settings.
            _entPar.Seleccion = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(_parametros);
            _entPar.Rango = _parametros.RangoFechas;
            // A positive Contenido selects in-memory aggregation of entities; zero or a negative
            // value goes to the SQL script path.
            if (_parametros.Contenido > 0)
            {
                // Several returned entities can share CuentaContable.Id, and the lookup in each
                // layout merges them into a single row.
                List<SaldoMensualCapturaPoliza> Lista = _DAO_SQL.ObtenerBalanzaComprobacion(_parametros, transaction);
                foreach (SaldoMensualCapturaPoliza _mov in Lista)
                {
                    // Four amounts per entity. The *PrimerMes pair feeds the prior-balance columns
                    // and the *MesActual pair feeds Debe and Haber. Deudor goes to the debit side
                    // and Acreedor to the credit side.
                    decimal SaldoInicialDeudorPrimerMes = 0, SaldoInicialAcreedorPrimerMes = 0, SaldoInicialDeudorMesActual = 0, SaldoInicialAcreedorMesActual = 0;
                    // SaldoAnterior takes the side flag (true gives the amount used as debit,
                    // false the credit one) and FechaInicio. SaldoPeriodo takes the same flag and
                    // both ends of the month range. Layout 3 replaces the first pair with its own
                    // sum.
                    SaldoInicialDeudorPrimerMes = _mov.SaldoAnterior(true, _parametros.FechaInicio);
                    SaldoInicialAcreedorPrimerMes = _mov.SaldoAnterior(false, _parametros.FechaInicio);
                    SaldoInicialDeudorMesActual = _mov.SaldoPeriodo(true, _parametros.FechaInicio, _parametros.FechaFin);
                    SaldoInicialAcreedorMesActual = _mov.SaldoPeriodo(false, _parametros.FechaInicio, _parametros.FechaFin);

                    // Layouts differ only in columns. Layout 1 holds net prior and current
                    // balances, and layout 2 splits them into debit and credit columns. Layout 3
                    // adds opening columns, layout 4 holds the raw monthly columns and layout 5
                    // the same in thousands. Any other value adds no rows.
                    switch (_parametros.Contenido)
                    {
                        case 1:
                            // Looks for the existing row for this account; when Orden is 1 the
                            // company and branch must match too, so other Orden values merge all
                            // companies and branches into one row per account. The same query runs
                            // twice. A row is reused only when exactly one matches; otherwise the
                            // result is null and a new row is created.
                            BalanzaComprobacionReporte Comp1c = BalanzaComprobacionReporteData.Where(f => (_parametros.Orden == 1 ? f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id : true) && f.CuentaContableId == _mov.CuentaContable.Id).ToList().Count == 1 ? BalanzaComprobacionReporteData.Where(f => (_parametros.Orden == 1 ? f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id : true) && f.CuentaContableId == _mov.CuentaContable.Id).ToList()[0] : null;
                            if (Comp1c != null)
                            {
                                // The net prior balance follows the account's nature. For nature 1
                                // (shown as "D") it is debit minus credit, and for any other
                                // nature credit minus debit. Example: debit 500 and credit 200
                                // give 300 for nature 1 and -300 otherwise.
                                Comp1c.SaldoAnterior += _mov.CuentaContable.NaturalezaDelSaldo == 1 ? SaldoInicialDeudorPrimerMes - SaldoInicialAcreedorPrimerMes: SaldoInicialAcreedorPrimerMes - SaldoInicialDeudorPrimerMes;
                                Comp1c.Debe += SaldoInicialDeudorMesActual;
                                Comp1c.Haber += SaldoInicialAcreedorMesActual;
                                // SaldoActual is recomputed from the accumulated totals rather
                                // than added to, so it stays equal to SaldoAnterior plus net
                                // movement. Example for nature 1: prior 300, Debe 150 and Haber 50
                                // give 400.
                                Comp1c.SaldoActual = Comp1c.SaldoAnterior + (_mov.CuentaContable.NaturalezaDelSaldo == 1? Comp1c.Debe - Comp1c.Haber: Comp1c.Haber - Comp1c.Debe);
                            }
                            else
                            {
                                // The first entity for a key creates the row, and its Id becomes
                                // the row's Id; later entities for the key only add to the
                                // amounts. CuentaContableClave is taken from LineaImpresion and is
                                // the sort key at the end.
                                BalanzaComprobacionReporteData.Add(Comp1c = new BalanzaComprobacionReporte
                                {
                                    Id = _mov.Id,
                                    EmpresaId = _mov.Empresa.Id,
                                    EmpresaClave = _mov.Empresa.Clave,
                                    EmpresaNombre = _mov.Empresa.Nombre,
                                    SucursalId = _mov.Sucursal.Id,
                                    SucursalClave = _mov.Sucursal.Clave,
                                    SucursalNombre = _mov.Sucursal.Nombre,
                                    Anio = _mov.Anio,
                                    CuentaContableId = _mov.CuentaContable.Id,
                                    CuentaContableClave = _mov.CuentaContable.LineaImpresion,
                                    CuentaContableNombre = _mov.CuentaContable.Nombre,
                                    CuentaContableNaturaleza = (_mov.CuentaContable.NaturalezaDelSaldo == 1) ? "D" : "A",
                                    CuentaContableNivel = _mov.CuentaContable.NumeroNivel,
                                    SaldoAnterior = _mov.CuentaContable.NaturalezaDelSaldo == 1? SaldoInicialDeudorPrimerMes - SaldoInicialAcreedorPrimerMes: SaldoInicialAcreedorPrimerMes - SaldoInicialDeudorPrimerMes,

                                    Debe = SaldoInicialDeudorMesActual,
                                    Haber = SaldoInicialAcreedorMesActual,
                                    SaldoActual = _mov.CuentaContable.NaturalezaDelSaldo == 1? SaldoInicialDeudorPrimerMes + SaldoInicialDeudorMesActual - (SaldoInicialAcreedorPrimerMes + SaldoInicialAcreedorMesActual) : SaldoInicialAcreedorPrimerMes + SaldoInicialAcreedorMesActual - (SaldoInicialDeudorPrimerMes + SaldoInicialDeudorMesActual),
                                });
                            }
                            break;
                        case 2:
                            BalanzaComprobacionReporte Comp2c = BalanzaComprobacionReporteData.Where(f => (_parametros.Orden == 1 ? f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id : true) && f.CuentaContableId == _mov.CuentaContable.Id).ToList().Count == 1 ? BalanzaComprobacionReporteData.Where(f => (_parametros.Orden == 1 ? f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id : true) && f.CuentaContableId == _mov.CuentaContable.Id).ToList()[0] : null;
                            if (Comp2c != null)
                            {
                                // In layout 2 the columns are tied to nature. A nature 1 account
                                // fills only the Deudor columns and leaves the Acreedor columns at
                                // zero, and other natures do the reverse. A negative net therefore
                                // shows as a negative figure in its own column rather than moving
                                // to the other side.
                                Comp2c.SaldoAnteriorDeudor += _mov.CuentaContable.NaturalezaDelSaldo == 1 ? SaldoInicialDeudorPrimerMes - SaldoInicialAcreedorPrimerMes : 0;
                                Comp2c.SaldoAnteriorAcreedor += _mov.CuentaContable.NaturalezaDelSaldo == 1 ? 0 : SaldoInicialAcreedorPrimerMes - SaldoInicialDeudorPrimerMes;
                                Comp2c.Debe += SaldoInicialDeudorMesActual;
                                Comp2c.Haber += SaldoInicialAcreedorMesActual;
                                // Unlike layout 1, current balances here are added per entity;
                                // each term is that entity's prior plus range movement. Example:
                                // debit 500+150 less credit 200+50 gives 400.
                                Comp2c.SaldoActualDeudor += _mov.CuentaContable.NaturalezaDelSaldo == 1 ? SaldoInicialDeudorPrimerMes + SaldoInicialDeudorMesActual - (SaldoInicialAcreedorPrimerMes + SaldoInicialAcreedorMesActual) : 0;
                                Comp2c.SaldoActualAcreedor += _mov.CuentaContable.NaturalezaDelSaldo == 1 ? 0 : SaldoInicialAcreedorPrimerMes + SaldoInicialAcreedorMesActual - (SaldoInicialDeudorPrimerMes + SaldoInicialDeudorMesActual);
                            }
                            else
                            {
                                // Uses the same identity columns as layout 1, with the amount
                                // columns in the split form used above.
                                BalanzaComprobacionReporteData.Add(Comp2c = new BalanzaComprobacionReporte
                                {
                                    Id = _mov.Id,
                                    EmpresaId = _mov.Empresa.Id,
                                    EmpresaClave = _mov.Empresa.Clave,
                                    EmpresaNombre = _mov.Empresa.Nombre,
                                    SucursalId = _mov.Sucursal.Id,
                                    SucursalClave = _mov.Sucursal.Clave,
                                    SucursalNombre = _mov.Sucursal.Nombre,
                                    Anio = _mov.Anio,
                                    CuentaContableId = _mov.CuentaContable.Id,
                                    CuentaContableClave = _mov.CuentaContable.LineaImpresion,
                                    CuentaContableNombre = _mov.CuentaContable.Nombre,
                                    CuentaContableNaturaleza = (_mov.CuentaContable.NaturalezaDelSaldo == 1) ? "D" : "A",
                                    CuentaContableNivel = _mov.CuentaContable.NumeroNivel,
                                    SaldoAnteriorDeudor = _mov.CuentaContable.NaturalezaDelSaldo == 1? SaldoInicialDeudorPrimerMes - SaldoInicialAcreedorPrimerMes: 0,
                                    SaldoAnteriorAcreedor = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? 0 : SaldoInicialAcreedorPrimerMes - SaldoInicialDeudorPrimerMes,

                                    Debe = SaldoInicialDeudorMesActual,
                                    Haber = SaldoInicialAcreedorMesActual,
                                    SaldoActualDeudor = _mov.CuentaContable.NaturalezaDelSaldo == 1? SaldoInicialDeudorPrimerMes + SaldoInicialDeudorMesActual - (SaldoInicialAcreedorPrimerMes + SaldoInicialAcreedorMesActual) : 0,
                                    SaldoActualAcreedor = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? 0 : SaldoInicialAcreedorPrimerMes + SaldoInicialAcreedorMesActual - (SaldoInicialDeudorPrimerMes + SaldoInicialDeudorMesActual),
                                });
                            }
                            break;
                        case 3:
                            // Layout 3 discards the SaldoAnterior results and rebuilds the prior
                            // amounts from the monthly properties, leaving month 00 to the opening
                            // columns.
                            SaldoInicialDeudorPrimerMes = 0; SaldoInicialAcreedorPrimerMes = 0;
                            // Sums months 1 through FechaInicio-1. FechaInicio 4 reads D01..D03
                            // and H01..H03, and FechaInicio 1 leaves both sums at zero.
                            for (int i = 1; i < _parametros.FechaInicio; i++)
                            {
                                // Property names are "D" or "H" plus the month in the "0#" format,
                                // so 3 gives "03". GetProperty returns null for a name that does
                                // not exist, and the call would then throw, so FechaInicio-1 must
                                // stay within the months the entity defines.
                                SaldoInicialDeudorPrimerMes += Convert.ToDecimal(_mov.GetType().GetProperty("D" + i.ToString("0#")).GetValue(_mov, null));
                                SaldoInicialAcreedorPrimerMes += Convert.ToDecimal(_mov.GetType().GetProperty("H" + i.ToString("0#")).GetValue(_mov, null));
                            }

                            BalanzaComprobacionReporte Comp3c = BalanzaComprobacionReporteData.Where(f => (_parametros.Orden == 1 ? f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id : true) && f.CuentaContableId == _mov.CuentaContable.Id).ToList().Count == 1 ? BalanzaComprobacionReporteData.Where(f => (_parametros.Orden == 1 ? f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id : true) && f.CuentaContableId == _mov.CuentaContable.Id).ToList()[0] : null;
                            if (Comp3c != null)
                            {
                                // The opening balance comes from D00 and H00, netted by nature
                                // into one side only. Example: D00 1000 and H00 400 give 600
                                // deudor for nature 1.
                                Comp3c.SaldoAperturaDeudor += _mov.CuentaContable.NaturalezaDelSaldo == 1 ? _mov.D00 - _mov.H00 : 0;
                                Comp3c.SaldoAperturaAcreedor += _mov.CuentaContable.NaturalezaDelSaldo == 1 ? 0 : _mov.H00 - _mov.D00;
                                // Prior amounts here are gross debit and credit sums, not netted,
                                // and fill both columns whatever the nature.
                                Comp3c.SaldoAnteriorDeudor += SaldoInicialDeudorPrimerMes;
                                Comp3c.SaldoAnteriorAcreedor += SaldoInicialAcreedorPrimerMes;
                                Comp3c.Debe += SaldoInicialDeudorMesActual;
                                Comp3c.Haber += SaldoInicialAcreedorMesActual;
                                // The current balance combines the opening amount, the prior
                                // months and the range movement, netted by nature. Example for
                                // nature 1: debits 1000+300+100 less credits 400+0+50 give 950.
                                Comp3c.SaldoActualDeudor += _mov.CuentaContable.NaturalezaDelSaldo == 1 ? _mov.D00 + SaldoInicialDeudorPrimerMes + SaldoInicialDeudorMesActual - (_mov.H00 + SaldoInicialAcreedorPrimerMes + SaldoInicialAcreedorMesActual) : 0;
                                Comp3c.SaldoActualAcreedor += _mov.CuentaContable.NaturalezaDelSaldo == 1 ? 0 : _mov.H00 + SaldoInicialAcreedorPrimerMes + SaldoInicialAcreedorMesActual - (_mov.D00 + SaldoInicialDeudorPrimerMes + SaldoInicialDeudorMesActual);
                            }
                            else
                            {
                                // A new layout 3 row uses the same formulas as the accumulation
                                // above.
                                BalanzaComprobacionReporteData.Add(Comp3c = new BalanzaComprobacionReporte
                                {
                                    Id = _mov.Id,
                                    EmpresaId = _mov.Empresa.Id,
                                    EmpresaClave = _mov.Empresa.Clave,
                                    EmpresaNombre = _mov.Empresa.Nombre,
                                    SucursalId = _mov.Sucursal.Id,
                                    SucursalClave = _mov.Sucursal.Clave,
                                    SucursalNombre = _mov.Sucursal.Nombre,
                                    Anio = _mov.Anio,
                                    CuentaContableId = _mov.CuentaContable.Id,
                                    CuentaContableClave = _mov.CuentaContable.LineaImpresion,
                                    CuentaContableNombre = _mov.CuentaContable.Nombre,
                                    CuentaContableNaturaleza = (_mov.CuentaContable.NaturalezaDelSaldo == 1) ? "D" : "A",
                                    CuentaContableNivel = _mov.CuentaContable.NumeroNivel,
                                    SaldoAperturaDeudor = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? _mov.D00 - _mov.H00 : 0,
                                    SaldoAperturaAcreedor = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? 0 : _mov.H00 - _mov.D00,
                                    SaldoAnteriorDeudor = SaldoInicialDeudorPrimerMes,
                                    SaldoAnteriorAcreedor = SaldoInicialAcreedorPrimerMes,

                                    Debe = SaldoInicialDeudorMesActual,
                                    Haber = SaldoInicialAcreedorMesActual,
                                    SaldoActualDeudor = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? _mov.D00 + SaldoInicialDeudorPrimerMes + SaldoInicialDeudorMesActual - (_mov.H00 + SaldoInicialAcreedorPrimerMes + SaldoInicialAcreedorMesActual) : 0,
                                    SaldoActualAcreedor = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? 0 : _mov.H00 + SaldoInicialAcreedorPrimerMes + SaldoInicialAcreedorMesActual - (_mov.D00 + SaldoInicialDeudorPrimerMes + SaldoInicialDeudorMesActual),

                                });
                            }
                            break;
                        case 4:
                            // Same lookup key as in layout 1.
                            BalanzaComprobacionReporte Comp4c = BalanzaComprobacionReporteData.Where(f => (_parametros.Orden == 1 ? f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id : true) && f.CuentaContableId == _mov.CuentaContable.Id).ToList().Count == 1 ? BalanzaComprobacionReporteData.Where(f => (_parametros.Orden == 1 ? f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id : true) && f.CuentaContableId == _mov.CuentaContable.Id).ToList()[0] : null;
                            if (Comp4c != null)
                            {
                                // Layout 4 carries every monthly column and adds them field by
                                // field; D and H run from 00 to 13, S from 00 to 12.
                                Comp4c.D00 += _mov.D00; Comp4c.D01 += _mov.D01; Comp4c.D02 += _mov.D02; Comp4c.D03 += _mov.D03; Comp4c.D04 += _mov.D04; Comp4c.D05 += _mov.D05; Comp4c.D06 += _mov.D06; Comp4c.D07 += _mov.D07; Comp4c.D08 += _mov.D08; Comp4c.D09 += _mov.D09; Comp4c.D10 += _mov.D10; Comp4c.D11 += _mov.D11; Comp4c.D12 += _mov.D12; Comp4c.D13 += _mov.D13;
                                Comp4c.H00 += _mov.H00; Comp4c.H01 += _mov.H01; Comp4c.H02 += _mov.H02; Comp4c.H03 += _mov.H03; Comp4c.H04 += _mov.H04; Comp4c.H05 += _mov.H05; Comp4c.H06 += _mov.H06; Comp4c.H07 += _mov.H07; Comp4c.H08 += _mov.H08; Comp4c.H09 += _mov.H09; Comp4c.H10 += _mov.H10; Comp4c.H11 += _mov.H11; Comp4c.H12 += _mov.H12; Comp4c.H13 += _mov.H13;
                                Comp4c.S00 += _mov.S00; Comp4c.S01 += _mov.S01; Comp4c.S02 += _mov.S02; Comp4c.S03 += _mov.S03; Comp4c.S04 += _mov.S04; Comp4c.S05 += _mov.S05; Comp4c.S06 += _mov.S06; Comp4c.S07 += _mov.S07; Comp4c.S08 += _mov.S08; Comp4c.S09 += _mov.S09; Comp4c.S10 += _mov.S10; Comp4c.S11 += _mov.S11; Comp4c.S12 += _mov.S12;
                                // TAD and TAH total months 01 to 12 only, leaving out 00 and 13.
                                // Example: D00 1000, D01 10 and D02 20, with the rest zero, give
                                // TAD 30.
                                Comp4c.TAD += _mov.D01 + _mov.D02 + _mov.D03 + _mov.D04 + _mov.D05 + _mov.D06 + _mov.D07 + _mov.D08 + _mov.D09 + _mov.D10 + _mov.D11 + _mov.D12;
                                Comp4c.TAH += _mov.H01 + _mov.H02 + _mov.H03 + _mov.H04 + _mov.H05 + _mov.H06 + _mov.H07 + _mov.H08 + _mov.H09 + _mov.H10 + _mov.H11 + _mov.H12;
                            }
                            else
                            {
                                // A new row starts with this entity's monthly values; further
                                // entities for the key add through the lines above.
                                BalanzaComprobacionReporteData.Add(Comp4c = new BalanzaComprobacionReporte
                                {
                                    Id = _mov.Id,
                                    EmpresaId = _mov.Empresa.Id,
                                    EmpresaClave = _mov.Empresa.Clave,
                                    EmpresaNombre = _mov.Empresa.Nombre,
                                    SucursalId = _mov.Sucursal.Id,
                                    SucursalClave = _mov.Sucursal.Clave,
                                    SucursalNombre = _mov.Sucursal.Nombre,
                                    Anio = _mov.Anio,
                                    CuentaContableId = _mov.CuentaContable.Id,
                                    CuentaContableClave = _mov.CuentaContable.LineaImpresion,
                                    CuentaContableNombre = _mov.CuentaContable.Nombre,
                                    CuentaContableNaturaleza = (_mov.CuentaContable.NaturalezaDelSaldo == 1) ? "D" : "A",
                                    CuentaContableNivel = _mov.CuentaContable.NumeroNivel,
                                    D00 = _mov.D00, D01 = _mov.D01, D02 = _mov.D02, D03 = _mov.D03, D04 = _mov.D04, D05 = _mov.D05, D06 = _mov.D06, D07 = _mov.D07, D08 = _mov.D08, D09 = _mov.D09, D10 = _mov.D10, D11 = _mov.D11, D12 = _mov.D12, D13 = _mov.D13,
                                    H00 = _mov.H00, H01 = _mov.H01, H02 = _mov.H02, H03 = _mov.H03, H04 = _mov.H04, H05 = _mov.H05, H06 = _mov.H06, H07 = _mov.H07, H08 = _mov.H08, H09 = _mov.H09, H10 = _mov.H10, H11 = _mov.H11, H12 = _mov.H12, H13 = _mov.H13,
                                    S00 = _mov.S00, S01 = _mov.S01, S02 = _mov.S02, S03 = _mov.S03, S04= _mov.S04, S05 = _mov.S05, S06 = _mov.S06, S07 = _mov.S07, S08 = _mov.S08, S09 = _mov.S09, S10 = _mov.S10, S11 = _mov.S11, S12 = _mov.S12,
                                    TAD = _mov.D01 + _mov.D02 + _mov.D03 + _mov.D04 + _mov.D05 + _mov.D06 + _mov.D07 + _mov.D08 + _mov.D09 + _mov.D10 + _mov.D11 + _mov.D12,
                                    TAH = _mov.H01 + _mov.H02 + _mov.H03 + _mov.H04 + _mov.H05 + _mov.H06 + _mov.H07 + _mov.H08 + _mov.H09 + _mov.H10 + _mov.H11 + _mov.H12,                                    
                                });
                            }
                            break;
                        case 5:
                            BalanzaComprobacionReporte Comp5c = BalanzaComprobacionReporteData.Where(f => (_parametros.Orden == 1 ? f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id : true) && f.CuentaContableId == _mov.CuentaContable.Id).ToList().Count == 1 ? BalanzaComprobacionReporteData.Where(f => (_parametros.Orden == 1 ? f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id : true) && f.CuentaContableId == _mov.CuentaContable.Id).ToList()[0] : null;
                            if (Comp5c != null)
                            {
                                // Layout 5 is layout 4 in thousands. Each value is divided by 1000
                                // as a decimal before it is added, without rounding, so 12345.67
                                // becomes 12.34567.
                                Comp5c.D00 += _mov.D00/1000; Comp5c.D01 += _mov.D01 / 1000; Comp5c.D02 += _mov.D02 / 1000; Comp5c.D03 += _mov.D03 / 1000; Comp5c.D04 += _mov.D04 / 1000; Comp5c.D05 += _mov.D05 / 1000; Comp5c.D06 += _mov.D06 / 1000; Comp5c.D07 += _mov.D07 / 1000; Comp5c.D08 += _mov.D08 / 1000; Comp5c.D09 += _mov.D09 / 1000; Comp5c.D10 += _mov.D10 / 1000; Comp5c.D11 += _mov.D11 / 1000; Comp5c.D12 += _mov.D12 / 1000; Comp5c.D13 += _mov.D13 / 1000;
                                Comp5c.H00 += _mov.H00 / 1000; Comp5c.H01 += _mov.H01 / 1000; Comp5c.H02 += _mov.H02 / 1000; Comp5c.H03 += _mov.H03 / 1000; Comp5c.H04 += _mov.H04 / 1000; Comp5c.H05 += _mov.H05 / 1000; Comp5c.H06 += _mov.H06 / 1000; Comp5c.H07 += _mov.H07 / 1000; Comp5c.H08 += _mov.H08 / 1000; Comp5c.H09 += _mov.H09 / 1000; Comp5c.H10 += _mov.H10 / 1000; Comp5c.H11 += _mov.H11 / 1000; Comp5c.H12 += _mov.H12 / 1000; Comp5c.H13 += _mov.H13 / 1000;
                                Comp5c.S00 += _mov.S00 / 1000; Comp5c.S01 += _mov.S01 / 1000; Comp5c.S02 += _mov.S02 / 1000; Comp5c.S03 += _mov.S03 / 1000; Comp5c.S04 += _mov.S04 / 1000; Comp5c.S05 += _mov.S05 / 1000; Comp5c.S06 += _mov.S06 / 1000; Comp5c.S07 += _mov.S07 / 1000; Comp5c.S08 += _mov.S08 / 1000; Comp5c.S09 += _mov.S09 / 1000; Comp5c.S10 += _mov.S10 / 1000; Comp5c.S11 += _mov.S11 / 1000; Comp5c.S12 += _mov.S12 / 1000;
                                // Months 01 to 12 are summed first and the total is divided once.
                                Comp5c.TAD += (_mov.D01 + _mov.D02 + _mov.D03 + _mov.D04 + _mov.D05 + _mov.D06 + _mov.D07 + _mov.D08 + _mov.D09 + _mov.D10 + _mov.D11 + _mov.D12)/1000;
                                Comp5c.TAH += (_mov.H01 + _mov.H02 + _mov.H03 + _mov.H04 + _mov.H05 + _mov.H06 + _mov.H07 + _mov.H08 + _mov.H09 + _mov.H10 + _mov.H11 + _mov.H12) / 1000;
                            }
                            else
                            {
                                // Builds the new row with the same values in thousands as the
                                // update above.
                                BalanzaComprobacionReporteData.Add(Comp5c = new BalanzaComprobacionReporte
                                {
                                    Id = _mov.Id,
                                    EmpresaId = _mov.Empresa.Id,
                                    EmpresaClave = _mov.Empresa.Clave,
                                    EmpresaNombre = _mov.Empresa.Nombre,
                                    SucursalId = _mov.Sucursal.Id,
                                    SucursalClave = _mov.Sucursal.Clave,
                                    SucursalNombre = _mov.Sucursal.Nombre,
                                    Anio = _mov.Anio,
                                    CuentaContableId = _mov.CuentaContable.Id,
                                    CuentaContableClave = _mov.CuentaContable.LineaImpresion,
                                    CuentaContableNombre = _mov.CuentaContable.Nombre,
                                    CuentaContableNaturaleza = (_mov.CuentaContable.NaturalezaDelSaldo == 1) ? "D" : "A",
                                    CuentaContableNivel = _mov.CuentaContable.NumeroNivel,
                                    D00 = _mov.D00 / 1000, D01 = _mov.D01 / 1000, D02 = _mov.D02 / 1000, D03 = _mov.D03 / 1000, D04 = _mov.D04 / 1000, D05 = _mov.D05 / 1000, D06 = _mov.D06 / 1000, D07 = _mov.D07 / 1000, D08 = _mov.D08 / 1000, D09 = _mov.D09 / 1000, D10 = _mov.D10 / 1000, D11 = _mov.D11 / 1000, D12 = _mov.D12 / 1000, D13 = _mov.D13 / 1000,
                                    H00 = _mov.H00 / 1000, H01 = _mov.H01 / 1000, H02 = _mov.H02 / 1000, H03 = _mov.H03 / 1000, H04 = _mov.H04 / 1000, H05 = _mov.H05 / 1000, H06 = _mov.H06 / 1000, H07 = _mov.H07 / 1000, H08 = _mov.H08 / 1000, H09 = _mov.H09 / 1000, H10 = _mov.H10 / 1000, H11 = _mov.H11 / 1000, H12 = _mov.H12 / 1000, H13 = _mov.H13 / 1000,
                                    S00 = _mov.S00 / 1000, S01 = _mov.S01 / 1000, S02 = _mov.S02 / 1000, S03 = _mov.S03 / 1000, S04 = _mov.S04 / 1000, S05 = _mov.S05 / 1000, S06 = _mov.S06 / 1000, S07 = _mov.S07 / 1000, S08 = _mov.S08 / 1000, S09 = _mov.S09 / 1000, S10 = _mov.S10 / 1000, S11 = _mov.S11 / 1000, S12 = _mov.S12 / 1000,
                                    TAD = (_mov.D01 + _mov.D02 + _mov.D03 + _mov.D04 + _mov.D05 + _mov.D06 + _mov.D07 + _mov.D08 + _mov.D09 + _mov.D10 + _mov.D11 + _mov.D12) / 1000,
                                    TAH = (_mov.H01 + _mov.H02 + _mov.H03 + _mov.H04 + _mov.H05 + _mov.H06 + _mov.H07 + _mov.H08 + _mov.H09 + _mov.H10 + _mov.H11 + _mov.H12) / 1000,                                    
                                });
                            }
                            break;
                    }
                }
            }
            else
            {
                // On the script path the database service is taken from the Spring context under
                // the object name "ServiciosBaseDatos".
                var context = Spring.Context.Support.ContextRegistry.GetContext();
                var _DAO = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
                // The script sits at a fixed place under the application base directory; its @@
                // placeholders are replaced below.
                var file = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\BalanzaComprobacion.sql";
                var myscript = Tools.LeerArchivo(file);
                // Only case 1 builds and runs a query here.
                switch (_parametros.Contenido)
                {
                    case 1:
                        var _mes = "";

                        // Builds twelve T-SQL blocks, one for each month 01..12, which replace
                        // @@SaldoMensual. For month m, if @mes1 > m, the amount netted by nature
                        // goes to saldoAnterior. Otherwise, if @mes2 >= m, debit and credit go to
                        // debe and haber and saldoActual is recomputed. Example: @mes1 4 and @mes2
                        // 6 put months 01–03 into saldoAnterior, put 04–06 into the movement
                        // columns and skip 07–12.
                        for (int i = 0; i < 12; i++)
                        {
                            // {0} is the two-digit month. {1} adds the company and branch join
                            // conditions when Orden is 1, matching the grouping used by the
                            // in-memory path.
                            _mes += string.Format(@"if @mes1 > {0} 
begin 
update bal set 
bal.saldoAnterior = bal.saldoAnterior + (case when cc.idNaturalezaSaldo = 1 then (smcp.d{0}-smcp.h{0}) else (smcp.h{0}-smcp.d{0}) end) 
from @tblBalanzaComprobacion4Columnas bal inner join tblSaldosMensualesCapturaPoliza smcp on smcp.idCuentaContable = bal.idNivel {1} 
inner join tblCuentasContables cc on cc.idNivel = bal.idNivel 
end 
else 
begin 
if @mes2 >= {0} 
begin 
update bal set 
bal.debe = bal.debe + smcp.d{0}, 
bal.haber = bal.haber + smcp.h{0}, 
bal.saldoActual = bal.saldoAnterior + (case when cc.idNaturalezaSaldo = 1 then ((bal.debe + smcp.d{0})-(bal.haber + smcp.h{0})) else ((bal.haber + smcp.h{0})-(bal.debe + smcp.d{0})) end) 
from @tblBalanzaComprobacion4Columnas bal inner join tblSaldosMensualesCapturaPoliza smcp on smcp.idCuentaContable = bal.idNivel {1} 
inner join tblCuentasContables cc on cc.idNivel = bal.idNivel 
end 
end 

", ((i + 1) < 10 ? "0" : "") + (i + 1), _parametros.Orden == 1 ? "and smcp.idEmpresa = bal.empresaId and smcp.idSucursal = bal.sucursalId" : "");
                        }
                        // Filter text written against entity paths is rewritten to the emp., suc.
                        // and CuentaContable. prefixes; this changes _parametros.StrWhere itself.
                        _parametros.StrWhere = _parametros.StrWhere.Replace("smcp.Empresa.", "emp.").Replace("smcp.Sucursal.", "suc.").Replace("smcp.CuentaContable.", "CuentaContable.");
                        
                        // Placeholders are plain text replacements. The filter is lowercased and
                        // "where" becomes "and". "@@EmpSuc1" gets either the company and branch
                        // columns or the constants 0,0,'',0,0,'', so the first six selected values
                        // keep their positions either way.
                        string cadena = myscript.Replace("@@tipoReporte", _parametros.Contenido.ToString()).
                            Replace("@@mes1", _parametros.FechaInicio.ToString()).
                            Replace("@@mes2", _parametros.FechaFin.ToString()).
                            Replace("@@anio", _parametros.Anio.ToString()).
                            Replace("@@SaldoMensual", _mes).
                            Replace("@@where", _parametros.StrWhere.ToLower().Replace("where", "and")).
                            Replace("@@EmpSuc1", _parametros.Orden == 1 ? "smcp.idEmpresa,emp.clave,emp.nombre,smcp.idSucursal,suc.clave,suc.nombre," : "0,0,'',0,0,'',");
                        // Runs the built text in the current transaction for sm.currentDataBase
                        // and reads the result as a DataTable.
                        var Lista = _DAO.ObtenerDataTable(VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), cadena);
                        // Rows get sequential Ids starting at 1, since none are read from the
                        // result.
                        int p = 1;
                        foreach (DataRow _mov in Lista.Rows)
                        {
                            // Columns are read by position: 0–5 hold company and branch, 6–9 the
                            // account id, key, name and nature text, and 10–13 the prior balance,
                            // debit, credit and current balance. The level is fixed at 1 and the
                            // year comes from the request. Convert throws on DBNull, so these
                            // columns must not be null.
                            BalanzaComprobacionReporteData.Add(new BalanzaComprobacionReporte
                            {
                                Id = p,
                                EmpresaId = Convert.ToInt32(_mov[0]),
                                EmpresaClave = Convert.ToInt32(_mov[1]),
                                EmpresaNombre = _mov[2].ToString(),
                                SucursalId = Convert.ToInt32(_mov[3]),
                                SucursalClave = Convert.ToInt32(_mov[4]),
                                SucursalNombre = _mov[5].ToString(),
                                Anio = _parametros.Anio,
                                CuentaContableId = Convert.ToInt32(_mov[6]),
                                CuentaContableClave = _mov[7].ToString(),
                                CuentaContableNombre = _mov[8].ToString(),
                                CuentaContableNaturaleza = _mov[9].ToString(),
                                CuentaContableNivel = 1,
                                SaldoAnterior = Convert.ToDecimal(_mov[10]),
                                Debe = Convert.ToDecimal(_mov[11]),
                                Haber = Convert.ToDecimal(_mov[12]),
                                SaldoActual = Convert.ToDecimal(_mov[13])
                            });
                            p++;
                        }
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                }
            }
            // Drops rows whose amounts are all zero in layouts 1–3. Layouts 4 and 5 have no case
            // here, so all their rows are kept.
            switch (_parametros.Contenido)
            {
                case 1:
                    BalanzaComprobacionReporteData = BalanzaComprobacionReporteData.Where(f => !(f.SaldoAnterior == 0 && f.Debe == 0 && f.Haber == 0 && f.SaldoActual == 0)).ToList();
                    break;
                case 2:
                    BalanzaComprobacionReporteData = BalanzaComprobacionReporteData.Where(f => !(f.SaldoAnteriorDeudor == 0 && f.SaldoAnteriorAcreedor == 0 && f.Debe == 0 && f.Haber == 0 && f.SaldoActualDeudor == 0 && f.SaldoActualAcreedor == 0)).ToList();
                    break;
                case 3:
                    BalanzaComprobacionReporteData = BalanzaComprobacionReporteData.Where(f => !(f.SaldoAperturaDeudor == 0 && f.SaldoAperturaAcreedor == 0 && f.SaldoAnteriorDeudor == 0 && f.SaldoAnteriorAcreedor == 0 && f.Debe == 0 && f.Haber == 0 && f.SaldoActualDeudor == 0 && f.SaldoActualAcreedor == 0)).ToList();
                    break;
            }
            // With Orden 1 rows are sorted by company id, then branch id, then account key; any
            // other value sorts by account key alone. Keys are strings, so they sort as text: "10"
            // comes before "9".
            if (_parametros.Orden == 1)
            {
                BalanzaComprobacionReporteData = BalanzaComprobacionReporteData.OrderBy(f => f.EmpresaId).ThenBy(f => f.SucursalId).ThenBy(f => f.CuentaContableClave).ToList();
            }
            else
            {
                BalanzaComprobacionReporteData = BalanzaComprobacionReporteData.OrderBy(f => f.CuentaContableClave).ToList();
            }


            // The finished list becomes ListObject. The DTO is stored in session under
            // "ImpresionParametros", replacing any earlier entry for this session.
            _entPar.ListObject = BalanzaComprobacionReporteData;
            HttpContext.Current.Session["ImpresionParametros"] = _entPar;
        }
        #endregion
    }
} 
