namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The stored CFDI downloaded as XML (Fiscal/DescargaXML, key DescargaXML): each one zipped, with its date,
    /// series, folio, UUID, issuer, receiver and amounts (those cancelled within the range negative).</summary>
    public class rptDescargaXML : rptCatalogoColumnas
    {
        public rptDescargaXML()
            : base("Comprobantes:", "Fecha|Fecha|0.65|dd/MM/yyyy", "Serie|Serie|0.4", "Folio|Folio|0.5", "UUID|UUID|2.05", "RFC Emisor|Emisor.Rfc|1.0",
                "RFC Receptor|Receptor.Rfc|1.0", "Subtotal|SubTotal|0.7|#,##0.00", "IVA|TotalImporteIva|0.6|#,##0.00", "Total|Total|0.7|#,##0.00")
        {
        }
    }
}
