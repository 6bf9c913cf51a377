/*
 * Import row of year, month, seller id and product key, with TKL, piece count and amount as
 * decimals, over EntidadBaseImportar.
 */
namespace VelleLio.Infraestructure.Core
{
    public class PronosticoVentaImportar : EntidadBaseImportar
    {
        public int Anio { get; set; }

        public int Mes { get; set; }

        public int IdVendedor { get; set; }

        public string ClaveProducto { get; set; }

        public decimal Piezas { get; set; }

        public decimal Importe { get; set; }

        public decimal TKL { get; set; }
    }
}
