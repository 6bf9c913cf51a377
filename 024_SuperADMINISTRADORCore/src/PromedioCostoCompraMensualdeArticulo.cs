
/*
 * Holds one article's figures for each month of a year as twelve decimal properties, Enero through
 * Diciembre, keyed by company, branch, buyer and category. The class only stores the values: it
 * computes no total, average or cumulative figure, and any month left unset reads as zero, the
 * decimal default.
 */
namespace SuperADMINISTRADOR.Core
{
    public class PromedioCostoCompraMensualdeArticulo
    {
        #region Miembros
        private int _id;
        /// <summary>
        /// Company and branch keys are strings here, while ComparativoCompra and
        /// ProductoKITVerificador hold them as int, so values copied between these classes need
        /// conversion.
        /// </summary>
        private string _empresaClave;
        private string _sucursalClave;
        private string _empresaNombre;
        private string _sucursalNombre;
        /// <summary>
        /// The buyer key is a string, and the category carries only a name, with no key.
        /// </summary>
        private string _claveComprador;
        private string _nombreComprador;
        private string _nombreCategoria;
        private string _claveArticulo;
        private string _nombreArticulo;
        /// <summary>
        /// Months are separate fields rather than an array, so code that walks the months must name
        /// each property in turn.
        /// </summary>
        private decimal _enero;
        private decimal _febrero;
        private decimal _marzo;
        private decimal _abril;
        private decimal _mayo;
        private decimal _junio;
        private decimal _julio;
        private decimal _agosto;
        private decimal _septiembre;
        private decimal _octubre;
        private decimal _noviembre;
        private decimal _diciembre;
        #endregion


        #region Propiedades
        /// <summary>
        /// Id is an int here, not a long as in ComparativoCompra.
        /// </summary>
        public int Id { get { return _id; } set { _id = value; } }
        public string EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        public string SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }
        public string ClaveComprador { get { return _claveComprador; } set { _claveComprador = value; } }
        public string NombreComprador { get { return _nombreComprador; } set { _nombreComprador = value; } }
        public string NombreCategoria { get { return _nombreCategoria; } set { _nombreCategoria = value; } }
        public string ClaveArticulo { get { return _claveArticulo; } set { _claveArticulo = value; } }
        public string NombreArticulo { get { return _nombreArticulo; } set { _nombreArticulo = value; } }
        public decimal Enero { get { return _enero; } set { _enero = value; } }
        public decimal Febrero { get { return _febrero; } set { _febrero = value; } }
        public decimal Marzo { get { return _marzo; } set { _marzo = value; } }
        public decimal Abril { get { return _abril; } set { _abril = value; } }
        public decimal Mayo { get { return _mayo; } set { _mayo = value; } }
        public decimal Junio { get { return _junio; } set { _junio = value; } }
        public decimal Julio { get { return _julio; } set { _julio = value; } }
        public decimal Agosto { get { return _agosto; } set { _agosto = value; } }
        public decimal Septiembre { get { return _septiembre; } set { _septiembre = value; } }
        public decimal Octubre { get { return _octubre; } set { _octubre = value; } }
        public decimal Noviembre { get { return _noviembre; } set { _noviembre = value; } }
        public decimal Diciembre { get { return _diciembre; } set { _diciembre = value; } }

         #endregion
    }
}
