/*
 * Turns a fixed-asset depreciation schedule into an accounting policy and saves it, returning the
 * new policy's id. The schedule rows come from the session (Base64-encoded JSON) or, when that is
 * absent, from ObtenerCedulaDepreciacion. Any matching generated policy is deleted first. Detail
 * lines are then built in four passes over the same rows: expense charges, depreciation credits,
 * and charges and credits for the updated amounts. Amounts are rounded to two decimals, zero lines
 * are dropped, the policy is saved, and it is left in the session under "PolizaGenerada".
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Web.Models;
    using System.Web;
    using Spring.Context.Support;
    public partial class ServiciosActivoFijo : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ActivoFijo, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosActivoFijo
    {
		/// <summary>
		/// The passes share one running line counter, so each line's Orden continues from the
		/// previous pass. Each pass reads only rows whose account id for that pass is above zero. A
		/// row can therefore add to several passes or to none.
		/// </summary>
		public int GenerarPolizaCedulaDepreciacion(SuperADMINISTRADOR.Core.rptCedulaDepreciacionPolizaUI _parametros)
        {
            // The collaborating services are fetched by name from the Spring application context
            // on every call, not injected.
            var _appContext = ContextRegistry.GetContext();
            var _serviciosCapturaPoliza = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCapturaPoliza)_appContext.GetObject("ServiciosCapturaPoliza");
            var _serviciosTipoPoliza = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoPoliza)_appContext.GetObject("ServiciosTipoPoliza");
            var _serviciosCuentaContable = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaContable)_appContext.GetObject("ServiciosCuentaContable");
            var _serviciosCentroCosto = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCentroCosto)_appContext.GetObject("ServiciosCentroCosto");

            // Both lists are loaded once and used to resolve account and cost-center ids. Each
            // lookup takes element [0] of the matches, so an id missing from these lists throws
            // ArgumentOutOfRangeException while the lines are built.
            List<SuperADMINISTRADOR.Core.CuentaContableCombo> _listCuentasContables = _serviciosCuentaContable.ObtenerCuentasContablesCombo(_parametros.IdEmpresa, "Todas");
            List<SuperADMINISTRADOR.Core.CentroCosto> _listCentrosCosto = _serviciosCentroCosto.FindAll().ToList();

            // With PolizaDia set, the policy keeps the generated state, which is the state the
            // duplicate search below matches. Otherwise it is saved as confirmed.
            SuperADMINISTRADOR.Core.enumEstadoPoliza _estadoPoliza = _parametros.PolizaDia ? enumEstadoPoliza.PolizaGenerada : enumEstadoPoliza.Confirmado;

            int _renglon = 1;
            decimal _importeAbono = 0;
            List<SuperADMINISTRADOR.Core.CedulaActivoFijo> _listCedulaDepreciacion = null;

            // The session value must be present and non-empty to be used. It is Base64-decoded and
            // then deserialized, so the rows shown to the user are the ones posted.
            if (HttpContext.Current.Session["_listCedulaDepreciacionJSON"] != null)
                if (!string.IsNullOrEmpty(HttpContext.Current.Session["_listCedulaDepreciacionJSON"].ToString()))
                    _listCedulaDepreciacion = (List<SuperADMINISTRADOR.Core.CedulaActivoFijo>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.CedulaActivoFijo>), VelleLio.Base.Security.EncryptionHelper.Base64Decode((HttpContext.Current.Session["_listCedulaDepreciacionJSON"].ToString())));

            // The schedule is recalculated from ParametrosCedula only when the session gave no
            // list.
            if (_listCedulaDepreciacion == null)
                _listCedulaDepreciacion = ObtenerCedulaDepreciacion(_parametros.ParametrosCedula);

            // The search looks for a generated policy with the same company, branch, type, date
            // and key. Deleting a hit lets the method be re-run for the same period without
            // leaving a duplicate behind.
            SuperADMINISTRADOR.Core.CapturaPoliza _polizaExiste = _serviciosCapturaPoliza.BuscarPoliza(new SuperADMINISTRADOR.Core.CapturaPoliza { Empresa = new EmpresaDTO { Id = _parametros.IdEmpresa }, Sucursal = new SucursalDTO { Id = _parametros.IdSucursal }, TipoPoliza = new TipoPoliza { Id = _parametros.TipoPolizaId }, Estado = enumEstadoPoliza.PolizaGenerada, Fecha = _parametros.FechaPoliza, Clave = _parametros.NumeroPoliza }, 0);
            if (_polizaExiste.Id > 0)
                _serviciosCapturaPoliza.Delete(_polizaExiste);

            // Company and branch are always set here from the parameters, so the later null checks
            // on Empresa find them filled.
            SuperADMINISTRADOR.Core.CapturaPoliza _poliza = new SuperADMINISTRADOR.Core.CapturaPoliza
            {
                Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO { Id = _parametros.IdEmpresa },
                Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO { Id = _parametros.IdSucursal },
                Clave = _parametros.NumeroPoliza,
                Concepto = _parametros.Concepto,
                Estado = _estadoPoliza,
                Fecha = _parametros.FechaPoliza,
                InformacionGenerica = new SuperADMINISTRADOR.Core.InformacionGenerica(),
                Mes = _parametros.Mes,
                TipoPoliza = _serviciosTipoPoliza.FindById(_parametros.TipoPolizaId),
                CapturaPolizaDetalle = new List<SuperADMINISTRADOR.Core.CapturaPolizaDetalle>()
            };

            //FUTUROS
            List<SuperADMINISTRADOR.Core.CedulaActivoFijo> _listCedulaDepreciacionActivosFuturo = _listCedulaDepreciacion
                .Where(f => f.CuentaCargoGastoId > 0)
                .OrderBy(f => f.CuentaCargoGasto)
                .OrderBy(f => f.CentroCosto)
                .OrderBy(f => f.CuentaCargoGasto).ToList();

            // This value is set from the first row only and is not read again.
            int _cuentaCargoGastoIdAnterior = 0;
            foreach (SuperADMINISTRADOR.Core.CedulaActivoFijo _item in _listCedulaDepreciacionActivosFuturo)
            {
                if (_cuentaCargoGastoIdAnterior == 0)
                {
                    _cuentaCargoGastoIdAnterior = _item.CuentaCargoGastoId;

                    if (_poliza.Empresa == null)
                    {
                        _poliza.Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO { Id = _item.EmpresaId };
                        _poliza.Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO { Id = _item.SucursalId };
                    }
                }

                bool _existe = false;
                SuperADMINISTRADOR.Core.CapturaPolizaDetalle _detalle = null;

                // Charge lines are merged by cost center, not by account. A row with cost-center
                // text joins the first line with the same CentroCostoId, and a row without it
                // joins the first line that has no cost center.
                if (!string.IsNullOrEmpty(_item.CentroCosto))
                {
                    _existe = _poliza.CapturaPolizaDetalle.Where(f => f.CentroCosto != null).Where(f => (f.CentroCosto.Id == _item.CentroCostoId)).Count() > 0;

                    if (_existe)
                        _detalle = _poliza.CapturaPolizaDetalle.Where(f => f.CentroCosto != null).Where(f => (f.CentroCosto.Id == _item.CentroCostoId)).ToList()[0];
                }
                else
                {
                    _existe = _poliza.CapturaPolizaDetalle.Where(f => (f.CentroCosto == null)).Count() > 0;

                    if (_existe)
                        _detalle = _poliza.CapturaPolizaDetalle.Where(f => f.CentroCosto == null).ToList()[0];
                }

                // Example: rows (cost center 5, 100.00), (cost center 5, 50.00) and (no cost
                // center, 30.00) give two lines. The first is 150.00 with Orden 1 and the second
                // is 30.00 with Orden 2, each using the account of the first row that created it.
                if (_detalle != null)
                    _detalle.ImporteCargo += _item.DepreciacionPeriodo;
                else
                {
                    _detalle = new CapturaPolizaDetalle
                    {
                        Concepto = _parametros.Concepto,
                        CuentaContable = new SuperADMINISTRADOR.Core.CuentaContable { Id = _listCuentasContables.Where(f => f.Id == _item.CuentaCargoGastoId).ToList()[0].Id },
                        ImporteCargo = _item.DepreciacionPeriodo,
                        Mes = _parametros.Mes,
                        Orden = _renglon
                    };

                    // The cost center is attached only when the row has cost-center text, which
                    // keeps the match in the branch above consistent.
                    if (!string.IsNullOrEmpty(_item.CentroCosto))
                        _detalle.CentroCosto = new SuperADMINISTRADOR.Core.CentroCosto { Id = _listCentrosCosto.Where(f => f.Id == _item.CentroCostoId).ToList()[0].Id };

                    _renglon++;
                    _poliza.CapturaPolizaDetalle.Add(_detalle);
                }
            }

            // The counter is advanced once more, so credit lines start one number after the last
            // charge line. For example, after charges 1 and 2 the first credit gets 4.
            _renglon += 1;
            _importeAbono = 0;

            //FUTUROS CUENTAS ABONO
            List<dynamic> _listCedulaDepreciacionActivosFuturoAbono = _listCedulaDepreciacion
                .Where(f => f.CuentaAbonoDepreciacionId > 0)
                .OrderBy(f => f.CuentaAbonoDepreciacion)
                .OrderBy(f => f.CuentaAbonoDepreciacion).ToList<dynamic>();

            // Holds the row that opened the current account group. The same control-break pattern
            // is repeated in the next three passes.
            dynamic _itemAnterior = null;
            foreach (dynamic _item in _listCedulaDepreciacionActivosFuturoAbono)
            {
                if (_itemAnterior == null)
                {
                    _itemAnterior = _item;
                    if (_poliza.Empresa == null)
                    {
                        _poliza.Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO { Id = _item.EmpresaId };
                        _poliza.Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO { Id = _item.SucursalId };
                    }
                }

                // A new account id closes the previous group. This only groups correctly if equal
                // ids sit next to each other after sorting by CuentaAbonoDepreciacion.
                if (_item.CuentaAbonoDepreciacionId != _itemAnterior.CuentaAbonoDepreciacionId)
                {
                    // When the running total is zero or negative, no line is written and the total
                    // is not reset. It then carries into the next account's line.
                    if (_importeAbono > 0)
                    {
                        if (_itemAnterior.CuentaAbonoDepreciacionId != 0)
                        {
                            _poliza.CapturaPolizaDetalle.Add(new SuperADMINISTRADOR.Core.CapturaPolizaDetalle
                            {
                                Concepto = _parametros.Concepto,
                                CuentaContable = new SuperADMINISTRADOR.Core.CuentaContable { Id = _listCuentasContables.Where(f => f.Id == _itemAnterior.CuentaAbonoDepreciacionId).ToList()[0].Id },
                                ImporteAbono = _importeAbono,
                                Mes = _parametros.Mes,
                                Orden = _renglon
                            });
                            _renglon++;
                            _importeAbono = 0;
                        }
                    }
                    _itemAnterior = _item;
                }
                // The row's amount is added after any break, so it counts toward the group it
                // opens.
                _importeAbono += _item.DepreciacionPeriodo;
            }

            // The last group is never closed inside the loop, so it is written here. Example: rows
            // for account 10 (100.00, 40.00) and account 20 (60.00) give 140.00 at the break and
            // 60.00 here.
            if (_itemAnterior != null)
            {
                if (_itemAnterior.CuentaAbonoDepreciacionId != 0)
                {
                    _poliza.CapturaPolizaDetalle.Add(new SuperADMINISTRADOR.Core.CapturaPolizaDetalle
                    {
                        Concepto = _parametros.Concepto,
                        CuentaContable = new SuperADMINISTRADOR.Core.CuentaContable { Id = _listCuentasContables.Where(f => f.Id == _itemAnterior.CuentaAbonoDepreciacionId).ToList()[0].Id },
                        ImporteAbono = _importeAbono,
                        Mes = _parametros.Mes,
                        Orden = _renglon
                    });
                    _renglon++;
                }
            }
            // Both the total and the group marker are reset so the next pass starts a fresh group.
            // The total variable is reused for charges too, despite its name.
            _importeAbono = 0;
            _itemAnterior = null;

            //ACTUALIZADO DEBE 
            List<SuperADMINISTRADOR.Core.CedulaActivoFijo> _listCedulaDepreciacionActivosActualizadosDebe = _listCedulaDepreciacion
                .Where(f => f.CuentaCargoActualizadaId > 0)
                .OrderBy(f => f.CuentaCargoActualizada)
                .OrderBy(f => f.CuentaCargoActualizada).ToList();

            // Nothing is written for this pass when no row has an updated charge account.
            if (_listCedulaDepreciacionActivosActualizadosDebe.Count > 0)
            {
                foreach (SuperADMINISTRADOR.Core.CedulaActivoFijo _item in _listCedulaDepreciacionActivosActualizadosDebe)
                {
                    if (_itemAnterior == null)
                    {
                        _itemAnterior = _item;
                        if (_poliza.Empresa == null)
                        {
                            _poliza.Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO { Id = _item.EmpresaId };
                            _poliza.Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO { Id = _item.SucursalId };
                        }
                    }

                    // Unlike the depreciation credits, a group here is written at each break
                    // whatever the sign of its total.
                    if (_item.CuentaCargoActualizadaId != _itemAnterior.CuentaCargoActualizadaId)
                    {
                        if (_itemAnterior.CuentaCargoActualizadaId > 0)
                        {
                            _poliza.CapturaPolizaDetalle.Add(new SuperADMINISTRADOR.Core.CapturaPolizaDetalle
                            {
                                Concepto = _parametros.Concepto,
                                CuentaContable = new SuperADMINISTRADOR.Core.CuentaContable { Id = _listCuentasContables.Where(f => f.Id == _itemAnterior.CuentaCargoActualizadaId).ToList()[0].Id },
                                ImporteCargo = _importeAbono,
                                Mes = _parametros.Mes,
                                Orden = _renglon
                            });
                            // The group marker only moves inside the write branch. Because of the
                            // filter, that branch is always taken, since every row's id is above
                            // zero.
                            _itemAnterior = _item;
                            _renglon++;
                            _importeAbono = 0;
                        }
                    }
                    // Rows flagged PonerDiferencia add Diferencia instead of the updated period
                    // depreciation. The same rule applies in the credit pass below.
                    if (_item.PonerDiferencia)
                        _importeAbono += _item.Diferencia;
                    else _importeAbono += _item.DepreciacionPeriodoActualizada;
                }

                // This writes the last updated-charge group as a charge line.
                if (_itemAnterior != null)
                {
                    if (_itemAnterior.CuentaCargoActualizadaId > 0)
                    {
                        _poliza.CapturaPolizaDetalle.Add(new SuperADMINISTRADOR.Core.CapturaPolizaDetalle
                        {
                            Concepto = _parametros.Concepto,
                            CuentaContable = new SuperADMINISTRADOR.Core.CuentaContable { Id = _listCuentasContables.Where(f => f.Id == _itemAnterior.CuentaCargoActualizadaId).ToList()[0].Id },
                            ImporteCargo = _importeAbono,
                            Mes = _parametros.Mes,
                            Orden = _renglon
                        });
                        _renglon++;
                    }
                }
            }

            // The state is reset again so the updated-credit pass does not inherit the last charge
            // total.
            _importeAbono = 0;
            _itemAnterior = null;

            //ACTUALIZADO HABER

            List<SuperADMINISTRADOR.Core.CedulaActivoFijo> _listCedulaDepreciacionActivosActualizadosHaber = _listCedulaDepreciacion
                .Where(f => f.CuentaAbonoActualizadaId > 0)
                .OrderBy(f => f.CuentaAbonoActualizada)
                .OrderBy(f => f.CuentaAbonoActualizada).ToList();

            // This mirrors the updated-charge pass, but the grouped totals go into ImporteAbono on
            // CuentaAbonoActualizadaId.
            if (_listCedulaDepreciacionActivosActualizadosHaber.Count > 0)
            {
                foreach (SuperADMINISTRADOR.Core.CedulaActivoFijo _item in _listCedulaDepreciacionActivosActualizadosHaber)
                {
                    if (_itemAnterior == null)
                    {
                        _itemAnterior = _item;
                        if (_poliza.Empresa == null)
                        {
                            _poliza.Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO { Id = _item.EmpresaId };
                            _poliza.Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO { Id = _item.SucursalId };
                        }
                    }

                    if (_item.CuentaAbonoActualizadaId != _itemAnterior.CuentaAbonoActualizadaId)
                    {
                        if (_itemAnterior.CuentaAbonoActualizadaId != 0)
                        {
                            _poliza.CapturaPolizaDetalle.Add(new SuperADMINISTRADOR.Core.CapturaPolizaDetalle
                            {
                                Concepto = _parametros.Concepto,
                                CuentaContable = new SuperADMINISTRADOR.Core.CuentaContable { Id = _listCuentasContables.Where(f => f.Id == _itemAnterior.CuentaAbonoActualizadaId).ToList()[0].Id },
                                ImporteAbono = _importeAbono,
                                Mes = _parametros.Mes,
                                Orden = _renglon
                            });
                            _itemAnterior = _item;
                            _renglon++;
                            _importeAbono = 0;
                        }
                    }
                    if (_item.PonerDiferencia)
                        _importeAbono += _item.Diferencia;
                    else _importeAbono += _item.DepreciacionPeriodoActualizada;
                }

                // This writes the final updated-credit group left open by the loop.
                if (_itemAnterior != null)
                {
                    if (_itemAnterior.CuentaAbonoActualizadaId > 0)
                    {
                        _poliza.CapturaPolizaDetalle.Add(new SuperADMINISTRADOR.Core.CapturaPolizaDetalle
                        {
                            Concepto = _parametros.Concepto,
                            CuentaContable = new SuperADMINISTRADOR.Core.CuentaContable { Id = _listCuentasContables.Where(f => f.Id == _itemAnterior.CuentaAbonoActualizadaId).ToList()[0].Id },
                            ImporteAbono = _importeAbono,
                            Mes = _parametros.Mes,
                            Orden = _renglon
                        });
                        _renglon++;
                    }
                }
            }

            _importeAbono = 0;
            _itemAnterior = null;

            if (_poliza.CapturaPolizaDetalle != null)
            {
                foreach (SuperADMINISTRADOR.Core.CapturaPolizaDetalle _itemDetalle in _poliza.CapturaPolizaDetalle)
                {
                    // Formatting with "0.00" and parsing back rounds each amount to two decimals,
                    // for example 10.004 becomes 10.00. The same current culture is used both
                    // ways.
                    _itemDetalle.ImporteCargo = Convert.ToDecimal(_itemDetalle.ImporteCargo.ToString("0.00"));
                    _itemDetalle.ImporteAbono = Convert.ToDecimal(_itemDetalle.ImporteAbono.ToString("0.00"));
                }
            }
            // Lines whose charge and credit both end at zero after rounding are removed before
            // saving. This can leave gaps in Orden.
            _poliza.CapturaPolizaDetalle = _poliza.CapturaPolizaDetalle.Where(f => f.ImporteCargo != 0 || f.ImporteAbono != 0).ToList();
            // The saved instance replaces the local one, so the id read below comes from the
            // persistence layer.
            _poliza = _serviciosCapturaPoliza.Save(_poliza);

            // The saved policy is kept in the session under "PolizaGenerada" for later requests.
            HttpContext.Current.Session["PolizaGenerada"] = _poliza;

            return _poliza.Id;
        }
	}
}
