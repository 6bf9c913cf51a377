/*
 * Holds one row of average cost data for an article, identified at company, branch, inventory
 * account, category and article level, each with an id, a clave and a name, plus average cost,
 * global average cost and stock on hand. Every value is a plain property with no change
 * notification. The three Grid properties turn the decimal figures into display strings.
 * ListaArticuloPromedioGlobalporEmpresa gathers rows in an ObservableCollection, so a bound view
 * sees rows being added or removed, but not later edits to a row.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Clase para el calculo del promedio de costos Global por Empresa
    /// Creado:09-Feb-2016
    /// </summary>
    public class ArticuloPromedioGlobalporEmpresa
   
    {
        
        /// <summary>
        /// Each level is held as an id, a numeric clave and a name; only the article clave is a
        /// string.
        /// </summary>
        private int _idEmpresa;
        private int _claveEmpresa;
        private string _nombreEmpresa;
        private int _idSucursal;
        private int _claveSucursal;
        private string _nombreSucursal;
        private int _idCuentaInventario;
        private int _claveCuentaInventario;
        private string _nombreCuentaInventario;
        private int _idCategoria;
        private int _claveCategoria;
        private string _nombreCategoria;
        private int _idArticulo;
        private string _claveArticulo;
        private string _nombreArticulo;
        /// <summary>
        /// The per-row average cost, shown by CostoPromedioGrid.
        /// </summary>
        private decimal _costoPromedio;
        /// <summary>
        /// The global average cost, kept apart from CostoPromedio and shown by
        /// CostoPromedioGlobalGrid.
        /// </summary>
        private decimal _costoPromedioGlobal;
        /// <summary>
        /// Decimal, so fractional stock is kept; shown by ExistenciaGrid.
        /// </summary>
        private decimal _existencia;

       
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

        /// PROPIEDADES DE LA SUCURSAL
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

        /// PROPIEDADES DE LA CUENTA INVENTARIO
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

        /// PROPIEDADES DE LA CATEGORIA
        public int IdCategoria
        {
            get { return _idCategoria; }
            set { _idCategoria = value; }
        }

        public int ClaveCategoria
        {
            get { return _claveCategoria; }
            set { _claveCategoria = value; }
        }

        public string NombreCategoria
        {
            get { return _nombreCategoria; }
            set { _nombreCategoria = value; }
        }

        /// PROPIEDADES DEL ARTICULO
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

        ///PROPIEDADES DEL COSTO
        public decimal CostoPromedio
        {
            get { return _costoPromedio; }
            set { _costoPromedio = value; }
        }

        ///PROPIEDADES DEL COSTO GLOBAL
        public decimal CostoPromedioGlobal
        {
            get { return _costoPromedioGlobal; }
            set { _costoPromedioGlobal = value; }
        }

        ///PROPIEDADES DE LA EXISTENCIA
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }

      

        /// <summary>
        /// The format groups thousands and keeps two to four decimals with rounding, using the
        /// current culture's separators: 1234.5 gives "1,234.50" and 0.123456 gives "0.1235".
        /// Negative values keep their sign, so -5 gives "-5.00".
        /// </summary>
        public string CostoPromedioGrid
        {
            get
            {
                // Zero skips the format and returns a fixed literal, so its decimal point does not
                // follow the current culture the way nonzero values do.
                if (_costoPromedio != 0)
                {
                    return _costoPromedio.ToString("##,##0.00##");
                }
                else
                {
                    return "0.00";
                }
            }
        }

         /// <summary>
         /// Same rules as CostoPromedioGrid, applied to the global average cost.
         /// </summary>
         public string CostoPromedioGlobalGrid
        {
            get
            {
                if (_costoPromedioGlobal != 0)
                {
                    return _costoPromedioGlobal.ToString("##,##0.00##");
                }
                else
                {
                    return "0.00";
                }
            }
        }

        /// <summary>
        /// Same rules as CostoPromedioGrid, applied to stock: a stock of 12 gives "12.00".
        /// </summary>
        public string ExistenciaGrid
        {
            get
            {
                if (_existencia != 0)
                {
                    return _existencia.ToString("##,##0.00##");
                }
                else
                {
                    return "0.00";
                }
            }
        }

    }

    /// <summary>
    /// No members of its own; it exists as a named collection type for these rows.
    /// </summary>
    public class ListaArticuloPromedioGlobalporEmpresa : System.Collections.ObjectModel.ObservableCollection<ArticuloPromedioGlobalporEmpresa>
    { }
}
