/*
 * Holds the rate and amount for one local transferred tax; Importe is stored as given, not
 * computed from Tasa.
 */
namespace VelleLio.CFD.Core
{
    public class ImpuestoTrasladadoLocal
    {
        private decimal _importe;
        private decimal _tasa;

        public decimal Tasa
        {
            get { return _tasa; }
            set { _tasa = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}
