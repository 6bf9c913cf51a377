/*
 * Reconciles one treasury account and series automatically for a period by pairing rows of
 * tblConciliacionesBancarias. It first clears reconciliation marks dated inside the period and
 * logs that. It then loads the still-unreconciled rows: tipo 1 rows into one list, tipo 2 rows
 * into another, and older rows into whichever list their tipo selects. Several matching passes
 * then pair a tipo 2 row with a tipo 1 row, or two tipo 1 rows with each other, and each pair adds
 * one UPDATE statement to a text batch. The batch runs once at the end on the same transaction as
 * the reset and the reads.
 */
using System;
using System.Web.Services;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;
using System.Data;
using Spring.Context;
using Spring.Context.Support;
using ExcelDataReader;
using System.Data.OleDb;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Validation;
using SuperADMINISTRADOR.Web.Reports;
using VelleLio.CFD;
using VelleLio.Base;
using VelleLio.CFDI.Core;
using SuperADMINISTRADOR.Web.Models;
using System.Web;
using System.Data.Odbc;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Linq;
using NHibernate.Util;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria,int>,IServiciosMovimientoTesoreria
    {
        #region Conciliación Bancaria
        /// <summary>
        /// soloContraImportes skips the reference and cheque-number matches and leaves only the
        /// amount matches. ImportesAbsolutos adds a last pass that pairs opposite-signed tipo 1
        /// rows. fechaInicio and fechaFin are compared as text against SQL style 112 output, so
        /// they must be eight-digit year-month-day strings for the ranges to work.
        /// </summary>
        public void GeneracionConciliacionAutomatica(int idEmpresa, int idSucursal, int idSerie, string fechaInicio, string fechaFin, int idCuenta, bool soloContraImportes,bool ImportesAbsolutos)
        {
            // Both services are looked up by object name in the Spring context, so these names
            // must match the context configuration or GetObject fails.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosIndicacionConciliacion servicio = (IServiciosIndicacionConciliacion)contexto.GetObject("ServiciosIndicacionConciliacion");

            // The indicators are used only for the log text below, which reads Ct and Serie from
            // them, so both must be present or the log call throws.
            IndicacionConciliacion indicaciones = servicio.ObtenerIndicadores(idEmpresa, idSucursal, Convert.ToInt32(sm.idUsuario));
            // cfdi holds the tipo 1 candidates and cfdis holds the tipo 2 rows to be matched;
            // cfdisdesc temporarily holds unreconciled rows dated before the period until they are
            // split by tipo.
            List<ConciliacionBancaria> cfdi = new List<ConciliacionBancaria>();
            List<ConciliacionBancaria> cfdis = new List<ConciliacionBancaria>();
            List<ConciliacionBancaria> cfdisdesc = new List<ConciliacionBancaria>();
            string sqlConciliacion = "";

            // Counter written as numRef. Both rows of a pair share one value, and it goes up by
            // one per pair, so the first pair gets 1, the second 2, and so on.
            var consecutivo = 1;

            // Doubling single quotes keeps the dates valid inside the quoted SQL literals; a null
            // date becomes an empty string, which makes every between range empty.
            var fechaInicioSql = (fechaInicio ?? "").Replace("'", "''");
            var fechaFinSql = (fechaFin ?? "").Replace("'", "''");

            var sql = "";
            // Every statement in this method runs on this transaction, so the reset, the reads and
            // the final update batch see the same uncommitted state.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Undoes earlier reconciliations whose fechaConciliado falls in the period, whatever
            // their automatica flag. Because matches below are stamped with fechaInicio, running
            // the method again for the same period clears and rebuilds its own results.
            serviciosBaseDatos.ExecuteNonQuery(" update tblConciliacionesBancarias set " +
                                                " conciliado = 0 " +
                                                " ,numRef = null " +
                                                " ,fechaConciliado = null " +
                                                " ,automatica = 0 " +
                                                " where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and idCT = " + idCuenta + " and idSerie = " + idSerie + " and convert(varchar,fechaConciliado,112) between '" + fechaInicioSql + "' and '" + fechaFinSql + "' ", trans);
            // The log text names the period, the account's print line and name, and the series
            // name.
            this.GuardarBitacora(idEmpresa, idSucursal, EnumTipoMovimiento.Cambio, string.Format("Se desconciliaron los Movimientos de Conciliación Bancaria del periodo {0} al {1} de la Cuenta: {2} {3} y Serie: {4}.", fechaInicio, fechaFin, indicaciones.Ct.LineaImpresion, indicaciones.Ct.Nombre, indicaciones.Serie.Nombre));

            string table = " ", campos = "";

            table = " tblConciliacionesBancarias ";
            // The DataRow readers below use positional indexes 0 to 12 that follow this column
            // order, so any change here must be mirrored there. The isnull wrappers turn null
            // amounts, flags and cheque numbers into zero or an empty string.
            campos = "idEmpresa,idSucursal,fecha,isnull(referencia,''),isnull(saldoAnterior,0),isnull(cargo,0),isnull(abono,0),isnull(conciliado,0),movimientoTesDetalle,tipo,idCT,isnull(numeroCheque,0),id ,idSerie ";

            // Tipo 1 rows of the period that are not yet reconciled; these become the cfdi
            // candidates.
            sql = "select " + campos +
            "from " + table + " where conciliado = 0 and idEmpresa = " + idEmpresa + " and idCT = " + idCuenta + " and convert(varchar,fecha,112) between  '" + fechaInicioSql + "' and '" + fechaFinSql + "' and tipo = " + "1" + " and idSerie = " + idSerie + "";

            DataTable dti = serviciosBaseDatos.ObtenerDataTable(trans, sql);
            foreach (DataRow row in dti.Rows)
            {
                // Each column is parsed only when its text is non-empty, so an empty column leaves
                // the property at its default. int.Parse and decimal.Parse throw on text that is
                // not a number, and DateTime.Parse reads the text with the current culture.
                ConciliacionBancaria movimiento = new ConciliacionBancaria();
                if (!string.IsNullOrEmpty(row[0].ToString())) { movimiento.Empresa = new EmpresaDTO { Id = int.Parse(row[0].ToString()) }; }
                if (!string.IsNullOrEmpty(row[1].ToString())) { movimiento.Sucursal = new SucursalDTO { Id = int.Parse(row[1].ToString()) }; }
                if (!string.IsNullOrEmpty(row[2].ToString())) movimiento.Fecha = DateTime.Parse(row[2].ToString());
                movimiento.Referencia = row[3].ToString();
                if (!string.IsNullOrEmpty(row[4].ToString())) movimiento.SaldoAnterior = decimal.Parse(row[4].ToString());
                if (!string.IsNullOrEmpty(row[5].ToString())) movimiento.Cargo = decimal.Parse(row[5].ToString());
                if (!string.IsNullOrEmpty(row[6].ToString())) movimiento.Abono = decimal.Parse(row[6].ToString());
                if (!string.IsNullOrEmpty(row[7].ToString())) movimiento.Conciliado = bool.Parse(row[7].ToString());
                // The detail id and row id are parsed as int before widening to long, so a stored
                // value above the int range throws OverflowException.
                if (!string.IsNullOrEmpty(row[8].ToString())) { movimiento.MovimientoTesDetalle = new MovimientoTesoreriaDetalle { Id = (long)int.Parse(row[8].ToString()) }; }
                if (!string.IsNullOrEmpty(row[9].ToString())) movimiento.Tipo = int.Parse(row[9].ToString());
                if (!string.IsNullOrEmpty(row[10].ToString())) { movimiento.Ct = new CuentaTesoreriaNivel { Id = int.Parse(row[10].ToString()) }; }
                if (!string.IsNullOrEmpty(row[11].ToString())) movimiento.NumeroCheque = int.Parse(row[11].ToString());
                if (!string.IsNullOrEmpty(row[12].ToString())) movimiento.Id = (long)int.Parse(row[12].ToString());

                // The series comes from the parameter rather than from the idSerie column, which
                // the query already filters on.
                movimiento.Serie = new IndicacionConciliacionSerie { Id = idSerie };

                cfdi.Add(movimiento);
            }

            // Same query with tipo 2; these rows drive the matching loops.
            sql = "select " + campos +
                 "from " + table + " where conciliado = 0 and idEmpresa = " + idEmpresa + " and idCT = " + idCuenta + " and convert(varchar,fecha,112) between  '" + fechaInicioSql + "' and '" + fechaFinSql + "' and tipo = " + "2" + " and idSerie = " + idSerie + "";

            DataTable dte = serviciosBaseDatos.ObtenerDataTable(trans, sql);
            foreach (DataRow row in dte.Rows)
            {
                ConciliacionBancaria movimiento = new ConciliacionBancaria();

                if (!string.IsNullOrEmpty(row[0].ToString())) { movimiento.Empresa = new EmpresaDTO { Id = int.Parse(row[0].ToString()) }; }
                if (!string.IsNullOrEmpty(row[1].ToString())) { movimiento.Sucursal = new SucursalDTO { Id = int.Parse(row[1].ToString()) }; }
                if (!string.IsNullOrEmpty(row[2].ToString())) movimiento.Fecha = DateTime.Parse(row[2].ToString());
                movimiento.Referencia = row[3].ToString();
                if (!string.IsNullOrEmpty(row[4].ToString())) movimiento.SaldoAnterior = decimal.Parse(row[4].ToString());
                if (!string.IsNullOrEmpty(row[5].ToString())) movimiento.Cargo = decimal.Parse(row[5].ToString());
                if (!string.IsNullOrEmpty(row[6].ToString())) movimiento.Abono = decimal.Parse(row[6].ToString());
                if (!string.IsNullOrEmpty(row[7].ToString())) movimiento.Conciliado = bool.Parse(row[7].ToString());
                if (!string.IsNullOrEmpty(row[8].ToString())) { movimiento.MovimientoTesDetalle = new MovimientoTesoreriaDetalle { Id = (long)int.Parse(row[8].ToString()) }; }
                if (!string.IsNullOrEmpty(row[9].ToString())) movimiento.Tipo = int.Parse(row[9].ToString());
                if (!string.IsNullOrEmpty(row[10].ToString())) { movimiento.Ct = new CuentaTesoreriaNivel { Id = int.Parse(row[10].ToString()) }; }
                if (!string.IsNullOrEmpty(row[11].ToString())) movimiento.NumeroCheque = int.Parse(row[11].ToString());
                if (!string.IsNullOrEmpty(row[12].ToString())) movimiento.Id = int.Parse(row[12].ToString());

                movimiento.Serie = new IndicacionConciliacionSerie { Id = idSerie };


                cfdis.Add(movimiento);
            }

            // Unreconciled rows of any tipo dated before the period, so older open items can still
            // be paired. This query has no tipo filter and no upper date bound.
            sql = "select " + campos +
                 "from " + table + " where conciliado = 0 and idEmpresa = " + idEmpresa + " and idCT = " + idCuenta + " and convert(varchar,fecha,112) < '" + fechaInicioSql + "' and idSerie=" + idSerie + " ";

            var dtc = serviciosBaseDatos.ObtenerDataTable(trans, sql);
            foreach (DataRow row in dtc.Rows)
            {
                ConciliacionBancaria movimiento = new ConciliacionBancaria();
                if (!string.IsNullOrEmpty(row[0].ToString())) { movimiento.Empresa = new EmpresaDTO { Id = int.Parse(row[0].ToString()) }; }
                if (!string.IsNullOrEmpty(row[1].ToString())) { movimiento.Sucursal = new SucursalDTO { Id = int.Parse(row[1].ToString()) }; }
                if (!string.IsNullOrEmpty(row[2].ToString())) movimiento.Fecha = DateTime.Parse(row[2].ToString());
                movimiento.Referencia = row[3].ToString();
                if (!string.IsNullOrEmpty(row[4].ToString())) movimiento.SaldoAnterior = decimal.Parse(row[4].ToString());
                if (!string.IsNullOrEmpty(row[5].ToString())) movimiento.Cargo = decimal.Parse(row[5].ToString());
                if (!string.IsNullOrEmpty(row[6].ToString())) movimiento.Abono = decimal.Parse(row[6].ToString());
                if (!string.IsNullOrEmpty(row[7].ToString())) movimiento.Conciliado = bool.Parse(row[7].ToString());
                if (!string.IsNullOrEmpty(row[8].ToString())) { movimiento.MovimientoTesDetalle = new MovimientoTesoreriaDetalle { Id = (long)int.Parse(row[8].ToString()) }; }
                if (!string.IsNullOrEmpty(row[9].ToString())) movimiento.Tipo = int.Parse(row[9].ToString());
                if (!string.IsNullOrEmpty(row[10].ToString())) { movimiento.Ct = new CuentaTesoreriaNivel { Id = int.Parse(row[10].ToString()) }; }
                if (!string.IsNullOrEmpty(row[11].ToString())) movimiento.NumeroCheque = int.Parse(row[11].ToString());
                if (!string.IsNullOrEmpty(row[12].ToString())) movimiento.Id = (long)int.Parse(row[12].ToString());

                movimiento.Serie = new IndicacionConciliacionSerie { Id = idSerie };

                cfdisdesc.Add(movimiento);
            }

            // A tipo of 1 goes to the candidates; any other value, including 0 when tipo was
            // empty, goes to the rows being matched.
            for (int i = 0; i < cfdisdesc.Count; i++)
            {
                if (cfdisdesc[i].Tipo == 1)
                {
                    cfdi.Add(cfdisdesc[i]);
                }
                else
                {
                    cfdis.Add(cfdisdesc[i]);
                }
            }

            // The matching passes take the first candidate found, so this order decides the
            // winner. By default it is the earliest date, then the lowest cheque number. The tipo
            // 2 list sorts Abono before Cargo.
            cfdi = cfdi.OrderBy(P => P.Fecha).ThenBy(P => P.NumeroCheque).ThenBy(P => P.Cargo).ThenBy(P => P.Abono).ThenBy(P => P.Referencia).ToList();
            cfdis = cfdis.OrderBy(P => P.Fecha).ThenBy(P => P.NumeroCheque).ThenBy(P => P.Abono).ThenBy(P => P.Cargo).ThenBy(P => P.Referencia).ToList();

            // Placeholders: {0} numRef, {1} the period start used as fechaConciliado, {2} the tipo
            // 1 id, {3} the tipo 2 id, {4} the match label written to TipoConAut.
            var sqlupdate = " update tblConciliacionesBancarias set conciliado=1,numRef={0}, fechaConciliado='{1}',automatica=1,TipoConAut='{4}' where id in ({2},{3}); ";

            // _idsConciliados records tipo 2 ids already paired, so later passes skip them.
            var _idsNosotrosCon = new List<long>();
            var _idsConciliados = new List<long>();

            // Reference pass: runs only when amount-only matching is off.
            if (!soloContraImportes)
            {
                for (int i = 0; i < cfdis.Count; i++)
                {
                    var _cE = cfdis[i];
                    //Por Referencia
                    if (!string.IsNullOrEmpty(_cE.Referencia))
                    {
                        // Exact, case-sensitive text equality. An empty reference never matches,
                        // and the isnull in the query already turned nulls into empty text.
                        var a = cfdi.Where(f => !string.IsNullOrEmpty(f.Referencia) && f.Referencia == _cE.Referencia).ToList();
                        if (a.Count > 0)
                        {
                            _cE.Conciliado = true;
                            a[0].Conciliado = true;
                            // The period start, not the current date, is written as the
                            // reconciliation date.
                            sqlConciliacion += String.Format(sqlupdate, consecutivo, fechaInicioSql, a[0].Id, _cE.Id, "Por Referencia");
                            _idsNosotrosCon.Add(a[0].Id);
                            _idsConciliados.Add(_cE.Id);
                            consecutivo = consecutivo + 1;
                        }
                    }
                }
            }

            // Second pass over tipo 2 rows not paired by reference. It tries the cheque number
            // first (unless soloContraImportes), then equal CargoAbs against a negative Cargo,
            // then the similar-movement fallback.
            for (int i = 0; i < cfdis.Count; i++)
            {
                var _cE = cfdis[i];
                // Skips rows already paired in the reference pass.
                if (_idsConciliados.Contains(_cE.Id))
                {
                    continue;
                }
                // Amount-only mode: the cheque-number attempt below is bypassed.
                if (soloContraImportes)
                {
                    //Por Importe
                    var a = cfdi.Where(f => f.CargoAbs == _cE.CargoAbs && f.Cargo < 0).ToList();
                    if (a.Count > 0)
                    {
                        _cE.Conciliado = true;
                        a[0].Conciliado = true;
                        sqlConciliacion += String.Format(sqlupdate, consecutivo, fechaInicioSql, a[0].Id, _cE.Id, "Por Importe");
                        _idsNosotrosCon.Add(a[0].Id);
                        _idsConciliados.Add(_cE.Id);
                        consecutivo = consecutivo + 1;
                    }
                    //Por Importe Movimientos Similares
                    else
                    {
                        // Fallback compares the candidate's AbonoAbs with the row's CargoAbs as
                        // two-decimal text, so 100.004 and 100.00 both give 100.00. It keeps only
                        // candidates whose runtime type name contains CFDiCredenciales and takes
                        // the latest date first. Fecha.Value throws if such a candidate has no
                        // date.
                        var after = cfdi.Where(f => f.AbonoAbs.ToString("0.00") == _cE.CargoAbs.ToString("0.00") && f.GetType().ToString().Contains("CFDiCredenciales")).OrderByDescending(f => f.Fecha.Value).ToList();
                        if (after.Count > 0)
                        {
                            _cE.Conciliado = true;
                            after[0].Conciliado = true;
                            sqlConciliacion += String.Format(sqlupdate, consecutivo, fechaInicioSql, after[0].Id, _cE.Id, "Por Importe");
                            _idsNosotrosCon.Add(after[0].Id);
                            _idsConciliados.Add(_cE.Id);
                            consecutivo = consecutivo + 1;
                        }
                    }
                }
                else
                {
                    // b stays true until a cheque-number match succeeds, and that success
                    // suppresses the amount attempts for this row.
                    var b = true;
                    if (_cE.NumeroCheque > 0)
                    {
                        // A cheque match needs both numbers above zero, so the zero from isnull
                        // never pairs. The candidate must also have a negative Cargo.
                        var a = cfdi.Where(f => f.NumeroCheque > 0 && f.NumeroCheque == _cE.NumeroCheque && f.Cargo < 0).ToList();
                        if (a.Count > 0)
                        {
                            _cE.Conciliado = true;
                            a[0].Conciliado = true;
                            sqlConciliacion += String.Format(sqlupdate, consecutivo, fechaInicioSql, a[0].Id, _cE.Id, "Por Numero de Cheque");
                            _idsNosotrosCon.Add(a[0].Id);
                            _idsConciliados.Add(_cE.Id);
                            consecutivo = consecutivo + 1;
                            b = false;
                        }
                    }
                    // Reached when the row has no cheque number or no candidate shared it.
                    if (b)
                    {
                        //Por Importe
                        var a = cfdi.Where(f => f.CargoAbs == _cE.CargoAbs && f.Cargo < 0).ToList();
                        if (a.Count > 0)
                        {
                            _cE.Conciliado = true;
                            a[0].Conciliado = true;
                            sqlConciliacion += String.Format(sqlupdate, consecutivo, fechaInicioSql, a[0].Id, _cE.Id, "Por Importe");
                            _idsNosotrosCon.Add(a[0].Id);
                            _idsConciliados.Add(_cE.Id);
                            consecutivo = consecutivo + 1;
                        }
                        //Por Importe Movimientos Similares
                        else
                        {
                            var after = cfdi.Where(f => f.AbonoAbs.ToString("0.00") == _cE.CargoAbs.ToString("0.00") && f.GetType().ToString().Contains("CFDiCredenciales")).OrderByDescending(f => f.Fecha.Value).ToList();
                            if (after.Count > 0)
                            {
                                _cE.Conciliado = true;
                                after[0].Conciliado = true;
                                sqlConciliacion += String.Format(sqlupdate, consecutivo, fechaInicioSql, after[0].Id, _cE.Id, "Por Importe");
                                _idsNosotrosCon.Add(after[0].Id);
                                _idsConciliados.Add(_cE.Id);
                                consecutivo = consecutivo + 1;
                            }
                        }
                    }

                }
            }

            // Third pass: tipo 2 rows still unpaired are tried against candidates with a positive
            // Cargo and equal CargoAbs. The latest date wins here, unlike the earliest-first order
            // of the earlier passes.
            var cfdisabon = cfdis.Where(f => f.Conciliado == false).ToList();
            for (int i = 0; i < cfdisabon.Count; i++)
            {
                var _cE = cfdisabon[i];
                if (_idsConciliados.Contains(_cE.Id))
                {
                    continue;
                }
                // Fecha.Value is read for every filtered candidate, so a candidate without a date
                // throws here.
                var a2 = cfdi.Where(f => f.CargoAbs == _cE.CargoAbs && f.Cargo > 0).OrderByDescending(f => f.Fecha.Value).ToList();
                if (a2.Count > 0)
                {
                    _cE.Conciliado = true;
                    a2[0].Conciliado = true;
                    sqlConciliacion += String.Format(sqlupdate, consecutivo, fechaInicioSql, a2[0].Id, _cE.Id, "Por Importe");
                    _idsNosotrosCon.Add(a2[0].Id);
                    _idsConciliados.Add(_cE.Id);
                    consecutivo = consecutivo + 1;
                }
            }

            // Absolute pass: pairs tipo 1 rows with each other, first on Cargo and then on Abono.
            // It does not consult the Conciliado flags set earlier.
            if (ImportesAbsolutos)
            {
                //Por Absoluto Consecutivo(Cargos)
                {
                    // Rows with a zero Cargo are excluded, and sorting by CargoAbs puts rows
                    // showing the same value next to each other.
                    var _list = cfdi.Where(f => f.Cargo != 0.00M).OrderBy(f => f.CargoAbs).ToList();
                    for (int i = 0; i < _list.Count; i++)
                    {
                        var _cEC = _list[i];
                        // Each entry is compared only with its next neighbour, so the last entry
                        // never starts a pair, and an entry whose CargoAbs shows 0.00 is skipped.
                        if (i < _list.Count - 1 && _cEC.CargoAbs.ToString("0.00") != "0.00")
                        {
                            var b = false;
                            var _cECAUX = _list[i + 1];
                            // A pair needs the same two-decimal CargoAbs and Cargo values of
                            // opposite sign. Example: entries showing 100.00, one with Cargo below
                            // zero and one above, qualify; two negative entries do not.
                            if (_cEC.CargoAbs.ToString("0.00") == _cECAUX.CargoAbs.ToString("0.00") && ((_cEC.Cargo < 0 && _cECAUX.Cargo > 0) || (_cEC.Cargo > 0 && _cECAUX.Cargo < 0)))
                            {
                                // Ambiguity guard: if the entry after the pair shows the same
                                // value, the pair is left alone. That entry is checked only when i
                                // + 2 is before the last index; otherwise the pair is accepted.
                                // With values 100, 100, 250, 300 the pair at 0 and 1 matches; with
                                // 100, 100, 100, 300 it does not.
                                if ((i + 2) < _list.Count - 1)
                                {
                                    var _cECAUX2 = _list[i + 2];
                                    if (_cECAUX.CargoAbs.ToString("0.00") != _cECAUX2.CargoAbs.ToString("0.00"))
                                    {
                                        b = true;
                                    }
                                    else
                                    {
                                        b = false;
                                    }
                                }
                                else
                                {
                                    b = true;
                                }

                            }
                            if (b)
                            {
                                _cEC.Conciliado = true;
                                _cECAUX.Conciliado = true;
                                sqlConciliacion += String.Format(sqlupdate, consecutivo, fechaInicioSql, _cEC.Id, _cECAUX.Id, "Por Absoluto");
                                _idsNosotrosCon.Add(_cEC.Id);
                                _idsNosotrosCon.Add(_cECAUX.Id);
                                consecutivo = consecutivo + 1;
                                // Together with the loop's own increment this moves past both
                                // paired entries, so neither starts another pair.
                                i = i + 1;
                            }
                        }
                    }
                }
                //Por Absoluto Consecutivo(Abonos)
                {
                    // Same consecutive pairing applied to Abono, with rows that have a zero Abono
                    // excluded.
                    var _list = cfdi.Where(f => f.Abono != 0.00M).OrderBy(f => f.AbonoAbs).ToList();
                    for (int i = 0; i < _list.Count; i++)
                    {
                        var _cEC = _list[i];
                        if (i < _list.Count - 1 && _cEC.AbonoAbs.ToString("0.00") != "0.00")
                        {
                            var b = false;
                            var _cECAUX = _list[i + 1];
                            if (_cEC.AbonoAbs.ToString("0.00") == _cECAUX.AbonoAbs.ToString("0.00") && ((_cEC.Abono < 0 && _cECAUX.Abono > 0) || (_cEC.Abono > 0 && _cECAUX.Abono < 0)))
                            {
                                if ((i + 2) < _list.Count - 1)
                                {
                                    var _cECAUX2 = _list[i + 2];
                                    if (_cECAUX.AbonoAbs.ToString("0.00") != _cECAUX2.AbonoAbs.ToString("0.00"))
                                    {
                                        b = true;
                                    }
                                    else
                                    {
                                        b = false;
                                    }
                                }
                                else
                                {
                                    b = true;
                                }

                            }
                            if (b)
                            {
                                _cEC.Conciliado = true;
                                _cECAUX.Conciliado = true;
                                sqlConciliacion += String.Format(sqlupdate, consecutivo, fechaInicioSql, _cEC.Id, _cECAUX.Id, "Por Absoluto");
                                _idsNosotrosCon.Add(_cEC.Id);
                                _idsNosotrosCon.Add(_cECAUX.Id);
                                consecutivo = consecutivo + 1;
                                i = i + 1;
                            }
                        }
                    }
                }
            }

            // Nothing is written when no pass found a pair. Otherwise every accumulated UPDATE
            // runs as one batch on the shared transaction.
            if (!string.IsNullOrEmpty(sqlConciliacion))
            {
                serviciosBaseDatos.ExecuteNonQuery(sqlConciliacion, trans);
            }
        }
        #endregion
    }
}
