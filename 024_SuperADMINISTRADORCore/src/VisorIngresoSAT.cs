/*
 * One month's income row with month number and name, subtotal, IVA, total and discount, all stored
 * without derivation.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VisorIngresoSAT
    {
        public int NumeroMes { get; set; }
        public string Mes { get; set; }
        public decimal Subtotal { get; set; }
        public decimal IVA { get; set; }
        public decimal Total { get; set; }
        public decimal Descuento { get; set; }
    }
}
