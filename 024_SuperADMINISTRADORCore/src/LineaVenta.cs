/*
 * Holds Nombre, Vendedor and Importe for one sales line; unlike the other classes here it has no
 * data-contract attributes.
 */
namespace SuperADMINISTRADOR.Core 
{
    public class LineaVenta
    {
        string _nombre;
        string _vendedor;
        decimal _importe;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}
