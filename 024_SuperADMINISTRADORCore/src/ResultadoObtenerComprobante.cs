namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The answer of Compras/CargarXMLCompra (015 EmitirComprobantesCompras reads Correcto and Mensaje and hands the
    /// rest to its ProcesarComprobante): whether the supplier's CFDI could be taken, the reason when not (or the
    /// concepts whose article was not found), and the purchase it gives: supplier's invoice, UUID, currency and lines.
    /// </summary>
    public class ResultadoObtenerComprobante
    {
        public bool Correcto { get; set; }

        public string Mensaje { get; set; }

        public Compra Comprobante { get; set; }
    }
}
