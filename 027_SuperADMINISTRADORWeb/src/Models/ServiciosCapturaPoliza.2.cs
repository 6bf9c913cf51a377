/*
 * Builds the printable rows for a captured poliza and hands them to the report viewer through the
 * session. ImprimirCapturaPoliza first looks for a cheque tied to the poliza; if one exists it
 * prints the cheque and returns its URL, otherwise it fills the report parameters with a title,
 * the date and the rows from ObtenerPolizaReporte. ObtenerPolizaReporte walks each detail line,
 * lets the recursive agregarLineaReporte add one row per account level, and appends concept,
 * reconciliation, SAT and DIOT rows. It then runs a fixed sequence of passes over that one list
 * that move, sum, clear or drop partial and total amounts, so each pass relies on the state the
 * previous ones left. ActualizarSaldos and EnviarMensajeCliente delegate to the monthly-balance
 * service and the client socket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Spring.Context.Support;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Sockets;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, Int32>, IServiciosCapturaPoliza
    {
        #region Methods

        /// <summary>
        /// Permite imprimir la captura de la poliza
        /// </summary>
        /// <param name="_entity">Poliza a imprimir</param>
        public string ImprimirCapturaPoliza(CapturaPoliza _entity)
        {
            // These defaults are stored in the session at the end even when the cheque path is
            // taken, in which case no ListObject is assigned here.
            var parametrosReporte = new ParametrosReporteDTO();
            var ac = ContextRegistry.GetContext();
            var serviciosCuentaContable = (IServiciosCuentaContable)ac.GetObject("ServiciosCuentaContable");
            var serviciosCheque = (IServiciosCheque)ac.GetObject("ServiciosCheque");
            // Stays empty unless a cheque is found; the caller gets this value back as the
            // generated URL.
            var urlGeneradaPoliza = "";
            parametrosReporte.Titulo = "";
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "rptCapturaPoliza";
            parametrosReporte.Hql = "";
            parametrosReporte.OcultarEncabezados = false;
            parametrosReporte.IsTotalesDetalles = "1";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.Rango = "";
            if (_entity != null)
            {
                // A poliza linked to a cheque is printed through the cheque service instead of the
                // plain poliza report.
                var cheque = _DAO.ObtenerChequePoliza(_entity.Id);
                if (cheque != null)
                {
                    // The print flags from the screen are copied onto the cheque's poliza so the
                    // cheque printout honours the same SAT and DIOT options.
                    cheque.Poliza.NoImprimirCapturaSAT = _entity.NoImprimirCapturaSAT;
                    cheque.Poliza.ImprimirDatosDIOT = _entity.ImprimirDatosDIOT;
                    urlGeneradaPoliza = serviciosCheque.ImprimirCheque(cheque, false, false, "");
                }
                else
                {
                    var fechaPoliza = _entity.Fecha;
                    // Example: type name "Diario", type key "D", poliza key 15, day 5 gives
                    // "PÓLIZA DE DIARIO  D15 del 05 " followed by the first three letters of the
                    // month name and the year; Day uses "0#" so single digits are zero padded.
                    parametrosReporte.Titulo = $"PÓLIZA DE {_entity.TipoPoliza.Nombre.ToUpper()}  {_entity.TipoPoliza.Clave.ToUpper()}{_entity.Clave} del {fechaPoliza.Day.ToString("0#")} {Tools.ObtenerMesNombre(fechaPoliza.Month, false).Substring(0, 3)} {fechaPoliza.Year}";
                    parametrosReporte.Rango = fechaPoliza.ToString("dd/MM/yyyy");
                    parametrosReporte.ListObject = ObtenerPolizaReporte(_entity);
                }
            }
            else
            {
                // A null poliza still stores parameters, with an empty row list, so the viewer has
                // something to render.
                parametrosReporte.ListObject = new List<PolizaDTO>();
            }

            // Requires a live HttpContext with session state; the report viewer reads the
            // parameters from this key.
            HttpContext.Current.Session["ImpresionParametros"] = parametrosReporte;

            return urlGeneradaPoliza;
        }

        public List<PolizaDTO> ObtenerPolizaReporte(CapturaPoliza _entity)
        {
            var ac = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ac.GetObject("ServiciosEmpresa");
            // Both track the previous successfully processed detail, so consecutive details on the
            // same account can be merged and a change of debit/credit side detected.
            CuentaContable cuentaAnterior = null;
            CapturaPolizaDetalle item = null;
            var _list = new List<PolizaDTO>();
            var fechaPoliza = _entity.Fecha;
            // Built the same way as in ImprimirCapturaPoliza and stamped on every row at the end.
            var titulo = $"PÓLIZA DE {_entity.TipoPoliza.Nombre.ToUpper()}  {_entity.TipoPoliza.Clave.ToUpper()}{_entity.Clave} del {fechaPoliza.Day.ToString("0#")} {Tools.ObtenerMesNombre(fechaPoliza.Month, false).Substring(0, 3)} {fechaPoliza.Year}";
            foreach (CapturaPolizaDetalle _detail in _entity.CapturaPolizaDetalle)
            {
                if (_detail.CuentaContable != null)
                {
                    // Only details whose account, cast to Nivel, has a positive Id produce rows;
                    // the same filter is used for TotalRenglones below.
                    if (((Nivel)_detail.CuentaContable).Id > 0)
                    {
                        // Any exception while handling a detail is swallowed; rows already added
                        // for it stay in the list and it does not become the previous detail.
                        try
                        {
                            // Child links on the detail's account and its parent are cleared
                            // before cloning, so the JSON clone carries only the Padre chain;
                            // these writes change the poliza's own account objects.
                            _detail.CapturaPoliza = _entity;
                            _detail.CuentaContable.Hijo = null;
                            if (_detail.CuentaContable.Padre != null)
                            {
                                _detail.CuentaContable.Padre.Hijo = null;
                            }
                            var _cuenta = Tools.ClonarJson<CuentaContable>(_detail.CuentaContable);
                            _cuenta = ObtenerCuentaMayor(_cuenta);
                            CuentaContable cuentaAnt = null;
                            if (cuentaAnterior != null)
                            {
                                if (cuentaAnterior.Padre != null)
                                {
                                    cuentaAnterior.Padre.Hijo = null;
                                }
                                cuentaAnt = Tools.ClonarJson<CuentaContable>(cuentaAnterior);
                            }
                            cuentaAnt = ObtenerCuentaMayor(cuentaAnt);
                            // The last argument is true when the previous detail and this one sit
                            // on opposite sides, e.g. previous cargo 100 and current abono 50; for
                            // the first detail item is null and it is false.
                            _list = agregarLineaReporte(_cuenta, _list, _detail, cuentaAnt, item != null ? ((item.ImporteCargo != 0 && _detail.ImporteAbono != 0) || (item.ImporteAbono != 0 && _detail.ImporteCargo != 0)) : false);

                            // The concept row for the detail carries no account and no extra text.
                            _list.Add(ObtenerItemReportePoliza(_detail, null, ""));
                            // The reconciliation reference is printed as its own row unless
                            // esSOLTEDEX returns true.
                            if (!string.IsNullOrEmpty(_detail.ReferenciaConciliacion) && !esSOLTEDEX())
                            {
                                _list.Add(ObtenerItemReportePoliza(_detail, null, $"Referencia Conciliación: {_detail.ReferenciaConciliacion}"));
                            }

                            if (!_entity.NoImprimirCapturaSAT)
                            {
                                foreach (var linea in ObtenerCapturaPolizaDetalleCapturasSATLineaReporte(_detail))
                                {
                                    _list.Add(ObtenerItemReportePoliza(_detail, null, linea));
                                }
                            }

                            // DIOT rows need both the poliza flag and a non-null RecuperacionIVA
                            // on the detail.
                            if (_entity.ImprimirDatosDIOT && _detail.RecuperacionIVA != null)
                            {
                                foreach (var linea in ObtenerCapturaPolizaDetalleDatosDIOTLineaReporte(_detail))
                                {
                                    _list.Add(ObtenerItemReportePoliza(_detail, null, linea));
                                }
                            }

                            cuentaAnterior = _detail.CuentaContable;
                            item = _detail;
                        }
                        catch { }
                    }
                }

            }

            // This counts qualifying detail lines, not report rows, and the same count is written
            // on every row.
            var totalRenglones = _entity.CapturaPolizaDetalle.Where(f => f.CuentaContable != null).Where(f => ((Nivel)f.CuentaContable).Id > 0).Count();
            // Pass 1: a keyed row followed by a keyless row with the same partial cargo (or abono)
            // loses its own partial, e.g. an account row with ParcialCargo 200 followed by a
            // concept row with 200 keeps it only on the concept row.
            for (int i = 0; i < _list.Count; i++)
            {
                _list[i].TotalRenglones = totalRenglones;
                if (i < _list.Count - 1)
                {
                    if (_list[i].ParcialCargo == _list[i + 1].ParcialCargo)
                    {
                        if (!string.IsNullOrEmpty(_list[i].Clave) && string.IsNullOrEmpty(_list[i + 1].Clave))
                        {
                            _list[i].ParcialCargo = 0;
                        }
                    }
                    if (_list[i].ParcialAbono == _list[i + 1].ParcialAbono)
                    {
                        if (!string.IsNullOrEmpty(_list[i].Clave) && string.IsNullOrEmpty(_list[i + 1].Clave))
                        {
                            _list[i].ParcialAbono = 0;
                        }
                    }
                }
            }

            // Pass 2: for a level-1 non-concept row with a non-zero total, the following rows up
            // to the next level-1 row lose their Cargo/Abono, and any whose partial sum equals
            // that total lose their partials too; the partial check runs before the break, so the
            // next level-1 row itself can lose its partials.
            for (int i = 0; i < _list.Count; i++)
            {
                if (i < _list.Count - 1)
                {
                    if (((_list[i].Cargo + _list[i].Abono) != 0) && _list[i].NumeroNivel == 1 && !_list[i].EsConceptoUltimoNivel)
                    {
                        for (int j = i + 1; j < _list.Count; j++)
                        {
                            if ((_list[i].Cargo + _list[i].Abono) == (_list[j].ParcialCargo + _list[j].ParcialAbono))
                            {
                                _list[j].ParcialCargo = 0;
                                _list[j].ParcialAbono = 0;
                            }
                            if (_list[j].NumeroNivel == 1)
                            {
                                break;
                            }
                            _list[j].Cargo = 0;
                            _list[j].Abono = 0;
                        }
                    }
                }
            }

            // Pass 3 resets partials of keyed, non-cost-centre rows below level 1 without SAT
            // text, so pass 4 can rebuild them; this and the next passes skip the last row.
            for (int i = 0; i < _list.Count; i++)
            {
                if (i < _list.Count - 1)
                {
                    if (_list[i].NumeroNivel > 1)
                    {
                        if (!string.IsNullOrEmpty(_list[i].Clave) && !_list[i].EsCentroCosto && string.IsNullOrEmpty(_list[i].CapturaSAT))
                        {
                            _list[i].ParcialCargo = 0;
                            _list[i].ParcialAbono = 0;
                            _list[i].EsSumaParcial = false;
                        }
                    }
                }
            }

            // Pass 4: a keyed sub-level row sums the non-zero partials of the following rows whose
            // LineaImpresion starts with its own and that are keyless non-cost-centre or keyed
            // cost-centre rows without SAT text; e.g. concept rows of 100 and 50 give a partial of
            // 150.
            for (int i = 0; i < _list.Count; i++)
            {
                if (i < _list.Count - 1)
                {
                    if (_list[i].NumeroNivel > 1)
                    {
                        if (!string.IsNullOrEmpty(_list[i].Clave) && !_list[i].EsCentroCosto)
                        {
                            var cantidadLinea = 0;
                            for (int j = i + 1; j < _list.Count; j++)
                            {
                                if (_list[j].LineaImpresion.StartsWith(_list[i].LineaImpresion))
                                {
                                    if (_list[j].ParcialCargo + _list[j].ParcialAbono != 0 &&
                                        ((string.IsNullOrEmpty(_list[j].Clave) && !_list[j].EsCentroCosto) ||
                                            (!string.IsNullOrEmpty(_list[j].Clave) && _list[j].EsCentroCosto)) &&
                                        string.IsNullOrEmpty(_list[j].CapturaSAT))
                                    {
                                        _list[i].ParcialCargo += _list[j].ParcialCargo;
                                        _list[i].ParcialAbono += _list[j].ParcialAbono;
                                        _list[i].EsSumaParcial = true;

                                        cantidadLinea += 1;
                                    }
                                }
                                else
                                {
                                    // Reached only when a row outside the prefix stops the scan; a
                                    // single contributing row would just repeat its own amount, so
                                    // the sum is cleared.
                                    if (cantidadLinea == 1)
                                    {
                                        _list[i].ParcialCargo = 0;
                                        _list[i].ParcialAbono = 0;
                                        _list[i].EsSumaParcial = false;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Pass 5: when the next row is a keyed sub-level row under the same LineaImpresion
            // prefix with the same partial sum, the upper row's partial is cleared so the amount
            // prints once.
            for (int i = 0; i < _list.Count; i++)
            {
                if (i < _list.Count - 1)
                {
                    if (_list[i].NumeroNivel > 1)
                    {
                        if (!string.IsNullOrEmpty(_list[i].Clave) && !_list[i].EsCentroCosto)
                        {
                            if (_list[i + 1].NumeroNivel > 1 && !string.IsNullOrEmpty(_list[i + 1].Clave) && !_list[i].EsCentroCosto && _list[i + 1].LineaImpresion.StartsWith(_list[i].LineaImpresion))
                            {
                                if ((_list[i].ParcialCargo + _list[i].ParcialAbono) == (_list[i + 1].ParcialCargo + _list[i + 1].ParcialAbono))
                                {
                                    _list[i].ParcialCargo = 0;
                                    _list[i].ParcialAbono = 0;

                                    _list[i].EsSumaParcial = false;
                                }
                            }
                        }
                    }
                }
            }

            // Pass 6 only sets EsSumaParcial to true; rows that fail the test keep whatever value
            // earlier passes gave them.
            for (int i = 0; i < _list.Count; i++)
            {
                if (i < _list.Count - 1)
                {
                    if (((_list[i].ParcialCargo + _list[i].ParcialAbono) != 0 || _list[i].EsCuentaUltimoNivel) && _list[i].NumeroNivel != 1)
                    {
                        if (!string.IsNullOrEmpty(_list[i].Clave) && !_list[i].EsCentroCosto)
                        {
                            _list[i].EsSumaParcial = true;
                        }
                    }
                }
            }

            // Pass 7 covers every row, including the last: level-1 concept rows never show totals.
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].EsConceptoUltimoNivel && _list[i].NumeroNivel == 1)
                {
                    _list[i].Cargo = 0;
                    _list[i].Abono = 0;
                }
            }

            // Pass 8: a level-1 last-level account collects into Cargo or Abono the partials of
            // following rows with the same LineaImpresion and no SAT text; the first contributor
            // fixes the side (1 cargo, 2 abono) and the scan stops at a side change or a different
            // LineaImpresion.
            for (int i = 0; i < _list.Count; i++)
            {
                if (!_list[i].EsConceptoUltimoNivel && _list[i].EsCuentaUltimoNivel)
                {
                    if (_list[i].NumeroNivel == 1)
                    {
                        var totalLineas = 0;
                        //si es parcial
                        var cadena = new List<PolizaDTO>();
                        for (int j = i + 1; j < _list.Count; j++)
                        {
                            if (_list[i].LineaImpresion == _list[j].LineaImpresion)
                            {
                                if (_list[j].ParcialCargo != Convert.ToDecimal("0.00") || _list[j].ParcialAbono != Convert.ToDecimal("0.00"))
                                {
                                    if (string.IsNullOrEmpty(_list[j].CapturaSAT))
                                    {
                                        if (totalLineas == 0)
                                        {
                                            // Example: partials of cargo 100, cargo 40, then abono
                                            // 30 add 140 to Cargo and stop at the abono row.
                                            totalLineas = _list[j].ParcialCargo != Convert.ToDecimal("0.00") ? 1 : 2;
                                        }

                                        var ccc = _list[j].ParcialCargo != Convert.ToDecimal("0.00") ? 1 : 2;
                                        if (_list[j].ParcialCargo == Convert.ToDecimal("0.00") && _list[j].ParcialAbono == Convert.ToDecimal("0.00"))
                                        {
                                            ccc = totalLineas;
                                        }

                                        if (totalLineas == ccc)
                                        {
                                            if (totalLineas == 1)
                                            {
                                                _list[i].Cargo += _list[j].ParcialCargo;
                                            }
                                            else
                                            {
                                                _list[i].Abono += _list[j].ParcialAbono;
                                            }
                                            cadena.Add(_list[j]);
                                        }
                                        else
                                        {
                                            break;
                                        }

                                    }
                                }
                            }
                            else
                            {
                                break;
                            }
                        }

                        // With a single contributor its partial equals the account's new total, so
                        // it is cleared.
                        if (cadena.Count == 1)
                        {
                            cadena[0].ParcialCargo = 0;
                            cadena[0].ParcialAbono = 0;
                        }
                    }
                }
            }

            var _list2 = new List<PolizaDTO>();
            // This step is skipped when EsCYVANO is true. Otherwise, when a last-level account
            // is followed by exactly one concept row that still holds the entry's concept, the
            // row's amounts move up onto the account and the row is removed. The removal only
            // happens when the row is not a cost centre.
            if (serviciosEmpresa.EsCYVANO() == false)
            {
                bool continuar = true;
                for (int i = 0; i < _list.Count; i++)
                {
                    if (_list[i].EsCuentaUltimoNivel && continuar)
                    {
                        // Having a row at i+2 with another LineaImpresion means the concept row at
                        // i+1 is the only one under this account.
                        if (i + 2 < _list.Count)
                        {
                            if (_list[i + 2].LineaImpresion != _list[i].LineaImpresion && _list[i + 1].Concepto == _list[i + 1].ConceptoPoliza)
                            {
                                _list[i].ParcialCargo = _list[i + 1].ParcialCargo;
                                _list[i].ParcialAbono = _list[i + 1].ParcialAbono;
                                _list[i].EsSumaParcial = false;
                                if (!_list[i + 1].EsCentroCosto)
                                {
                                    _list2.Add(_list[i + 1]);
                                }
                            }
                        }
                        else
                        {
                            // Near the end of the list there is no row i+2 to compare, so only the
                            // concept match is checked.
                            if (_list[i + 1].Concepto == _list[i + 1].ConceptoPoliza)
                            {
                                _list[i].ParcialCargo = _list[i + 1].ParcialCargo;
                                _list[i].ParcialAbono = _list[i + 1].ParcialAbono;
                                _list[i].EsSumaParcial = false;
                                if (!_list[i + 1].EsCentroCosto)
                                {
                                    _list2.Add(_list[i + 1]);
                                }
                            }
                        }
                    }

                    if (_list[i].EsCuentaUltimoNivel)
                    {
                        continuar = true;
                    }
                }

                // Rows are removed after the scan so the indexes used above stay valid while it
                // runs.
                for (int i = 0; i < _list2.Count; i++)
                {
                    _list.Remove(_list2[i]);
                }
            }

            // A row counts as partial when its partial sum, rounded to two decimals, is not zero;
            // the next step reads this flag.
            foreach (var _item in _list)
            {
                var txt = _item.ParcialCargo + _item.ParcialAbono;
                if (txt.ToString("0.00") != "0.00")
                {
                    _item.EsParcial = true;
                }
            }

            _list2 = new List<PolizaDTO>();
            // This step is also skipped for EsCYVANO. A sub-level concept row that is not
            // partial is removed when the nearest earlier concept row has the same concept, the
            // same leading code in LineaImpresion and the same debit or credit side. The backward
            // loops stop at j>0 and k>0, so index 0 is never examined.
            if (serviciosEmpresa.EsCYVANO() == false)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (_list[i].EsConceptoUltimoNivel && !_list[i].EsParcial && string.IsNullOrEmpty(_list[i].CapturaSAT) && !_list[i].EsCentroCosto)
                    {
                        if (_list[i].NumeroNivel > 1)
                        {
                            var conceptoActual = _list[i].Concepto;
                            for (int j = (i - 1); j > 0; j--)
                            {
                                if (_list[j].EsConceptoUltimoNivel && string.IsNullOrEmpty(_list[j].CapturaSAT) && !_list[j].EsParcial)
                                {
                                    // The leading code is the text of LineaImpresion before the
                                    // first space.
                                    var claveActual = _list[i].LineaImpresion.Split(' ')[0].Trim();
                                    var claveSig = _list[j].LineaImpresion.Split(' ')[0].Trim();

                                    // The side is cargo when either Cargo or ParcialCargo rounds
                                    // to a non-zero value.
                                    var cargoActual = _list[i].Cargo.ToString("0.00") != "0.00" || _list[i].ParcialCargo.ToString("0.00") != "0.00";
                                    var cargoSig = _list[j].Cargo.ToString("0.00") != "0.00" || _list[j].ParcialCargo.ToString("0.00") != "0.00";

                                    if (_list[j].Concepto == conceptoActual && claveActual == claveSig && cargoActual == cargoSig)
                                    {
                                        _list2.Add(_list[i]);
                                        // When the matching row prints under a different
                                        // LineaImpresion, the removed row's partials move to the
                                        // nearest earlier last-level account, only if that account
                                        // is below level 1 and its partials are still zero.
                                        if (_list[j].LineaImpresion != _list[i].LineaImpresion)
                                        {
                                            for (int k = (i - 1); k > 0; k--)
                                            {
                                                if (_list[k].EsCuentaUltimoNivel)
                                                {
                                                    var sumaParcial = _list[k].ParcialCargo + _list[k].ParcialAbono;
                                                    if (sumaParcial.ToString("0.00") == "0.00" && _list[k].NumeroNivel > 1)
                                                    {
                                                        _list[k].ParcialCargo += _list[i].ParcialCargo;
                                                        _list[k].ParcialAbono += _list[i].ParcialAbono;
                                                    }
                                                    break;
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // The row is queued a second time; List.Remove drops
                                            // only the first match, so if an earlier last-level
                                            // account with the same LineaImpresion is found, one
                                            // copy stays queued and the row is still removed, with
                                            // its Concepto blanked.
                                            _list2.Add(_list[i]);
                                            for (int k = (i - 1); k > 0; k--)
                                            {
                                                if (_list[k].EsCuentaUltimoNivel && _list[k].LineaImpresion == _list[i].LineaImpresion)
                                                {
                                                    _list2.Remove(_list[k + 1]);
                                                    _list2.Remove(_list[i]);
                                                    _list[i].Concepto = "";
                                                    break;
                                                }
                                            }

                                        }
                                    }
                                    // Only the nearest earlier plain concept row is compared,
                                    // whether or not it matched.
                                    break;
                                }
                            }
                        }
                    }
                }
                for (int i = 0; i < _list2.Count; i++)
                {
                    _list.Remove(_list2[i]);
                }
            }

            // On level-1 rows a partial equal to the total would repeat it, so it is cleared;
            // abono is checked only when the cargo partial is zero.
            foreach (var _item in _list)
            {
                var _item2 = _item;
                if (_item2.NumeroNivel == 1)
                {
                    if (_item2.ParcialCargo != Convert.ToDecimal("0.00"))
                    {
                        if (_item2.ParcialCargo == _item2.Cargo)
                        {
                            _item2.ParcialCargo = 0;
                        }
                    }
                    else if (_item2.ParcialAbono != Convert.ToDecimal("0.00"))
                    {
                        if (_item2.ParcialAbono == _item2.Abono)
                        {
                            _item2.ParcialAbono = 0;
                        }
                    }
                }
            }

            // For each last-level account without SAT text, counts the following concept rows with
            // the same LineaImpresion and no SAT text, stopping at a non-concept row or a
            // different LineaImpresion.
            for (int i = 0; i < _list.Count; i++)
            {
                var _item = _list[i];
                var serrr = 0;
                if (_item.EsCuentaUltimoNivel && string.IsNullOrEmpty(_item.CapturaSAT))
                {
                    var nuevoItem = (PolizaDTO)null;
                    //TODOS LOS ITEMS QUE SIGUEN DEBEN DE SER HJ  DE LA CUENTA
                    for (int j = i + 1; j < _list.Count; j++)
                    {
                        var _item2 = _list[j];
                        if (_item2.EsConceptoUltimoNivel)
                        {
                            if (_item.LineaImpresion == _item2.LineaImpresion)
                            {
                                if (string.IsNullOrEmpty(_item2.CapturaSAT))
                                {
                                    nuevoItem = _item2;
                                    serrr++;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    // More than one such row makes the account a partial sum and marks the last
                    // counted row as closing it; exactly one clears the account's partial; none
                    // leaves EsSumaParcial false.
                    _item.EsSumaParcial = serrr > 1;
                    if (_item.EsSumaParcial)
                    {
                        nuevoItem.EsLineaParcialSuma = true;
                    }
                    else if (serrr == 1)
                    {
                        _item.ParcialCargo = 0;
                        _item.ParcialAbono = 0;
                    }
                }
            }

            // Final pass copies rows into a new list while remembering the last non-empty concept
            // and the LineaImpresion of the last concept row.
            _list2 = new List<PolizaDTO>();
            var conceptoAnt = "";
            var lineaImpresionAnt = "";
            for (int i = 0; i < _list.Count; i++)
            {
                _list2.Add(_list[i]);
                if (i + 1 < _list.Count)
                {
                    // An account whose partials and LineaImpresion match the next row, under the
                    // same LineaImpresion as the previous concept row but with a new concept,
                    // moves its partials into that row's Cargo/Abono and both partials are
                    // cleared.
                    if (_list[i].EsCuentaUltimoNivel && _list[i].ParcialAbono == _list[i + 1].ParcialAbono && _list[i].ParcialCargo == _list[i + 1].ParcialCargo && _list[i].LineaImpresion == _list[i + 1].LineaImpresion && _list[i].LineaImpresion == lineaImpresionAnt && _list[i + 1].Concepto != conceptoAnt)
                    {
                        _list[i + 1].Cargo = _list[i].ParcialCargo;
                        _list[i + 1].Abono = _list[i].ParcialAbono;
                        _list[i].ParcialCargo = 0;
                        _list[i].ParcialAbono = 0;
                        _list[i + 1].ParcialCargo = 0;
                        _list[i + 1].ParcialAbono = 0;
                    }
                    // When the next row repeats the previous concept instead, i is advanced so
                    // that row is never copied and drops out of the report; the check below then
                    // reads the skipped row.
                    if (_list[i].EsCuentaUltimoNivel && _list[i].ParcialAbono == _list[i + 1].ParcialAbono && _list[i].ParcialCargo == _list[i + 1].ParcialCargo && _list[i].LineaImpresion == _list[i + 1].LineaImpresion && _list[i + 1].Concepto == conceptoAnt)
                    {
                        i += 1;
                    }
                }
                if (_list[i].EsConceptoUltimoNivel)
                {
                    if (!string.IsNullOrEmpty(_list[i].Concepto))
                    {
                        conceptoAnt = _list[i].Concepto;
                    }
                    lineaImpresionAnt = _list[i].LineaImpresion;
                }
            }
            _list = _list2;
            foreach (var _item in _list)
            {
                _item.TituloReporte = titulo;
            }

            return _list;
        }


        /// <summary>
        /// Permite actualizar los saldos mensuales de las polizas
        /// </summary>
        public void ActualizarSaldos(int idEmpresa, int idSucursal)
        {
            var ac = ContextRegistry.GetContext();
            // Resolves the monthly-balance service by its Spring name and delegates with an empty
            // string argument.
            var serviciosSaldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)ac.GetObject("ServiciosSaldoMensualCapturaPoliza");
            serviciosSaldoMensualCapturaPoliza.ActualizarSaldos("");
        }

        private void EnviarMensajeCliente(string Mensaje, int Porcentage, string titulo = "")
        {
            // An empty or null title falls back to the activity title held in
            // _tituloActividadSocket.
            titulo = string.IsNullOrEmpty(titulo) ? _tituloActividadSocket : titulo;
            var jsonMensaje = new SocketMessage { IdUsuario = Convert.ToInt32(sm.idUsuario), Message = Mensaje, Porcentage = Porcentage, TituloActividad = titulo };
            // The message is serialized to JSON and written to the socket keyed by the current
            // session id, so a live HttpContext with session is required.
            CFSocketServer.EscribirSocket(JsonManager.ConvertObjectToJSON(jsonMensaje, ""), HttpContext.Current.Session.SessionID);
        }

        /// <summary>
        /// Recursive: adds a row for this account level, then repeats for its Hijo, pairing each
        /// level with the previous detail's account at the same depth; the same list instance is
        /// mutated and returned.
        /// </summary>
        private List<PolizaDTO> agregarLineaReporte(CuentaContable _cuenta, List<PolizaDTO> _list, CapturaPolizaDetalle _detalle, CuentaContable _cuentaAnterior = null, bool cambioDebeHaber = false)
        {
            if (!cambioDebeHaber)
            {
                if (_cuentaAnterior != null)
                {
                    // Same account as the previous detail on the same side: level-1 amounts
                    // accumulate on that account's last row instead of adding a row, and deeper
                    // levels add no row here.
                    if (_cuentaAnterior.Id == _cuenta.Id)
                    {
                        if (_cuenta.NumeroNivel == 1)
                        {
                            // ToList copies only the list; the rows are the same objects, so the
                            // addition reaches the row in _list.
                            _list.ToList().Where(m => m.IdCuenta == _cuenta.Id).ToList().Last().Cargo += _detalle.ImporteCargo;
                            _list.ToList().Where(m => m.IdCuenta == _cuenta.Id).ToList().Last().Abono += _detalle.ImporteAbono;
                        }
                    }
                    else
                    {
                        _list.Add(ObtenerItemReportePoliza(_detalle, _cuenta, ""));
                    }
                }
                else
                {
                    _list.Add(ObtenerItemReportePoliza(_detalle, _cuenta, ""));
                }
            }
            else
            {
                _list.Add(ObtenerItemReportePoliza(_detalle, _cuenta, ""));
            }

            // Below level 1, when the second-to-last row belongs to this account, the detail's
            // amounts are added to the partial of this account's last row.
            if (_cuenta.NumeroNivel > 1)
            {
                if (_list.Where(m => m.IdCuenta == _cuenta.Id).ToList().Count > 0 )
                {
                    if (_list.Count > 1)
                    {
                        if (_cuenta.Id == _list[_list.Count - 2].IdCuenta)
                        {
                            var _item = _list.Where(m => m.IdCuenta == _cuenta.Id).ToList().Last();
                            // If that row's partial is still zero, the last row's partial is added
                            // as well, e.g. partial 0, last row partial 80 and cargo 20 give 100.
                            _item.ParcialCargo += _list.Where(m => m.IdCuenta == _cuenta.Id).ToList().Last().ParcialCargo == 0 ? (_detalle.ImporteCargo + _list[_list.Count - 1].ParcialCargo) : _detalle.ImporteCargo;
                            _item.ParcialAbono += _list.Where(m => m.IdCuenta == _cuenta.Id).ToList().Last().ParcialAbono == 0 ? (_detalle.ImporteAbono + _list[_list.Count - 1].ParcialAbono) : _detalle.ImporteAbono;
                        }
                    }
                }
            }

            if (_cuenta.Hijo != null)
            {
                // The previous account's child is passed only when it exists, so a shorter
                // previous chain makes the deeper levels add new rows.
                _list = agregarLineaReporte(_cuenta.Hijo, _list, _detalle, _cuentaAnterior != null ? (_cuentaAnterior.Hijo != null ? _cuentaAnterior.Hijo : null) : null, cambioDebeHaber);
            }

            return _list;
        }

        #endregion

    }
}
