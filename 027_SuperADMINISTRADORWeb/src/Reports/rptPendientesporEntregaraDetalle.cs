/*
 * Drives a detail report of items pending delivery, reacting to each record the report engine
 * fetches. When the summary option is on, two summary sub-reports are rebuilt on every fetch: one
 * filtered to a single company and branch, the other showing the full total list. The lists come
 * from the first record and are cached on the first call. The fetch also toggles the company group
 * header and, if percentage ranges and colors are configured, parses each range and hands the
 * current record to PintarControlesdeColores. The counter y, advanced once per call, decides which
 * record is current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using System.Drawing;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptPendientesporEntregaraDetalle : DataDynamics.ActiveReports.ActiveReport
    {
        #region Eventos del reporte

        /// <summary>
        /// Called by the report engine per fetched record, so state kept in fields (y, _primeraVez,
        /// the cached lists) carries across calls in order.
        /// </summary>
        private void rptPendientesporEntregaraDetalle_FetchData(object sender, FetchEventArgs eArgs)
        {
            // The DataSource must be an IList of ArticuloCostoVentaPendientesEntregar, or this
            // cast throws; with zero rows the summary block is skipped entirely.
            int totalRows = ((IList<ArticuloCostoVentaPendientesEntregar>)((ActiveReport)sender).DataSource).Count;
            if (totalRows > 0)
            { 
                // Summary data always comes from record 0, whose ListaAcumulado and
                // ListaAcumuladoTotal hold the branch and total accumulations.
                if (incluirResumenPorProducto)
                {
                    /*INICIO*/
                    var datasender = ((IList<ArticuloCostoVentaPendientesEntregar>)((ActiveReport)sender).DataSource)[0].ListaAcumulado;
                    var ListaAcumuladoTotal= ((IList<ArticuloCostoVentaPendientesEntregar>)((ActiveReport)sender).DataSource)[0].ListaAcumuladoTotal;
                    dynamic datasend = ((IList<ArticuloCostoVentaPendientesEntregar>)((ActiveReport)sender).DataSource)[0];


                    // The constructor flag separates the per-branch sub-report (false) from the
                    // total one (true); fresh instances are created on every fetch.
                    rptAcumulado = new subrptAcumuladosPendientesporEntregar(false);
                    rptAcumuladoTotal = new subrptAcumuladosPendientesporEntregar(true);

                    subReportAcumulado.Report = rptAcumulado;
                    subReportEmpresa.Report = rptAcumuladoTotal;

                    // On the first fetch the lists are cached and the default branch is the first
                    // accumulated entry's branch key, so later fetches reuse them without
                    // re-reading record 0.
                    if (_primeraVez == true)
                    { 
                        _listaAcumulada= (List<ArticuloPendientePorEntregarAcumulado>)datasender;
                        _listaAcumuladaTotal = (List<ArticuloPendientePorEntregarAcumulado>)ListaAcumuladoTotal;

                        // With an empty branch list, _idSucursalResumen keeps its prior value and
                        // the filter below may match nothing.
                        if (_listaAcumulada.Count > 0)
                        {
                            _idSucursalResumen = _listaAcumulada[0].Sucursal.Clave;
                            _idEmpresaResumen = datasend.IdEmpresa;
                            
                        }
                        if (_listaAcumuladaTotal.Count > 0)
                        {
                            _idEmpresaResumen = datasend.IdEmpresa;
                        }

                        subReportAcumulado.Report = (ActiveReport)rptAcumulado;
                        subReportEmpresa.Report = rptAcumuladoTotal;

                        // Example: with entries for branches 3 and 5 of company 1 and a default
                        // branch of 3, only branch 3 rows feed the branch sub-report.
                        listaSucursal = _listaAcumulada.Where(p => p.Empresa.Id == _idEmpresaResumen && p.Sucursal.Clave==_idSucursalResumen).ToList();
                        
                        subReportAcumulado.Report.DataSource = listaSucursal as List<ArticuloPendientePorEntregarAcumulado>;
                        subReportEmpresa.Report.DataSource = _listaAcumuladaTotal as List<ArticuloPendientePorEntregarAcumulado>;
                        subReportAcumulado.Visible = true;
                        subReportEmpresa.Visible = true;

                        // Clearing the flag sends every later fetch to the else branch, which
                        // reuses the cached lists.
                        _primeraVez = false;
                    }
                    else
                    {
                        rptAcumulado = new subrptAcumuladosPendientesporEntregar(false);
                        subReportAcumulado.Report = rptAcumulado;

                        // A non-empty text in txtClaveSucursalF overrides the branch filter;
                        // int.Parse throws if it is not a whole number.
                        if (!string.IsNullOrEmpty(txtClaveSucursalF.Text.Trim()))
                        {
                            var _sucursalInicial = txtClaveSucursalH.Text.Trim();
                            _idSucursalResumen = int.Parse(txtClaveSucursalF.Text);
                        }
                        // _idEmpresaResumen here is the company of the record handled on the
                        // previous fetch, because the code below overwrites it each call.
                        listaSucursal = _listaAcumulada.Where(p => p.Empresa.Id == _idEmpresaResumen && p.Sucursal.Clave == _idSucursalResumen).ToList();

                        subReportAcumulado.Report.DataSource = listaSucursal as List<ArticuloPendientePorEntregarAcumulado>;
                        subReportAcumulado.Visible = true;

                        rptAcumuladoTotal = new subrptAcumuladosPendientesporEntregar(true);
                        subReportEmpresa.Report = rptAcumuladoTotal;
                        subReportEmpresa.Report.DataSource = _listaAcumuladaTotal as List<ArticuloPendientePorEntregarAcumulado>;
                        subReportEmpresa.Visible = true;
                    }
                }
                else { }
            }

            // y is the index of the current record; once it reaches the row count no header or
            // color work is done, though y still advances.
            if (y < totalRows)
            { 
                dynamic datasend = ((IList<ArticuloCostoVentaPendientesEntregar>)((ActiveReport)sender).DataSource)[y];
                _idEmpresaResumen = datasend.IdEmpresa;
                // The company header is hidden when the record's company equals _IdEmpresa, and
                // shown otherwise.
                if (_IdEmpresa == datasend.IdEmpresa)
                {
                    groupHeaderEmpresa.Visible = false;
                }
                else
                {
                    groupHeaderEmpresa.Visible = true;
                }

                // porcentajeSenalar and ColorPorcentajeSenalar are underscore-separated lists
                // paired by position, e.g. "10-20_<5" with "Rojo_Azul".
                if (!string.IsNullOrEmpty(porcentajeSenalar))
                {
                    var porc = porcentajeSenalar.Split('_');
                    var color = ColorPorcentajeSenalar.Split('_');
                    for (int x = 0; x <= porc.Length - 1; x++)
                    {
                        // Blue is the default, kept when the color entry is empty or not one of
                        // the listed names.
                        System.Drawing.Color c = new System.Drawing.Color();
                        c = System.Drawing.Color.Blue;

                        if (!String.IsNullOrEmpty(color.GetValue(x).ToString()))
                        {
                            switch (color.GetValue(x).ToString())
                            {
                                case "Azul": { c = System.Drawing.Color.Blue; break; }
                                case "Rojo": { c = System.Drawing.Color.Red; break; }
                                case "Verde": { c = System.Drawing.Color.Green; break; }
                                case "Naranja": { c = System.Drawing.Color.Orange; break; }
                                case "Negro": { c = System.Drawing.Color.Black; break; }
                                case "Olivo": { c = System.Drawing.Color.Olive; break; }
                                case "Limon": { c = System.Drawing.Color.YellowGreen; break; }
                                case "Oro": { c = System.Drawing.Color.Gold; break; }
                                case "VerdeAmarillo": { c = System.Drawing.Color.GreenYellow; break; }
                            }
                        }

                        // Empty range entries are skipped, so their color is never used.
                        if (!String.IsNullOrEmpty(porc.GetValue(x).ToString()))
                        {


                            decimal _porcentajeInicial, _porcentajeFinal;

                            bool _porcentajeMenorIgual = false;
                            bool _porcentajeMenor = false;
                            bool _porcentajeFinalNegativo = false;
                            // A leading "-" is stripped and only negates the start of a dash
                            // range: "-10-5" becomes -10 to 5.
                            if (porc.GetValue(x).ToString().Substring(0, 1) == "-")
                            {
                                _porcentajeFinalNegativo = true;
                                porc.SetValue(porc.GetValue(x).ToString().Substring(1, porc.GetValue(x).ToString().Length - 1), x);
                            }
                            // "<" is stripped only when a digit follows, so "<=" is left intact
                            // for the next check.
                            if (porc.GetValue(x).ToString().Substring(0, 1) == "<")
                            {
                                if (Char.IsDigit(porc.GetValue(x).ToString().Substring(1, 1), 0))
                                {
                                    _porcentajeMenor = true;
                                    porc.SetValue(porc.GetValue(x).ToString().Substring(1, porc.GetValue(x).ToString().Length - 1), x);
                                }
                            }
                            // "<=5" is stripped to "5" and marked inclusive.
                            if (porc.GetValue(x).ToString().Length >= 2)
                            {
                                if (porc.GetValue(x).ToString().Substring(0, 2) == "<=")
                                {
                                    _porcentajeMenorIgual = true;
                                    porc.SetValue(porc.GetValue(x).ToString().Substring(2, porc.GetValue(x).ToString().Length - 2), x);
                                }
                            }
                            // A dash range such as "10-20" gives 10 to 20; a non-digit start gives
                            // 0 as the start.
                            if (porc.GetValue(x).ToString().IndexOf('-') >= 0)
                            {
                                if (Char.IsDigit(porc.GetValue(x).ToString().Substring(0, 1), 0))
                                {

                                    _porcentajeInicial = decimal.Parse(porc.GetValue(x).ToString().Split('-')[0]);
                                }
                                else
                                {
                                    _porcentajeInicial = 0;
                                }
                                if (_porcentajeFinalNegativo == true)
                                {
                                    _porcentajeInicial = _porcentajeInicial * -1;
                                }
                                _porcentajeFinal = decimal.Parse(porc.GetValue(x).ToString().Split('-')[1]);
                            }
                            else if (_porcentajeMenor == true)
                            {
                                // "<5" gives the range -9999 to 5.
                                _porcentajeInicial = -9999;
                                _porcentajeFinal = decimal.Parse(porc.GetValue(x).ToString());
                            }
                            else if (_porcentajeMenorIgual == true)
                            {
                                _porcentajeInicial = -9999;
                                _porcentajeFinal = decimal.Parse(porc.GetValue(x).ToString());
                                // The tiny increment widens "<=5" to -9999 to 5.000001, so a value
                                // of exactly 5 falls in range if the upper bound is compared
                                // exclusively.
                                _porcentajeFinal += 0.000001m;

                            }
                            else
                            {
                                // A bare value such as "30" means 30 and up, with 9999 as the
                                // upper bound.
                                if (Char.IsDigit(porc.GetValue(x).ToString().Substring(0, 1), 0))
                                {
                                    _porcentajeInicial = decimal.Parse(porc.GetValue(x).ToString());
                                }
                                else
                                {
                                    _porcentajeInicial = 0;
                                }
                                _porcentajeFinal = 9999;
                            }

                            // A true result stops the loop, so the first matching range in list
                            // order decides the color and later ranges are not tried.
                            if (this.PintarControlesdeColores(datasend, c, _porcentajeInicial, _porcentajeFinal))
                            {
                                break;
                            }
                        }

                    }
                }

                /*fin*/

            }
            // Advanced on every call so the next fetch handles the next record.
            y++;
        }


        #endregion
    }
}
