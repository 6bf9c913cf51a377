/*
 * One sale document for a seller and a customer, with subtotal, discount, taxes, total and kilos.
 * All members are plain auto-properties, so Total is not computed from the other amounts.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VentaDetalleVendedor
    {
        public int VendedorClave { get; set; }
        public string VendedorNombre { get; set; }
        public int ClienteClave { get; set; }
        public string ClienteNombre { get; set; }
        public string Serie { get; set; }
        public long Folio { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Descuento { get; set; }
        public decimal Impuestos { get; set; }
        public decimal Total { get; set; }
        public decimal Kilos { get; set; }
    }
}
