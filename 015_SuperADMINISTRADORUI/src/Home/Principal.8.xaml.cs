/*
 * Loads the data for two dashboard tabs of the Principal page and a global panel configuration,
 * each through an AjaxRequest whose response callback deserializes JSON, updates the page and then
 * calls the caller's callback. The selected company (cboEmpresaPanel) and cut-off date
 * (txtFechaPanel.Fecha) drive every request and every label, and Fecha is read through .Value with
 * no null check. ObtenerConfiguracionPanel sets the shared _configuracionPanel field, which
 * CargarTabVentas reads without a null check. The configuration should therefore be loaded before
 * the sales tab. Each loader returns as soon as the request is sent; the passed callback runs only
 * after the response has been applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        /// <summary>
        /// Fills the accounts-receivable tab. Labels get dated captions with zero amounts first, so
        /// stale figures from an earlier date or company are not shown while the request is
        /// pending. The grid also gets an empty ListaTotalesCartera for the same reason.
        /// </summary>
        private void CargarTabCXC(EventHandler cb)
        {
            this.busy_cxc.IsBusy = true;
            this.tbCxc.IsSelected = true;
            this.gridCartera.FuenteDatos = new ListaTotalesCartera();
            this.lblEtiquetaCartera.Text = string.Format("CARTERA AL {0} DE {1} {2}",
                   this.txtFechaPanel.Fecha.Value.Day,
                   Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month,true),
                   this.txtFechaPanel.Fecha.Value.Year);

            this.lblTotalCartera.Text = "TOTAL CARTERA: 0.00";
            this.lblCobranzaAnioActual.Text = string.Format("CARTERA AL {0} DE {1} {2}:  0.00",
                  this.txtFechaPanel.Fecha.Value.Day,
                  Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true),
                  this.txtFechaPanel.Fecha.Value.Year);

            this.lblCobranzaAnioAnterior.Text = string.Format("CARTERA AL {0} DE {1} {2}:  0.00",
                   this.txtFechaPanel.Fecha.Value.Day,
                   Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true),
                   this.txtFechaPanel.Fecha.Value.Year - 1);

            this.lblCanual1.Text = string.Format(" AL {0} DE {1} {2}", this.txtFechaPanel.Fecha.Value.Day,
                   Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true),
                   this.txtFechaPanel.Fecha.Value.Year);
            this.lblCanual2.Text = string.Format(" AL {0} DE {1} {2}", this.txtFechaPanel.Fecha.Value.Day,
                   Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true),
                   this.txtFechaPanel.Fecha.Value.Year - 1);
            this.lblCanual1Im.Text = "0.00";
            this.lblCanual2Im.Text = "0.00";
            this.lblProCobAnualIm.Text = "0.00";

            this.lblCobranzaMesActualAnioActual.Text = string.Format(" DEL 01 AL {0} DE {1} {2}", this.txtFechaPanel.Fecha.Value.Day,
                  Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true),
                   this.txtFechaPanel.Fecha.Value.Year);

            // Caps the previous-month range at that month's length when the selected day does not
            // exist in it. For example, a cut-off of 31 March gives February, whose 28 days are
            // fewer than 31, so the caption reads "DEL 01 AL 28" for February. A cut-off of 15
            // March keeps day 15.
            if (DateTime.DaysInMonth(this.txtFechaPanel.Fecha.Value.AddMonths(-1).Year, this.txtFechaPanel.Fecha.Value.AddMonths(-1).Month) < this.txtFechaPanel.Fecha.Value.Day)
            {
                this.lblCobranzaMesAnteriorAnioActual.Text = string.Format(" DEL 01 AL {0} DE {1} {2}",
                     DateTime.DaysInMonth(this.txtFechaPanel.Fecha.Value.AddMonths(-1).Year, this.txtFechaPanel.Fecha.Value.AddMonths(-1).Month),
                     Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.AddMonths(-1).Month, true),
                      this.txtFechaPanel.Fecha.Value.AddMonths(-1).Year);
            }
            else
            {
                this.lblCobranzaMesAnteriorAnioActual.Text = string.Format(" DEL 01 AL {0} DE {1} {2}", this.txtFechaPanel.Fecha.Value.Day,
                     Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.AddMonths(-1).Month, true),
                     this.txtFechaPanel.Fecha.Value.AddMonths(-1).Year);
            }

            this.lblCobranzaMesActualAnioAnterior.Text = string.Format(" DEL 01 AL {0} DE {1} {2}", this.txtFechaPanel.Fecha.Value.Day,
                Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true),
                 this.txtFechaPanel.Fecha.Value.Year - 1);


            // The request carries both the company key and its id, plus the date as dd-MM-yyyy.
            // The URI is relative, so AjaxRequest resolves the server base.
            AjaxRequest _request;
            Dictionary<string, object> _params;
            _request = new AjaxRequest();
            _request.Uri = "CuentasPorCobrar/ObtenerTableroCXC";
            _params = new Dictionary<string, object>();
            _params.Add("claveEmpresa", this.cboEmpresaPanel.SelectedItem.Clave);


            _params.Add("fechaAl", this.txtFechaPanel.Fecha.Value.ToString("dd-MM-yyyy"));
            _params.Add("idEmpresa", this.cboEmpresaPanel.SelectedId);
            _request.Params = _params;
            _request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                // Runs when the response arrives. The busy indicator is cleared before
                // deserializing, so it is already off if conversion of a.Result throws.
                this.busy_cxc.IsBusy = false;
                TableroCXC info = (TableroCXC)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(TableroCXC), a.Result);

                ListaTotalesCartera totales = new ListaTotalesCartera(),
                    porcen = new ListaTotalesCartera();

                // The grid gets two rows: the first holds the aging-bucket balances and the
                // second, flagged EsTotales, reuses the same four columns for the percentages
                // Porcentaje1–4.
                totales.Add(new TotalesCartera()
                {
                    Saldo030 = info.Saldo030,
                    Saldo3160 = info.Saldo3160,
                    Saldo6190 = info.Saldo6190,
                    Saldo91 = info.Saldo91
                });

                totales.Add(new TotalesCartera()
                {
                    EsTotales = true,
                    Saldo030 = info.Porcentaje1,
                    Saldo3160 = info.Porcentaje2,
                    Saldo6190 = info.Porcentaje3,
                    Saldo91 = info.Porcentaje4
                });

                this.lblEtiquetaCartera.Text = string.Format("CARTERA AL {0} DE {1} {2}",
                   this.txtFechaPanel.Fecha.Value.Day,
                   Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true),
                   this.txtFechaPanel.Fecha.Value.Year);

                // Labels now show the current balance (SaldoFecha) and the same date one year
                // earlier (SaldoFechaAnioAnterior), formatted with thousands separators and two
                // decimals.
                this.lblTotalCartera.Text = "TOTAL CARTERA: " + info.SaldoFecha.ToString("#,##0.00");
                this.lblCobranzaAnioActual.Text = string.Format("CARTERA AL {0} DE {1} {2}:  ",
                    this.txtFechaPanel.Fecha.Value.Day,
                    Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true),
                    this.txtFechaPanel.Fecha.Value.Year) + info.SaldoFecha.ToString("#,##0.00");

                this.lblCobranzaAnioAnterior.Text = string.Format("CARTERA AL {0} DE {1} {2}:  ",
                  this.txtFechaPanel.Fecha.Value.Day,
                  Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true),
                  this.txtFechaPanel.Fecha.Value.Year - 1) + info.SaldoFechaAnioAnterior.ToString("#,##0.00");


                this.gridCartera.FuenteDatos = totales;

                this.lblCanual1Im.Text = info.CobranzaAnioActual.ToString("#,##0.00");
                this.lblCanual2Im.Text = info.CobranzaAnioAnterior.ToString("#,##0.00");


                // Annualizes this year's collections by the number of elapsed months. For example,
                // 600,000 collected by April (month 4) gives 600,000 / 4 * 12 = 1,800,000. A
                // non-positive amount shows 0.00.
                if (info.CobranzaAnioActual > 0)
                {
                    this.lblProCobAnualIm.Text = Math.Round(info.CobranzaAnioActual / this.txtFechaPanel.Fecha.Value.Month * 12, 2).ToString("#,##0.00");
                }
                else
                {
                    this.lblProCobAnualIm.Text = "0.00";
                }


                this.lblCCobranzaMesActualAnioActual.Text = info.CobranzaMesActualAnioActual.ToString("#,##0.00");
                this.lblCCobranzaMesAnteriorAnioActual.Text = info.CobranzaMesAnteriorAnioActual.ToString("#,##0.00");
                this.lblCCobranzaMesActualAnioAnterior.Text = info.CobranzaMesActualAnioAnterior.ToString("#,##0.00");
                // Projects the month's collections from the elapsed days. For example, 100,000 by
                // day 10 of a 30-day month gives 100,000 / 10 * 30 = 300,000.
                this.lblPronosCobranza.Text = Math.Round(info.CobranzaMesActualAnioActual / this.txtFechaPanel.Fecha.Value.Day * DateTime.DaysInMonth(this.txtFechaPanel.Fecha.Value.Year, this.txtFechaPanel.Fecha.Value.Month), 2).ToString("#,##0.00");
                // The caller's callback fires only after every label and the grid are filled, so
                // chained loads can rely on this tab being complete.
                cb(null, new EventArgs());
            };
            _request.Request();
            return;
        }

        /// <summary>
        /// Fills the sales tab. It switches the info panel to its first tab and sends the company,
        /// the date and the sellers to exclude taken from _configuracionPanel.
        /// </summary>
        private void CargarTabVentas(EventHandler cb)
        {
            this.tabPanelInfoEmp.SelectedIndex = 0;
            this.busy_ventas.IsBusy = true;
            AjaxRequest _request;
            Dictionary<string, object> _params;
            _request = new AjaxRequest();
            _request.Uri = "Ventas/ObtenerAcumuladoVentasTablero";
            _params = new Dictionary<string, object>();
            _params.Add("idEmpresa", this.cboEmpresaPanel.SelectedId);
            _params.Add("fecha", this.txtFechaPanel.Fecha.Value.ToString("dd-MM-yyyy"));
            // A null exclusion list is sent as an empty string rather than being omitted.
            _params.Add("vendedoresExcluir", _configuracionPanel.VendedoresExcluir ?? "");


            _request.Params = _params;
            _request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                this.busy_ventas.IsBusy = false;
                TableroVentas vent = (TableroVentas)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(TableroVentas), a.Result);
                // A TOTALES row is appended only when the list has rows. Presupuesto, Venta and
                // Pronostico are column sums. Cumplido is Venta/Presupuesto rounded to two
                // decimals and then multiplied by 100, so 850 against 1,000 gives 0.85 and then
                // 85. A zero budget total yields 100.
                if (vent.VentasSucursales.Count > 0)
                {
                    vent.VentasSucursales.Add(new AcumuladoVentasSucursal
                    {
                        EsTotal = true,
                        Sucursal = "TOTALES",
                        Presupuesto = vent.VentasSucursales.Sum(P => P.Presupuesto),
                        Venta = vent.VentasSucursales.Sum(P => P.Venta),
                        Cumplido = vent.VentasSucursales.Sum(P => P.Presupuesto) > 0 ? Math.Round(vent.VentasSucursales.Sum(P => P.Venta) / vent.VentasSucursales.Sum(P => P.Presupuesto), 2) * 100 : 100,
                        Pronostico = vent.VentasSucursales.Sum(P => P.Pronostico)
                    });
                }

                // Same totals rule as for branches, applied to the per-seller list before both
                // lists are bound to their grids.
                if (vent.VentasVendedores.Count > 0)
                {
                    vent.VentasVendedores.Add(new AcumuladoVentasVendedor
                    {
                        EsTotal = true,
                        Vendedor = "TOTALES",
                        Presupuesto = vent.VentasVendedores.Sum(P => P.Presupuesto),
                        Venta = vent.VentasVendedores.Sum(P => P.Venta),
                        Cumplido = vent.VentasVendedores.Sum(P => P.Presupuesto) > 0 ? Math.Round(vent.VentasVendedores.Sum(P => P.Venta) / vent.VentasVendedores.Sum(P => P.Presupuesto), 2) * 100 : 100,
                        Pronostico = vent.VentasVendedores.Sum(P => P.Pronostico)
                    });
                }
                gridSucursales.FuenteDatos = vent.VentasSucursales;
                gridVendedores.FuenteDatos = vent.VentasVendedores;


                #region VENTAS

                this.lblVADiaAnioActual.Text = this.txtFechaPanel.Fecha.Value.Day.ToString("00");
                this.lblVADiaAnioAnterior.Text = lblVADiaAnioActual.Text;
                this.lblVAanioActual.Text = this.txtFechaPanel.Fecha.Value.Year.ToString();
                this.lblVAanioAnterior.Text = (this.txtFechaPanel.Fecha.Value.Year - 1).ToString();
                // When the current company name equals this literal and the previous year is 2016,
                // a fixed amount is added to the previous full-year sales before it is displayed.
                if (DatosConexion.NombreEmpresaActual == "COMERCIAL MODELO LTDA")
                {
                    if (this.txtFechaPanel.Fecha.Value.Year - 1 == 2016)
                    {
                        vent.VentasAnioAnteriorCompleto += 67919737;
                    }
                }
                this.lblVAmesActual.Text = Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true);
                this.lblVAmesAnterior.Text = lblVAmesActual.Text;
                this.lblVAImporteActual.Text = vent.VentasAnioActual.ToString("#,##0.00");
                this.lblVAImporteAnterior.Text = vent.VentasAnioAnteriorCompleto.ToString("#,##0.00");
                this.lblVAPresupuesto.Text = vent.PresuPuestoAnual.ToString("#,##0.00");
                this.lblCumplidoAnual.Text = vent.PorcentajeCumplidoAnioActual.ToString("0.00") + "% Cumplido/Meta Anual";

                // Annual sales projection from elapsed months, e.g. 400,000 by month 4 gives
                // 1,200,000. The ratio of actual to this projection therefore equals Month/12
                // (4/12 gives 33.33%). The label is cleared when the projection is not positive.
                decimal pronosticoanualapoyo = vent.VentasAnioActual / this.txtFechaPanel.Fecha.Value.Month * 12;
                if (pronosticoanualapoyo > 0)
                {
                    this.lblCumplidoAnualPronostico.Text = Math.Round((vent.VentasAnioActual / pronosticoanualapoyo) * 100, 2).ToString("#,##0.00") + "% Cumplido/Pronóstico";
                }
                else
                {
                    this.lblCumplidoAnualPronostico.Text = "";
                }

                // Column headers for the current year, the previous year and the year of the
                // previous month. The last differs from the current year only in January, where
                // AddMonths(-1) moves into December of the prior year.
                this.lbl200.Text = this.txtFechaPanel.Fecha.Value.Year.ToString();
                this.lbl210.Text = this.txtFechaPanel.Fecha.Value.AddYears(-1).Year.ToString();
                this.lbl220.Text = this.txtFechaPanel.Fecha.Value.AddMonths(-1).Year.ToString();

                this.lbl201.Text = Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true);
                this.lbl211.Text = lbl201.Text;
                this.lbl221.Text = Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.AddMonths(-1).Month, true);


                this.lbl202.Text = "DEL 01 AL " + this.txtFechaPanel.Fecha.Value.Day.ToString("00");
                this.lbl212.Text = "DEL 01 AL " + this.txtFechaPanel.Fecha.Value.Day.ToString("00");

                DateTime fechamesanterior = this.txtFechaPanel.Fecha.Value.AddMonths(-1);
                int diasmesanterior = DateTime.DaysInMonth(fechamesanterior.Year, fechamesanterior.Month);

                // Same month-length cap as in the receivables tab, here with <=. An equal day
                // count produces the same text either way.
                if (diasmesanterior <= this.txtFechaPanel.Fecha.Value.Day)
                {
                    this.lbl222.Text = "DEL 01 AL " + diasmesanterior.ToString("00");
                }
                else
                {
                    this.lbl222.Text = "DEL 01 AL " + this.txtFechaPanel.Fecha.Value.Day.ToString("00");
                }


                this.lbl203.Text = vent.VentasMesActual.ToString("#,##0.00");
                this.lbl213.Text = vent.VentasAnioAnterior.ToString("#,##0.00");
                this.lbl223.Text = vent.VentasMesAnterior.ToString("#,##0.00");
                this.lbl233.Text = vent.PresupuestoMensual.ToString("#,##0.00");
                this.lblCumplidoMensual.Text = vent.PorcentajeCumplidoMensual.ToString("0.00") + "% Cumplido/Meta Mensual";

                // Monthly projection is month-to-date sales / day * days in month, e.g. 50,000 by
                // day 10 of a 31-day month gives 155,000. This branch has no else, so a
                // non-positive projection leaves the label's earlier text in place.
                decimal pronosticomensual = vent.VentasMesActual / this.txtFechaPanel.Fecha.Value.Day * DateTime.DaysInMonth(this.txtFechaPanel.Fecha.Value.Year, this.txtFechaPanel.Fecha.Value.Month);
                if (pronosticomensual > 0)
                {
                    this.lblCumplidoMensualPronostico.Text = Math.Round((vent.VentasMesActual / pronosticomensual) * 100, 2).ToString("#,##0.00") + "% Cumplido/Pronóstico";
                }

                this.lblVaPronosticoAnual.Text = pronosticoanualapoyo.ToString("#,##0.00");
                this.lbl243.Text = pronosticomensual.ToString("#,##0.00");

                this.lbl7777.Text = string.Format("Pronóstico MENSUAL {0} {1}",
                    Tools.ObtenerMesNombre(this.txtFechaPanel.Fecha.Value.Month, true),
                    this.txtFechaPanel.Fecha.Value.Year.ToString());

                #endregion

                // The callback runs after every grid and label of the sales tab is updated.
                cb(null, new EventArgs());
            };
            _request.Request();
        }

        /// <summary>
        /// Loads the global panel configuration into _configuracionPanel and then calls cb. The
        /// handler is attached with += to a new request, so only this delegate is involved.
        /// </summary>
        private void ObtenerConfiguracionPanel(EventHandler cb)
        {
            AjaxRequest _request;
            _request = new AjaxRequest();
            _request.Uri = "Crm/ObtenerConfiguracionPanelGlobal";
            _request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                // A null or empty response yields a default ConfiguracionPanelInformacionGlobal.
                // After the callback the field is never null, which CargarTabVentas relies on.
                if (!string.IsNullOrEmpty(a.Result))
                {
                    _configuracionPanel = (ConfiguracionPanelInformacionGlobal)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ConfiguracionPanelInformacionGlobal), a.Result);
                }
                else
                {
                    _configuracionPanel = new ConfiguracionPanelInformacionGlobal();
                }
                cb(null, new EventArgs());
            };
            _request.Request();
        }
    }
}
