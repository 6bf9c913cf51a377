namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The expenses' basic list printed by Reportes/Visualizador after Tesoreria/ObtenerGastos when the print's content
    /// is "Basico" (015 PopupImpresionGastos): Entidad "GastoBasico". One row per expense: key, date, supplier, invoice, total.
    /// </summary>
    public class rptGastoBasico : rptCatalogoColumnas
    {
        public rptGastoBasico()
            : base("No. Gastos:",
                   "Clave|Clave|0.5",
                   "Fecha|Fecha|0.8|dd/MM/yyyy",
                   "Proveedor|Proveedor.Nombre|3.0",
                   "Factura|Factura|1.2",
                   "Total|Total|1.0|#,##0.00")
        {
        }
    }
}
