/*
 * Holds one row of accumulated figures for a Vendedor string as plain settable properties with no
 * logic. TableroVentas keeps a list of these rows in VentasVendedores.
 */
namespace SuperADMINISTRADOR.Core
{
    public class AcumuladoVentasVendedor
    {
        private string _vendedor;
        private decimal _presupuesto;
        private decimal _venta;
        private decimal _cumplido;
        private decimal _pronostico;

        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        public decimal Presupuesto
        {
            get { return _presupuesto; }
            set { _presupuesto = value; }
        }

        public decimal Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }

        /// <summary>
        /// Cumplido and Pronostico are stored exactly as given, and nothing here derives them from
        /// Presupuesto or Venta, so whoever fills the row must keep the four values consistent.
        /// </summary>
        public decimal Cumplido
        {
            get { return _cumplido; }
            set { _cumplido = value; }
        }

        public decimal Pronostico
        {
            get { return _pronostico; }
            set { _pronostico = value; }
        }
    }
}
