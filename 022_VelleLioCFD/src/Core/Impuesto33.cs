/*
 * Holds one tax line: a tax key as text, the base amount and the resulting amount. Importe is
 * stored as assigned and is never derived from ImporteBase here.
 */
namespace VelleLio.CFD.Core
{
    public class Impuesto33
    {
        private string _impuesto;
        private decimal _importeBase;
        private decimal _importe;

        public string Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }

        public decimal ImporteBase
        {
            get { return _importeBase; }
            set { _importeBase = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}
