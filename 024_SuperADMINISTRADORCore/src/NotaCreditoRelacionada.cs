namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// A credit note applied to a document of the customers' analytic relation
    /// (RelacionAnaliticaCliente.NotasCreditoRelacionadas): the document (serie, folio), the note and its amount.
    /// </summary>
    public class NotaCreditoRelacionada
    {
        public string DocuSerie { get; set; }
        public long DocuFolio { get; set; }
        public string NotaCreditoSerie { get; set; }
        public long NotaCreditoFolio { get; set; }
        public decimal ImporteNotaCredito { get; set; }
        public decimal TipoCambio { get; set; }
    }
}
