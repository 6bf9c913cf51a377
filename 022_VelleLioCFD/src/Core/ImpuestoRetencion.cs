/*
 * Describes one withheld tax: its TipoImpuestoRetencion kind, rate, base, amount, factor type and
 * key. All values are stored as assigned, so Importe is not computed from BaseImporte and Tasa.
 */
namespace VelleLio.CFD.Core
{
    public class ImpuestoRetencion
    {
        private decimal _importe;
        private TipoImpuestoRetencion _impuesto;
        private decimal _tasa;
        private decimal _baseImporte;
        private string _tipoFactor;
        /// <summary>
        /// Starts as an empty string rather than null, unlike TipoFactor, so readers can call
        /// string methods on it before it is set.
        /// </summary>
        private string _claveImpuesto = "";

        public string TipoFactor
        {
            get { return _tipoFactor; }
            set { _tipoFactor = value; }
        }

        public decimal BaseImporte
        {
            get { return _baseImporte; }
            set { _baseImporte = value; }
        }

        public decimal Tasa
        {
            get { return _tasa; }
            set { _tasa = value; }
        }

        public string ClaveImpuesto
        {
            get { return _claveImpuesto; }
            set { _claveImpuesto = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public TipoImpuestoRetencion Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }
    }
}
