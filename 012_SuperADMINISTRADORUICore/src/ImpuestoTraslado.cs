/*
 * Holds an amount, a tax kind and a rate as plain properties. The class does not derive from
 * PropertyChange, so its setters raise nothing, and Importe is never computed from Tasa here.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ImpuestoTraslado
    {
        private decimal _importe;
        private TipoImpuestoTraslado _impuesto;
        private decimal _tasa;

        public decimal Importe
        {
            get { return this._importe; }
            set { this._importe = value; }
        }

        public TipoImpuestoTraslado Impuesto
        {
            get { return this._impuesto; }
            set { this._impuesto = value; }
        }

        public decimal Tasa
        {
            get { return this._tasa; }
            set { this._tasa = value; }
        }
        public ImpuestoTraslado() { }
    }
}
