/*
 * Computes sales totals each time a group header is formatted, and sets the month labels and the
 * visibility of the percentage columns. Rows are read from the report's DataSource as dynamic
 * objects. The totals are stored in _totalVentas and _totalVentasActual on the report instance, so
 * they keep their values until a later header recalculates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultadosPresupuestos : ActiveReport
    {
        private void groupHeader1_Format(object sender, EventArgs e)
        {
            // If DataSource is null, nothing below runs, including the visibility changes. An
            // empty list skips the totals but still applies visibility.
            List<object> datos = (List<object>)this.DataSource;
            List<object> datoos = new List<object>();
            if (datos != null)
            {
                if (datos.Count > 0)
                {
                    decimal importeP = 0;
                    decimal importeI = 0;

                    // With Orden 1, only sales rows whose company and branch match this header's
                    // text boxes count; otherwise every sales row counts.
                    if (_parametros.Orden == 1)
                    {
                        datoos = datos.Where(f => Convert.ToBoolean(((dynamic)f).CuentaContableEsVenta) && ((dynamic)f).EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && ((dynamic)f).SucursalId == Convert.ToInt32(txtSucursalId.Value)).ToList();
                    }
                    else
                    {
                        datoos = datos.Where(f => Convert.ToBoolean(((dynamic)f).CuentaContableEsVenta)).ToList();
                    }

                    // Each total is nature 2 sums minus nature 1 sums; for example, 1000 and 150
                    // give 850.
                    importeP = datoos.Where(f => ((dynamic)f).CuentaContableNaturaleza == 1).Sum(f => (decimal)((dynamic)f).Importe);
                    importeI = datoos.Where(f => ((dynamic)f).CuentaContableNaturaleza == 2).Sum(f => (decimal)((dynamic)f).Importe);

                    this._totalVentas = importeI - importeP;

                    importeP = datoos.Where(f => ((dynamic)f).CuentaContableNaturaleza == 1).Sum(f => (decimal)((dynamic)f).ImporteActual);
                    importeI = datoos.Where(f => ((dynamic)f).CuentaContableNaturaleza == 2).Sum(f => (decimal)((dynamic)f).ImporteActual);

                    this._totalVentasActual = importeI - importeP;

                    string mesInicio = VelleLio.Base.Utils.Tools.ObtenerMesNombre(_parametros.FechaInicio, false);
                    string mesFin = VelleLio.Base.Utils.Tools.ObtenerMesNombre(_parametros.FechaFin, false);
                    this.txtMesPeriodo.Value = _parametros.FechaInicio == _parametros.FechaFin ? string.Format("{0}", mesInicio) : string.Format("{0} - {1}", mesInicio, mesFin);
                    // This label always starts in January; only when FechaInicio and FechaFin are
                    // both 1 does it show "Enero" alone.
                    this.txtMesActual.Value = _parametros.FechaInicio == 1 && _parametros.FechaFin == 1 ? string.Format("Enero") : string.Format("{0} - {1}", "Enero", mesFin);
                }

                textBox30.Visible = !_parametros.NoMostrarPorcentajes;
                textBox31.Visible = !_parametros.NoMostrarPorcentajes;

                MostrarOcultarColumnas();
            }
        }
    }
}
