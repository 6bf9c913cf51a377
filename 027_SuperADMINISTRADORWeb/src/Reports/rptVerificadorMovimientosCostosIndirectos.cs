namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The verifier of the direct and indirect cost movements, printed by ReportesController.VisualizadorSL (Entidad
    /// "VerificadorMovimientosCostosIndirectos"; rows: CostoDirectosIndirectosMovimientoDetalle as
    /// ServiciosCostoDirectosIndirectosMovimientoDetalle.ObtenerListaMovimientosCostosIndirectosParametros fills them,
    /// from Produccion/GenerarImpresiondeVerificadordeCostosIndirectos): per cost its amount, the amount taken to cost
    /// and the balance; in the detailed content also the movement's number, date, supplier and expense.
    /// </summary>
    public class rptVerificadorMovimientosCostosIndirectos : rptCatalogoColumnas
    {
        public rptVerificadorMovimientosCostosIndirectos()
            : base("No. Movimientos:",
                   "Emp.|Empresa.Clave|0.35",
                   "Suc.|Sucursal.Clave|0.35",
                   "Costo|CostoDirectoIndirecto.Nombre|1.4",
                   "Número|Clave|0.5",
                   "Fecha|Fecha|0.7|dd/MM/yyyy",
                   "Proveedor|Proveedor.Nombre|1.3",
                   "Gasto|DescripcionGasto|1.2",
                   "Importe|Importe|0.7|#,##0.00",
                   "Aplicado|ImporteACosto|0.7|#,##0.00",
                   "Saldo|Saldo|0.7|#,##0.00")
        {
        }
    }
}
