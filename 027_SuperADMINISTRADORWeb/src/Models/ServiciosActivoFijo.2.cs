/*
 * Builds a fixed-asset depreciation schedule for a chosen year and month and returns its rows.
 * Assets are loaded, depreciated month by month from each asset's breakdown, adjusted by INPC
 * ratios, and turned into rows through AgregarActivoFijoCedula. Running totals are kept per
 * top-level account, and CompararPadres and PintarPadres add subtotal rows for ancestor accounts
 * when that account changes and after the last asset. The same rows are written to a CSV file. The
 * CSV link, print parameters, a Base64 JSON copy of the rows and the error list are stored in the
 * web session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VelleLio.Base.View;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.IO;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosActivoFijo : ServiciosBarraBotones<ActivoFijo, int>, IServiciosActivoFijo
    {
        /// <summary>
        /// Fills and returns the shared _listResult. Assets with a missing INPC are reported in the
        /// session error list instead of getting a row.
        /// </summary>
        public List<CedulaActivoFijo> ObtenerCedulaDepreciacion(rptCedulaDepreciacionUI _parametros)
        {
            //Se crean los registros para retornar a la pagina de impresion
            ParametrosReporteDTO objImpresion = new ParametrosReporteDTO();

            //Iniciar las variables que ocupo para la depreciacion
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The optional INPC refresh runs before FindAll at the list load below, so the
            // calculation reads the refreshed values.
            IServiciosINPC serINPC = (IServiciosINPC)ctx.GetObject("ServiciosINPC");
            if (_parametros.ActualizarINPC) serINPC.ActualizarINPC();

            List<string> lErrores = new List<string>();
            string _reporteEntidad = "";
            // Contenido 1 picks the monthly report, 2 and 4 the annual one, and 3 the deduction
            // one; any other value leaves the entity empty. Contenido also picks the CSV columns
            // later.
            switch (_parametros.Contenido)
            {
                case 1:
                    _reporteEntidad = "rptCedulaDepreciacionMensual";
                    break;
                case 2:
                    _reporteEntidad = "rptCedulaDepreciacionAnual";
                    break;
                case 3:
                    _reporteEntidad = "rptCedulaDepreciacionDeduccion";
                    break;
                case 4:
                    _reporteEntidad = "rptCedulaDepreciacionAnual";
                    break;
                default:
                    break;
            }
            objImpresion.Titulo = _parametros.NombreReporte.ToUpper();
            objImpresion.TipoReporte = "true";
            objImpresion.Entidad = _reporteEntidad;
            objImpresion.Hql = "";
            objImpresion.OcultarEncabezados = false;
            // IsTotalesDetalles carries the Contenido number as text rather than a flag.
            objImpresion.IsTotalesDetalles = _parametros.Contenido.ToString();
            objImpresion.NombrePantalla = "";
            objImpresion.NumeroCeros = "";
            objImpresion.Seleccion = JsonManager.ConvertObjectToJSON(_parametros, null);
            objImpresion.Rango = _parametros.RangoFechas;

            //Se obtienen los activos fijos dentro del rango principal
            List<ActivoFijo> _listDepreciacion = _DAO.ObtenerCedulaDepreciacionLight(_parametros);
            // Assigned to the shared field before any per-asset work, so helpers called in the
            // loop see the current asset list.
            _listActivos = _DAO.ObtenerActivosFijosLight();
            List<INPC> listINPC = serINPC.FindAll().ToList();
            // Reset on every call; it is read back for the CSV, the session and the return value.
            _listResult = new List<CedulaActivoFijo>();
            ActivoFijo cuentaMayorPrincipal = null;
            ActivoFijo _cuentaActivoAnterior = null;
            // The totals below accumulate per top-level account and are cleared when that account
            // changes. Their order must match the value list passed for each asset row.
            decimal _totalImporte = 0;
            decimal _totalDepreciacionAnterior = 0;
            decimal _totalDepreciacionPeriodo = 0;
            decimal _totalDepreciacionReval = 0;
            decimal _totalAcumulado = 0;
            decimal _totalDepreciacionMeses = 0;
            decimal _totalDepreciacionReval2 = 0;
            decimal _totalDepreciacionEjercicioAnterior = 0;
            decimal _totalReval = 0;
            decimal _totalImportePendiente = 0;
            decimal _totalDiferenciaReval = 0;
            decimal _totalMontoBaja = 0;
            decimal _totalMontoVigente = 0;
            decimal _totalDepreciacionBaja = 0;
            decimal _totalDepreciacionVigente = 0;
            decimal _totdorleFen = 0;
            decimal _totdorleFenActualizado = 0;

            foreach (ActivoFijo dep in _listDepreciacion)
            {
                List<ActivoFijoDesgloseDepreciacion> _desglose = new List<ActivoFijoDesgloseDepreciacion>();
                List<ActivoFijoDesgloseDepreciacion> _desgloseDeduccionInmediata = new List<ActivoFijoDesgloseDepreciacion>();
                // Assets rejected by PermiteCalculoDesglose get no row and add nothing to totals,
                // but still receive Mes and Anio at the end of the loop.
                if (PermiteCalculoDesglose(dep))
                {
                    _desglose = ObtenerDesglose(dep, _parametros.Anio, false);
                    int fechaInicial = 0;
                    // Builds a YYYYMM number for the selected period, e.g. Anio 2023 and
                    // FechaInicio 5 give "2023"+"05" = 202305, so periods compare as plain
                    // integers.
                    int fechaComparacion = Convert.ToInt32(_parametros.Anio.ToString() + _parametros.FechaInicio.ToString("0#"));
                    int fechaAdquisicion = Convert.ToInt32(dep.FechaAdquisicion.Value.ToString("yyyyMM"));
                    int fechaFinal = 0;
                    if (dep.FechaBaja != null)
                        fechaInicial = Convert.ToInt32(dep.FechaBaja.Value.ToString("yyyyMM"));
                    bool _permiteCalcularDep = true;
                    // With a disposal date, period depreciation is allowed only if disposal is
                    // after the selected month. A disposal in 202303 against 202305 turns it off.
                    if (fechaInicial > 0) _permiteCalcularDep = fechaInicial > fechaComparacion;

                    // A second breakdown, with the flag set to true, is computed only while the
                    // deductible amount exceeds the immediate deduction. Otherwise the revaluation
                    // block further down is skipped.
                    decimal _valorDeducible = dep.ImporteDeducible - dep.DeduccionInmediata;
                    if (_valorDeducible > 0)
                        _desgloseDeduccionInmediata = ObtenerDesglose(dep, _parametros.Anio, true);

                    decimal _inpcOriginal = ObtenerINPCFecha(dep.FechaAdquisicion.Value, listINPC);
                    // A missing acquisition INPC counts only when acquisition precedes the
                    // selected month. The continue then skips the row, the totals and the Mes/Anio
                    // assignment for this asset.
                    if (_inpcOriginal.ToString("0.00") == "0.00" && fechaComparacion > fechaAdquisicion)
                    {
                        lErrores.Add(string.Format("Activo {0}: No existe el INPC de Adquisicion {1}", dep.LineaImpresion, dep.FechaAdquisicion.Value.ToString("dd/MM/yyyy")));
                        continue;
                    }

                    DateTime fechaMedia = DateTime.Now;
                    decimal _inpcMedio = 0;
                    decimal _inpcAnterior = 0;
                    decimal index = 0;
                    decimal indexOriginal = 0;
                    decimal _depreciacionAltas = 0;
                    decimal _depreciacionReval = 0;
                    decimal _acumulado = 0;
                    decimal _importe = 0;
                    decimal _depreciacionPeriodo = 0;
                    decimal _fechaFinalCedula = 0;
                    decimal _depreciacionMeses = 0;
                    decimal _depreciacionReval2 = 0;
                    decimal _depreciacionAnterior = 0;
                    decimal _reval = 0;
                    decimal _diferenciaReval = 0;
                    decimal _montoBaja = 0;
                    decimal _montoVigente = 0;
                    decimal _depreciacionBaja = 0;
                    decimal _depreciacionVigente = 0;
                    // Manual accumulated depreciation is honoured only while it is still below the
                    // deductible value.
                    bool _depreciacionManual = dep.DepreciacionAcumuladaManual && dep.DepreciacionAcumulada < _valorDeducible;

                    //---- Obtener el calculo de depreciacion de este activo
                    if (_desglose.ToList().Where(x => x.Clave == _parametros.Anio).ToList().Count > 0 || _depreciacionManual)
                    {
                        ActivoFijoDesgloseDepreciacion _depreciacion = new ActivoFijoDesgloseDepreciacion();
                        int _calcAnio = _parametros.Anio;
                        //El calculo de depreciacion manual siempre va ser del ultimo desglose completo capturado, igual si depreciacion manual
                        if (_depreciacionManual)
                        {
                            // A manual asset without an entry for the year falls back to the Clave
                            // of the last breakdown entry. This relies on the breakdown having at
                            // least one entry.
                            if (_desglose.ToList().Where(x => x.Clave == _parametros.Anio).ToList().Count == 0)
                            {
                                _calcAnio = _desglose[_desglose.Count - 1].Clave;
                            }
                        }
                        _depreciacion = _desglose.ToList().Where(x => x.Clave == _calcAnio).ToList()[0];

                        // For non-manual assets the accumulated amount is rebuilt from the
                        // previous year's Acumulado and written back onto the asset. It becomes
                        // zero unless exactly one such entry exists.
                        if (!dep.DepreciacionAcumuladaManual)
                        {
                            dep.DepreciacionAcumulada = 0;
                            if (_desglose.ToList().Where(x => x.Clave == (_parametros.Anio - 1)).ToList().Count == 1)
                                dep.DepreciacionAcumulada = _desglose.ToList().Where(x => x.Clave == (_parametros.Anio - 1)).ToList()[0].Acumulado;
                        }

                        // Walks the months from the selected one back to January, with Detalle
                        // indexed by month minus one. Non-zero months are added to
                        // _depreciacionAltas, and each zero month sets _fechaFinalCedula to its
                        // index, so the earliest zero month wins. Example: FechaInicio 6 with only
                        // May zero leaves 4.
                        for (int i = _parametros.FechaInicio - 1; i >= 0; i--)
                        {
                            if (_depreciacion.Detalle[i].Importe.ToString("0.00") == "0.00") _fechaFinalCedula = Convert.ToDecimal(i.ToString());
                            else
                            {
                                //Altas Y Depreciacion
                                if (_permiteCalcularDep) _depreciacionAltas += _depreciacion.Detalle[i].Importe;
                                else
                                {
                                    //Bajas y Depreciacion
                                    if (i + 1 < dep.FechaBaja.Value.Month)
                                    {
                                        // A disposed asset keeps only the months before its
                                        // disposal month, and the final month is capped at the
                                        // month before disposal.
                                        _depreciacionAltas += _depreciacion.Detalle[i].Importe;
                                        if (_fechaFinalCedula >= dep.FechaBaja.Value.Month) _fechaFinalCedula = dep.FechaBaja.Value.Month - 1;
                                    }
                                }
                            }
                        }

                        // When no zero month was found, or only January was zero, the selected
                        // month is used.
                        if (_fechaFinalCedula == 0) _fechaFinalCedula = _parametros.FechaInicio;

                        // Example: prior accumulated 3000 plus 500 this year gives 3500; with a
                        // cost of 10000 (deductible plus non-deductible), 6500 remains pending.
                        _acumulado = dep.DepreciacionAcumulada + _depreciacionAltas;
                        _importe = dep.ImporteDeducible + dep.NoDeducible - _acumulado;

                        // Period depreciation is the selected month's amount only, and stays zero
                        // for assets disposed on or before the selected month.
                        if (_permiteCalcularDep) _depreciacionPeriodo = _depreciacion.Detalle[_parametros.FechaInicio - 1].Importe;

                        fechaMedia = ObtenerFechaMediaCedula(_fechaFinalCedula, _parametros.Anio, _parametros.FechaInicio, _parametros.Contenido, dep.FechaAdquisicion.Value);

                        DateTime fechaOriginal = DateTime.Now;
                        // For final months 1 and 2 the earlier INPC date is December 31 of the
                        // previous year. Otherwise it comes from the same helper with one month
                        // less and is clamped to fechaMedia when it falls before the acquisition
                        // month.
                        if (_fechaFinalCedula == 1 || _fechaFinalCedula == 2)
                        {
                            fechaOriginal = new DateTime(_parametros.Anio - 1, 12, DateTime.DaysInMonth(_parametros.Anio - 1, 12));
                        }
                        else
                        {
                            fechaOriginal = ObtenerFechaMediaCedula(_fechaFinalCedula - 1, _parametros.Anio, _parametros.FechaInicio - 1, _parametros.Contenido, dep.FechaAdquisicion.Value);
                            int fechaMedioInt = Convert.ToInt32(fechaOriginal.Year.ToString() + fechaOriginal.Month.ToString("0#")); //YYYYMM
                            int fechaAdquisicionInt = Convert.ToInt32(dep.FechaAdquisicion.Value.Year.ToString() + dep.FechaAdquisicion.Value.Month.ToString("0#")); //YYYYMM
                            if (fechaMedioInt < fechaAdquisicionInt)
                            {
                                fechaOriginal = fechaMedia;
                            }
                        }

                        _inpcMedio = ObtenerINPCFecha(fechaMedia, listINPC);
                        _inpcAnterior = ObtenerINPCFecha(fechaOriginal, listINPC);
                        if (_inpcMedio.ToString("0.00") == "0.00" && fechaComparacion > fechaAdquisicion)
                        {
                            // A missing mid-period INPC also skips the asset entirely via
                            // continue.
                            lErrores.Add(string.Format("Activo {0}: No existe el INPC Medio {1}", dep.LineaImpresion, fechaMedia.ToString("dd/MM/yyyy")));
                            continue;
                        }
                        else
                        {
                            // The factor is truncated to 4 decimals and floored at 1. It is 0
                            // before the floor when the acquisition INPC is below 0.01. Example:
                            // 110.5/100 gives 1.105, while 98/100 gives 0.98 and becomes 1.
                            index = _inpcOriginal >= Convert.ToDecimal("0.01") ? ConvertirDecimalesSC(_inpcMedio / _inpcOriginal, 4) : Convert.ToDecimal("0");
                            indexOriginal = _inpcOriginal >= Convert.ToDecimal("0.01") ? ConvertirDecimalesSC(_inpcAnterior / _inpcOriginal, 4) : Convert.ToDecimal("0");
                            if (index < Convert.ToDecimal("1.00")) index = 1;
                            if (indexOriginal < Convert.ToDecimal("1.00")) indexOriginal = 1;
                            _depreciacionMeses = _depreciacionAltas;

                            _depreciacionAnterior = dep.DepreciacionAcumulada;
                            _reval = dep.DepreciacionAcumulada + _depreciacionMeses;

                            // The revaluation figures come only from the second breakdown. Without
                            // an entry for the year they stay zero.
                            if (_desgloseDeduccionInmediata.ToList().Where(x => x.Clave == _parametros.Anio).ToList().Count > 0)
                            {
                                ActivoFijoDesgloseDepreciacion _depreciacionNoDeducible = _desgloseDeduccionInmediata.ToList().Where(x => x.Clave == _parametros.Anio).ToList()[0];
                                decimal acumulado = 0;
                                decimal _depreciacionPeriodoNoDeducible = _permiteCalcularDep ? _depreciacionNoDeducible.Detalle[_parametros.FechaInicio - 1].Importe : 0;

                                // Same month walk as above, but a disposed asset excludes only the
                                // disposal month itself. This pass overwrites _fechaFinalCedula
                                // after fechaMedia was already computed, so the new value only
                                // affects the row's month columns and the check below.
                                for (int i = _parametros.FechaInicio - 1; i >= 0; i--)
                                {
                                    if (_depreciacionNoDeducible.Detalle[i].Importe == Convert.ToDecimal("0"))
                                        _fechaFinalCedula = Convert.ToDecimal(i.ToString());
                                    else
                                    {
                                        if (_permiteCalcularDep)
                                            acumulado += _depreciacionNoDeducible.Detalle[i].Importe;
                                        else
                                        {
                                            if (i + 1 != dep.FechaBaja.Value.Month)
                                            {
                                                acumulado += _depreciacionNoDeducible.Detalle[i].Importe;
                                                _fechaFinalCedula = dep.FechaBaja.Value.Month - 1;
                                            }
                                        }
                                    }
                                }
                                // Rounding here goes through formatting to "0.00" and converting
                                // back.
                                _depreciacionReval2 = Convert.ToDecimal((_depreciacionMeses * index).ToString("0.00"));

                                // Example for a positive period amount: accumulated 1200, period
                                // 100, index 1.05 and previous index 1.04 give 1260.00 current and
                                // 1100*1.04 = 1144.00 original, so the revaluation is 116.00.
                                if (_fechaFinalCedula == 1)
                                {
                                    _depreciacionReval = Convert.ToDecimal((acumulado * index).ToString("0.00"));
                                }
                                else if (_depreciacionPeriodoNoDeducible > 0)
                                {
                                    decimal _depreciacionSinPeriodo = acumulado - _depreciacionPeriodoNoDeducible;
                                    decimal revalSinPeridodoOriginales = Convert.ToDecimal((_depreciacionSinPeriodo * indexOriginal).ToString("0.00"));
                                    decimal revalSinPeridodoActuales = Convert.ToDecimal((acumulado * index).ToString("0.00"));

                                    _depreciacionReval2 = revalSinPeridodoActuales;
                                    _depreciacionReval = Convert.ToDecimal((revalSinPeridodoActuales - revalSinPeridodoOriginales).ToString("0.00"));
                                }
                            }

                            // Without period depreciation the revaluation is forced to zero,
                            // whatever the branch above produced.
                            if (_depreciacionPeriodo.ToString("0.00") == "0.00")
                                _depreciacionReval = 0;

                            _diferenciaReval = _depreciacionReval - _depreciacionPeriodo;
                        }
                    }
                    else
                    {
                        //Altas y depreciacion
                        if (_desglose.Count > 0)
                        {
                            // Neither the year nor manual data apply. The first breakdown entry
                            // gives the first month with a positive amount as YYYYMM.
                            ActivoFijoDesgloseDepreciacion _desgloseAltas = _desglose[0];
                            foreach (ActivoFijoDesgloseDepreciacionDetalle _actAltas in _desgloseAltas.Detalle)
                            {
                                if (_actAltas.Importe > 0)
                                {
                                    fechaFinal = Convert.ToInt32(_desgloseAltas.Clave.ToString() + _actAltas.Clave.ToString("0#"));
                                    break;
                                }
                            }

                            // Before depreciation starts the asset counts as untouched, with the
                            // full cost pending. Otherwise it counts as fully depreciated,
                            // including when no positive month was found and fechaFinal stayed 0.
                            // In this branch index stays 0.
                            if (fechaComparacion < fechaFinal)
                            {
                                _acumulado = 0;
                                _depreciacionAnterior = 0;
                                _reval = 0;
                                _importe = dep.ImporteDeducible + dep.NoDeducible;
                            }
                            else
                            {
                                _acumulado = dep.ImporteDeducible + dep.NoDeducible;
                                _depreciacionAnterior = dep.ImporteDeducible + dep.NoDeducible;
                                _reval = dep.ImporteDeducible + dep.NoDeducible;
                            }
                        }
                    }

                    // The first asset only records its top account. Later assets first pass the
                    // totals as they stood before this asset, so CompararPadres can emit subtotal
                    // rows for the previous group.
                    if (cuentaMayorPrincipal == null)
                    {
                        cuentaMayorPrincipal = ObtenerCuentaMayor(dep);
                    }
                    else
                    {
                        ActivoFijo cuentaMayor = ObtenerCuentaMayor(dep);
                        List<decimal> Importes = new List<decimal>() { _totalImporte, _totalDepreciacionAnterior, _totalDepreciacionPeriodo, _totalDepreciacionReval, _totalAcumulado, Convert.ToDecimal("0"), Convert.ToDecimal("0"), Convert.ToDecimal("0"), Convert.ToDecimal("0"), Convert.ToDecimal("0"), _totalDepreciacionMeses, _totalDepreciacionReval2, _totalDepreciacionEjercicioAnterior, _totalReval, _totalImportePendiente, _totalDiferenciaReval, _totalMontoBaja, _totalMontoVigente, _totalDepreciacionBaja, _totalDepreciacionVigente, _totdorleFen, _totdorleFenActualizado };
                        CompararPadres(cuentaMayorPrincipal, cuentaMayor, Importes);
                        if (cuentaMayorPrincipal.Id != cuentaMayor.Id)
                        {
                            _totalImporte = 0;
                            _totalDepreciacionAnterior = 0;
                            _totalDepreciacionPeriodo = 0;
                            _totalDepreciacionReval = 0;
                            _totalAcumulado = 0;
                            _totalDepreciacionMeses = 0;
                            _totalDepreciacionReval2 = 0;
                            _totalDepreciacionEjercicioAnterior = 0;
                            _totalReval = 0;
                            _totalImportePendiente = 0;
                            _totalDiferenciaReval = 0;
                            _totalMontoBaja = 0;
                            _totalMontoVigente = 0;
                            _totalDepreciacionBaja = 0;
                            _totalDepreciacionVigente = 0;
                            _totdorleFen = 0;
                            _totdorleFenActualizado = 0;
                        }

                        cuentaMayorPrincipal = cuentaMayor;
                    }
                    _cuentaActivoAnterior = dep;
                    // The session copy must be set after CompararPadres runs. On the next asset it
                    // still holds this one, whose parents PintarPadres prints.
                    System.Web.HttpContext.Current.Session["_cuentaActivoAnterior"] = _cuentaActivoAnterior;
                    _totalImporte += dep.ImporteDeducible + dep.NoDeducible;
                    _totalDepreciacionAnterior += _acumulado - _depreciacionPeriodo;
                    _totalDepreciacionPeriodo += _depreciacionPeriodo;
                    _totalDepreciacionReval += _depreciacionReval;
                    _totalAcumulado += _acumulado;
                    _totalDepreciacionMeses += _depreciacionMeses;
                    _totalDepreciacionReval2 += _depreciacionReval2;
                    _totalDepreciacionEjercicioAnterior += _depreciacionAnterior;
                    _totalReval += _reval;
                    _totalImportePendiente += _importe;
                    _totalDiferenciaReval += _diferenciaReval;
                    // Net value is cost minus the revalued accumulated amount. The updated net is
                    // that times index, which is 0 when the no-year branch was taken.
                    decimal _depreciacionNeta = dep.ImporteDeducible + dep.NoDeducible - _reval;
                    decimal _depreciacionNetaActualizada = _depreciacionNeta * index;
                    _totdorleFen += _depreciacionNeta;
                    _totdorleFenActualizado += _depreciacionNetaActualizada;

                    // Each asset adds to either the disposed or the active columns, never both.
                    if (dep.FechaBaja != null)
                    {
                        _montoBaja = dep.ImporteDeducible + dep.NoDeducible;
                        _depreciacionBaja = _acumulado;
                        _totalMontoBaja += _montoBaja;
                        _totalDepreciacionBaja += _depreciacionBaja;
                    }
                    else
                    {
                        _montoVigente = dep.ImporteDeducible + dep.NoDeducible;
                        _depreciacionVigente = _acumulado;
                        _totalMontoVigente += _montoVigente;
                        _totalDepreciacionVigente += _depreciacionVigente;
                    }
                    // Positions match the totals list. Positions 5 to 9 carry month and INPC data
                    // that total rows leave at zero. Position 6 is half the final month, or 1 for
                    // months 0 and 1, e.g. 6 gives 3.
                    AgregarActivoFijoCedula(dep, new List<decimal>() { dep.ImporteDeducible + dep.NoDeducible, _acumulado - _depreciacionPeriodo, _depreciacionPeriodo, _depreciacionReval, _acumulado, _fechaFinalCedula, _fechaFinalCedula > 1 ? _fechaFinalCedula / 2 : 1, _inpcMedio, _inpcOriginal, index, _depreciacionMeses, _depreciacionReval2, _depreciacionAnterior, _reval, _importe, _diferenciaReval, _montoBaja, _montoVigente, _depreciacionBaja, _depreciacionVigente, _depreciacionNeta, _depreciacionNetaActualizada });
                }

                // Every asset not skipped by continue is stamped with the requested period.
                dep.Mes = _parametros.FechaInicio;
                dep.Anio = _parametros.Anio;
            }

            // The last group never gets an account change, so its parent subtotals are emitted
            // here with the final totals.
            if (_cuentaActivoAnterior != null)
            {
                if (_cuentaActivoAnterior.Padre != null)
                {
                    PintarPadres(_cuentaActivoAnterior.Padre, new List<decimal>() { _totalImporte, _totalDepreciacionAnterior, _totalDepreciacionPeriodo, _totalDepreciacionReval, _totalAcumulado, Convert.ToDecimal("0"), Convert.ToDecimal("0"), Convert.ToDecimal("0"), Convert.ToDecimal("0"), Convert.ToDecimal("0"), _totalDepreciacionMeses, _totalDepreciacionReval2, _totalDepreciacionEjercicioAnterior, _totalReval, _totalImportePendiente, _totalDiferenciaReval, _totalMontoBaja, _totalMontoVigente, _totalDepreciacionBaja, _totalDepreciacionVigente, _totdorleFen, _totdorleFenActualizado });
                }
            }

            // A fresh GUID name keeps each export separate. CreateDirectory does nothing if
            // RespaldoBD already exists, and the relative link is what the session receives.
            string name = Guid.NewGuid().ToString();
            Directory.CreateDirectory(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD"));
            string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD", name + ".csv");
            string pathLink = "RespaldoBD/" + name + ".csv";
            decimal _cantidades = 0;
            decimal _depreciacionAcumuladas = 0;
            decimal _importes = 0;
            decimal _depreciacionAcumuladaActuales = 0;
            FileStream ficheroCFDISACAR = new FileStream(path, FileMode.Create);
            // Written in Windows-1252, so the accented header and names keep single-byte
            // characters.
            StreamWriter flujoCFDISACAR = new StreamWriter(ficheroCFDISACAR, System.Text.Encoding.GetEncoding(1252));
            flujoCFDISACAR.WriteLine("Cuenta,Descripción,Anterior,Contable,Actualizada,Actual");

            foreach (CedulaActivoFijo cfd in _listResult)
            {
                // Grand totals sum only level-2 rows, so parent subtotal rows do not count twice.
                // Contenido 1 sums the monthly properties; every other value sums the yearly ones.
                if (cfd.ActivoFijoNivel == 2)
                { //Activo
                    if (_parametros.Contenido == 1)
                    {
                        _cantidades += cfd.DepreciacionAcumulada;
                        _depreciacionAcumuladas += cfd.DepreciacionPeriodo;
                        _importes += cfd.DepreciacionPeriodoActualizada;
                        _depreciacionAcumuladaActuales += cfd.DepreciacionAcumuladaActual;
                    }
                    else
                    {
                        _cantidades += cfd.DepreciacionEjercicioAnterior;
                        _depreciacionAcumuladas += cfd.DepreciacionMeses;
                        _importes += cfd.DepreciacionMesesActualizada;
                        _depreciacionAcumuladaActuales += cfd.DepreciacionEjercicioActual;
                    }
                }

                bool _agregar = true;
                // SinActivos drops asset rows from the CSV only. They still count toward the grand
                // total above.
                if (_parametros.SinActivos && cfd.ActivoFijoNivel == 2)
                    _agregar = false;

                if (_agregar)
                {
                    // Double quotes in names become spaces so the quoted field cannot be broken.
                    if (_parametros.Contenido == 1)
                        flujoCFDISACAR.WriteLine(string.Format("\"{0}\",\"{1}\",{2},{3},{4},{5}", cfd.ActivoFijoLineaImpresion, cfd.ActivoFijoNombre.Replace("\"", " "), cfd.DepreciacionAcumulada.ToString("0.00"), cfd.DepreciacionPeriodo.ToString("0.00"), cfd.DepreciacionPeriodoActualizada.ToString("0.00"), cfd.DepreciacionAcumuladaActual.ToString("0.00")));
                    else
                        flujoCFDISACAR.WriteLine(string.Format("\"{0}\",\"{1}\",{2},{3},{4},{5}", cfd.ActivoFijoLineaImpresion, cfd.ActivoFijoNombre.Replace("\"", " "), cfd.DepreciacionEjercicioAnterior.ToString("0.00"), cfd.DepreciacionMeses.ToString("0.00"), cfd.DepreciacionMesesActualizada.ToString("0.00"), cfd.DepreciacionEjercicioActual.ToString("0.00")));
                }
            }
            flujoCFDISACAR.WriteLine(string.Format("\"\",\"G r a n  T O T A L\",{0},{1},{2},{3}", _cantidades.ToString("0.00"), _depreciacionAcumuladas.ToString("0.00"), _importes.ToString("0.00"), _depreciacionAcumuladaActuales.ToString("0.00")));
            // Closing flushes the writer and releases the file before its link is published.
            flujoCFDISACAR.Close();

            System.Web.HttpContext.Current.Session["ArchivoExcelCedula"] = pathLink;
            objImpresion.ListObject = _listResult;
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = objImpresion;
            // The rows are stored twice: as objects in the print parameters and as Base64-encoded
            // JSON.
            System.Web.HttpContext.Current.Session["_listCedulaDepreciacionJSON"] = VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_listResult, ""));
            System.Web.HttpContext.Current.Session["_listErrorCedula"] = lErrores;

            return _listResult;
        }

        /// <summary>
        /// Truncates rather than rounds by splitting the text at '.', e.g. 1.23456 with 4 gives
        /// "1"+"2345" = 1.2345. Text without a '.' or a failed conversion returns the value
        /// unchanged.
        /// </summary>
        private decimal ConvertirDecimalesSC(decimal _importe, int _decimales)
        {
            if (_importe.ToString().Contains('.'))
            {
                try
                {
                    string importeConverter = string.Format("{0}.{1}", _importe.ToString().Split('.')[0], _importe.ToString().Split('.')[1].Length < _decimales ? _importe.ToString().Split('.')[1] : _importe.ToString().Split('.')[1].Substring(0, _decimales));
                    _importe = Convert.ToDecimal(importeConverter);
                }
                catch { }
            }
            return _importe;
        }

        /// <summary>
        /// Walks both account chains down through Hijo in step. At the first level where the Ids
        /// differ and the earlier account has a child, it prints the previous asset's parents with
        /// the given totals. If both have children and the Ids match, it goes one level deeper.
        /// </summary>
        private void CompararPadres(ActivoFijo _cuentaMayorAnterior, ActivoFijo _cuentaMayor, List<decimal> Importes)
        {
            if ((_cuentaMayorAnterior.Id != _cuentaMayor.Id) && ((_cuentaMayorAnterior.Hijo != null && _cuentaMayor.Hijo != null) || (_cuentaMayorAnterior.Hijo != null && _cuentaMayor.Hijo == null)))
            {
                // Reads the previous asset from the session, set by the main loop after its
                // comparison, rather than from its arguments.
                PintarPadres(((ActivoFijo)System.Web.HttpContext.Current.Session["_cuentaActivoAnterior"]).Padre, Importes);
            }
            else if (_cuentaMayorAnterior.Hijo != null && _cuentaMayor.Hijo != null)
            {
                CompararPadres(_cuentaMayorAnterior.Hijo, _cuentaMayor.Hijo, Importes);
            }
        }

        /// <summary>
        /// Adds one row for the account and then one for each ancestor up the Padre chain, all with
        /// the same totals list.
        /// </summary>
        private void PintarPadres(ActivoFijo _cuentaActivo, List<decimal> Importes)
        {
            AgregarActivoFijoCedula(_cuentaActivo, Importes);
            if (_cuentaActivo.Padre != null)
            {
                PintarPadres(_cuentaActivo.Padre, Importes);
            }
        }
    }
}
