namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The expenses' verifier ("VERIFICADOR DE GASTOS") printed by Reportes/Visualizador after Tesoreria/ImprimirGasto
    /// (one expense, from 015 Tesoreria/Gastos) or Tesoreria/ObtenerGastos (the period's, from PopupImpresionGastos):
    /// Entidad "Gasto". One row per expense with its supplier, invoice and amounts.
    /// </summary>
    public class rptGasto : rptCatalogoColumnas
    {
        public rptGasto()
            : base("No. Gastos:",
                   "Clave|Clave|0.45",
                   "Fecha|Fecha|0.7|dd/MM/yyyy",
                   "Proveedor|Proveedor.Nombre|1.8",
                   "Factura|Factura|0.7",
                   "Subtotal|Subtotal|0.8|#,##0.00",
                   "IVA|Iva|0.7|#,##0.00",
                   "IVA Ret.|IvaRetenido|0.65|#,##0.00",
                   "ISR Ret.|IsrRetenido|0.65|#,##0.00",
                   "Total|Total|0.8|#,##0.00")
        {
        }
    }
}
