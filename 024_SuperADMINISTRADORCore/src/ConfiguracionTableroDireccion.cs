
/*
 * Holds an Id and six filter strings: sales and purchase document types, sales and purchase
 * categories, and CuentasCxc and CuentasCxp.
 */
namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// ConfiguracionTableroDireccion
	/// </summary>
	public class ConfiguracionTableroDireccion
	{
        private int _id;
        /// <summary>
        /// Each filter is a single string rather than a collection. This class fixes no separator
        /// and parses nothing, so null, empty and any format are accepted.
        /// </summary>
        private string _tiposComprobantesVentas;
        private string _tiposComprobantesCompras;
        private string _categoriasVentas;
        private string _categoriasCompras;
        private string _cuentasCxc;
        private string _cuentasCxp;

        public int Id
        {
          get { return _id; }
          set { _id = value; }
        }

        public string TiposComprobantesVentas
        {
          get { return _tiposComprobantesVentas; }
          set { _tiposComprobantesVentas = value; }
        }

        public string TiposComprobantesCompras
        {
          get { return _tiposComprobantesCompras; }
          set { _tiposComprobantesCompras = value; }
        }

        public string CategoriasVentas
        {
          get { return _categoriasVentas; }
          set { _categoriasVentas = value; }
        }

        public string CategoriasCompras
        {
          get { return _categoriasCompras; }
          set { _categoriasCompras = value; }
        }

        public string CuentasCxc
        {
          get { return _cuentasCxc; }
          set { _cuentasCxc = value; }
        }

        public string CuentasCxp
        {
          get { return _cuentasCxp; }
          set { _cuentasCxp = value; }
        }
	}
}
