namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// One collector's daily (CuentasPorCobrar/ImprimirDiarioCobrador, key DiarioCobrador): a line per document with its kind,
    /// series, number, customer, issue day, amount, balance and concept (DiarioCobradorDetalle); a column report written here
    /// (no file gives its layout).
    /// </summary>
    public class rptDiarioCobrador : rptCatalogoColumnas
    {
        public rptDiarioCobrador()
            : base("Documentos:",
                   "Tipo|TipoComprobante.Nombre|1.0",
                   "Serie|Serie|0.4",
                   "Folio|Folio|0.6",
                   "Cliente|Cliente.Nombre|2.0",
                   "Emisión|Emision|0.7|dd/MM/yyyy",
                   "Importe|Importe|0.8|#,##0.00",
                   "Saldo|Saldo|0.8|#,##0.00",
                   "Concepto|Concepto|1.4")
        {
        }
    }
}
