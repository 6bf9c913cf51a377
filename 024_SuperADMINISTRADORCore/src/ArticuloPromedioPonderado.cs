/*
 * Holds one article's weighted-average cost figures for a company, a branch and an inventory
 * account, each identified by an id, a key and a name. Unlike the data-contract classes beside it,
 * it carries no serialization attributes. Every property simply reads or writes its field, so the
 * caller supplies the cost figures as finished values.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ArticuloPromedioPonderado
    {
        #region Atributos
        private int _idEmpresa;
        private int _claveEmpresa;
        private string _nombreEmpresa;

        private int _idSucursal;
        private int _claveSucursal;
        private string _nombreSucursal;

        private int _idCuentaInventario;
        private int _claveCuentaInventario;
        private string _nombreCuentaInventario;

        private int _idArticulo;
        /// <summary>
        /// The article key is a string, while the company, branch and account keys are ints, so
        /// article keys can hold non-numeric text.
        /// </summary>
        private string _claveArticulo;
        private string _nombreArticulo;

        /// <summary>
        /// CostoImporte, CantidadTotal and CostoPromedioPonderado are stored independently. With
        /// CostoImporte 1,500 and CantidadTotal 30, CostoPromedioPonderado stays at whatever was
        /// assigned (0 by default) instead of becoming 50. A zero quantity raises no error here
        /// either.
        /// </summary>
        private decimal _costoImporte;
        private decimal _cantidadTotal;
        private decimal _costoPromedioPonderado;

        /// <summary>
        /// ExistenciaInicial and CostoInicial hold a starting quantity and cost as separate values;
        /// nothing here folds them into the totals above.
        /// </summary>
        private decimal _existenciaInicial;
        private decimal _costoInicial;

		#endregion
		
		#region Constructores
		
		/// <summary>
		/// The empty constructor leaves every decimal at zero and every string null.
		/// </summary>
		public ArticuloPromedioPonderado()
		{
			
		}
		
		#endregion
		
		#region Propiedades

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }

        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }

        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }

        public int IdCuentaInventario
        {
            get { return _idCuentaInventario; }
            set { _idCuentaInventario = value; }
        }

        public int ClaveCuentaInventario
        {
            get { return _claveCuentaInventario; }
            set { _claveCuentaInventario = value; }
        }

        public string NombreCuentaInventario
        {
            get { return _nombreCuentaInventario; }
            set { _nombreCuentaInventario = value; }
        }

        public int IdArticulo
        {
            get { return _idArticulo; }
            set { _idArticulo = value; }
        }

        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }

        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }

        public decimal CostoImporte
        {
            get { return _costoImporte; }
            set { _costoImporte = value; }
        }

        public decimal CantidadTotal
        {
            get { return _cantidadTotal; }
            set { _cantidadTotal = value; }
        }

        public decimal CostoPromedioPonderado
        {
            get { return _costoPromedioPonderado; }
            set { _costoPromedioPonderado = value; }
        }

        public decimal ExistenciaInicial
        {
            get { return _existenciaInicial; }
            set { _existenciaInicial = value; }
        }

        public decimal CostoInicial
        {
            get { return _costoInicial; }
            set { _costoInicial = value; }
        }

        #endregion
    }
}
