
/*
 * Holds per-branch sales, kilograms and profit figures, both accumulated and daily, as plain
 * auto-properties with no calculation between them.
 */
namespace SuperADMINISTRADOR.Core
{
    public class AnalisisCosto
    {
        public int ClaveSuc { get; set; }
        public string Sucursal { get; set; }
        public decimal VentaAcumulada { get; set; }
        public decimal KilosAcumulados { get; set; }
        public decimal UtilidadAcumulada { get; set; }
        public decimal VentaDiaria { get; set; }
        public decimal KilosDiarios { get; set; }
        public decimal UtilidadDiaria { get; set; }
    }
}
