/*
 * Import row carrying a year, month, article string and decimal quantity, on top of
 * EntidadBaseImportar.
 */
namespace VelleLio.Infraestructure.Core
{
    public class CantidadProgramarImportar : EntidadBaseImportar
    {
        public int Anio { get; set; }

        public int Mes { get; set; }

        public string Articulo { get; set; }

        public decimal Cantidad { get; set; }
    }
}
