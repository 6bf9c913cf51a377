/*
 * Pairs a payment movement Id with its Moneda and the TipoCambio used to convert its amounts.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VentaMovimientoPago
    {
        private long _id;
        /// <summary>
        /// TipoCambio defaults to 0, so multiplying by it before it is assigned turns any amount
        /// into 0.
        /// </summary>
        private decimal _tipoCambio;
        private Moneda _moneda;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
    }
}
