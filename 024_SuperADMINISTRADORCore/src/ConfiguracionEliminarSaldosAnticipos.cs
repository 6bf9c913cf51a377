/*
 * Holds the settings for removing advance-payment balances: a decimal abono limit and text values
 * for receipt type, series, sales account and article. The class only carries these values;
 * nothing here compares anything against LimiteAbono.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionEliminarSaldosAnticipos
    {
        private int _id;
        private decimal _limiteAbono;
        /// <summary>
        /// The receipt type is text here, unlike ConfiguracionOrdenTrabajo, where TipoComprobante
        /// is an int.
        /// </summary>
        private string _tipoComprobante;
        private string _serie;
        private string _cuentaVenta;
        private string _articulo;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public decimal LimiteAbono
        {
            get { return _limiteAbono; }
            set { _limiteAbono = value; }
        }
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public string CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
    }
}
