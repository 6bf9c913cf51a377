namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The detailed aging of the accounting payables portfolio (Contabilidad/ObtenerContabilidadAntiguedadSaldosCXP
    /// with Contenido 2, key rptContabilidadAntiguedadSaldosCXPDetalle): each invoice's balance, its days and its column:
    /// due, due tomorrow, in two to five days or later.</summary>
    public class rptContabilidadAntiguedadSaldosCXPDetalle : rptCatalogoColumnas
    {
        public rptContabilidadAntiguedadSaldosCXPDetalle()
            : base("No. Documentos:", "Clave|ProveedorClave|0.45", "Proveedor|ProveedorNombre|1.6", "Factura|Factura|0.7", "Fecha|FechaVencimiento|0.7|dd/MM/yyyy",
                "Días|DiasVencimiento|0.4", "Saldo|SaldoActual|0.8|#,##0.00", "Vencido|ImporteVencido|0.8|#,##0.00", "1 día|ImporteXVencer1|0.7|#,##0.00",
                "2 a 5|ImporteXVencer25|0.7|#,##0.00", "Más de 5|ImporteXVencerMas6|0.7|#,##0.00")
        {
        }
    }
}
