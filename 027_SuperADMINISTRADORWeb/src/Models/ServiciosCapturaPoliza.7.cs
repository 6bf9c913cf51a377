/*
 * Builds the row list for an analytic-relations accounting report and leaves it in the web session
 * for a later print step. ObtenerRelacionesAnaliticasParaPresupuestos reads budget records and
 * monthly balance records through two services taken from the Spring context. It merges them into
 * one RelacionAnaliticaContabilidad row per account, or per company, branch and account when Orden
 * is 1. It then recomputes parent accounts from their children, marks rows that have detail rows,
 * and filters, sorts and adds totals according to the options in the parameter object. The result
 * travels inside a ParametrosReporteDTO stored under the "ImpresionParametros" session key, and
 * the method ends by clearing a table through _DAO_SQL in the current NHibernate transaction.
 */
#region Using's
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using Spring.Transaction;
using Spring.Transaction.Interceptor;
using System.Data;
using VelleLio.Infraestructure.Core;
using System.Reflection;
using System.Web.Security;
using System.Net.Mail;
using Ionic.Zip;
using System.Security.Cryptography.X509Certificates;




using System.Web.Configuration;
using ExcelDataReader;
using SuperADMINISTRADOR.Validation;
using System.Data.SqlClient;
using System.ServiceProcess;
using Ionic.Zlib;
using ClosedXML.Excel;
#endregion
namespace SuperADMINISTRADOR.Web.Models
{
#region ServiciosEstadoCuenta
public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza, IGenericServices<CapturaPoliza, int>
{
    /// <summary>
    /// Fills the report from _parametros and returns nothing. The result is a side effect: the
    /// finished list inside a ParametrosReporteDTO in the session. The date range picks one of two
    /// paths. Whole calendar months use monthly balance methods, with a budget-only fallback when
    /// there are no movements. Any other range uses date-bounded movements plus separate
    /// opening-balance passes. Both paths feed the same list, and the later roll-up, filtering and
    /// sorting steps run on it.
    /// </summary>
    public void ObtenerRelacionesAnaliticasParaPresupuestos(rptRelacionesAnaliticasUI _parametros)
    {
        // Both services are resolved by object name from the Spring application context; the casts
        // throw if the configured objects do not implement the interfaces.
        IApplicationContext context = ContextRegistry.GetContext();
        IServiciosPresupuestoContabilidad svcPresupuestoContabilidad = (IServiciosPresupuestoContabilidad)context.GetObject("ServiciosPresupuestoContabilidad");
        IServiciosSaldoMensualCapturaPoliza svcSaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)context.GetObject("ServiciosSaldoMensualCapturaPoliza");
        // Every branch below adds to or updates rows in this one list, so a row created in one
        // pass can be found and changed by a later pass through the key lookups.
        List<RelacionAnaliticaContabilidad> preParaCuentasQueNoAparezcanEnPolizas = new List<RelacionAnaliticaContabilidad>();
        // Sequential row Id; it is increased only when a new row is appended, so Ids stay
        // consecutive from 1 in the order rows are created.
        int _Id = 1;
        List<PresupuestoContabilidad> preAux = new List<PresupuestoContabilidad>();
        // Each set parameter adds " and " plus the FiltroQuery condition for its column. The
        // string stays empty when nothing is set and otherwise always begins with " and ".
        // Example: only Empresa and CentroNivel2 set gives two conditions, one on emp.clave and
        // one on cen.centroNivel2.
        string _FiltrarPor = "";
        if (!string.IsNullOrEmpty(_parametros.Empresa)) { _FiltrarPor += " and " + FiltroQuery("emp.clave", _parametros.Empresa); }
        if (!string.IsNullOrEmpty(_parametros.Sucursal)) { _FiltrarPor += " and " + FiltroQuery("suc.clave", _parametros.Sucursal); }
        if (!string.IsNullOrEmpty(_parametros.CuentaNivel1)) { _FiltrarPor += " and " + FiltroQuery("cc.cuentaNivel1", _parametros.CuentaNivel1); }
        if (!string.IsNullOrEmpty(_parametros.CuentaNivel2)) { _FiltrarPor += " and " + FiltroQuery("cc.cuentaNivel2", _parametros.CuentaNivel2); }
        if (!string.IsNullOrEmpty(_parametros.CuentaNivel3)) { _FiltrarPor += " and " + FiltroQuery("cc.cuentaNivel3", _parametros.CuentaNivel3); }
        if (!string.IsNullOrEmpty(_parametros.CuentaNivel4)) { _FiltrarPor += " and " + FiltroQuery("cc.cuentaNivel4", _parametros.CuentaNivel4); }
        if (!string.IsNullOrEmpty(_parametros.CuentaNivel5)) { _FiltrarPor += " and " + FiltroQuery("cc.cuentaNivel5", _parametros.CuentaNivel5); }
        if (!string.IsNullOrEmpty(_parametros.CentroNivel1)) { _FiltrarPor += " and " + FiltroQuery("cen.centroNivel1", _parametros.CentroNivel1); }
        if (!string.IsNullOrEmpty(_parametros.CentroNivel2)) { _FiltrarPor += " and " + FiltroQuery("cen.centroNivel2", _parametros.CentroNivel2); }
        if (!string.IsNullOrEmpty(_parametros.CentroNivel3)) { _FiltrarPor += " and " + FiltroQuery("cen.centroNivel3", _parametros.CentroNivel3); }
        if (!string.IsNullOrEmpty(_parametros.CentroNivel4)) { _FiltrarPor += " and " + FiltroQuery("cen.centroNivel4", _parametros.CentroNivel4); }
        if (!string.IsNullOrEmpty(_parametros.CentroNivel5)) { _FiltrarPor += " and " + FiltroQuery("cen.centroNivel5", _parametros.CentroNivel5); }
        // Budgets are read once here and reused by every branch, both for per-account budget sums
        // and, when there are no movements, as the source of the rows themselves.
        preAux = svcPresupuestoContabilidad.ObtenerPresupuestos(_FiltrarPor);
        // The range counts as whole months only when it starts on day 1 and ends on the last day
        // of the end month. Example: day 1 to day 30 of a 30-day month qualifies, but day 1 to day
        // 29 of that month takes the else branch.
        if (_parametros.FechaInicio.Day == 1 && _parametros.FechaFin.Day == DateTime.DaysInMonth(_parametros.FechaFin.Year, _parametros.FechaFin.Month))
        {
            // Empty start and end strings ask the service for the records without a day-level date
            // window; month selection is then done by the SaldoAnterior and SaldoPeriodo calls
            // below.
            List<SaldoMensualCapturaPoliza> movAux = svcSaldoMensualCapturaPoliza.ObtenerRelacionesAnaliticas(_parametros, "", "");
            if (movAux.Count > 0)
            {
                foreach (var mov in movAux)
                {
                    // Opening balance is taken as the balance before the start month, and the
                    // closing balance as the balance before the month after the end month. With
                    // December as end month the argument passed is 13.
                    decimal _SaldoInicial = mov.SaldoAnterior(_parametros.FechaInicio.Month);
                    decimal _SaldoDebe = mov.SaldoPeriodo(true, _parametros.FechaInicio.Month, _parametros.FechaFin.Month);
                    decimal _SaldoHbr = mov.SaldoPeriodo(false, _parametros.FechaInicio.Month, _parametros.FechaFin.Month);
                    decimal _SaldoFinal = mov.SaldoAnterior(_parametros.FechaFin.Month + 1);
                    decimal _SaldoPAnterior = 0;
                    decimal _PresupuestoPeriodo = 0;
                    // Budget amounts are read by reflection from properties named "Importe" plus a
                    // two-digit month index. Months before the start feed _SaldoPAnterior and the
                    // start through end months feed _PresupuestoPeriodo. Example: start in March
                    // and end in May sums Importe00, Importe01 and Importe02 into the first value
                    // and Importe03 to Importe05 into the second, over every budget record of the
                    // same account.
                    if (_parametros.EsPresupuesto == true)
                    {
                        for (int i = 0; i < _parametros.FechaInicio.Month; i++)
                        {
                            foreach (PresupuestoContabilidad pre in preAux.Where(f => f.CuentaContable.Id == mov.CuentaContable.Id))
                            {
                                // GetProperty returns null for a name the budget type does not
                                // have, and calling GetValue on that null would throw, so every
                                // index produced by these loops must match a property.
                                _SaldoPAnterior += Convert.ToDecimal(pre.GetType().GetProperty(string.Format("Importe{0}", i.ToString("0#"))).GetValue(pre, null));
                            }
                        }
                        for (int i = _parametros.FechaInicio.Month; i < _parametros.FechaFin.Month + 1; i++)
                        {
                            foreach (PresupuestoContabilidad pre in preAux.Where(f => f.CuentaContable.Id == mov.CuentaContable.Id))
                            {
                                _PresupuestoPeriodo += Convert.ToDecimal(pre.GetType().GetProperty(string.Format("Importe{0}", i.ToString("0#"))).GetValue(pre, null));
                            }
                        }
                    }
                    // A matching row has the same printed account key and the same name ignoring
                    // case. When Orden is 1 the company and branch Ids must match too. Otherwise
                    // movements of the same account from different companies or branches fold into
                    // one row.
                    RelacionAnaliticaContabilidad relAnUnNivel = null;
                    if (_parametros.Orden == 1)
                    {
                        if (preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && f.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower() && f.EmpresaId == mov.Empresa.Id && f.SucursalId == mov.Sucursal.Id).ToList().Count > 0)
                        {
                            relAnUnNivel = preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && f.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower() && f.EmpresaId == mov.Empresa.Id && f.SucursalId == mov.Sucursal.Id).ToList()[0];
                        }
                    }
                    else
                    {
                        if (preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && f.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower()).ToList().Count > 0)
                        {
                            relAnUnNivel = preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && f.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower()).ToList()[0];
                        }
                    }
                    // An existing row accumulates every amount, including SaldoActual and both
                    // budget figures, so each account's totals are the sum over all its monthly
                    // records.
                    if (relAnUnNivel != null)
                    {
                        relAnUnNivel.SaldoAnterior += _SaldoInicial;
                        relAnUnNivel.Debe += _SaldoDebe;
                        relAnUnNivel.Haber += _SaldoHbr;
                        relAnUnNivel.SaldoActual += _SaldoFinal;
                        relAnUnNivel.Presupuesto += _PresupuestoPeriodo;
                        // Accumulated budget is the months before the period plus the period
                        // itself. Example: 300 before the start month and 150 in the period gives
                        // 450.
                        relAnUnNivel.PresupuestoAcumulado += _SaldoPAnterior + _PresupuestoPeriodo;
                    }
                    else
                    {
                        // Nature code 1 is shown as "D" and any other value as "A"; level and
                        // child count are copied so the roll-up and detail steps further down can
                        // tell leaf rows from parent rows.
                        relAnUnNivel = new RelacionAnaliticaContabilidad()
                        {
                            Id = _Id,
                            EmpresaId = (int)mov.Empresa.Id,
                            EmpresaClave = (int)mov.Empresa.Clave,
                            EmpresaNombre = mov.Empresa.Nombre,
                            SucursalId = (int)mov.Sucursal.Id,
                            SucursalClave = (int)mov.Sucursal.Clave,
                            SucursalNombre = mov.Sucursal.Nombre,
                            Anio = mov.Anio,
                            CuentaContableId = (int)mov.CuentaContable.Id,
                            CuentaContableClave = mov.CuentaContable.LineaImpresion,
                            CuentaContableNombre = mov.CuentaContable.Nombre,
                            CuentaContableNaturaleza = mov.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A",
                            CuentaContableNivel = (int)mov.CuentaContable.NumeroNivel,
                            CuentaContableNumeroHijos = (int)mov.CuentaContable.NumeroHijos,
                            SaldoAnterior = _SaldoInicial,
                            Debe = _SaldoDebe,
                            Haber = _SaldoHbr,
                            SaldoActual = _SaldoFinal,
                            Presupuesto = _PresupuestoPeriodo,
                            PresupuestoAcumulado = _SaldoPAnterior + _PresupuestoPeriodo
                        };

                        // The alphabetic sort key of a leaf account below level 1 is its parent's
                        // printed key, a space and its own name. This groups leaves under their
                        // parent and orders them by name. All other rows sort by their own printed
                        // key.
                        if (relAnUnNivel.CuentaContableNumeroHijos == 0 && relAnUnNivel.CuentaContableNivel > 1)
                        {
                            relAnUnNivel.CuentaContableAlfabetico = string.Format("{0} {1}", mov.CuentaContable.Padre.LineaImpresion, relAnUnNivel.CuentaContableNombre);
                        }
                        else
                        {
                            relAnUnNivel.CuentaContableAlfabetico = relAnUnNivel.CuentaContableClave;
                        }

                        preParaCuentasQueNoAparezcanEnPolizas.Add(relAnUnNivel);
                        _Id++;
                    }
                }
            }
            else
            {
                // With no balance records the rows come from the budgets alone. All balance
                // columns stay zero and only the budget columns get values.
                decimal _SaldoInicial = 0;
                decimal _SaldoDebe = 0;
                decimal _SaldoHbr = 0;
                decimal _SaldoFinal = 0;
                decimal _SaldoPAnterior = 0;
                decimal _PresupuestoPeriodo = 0;
                if (preAux.Count > 0)
                {
                    foreach (var pre in preAux)
                    {
                        // Both budget sums are reset for every budget record, because each record
                        // yields its own row with no lookup against rows already in the list.
                        _SaldoPAnterior = 0;
                        _PresupuestoPeriodo = 0;
                        if (_parametros.EsPresupuesto == true)
                        {
                            for (int i = 0; i < _parametros.FechaInicio.Month; i++)
                            {
                                foreach (PresupuestoContabilidad pret in preAux.Where(f => f.CuentaContable.Id == pre.CuentaContable.Id))
                                {
                                    _SaldoPAnterior += Convert.ToDecimal(pret.GetType().GetProperty(string.Format("Importe{0}", i.ToString("0#"))).GetValue(pret, null));
                                }
                            }
                            for (int i = _parametros.FechaInicio.Month; i < _parametros.FechaFin.Month + 1; i++)
                            {
                                foreach (PresupuestoContabilidad pret in preAux.Where(f => f.CuentaContable.Id == pre.CuentaContable.Id))
                                {
                                    _PresupuestoPeriodo += Convert.ToDecimal(pret.GetType().GetProperty(string.Format("Importe{0}", i.ToString("0#"))).GetValue(pret, null));
                                }
                            }
                        }
                        RelacionAnaliticaContabilidad relAnUnNivel = new RelacionAnaliticaContabilidad()
                        {
                            Id = _Id,
                            EmpresaId = (int)pre.Empresa.Id,
                            EmpresaClave = (int)pre.Empresa.Clave,
                            EmpresaNombre = pre.Empresa.Nombre,
                            SucursalId = (int)pre.Sucursal.Id,
                            SucursalClave = (int)pre.Sucursal.Clave,
                            SucursalNombre = pre.Sucursal.Nombre,
                            Anio = (int)pre.Anio,
                            CuentaContableId = (int)pre.CuentaContable.Id,
                            CuentaContableClave = pre.CuentaContable.LineaImpresion,
                            CuentaContableNombre = pre.CuentaContable.Nombre,
                            CuentaContableNaturaleza = pre.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A",
                            CuentaContableNivel = (int)pre.CuentaContable.NumeroNivel,
                            CuentaContableNumeroHijos = (int)pre.CuentaContable.NumeroHijos,
                            SaldoAnterior = _SaldoInicial,
                            Debe = _SaldoDebe,
                            Haber = _SaldoHbr,
                            SaldoActual = _SaldoFinal,
                            Presupuesto = _PresupuestoPeriodo,
                            PresupuestoAcumulado = _SaldoPAnterior + _PresupuestoPeriodo
                        };

                        // Budget-only rows always sort alphabetically by their printed key, with
                        // no parent-name prefix.
                        relAnUnNivel.CuentaContableAlfabetico = relAnUnNivel.CuentaContableClave;
                        // Only budgets whose year equals the start date's year are kept, and the
                        // Id advances only for rows that are added.
                        if (relAnUnNivel.Anio == _parametros.FechaInicio.Year)
                        {
                            preParaCuentasQueNoAparezcanEnPolizas.Add(relAnUnNivel);
                            _Id++;
                        }
                    }
                }
            }
        }
        else
        {
            // Here the service gets the start and end dates as yyyyMMdd strings, so debit and
            // credit cover only the chosen days. The opening balance is left at zero and filled in
            // by the passes that follow.
            var movAux = svcSaldoMensualCapturaPoliza.ObtenerRelacionesAnaliticas(_parametros, _parametros.FechaInicio.ToString("yyyyMMdd"), _parametros.FechaFin.ToString("yyyyMMdd"));
            foreach (var mov in movAux)
            {
                decimal _SaldoInicial = 0;
                decimal _SaldoDebe = mov.SaldoPeriodo(true, _parametros.FechaInicio.Month, _parametros.FechaFin.Month);
                decimal _SaldoHbr = mov.SaldoPeriodo(false, _parametros.FechaInicio.Month, _parametros.FechaFin.Month);
                decimal _SaldoFinal = 0;
                // Closing balance is the opening balance plus the net movement in the account's
                // own direction: debit minus credit for nature 1, credit minus debit otherwise.
                // Example: debit 500 and credit 200 give 300 for nature 1 and -300 otherwise.
                _SaldoFinal = _SaldoInicial + ((mov.CuentaContable.NaturalezaDelSaldo == 1) ? _SaldoDebe - _SaldoHbr : _SaldoHbr - _SaldoDebe);
                RelacionAnaliticaContabilidad relAnUnNivel = null;
                if (_parametros.Orden == 1)
                {
                    if (preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && f.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower() && f.EmpresaId == mov.Empresa.Id && f.SucursalId == mov.Sucursal.Id).ToList().Count > 0)
                    {
                        relAnUnNivel = preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && f.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower() && f.EmpresaId == mov.Empresa.Id && f.SucursalId == mov.Sucursal.Id).ToList()[0];
                    }
                }
                else
                {
                    if (preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && f.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower()).ToList().Count > 0)
                    {
                        relAnUnNivel = preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && f.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower()).ToList()[0];
                    }
                }
                if (relAnUnNivel != null)
                {
                    relAnUnNivel.SaldoAnterior += _SaldoInicial;
                    relAnUnNivel.Debe += _SaldoDebe;
                    relAnUnNivel.Haber += _SaldoHbr;
                    // For an existing row, debit and credit are accumulated but SaldoActual is
                    // replaced by this record's value, not added to it.
                    relAnUnNivel.SaldoActual = _SaldoFinal;
                }
                else
                {
                    relAnUnNivel = new RelacionAnaliticaContabilidad()
                    {
                        Id = _Id,
                        EmpresaId = (int)mov.Empresa.Id,
                        EmpresaClave = (int)mov.Empresa.Clave,
                        EmpresaNombre = mov.Empresa.Nombre,
                        SucursalId = (int)mov.Sucursal.Id,
                        SucursalClave = (int)mov.Sucursal.Clave,
                        SucursalNombre = mov.Sucursal.Nombre,
                        Anio = mov.Anio,
                        CuentaContableId = (int)mov.CuentaContable.Id,
                        CuentaContableClave = mov.CuentaContable.LineaImpresion,
                        CuentaContableNombre = mov.CuentaContable.Nombre,
                        CuentaContableNaturaleza = mov.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A",
                        CuentaContableNivel = (int)mov.CuentaContable.NumeroNivel,
                        CuentaContableNumeroHijos = (int)mov.CuentaContable.NumeroHijos,
                        SaldoAnterior = _SaldoInicial,
                        Debe = _SaldoDebe,
                        Haber = _SaldoHbr,
                        SaldoActual = _SaldoFinal,
                    };

                    if (relAnUnNivel.CuentaContableNumeroHijos == 0 && relAnUnNivel.CuentaContableNivel > 1)
                    {
                        relAnUnNivel.CuentaContableAlfabetico = string.Format("{0} {1}", mov.CuentaContable.Padre.LineaImpresion, relAnUnNivel.CuentaContableNombre);
                    }
                    else
                    {
                        relAnUnNivel.CuentaContableAlfabetico = relAnUnNivel.CuentaContableClave;
                    }

                    preParaCuentasQueNoAparezcanEnPolizas.Add(relAnUnNivel);
                    _Id++;
                }
            }
            // Second pass over the records without a date window, to add the balance carried in
            // before the start month. Existing rows get it added to SaldoAnterior and their
            // SaldoActual recomputed from their stored debit and credit. Accounts with no movement
            // in the range get a new row whose closing balance equals the opening one.
            List<SaldoMensualCapturaPoliza> movAuxPASAAlSalafabetico = svcSaldoMensualCapturaPoliza.ObtenerRelacionesAnaliticas(_parametros, "", "");
            foreach (var mov in movAuxPASAAlSalafabetico)
            {
                decimal _SaldoInicial = mov.SaldoAnterior(_parametros.FechaInicio.Month);
                decimal _SaldoDebe = 0;
                decimal _SaldoHbr = 0;
                RelacionAnaliticaContabilidad relAnUnNivel = null;
                foreach (RelacionAnaliticaContabilidad rel in preParaCuentasQueNoAparezcanEnPolizas)
                {
                    if (_parametros.Orden == 1)
                    {
                        if (rel.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && rel.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower() && rel.EmpresaId == mov.Empresa.Id && rel.SucursalId == mov.Sucursal.Id)
                        {
                            relAnUnNivel = rel;
                            break;
                        }
                    }
                    else
                    {
                        if (rel.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && rel.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower())
                        {
                            relAnUnNivel = rel;
                            break;
                        }
                    }
                }
                if (relAnUnNivel != null)
                {
                    relAnUnNivel.SaldoAnterior += _SaldoInicial;
                    _SaldoDebe = relAnUnNivel.Debe;
                    _SaldoHbr = relAnUnNivel.Haber;
                    // Example: SaldoAnterior 1000 after the addition, Debe 500 and Haber 200 on a
                    // nature 1 account give SaldoActual 1300; on any other nature they give 700.
                    relAnUnNivel.SaldoActual = (relAnUnNivel.SaldoAnterior + ((mov.CuentaContable.NaturalezaDelSaldo == 1) ? _SaldoDebe - _SaldoHbr : _SaldoHbr - _SaldoDebe));
                }
                else
                {
                    relAnUnNivel = new RelacionAnaliticaContabilidad()
                    {
                        Id = _Id,
                        EmpresaId = (int)mov.Empresa.Id,
                        EmpresaClave = (int)mov.Empresa.Clave,
                        EmpresaNombre = mov.Empresa.Nombre,
                        SucursalId = (int)mov.Sucursal.Id,
                        SucursalClave = (int)mov.Sucursal.Clave,
                        SucursalNombre = mov.Sucursal.Nombre,
                        Anio = mov.Anio,
                        CuentaContableId = (int)mov.CuentaContable.Id,
                        CuentaContableClave = mov.CuentaContable.LineaImpresion,
                        CuentaContableNombre = mov.CuentaContable.Nombre,
                        CuentaContableNaturaleza = mov.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A",
                        CuentaContableNivel = (int)mov.CuentaContable.NumeroNivel,
                        CuentaContableNumeroHijos = (int)mov.CuentaContable.NumeroHijos,
                        SaldoAnterior = _SaldoInicial,
                        Debe = _SaldoDebe,
                        Haber = _SaldoHbr,
                        SaldoActual = _SaldoInicial
                    };

                    if (relAnUnNivel.CuentaContableNumeroHijos == 0 && relAnUnNivel.CuentaContableNivel > 1)
                    {
                        relAnUnNivel.CuentaContableAlfabetico = string.Format("{0} {1}", mov.CuentaContable.Padre.LineaImpresion, relAnUnNivel.CuentaContableNombre);
                    }
                    else
                    {
                        relAnUnNivel.CuentaContableAlfabetico = relAnUnNivel.CuentaContableClave;
                    }

                    preParaCuentasQueNoAparezcanEnPolizas.Add(relAnUnNivel);
                    _Id++;
                }
            }
            // When the range starts after day 1, the days from the first of that month to the day
            // before the start are fetched as their own window. Their net movement is added to the
            // opening balance, since the monthly balance before the start month does not include
            // them.
            if (_parametros.FechaInicio.Day > 1)
            {
                // The window dates are set on the object returned by Tools.ClonarJson. Example: a
                // start on day 10 gives a window from day 1 to day 9 of the same month.
                rptRelacionesAnaliticasUI _parametrosx = Tools.ClonarJson<rptRelacionesAnaliticasUI>(_parametros);
                _parametrosx.FechaInicio = new DateTime(_parametros.FechaInicio.Year, _parametros.FechaInicio.Month, 1);
                _parametrosx.FechaFin = _parametros.FechaInicio.AddDays(-1);
                // Keeps the window's end date from falling before its start date.
                if(_parametrosx.FechaFin < _parametrosx.FechaInicio) { _parametrosx.FechaFin = _parametrosx.FechaInicio; }
                // Only the window dates come from _parametrosx; the filter object handed to the
                // service is still _parametros.
                var movAX = svcSaldoMensualCapturaPoliza.ObtenerRelacionesAnaliticas(_parametros, _parametrosx.FechaInicio.ToString("yyyyMMdd"), _parametrosx.FechaFin.ToString("yyyyMMdd"));
                foreach (SaldoMensualCapturaPoliza mov in movAX)
                {
                    // Both month arguments are the start month, so the debit and credit read cover
                    // only that month within the fetched window.
                    decimal _SaldoDebe = mov.SaldoPeriodo(true, _parametrosx.FechaInicio.Month, _parametrosx.FechaInicio.Month);
                    decimal _SaldoHbr = mov.SaldoPeriodo(false, _parametrosx.FechaInicio.Month, _parametrosx.FechaInicio.Month);
                    // The window's net movement, signed by the account's nature, becomes an
                    // opening amount. Debit and credit are then zeroed so a new row created for it
                    // carries no period movement.
                    decimal _SaldoInicial = (mov.CuentaContable.NaturalezaDelSaldo == 1) ? _SaldoDebe - _SaldoHbr : _SaldoHbr - _SaldoDebe;
                    _SaldoDebe = 0;
                    _SaldoHbr = 0;
                    RelacionAnaliticaContabilidad relAnUnNivel = null;
                    foreach (RelacionAnaliticaContabilidad rel in preParaCuentasQueNoAparezcanEnPolizas)
                    {
                        if (_parametros.Orden == 1)
                        {
                            if (rel.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && rel.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower() && rel.EmpresaId == mov.Empresa.Id && rel.SucursalId == mov.Sucursal.Id)
                            {
                                relAnUnNivel = rel;
                                break;
                            }
                        }
                        else
                        {
                            if (rel.CuentaContableClave == ((Nivel)mov.CuentaContable).LineaImpresion && rel.CuentaContableNombre.ToLower() == ((Nivel)mov.CuentaContable).Nombre.ToLower())
                            {
                                relAnUnNivel = rel;
                                break;
                            }
                        }
                    }
                    if (relAnUnNivel != null)
                    {
                        // The added opening amount shifts SaldoActual by the same value, because
                        // SaldoActual is rebuilt from the new SaldoAnterior and the row's stored
                        // Debe and Haber.
                        relAnUnNivel.SaldoAnterior += _SaldoInicial;
                        _SaldoDebe = relAnUnNivel.Debe;
                        _SaldoHbr = relAnUnNivel.Haber;
                        relAnUnNivel.SaldoActual = (relAnUnNivel.SaldoAnterior + ((mov.CuentaContable.NaturalezaDelSaldo == 1) ? _SaldoDebe - _SaldoHbr : _SaldoHbr - _SaldoDebe));
                    }
                    else
                    {
                        relAnUnNivel = new RelacionAnaliticaContabilidad()
                        {
                            Id = _Id,
                            EmpresaId = (int)mov.Empresa.Id,
                            EmpresaClave = (int)mov.Empresa.Clave,
                            EmpresaNombre = mov.Empresa.Nombre,
                            SucursalId = (int)mov.Sucursal.Id,
                            SucursalClave = (int)mov.Sucursal.Clave,
                            SucursalNombre = mov.Sucursal.Nombre,
                            Anio = mov.Anio,
                            CuentaContableId = (int)mov.CuentaContable.Id,
                            CuentaContableClave = mov.CuentaContable.LineaImpresion,
                            CuentaContableNombre = mov.CuentaContable.Nombre,
                            CuentaContableNaturaleza = mov.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A",
                            CuentaContableNivel = (int)mov.CuentaContable.NumeroNivel,
                            CuentaContableNumeroHijos = (int)mov.CuentaContable.NumeroHijos,
                            SaldoAnterior = _SaldoInicial,
                            Debe = _SaldoDebe,
                            Haber = _SaldoHbr,
                            SaldoActual = _SaldoInicial
                        };

                        if (relAnUnNivel.CuentaContableNumeroHijos == 0 && relAnUnNivel.CuentaContableNivel > 1)
                        {
                            relAnUnNivel.CuentaContableAlfabetico = string.Format("{0} {1}", mov.CuentaContable.Padre.LineaImpresion, relAnUnNivel.CuentaContableNombre);
                        }
                        else
                        {
                            relAnUnNivel.CuentaContableAlfabetico = relAnUnNivel.CuentaContableClave;
                        }

                        preParaCuentasQueNoAparezcanEnPolizas.Add(relAnUnNivel);
                        _Id++;
                    }
                }
            }
        }
        // The report title is the upper-cased report name followed by the date-range text. The
        // full parameter object is stored as JSON in Seleccion. Page numbers and the print date
        // and time are shown or hidden together through NoMostrarPaginas.
        ParametrosReporteDTO parametrosDto = new ParametrosReporteDTO();
        parametrosDto.Titulo = _parametros.NombreReporte.ToUpper() + _parametros.RangoFechas;
        parametrosDto.TipoReporte = "true";
        parametrosDto.Entidad = "rptRelacionesAnaliticas";
        parametrosDto.Hql = "";
        parametrosDto.OcultarEncabezados = _parametros.NoEncabezados;
        parametrosDto.IsTotalesDetalles = _parametros.Contenido.ToString();
        parametrosDto.NombrePantalla = "";
        parametrosDto.NumeroCeros = "";
        parametrosDto.Seleccion = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(_parametros);
        parametrosDto.Rango = _parametros.RangoFechas;
        parametrosDto.OcultarNumeroPaginas = _parametros.NoMostrarPaginas;
        parametrosDto.ImprimirFechaHora = !_parametros.NoMostrarPaginas;
        //Hacer que los items que tengan hijos no sigan una suma desde los registros de póliza, sino que sumen sus hijos
        foreach (var item in preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableNumeroHijos > 0))
        {
            // Children of a parent row are the rows whose printed key starts with the parent's key
            // and whose level is above NumeroNivel and at most NumeroNivelImprimir. When Orden is
            // 1 they must also have the same company and branch keys. Every amount column of the
            // parent is replaced by the sum over those rows; with no such rows the parent's
            // amounts become zero.
            List<RelacionAnaliticaContabilidad> preParaCuentasQueNoAparecenPodridos = new List<RelacionAnaliticaContabilidad>();
            if (_parametros.Orden == 1)
            {
                preParaCuentasQueNoAparecenPodridos = preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.EmpresaClave == item.EmpresaClave && f.SucursalClave == item.SucursalClave && f.CuentaContableClave.StartsWith(item.CuentaContableClave) && f.CuentaContableNivel > _parametros.NumeroNivel && f.CuentaContableNivel <= _parametros.NumeroNivelImprimir).ToList();
            }
            else
            {
                preParaCuentasQueNoAparecenPodridos = preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableClave.StartsWith(item.CuentaContableClave) && f.CuentaContableNivel > _parametros.NumeroNivel && f.CuentaContableNivel <= _parametros.NumeroNivelImprimir).ToList();
            }
            item.SaldoAnterior = preParaCuentasQueNoAparecenPodridos.Select(f => f.SaldoAnterior).Sum();
            item.Debe = preParaCuentasQueNoAparecenPodridos.Select(f => f.Debe).Sum();
            item.Haber = preParaCuentasQueNoAparecenPodridos.Select(f => f.Haber).Sum();
            item.SaldoActual = preParaCuentasQueNoAparecenPodridos.Select(f => f.SaldoActual).Sum();
            item.Presupuesto = preParaCuentasQueNoAparecenPodridos.Select(f => f.Presupuesto).Sum();
            item.PresupuestoAcumulado = preParaCuentasQueNoAparecenPodridos.Select(f => f.PresupuestoAcumulado).Sum();
        }
        // TieneDetalles counts the unbroken run of rows directly after position i whose key starts
        // with row i's key, stopping at the first row that does not. The count therefore depends
        // on the list's current order. Example: keys 11, 1101, 1102, 12 give row 11 a count of 2
        // and row 12 whatever run follows it.
        for (int i = 0; i < preParaCuentasQueNoAparezcanEnPolizas.Count; i++)
        {
            int TieneDetalles = 0;
            for (int j = i + 1; j < preParaCuentasQueNoAparezcanEnPolizas.Count; j++)
            {
                if (preParaCuentasQueNoAparezcanEnPolizas[j].CuentaContableClave.StartsWith(preParaCuentasQueNoAparezcanEnPolizas[i].CuentaContableClave))
                {
                    TieneDetalles++;
                }
                else { break; }
            }

            preParaCuentasQueNoAparezcanEnPolizas[i].TieneDetalles = TieneDetalles;
        }
        // Without budgets, rows whose four balance columns are all zero are dropped unless they
        // have detail rows. With budgets, rows with zero Presupuesto are dropped unless they have
        // detail rows. Both results are sorted by printed key.
        if (!_parametros.EsPresupuesto)
        {
            preParaCuentasQueNoAparezcanEnPolizas = preParaCuentasQueNoAparezcanEnPolizas.Where(f => !(f.SaldoAnterior == 0 && f.Debe == 0 && f.Haber == 0 && f.SaldoActual == 0) || f.TieneDetalles != 0).OrderBy(f => f.CuentaContableClave).ToList();
        }
        else
        {
            preParaCuentasQueNoAparezcanEnPolizas = preParaCuentasQueNoAparezcanEnPolizas.Where(f => !(f.Presupuesto == 0) || f.TieneDetalles != 0).OrderBy(f => f.CuentaContableClave).ToList();
        }
        // With Orden 1 the list is re-sorted so each company and branch forms its own block of
        // accounts.
        if (_parametros.Orden == 1) { preParaCuentasQueNoAparezcanEnPolizas = preParaCuentasQueNoAparezcanEnPolizas.OrderBy(f => f.EmpresaClave).ThenBy(f => f.SucursalClave).ThenBy(f => f.CuentaContableClave).ToList(); }
        // A value of 99 skips the level cap; any other value drops rows deeper than
        // NumeroNivelImprimir.
        if (_parametros.NumeroNivelImprimir != 99) { preParaCuentasQueNoAparezcanEnPolizas = preParaCuentasQueNoAparezcanEnPolizas.Where(f => f.CuentaContableNivel <= _parametros.NumeroNivelImprimir).ToList(); }
        if (_parametros.MostrarSoloSaldoActual == true)
        {
            // Convert.ToInt64 rounds to the nearest whole number, with ties going to the even one,
            // before the comparison. Example: a balance of 0.4 or 0.5 is dropped, while 0.6 or 1.5
            // is kept.
            preParaCuentasQueNoAparezcanEnPolizas = preParaCuentasQueNoAparezcanEnPolizas.Where(f => Convert.ToInt64(f.SaldoActual) != 0).OrderBy(f => f.CuentaContableClave).ToList();
        }
        if (_parametros.OrdenarAlfabeticamente == true)
        {
            // Sorting by the alphabetic key replaces any earlier company, branch or key order.
            preParaCuentasQueNoAparezcanEnPolizas = preParaCuentasQueNoAparezcanEnPolizas.OrderBy(f => f.CuentaContableAlfabetico).ToList();
        }
        if (_parametros.MostrarSoloSaldoActual == true)
        {
            // A total row is inserted after each group that starts at a level 1 row. A group's
            // total is written when the next level 1 row appears, and the last group's total is
            // written after the loop. Example: rows A(1), a1, B(1), b1 become A, a1, total of A,
            // B, b1, total of B. Rows before the first level 1 row get no total.
            RelacionAnaliticaContabilidad tmp = null;
            List<RelacionAnaliticaContabilidad> rAux = new List<RelacionAnaliticaContabilidad>();
            foreach (RelacionAnaliticaContabilidad rel in preParaCuentasQueNoAparezcanEnPolizas)
            {
                if (rel.CuentaContableNivel == 1)
                {
                    if (tmp == null)
                    {
                        tmp = rel;
                    }
                    else
                    {
                        rAux.Add(ObtenerItemTotal(tmp));
                        tmp = rel;
                    }
                }
                rAux.Add(rel);
            }
            if (tmp != null)
            {
                rAux.Add(ObtenerItemTotal(tmp));
            }
            preParaCuentasQueNoAparezcanEnPolizas = rAux;
        }
        // Keeps only rows with some debit or credit, which also drops any total row whose Debe and
        // Haber are both zero.
        if (_parametros.SoloCargosAbonos == true)
        {
            preParaCuentasQueNoAparezcanEnPolizas = preParaCuentasQueNoAparezcanEnPolizas.Where(f => !(f.Debe == 0 && f.Haber == 0)).ToList();
        }
        // Each row is tested on one value, rounded to two decimals: SaldoAnterior, or Debe if that
        // rounds to zero, or SaldoActual if both round to zero. The row is kept when the chosen
        // value is not zero. Haber is never tested. Example: SaldoAnterior 0.004, Debe 0 and
        // SaldoActual 12.5 keep the row.
        List<RelacionAnaliticaContabilidad> preQuitarSinPresupuesto = new List<RelacionAnaliticaContabilidad>();
        foreach (RelacionAnaliticaContabilidad pre in preParaCuentasQueNoAparezcanEnPolizas)
        {
            var _Variacion = pre.SaldoAnterior;
            if (_Variacion.ToString("0.00") == "0.00")
            {
                _Variacion = pre.Debe;
                if (_Variacion.ToString("0.00") == "0.00")
                {
                    _Variacion = pre.SaldoActual;
                }
            }
            if(!(_Variacion.ToString("0.00") == "0.00"))
            {
                preQuitarSinPresupuesto.Add(pre);
            }
        }
        // This last filter is applied only to non-budget reports; budget reports keep the list
        // from the previous step.
        if (!_parametros.EsPresupuesto) { preParaCuentasQueNoAparezcanEnPolizas = preQuitarSinPresupuesto; }
        parametrosDto.ListObject = preParaCuentasQueNoAparezcanEnPolizas;
        // The print step reads the rows from the "ImpresionParametros" session entry, and the
        // "ObtenerRelacionesAnaliticas" flag is set to false once the data is ready.
        HttpContext.Current.Session["ImpresionParametros"] = parametrosDto;
        HttpContext.Current.Session["ObtenerRelacionesAnaliticas"] = false;
        // Runs last, after the rows are already in the session, using the current transaction of
        // the current NHibernate database.
        _DAO_SQL.LimpiarTablaRelacionesAnaliticas(NHibernateHelper.Instance.GetCurrentTransaction(NHibernateHelper.Instance.currentDataBase));
    }
}
#endregion
}
