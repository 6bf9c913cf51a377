namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The prompt-payment aging of the accounting payables portfolio (Contabilidad/ObtenerContabilidadAntiguedadSaldosCXP
    /// with Contenido 3, key rptContabilidadAntiguedadSaldosCXPProntoPago): each invoice with a prompt-payment discount, its
    /// date, percentage and balance.</summary>
    public class rptContabilidadAntiguedadSaldosCXPProntoPago : rptCatalogoColumnas
    {
        public rptContabilidadAntiguedadSaldosCXPProntoPago()
            : base("No. Documentos:", "Clave|ProveedorClave|0.5", "Proveedor|ProveedorNombre|2.6", "Factura|Factura|1.0", "Fecha|FechaVencimiento|0.9|dd/MM/yyyy",
                "% Pronto pago|PorcentajeProntoPago|1.0|#,##0.00", "Saldo|SaldoActual|1.2|#,##0.00")
        {
        }
    }
}
