/*
 * Group-footer format handlers for an annual income-statement report whose data source is a list
 * of dynamic rows. The company footer passes the rows for the current company to SumarAgrupado,
 * and the titles footer writes a result for each of the twelve months and for the current period
 * through FormatearCaja.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultadosAnual : DataDynamics.ActiveReports.ActiveReport
    {
        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            var listado = (List<dynamic>)DataSource;
            if (listado != null)
            {
                // Rows are matched on the integer value of txtEmpresaId, so that box must hold a
                // convertible id when this footer formats.
                SumarAgrupado("txtEmpresaImporte", gfEmpresa,
                               listado.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList(),
                               tipoRubroEstadoResultado.Empresa);
            }
        }

        private void gfTitulos_Format(object sender, EventArgs e)
        {
            var listado = (List<dynamic>)DataSource;
            if (listado != null)
            {
                // Runs months 1 to 12; the "0#" format pads to two digits, so 3 builds Importe03
                // and txtResultadoImporte03.
                for (var i = 1; i < 13; i++)
                {
                    decimal total = 0;
                    decimal subtotal = 0;
                    foreach (object item in listado)
                    {
                        // The month column is read by reflection, so a row lacking that property
                        // throws here.
                        var importe = Convert.ToDecimal(item.GetType().GetProperty("Importe" + i.ToString("0#")).GetValue(item, null));
                        // Each month's result is all other rows minus the naturaleza-1 rows, e.g.
                        // 500 − 200 = 300.
                        if (((dynamic)item).CuentaContableNaturaleza == 1)
                            subtotal = subtotal + importe;
                        else
                            total = total + importe;
                    }
                    FormatearCaja((TextBox)gfTitulos.Controls["txtResultadoImporte" + i.ToString("0#")], (total - subtotal));
                }

                // The current-period result counts only naturaleza 2 as the positive side, and
                // rows with any other value are left out.
                var utilidadEjericicio = listado.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.ImporteActual);
                var costoVenta = listado.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.ImporteActual);

                FormatearCaja((TextBox)gfTitulos.Controls["txtResultadoImporteActual"], utilidadEjericicio - costoVenta);
            }
        }
    }
}
