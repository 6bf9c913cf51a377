namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The payments' tax audit (CuentasPorCobrar/ImprimirAuditoriaPagosImpuestos, key AuditoriaPagosImpuestos): a line per
    /// paid invoice with its payment and the paid amount split at 8%, 16%, rate 0 and exempt (AuditoriaPagoImpuesto); a
    /// column report written here (no file gives its layout).
    /// </summary>
    public class rptAuditoriaPagosImpuestos : rptCatalogoColumnas
    {
        public rptAuditoriaPagosImpuestos()
            : base("Pagos:",
                   "Suc.|ClaveSucursal|0.3",
                   "Cliente|ClienteClave|0.4",
                   "Nombre|ClienteNombre|1.3",
                   "Factura|SerieFolio|0.5",
                   "Emisión|FechaEmision|0.6|dd/MM/yyyy",
                   "Pago|FolioPago|0.4",
                   "Fecha pago|FechaPago|0.6|dd/MM/yyyy",
                   "Abonado|Abonado|0.6|#,##0.00",
                   "IVA 8%|Abonado8|0.55|#,##0.00",
                   "IVA 16%|Abonado16|0.55|#,##0.00",
                   "Tasa 0|Abonado0|0.55|#,##0.00",
                   "Exento|AbonadoExento|0.55|#,##0.00",
                   "Total|Total|0.6|#,##0.00")
        {
        }
    }
}
