
/*
 * Holds one row that pairs a kit article, described by the Kit-suffixed members, with another
 * article and that article's barcode, quantity and unit. The row also carries company, branch,
 * inventory account, category, line, print line and ConceptoES keys and names. It is a plain data
 * holder with no logic and no serialization attributes, so every property simply reads and writes
 * its own private field.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ProductoKITVerificador
    {
        #region Miembros
        private long _id;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _cuentaInventarioClave;
        private string _cuentaInventarioNombre;
        private int _categoriaClave;
        private string _categoriaNombre;
        private int _lineaClave;
        private string _lineaNombre;
        /// <summary>
        /// LineaImpresion is a string key, unlike the integer LineaClave, and has its own name
        /// field.
        /// </summary>
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        /// <summary>
        /// The Kit-suffixed fields identify the kit article and sit beside the unsuffixed article
        /// fields below, so one instance carries both. For the unsuffixed article only a key and a
        /// name are kept, with no Id.
        /// </summary>
        private long _idArticuloKit;
        private string _articuloClaveKit;
        private string _articuloNombreKit;
        private string _articuloClave;
        private string _articuloNombre;
        private string _codigodeBarras;
        /// <summary>
        /// Decimal, so fractional quantities are kept without binary rounding. The matching unit is
        /// stored twice, in full and abbreviated, and nothing links the two.
        /// </summary>
        private decimal _cantidad;
        private string _unidadMedida;
        private string _unidadMedidaAbreviada;
        private int _conceptoESClave;
        private string _conceptoESNombre;
        #endregion

        #region Propiedades
        public long Id { get { return _id; } set { _id = value; } }
        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }
        public int CuentaInventarioClave { get { return _cuentaInventarioClave; } set { _cuentaInventarioClave = value; } }
        /// <summary>
        /// The property is named IdCuentaInventarioNombre but reads and writes
        /// _cuentaInventarioNombre, a string name rather than an Id, so code that binds by property
        /// name must use this spelling.
        /// </summary>
        public string IdCuentaInventarioNombre { get { return _cuentaInventarioNombre; } set { _cuentaInventarioNombre = value; } }
        public int CategoriaClave { get { return _categoriaClave; } set { _categoriaClave = value; } }
        public string CategoriaNombre { get { return _categoriaNombre; } set { _categoriaNombre = value; } }
        public int LineaClave { get { return _lineaClave; } set { _lineaClave = value; } }
        public string LineaNombre { get { return _lineaNombre; } set { _lineaNombre = value; } }
        public string LineaImpresion { get { return _lineaImpresion; } set { _lineaImpresion = value; } }
        public string LineaImpresionNombre { get { return _lineaImpresionNombre; } set { _lineaImpresionNombre = value; } }
        public long IdArticuloKit { get { return _idArticuloKit; } set { _idArticuloKit = value; } }
        public string ArticuloClaveKit { get { return _articuloClaveKit; } set { _articuloClaveKit = value; } }
        public string ArticuloNombreKit { get { return _articuloNombreKit; } set { _articuloNombreKit = value; } }
        public string ArticuloClave { get { return _articuloClave; } set { _articuloClave = value; } }
        public string ArticuloNombre { get { return _articuloNombre; } set { _articuloNombre = value; } }
        public string CodigodeBarras { get { return _codigodeBarras; } set { _codigodeBarras = value; } }
        public decimal Cantidad { get { return _cantidad; } set { _cantidad = value; } }
        public string UnidadMedida { get { return _unidadMedida; } set { _unidadMedida = value; } }
        public string UnidadMedidaAbreviada { get { return _unidadMedidaAbreviada; } set { _unidadMedidaAbreviada = value; } }
        public int ConceptoESClave { get { return _conceptoESClave; } set { _conceptoESClave = value; } }
        public string ConceptoESNombre { get { return _conceptoESNombre; } set { _conceptoESNombre = value; } }
         #endregion
    }
}
