/*
 * Adds a journal-entry line's debit and credit amounts to a monthly balance record for one
 * account, year, company, branch and optional cost centre, then repeats the update for each
 * ancestor account reached through Padre. The record is taken from ObtenerMovimientoSession first.
 * If none is found and the session flag ObtenerRelacionesAnaliticas is not true, it is fetched
 * through the DAO's ObtenerPorCuenta; otherwise a new one is built. The posting month picks which
 * D/H pair changes. Each updated record is then written back into the session list
 * ListaSaldoMensualCapturaPoliza.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Web;

using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, IServiciosSaldoMensualCapturaPoliza
    {

        /// <summary>
        /// _sumar true adds the line's amounts and false subtracts them, which lets a caller
        /// reverse an earlier posting. _detalle is dynamic, so CapturaPoliza, Fecha, Empresa,
        /// Sucursal, Estado, ImporteCargo and ImporteAbono are resolved only at run time.
        /// </summary>
        public void ActualizarSaldoCuenta(CuentaContable _cuenta,
                                            dynamic _detalle,
                                             bool _sumar, CentroCosto _centroCosto)
        {
            // The flag stays false when the session key is absent. HttpContext.Current and its
            // Session are dereferenced without a check, so this method needs an active request
            // with session state.
            bool _obtenerRelacionesAnaliticas = false;
            if (System.Web.HttpContext.Current.Session["ObtenerRelacionesAnaliticas"] != null)
            {
                _obtenerRelacionesAnaliticas = (bool)System.Web.HttpContext.Current.Session["ObtenerRelacionesAnaliticas"];
            }
            SaldoMensualCapturaPoliza _saldoMensual = ObtenerMovimientoSession(_cuenta, _detalle, _centroCosto);
            // The DAO is asked only when the session holds no record and the flag is false. With
            // the flag true, a missing session record always produces a brand-new record.
            if (_saldoMensual == null && !_obtenerRelacionesAnaliticas)
            {
                // A null cost centre is looked up with id 0.
                _saldoMensual = ((ISaldoMensualCapturaPolizaDAO)_DAO).ObtenerPorCuenta(_cuenta.Id, _detalle.CapturaPoliza.Fecha.Year, _detalle.CapturaPoliza.Empresa.Id, _detalle.CapturaPoliza.Sucursal.Id, (_centroCosto != null ? _centroCosto.Id : 0));
            }


            if (_saldoMensual == null)
            {
                _saldoMensual = new SaldoMensualCapturaPoliza();
                // With the flag false, the new record holds only an id-only CuentaContable instead
                // of the full account object passed in; the same applies to the cost centre below.
                _saldoMensual.CuentaContable = _obtenerRelacionesAnaliticas ? _cuenta : new CuentaContable { Id = _cuenta.Id };
                _saldoMensual.Empresa = _detalle.CapturaPoliza.Empresa;
                _saldoMensual.Sucursal = _detalle.CapturaPoliza.Sucursal;
                _saldoMensual.Anio = _detalle.CapturaPoliza.Fecha.Year;

                if (_centroCosto != null)
                {
                    _saldoMensual.CentroCosto = _obtenerRelacionesAnaliticas ? _centroCosto : new CentroCosto { Id = _centroCosto.Id };
                }


            }

            // The month is 1 to 12, and the cast gives the switch a plain int from the dynamic
            // value. Each case adds the line's debit to the D field and its credit to the H field.
            switch ((int)_detalle.CapturaPoliza.Fecha.Month)
            {
                case 1:
                    {
                        // January opening entries go to slot 00 instead of 01. For example, an
                        // opening-state line with a debit of 500 and _sumar true adds 500 to D00
                        // and leaves D01 unchanged.
                        if (_detalle.CapturaPoliza.Estado == enumEstadoPoliza.Apertura)
                        {
                            // With _sumar false and a debit of 500, D00 drops by 500, undoing the
                            // earlier addition.
                            _saldoMensual.D00 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                            _saldoMensual.H00 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        }
                        else
                        {
                            _saldoMensual.D01 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                            _saldoMensual.H01 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        }
                        break;
                    }
                case 2:
                    {
                        _saldoMensual.D02 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                        _saldoMensual.H02 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        break;
                    }
                case 3:
                    {
                        _saldoMensual.D03 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                        _saldoMensual.H03 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        break;
                    }

                case 4:
                    {
                        _saldoMensual.D04 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                        _saldoMensual.H04 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        break;
                    }

                case 5:
                    {
                        _saldoMensual.D05 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                        _saldoMensual.H05 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        break;
                    }

                case 6:
                    {
                        _saldoMensual.D06 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                        _saldoMensual.H06 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        break;
                    }

                case 7:
                    {
                        _saldoMensual.D07 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                        _saldoMensual.H07 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        break;
                    }

                case 8:
                    {
                        _saldoMensual.D08 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                        _saldoMensual.H08 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        break;
                    }
                case 9:
                    {
                        _saldoMensual.D09 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                        _saldoMensual.H09 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        break;
                    }
                case 10:
                    {
                        _saldoMensual.D10 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                        _saldoMensual.H10 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        break;
                    }
                case 11:
                    {
                        _saldoMensual.D11 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                        _saldoMensual.H11 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        break;
                    }

                case 12:
                    {
                        // December closing entries go to slot 13, so they stay apart from ordinary
                        // December activity in slot 12.
                        if (_detalle.CapturaPoliza.Estado == enumEstadoPoliza.Cierre)
                        {
                            _saldoMensual.D13 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                            _saldoMensual.H13 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        }
                        else
                        {
                            _saldoMensual.D12 += (_sumar) ? _detalle.ImporteCargo : _detalle.ImporteCargo * -1;
                            _saldoMensual.H12 += (_sumar) ? _detalle.ImporteAbono : _detalle.ImporteAbono * -1;
                        }
                        break;
                    }
            }

            // Starts empty when the session has no list yet. In that case the list is created here
            // and stored below.
            List<SaldoMensualCapturaPoliza> _listaMovtosPolizaMensual = new List<SaldoMensualCapturaPoliza>();

            if (System.Web.HttpContext.Current.Session["ListaSaldoMensualCapturaPoliza"] != null)
            {
                _listaMovtosPolizaMensual = (List<SaldoMensualCapturaPoliza>)System.Web.HttpContext.Current.Session["ListaSaldoMensualCapturaPoliza"];
            }

            // The match uses the record type's equality. Removing it first and then adding it puts
            // the updated record at the end, instead of keeping it in its old place or adding a
            // second copy.
            if (_listaMovtosPolizaMensual.Contains(_saldoMensual))
            {
                _listaMovtosPolizaMensual.Remove(_saldoMensual);
            }

            _listaMovtosPolizaMensual.Add(_saldoMensual);
            System.Web.HttpContext.Current.Session["ListaSaldoMensualCapturaPoliza"] = _listaMovtosPolizaMensual;

            // The recursion walks up the account hierarchy, so every ancestor's record gets the
            // same amounts in the same month slot with the same cost centre. A line posted to an
            // account with a parent and a grandparent updates three records. The walk ends when
            // Padre is null.
            if (_cuenta.Padre != null)
            {
                ActualizarSaldoCuenta(_cuenta.Padre, _detalle, _sumar, _centroCosto);
            }
        }
    }
}
