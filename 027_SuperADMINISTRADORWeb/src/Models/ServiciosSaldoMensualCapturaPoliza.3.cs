/*
 * Builds yearly balance records from voucher detail lines. Each record is keyed by account,
 * company, branch, year and optional cost center, and holds a debit (D) and credit (H) total for
 * each period. Each line's charge and credit are added into the bucket for its month, then again
 * for every ancestor account. The list overload of ActualizarSaldoCuenta resets the shared
 * `_listaMovimientos` field, and the per-account overload reads and appends to it. So the
 * per-account overload needs that list to exist before it is called.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Net.Mail;
using VelleLio.Infraestructure.Core;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase responsable de implementar los servicios de la capa de negocio para la entidad SaldoMensualCapturaPoliza
    /// </summary>
    public partial class ServiciosSaldoMensualCapturaPoliza :
        ServiciosBarraBotones<SaldoMensualCapturaPoliza, Int32>,
        IServiciosSaldoMensualCapturaPoliza
    {
        #region IServiciosSaldoMensualCapturaPoliza Members

        /// <summary>
        /// Passes the report parameters straight to the DAO and returns its result without further
        /// processing here.
        /// </summary>
        public List<SaldoMensualCapturaPolizaRA> ObtenerSaldosRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros)
        {
            return _DAO.ObtenerSaldosRelacionesAnaliticas(_parametros);
        }

        public List<SaldoMensualCapturaPolizaRA> ActualizarSaldoCuenta(List<CapturaPolizaDetalleRA> _list)
        {
            // Each call starts a fresh list, so totals never carry over between batches, while a
            // list returned by an earlier call is left as it was.
            _listaMovimientos = new List<SaldoMensualCapturaPolizaRA>();
            foreach (var item in _list)
            {
                // Each detail starts at its own account and cost center; the recursive call then
                // climbs the parent chain.
                ActualizarSaldoCuenta(item.CuentaContable, item, item.CentroCosto);
            }
            return _listaMovimientos;
        }

        public void ActualizarSaldoCuenta(CuentaContableRA _cuenta, CapturaPolizaDetalleRA _detalle, CentroCostoRA _centroCosto)
        {
            SaldoMensualCapturaPolizaRA _mov = null;
            // The loop has no break, so if several records match, the last one in the list is
            // used.
            foreach (var i in _listaMovimientos)
            {
                // With a cost center, a match also needs the same cost center id. Without one, the
                // cost center is not compared, so a record that has a cost center can also receive
                // a detail that has none.
                if (_centroCosto != null)
                {
                    if (i.CuentaContable.Id == _cuenta.Id &&
                        i.Empresa.Id == _detalle.CapturaPoliza.Empresa.Id &&
                        i.Sucursal.Id == _detalle.CapturaPoliza.Sucursal.Id &&
                        i.Anio == _detalle.CapturaPoliza.Fecha.Year &&
                        i.CentroCosto != null &&
                        i.CentroCosto.Id == _centroCosto.Id)
                    {
                        _mov = i;
                    }
                }
                else
                {
                    if (i.CuentaContable.Id == _cuenta.Id &&
                                            i.Empresa.Id == _detalle.CapturaPoliza.Empresa.Id &&
                                            i.Sucursal.Id == _detalle.CapturaPoliza.Sucursal.Id &&
                                            i.Anio == _detalle.CapturaPoliza.Fecha.Year)
                    {
                        _mov = i;
                    }
                }

            }
            // No matching record, so a new one is created from the detail's voucher, with its D/H
            // totals at their default values.
            if (_mov == null)
            {
                _mov = new SaldoMensualCapturaPolizaRA();
                _mov.CuentaContable = _cuenta;
                _mov.Empresa = _detalle.CapturaPoliza.Empresa;
                _mov.Sucursal = _detalle.CapturaPoliza.Sucursal;
                _mov.Anio = _detalle.CapturaPoliza.Fecha.Year;
                if (_centroCosto != null)
                {
                    _mov.CentroCosto = _centroCosto;
                }
            }
            // The voucher month picks the bucket. For example, a March line with charge 100 and
            // credit 40 adds 100 to D03 and 40 to H03.
            switch (_detalle.CapturaPoliza.Fecha.Month)
            {
                case 1:
                    // January opening vouchers go to period 00 instead of period 01.
                    if (_detalle.CapturaPoliza.Estado == enumEstadoPoliza.Apertura)
                    {
                        _mov.D00 = _mov.D00 + _detalle.ImporteCargo;
                        _mov.H00 = _mov.H00 + _detalle.ImporteAbono;
                    }
                    else
                    {
                        _mov.D01 = _mov.D01 + _detalle.ImporteCargo;
                        _mov.H01 = _mov.H01 + _detalle.ImporteAbono;
                    }
                    break;
                case 2:
                    _mov.D02 = _mov.D02 + _detalle.ImporteCargo;
                    _mov.H02 = _mov.H02 + _detalle.ImporteAbono;
                    break;
                case 3:
                    _mov.D03 = _mov.D03 + _detalle.ImporteCargo;
                    _mov.H03 = _mov.H03 + _detalle.ImporteAbono;
                    break;
                case 4:
                    _mov.D04 = _mov.D04 + _detalle.ImporteCargo;
                    _mov.H04 = _mov.H04 + _detalle.ImporteAbono;
                    break;
                case 5:
                    _mov.D05 = _mov.D05 + _detalle.ImporteCargo;
                    _mov.H05 = _mov.H05 + _detalle.ImporteAbono;
                    break;
                case 6:
                    _mov.D06 = _mov.D06 + _detalle.ImporteCargo;
                    _mov.H06 = _mov.H06 + _detalle.ImporteAbono;
                    break;
                case 7:
                    _mov.D07 = _mov.D07 + _detalle.ImporteCargo;
                    _mov.H07 = _mov.H07 + _detalle.ImporteAbono;
                    break;
                case 8:
                    _mov.D08 = _mov.D08 + _detalle.ImporteCargo;
                    _mov.H08 = _mov.H08 + _detalle.ImporteAbono;
                    break;
                case 9:
                    _mov.D09 = _mov.D09 + _detalle.ImporteCargo;
                    _mov.H09 = _mov.H09 + _detalle.ImporteAbono;
                    break;
                case 10:
                    _mov.D10 = _mov.D10 + _detalle.ImporteCargo;
                    _mov.H10 = _mov.H10 + _detalle.ImporteAbono;
                    break;
                case 11:
                    _mov.D11 = _mov.D11 + _detalle.ImporteCargo;
                    _mov.H11 = _mov.H11 + _detalle.ImporteAbono;
                    break;
                case 12:
                    // December closing vouchers go to period 13 instead of period 12, keeping them
                    // apart from regular December movement.
                    if (_detalle.CapturaPoliza.Estado == enumEstadoPoliza.Cierre)
                    {
                        _mov.D13 = _mov.D13 + _detalle.ImporteCargo;
                        _mov.H13 = _mov.H13 + _detalle.ImporteAbono;
                    }
                    else
                    {
                        _mov.D12 = _mov.D12 + _detalle.ImporteCargo;
                        _mov.H12 = _mov.H12 + _detalle.ImporteAbono;
                    }
                    break;
            }
            //si ya existe el saldo de la cuenta, la extraigo para despues incluirla con los montos con los saldo actualizados
            if (_listaMovimientos.Contains(_mov))
            {
                // Removing and then adding again moves the updated record to the end of the list,
                // and it stays in the list only once. Contains relies on the record type's
                // equality.
                _listaMovimientos.Remove(_mov);
            }
            //incluyo a la lista de movimientos la cuenta con los nuevos saldos
            _listaMovimientos.Add(_mov);
            // The same amounts are added to each ancestor. For example, a line on account 1101
            // whose parent is 11, whose parent is 1, updates three records, and the climb stops at
            // an account with no parent.
            if (_cuenta.Padre != null)
            {
                ActualizarSaldoCuenta(_cuenta.Padre, _detalle, _centroCosto); 
            }
        }
        #endregion
    }
}
