/*
 * Builds the rows of the fixed-asset depreciation schedule and the data they need.
 * AgregarActivoFijoCedula appends a CedulaActivoFijo to the shared _listResult, and for level-1
 * assets it first folds the rows already in that list into totals, so the order of calls decides
 * what each total covers. ObtenerDesglose turns an asset's acquisition date, amounts and annual
 * rate into a year-by-year, month-by-month depreciation plan. ObtenerINPCFecha and
 * ObtenerFechaMediaCedula supply an index value and a reference date for a period.
 * ObtenerListaActivosConPadres gathers assets together with their ancestors, totals the level-1
 * entries and sorts the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    ///     Esta clase implementa el contrato IServiciosActivoFijo, y hereda de la clase ServiciosBarraBotones,
    ///     para tener acceso a todas las funcionalidades que ya esta tiene, y poder agregar las 
    ///     necesarias exclusivas de Activo Fijo
    /// </summary>
    public partial class ServiciosActivoFijo : ServiciosBarraBotones<ActivoFijo, int>, IServiciosActivoFijo
    {
        /// <summary>
        /// Importes is read by position and must hold at least 22 values, or indexing throws.
        /// Indices 5 to 9 and 12 to 14 go into the row unchanged. Indices 15 to 21 are also read,
        /// but only some of them can be replaced by totals in the level-1 branch.
        /// </summary>
        private void AgregarActivoFijoCedula(ActivoFijo _activoFijo, List<decimal> Importes)
        {
            decimal ImporteDeducible = Importes[0];
            decimal DepreciacionAcumulada = Importes[1];
            decimal DepreciacionPeriodo = Importes[2];
            decimal DepreciacionPeriodoActualizada = Importes[3];
            decimal DepreciacionAcumuladaActual = Importes[4];
            decimal Diferencia = Importes[15];
            decimal ValorTotalBaja = Importes[16];
            decimal ValorTotalVigente = Importes[17];
            decimal DepreciacionAcumuladaBaja = Importes[18];
            decimal DepreciacionAcumuladaVigente = Importes[19];
            decimal SaldoDeduccionContable = Importes[20];
            decimal SaldoDeduccionActualizada = Importes[21];
            decimal DepreciacionMeses = Importes[10];
            decimal DepreciacionMesesActualizada = Importes[11];

            bool agregar = true;
            // A level-1 asset gets no amounts of its own. Ten of them are replaced by sums over
            // every row now in _listResult whose PonerDiferencia is false, so the totals cover
            // whatever rows were added before this call. Indices 16 to 19 (baja and vigente
            // values) still come from Importes.
            if (_activoFijo.NivelActivoFijo == 1)
            {
                agregar = false;
                // The flagged row is removed only when there is exactly one. With none, or with
                // two or more, the list is left as it is, and every row still flagged is kept out
                // of the sums below.
                if (_listResult.Where(f => f.PonerDiferencia == true).ToList().Count == 1)
                {
                    CedulaActivoFijo a = _listResult.Where(f => f.PonerDiferencia == true).ToList()[0];
                    _listResult.Remove(a);
                }
                var asd = _listResult.Where(f => f.PonerDiferencia == false).ToList();
                ImporteDeducible = asd.Sum(f => f.ImporteDeducible);
                DepreciacionAcumulada = asd.Sum(f => f.DepreciacionAcumulada);
                DepreciacionPeriodo = asd.Sum(f => f.DepreciacionPeriodo);
                DepreciacionPeriodoActualizada = asd.Sum(f => f.DepreciacionPeriodoActualizada);
                DepreciacionAcumuladaActual = asd.Sum(f => f.DepreciacionAcumuladaActual);
                Diferencia = asd.Sum(f => f.Diferencia);
                SaldoDeduccionContable = asd.Sum(f => f.SaldoDeduccionContable);
                SaldoDeduccionActualizada = asd.Sum(f => f.SaldoDeduccionActualizada);
                DepreciacionMeses = asd.Sum(f => f.DepreciacionMeses);
                DepreciacionMesesActualizada = asd.Sum(f => f.DepreciacionMesesActualizada);
                // The level-1 row is still added when nothing was summed, but only if NumeroNivel
                // is 1. For example, a level-1 asset with NumeroNivel 2 and no unflagged rows
                // before it adds no row.
                agregar = (asd.Count > 0 || _activoFijo.NumeroNivel == 1);
            }
            if (agregar)
            {
                // Missing dates become empty strings and other dates use ddMMyy. A missing account
                // or cost centre gives Id 0 and empty text. importeTotal is always taken from the
                // asset's own amounts, so at level 1 it does not follow the summed
                // ImporteDeducible. The two poliza fields always contain the separating space,
                // even when the date is missing.
                _listResult.Add(new CedulaActivoFijo {   
                    EmpresaId = _activoFijo.Empresa.Id,
                    EmpresaClave = _activoFijo.Empresa.Clave,
                    EmpresaNombre = _activoFijo.Empresa.Nombre,
                    SucursalId = _activoFijo.Sucursal.Id,
                    SucursalClave = _activoFijo.Sucursal.Clave,
                    SucursalNombre = _activoFijo.Sucursal.Nombre,
                    ActivoFijoId = _activoFijo.Id,
                    ActivoFijoClave = _activoFijo.Clave,
                    ActivoFijoNombre = _activoFijo.Nombre,
                    ActivoFijoLineaImpresion = _activoFijo.LineaImpresion,
                    ActivoFijoNivel = _activoFijo.NivelActivoFijo,
                    ActivoFijoNumeroNivel = _activoFijo.NumeroNivel,
                    PonerDiferencia = _activoFijo.DiferenciaContableActualizada,
                    FechaAdquisicion = (!_activoFijo.FechaAdquisicion.HasValue ? "" : _activoFijo.FechaAdquisicion.Value.ToString("ddMMyy")),
                    ImporteDeducible = ImporteDeducible,
                    ImporteNoDeducible = _activoFijo.NoDeducible,
                    importeTotal = _activoFijo.ImporteDeducible + _activoFijo.NoDeducible,
                    DepreciacionAnual = _activoFijo.DepreciacionAnual,
                    DepreciacionAcumulada = DepreciacionAcumulada,
                    DepreciacionPeriodo = DepreciacionPeriodo,
                    DepreciacionPeriodoActualizada = DepreciacionPeriodoActualizada,
                    DepreciacionAcumuladaActual = DepreciacionAcumuladaActual,
                    Diferencia = Diferencia,
                    CuentaCargoGastoId = (_activoFijo.CuentaCargoGasto == null ? 0 : _activoFijo.CuentaCargoGasto.Id),
                    CuentaCargoGasto = (_activoFijo.CuentaCargoGasto == null ? "" : _activoFijo.CuentaCargoGasto.LineaImpresion),
                    CuentaAbonoDepreciacionId = (_activoFijo.CuentaAbonoDepreciacion == null ? 0 : _activoFijo.CuentaAbonoDepreciacion.Id),
                    CuentaAbonoDepreciacion = (_activoFijo.CuentaAbonoDepreciacion == null ? "" : _activoFijo.CuentaAbonoDepreciacion.LineaImpresion),
                    CuentaCargoActualizadaId = (_activoFijo.CuentaCargoActualizada == null ? 0 : _activoFijo.CuentaCargoActualizada.Id),
                    CuentaCargoActualizada = (_activoFijo.CuentaCargoActualizada == null ? "" : _activoFijo.CuentaCargoActualizada.LineaImpresion),
                    CuentaAbonoActualizadaId = (_activoFijo.CuentaAbonoActualizada == null ? 0 : _activoFijo.CuentaAbonoActualizada.Id),
                    CuentaAbonoActualizada = (_activoFijo.CuentaAbonoActualizada == null ? "" : _activoFijo.CuentaAbonoActualizada.LineaImpresion),
                    CentroCostoId = (_activoFijo.CentroICG == null ? 0 : _activoFijo.CentroICG.Id),
                    CentroCosto = (_activoFijo.CentroICG == null ? "" : _activoFijo.CentroICG.LineaImpresion),
                    FechaBaja = (!_activoFijo.FechaBaja.HasValue ? "" : _activoFijo.FechaBaja.Value.ToString("ddMMyy")),
                    ValorTotalBaja = ValorTotalBaja,
                    ValorTotalVigente = ValorTotalVigente,
                    DepreciacionAcumuladaBaja = DepreciacionAcumuladaBaja,
                    DepreciacionAcumuladaVigente = DepreciacionAcumuladaVigente,
                    SaldoDeduccionContable = SaldoDeduccionContable,
                    SaldoDeduccionActualizada = SaldoDeduccionActualizada,
                    PolizaAdquisicion = string.Format("{0} {1}", _activoFijo.PolizaAdquisicion, (!_activoFijo.PolizaAdquisicionFecha.HasValue ? "" : _activoFijo.PolizaAdquisicionFecha.Value.ToString("ddMMyy"))),
                    PolizaBaja =string.Format("{0} {1}", _activoFijo.PolizaBaja, (!_activoFijo.PolizaBajaFecha.HasValue ? "" : _activoFijo.PolizaBajaFecha.Value.ToString("ddMMyy"))),
                    Meses = Importes[5],
                    MesesMedio = Importes[6],
                    INPCMedio = Importes[7],
                    INPCAdquisicion = Importes[8],
                    Factor = Importes[9],
                    DepreciacionMeses = DepreciacionMeses,
                    DepreciacionMesesActualizada = DepreciacionMesesActualizada,
                    DepreciacionEjercicioAnterior = Importes[12],
                    DepreciacionEjercicioActual = Importes[13],
                    PorDepreciar = Importes[14]
                });
            }
        }

        /// <summary>
        /// Walks up the Padre chain and returns the topmost asset, or the asset itself when it has
        /// no parent. At each step the parent is looked up by Id in _listActivos. The Hijo of that
        /// list entry is cleared and then copied through a JSON round trip, and the copy is linked
        /// back so its Hijo is the current node. The entry in _listActivos keeps Hijo as null
        /// afterwards. A null argument gives null.
        /// </summary>
        private ActivoFijo ObtenerCuentaMayor(ActivoFijo _cuenta)
        {
            ActivoFijo cuenta = null;
            if (_cuenta != null)
            {
                if (_cuenta.Padre == null)
                {
                    cuenta = _cuenta;
                }
                else
                {
                    try
                    {
                        // Indexing [0] throws when no entry in _listActivos has the parent's Id.
                        // The catch below swallows that exception and any other, so the method
                        // returns null instead of an asset.
                        var x = _listActivos.Where(f => f.Id == _cuenta.Padre.Id).ToList()[0];
                        x.Hijo = null;
                        _cuenta.Padre = (ActivoFijo)JsonManager.ConvertJsonToObject(
                              typeof(ActivoFijo),
                              JsonManager.ConvertObjectToJSON(x, ""));
                        _cuenta.Padre.Hijo = _cuenta;
                        cuenta = ObtenerCuentaMayor(_cuenta.Padre);
                    }
                    catch (Exception ex)
                    {
                        string s = ex.Message;
                    }
                }
            }
            return cuenta;
        }

        /// <summary>
        /// A breakdown needs an acquisition date, a positive deductible plus non-deductible total,
        /// and a positive annual rate. If any of these is missing, ObtenerDesglose returns an empty
        /// list.
        /// </summary>
        private bool PermiteCalculoDesglose(ActivoFijo _activoFijo)
        {
            bool resultado = false;
            if (_activoFijo.FechaAdquisicion.HasValue && _activoFijo.ImporteDeducible + _activoFijo.NoDeducible > 0 && _activoFijo.DepreciacionAnual > 0)
            {
                resultado = true;
            }
            return resultado;
        }

        /// <summary>
        /// Returns one ActivoFijoDesgloseDepreciacion per calendar year, from the first
        /// depreciation year up to the year the amount is used up. Each year holds twelve monthly
        /// details, with months outside the depreciation period set to zero. With _esActualizada
        /// the base is the deductible amount minus DeduccionInmediata. Otherwise the base is
        /// deductible plus non-deductible, and DeduccionInmediata is ignored.
        /// </summary>
        private List<ActivoFijoDesgloseDepreciacion> ObtenerDesglose(ActivoFijo _activoFijo, int anioDepreciacion, bool _esActualizada = false)
        {
            List<ActivoFijoDesgloseDepreciacion> resApply = new List<ActivoFijoDesgloseDepreciacion>();

            if (PermiteCalculoDesglose(_activoFijo))
            {
                DateTime fechaAdquisicion = Convert.ToDateTime(_activoFijo.FechaAdquisicion);
                decimal importeDeducible = _activoFijo.ImporteDeducible - _activoFijo.DeduccionInmediata;
                decimal importeCalculo = (_esActualizada ? importeDeducible : _activoFijo.ImporteDeducible + _activoFijo.NoDeducible);
                // The monthly amount is rounded to two decimals by formatting it and parsing it
                // back. For example, 120000 at a 10% annual rate gives 120000 × 0.10 / 12 =
                // 1000.00.
                decimal pagoMensual = Convert.ToDecimal((importeCalculo * (_activoFijo.DepreciacionAnual / 100) / 12).ToString("###0.00"));

                // A base that is zero or below, or one small enough to round to 0.00, leaves the
                // result empty.
                if (pagoMensual > 0)
                {
                    // Depreciation starts in the month after acquisition. An asset bought in May
                    // 2020 starts in June 2020, and one bought in December 2020 starts in January
                    // 2021.
                    int mesInicioDepreciacion = (_activoFijo.FechaAdquisicion.Value.Month == 12 ? 1 : _activoFijo.FechaAdquisicion.Value.Month + 1);
                    int anioInicioDepreciacion = (_activoFijo.FechaAdquisicion.Value.Month == 12 ? _activoFijo.FechaAdquisicion.Value.Year + 1 : _activoFijo.FechaAdquisicion.Value.Year);
                    ActivoFijoDesgloseDepreciacion auxDepreciacion = new ActivoFijoDesgloseDepreciacion()
                    {
                        Clave = anioInicioDepreciacion,
                        Acumulado = 0,
                        Depreciacion = 0,
                        Id = anioInicioDepreciacion,
                        Pendiente = importeCalculo,
                        Detalle = new List<ActivoFijoDesgloseDepreciacionDetalle>()
                    };
                    // Months before the start are filled with zeros, so the first year also lists
                    // January to December in order.
                    for (int i = 1; i < mesInicioDepreciacion; i++)
                    {
                        auxDepreciacion.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle()
                        {
                            Id = i,
                            Clave = i,
                            Nombre = Tools.ObtenerMesNombre(i),
                            Importe = 0
                        });
                    }
                    for (int i = mesInicioDepreciacion; i < 13; i++)
                    {
                        auxDepreciacion.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle()
                        {
                            Id = i,
                            Clave = i,
                            Nombre = Tools.ObtenerMesNombre(i),
                            Importe = pagoMensual
                        });
                        auxDepreciacion.Depreciacion += pagoMensual;
                        // At December of the year before anioDepreciacion, when
                        // DepreciacionAcumuladaManual is set, the running total is replaced by the
                        // asset's manual DepreciacionAcumulada. Pendiente is then recalculated
                        // from that value, and the rest of the plan continues from the manual
                        // figure.
                        if (i == 12 && anioInicioDepreciacion == anioDepreciacion - 1 && _activoFijo.DepreciacionAcumuladaManual)
                        {
                            auxDepreciacion.Acumulado = _activoFijo.DepreciacionAcumulada;
                            auxDepreciacion.Pendiente = importeCalculo - _activoFijo.DepreciacionAcumulada;
                        }
                        else
                        {
                            auxDepreciacion.Acumulado += pagoMensual;
                            auxDepreciacion.Pendiente -= pagoMensual;
                        }
                        // Once one more full payment would reach or pass the base, this year is
                        // closed and the remainder is booked as a final partial month. For
                        // example, with base 1000 and payment 300, after the third month Acumulado
                        // is 900 and 900+300 ≥ 1000, so the next month receives 100.
                        if (auxDepreciacion.Acumulado + pagoMensual >= importeCalculo)
                        {
                            // The year is added before its last entries are written. Because the
                            // list holds the same object, the final month and the zero padding
                            // added below still appear in the result.
                            resApply.Add(auxDepreciacion);
                            if (auxDepreciacion.Pendiente > 0)
                            {
                                // When the remainder falls in January of the next year, a new year
                                // object is started with i set to 1. That object is added at 247,
                                // because the one added at 214 was the finished December year.
                                if (i == 12)
                                {
                                    anioInicioDepreciacion += 1;
                                    auxDepreciacion = new ActivoFijoDesgloseDepreciacion()
                                    {
                                        Clave = anioInicioDepreciacion,
                                        Acumulado = auxDepreciacion.Acumulado,
                                        Depreciacion = 0,
                                        Id = anioInicioDepreciacion,
                                        Pendiente = auxDepreciacion.Pendiente,
                                        Detalle = new List<ActivoFijoDesgloseDepreciacionDetalle>()
                                    };
                                    i = 1;
                                }
                                else
                                {
                                    i += 1;
                                }
                                auxDepreciacion.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle()
                                {
                                    Id = i,
                                    Clave = i,
                                    Nombre = Tools.ObtenerMesNombre(i),
                                    Importe = auxDepreciacion.Pendiente
                                });
                                auxDepreciacion.Depreciacion += auxDepreciacion.Pendiente;
                                auxDepreciacion.Acumulado += auxDepreciacion.Pendiente;
                                auxDepreciacion.Pendiente -= auxDepreciacion.Pendiente;
                                if (i == 1)
                                {
                                    resApply.Add(auxDepreciacion);
                                }
                            }
                            // Pads the months after the last payment with zeros, so the closing
                            // year also has twelve details.
                            for (int j = i + 1; j < 13; j++)
                            {
                                auxDepreciacion.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle()
                                {
                                    Id = j,
                                    Clave = j,
                                    Nombre = Tools.ObtenerMesNombre(j),
                                    Importe = 0
                                });
                            }
                            break;
                        }
                        // A year ends without the amount used up, so it is stored and a new year
                        // begins, carrying over Acumulado and Pendiente. Setting i to 0 lets the
                        // loop increment bring it to January.
                        if (i == 12)
                        {
                            resApply.Add(auxDepreciacion);
                            anioInicioDepreciacion += 1;
                            auxDepreciacion = new ActivoFijoDesgloseDepreciacion()
                            {
                                Clave = anioInicioDepreciacion,
                                Acumulado = auxDepreciacion.Acumulado,
                                Depreciacion = 0,
                                Id = anioInicioDepreciacion,
                                Pendiente = auxDepreciacion.Pendiente,
                                Detalle = new List<ActivoFijoDesgloseDepreciacionDetalle>()
                            };
                            i = 0;
                        }
                    }
                }
            }

            return resApply;
        }

        /// <summary>
        /// Returns the value for the month of _fecha from the INPC entry whose Clave equals that
        /// year. It returns 0 when no entry matches the year. The month property is found by name
        /// through reflection, so INPC must expose a property for each name that
        /// Tools.ObtenerMesNombre returns.
        /// </summary>
        private decimal ObtenerINPCFecha(DateTime _fecha, List<INPC> _listINPC)
        {
            decimal inpcFecha = 0;
            foreach (INPC ii in _listINPC)
            {
                if (ii.Clave == _fecha.Year)
                {
                    inpcFecha = Convert.ToDecimal(ii.GetType().GetProperty(Tools.ObtenerMesNombre(_fecha.Month, false)).GetValue(ii, null)); // the property: "Junio"
                    break;
                }
            }
            return inpcFecha;
        }

        /// <summary>
        /// Copies the identifying and display fields into the lighter combo object. Empresa and
        /// Sucursal must not be null.
        /// </summary>
        private ActivoFijoCombo ObtenerActivoFijoCombo(ActivoFijo activoFijo)
        {
            ActivoFijoCombo beDa = new ActivoFijoCombo
            {
                Id = activoFijo.Id,
                Clave = activoFijo.Clave,
                IdEmpresa = activoFijo.Empresa.Id,
                IdNivel = activoFijo.IdNivel,
                IdSucursal = activoFijo.Sucursal.Id,
                InformacionGenerica = activoFijo.InformacionGenerica,
                LineaImpresion = activoFijo.LineaImpresion,
                Nombre = activoFijo.Nombre,
                NumeroHijos = activoFijo.NumeroHijos,
                NumeroNivel = activoFijo.NumeroNivel
            };

            ActivoFijoCombo retorno = beDa;
            return retorno;
        }

        /// <summary>
        /// Picks a reference date for a period. If _ultimoMes is 1, the date is 31 December of the
        /// previous year. If _ultimoMes is 12 and the asset was bought in anio, the month is the
        /// acquisition month plus half of the months left, using integer division. For example, May
        /// gives 5 + 7/2 = 8, which is 1 August.
        /// </summary>
        private DateTime ObtenerFechaMediaCedula(decimal _ultimoMes, int anio, int mes, int contenido, DateTime fechaAdquicicion)
        {
            DateTime fechaPeriodo = DateTime.Now;

            if (_ultimoMes == 1)
            {
                fechaPeriodo = new DateTime(anio - 1, 12, DateTime.DaysInMonth(anio - 1, 12));
            }
            else
            {
                if (_ultimoMes == 12 && fechaAdquicicion.Year == anio)
                {
                    int mesPeriodo = fechaAdquicicion.Month + Convert.ToInt32((12 - fechaAdquicicion.Month) / 2);
                    fechaPeriodo = new DateTime(anio, mesPeriodo, 1);
                }
                else
                {
                    if (anio == fechaAdquicicion.Year)
                    {
                        int mesAdquisicion = fechaAdquicicion.Month;
                        // For an asset bought in anio, the month lies halfway between the month
                        // after acquisition and mes. For example, mes 9 and acquisition in March
                        // give (9 − 4)/2 + 3 = 5, which is 1 May.
                        int mesPeriodo = ((mes - (mesAdquisicion + 1)) / 2) + mesAdquisicion;
                        fechaPeriodo = new DateTime(anio, mesPeriodo, 1);
                    }
                    else
                    {
                        // For other years the month is _ultimoMes halved, so 8 gives 1 April.
                        // Convert.ToInt32 parses the decimal's text, so _ultimoMes must hold a
                        // whole number.
                        fechaPeriodo = new DateTime(anio, Convert.ToInt32(_ultimoMes.ToString()) / 2, 1);
                    }
                }
            }
            return fechaPeriodo;
        }

        /// <summary>
        /// Every element must be an ActivoFijo, or the casts throw. The returned list holds the
        /// same objects that were passed in, plus their ancestors, so the ValorTotal set below
        /// changes those objects themselves.
        /// </summary>
        public IList<object> ObtenerListaActivosConPadres(IList<object> listaActivos, bool NivelMayor = false)
        {
            IList<object> listaPadres = new List<object>();
            foreach (ActivoFijo activoFijo in listaActivos)
            {
                listaPadres = ObtenerPadreActivo(activoFijo, listaPadres);
            }
            foreach (ActivoFijo activoFijo in listaPadres)
            {
                if (activoFijo.NivelActivoFijo == 1)
                {
                    // A level-1 entry's ValorTotal becomes the sum of the entries that point to it
                    // through ActivoFijoNivel1 within the same EmpresaId and SucursalId. Its own
                    // earlier value is replaced.
                    activoFijo.ValorTotal = listaPadres.Where(f => ((ActivoFijo)f).ActivoFijoNivel1 == activoFijo.Id
                                                             && ((ActivoFijo)f).SucursalId == activoFijo.SucursalId
                                                             && ((ActivoFijo)f).EmpresaId == activoFijo.EmpresaId)
                                                       .Select(f => ((ActivoFijo)f).ValorTotal)
                                                       .Sum();
                }
            }
            listaPadres = listaPadres.OrderBy(f => ((ActivoFijo)(f)).EmpresaId)
                                     .ThenBy(f => ((ActivoFijo)(f)).SucursalId)
                                     .ThenBy(f => ((ActivoFijo)(f)).LineaImpresion)
                                     .ToList();
            // With NivelMayor, only entries with NumeroNivel 1 are kept. This filter runs after
            // the sort, so their order is preserved.
            if (NivelMayor)
            {
                listaPadres = listaPadres.Where(f => ((ActivoFijo)(f)).NumeroNivel == 1).ToList();
            }
            return listaPadres;
        }
        /// <summary>
        /// Adds _activo unless an entry with the same Clave, Empresa.Id and Sucursal.Id is already
        /// present. It then recurses through Padre until Padre is null. The recursion runs even for
        /// duplicates, so a shared ancestor is visited again for each descendant but stored once.
        /// The list passed in is itself changed and returned.
        /// </summary>
        public IList<object> ObtenerPadreActivo(ActivoFijo _activo, IList<object> listaPadres)
        {
            if (listaPadres.Where(f => ((ActivoFijo)f).Clave == _activo.Clave &&
                                        ((ActivoFijo)f).Empresa.Id == _activo.Empresa.Id &&
                                        ((ActivoFijo)f).Sucursal.Id == _activo.Sucursal.Id).ToList().Cast<ActivoFijo>().ToList().Count == 0)
            {
                listaPadres.Add(_activo);
            }
            if (_activo.Padre != null)
            {
                listaPadres = ObtenerPadreActivo(_activo.Padre, listaPadres);
            }
            return listaPadres;
        }
    }
}
