/*
 * Carries a deposit line's checkbook, payment method, amount and cash movement type as plain
 * properties, with no company, branch or dates and no change notification.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class DepositoDTO
    {
        private Chequera _chequera;
        private MetodoPagoIngreso _metodo;
        private decimal _importe;
        /// <summary>
        /// Tipo holds the enumMovimientoCaja value 0 until assigned.
        /// </summary>
        private enumMovimientoCaja _tipo;

        public Chequera Chequera
        {
            get { return _chequera; }
            set { _chequera = value; }
        }

        public MetodoPagoIngreso Metodo
        {
            get { return _metodo; }
            set { _metodo = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public enumMovimientoCaja Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

    }
}
