/*
 * Fills two dashboard tabs of the Principal page from server data for the company chosen in
 * cboEmpresaPanel and the date in txtFechaPanel. CargarTabGastos makes two chained AjaxRequest
 * calls, general expenses first and fuel expenses second, and fills the labels and grids from each
 * reply. CargarTabProduccion makes one call and fills the production labels. Both show busy_ventas
 * while a request is out. Each calls its callback cb only once its last response has been handled,
 * so callers can chain tab loads in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Reportes;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.General;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls.DataVisualization;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        #region Gastos

        /// <summary>
        /// Loads the expenses tab. The fuel request is sent only from inside the first response
        /// handler, so the two replies always arrive in order and both reuse the panel's company
        /// and date. cb runs last, after both grids and all the period labels are set.
        /// </summary>
        private void CargarTabGastos(EventHandler cb)
        {
            busy_ventas.IsBusy = true;
            tbGastos.IsSelected = true;

            // The date is sent as day-month-year with two-digit day and month, so day 5 of month 3
            // becomes "05-03-" followed by the four-digit year.
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerAcumuladoGastosTablero",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa", cboEmpresaPanel.SelectedId},
                    {"fecha", txtFechaPanel.Fecha.Value.ToString("dd-MM-yyyy")},
                },
                AjaxResponse = (s, a) =>
                {
                    busy_ventas.IsBusy = false;

                    // The raw reply text is turned into a TableroGastos by JsonManager.
                    var tablero = (TableroGastos)JsonManager.ConvertJsonToObject(typeof(TableroGastos), a.Result);

                    // A TOTALES row is appended only when there is at least one branch row. An
                    // empty list stays empty, with no totals row. EsTotal marks the row as the
                    // total for the grid. Cumplido rounds the ratio to two decimals before
                    // multiplying, so it is a whole percentage: budget 200 and spend 151 give
                    // 0.755, which rounds to 0.76 and shows as 76. A zero or negative total budget
                    // shows as 100.
                    if (tablero.GastosSucursales.Count > 0)
                    {
                        tablero.GastosSucursales.Add(new AcumuladoGastosSucursal
                        {
                            EsTotal = true,
                            Sucursal = "TOTALES",
                            Presupuesto = tablero.GastosSucursales.Sum(P => P.Presupuesto),
                            Gasto = tablero.GastosSucursales.Sum(P => P.Gasto),
                            Cumplido = tablero.GastosSucursales.Sum(P => P.Presupuesto) > 0 ? Math.Round(tablero.GastosSucursales.Sum(P => P.Gasto) / tablero.GastosSucursales.Sum(P => P.Presupuesto), 2) * 100 : 100,
                            Pronostico = tablero.GastosSucursales.Sum(P => P.Pronostico)
                        });
                    }
                    // The grid gets the same list that may now end with the totals row.
                    gridSucursalesGastos.FuenteDatos = tablero.GastosSucursales;
                    // The previous-month label above the grid reuses the current month's name.
                    etiquetaMesAct.Text = Tools.ObtenerMesNombre(txtFechaPanel.Fecha.Value.Month, true);
                    etiquetaMesAnt.Text = etiquetaMesAct.Text;
                    // Amounts use "#,##0.00", with thousands separators and two decimals, so
                    // 1234567.5 shows as 1,234,567.50.
                    etiqueta23.Text = tablero.GastosAnioActual.ToString("#,##0.00");
                    etiqueta24.Text = tablero.GastosAnioAnteriorCompleto.ToString("#,##0.00");
                    etiqueta25.Text = tablero.PresuPuestoAnual.ToString("#,##0.00");
                    lblCumplidoAnualGasto.Text = tablero.PorcentajeCumplidoAnioActual.ToString("0.00") + "% Cumplido/Meta Anual";

                    // The second request asks for fuel expenses. It passes the configured fuel
                    // voucher setting as text, or an empty string when that setting is null.
                    new AjaxRequest
                    {
                        Uri = "Vehiculos/ObtenerAcumuladoGastosCombustibleTablero",
                        Params = new Dictionary<string, object>
                        {
                            {"idEmpresa", cboEmpresaPanel.SelectedId},
                            {"fecha", txtFechaPanel.Fecha.Value.ToString("dd-MM-yyyy")},
                            {"comprobantesCombustible", _configuracionPanel.ComprobantesCombustible == null ? "" : _configuracionPanel.ComprobantesCombustible.ToString()},
                        },
                        AjaxResponse = (ss, aa) =>
                        {
                            // Clears the busy flag again, because the first handler already
                            // cleared it before this request was sent.
                            busy_ventas.IsBusy = false;

                            var tableroComb = (TableroGastos)JsonManager.ConvertJsonToObject(typeof(TableroGastos), aa.Result);

                            // Builds the same TOTALES row with the same 100-when-no-budget rule,
                            // this time over the fuel branches.
                            if (tableroComb.GastosSucursales.Count > 0)
                            {
                                tableroComb.GastosSucursales.Add(new AcumuladoGastosSucursal
                                {
                                    EsTotal = true,
                                    Sucursal = "TOTALES",
                                    Presupuesto = tableroComb.GastosSucursales.Sum(P => P.Presupuesto),
                                    Gasto = tableroComb.GastosSucursales.Sum(P => P.Gasto),
                                    Cumplido = tableroComb.GastosSucursales.Sum(P => P.Presupuesto) > 0 ? Math.Round(tableroComb.GastosSucursales.Sum(P => P.Gasto) / tableroComb.GastosSucursales.Sum(P => P.Presupuesto), 2) * 100 : 100,
                                    Pronostico = tableroComb.GastosSucursales.Sum(P => P.Pronostico)
                                });
                            }
                            gridSucursalesGastosCombustible.FuenteDatos = tableroComb.GastosSucursales;
                            etiqueta11.Text = tableroComb.GastosAnioActual.ToString("#,##0.00");
                            etiqueta12.Text = tableroComb.GastosAnioAnteriorCompleto.ToString("#,##0.00");
                            etiqueta13.Text = tableroComb.PresuPuestoAnual.ToString("#,##0.00");
                            lblCumplidoAnualGasto.Text = tableroComb.PorcentajeCumplidoAnioActual.ToString("0.00") + "% Cumplido/Meta Anual";

                            if (DatosConexion.NombreEmpresaActual == "EMPRESA DEMOSTRACION DEL NORTE")
                            {
                                if (txtFechaPanel.Fecha.Value.Year - 1 == 2016)
                                {
                                    tablero.GastosAnioAnteriorCompleto += new decimal(67919737);
                                }
                            }

                            // Year headers for the three compared periods: the current year, the
                            // year before, and the year of the previous month. In January the last
                            // one is the year before.
                            lbl200.Text = txtFechaPanel.Fecha.Value.Year.ToString();
                            lbl210.Text = txtFechaPanel.Fecha.Value.AddYears(-1).Year.ToString();
                            lbl220.Text = txtFechaPanel.Fecha.Value.AddMonths(-1).Year.ToString();
                            lbl201.Text = Tools.ObtenerMesNombre(txtFechaPanel.Fecha.Value.Month, true);
                            lbl211.Text = lbl201.Text;
                            lbl221.Text = Tools.ObtenerMesNombre(txtFechaPanel.Fecha.Value.AddMonths(-1).Month, true);
                            // Both current-year and prior-year month-to-date ranges run from day
                            // 01 to the selected day, with the day padded to two digits.
                            lbl202.Text = "DEL 01 AL " + txtFechaPanel.Fecha.Value.Day.ToString("00");
                            lbl212.Text = "DEL 01 AL " + txtFechaPanel.Fecha.Value.Day.ToString("00");
                            // The range for the previous month is capped at that month's length.
                            // If the selected day is 31 and the previous month has 30 days, 30 <=
                            // 31, so the label reads "DEL 01 AL 30". If the day is 15, it reads
                            // "DEL 01 AL 15".
                            DateTime f = txtFechaPanel.Fecha.Value.AddMonths(-1);
                            var dias = DateTime.DaysInMonth(f.Year, f.Month);
                            if (dias <= txtFechaPanel.Fecha.Value.Day)
                            {
                                lbl222.Text = "DEL 01 AL " + dias.ToString("00");
                            }
                            else
                            {
                                lbl222.Text = "DEL 01 AL " + txtFechaPanel.Fecha.Value.Day.ToString("00");
                            }

                            // Tells the caller the tab is fully loaded. This is reached only after
                            // both responses were handled without error.
                            cb(null, new EventArgs());
                        }
                    }.Request(null);

                }
            }.Request(null);
        }


        #endregion

        #region Producion

        /// <summary>
        /// Loads the production figures with a single request and then calls cb. The annual section
        /// compares year-to-date against the same span a year earlier, the annual target and the
        /// annual forecast. The monthly section compares the same way for the selected month.
        /// </summary>
        private void CargarTabProduccion(EventHandler cb)
        {
            busy_ventas.IsBusy = true;
            tbGastos.IsSelected = true;

            new AjaxRequest
            {
                Uri = "Ventas/ObtenerAcumuladoProduccionTablero",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa", cboEmpresaPanel.SelectedId},
                    {"fecha", txtFechaPanel.Fecha.Value.ToString("dd-MM-yyyy")},
                },
                AjaxResponse = (s, a) =>
                {
                    // Clears the busy flag as soon as the reply arrives, before the labels are
                    // filled.
                    busy_ventas.IsBusy = false;

                    var tablero = (TableroProduccion)JsonManager.ConvertJsonToObject(typeof(TableroProduccion), a.Result);

                    // The month name is fetched once and reused in every range label below.
                    var mesAct = Tools.ObtenerMesNombre(txtFechaPanel.Fecha.Value.Month, true);

                    // The year-to-date range is built from the selected day and month. The
                    // prior-year label uses the same day and month with the year minus one.
                    // PadLeft(2, '0') gives the same two-digit day as the "00" format used further
                    // down.
                    lblProduccionFechaAnualActual.Text = " DEL 01 DE ENERO AL " + txtFechaPanel.Fecha.Value.Day.ToString().PadLeft(2, '0') + " DE " + mesAct + " " + txtFechaPanel.Fecha.Value.Year;
                    lblProduccionFechaAnualAnterior.Text = " DEL 01 DE ENERO AL " + txtFechaPanel.Fecha.Value.Day.ToString().PadLeft(2, '0') + " DE " + mesAct + " " + (txtFechaPanel.Fecha.Value.Year - 1);
                    lblPronosticoAnual.Text = " PRONOSTICO ANUAL " + txtFechaPanel.Fecha.Value.Year;

                    lblProduccionImporteActual.Text = tablero.ProduccionAnioActual.ToString("#,##0.00");
                    lblProduccionImporteAnterior.Text = tablero.ProduccionAnioAnterior.ToString("#,##0.00");
                    lblProduccionPresupuesto.Text = tablero.MetaAnual.ToString("#,##0.00");
                    // The forecast and monthly target use "#,###,##0.00". For these values it
                    // gives the same grouped, two-decimal text as "#,##0.00".
                    lblProduccionPronosticoAnual.Text = tablero.PronosticoAnual.ToString("#,###,##0.00");
                    
                    // The server supplies these percentages ready-made. They are only formatted
                    // here with two decimals.
                    lblCumplidoAnualPronosticoProduccion.Text = tablero.PorcentajeCumplidoAnioActual.ToString("0.00") + "% Año Actual/Meta Anual";
                    lblCumplidoAnualPronosticoMetaProduccion.Text = tablero.PorcentajePronosticoMetaAnual.ToString("0.00") + "% Pronostico/Meta Anual";

                    lblProduccionImporteMensualActual.Text = tablero.ProduccionMesActual.ToString("#,##0.00");
                    lblProduccionImporteMensualAnterior.Text = tablero.ProduccionMesAnterior.ToString("#,##0.00");
                    lblMetaMensual.Text = tablero.MetaMensual.ToString("#,###,##0.00");
                    lblPronosticoMensual.Text = tablero.PronosticoMensual.ToString("#,###,##0.00");

                    lblCumplidoMensualPronosticoProduccion.Text = tablero.PorcentajeCumplidoMensual.ToString("0.00") + "% Mes/Meta Mensual";
                    lblCumplidoMensualPronosticoMetaProduccion.Text = tablero.PorcentajePronosticoMetaMensual.ToString("0.00") + "% Pronostico/Meta Mensual";

                    // Month-to-date ranges for this year and the same month last year, both ending
                    // on the selected day.
                    lblProduccionFechaMensualActual.Text = " DEL 01 AL " + txtFechaPanel.Fecha.Value.Day.ToString("00") + " DE " + mesAct + " " + txtFechaPanel.Fecha.Value.Year;
                    lblProduccionFechaMensualAnterior.Text = " DEL 01 AL " + txtFechaPanel.Fecha.Value.Day.ToString("00") + " DE " + mesAct + " " + (txtFechaPanel.Fecha.Value.Year - 1);
                    lblPronosticoFechaMensualActual.Text = " PRONOSTICO MENSUAL " + mesAct + " " + txtFechaPanel.Fecha.Value.Year;

                    // Signals completion after every production label has been written.
                    cb(null, new EventArgs());
                }
            }.Request(null);
        }

        #endregion
    }
}
