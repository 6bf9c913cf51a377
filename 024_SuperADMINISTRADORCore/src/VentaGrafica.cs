/*
 * One slice of a sales chart: a Concepto label with its Importe and Porcentaje. Porcentaje is
 * stored rather than derived from Importe, so the caller must supply both and keep them
 * consistent.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VentaGrafica
    {
        private string _concepto;
        private decimal _importe;
        private decimal _porcentaje;

        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }
    }
}
