/*
 * Holds totals for one seller and one line: ImporteVenta, ImporteSuma and Kilos, each kept as
 * given.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VentaLineaVendedor
    {
        public int IdVendedor { get; set; }
        public int ClaveVendedor { get; set; }
        public string NombreVendedor { get; set; }
        public string Linea { get; set; }
        public decimal ImporteVenta { get; set; }
        public decimal ImporteSuma { get; set; }
        public decimal Kilos { get; set; }
    }
}
