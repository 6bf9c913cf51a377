using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The month's production recosting, printed by Produccion/CalcularCostosContableyOperacionaldeProduccion (015
    /// RecosteoMensualContabledelaProduccion; Entidad "ReCosteoProduccionesMes", rows ProduccionUnitariaRecosteoParaReporte,
    /// one per product, each carrying the run's totals): per product its quantity, production cost and unit cost; at the end
    /// the action taken, the cost in accounting and in production, their difference and the unit cost it adds per kilo.
    /// </summary>
    public class rptReCosteoProduccionesMes : rptCatalogoColumnas
    {
        public rptReCosteoProduccionesMes()
            : base("No. Productos:",
                   "Empresa|EmpresaClaveNombre|1.3",
                   "Sucursal|SucursalClaveNombre|1.2",
                   "Clave|ClaveProducto|0.7",
                   "Producto|NombreProducto|2.0",
                   "Cantidad|Cantidad|0.8|#,##0.00",
                   "Costo producción|TotalImporte|1.0|#,##0.00",
                   "Costo unitario|CostoUnitarioDetalle|0.8|#,##0.00")
        {
            this.groupFooter1.Height = 0.45F;
            string[] pie = { "Acción|AcciondelRecosteo", "Contabilidad|CostoenContabilidad", "Producción|CostoenProduccion",
                             "Diferencia|Diferencia", "Costo por kilo|CostoUnitario" };
            for (int i = 0; i < pie.Length; i++)
            {
                string[] partes = pie[i].Split('|');
                this.groupFooter1.Controls.Add(new Label
                {
                    Name = "lblPie" + i, Text = partes[0], Left = 0.02F + i * 1.6F, Top = 0.24F, Width = 0.8F, Height = 0.17F,
                    Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold"
                });
                this.groupFooter1.Controls.Add(new TextBox
                {
                    Name = "txtPie" + i, DataField = partes[1], Left = 0.84F + i * 1.6F, Top = 0.24F, Width = 0.76F, Height = 0.17F,
                    Style = "font-family: Arial; font-size: 7pt"
                });
            }
        }
    }
}
