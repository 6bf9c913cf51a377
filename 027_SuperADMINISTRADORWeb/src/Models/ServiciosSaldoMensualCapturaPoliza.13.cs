/*
 * Builds the analytic-relations report for one company and year and returns the monthly balances
 * it was built from. It first refreshes the stored balances, either with a filter string made from
 * the UI parameters or through the extra-ledger refresh. It then loads the monthly rows from the
 * DAO, passes each leaf account to the parent-balance helper, and folds every row into one report
 * line per print line, scaled by 1000 when the "Miles" content option is chosen. The report lines
 * are cut to the requested level and placed, with the report settings, in the web session under
 * "ImpresionParametros" for the printing step.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Base.View;
using System.Data.SqlClient;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, IServiciosSaldoMensualCapturaPoliza
    {
        /// <summary>
        /// Data access object used for both the standard and the extra-ledger reads; readonly, so
        /// it cannot be replaced after construction.
        /// </summary>
        private readonly ISaldoMensualCapturaPolizaDAO _DAO;
        /// <summary>
        /// Returns the unscaled, unfiltered monthly balance list, while the printable report lines
        /// go only into the session. The caller must run inside an HTTP request with session state,
        /// because the last step writes to HttpContext.Current.Session.
        /// </summary>
        public List<SaldoMensualCapturaPoliza> ObtenerRelacionesAnaliticas_old(rptRelacionesAnaliticasUI _parametros)
        {
            // Report settings object; it is filled here and handed to the printing step through
            // the session rather than returned.
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            // Accumulates one report line per distinct LineaImpresion value; it starts empty, and
            // every line it ever holds is added by the switch below.
            List<BalanzaComprobacionReporte> balanceGeneral = new List<BalanzaComprobacionReporte>();
            
            //Configuracion general del reporte
            parametros.Titulo = _parametros.NombreReporte.ToUpper() + _parametros.FechaInicio.Year.ToString();
            // These literal settings are fixed strings the printing step reads; the title is the
            // upper-cased report name joined directly to the start year with no separator.
            parametros.TipoReporte = "true"; // Generica , si las bd cambian
            parametros.Entidad = "rptRelacionesAnaliticas"; // Nombre de la entidad para generar las columnas
            parametros.Hql = "";
            parametros.OcultarEncabezados = false; // Normalmente false
            // The content option is stored as its number in text form, the same value the switch
            // below uses to choose plain or thousands scaling.
            parametros.IsTotalesDetalles = _parametros.Contenido.ToString();
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            // The full UI parameter object is kept as JSON so that the printing step has the
            // original selection.
            parametros.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            // The date range text comes straight from the UI and is not checked against
            // FechaInicio or FechaFin here.
            parametros.Rango = _parametros.RangoFechas;

            // Standard path: build a filter from the UI parameters and refresh balances with it.
            // The extra-ledger path refreshes without any filter.
            if (!_parametros.InlcuirExtraLibro)
            {
                // Every fragment added below starts with " and ", so the finished string is never
                // empty, always begins with " and ", and can only follow an existing condition. It
                // refers to the aliases emp, cp, cc and p, which the query receiving it must
                // define.
                string where = "";
                if (!string.IsNullOrEmpty(_parametros.Empresa))
                {
                    where = where + " and " + FiltroQuery("emp.clave", _parametros.Empresa);
                }

                where = where + " and YEAR(cp.fecha) = " + _parametros.FechaFin.Year.ToString() + " ";
                // Each account level filter is optional and independent; an empty or null level is
                // left out, so several levels can narrow the same query together.
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel1))
                {
                    where = where + " and " + FiltroQuery("cc.cuentaNivel1", _parametros.CuentaNivel1);
                }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel2))
                {
                    where = where + " and " + FiltroQuery("cc.cuentaNivel2", _parametros.CuentaNivel2);
                }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel3))
                {
                    where = where + " and " + FiltroQuery("cc.cuentaNivel3", _parametros.CuentaNivel3);
                }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel4))
                {
                    where = where + " and " + FiltroQuery("cc.cuentaNivel4", _parametros.CuentaNivel4);
                }
                if (!string.IsNullOrEmpty(_parametros.CuentaNivel5))
                {
                    where = where + " and " + FiltroQuery("cc.cuentaNivel5", _parametros.CuentaNivel5);
                }
                // The supplier filter works like the account filters and goes on the p.clave
                // alias.
                if (!string.IsNullOrEmpty(_parametros.Proveedor))
                {
                    where = where + " and " + FiltroQuery("p.clave", _parametros.Proveedor);
                }
                // The refresh runs before the read below in both branches, so the rows loaded
                // afterwards come after the refresh.
                ActualizarSaldos(where);
            } else {
                // The flag passed here is a fixed false, not taken from the UI parameters.
                ActualizarSaldosExtraLibro(false);
            }

            // Both lists start empty; if the DAO returns nothing, the later loops do nothing and
            // an empty report is stored.
            List<SaldoMensualCapturaPoliza> saldosMensuales = new List<SaldoMensualCapturaPoliza>();
            List<SaldoMensualCapturaPoliza> cuentasPadreTotales = new List<SaldoMensualCapturaPoliza>();

            // The same flag is checked again to pick which DAO read matches the refresh done
            // above.
            if (!_parametros.InlcuirExtraLibro) 
            {
                saldosMensuales = _DAO.ObtenerRelacionesAnaliticas(_parametros);

            } else {
                // Extra-ledger rows are a different type, so each is copied into a
                // SaldoMensualCapturaPoliza by a JSON round trip; only data that survives
                // serialization into the target type carries over.
                List<SaldoMensualCapturaPolizaExtraLibro> lListado = _DAO.ObtenerRelacionesAnaliticasExtraLibro(_parametros);
                foreach (var item in lListado)
                {
                    var objSaldo = (SaldoMensualCapturaPoliza)JsonManager.ConvertJsonToObject(typeof(SaldoMensualCapturaPoliza), JsonManager.ConvertObjectToJSON(item)); //Mapear objeto ExtraLibro
                    saldosMensuales.Add(objSaldo);
                }
            }
             
            
            //Sumar a los saldos mensuales sus padres, abuelos, bisabuelos
            List<SaldoMensualCapturaPoliza> cuentasFinales = saldosMensuales.Where(f => f.CuentaContable.NumeroHijos == 0).ToList();
            // Only accounts with NumeroHijos equal to 0 are passed in, one call per leaf, each
            // with the whole list and the extra-ledger flag. The totals loop runs after all these
            // calls, so it sees the list as they leave it.
            foreach (var cuenta in cuentasFinales)
            {
                ObtenerSaldosMensualesPadresRelacionesAnaliticas(saldosMensuales, cuenta, _parametros.InlcuirExtraLibro);
            }

            //Calcular totales por nivel
            foreach (var _mov in saldosMensuales)
            {
                decimal debeAcumulado = 0;
                decimal haberAcumulado = 0;
                decimal totalDebeAcumulado = 0;
                decimal totalHaberAcumulado = 0;

                //armo saldo
                for (int i = 0; i < 1; i++)
                {
                    debeAcumulado += Convert.ToDecimal(_mov.GetType().GetProperty(string.Format("D{0}", i.ToString("0#"))).GetValue(_mov, null));
                    haberAcumulado += Convert.ToDecimal(_mov.GetType().GetProperty(string.Format("H{0}", i.ToString("0#"))).GetValue(_mov, null));
                }

                //Armo TOTALES
                for (int i = 1; i < 13; i++)
                {
                    totalDebeAcumulado += Convert.ToDecimal(_mov.GetType().GetProperty(string.Format("D{0}", i.ToString("0#"))).GetValue(_mov, null));
                    totalHaberAcumulado += Convert.ToDecimal(_mov.GetType().GetProperty(string.Format("H{0}", i.ToString("0#"))).GetValue(_mov, null));
                }
                // The content option decides scaling: Totales copies amounts as they are, Miles
                // divides each by 1000, and any other value adds no report line for this row.
                switch (_parametros.Contenido)
                {
                    // Lines are matched on the account's LineaImpresion, stored as
                    // CuentaContableClave. Rows that share a print line are added together into
                    // one report line.
                    case (int)TotalesDetalles.Totales:
                        BalanzaComprobacionReporte _balanzaComprobacionTotal = null;
                        if (_parametros.Orden == (int)RangoOrdenImpresion.Inicio)
                        {
                            // A match is taken only when exactly one line has this key. Since a
                            // new line is added only when none exists, each key holds at most one
                            // line, so the merge branch always finds it when present.
                            if (balanceGeneral.Where(p => p.CuentaContableClave == _mov.CuentaContable.LineaImpresion).ToList().Count == 1)
                                _balanzaComprobacionTotal = balanceGeneral.Where(p => p.CuentaContableClave == _mov.CuentaContable.LineaImpresion).ToList()[0];
                        }
                        else
                        {
                            if (balanceGeneral.Where(p => p.CuentaContableClave == _mov.CuentaContable.LineaImpresion).ToList().Count == 1)
                                _balanzaComprobacionTotal = balanceGeneral.Where(p => p.CuentaContableClave == _mov.CuentaContable.LineaImpresion).ToList()[0];
                        }

                        // Merge branch: every D, H and S column of this row is added to the
                        // existing line. D and H run from 00 to 13, S only from 00 to 12.
                        if (_balanzaComprobacionTotal != null)
                        {
                            _balanzaComprobacionTotal.D00 += _mov.D00;
                            _balanzaComprobacionTotal.D01 += _mov.D01;
                            _balanzaComprobacionTotal.D02 += _mov.D02;
                            _balanzaComprobacionTotal.D03 += _mov.D03;
                            _balanzaComprobacionTotal.D04 += _mov.D04;
                            _balanzaComprobacionTotal.D05 += _mov.D05;
                            _balanzaComprobacionTotal.D06 += _mov.D06;
                            _balanzaComprobacionTotal.D07 += _mov.D07;
                            _balanzaComprobacionTotal.D08 += _mov.D08;
                            _balanzaComprobacionTotal.D09 += _mov.D09;
                            _balanzaComprobacionTotal.D10 += _mov.D10;
                            _balanzaComprobacionTotal.D11 += _mov.D11;
                            _balanzaComprobacionTotal.D12 += _mov.D12;
                            _balanzaComprobacionTotal.D13 += _mov.D13;
                            _balanzaComprobacionTotal.H00 += _mov.H00;
                            _balanzaComprobacionTotal.H01 += _mov.H01;
                            _balanzaComprobacionTotal.H02 += _mov.H02;
                            _balanzaComprobacionTotal.H03 += _mov.H03;
                            _balanzaComprobacionTotal.H04 += _mov.H04;
                            _balanzaComprobacionTotal.H05 += _mov.H05;
                            _balanzaComprobacionTotal.H06 += _mov.H06;
                            _balanzaComprobacionTotal.H07 += _mov.H07;
                            _balanzaComprobacionTotal.H08 += _mov.H08;
                            _balanzaComprobacionTotal.H09 += _mov.H09;
                            _balanzaComprobacionTotal.H10 += _mov.H10;
                            _balanzaComprobacionTotal.H11 += _mov.H11;
                            _balanzaComprobacionTotal.H12 += _mov.H12;
                            _balanzaComprobacionTotal.H13 += _mov.H13;
                            _balanzaComprobacionTotal.S00 += _mov.S00;
                            _balanzaComprobacionTotal.S01 += _mov.S01;
                            _balanzaComprobacionTotal.S02 += _mov.S02;
                            _balanzaComprobacionTotal.S03 += _mov.S03;
                            _balanzaComprobacionTotal.S04 += _mov.S04;
                            _balanzaComprobacionTotal.S05 += _mov.S05;
                            _balanzaComprobacionTotal.S06 += _mov.S06;
                            _balanzaComprobacionTotal.S07 += _mov.S07;
                            _balanzaComprobacionTotal.S08 += _mov.S08;
                            _balanzaComprobacionTotal.S09 += _mov.S09;
                            _balanzaComprobacionTotal.S10 += _mov.S10;
                            _balanzaComprobacionTotal.S11 += _mov.S11;
                            _balanzaComprobacionTotal.S12 += _mov.S12;

                            // TAD and TAH add months 01 to 12 only and leave out columns 00 and
                            // 13. For example, a row with D01 = 100, D02 = 50 and the other months
                            // 0 adds 150 to TAD.
                            _balanzaComprobacionTotal.TAD += _mov.D01 + _mov.D02 + _mov.D03 + _mov.D04 + _mov.D05 + _mov.D06 + _mov.D07 + _mov.D08 + _mov.D09 + _mov.D10 + _mov.D11 + _mov.D12;
                            _balanzaComprobacionTotal.TAH += _mov.H01 + _mov.H02 + _mov.H03 + _mov.H04 + _mov.H05 + _mov.H06 + _mov.H07 + _mov.H08 + _mov.H09 + _mov.H10 + _mov.H11 + _mov.H12;
                        }
                        else
                        {
                            // First row for this print line: Id, company, branch and account data
                            // come from this row, and later rows with the same key add only to the
                            // amounts.
                            balanceGeneral.Add(new BalanzaComprobacionReporte()
                            {
                                Id = _mov.Id,

                                EmpresaId = _mov.Empresa.Id,
                                EmpresaClave = _mov.Empresa.Clave,
                                EmpresaNombre = _mov.Empresa.Nombre,

                                SucursalId = _mov.Sucursal.Id,
                                SucursalClave = _mov.Sucursal.Clave,
                                SucursalNombre = _mov.Sucursal.Nombre,

                                Anio = _mov.Anio,

                                CuentaContableId = _mov.CuentaContable.Id,
                                CuentaContableClave = _mov.CuentaContable.LineaImpresion,
                                CuentaContableNombre = _mov.CuentaContable.Nombre,
                                CuentaContableNaturaleza = (_mov.CuentaContable.NaturalezaDelSaldo == (int)NaturalezaCuenta.Deudora) ? "D" : "A",
                                CuentaContableNivel = _mov.CuentaContable.NumeroNivel,

                                 D00= _mov.D00,
                                D01 = _mov.D01,
                                D02 = _mov.D02,
                                D03 = _mov.D03,
                                D04 = _mov.D04,
                                D05 = _mov.D05,
                                D06 = _mov.D06,
                                D07 = _mov.D07,
                                D08 = _mov.D08,
                                D09 = _mov.D09,
                                D10 = _mov.D10,
                                D11 = _mov.D11,
                                D12 = _mov.D12,
                                D13 = _mov.D13,
                                H00 = _mov.H00,
                                H01 = _mov.H01,
                                H02 = _mov.H02,
                                H03 = _mov.H03,
                                H04 = _mov.H04,
                                H05 = _mov.H05,
                                H06 = _mov.H06,
                                H07 = _mov.H07,
                                H08 = _mov.H08,
                                H09 = _mov.H09,
                                H10 = _mov.H10,
                                H11 = _mov.H11,
                                H12 = _mov.H12,
                                H13 = _mov.H13,
                                S00 = _mov.S00,
                                S01 = _mov.S01,
                                S02 = _mov.S02,
                                S03 = _mov.S03,
                                S04 = _mov.S04,
                                S05 = _mov.S05,
                                S06 = _mov.S06,
                                S07 = _mov.S07,
                                S08 = _mov.S08,
                                S09 = _mov.S09,
                                S10 = _mov.S10,
                                S11 = _mov.S11,
                                S12 = _mov.S12,

                                TAD = _mov.D01 + _mov.D02 + _mov.D03 + _mov.D04 + _mov.D05 + _mov.D06 + _mov.D07 + _mov.D08 + _mov.D09 + _mov.D10 + _mov.D11 + _mov.D12,
                                TAH = _mov.H01 + _mov.H02 + _mov.H03 + _mov.H04 + _mov.H05 + _mov.H06 + _mov.H07 + _mov.H08 + _mov.H09 + _mov.H10 + _mov.H11 + _mov.H12,
                            });
                        }

                        break;
                    // Same merge-or-add logic as Totales, but each amount is divided by 1000
                    // before it is stored.
                    case (int)TotalesDetalles.Miles:
                        BalanzaComprobacionReporte _balanzaComprobacionMiles = null;
                        if (_parametros.Orden == (int)RangoOrdenImpresion.Inicio)
                        {
                            if (balanceGeneral.Where(p => p.CuentaContableClave == _mov.CuentaContable.LineaImpresion).ToList().Count == 1)
                                _balanzaComprobacionMiles = balanceGeneral.Where(p => p.CuentaContableClave == _mov.CuentaContable.LineaImpresion).ToList()[0];
                        }
                        else
                        {
                            if (balanceGeneral.Where(p => p.CuentaContableClave == _mov.CuentaContable.LineaImpresion).ToList().Count == 1)
                                _balanzaComprobacionMiles = balanceGeneral.Where(p => p.CuentaContableClave == _mov.CuentaContable.LineaImpresion).ToList()[0];
                        }

                        if (_balanzaComprobacionMiles != null)
                        {
                            // Each column is divided before it is added. For example, a row with
                            // D03 of 250000 adds 250 to the line's D03.
                            _balanzaComprobacionMiles.D00 += _mov.D00 / 1000;
                            _balanzaComprobacionMiles.D01 += _mov.D01 / 1000;
                            _balanzaComprobacionMiles.D02 += _mov.D02 / 1000;
                            _balanzaComprobacionMiles.D03 += _mov.D03 / 1000;
                            _balanzaComprobacionMiles.D04 += _mov.D04 / 1000;
                            _balanzaComprobacionMiles.D05 += _mov.D05 / 1000;
                            _balanzaComprobacionMiles.D06 += _mov.D06 / 1000;
                            _balanzaComprobacionMiles.D07 += _mov.D07 / 1000;
                            _balanzaComprobacionMiles.D08 += _mov.D08 / 1000;
                            _balanzaComprobacionMiles.D09 += _mov.D09 / 1000;
                            _balanzaComprobacionMiles.D10 += _mov.D10 / 1000;
                            _balanzaComprobacionMiles.D11 += _mov.D11 / 1000;
                            _balanzaComprobacionMiles.D12 += _mov.D12 / 1000;
                            _balanzaComprobacionMiles.D13 += _mov.D13 / 1000;
                            _balanzaComprobacionMiles.H00 += _mov.H00 / 1000;
                            _balanzaComprobacionMiles.H01 += _mov.H01 / 1000;
                            _balanzaComprobacionMiles.H02 += _mov.H02 / 1000;
                            _balanzaComprobacionMiles.H03 += _mov.H03 / 1000;
                            _balanzaComprobacionMiles.H04 += _mov.H04 / 1000;
                            _balanzaComprobacionMiles.H05 += _mov.H05 / 1000;
                            _balanzaComprobacionMiles.H06 += _mov.H06 / 1000;
                            _balanzaComprobacionMiles.H07 += _mov.H07 / 1000;
                            _balanzaComprobacionMiles.H08 += _mov.H08 / 1000;
                            _balanzaComprobacionMiles.H09 += _mov.H09 / 1000;
                            _balanzaComprobacionMiles.H10 += _mov.H10 / 1000;
                            _balanzaComprobacionMiles.H11 += _mov.H11 / 1000;
                            _balanzaComprobacionMiles.H12 += _mov.H12 / 1000;
                            _balanzaComprobacionMiles.H13 += _mov.H13 / 1000;
                            _balanzaComprobacionMiles.S00 += _mov.S00 / 1000;
                            _balanzaComprobacionMiles.S01 += _mov.S01 / 1000;
                            _balanzaComprobacionMiles.S02 += _mov.S02 / 1000;
                            _balanzaComprobacionMiles.S03 += _mov.S03 / 1000;
                            _balanzaComprobacionMiles.S04 += _mov.S04 / 1000;
                            _balanzaComprobacionMiles.S05 += _mov.S05 / 1000;
                            _balanzaComprobacionMiles.S06 += _mov.S06 / 1000;
                            _balanzaComprobacionMiles.S07 += _mov.S07 / 1000;
                            _balanzaComprobacionMiles.S08 += _mov.S08 / 1000;
                            _balanzaComprobacionMiles.S09 += _mov.S09 / 1000;
                            _balanzaComprobacionMiles.S10 += _mov.S10 / 1000;
                            _balanzaComprobacionMiles.S11 += _mov.S11 / 1000;
                            _balanzaComprobacionMiles.S12 += _mov.S12 / 1000;

                            // Here the twelve months are added first and the sum is divided once,
                            // unlike the individual columns above, which are divided one by one.
                            _balanzaComprobacionMiles.TAD += (_mov.D01 + _mov.D02 + _mov.D03 + _mov.D04 + _mov.D05 + _mov.D06 + _mov.D07 + _mov.D08 + _mov.D09 + _mov.D10 + _mov.D11 + _mov.D12) / 1000;
                            _balanzaComprobacionMiles.TAH += (_mov.H01 + _mov.H02 + _mov.H03 + _mov.H04 + _mov.H05 + _mov.H06 + _mov.H07 + _mov.H08 + _mov.H09 + _mov.H10 + _mov.H11 + _mov.H12) / 1000;
                        }
                        else
                        {
                            // The new-line case for Miles copies the same descriptive fields as
                            // Totales, with every amount divided by 1000.
                            balanceGeneral.Add(new BalanzaComprobacionReporte()
                            {
                                Id = _mov.Id,

                                EmpresaId = _mov.Empresa.Id,
                                EmpresaClave = _mov.Empresa.Clave,
                                EmpresaNombre = _mov.Empresa.Nombre,

                                SucursalId = _mov.Sucursal.Id,
                                SucursalClave = _mov.Sucursal.Clave,
                                SucursalNombre = _mov.Sucursal.Nombre,

                                Anio = _mov.Anio,

                                CuentaContableId = _mov.CuentaContable.Id,
                                CuentaContableClave = _mov.CuentaContable.LineaImpresion,
                                CuentaContableNombre = _mov.CuentaContable.Nombre,
                                CuentaContableNaturaleza = (_mov.CuentaContable.NaturalezaDelSaldo == (int)NaturalezaCuenta.Deudora) ? "D" : "A",
                                CuentaContableNivel = _mov.CuentaContable.NumeroNivel,


                                D00 = _mov.D00 / 1000,
                                D01 = _mov.D01 / 1000,
                                D02 = _mov.D02 / 1000,
                                D03 = _mov.D03 / 1000,
                                D04 = _mov.D04 / 1000,
                                D05 = _mov.D05 / 1000,
                                D06 = _mov.D06 / 1000,
                                D07 = _mov.D07 / 1000,
                                D08 = _mov.D08 / 1000,
                                D09 = _mov.D09 / 1000,
                                D10 = _mov.D10 / 1000,
                                D11 = _mov.D11 / 1000,
                                D12 = _mov.D12 / 1000,
                                D13 = _mov.D13 / 1000,
                                H00 = _mov.H00 / 1000,
                                H01 = _mov.H01 / 1000,
                                H02 = _mov.H02 / 1000,
                                H03 = _mov.H03 / 1000,
                                H04 = _mov.H04 / 1000,
                                H05 = _mov.H05 / 1000,
                                H06 = _mov.H06 / 1000,
                                H07 = _mov.H07 / 1000,
                                H08 = _mov.H08 / 1000,
                                H09 = _mov.H09 / 1000,
                                H10 = _mov.H10 / 1000,
                                H11 = _mov.H11 / 1000,
                                H12 = _mov.H12 / 1000,
                                H13 = _mov.H13 / 1000,
                                S00 = _mov.S00 / 1000,
                                S01 = _mov.S01 / 1000,
                                S02 = _mov.S02 / 1000,
                                S03 = _mov.S03 / 1000,
                                S04 = _mov.S04 / 1000,
                                S05 = _mov.S05 / 1000,
                                S06 = _mov.S06 / 1000,
                                S07 = _mov.S07 / 1000,
                                S08 = _mov.S08 / 1000,
                                S09 = _mov.S09 / 1000,
                                S10 = _mov.S10 / 1000,
                                S11 = _mov.S11 / 1000,
                                S12 = _mov.S12 / 1000,

                                TAD = (_mov.D01 + _mov.D02 + _mov.D03 + _mov.D04 + _mov.D05 + _mov.D06 + _mov.D07 + _mov.D08 + _mov.D09 + _mov.D10 + _mov.D11 + _mov.D12) / 1000,
                                TAH = (_mov.H01 + _mov.H02 + _mov.H03 + _mov.H04 + _mov.H05 + _mov.H06 + _mov.H07 + _mov.H08 + _mov.H09 + _mov.H10 + _mov.H11 + _mov.H12) / 1000,
                            });
                        }
                        break;
                    // Any other content value adds no report line, so the stored report list stays
                    // empty for such a request.
                    default:
                        break;
                }
            }
            // A print level of 99 keeps every level. Any other value N keeps only lines whose
            // CuentaContableNivel is N or lower, so 3 drops level 4 and deeper.
            if (_parametros.NumeroNivelImprimir != 99)
                balanceGeneral = balanceGeneral.Where(f => f.CuentaContableNivel <= _parametros.NumeroNivelImprimir).ToList();

            // The report lines built here are sent to the printer through the settings object, not
            // through the return value.
            parametros.ListObject = balanceGeneral;
            // The settings are stored under a fixed session key, so a later report run in the same
            // session replaces them. HttpContext.Current is null outside a request, and this line
            // would then throw.
            HttpContext.Current.Session["ImpresionParametros"] = parametros;

            // The returned list holds the monthly rows as loaded and as left by the parent-balance
            // helper. They are not scaled by Miles, not merged by print line and not cut by level.
            return saldosMensuales;
        }
    }
}
