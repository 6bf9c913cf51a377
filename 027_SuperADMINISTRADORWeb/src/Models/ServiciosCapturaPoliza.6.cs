/*
 * Builds the analytic account relations report (opening balance, debits, credits, closing balance
 * and optional budget per accounting account) and hands it to the report viewer through the
 * session. The single method gets its service objects from the Spring context, loads budget
 * records when a budget report is requested, and then takes one of two paths. A range covering
 * whole months reads monthly balance records directly. Any other range combines movements inside
 * the range, opening balances of the start month, and movements from day 1 up to the day before
 * the start. The resulting rows are rolled up into parent accounts, filtered and ordered by the
 * report options, stored in the session, and the staging table is cleared.
 */
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml.Serialization;

/// <summary>
///CapturaPoliza
/// </summary>
namespace SuperADMINISTRADOR.Web.Models
{
    #region Servicios

    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {
        #region Métodos Publicos

        /// <summary>
        /// Obtiene las relaciones analiticas y prepara su reporte
        /// </summary>
        public void ObtenerRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros)
        {
            // Both services are resolved by their object names in the Spring application context,
            // so these names must match the context configuration or the cast or lookup fails.
            var context = ContextRegistry.GetContext();
            var _DAO_PresupuestosContabilidad = (IServiciosPresupuestoContabilidad)context.GetObject("ServiciosPresupuestoContabilidad");
            var _DAO_SaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)context.GetObject("ServiciosSaldoMensualCapturaPoliza");
            var _lista = new List<RelacionAnaliticaContabilidad>();
            // Sequential row id shared by every branch below; it is incremented only when a new
            // row is appended to _lista, so ids stay consecutive in insertion order.
            var _id = 1;
            // Starts empty so that the no-movements branch and the budget sums find nothing when
            // the report is not a budget report.
            var _presupuestos = new List<PresupuestoContabilidad>();
            // Budget records are only queried for budget reports; each non-empty selection field
            // adds one " and " condition built by FiltroQuery, and empty fields leave the filter
            // unrestricted on that column.
            if (_parametros.EsPresupuesto)
            {
                string _filtro_Presupuesto = "";

                if (!string.IsNullOrEmpty(_parametros.Empresa))
                    _filtro_Presupuesto += " and " + FiltroQuery("emp.clave", _parametros.Empresa);
                if (!string.IsNullOrEmpty(_parametros.Sucursal))
                    _filtro_Presupuesto += " and " + FiltroQuery("suc.clave", _parametros.Sucursal);

                if (!string.IsNullOrEmpty(_parametros.CuentaNivel1))
                    _filtro_Presupuesto += " and " + FiltroQuery("cc.cuentaNivel1", _parametros.CuentaNivel1);
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel2))
                    _filtro_Presupuesto += " and " + FiltroQuery("cc.cuentaNivel2", _parametros.CuentaNivel2);
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel3))
                    _filtro_Presupuesto += " and " + FiltroQuery("cc.cuentaNivel3", _parametros.CuentaNivel3);
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel4))
                    _filtro_Presupuesto += " and " + FiltroQuery("cc.cuentaNivel4", _parametros.CuentaNivel4);
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel5))
                    _filtro_Presupuesto += " and " + FiltroQuery("cc.cuentaNivel5", _parametros.CuentaNivel5);

                if (!string.IsNullOrEmpty(_parametros.CentroNivel1))
                    _filtro_Presupuesto += " and " + FiltroQuery("cen.centroNivel1", _parametros.CentroNivel1);
                if (!string.IsNullOrEmpty(_parametros.CentroNivel2))
                    _filtro_Presupuesto += " and " + FiltroQuery("cen.centroNivel2", _parametros.CentroNivel2);
                if (!string.IsNullOrEmpty(_parametros.CentroNivel3))
                    _filtro_Presupuesto += " and " + FiltroQuery("cen.centroNivel3", _parametros.CentroNivel3);
                if (!string.IsNullOrEmpty(_parametros.CentroNivel4))
                    _filtro_Presupuesto += " and " + FiltroQuery("cen.centroNivel4", _parametros.CentroNivel4);
                if (!string.IsNullOrEmpty(_parametros.CentroNivel5))
                    _filtro_Presupuesto += " and " + FiltroQuery("cen.centroNivel5", _parametros.CentroNivel5);

                // The accumulated filter string is passed to the budget service, which returns the
                // budget rows matched by those account, cost-centre, company and branch
                // conditions.
                _presupuestos = _DAO_PresupuestosContabilidad.ObtenerPresupuestos(_filtro_Presupuesto);
            }

            // The range counts as whole months only when it starts on day 1 and ends on the last
            // day of its end month, e.g. day 1 to day 30 of a 30-day month; a start on day 5 or an
            // end on day 29 of that month takes the partial-range path instead.
            if (_parametros.FechaInicio.Day == 1 && _parametros.FechaFin.Day == DateTime.DaysInMonth(_parametros.FechaFin.Year, _parametros.FechaFin.Month))
            {
                // Empty date strings ask the service for monthly balance records rather than dated
                // movements.
                var _movimientos = _DAO_SaldoMensualCapturaPoliza.ObtenerRelacionesAnaliticas(_parametros, "", "");//Obtenemos movimientos

                if (_movimientos.Count > 0)
                {
                    foreach (var _mov in _movimientos)
                    {
                        // The opening balance is the balance before the start month, and the
                        // closing balance is read as the balance before the month after the end
                        // month, so both come from the same monthly record.
                        var _saldoAnterior = _mov.SaldoAnterior(_parametros.FechaInicio.Month);
                        // Debits (true) and credits (false) are summed from the start month
                        // through the end month inclusive.
                        var _Debe = _mov.SaldoPeriodo(true, _parametros.FechaInicio.Month, _parametros.FechaFin.Month);
                        var _Haber = _mov.SaldoPeriodo(false, _parametros.FechaInicio.Month, _parametros.FechaFin.Month);
                        var _SaldoActual = _mov.SaldoAnterior(_parametros.FechaFin.Month + 1);
                        var _PresupuestoAcumulado = Convert.ToDecimal(0);
                        var _Presupuesto = Convert.ToDecimal(0);

                        if (_parametros.EsPresupuesto)
                        {
                            // Budget amounts live in properties named Importe plus a two-digit
                            // month index read by reflection; with a start month of 3 this loop
                            // reads Importe00, Importe01 and Importe02 for every budget record
                            // matching the same account, company and branch.
                            for (int j = 0; j < _parametros.FechaInicio.Month; j++)
                                foreach (PresupuestoContabilidad pre in _presupuestos.Where(f => f.CuentaContable.Id == _mov.CuentaContable.Id && f.Empresa.Id == _mov.Empresa.Id && f.Sucursal.Id == _mov.Sucursal.Id))
                                    _PresupuestoAcumulado += Convert.ToDecimal(((PresupuestoContabilidad) pre).GetType().GetProperty(String.Format("Importe{0}", j.ToString("0#"))).GetValue(pre, null));

                            // The period budget covers indices from the start month to the end
                            // month inclusive; start month 3 and end month 5 read Importe03,
                            // Importe04 and Importe05.
                            for (int j = _parametros.FechaInicio.Month; j < _parametros.FechaFin.Month + 1; j++)
                                foreach (PresupuestoContabilidad pre in _presupuestos.Where(f => f.CuentaContable.Id == _mov.CuentaContable.Id && f.Empresa.Id == _mov.Empresa.Id && f.Sucursal.Id == _mov.Sucursal.Id))
                                    _Presupuesto += Convert.ToDecimal(((PresupuestoContabilidad) pre).GetType().GetProperty(String.Format("Importe{0}", j.ToString("0#"))).GetValue(pre, null));
                        }

                        //Buscamos el registro en la lista
                        RelacionAnaliticaContabilidad _item = null;
                        // Order 1 keeps separate rows per company and branch, matched by their
                        // keys plus the account print line and name; any other order merges the
                        // same account across all companies and branches.
                        if (_parametros.Orden == 1)
                        {
                            var _itemsE = _lista.Where(f => f.EmpresaClave == _mov.Empresa.Clave && f.SucursalClave == _mov.Sucursal.Clave &&
                                                       f.CuentaContableClave == ((Nivel)_mov.CuentaContable).LineaImpresion && f.CuentaContableNombre == ((Nivel)_mov.CuentaContable).Nombre).ToList();
                            if (_itemsE.Count > 0)
                                _item = _itemsE[0];
                        }
                        else
                        {
                            var _itemsE = _lista.Where(f => f.CuentaContableClave == ((Nivel)_mov.CuentaContable).LineaImpresion && f.CuentaContableNombre == ((Nivel)_mov.CuentaContable).Nombre).ToList();
                            if (_itemsE.Count > 0)
                                _item = _itemsE[0];
                        }

                        // When a row for this account already exists, every amount is added to it
                        // so several monthly records collapse into one report line.
                        if (_item != null)
                        {
                            _item.SaldoAnterior += _saldoAnterior;
                            _item.Debe += _Debe;
                            _item.Haber += _Haber;
                            _item.SaldoActual += _SaldoActual;
                            _item.Presupuesto += _Presupuesto;
                            // The accumulated budget stored on the row includes the period budget,
                            // so it is the sum of months before the start plus the months in the
                            // range.
                            _item.PresupuestoAcumulado += _PresupuestoAcumulado + _Presupuesto;
                        }
                        else
                        {
                            // Nature 1 is shown as "D" and any other value as "A"; level and child
                            // count are kept for the later roll-up and level filter.
                            var _reg = new RelacionAnaliticaContabilidad()
                            {
                                Id = _id,
                                EmpresaId = _mov.Empresa.Id,
                                EmpresaClave = _mov.Empresa.Clave,
                                EmpresaNombre = _mov.Empresa.Nombre,
                                SucursalId = _mov.Sucursal.Id,
                                SucursalClave = _mov.Sucursal.Clave,
                                SucursalNombre = _mov.Sucursal.Nombre,
                                Anio = _mov.Anio,
                                CuentaContableId = ((Nivel)_mov.CuentaContable).Id,
                                CuentaContableClave = ((Nivel)_mov.CuentaContable).LineaImpresion,
                                CuentaContableNombre = ((Nivel)_mov.CuentaContable).Nombre,
                                CuentaContableNaturaleza = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A",
                                CuentaContableNivel = ((Nivel)_mov.CuentaContable).NumeroNivel,
                                CuentaContableNumeroHijos = _mov.CuentaContable.NumeroHijos,
                                SaldoAnterior = _saldoAnterior,
                                Debe = _Debe,
                                Haber = _Haber,
                                SaldoActual = _SaldoActual,
                                Presupuesto = _Presupuesto,
                                PresupuestoAcumulado = _PresupuestoAcumulado + _Presupuesto,
                            };

                            _item = _reg;

                            // A leaf account below level 1 gets an alphabetical key of its parent
                            // print line followed by its own name, so sorting alphabetically keeps
                            // leaves grouped under their parent; every other account uses its own
                            // print line.
                            if (_item.CuentaContableNumeroHijos == 0 && _item.CuentaContableNivel > 1)
                                _item.CuentaContableAlfabetico = String.Format("{0} {1}", ((Nivel)_mov.CuentaContable.Padre).LineaImpresion, _item.CuentaContableNombre);
                            else
                                _item.CuentaContableAlfabetico = _item.CuentaContableClave;

                            _lista.Add(_item);
                            _id++;
                        }
                    }
                }
                else//Buscar en presupuesto y en saldos anteriores
                {
                
                    // With no monthly records in the range the report can only show budget
                    // figures, so all balance amounts stay zero.
                    var _saldoAnterior = Convert.ToDecimal(0);
                    var _Debe = Convert.ToDecimal(0);
                    var _Haber = Convert.ToDecimal(0);
                    var _SaldoActual = Convert.ToDecimal(0);
                    var _PresupuestoAcumulado = Convert.ToDecimal(0);
                    var _Presupuesto = Convert.ToDecimal(0);

                    // Since budgets are loaded only for budget reports, this branch adds rows only
                    // in that case.
                    if (_presupuestos.Count > 0)
                    {
                        foreach (var _pre in _presupuestos)
                        {
                            // The budget totals are reset for every budget record because each
                            // record becomes its own row here, without looking up an existing row
                            // for the same account.
                            _PresupuestoAcumulado = Convert.ToDecimal(0);
                            _Presupuesto = Convert.ToDecimal(0);

                            // The sums run over all budget records of the same account, company
                            // and branch, using the same month index ranges as the monthly path.
                            if (_parametros.EsPresupuesto)
                            {
                                for (int j = 0; j < _parametros.FechaInicio.Month; j++)
                                    foreach (PresupuestoContabilidad pre in _presupuestos.Where(f => f.CuentaContable.Id == _pre.CuentaContable.Id && f.Empresa.Id == _pre.Empresa.Id && f.Sucursal.Id == _pre.Sucursal.Id))
                                        _PresupuestoAcumulado += Convert.ToDecimal(((PresupuestoContabilidad) pre).GetType().GetProperty(String.Format("Importe{0}", j.ToString("0#"))).GetValue(pre, null));

                                for (int j = _parametros.FechaInicio.Month; j < _parametros.FechaFin.Month + 1; j++)
                                    foreach (PresupuestoContabilidad pre in _presupuestos.Where(f => f.CuentaContable.Id == _pre.CuentaContable.Id && f.Empresa.Id == _pre.Empresa.Id && f.Sucursal.Id == _pre.Sucursal.Id))
                                        _Presupuesto += Convert.ToDecimal(((PresupuestoContabilidad) pre).GetType().GetProperty(String.Format("Importe{0}", j.ToString("0#"))).GetValue(pre, null));
                            }

                            //Creamos el registro del presupuesto
                            RelacionAnaliticaContabilidad _item = null;
                            var _reg = new RelacionAnaliticaContabilidad()
                            {
                                Id = _id,
                                EmpresaId = _pre.Empresa.Id,
                                EmpresaClave = _pre.Empresa.Clave,
                                EmpresaNombre = _pre.Empresa.Nombre,
                                SucursalId = _pre.Sucursal.Id,
                                SucursalClave = _pre.Sucursal.Clave,
                                SucursalNombre = _pre.Sucursal.Nombre,
                                Anio = _pre.Anio,
                                CuentaContableId = ((Nivel)_pre.CuentaContable).Id,
                                CuentaContableClave = ((Nivel)_pre.CuentaContable).LineaImpresion,
                                CuentaContableNombre = ((Nivel)_pre.CuentaContable).Nombre,
                                CuentaContableNaturaleza = _pre.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A",
                                CuentaContableNivel = ((Nivel)_pre.CuentaContable).NumeroNivel,
                                CuentaContableNumeroHijos = _pre.CuentaContable.NumeroHijos,
                                SaldoAnterior = _saldoAnterior,
                                Debe = _Debe,
                                Haber = _Haber,
                                SaldoActual = _SaldoActual,
                                Presupuesto = _Presupuesto,
                                PresupuestoAcumulado = _PresupuestoAcumulado + _Presupuesto,
                            };

                            // No parent-based alphabetical key is built here; budget-only rows
                            // sort by their print line.
                            _item = _reg;
                            _item.CuentaContableAlfabetico = _item.CuentaContableClave;

                            //Solo las cuentas del año de la fecha inicial
                            if (_item.Anio == _parametros.FechaInicio.Year)
                            {
                                // Budget records of other years are skipped, and only an added row
                                // consumes an id.
                                _lista.Add(_item);
                                _id++;
                            }
                        }
                    }
                }
            }
            else
            {
                // For a partial range the movements are requested with both dates formatted as
                // yyyyMMdd, so only entries inside the range are summed.
                var _movimientos = _DAO_SaldoMensualCapturaPoliza.ObtenerRelacionesAnaliticas(_parametros, _parametros.FechaInicio.ToString("yyyyMMdd"), _parametros.FechaFin.ToString("yyyyMMdd"));//Obtenemos movimientos

                foreach (var _mov in _movimientos)
                {
                    // The opening balance is left at zero here; it is filled in afterwards from
                    // the monthly balances and from the days before the start.
                    var _saldoAnterior = Convert.ToDecimal(0);
                    var _Debe = _mov.SaldoPeriodo(true, _parametros.FechaInicio.Month, _parametros.FechaFin.Month);
                    var _Haber = _mov.SaldoPeriodo(false, _parametros.FechaInicio.Month, _parametros.FechaFin.Month);
                    var _SaldoActual = Convert.ToDecimal(0);
                    // Because _saldoAnterior is zero, the test reduces to the account nature:
                    // nature 1 gives debits minus credits, any other nature credits minus debits;
                    // debits 100 and credits 30 give 70 or -70.
                    _SaldoActual = (_mov.CuentaContable.NaturalezaDelSaldo + _saldoAnterior) == 1 ? _Debe - _Haber : _Haber - _Debe;

                    //Buscamos el registro en la lista
                    RelacionAnaliticaContabilidad _item = null;
                    // Same matching rule as the monthly path: company and branch keys plus account
                    // under order 1, account print line and name otherwise.
                    if (_parametros.Orden == 1)
                    {
                        var _itemsE = _lista.Where(f => f.EmpresaClave == _mov.Empresa.Clave && f.SucursalClave == _mov.Sucursal.Clave &&
                                                   f.CuentaContableClave == ((Nivel)_mov.CuentaContable).LineaImpresion && f.CuentaContableNombre == ((Nivel)_mov.CuentaContable).Nombre).ToList();
                        if (_itemsE.Count > 0)
                            _item = _itemsE[0]; 
                    }
                    else
                    {
                        var _itemsE = _lista.Where(f => f.CuentaContableClave == ((Nivel)_mov.CuentaContable).LineaImpresion && f.CuentaContableNombre == ((Nivel)_mov.CuentaContable).Nombre).ToList();
                        if (_itemsE.Count > 0)
                            _item = _itemsE[0];
                    }

                    // Debits and credits accumulate on an existing row, while the closing balance
                    // is replaced with this movement's net; the opening-balance passes below
                    // recompute it from the accumulated totals.
                    if (_item != null)
                    {
                        _item.SaldoAnterior += _saldoAnterior;
                        _item.Debe += _Debe;
                        _item.Haber += _Haber;
                        _item.SaldoActual = _SaldoActual;
                    }
                    else
                    {
                        // No budget fields are set in this path, so they remain at the row type's
                        // defaults.
                        var _reg = new RelacionAnaliticaContabilidad()
                        {
                            Id = _id,
                            EmpresaId = _mov.Empresa.Id,
                            EmpresaClave = _mov.Empresa.Clave,
                            EmpresaNombre = _mov.Empresa.Nombre,
                            SucursalId = _mov.Sucursal.Id,
                            SucursalClave = _mov.Sucursal.Clave,
                            SucursalNombre = _mov.Sucursal.Nombre,
                            Anio = _mov.Anio,
                            CuentaContableId = ((Nivel)_mov.CuentaContable).Id,
                            CuentaContableClave = ((Nivel)_mov.CuentaContable).LineaImpresion,
                            CuentaContableNombre = ((Nivel)_mov.CuentaContable).Nombre,
                            CuentaContableNaturaleza = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A",
                            CuentaContableNivel = ((Nivel)_mov.CuentaContable).NumeroNivel,
                            CuentaContableNumeroHijos = _mov.CuentaContable.NumeroHijos,
                            SaldoAnterior = _saldoAnterior,
                            Debe = _Debe,
                            Haber = _Haber,
                            SaldoActual = _SaldoActual
                        };

                        _item = _reg;

                        // Leaf accounts below level 1 get the parent print line plus their name as
                        // the alphabetical key, as in the monthly path.
                        if (_item.CuentaContableNumeroHijos == 0 && _item.CuentaContableNivel > 1)
                            _item.CuentaContableAlfabetico = String.Format("{0} {1}", ((Nivel)_mov.CuentaContable.Padre).LineaImpresion, _item.CuentaContableNombre);
                        else
                            _item.CuentaContableAlfabetico = _item.CuentaContableClave;

                        _lista.Add(_item);
                        _id++;
                    }
                }

                //Ahora obtenemos los saldos anteriores de las cuentas de este mes y los acumulamos en la lista.
                var _saldosMensuales = _DAO_SaldoMensualCapturaPoliza.ObtenerRelacionesAnaliticas(_parametros, "", "");
                foreach (var _mov in _saldosMensuales)
                {
                    // Debits and credits are zero for accounts that only appear here, so such rows
                    // show no movement in the range.
                    var _saldoAnterior = _mov.SaldoAnterior(_parametros.FechaInicio.Month);
                    var _Debe = Convert.ToDecimal(0);
                    var _Haber = Convert.ToDecimal(0);

                    //Buscamos el registro en la lista
                    RelacionAnaliticaContabilidad _item = null;
                    // Matching here uses the company and branch ids rather than their keys, and
                    // compares account names case-insensitively by lowering both sides; the first
                    // matching row wins.
                    foreach (var _litem in _lista)
                    {
                        if (_parametros.Orden == 1)//Por empresa
                        {
                            if (_litem.CuentaContableClave == ((Nivel)_mov.CuentaContable).LineaImpresion && _litem.CuentaContableNombre.ToLower() == ((Nivel)_mov.CuentaContable).Nombre.ToLower() &&
                                _litem.EmpresaId == _mov.Empresa.Id && _litem.SucursalId == _mov.Sucursal.Id)
                            {
                                _item = _litem;
                                break;
                            }
                        }
                        else
                        {
                            if (_litem.CuentaContableClave == ((Nivel)_mov.CuentaContable).LineaImpresion && _litem.CuentaContableNombre.ToLower() == ((Nivel)_mov.CuentaContable).Nombre.ToLower())
                            {
                                _item = _litem;
                                break;
                            }
                        }
                    }
                    if (_item != null)
                    {
                        // The opening balance is added and the closing balance recomputed from it
                        // plus the row's accumulated net; opening 500 with debits 100 and credits
                        // 30 on a nature 1 account gives 570.
                        _item.SaldoAnterior += _saldoAnterior;
                        _Debe = _item.Debe;
                        _Haber = _item.Haber;
                        _item.SaldoActual = _item.SaldoAnterior + (_mov.CuentaContable.NaturalezaDelSaldo == 1 ? _Debe - _Haber : _Haber - _Debe);
                    }
                    else
                    {
                        // Accounts with a balance but no movement in the range get a row whose
                        // closing balance equals its opening balance.
                        var _reg = new RelacionAnaliticaContabilidad()
                        {
                            Id = _id,
                            EmpresaId = _mov.Empresa.Id,
                            EmpresaClave = _mov.Empresa.Clave,
                            EmpresaNombre = _mov.Empresa.Nombre,
                            SucursalId = _mov.Sucursal.Id,
                            SucursalClave = _mov.Sucursal.Clave,
                            SucursalNombre = _mov.Sucursal.Nombre,
                            Anio = _mov.Anio,
                            CuentaContableId = ((Nivel)_mov.CuentaContable).Id,
                            CuentaContableClave = ((Nivel)_mov.CuentaContable).LineaImpresion,
                            CuentaContableNombre = ((Nivel)_mov.CuentaContable).Nombre,
                            CuentaContableNaturaleza = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A",
                            CuentaContableNivel = ((Nivel)_mov.CuentaContable).NumeroNivel,
                            CuentaContableNumeroHijos = _mov.CuentaContable.NumeroHijos,
                            SaldoAnterior = _saldoAnterior,
                            Debe = _Debe,
                            Haber = _Haber,
                            SaldoActual = _saldoAnterior,
                        };

                        _item = _reg;

                        if (_item.CuentaContableNumeroHijos == 0 && _item.CuentaContableNivel > 1)
                            _item.CuentaContableAlfabetico = String.Format("{0} {1}", ((Nivel)_mov.CuentaContable.Padre).LineaImpresion, _item.CuentaContableNombre);
                        else
                            _item.CuentaContableAlfabetico = _item.CuentaContableClave;

                        _lista.Add(_item);
                        _id++;
                    }
                }


                //Sumar los movimientos del mes anteriores a la fecha inicial
                if (_parametros.FechaInicio.Day > 1)
                {
                    // The cloned parameters carry the adjusted dates; a start on day 10 gives a
                    // sub-range from day 1 to day 9 of the same month.
                    var _parametrosInicial = Tools.ClonarJson<rptRelacionesAnaliticasUI>(_parametros);
                    _parametrosInicial.FechaInicio = new DateTime(_parametros.FechaInicio.Year, _parametros.FechaInicio.Month, 1);
                    _parametrosInicial.FechaFin = _parametros.FechaInicio.AddDays(-1);
                    // Keeps the sub-range end from falling before its start.
                    if (_parametrosInicial.FechaFin < _parametrosInicial.FechaInicio)
                        _parametrosInicial.FechaFin = _parametrosInicial.FechaInicio;

                    // The service is called with the original parameters, and only the date
                    // strings come from the adjusted sub-range.
                    var _ultimasMovimientos = _DAO_SaldoMensualCapturaPoliza.ObtenerRelacionesAnaliticas(_parametros, _parametrosInicial.FechaInicio.ToString("yyyyMMdd"), _parametrosInicial.FechaFin.ToString("yyyyMMdd"));
                    foreach (var _mov in _ultimasMovimientos)
                    {
                        // Start and end month are the same, so only the start month's debits and
                        // credits within the sub-range are summed.
                        var _Debe = _mov.SaldoPeriodo(true, _parametrosInicial.FechaInicio.Month, _parametrosInicial.FechaInicio.Month);
                        var _Haber =_mov.SaldoPeriodo(false, _parametrosInicial.FechaInicio.Month, _parametrosInicial.FechaInicio.Month);
                        // The sub-range net is signed by the account nature and treated as extra
                        // opening balance; debits and credits are then cleared so they do not
                        // appear as movements in the range.
                        var _saldoAnterior = _mov.CuentaContable.NaturalezaDelSaldo==1 ? _Debe - _Haber : _Haber - _Debe;
                        _Debe = Convert.ToDecimal(0);
                        _Haber = Convert.ToDecimal(0);

                        //Buscamos el registro en la lista
                        RelacionAnaliticaContabilidad _item = null;
                        foreach (var _litem in _lista)
                        {
                            if (_parametros.Orden == 1)//Por empresa
                            {
                                if (_litem.CuentaContableClave == ((Nivel)_mov.CuentaContable).LineaImpresion && _litem.CuentaContableNombre.ToLower() == ((Nivel)_mov.CuentaContable).Nombre.ToLower() &&
                                    _litem.EmpresaId == _mov.Empresa.Id && _litem.SucursalId == _mov.Sucursal.Id)
                                {
                                    _item = _litem;
                                    break;
                                }
                            }
                            else
                            {
                                if (_litem.CuentaContableClave == ((Nivel)_mov.CuentaContable).LineaImpresion && _litem.CuentaContableNombre.ToLower() == ((Nivel)_mov.CuentaContable).Nombre.ToLower())
                                {
                                    _item = _litem;
                                    break;
                                }
                            }
                        }
                        // Existing rows get the extra opening balance and a recomputed closing
                        // balance, using the same formula as the monthly-balance pass.
                        if (_item != null)
                        {
                            _item.SaldoAnterior += _saldoAnterior;
                            _Debe = _item.Debe;
                            _Haber = _item.Haber;
                            _item.SaldoActual = _item.SaldoAnterior + (_mov.CuentaContable.NaturalezaDelSaldo == 1 ? _Debe - _Haber : _Haber - _Debe);
                        }
                        else
                        {
                            // New rows here carry only the opening balance taken from the days
                            // before the start, which also becomes their closing balance.
                            var _reg = new RelacionAnaliticaContabilidad()
                            {
                                Id = _id,
                                EmpresaId = _mov.Empresa.Id,
                                EmpresaClave = _mov.Empresa.Clave,
                                EmpresaNombre = _mov.Empresa.Nombre,
                                SucursalId = _mov.Sucursal.Id,
                                SucursalClave = _mov.Sucursal.Clave,
                                SucursalNombre = _mov.Sucursal.Nombre,
                                Anio = _mov.Anio,
                                CuentaContableId = ((Nivel)_mov.CuentaContable).Id,
                                CuentaContableClave = ((Nivel)_mov.CuentaContable).LineaImpresion,
                                CuentaContableNombre = ((Nivel)_mov.CuentaContable).Nombre,
                                CuentaContableNaturaleza = _mov.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A",
                                CuentaContableNivel = ((Nivel)_mov.CuentaContable).NumeroNivel,
                                CuentaContableNumeroHijos = _mov.CuentaContable.NumeroHijos,
                                SaldoAnterior = _saldoAnterior,
                                Debe = _Debe,
                                Haber = _Haber,
                                SaldoActual = _saldoAnterior,
                            };

                            _item = _reg;

                            if (_item.CuentaContableNumeroHijos == 0 && _item.CuentaContableNivel > 1)
                                _item.CuentaContableAlfabetico = String.Format("{0} {1}", ((Nivel)_mov.CuentaContable.Padre).LineaImpresion, _item.CuentaContableNombre);
                            else
                                _item.CuentaContableAlfabetico = _item.CuentaContableClave;

                            _lista.Add(_item);
                            _id++;
                        }
                    }
                }

            }

            // Report settings for the report viewer; the row list is attached at the end once all
            // filtering is done.
            var _parametrosReporte = new ParametrosReporteDTO();

            // The title is the report name in upper case followed directly by the date range text.
            _parametrosReporte.Titulo = _parametros.NombreReporte.ToUpper() + _parametros.RangoFechas;

            // The string "true" marks it as an Active report, as the trailing comment states.
            _parametrosReporte.TipoReporte = "true";//si es Reporte Active

            _parametrosReporte.Entidad = "rptRelacionesAnaliticas";

            _parametrosReporte.Hql = "";

            _parametrosReporte.OcultarEncabezados = _parametros.NoEncabezados;
            // The content option is passed as its string form.
            _parametrosReporte.IsTotalesDetalles = _parametros.Contenido.ToString();
            _parametrosReporte.NombrePantalla = "";
            _parametrosReporte.NumeroCeros = "";
            // The full selection is serialized to JSON so the report can show or reuse the chosen
            // parameters.
            _parametrosReporte.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            _parametrosReporte.Rango = _parametros.RangoFechas;

            _parametrosReporte.OcultarNumeroPaginas = _parametros.NoMostrarPaginas;
            // The print date and time are shown exactly when page numbers are not hidden.
            _parametrosReporte.ImprimirFechaHora = !_parametros.NoMostrarPaginas;

            //Sumamos los niveles padre que tiene detalles
            var _cuentasPadreTieneDetalles = _lista.Where(f => f.CuentaContableNumeroHijos > 0).ToList();
            // Each account with children has its totals replaced by the sum over every row whose
            // print line starts with its own; that set includes the row itself and any
            // intermediate parents. Children at 50 and 30 under a parent at 0 give the parent 80.
            foreach (var _item in _cuentasPadreTieneDetalles)
            {
                var _lDetalles = new List<RelacionAnaliticaContabilidad>();

                // Under order 1 the roll-up stays within the same company and branch keys.
                if (_parametros.Orden == 1)
                    _lDetalles = _lista.Where(f => f.EmpresaClave == _item.EmpresaClave && f.SucursalClave == _item.SucursalClave && f.CuentaContableClave.StartsWith(_item.CuentaContableClave)).ToList();
                else
                    _lDetalles = _lista.Where(f => f.CuentaContableClave.StartsWith(_item.CuentaContableClave)).ToList();

                //Sumamos los importes de los niveles mayores
                _item.SaldoAnterior = _lDetalles.Select(f => f.SaldoAnterior).Sum();
                _item.Debe = _lDetalles.Select(f => f.Debe).Sum();
                _item.Haber = _lDetalles.Select(f => f.Haber).Sum();
                _item.SaldoActual = _lDetalles.Select(f => f.SaldoActual).Sum();
                _item.Presupuesto = _lDetalles.Select(f => f.Presupuesto).Sum();
                _item.PresupuestoAcumulado = _lDetalles.Select(f => f.PresupuestoAcumulado).Sum();

            }

            //Determinamos tiene detalles
            for (var i = 0; i < _lista.Count; i++)
            {
                // Counts how many rows directly following this one start with its print line,
                // stopping at the first that does not; the result depends on the list order at
                // this point, which is still insertion order.
                var tieneDetalle = 0;
                for (var j = i + 1; j < _lista.Count; j++)
                {
                    if (_lista[j].CuentaContableClave.StartsWith(_lista[i].CuentaContableClave))
                        tieneDetalle++;
                    else
                        break;
                }
                _lista[i].TieneDetalles = tieneDetalle;
            }

            //Eliminar todos los registros cuyo SaldoAnterior, Debe, Haber y SaldoActual sean 0
            if (!_parametros.EsPresupuesto)
                _lista = _lista.Where(f => !(Convert.ToDecimal(f.SaldoAnterior) == 0 && Convert.ToDecimal(f.Debe) == 0 && Convert.ToDecimal(f.Haber) == 0 && Convert.ToDecimal(f.SaldoActual) == 0) || f.TieneDetalles != 0).OrderBy(f => f.CuentaContableClave).ToList();
            else
                _lista = _lista.Where(f => !(Convert.ToDecimal(f.Presupuesto) == 0) || f.TieneDetalles != 0).OrderBy(f => f.CuentaContableClave).ToList();

            //Ver si es individual 
            if (_parametros.Orden == 1)
            {
                // Individual reports are regrouped by company and branch before the account key.
                _lista = _lista.OrderBy(f => f.EmpresaClave).ThenBy(f => f.SucursalClave).ThenBy(f => f.CuentaContableClave).ToList();
            }

            //Ver si es ver solo por nivel
            if (_parametros.NumeroNivelImprimir != 99)
            {
                // Level 99 means all levels; any other value keeps accounts at or above that
                // depth.
                _lista = _lista.Where(f => f.CuentaContableNivel <= _parametros.NumeroNivelImprimir).ToList();
            }

            //Ver si es solo los que tienen saldo actual
            if (_parametros.MostrarSoloSaldoActual)
            {
                // The closing balance is converted to a whole number before the test, so a balance
                // of 0.40 rounds to 0 and the row is dropped.
                _lista = _lista.Where(f => !(Convert.ToInt64(f.SaldoActual) == 0)).OrderBy(f => f.CuentaContableClave).ToList();
            }

            //Ver si es ordenar el alfabeticamente
            if (_parametros.OrdenarAlfabeticamente)
            {
                // Alphabetical ordering uses the key built earlier and replaces any previous
                // ordering.
                _lista = _lista.OrderBy(f => f.CuentaContableAlfabetico).ToList();
            }

            //Ver si es ver totalizado
            if (_parametros.MostrarSoloSaldoActual)
            {
                // Walks the rows and, each time a new level-1 account appears, inserts the total
                // row built by ObtenerItemTotal for the previous level-1 account. Rows A, a1, B,
                // b1 (A and B at level 1) become A, a1, total A, B, b1, total B.
                RelacionAnaliticaContabilidad _item = null;
                var _listaNueva = new List<RelacionAnaliticaContabilidad>();
                foreach (var _reg in _lista)
                {
                    if (_reg.CuentaContableNivel == 1)
                    {
                        if (_item == null)
                            _item = _reg;
                        else
                        {
                            _listaNueva.Add(ObtenerItemTotal(_item));
                            _item = _reg;
                        }
                    }
                    _listaNueva.Add(_reg);
                }
                // The last level-1 group gets its total after the loop, and an empty list or one
                // with no level-1 row gets none.
                if (_item != null)
                    _listaNueva.Add(ObtenerItemTotal(_item));

                _lista = _listaNueva;
            }

            //Ver si es solo los movimientos de cargos y abonos
            if (_parametros.SoloCargosAbonos)
                _lista = _lista.Where(f => f.Debe != 0 || f.Haber != 0).ToList();

            //Eliminar todos los registros cuyo SaldoAnterior, Debe, Haber y SaldoActual sean 0
            var _listaRel = new List<RelacionAnaliticaContabilidad>();
            foreach (var item in _lista)
            {
                var _item =item;
                var _SaldoTotal = _item.SaldoAnterior;
                // A row is kept as soon as one of opening balance, debits, credits or closing
                // balance, checked in that order, is not zero when rounded to two decimals; 0.004
                // counts as zero.
                if (_SaldoTotal.ToString("0.00") == "0.00") { _SaldoTotal = _item.Debe; if (_SaldoTotal.ToString("0.00") == "0.00") { _SaldoTotal = _item.Haber; if (_SaldoTotal.ToString("0.00") == "0.00") { _SaldoTotal = _item.SaldoActual; if (_SaldoTotal.ToString("0.00") == "0.00") { } else _listaRel.Add(_item); } else _listaRel.Add(_item); } else _listaRel.Add(_item); } else _listaRel.Add(_item);
            }
            // Budget reports skip this last filter and keep the list as filtered above.
            if (!_parametros.EsPresupuesto)
                _lista = _listaRel;

            //Seteamos valores 
            _parametrosReporte.ListObject = _lista;

            // The viewer reads the report from this session key; the second key is set to false
            // once the data is ready.
            HttpContext.Current.Session["ImpresionParametros"] = _parametrosReporte;
            HttpContext.Current.Session["ObtenerRelacionesAnaliticas"] = false;

            // The staging table of analytic relations is cleared within the current transaction
            // once the rows are held in memory.
            _DAO_SQL.LimpiarTablaRelacionesAnaliticas(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        #endregion

    }
    #endregion

}
