/*
 * Builds the group footer totals of the income statement report from the report's data source,
 * keeping only rows whose company and branch match the group's hidden text boxes. For both the
 * Importe and ImporteActual columns it shows the net result and that result as a percentage of
 * _totalVentas or _totalVentasActual, which are set outside this method.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultados : DataDynamics.ActiveReports.ActiveReport
    {
        #region agrupacion

        void groupFooter1_Format(object sender, EventArgs e)
        {
            if (DataSource != null)
            {
                // The cast throws if DataSource is not a List<dynamic>.
                var list = (List<dynamic>)DataSource;
                if (list.Count > 0)
                {
                    // Rows of nature 2 are summed as income and rows of nature 1 as deductions;
                    // the net is income minus deductions.
                    decimal totalImporte = list.Where(f => f.CuentaContableNaturaleza == 2 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => (decimal)f.Importe);
                    decimal totalDescuentos = list.Where(f => f.CuentaContableNaturaleza == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => (decimal)f.Importe);
                    decimal totalImporteActual = list.Where(f => f.CuentaContableNaturaleza == 2 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => (decimal)f.ImporteActual);
                    decimal totalDescuentosActual = list.Where(f => f.CuentaContableNaturaleza == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => (decimal)f.ImporteActual);
                    // A zero sales total yields 0 and avoids a division by zero; e.g. 500 income,
                    // 100 deductions and 1000 sales give 40.
                    decimal porcentaje = _totalVentas == 0 ? 0 : ((totalImporte - totalDescuentos) * 100) / _totalVentas;
                    decimal porcentajeActual = _totalVentasActual == 0 ? 0 : ((totalImporteActual - totalDescuentosActual) * 100) / _totalVentasActual;
                    var FormatoP = new List<decimal>() { porcentaje, porcentajeActual };
                    FormatosCajasPorcentaje(FormatoP, new List<DataDynamics.ActiveReports.TextBox>() { txtTotalPorcentaje, txtTotalPorcentajeActual });
                    var Formato = new List<decimal>() { totalImporte - totalDescuentos, totalImporteActual - totalDescuentosActual };
                    FormatosCajas(Formato, new List<DataDynamics.ActiveReports.TextBox>() { txtResultadoImporte, txtResultadoActualImporte });
                }
            }
            // Visibility is applied even when there is no data.
            this.txtTotalPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
            this.txtTotalPorcentajeActual.Visible = !_parametros.NoMostrarPorcentajes;
            MostrarOcultarColumnas();
        }

        #endregion
    }
}
