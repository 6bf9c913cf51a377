/*
 * Holds paid amounts for one sale; TotalAbonado is stored, not summed from SubtotalAbonado and
 * IVAAbonado.
 */
namespace SuperADMINISTRADOR.Core
{
    public class PagosFacturas
    {
        public long IdVenta { get; set; }

        public decimal SubtotalAbonado { get; set; }

        public decimal IVAAbonado { get; set; }

        public decimal TotalAbonado { get; set; }
        
        public decimal TotalFactura { get; set; }
    }
}
