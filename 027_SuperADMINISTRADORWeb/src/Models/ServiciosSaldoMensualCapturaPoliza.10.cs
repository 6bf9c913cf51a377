/*
 * Builds income-statement rows from one account's monthly debit and credit totals, with optional
 * budget figures. Each call either adds its amounts into a row already in the caller's list or
 * appends a new one, and returns that same list. Amounts are signed by the account's balance
 * nature. The instance field _listBalanceContabilidadPresupuesto outlives a single call and
 * records which print line, company and branch have been seen. Later calls on the same instance
 * use it to decide whether budget is added again to a merged row.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using ITransaction = NHibernate.ITransaction;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>,
                                                              IServiciosSaldoMensualCapturaPoliza
    {
        #region Armar Estado de Resultados - Balance 3

        /// <summary>
        /// Returns the _list passed in, changed in place, so callers can chain calls over many
        /// movement records. The amounts come from _mov, the rubro levels may each be null, and
        /// _listPresupuestos is read only when _parametros.EsPresupuesto is set.
        /// </summary>
        private List<BalanceContabilidad> ObtenerItemEstadoResultado(rptBalanceUI _parametros,
                                                                     SaldoMensualCapturaPoliza _mov,
                                                                     RubroTotal RubroTotal, Subrubrosubtotal Subrubrosubtotal,
                                                                     Subsubrubro Subsubrubro, int _ultimoMesMovimientos,
                                                                     List<BalanceContabilidad> _list,
                                                                     List<PresupuestoContabilidad> _listPresupuestos)
        {
            // Hold the debit and credit totals of the months before the period start, from index 0
            // up to FechaInicio - 1.
            decimal _saldoInicialFijoCargo = new decimal(0);
            decimal _saldoInicialFijoAbono = new decimal(0);
            decimal _saldoInicialAcumuladoCargo = new decimal(0);
            decimal _saldoInicialAcumuladoAbono = new decimal(0);

            // Hold the debit and credit totals of the period itself, from FechaInicio through
            // FechaFin inclusive.
            decimal _saldoFinalInicialFijoCargo = new decimal(0);
            decimal _saldoFinalInicialFijoAbono = new decimal(0);

            // Budget before the period and budget within it; they stay zero unless EsPresupuesto
            // is true.
            decimal _presupuestoInicialPeriodo = new decimal(0);
            decimal _presupuestoPeriodo = new decimal(0);

            // The field is created lazily and is never cleared here, so its entries carry over
            // between calls on the same instance.
            if (_listBalanceContabilidadPresupuesto == null)
                _listBalanceContabilidadPresupuesto = new List<BalanceContabilidadPresupuesto>();

            #region Llenamos los Saldos inciales y Finales Fijos

            // With FechaInicio = 3 this reads D00, D01 and D02 (and the matching H properties), so
            // index 0 is included and the type must expose a D00/H00 pair.
            for (int i = 0; i < _parametros.FechaInicio; i++)
            {
                // Property names are built as the letter plus a two-digit index ("0#" turns 4 into
                // "04"). A name with no matching property makes GetProperty return null, and the
                // GetValue call then throws.
                _saldoInicialFijoCargo +=
                    System.Convert.ToDecimal(
                        _mov.GetType().GetProperty(string.Format("D{0}", i.ToString("0#"))).GetValue(_mov, null));
                _saldoInicialFijoAbono +=
                    System.Convert.ToDecimal(
                        _mov.GetType().GetProperty(string.Format("H{0}", i.ToString("0#"))).GetValue(_mov, null));

                // The budget sum runs once per month index, over every budget row that passes the
                // filter.
                if (_parametros.EsPresupuesto)
                {
                    // The null-conditional keeps a row with no CentroCosto out of the sum, because
                    // its comparison with "202" is false.
                    foreach (
                        PresupuestoContabilidad presupuestoContabilidad in
                            _listPresupuestos.Where(presupuesto => presupuesto.CentroCosto?.LineaImpresion == "202"))
                    {
                        PresupuestoContabilidad presupuesto = presupuestoContabilidad;
                        _presupuestoInicialPeriodo +=
                            System.Convert.ToDecimal(
                                presupuesto.GetType().GetProperty(string.Format("Importe{0}", i.ToString("0#")))
                                     .GetValue(presupuesto, null));
                    }
                }
            }
            // The loop stops at FechaFin + 1, so the end month is included; with FechaInicio = 3
            // and FechaFin = 5 it reads indexes 03, 04 and 05.
            for (int i = _parametros.FechaInicio; i < _parametros.FechaFin + 1; i++)
            {
                _saldoFinalInicialFijoCargo +=
                    System.Convert.ToDecimal(
                        _mov.GetType().GetProperty(string.Format("D{0}", i.ToString("0#"))).GetValue(_mov, null));
                _saldoFinalInicialFijoAbono +=
                    System.Convert.ToDecimal(
                        _mov.GetType().GetProperty(string.Format("H{0}", i.ToString("0#"))).GetValue(_mov, null));

                if (_parametros.EsPresupuesto)
                {
                    foreach (
                        PresupuestoContabilidad presupuestoContabilidad in
                            _listPresupuestos.Where(presupuesto => presupuesto.CentroCosto?.LineaImpresion == "202"))
                    {
                        PresupuestoContabilidad presupuesto = presupuestoContabilidad;
                        _presupuestoPeriodo +=
                            System.Convert.ToDecimal(
                                presupuesto.GetType().GetProperty(string.Format("Importe{0}", i.ToString("0#")))
                                     .GetValue(presupuesto, null));
                    }
                }
            }

            #endregion

            // The accumulated totals span index 0 through FechaFin; for example, 100 before the
            // period plus 50 within it gives 150.
            _saldoInicialAcumuladoCargo = _saldoInicialFijoCargo + _saldoFinalInicialFijoCargo;
            _saldoInicialAcumuladoAbono = _saldoInicialFijoAbono + _saldoFinalInicialFijoAbono;
            List<decimal> _importes = new List<decimal>();
            // Index 0 is the balance before the period. Nature 1 gives debit minus credit, and any
            // other value, including null, gives credit minus debit. For example, debits 100 and
            // credits 40 give 60 with nature 1 and -60 otherwise.
            _importes.Add((_mov.CuentaContable.NaturalezaDelSaldo == 1
                               ? _saldoInicialFijoCargo - _saldoInicialFijoAbono
                               : _saldoInicialFijoAbono - _saldoInicialFijoCargo));
            // Index 1 is the balance for the period alone, signed the same way.
            _importes.Add((_mov.CuentaContable.NaturalezaDelSaldo == 1
                               ? _saldoFinalInicialFijoCargo - _saldoFinalInicialFijoAbono
                               : _saldoFinalInicialFijoAbono - _saldoFinalInicialFijoCargo));
            // Indexes 2 to 13 hold the net of each month 01 to 12, read from the typed properties,
            // whatever the period bounds are. When _ultimoMesMovimientos is 1 or less, all twelve
            // are 0.
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D01 - _mov.H01
                                    : _mov.H01 - _mov.D01);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D02 - _mov.H02
                                    : _mov.H02 - _mov.D02);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D03 - _mov.H03
                                    : _mov.H03 - _mov.D03);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D04 - _mov.H04
                                    : _mov.H04 - _mov.D04);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D05 - _mov.H05
                                    : _mov.H05 - _mov.D05);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D06 - _mov.H06
                                    : _mov.H06 - _mov.D06);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D07 - _mov.H07
                                    : _mov.H07 - _mov.D07);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D08 - _mov.H08
                                    : _mov.H08 - _mov.D08);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D09 - _mov.H09
                                    : _mov.H09 - _mov.D09);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D10 - _mov.H10
                                    : _mov.H10 - _mov.D10);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D11 - _mov.H11
                                    : _mov.H11 - _mov.D11);
            _importes.Add(_ultimoMesMovimientos <= 1
                              ? 0
                              : _mov.CuentaContable.NaturalezaDelSaldo == 1
                                    ? _mov.D12 - _mov.H12
                                    : _mov.H12 - _mov.D12);
            // Index 14 is the accumulated balance through FechaFin. The merge and insert blocks
            // below depend on the positions 0 to 14 in this list.
            _importes.Add(_mov.CuentaContable.NaturalezaDelSaldo == 1
                              ? _saldoInicialAcumuladoCargo - _saldoInicialAcumuladoAbono
                              : _saldoInicialAcumuladoAbono - _saldoInicialAcumuladoCargo);


            BalanceContabilidad _item = null;

            // Orden 1 matches an existing row by account Id; any other value matches by account
            // name, so same-named accounts share one row.
            if (_parametros.Orden == 1)
            {
                // A row is reused only when exactly one row matches. With no match, or with two or
                // more, _item stays null and a new row is appended.
                if (_list.Where(item => item.CuentaContableId == _mov.CuentaContable.Id).ToList().Count == 1)
                {
                    _item = _list.Where(item => item.CuentaContableId == _mov.CuentaContable.Id).ToList()[0];
                }
            }
            else
            {
                if (_list.Where(item => item.CuentaContableNombre == _mov.CuentaContable.Nombre).ToList().Count == 1)
                {
                    _item = _list.Where(item => item.CuentaContableNombre == _mov.CuentaContable.Nombre).ToList()[0];
                }
            }

            // The amounts are added to the existing row rather than replacing it, so repeated
            // calls for the same account build up the totals.
            if (_item != null)
            {
                _item.ImporteAnterior += _importes[0];
                _item.Importe += _importes[1];
                _item.Importe01 += _importes[2];
                _item.Importe02 += _importes[3];
                _item.Importe03 += _importes[4];
                _item.Importe04 += _importes[5];
                _item.Importe05 += _importes[6];
                _item.Importe06 += _importes[7];
                _item.Importe07 += _importes[8];
                _item.Importe08 += _importes[9];
                _item.Importe09 += _importes[10];
                _item.Importe10 += _importes[11];
                _item.Importe11 += _importes[12];
                _item.Importe12 += _importes[13];
                _item.ImporteActual += _importes[14];

                bool bNoUsarPrePresupuesto = false;

                // Budget is merged only when Orden is 2 and no entry yet exists for this print
                // line, company and branch. The year is stored in those entries but is not
                // compared.
                if (_parametros.Orden == 2)
                {
                    bNoUsarPrePresupuesto =
                        !(_listBalanceContabilidadPresupuesto.Where(
                            item => (item.CuentaContable == _mov.CuentaContable.LineaImpresion &&
                                     item.EmpresaId == _mov.Empresa.Id &&
                                     item.SucursalId == _mov.Sucursal.Id))
                              .ToList()
                              .Count == 0);
                }
                else
                    bNoUsarPrePresupuesto = true;

                if (!bNoUsarPrePresupuesto)
                {
                    // Recording the key here stops a later movement with the same line, company
                    // and branch from adding the budget to this row a second time.
                    _listBalanceContabilidadPresupuesto.Add(new BalanceContabilidadPresupuesto
                    {
                        CuentaContable = _mov.CuentaContable.LineaImpresion,
                        EmpresaId = _mov.Empresa.Id,
                        SucursalId = _mov.Sucursal.Id,
                        Anio = _mov.Anio,
                    });

                    _item.Presupuesto += _presupuestoPeriodo;
                    _item.PresupuestoAcumulado += (_presupuestoInicialPeriodo + _presupuestoPeriodo);
                }
            }
            else
            {
                // The new row takes the movement's company by default.
                EmpresaDTO _empresa = new EmpresaDTO
                {
                    Id = _mov.Empresa.Id,
                    Clave = _mov.Empresa.Clave,
                    Nombre = _mov.Empresa.Nombre,
                };

                // With Orden 2, every new row after the first reuses the company of _list[0].
                if (_parametros.Orden == 2 && _list.Count > 0)
                {
                    _empresa = new EmpresaDTO
                    {
                        Id = _list[0].EmpresaId,
                        Clave = _list[0].EmpresaClave,
                        Nombre = _list[0].EmpresaNombre,
                    };
                }

                // The key is recorded for every new row, so a later merge with Orden 2 that finds
                // this key skips adding budget.
                _listBalanceContabilidadPresupuesto.Add(new BalanceContabilidadPresupuesto
                {
                    CuentaContable = _mov.CuentaContable.LineaImpresion,
                    EmpresaId = _mov.Empresa.Id,
                    SucursalId = _mov.Sucursal.Id,
                    Anio = _mov.Anio,
                });

                // With Orden 2 the branch is set to 999 / "Sucursal", which groups all branches
                // into one row. Missing rubro levels become 0, "" or false, and a null balance
                // nature becomes 0.
                _list.Add(new BalanceContabilidad
                {
                    EmpresaId = _empresa.Id,
                    EmpresaClave = _empresa.Clave,
                    EmpresaNombre = _empresa.Nombre,
                    SucursalId = _parametros.Orden == 2 ? 999 : _mov.Sucursal.Id,
                    SucursalClave = _parametros.Orden == 2 ? 999 : _mov.Sucursal.Clave,
                    SucursalNombre = _parametros.Orden == 2 ? "Sucursal" : _mov.Sucursal.Nombre,
                    RubroId = RubroTotal != null ? RubroTotal.Id : 0,
                    RubroClave = RubroTotal != null ? RubroTotal.Clave : 0,
                    RubroNombre = RubroTotal != null ? RubroTotal.Nombre : "",
                    RubroUsarSaldoAlMomento = RubroTotal != null ? RubroTotal.UsarSaldoAlMomento : false,
                    SubRubroId = Subrubrosubtotal != null ? Subrubrosubtotal.Id : 0,
                    SubRubroClave = Subrubrosubtotal != null ? Subrubrosubtotal.Clave : 0,
                    SubRubroNombre = Subrubrosubtotal != null ? Subrubrosubtotal.Nombre : "",
                    SubRubroUsarSaldoAlMomento = Subrubrosubtotal != null ? Subrubrosubtotal.UsarSaldoAlMomento : false,
                    SubSubRubroId = Subsubrubro != null ? Subsubrubro.Id : 0,
                    SubSubRubroClave = Subsubrubro != null ? Subsubrubro.Clave : 0,
                    SubSubRubroNombre = Subsubrubro != null ? Subsubrubro.Nombre : "",
                    SubSubRubroUsarSaldoAlMomento = Subsubrubro != null ? Subsubrubro.UsarSaldoAlMomento : false,
                    CuentaContableId = _mov.CuentaContable.Id,
                    CuentaContableClave = _mov.CuentaContable.LineaImpresion,
                    CuentaContableNombre = _mov.CuentaContable.Nombre,
                    CuentaContableNaturaleza =
                        _mov.CuentaContable.NaturalezaDelSaldo == null
                            ? 0
                            : _mov.CuentaContable.NaturalezaDelSaldo.Value,
                    CuentaContableNaturalezaDelSaldo =
                        _mov.CuentaContable.NaturalezaDelSaldo == null
                            ? 0
                            : _mov.CuentaContable.NaturalezaDelSaldo.Value,
                    CuentaContableEsVenta = _mov.CuentaContable.EsVenta,
                    Orden = _mov.CuentaContable.OrdenRubro,
                    ImporteAnterior = _importes[0],
                    Importe = _importes[1],
                    Importe01 = _importes[2],
                    Importe02 = _importes[3],
                    Importe03 = _importes[4],
                    Importe04 = _importes[5],
                    Importe05 = _importes[6],
                    Importe06 = _importes[7],
                    Importe07 = _importes[8],
                    Importe08 = _importes[9],
                    Importe09 = _importes[10],
                    Importe10 = _importes[11],
                    Importe11 = _importes[12],
                    Importe12 = _importes[13],
                    ImporteActual = _importes[14],
                    Presupuesto = _presupuestoPeriodo,
                    PresupuestoAcumulado = (_presupuestoInicialPeriodo + _presupuestoPeriodo),
                });
            }

            // The caller's list is returned, now holding either the merged amounts or the newly
            // appended row.
            return _list;
        }

        #endregion
    }
}
