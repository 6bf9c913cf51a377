namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The verifier of the VAT recovery (report key "RecuperacionIVAConta", Contabilidad/GuardarParametrosVerificadorRecuperacionIva,
    /// 015 RecuperacionIVA): each supplier's invoice of the entries' VAT recovery lines with its entry, account, subtotal,
    /// VAT, rate and total.
    /// </summary>
    public class rptRecuperacionIVAConta : rptCatalogoColumnas
    {
        public rptRecuperacionIVAConta()
            : base("No. Facturas:",
                   "Póliza|TipoPoliza|0.35",
                   "Núm.|Folio|0.45",
                   "Cuenta|CuentaContable|0.9",
                   "RFC|Rfc|1.05",
                   "Proveedor|Nombre|1.45",
                   "Factura|Factura|0.8",
                   "Subtotal|SubtotalTotal|0.8",
                   "I.V.A.|Iva|0.7",
                   "Tasa|Tasa|0.35",
                   "Total|Total|0.8")
        {
        }
    }
}
