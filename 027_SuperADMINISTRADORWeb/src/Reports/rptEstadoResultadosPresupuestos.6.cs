/*
 * Fills the group footer of the budget income statement for the company and branch held in
 * txtEmpresaId and txtSucursalId. It sums data-source rows by account nature (2 against 1) to get
 * a net result for the period and current amounts, shows each result as a percentage of the stored
 * sales totals, and compares it with the period and accumulated budgets. The values go to
 * FormatosCajasPorcentaje and FormatosCajas in the same order as their text boxes. Then the
 * visibility of the percentage boxes is set and MostrarOcultarColumnas is called, even when there
 * is no data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptEstadoResultadosPresupuestos.
	/// </summary>
	public partial class rptEstadoResultadosPresupuestos : DataDynamics.ActiveReports.ActiveReport 
    {
        /// <summary>
        /// Runs each time the footer is formatted; every query scans the whole data source and
        /// keeps only the rows whose EmpresaId and SucursalId equal the footer's text box values.
        /// </summary>
        private void groupFooter1_Format(object sender, System.EventArgs e)
        {
            if (this.DataSource != null)
            {
                // The cast needs DataSource to be a List<dynamic>; any other type makes it throw
                // an InvalidCastException.
                List<dynamic> datos = (List<dynamic>)this.DataSource;
                if (datos.Count > 0)
                {
                    decimal cuentasAcreedoras;
                    // Outside comparative mode the four result sums stay zero, so the result and
                    // percentage boxes show zero while the budget figures below are still
                    // computed.
                    if (!_parametros.esComparativo)
                        cuentasAcreedoras = 0;
                    else
                        cuentasAcreedoras = datos
                            .Where(f => f.CuentaContableNaturaleza == 2 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                            f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                            .Sum(f => (decimal)f.Importe);

                    decimal cuentasDeudoras;
                    if (!_parametros.esComparativo)
                        cuentasDeudoras = 0;
                    else
                        cuentasDeudoras = datos
                            .Where(f => f.CuentaContableNaturaleza == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                            f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                            .Sum(f => (decimal)f.Importe);

                    decimal cuentasAcreedorasActual;
                    if (!_parametros.esComparativo)
                        cuentasAcreedorasActual = 0;
                    else
                        cuentasAcreedorasActual = datos
                            .Where(f => f.CuentaContableNaturaleza == 2 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                            f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                            .Sum(f => (decimal)f.ImporteActual);

                    decimal cuentasDeudorasActual;
                    if (!_parametros.esComparativo)
                        cuentasDeudorasActual = 0;
                    else
                        cuentasDeudorasActual = datos
                            .Where(f => f.CuentaContableNaturaleza == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                            f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                            .Sum(f => (decimal)f.ImporteActual);

                    // The net result is the nature-2 total minus the nature-1 total, times 100,
                    // divided by the sales total; a zero sales total gives 0 instead of a division
                    // by zero. Example: 1500 − 1000 = 500, and with _totalVentas 2000 the
                    // percentage is 25.
                    decimal porcentaje = _totalVentas == 0 ? 0 : ((cuentasAcreedoras - cuentasDeudoras) * 100 / _totalVentas);
                    decimal porcentajeActual = _totalVentasActual == 0 ? 0 : ((cuentasAcreedorasActual - cuentasDeudorasActual) * 100 / _totalVentasActual);

                    List<decimal> formatosPorcentajes = new List<decimal> { porcentaje, porcentajeActual };
                    FormatosCajasPorcentaje(formatosPorcentajes, new List<TextBox>(new TextBox[] { this.txtTotalPorcentaje
                            , this.txtTotalPorcentajeActual
                        }));

                    // Index 0 holds the period net result and index 1 the current one; the budget
                    // variances below read them back by index, so this order must stay.
                    List<decimal> importes = new List<decimal>() { 
                        cuentasAcreedoras - cuentasDeudoras,
                        cuentasAcreedorasActual - cuentasDeudorasActual
                    };

                    decimal presupuestoAcreedoras = datos
                        .Where(f => f.CuentaContableNaturaleza == 2 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                        f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                        .Sum(f => (decimal)f.Presupuesto);

                    decimal presupuestoDeudoras = datos
                        .Where(f => f.CuentaContableNaturaleza == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                        f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                        .Sum(f => (decimal)f.Presupuesto);

                    decimal presupuestoAcumuladoAcreedoras = datos
                        .Where(f => f.CuentaContableNaturaleza == 2 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                        f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                        .Sum(f => (decimal)f.PresupuestoAcumulado);

                    decimal presupuestoAcumuladoDeudoras = datos
                        .Where(f => f.CuentaContableNaturaleza == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                        f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                        .Sum(f => (decimal)f.PresupuestoAcumulado);

                    importes.Add(presupuestoAcreedoras - presupuestoDeudoras);
                    // The variance is the budget net minus the real net, and it is only computed
                    // in comparative mode; for example, a budget net of 800 against importes[0] of
                    // 500 gives 300.
                    importes.Add(_parametros.esComparativo ? presupuestoAcreedoras - presupuestoDeudoras - importes[0] : 0);
                    importes.Add(presupuestoAcumuladoAcreedoras - presupuestoAcumuladoDeudoras);
                    // The accumulated budget variance is measured against the current result at
                    // index 1, not the period result.
                    importes.Add(_parametros.esComparativo ? presupuestoAcumuladoAcreedoras - presupuestoAcumuladoDeudoras - importes[1] : 0);

                    // The six amounts map to these boxes by position: the two results, then budget
                    // and variance for the period, then budget and variance for the accumulated
                    // figures.
                    FormatosCajas(importes, new List<TextBox>(new TextBox[] { this.txtResultadoImporte
                            , this.txtResultadoActualImporte
                            , this.txtResultadoImportePresupuesto
                            , this.txtResultadoImporteVariacion
                            , this.txtResultadoActualImportePresupuesto
                            , this.txtResultadoActualImporteVariacion
                        }));
                }
            }

            // This runs whether or not there was data, so the flag sets the percentage boxes'
            // visibility in every footer.
            this.txtTotalPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
            this.txtTotalPorcentajeActual.Visible = !_parametros.NoMostrarPorcentajes;

            MostrarOcultarColumnas();
        }

	}
}
