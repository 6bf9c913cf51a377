namespace SuperADMINISTRADOR.UI.Core.Addendas
{
    /// <summary>
    /// Objeto para representar los conceptos adicionales en la addenda
    /// Creado:23-Nov-2015
    /// </summary>
    public class SuperNeto
    {
        /// <summary>
        /// Plain data holder for one extra addendum line. No property raises change notification.
        /// </summary>
        private ArticuloServicio _articulo;
        private ListaVentaImpuesto _impuestos;
        private string _folio;
        private string _articuloCliente;
        private string _descripcion;
        private int _cantidad;
        private decimal _precio;
        private decimal _importe;
        private string _tipoIVA;
        private decimal _tasa;
        private string _tipoIeps;
        /// <summary>
        /// Only stores whether IEPS is applied to this line. Nothing in this class uses the flag.
        /// </summary>
        private bool _colocarIEPS;

        /// <summary>
        /// tipo de IEPS
        /// </summary>
        public string TipoIeps
        {
            get { return _tipoIeps; }
            set { _tipoIeps = value; }
        }
        ///<summary>
        ///impuestos
        /// </summary>
        public ListaVentaImpuesto Impuestos
        {
            get { return _impuestos; }
            set { _impuestos = value; }
        }
        ///<summary>
        ///articulo
        /// </summary>
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        ///<summary>
        ///Coloca IEPS concepto
        /// </summary>
        public bool ColocarIEPS
        {
            get { return _colocarIEPS; }
            set { _colocarIEPS = value; }
        }
        ///<summary>
        ///Tasa del concepto
        /// </summary>
        public decimal Tasa
        {
            get { return _tasa; }
            set { _tasa = value; }
        }
        /// <summary>
        ///tipo IVA del concepto
        /// </summary>
        public string TipoIVA
        {
            get { return _tipoIVA; }
            set { _tipoIVA = value; }
        }
        /// <summary>
        /// importe del concepto
        /// </summary>
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        /// <summary>
        /// precio del concepto
        /// </summary>
        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; }
        }
        /// <summary>
        /// cantidad del concepto
        /// </summary>
        public int Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        /// <summary>
        /// subtotal del concepto
        /// </summary>
        public decimal Subtotal
        {
            get
            {
                // Computed each time from Cantidad and Precio, independent of Importe. For
                // example, 3 × 12.50 gives 37.50. Setting Importe does not change this value.
                return (Cantidad * Precio);
            }
        }
        /// <summary>
        /// descrpcion del concepto
        /// </summary>
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }
        /// <summary>
        /// articulo del cliente del concepto
        /// </summary>
        public string ArticuloCliente
        {
            get { return _articuloCliente; }
            set { _articuloCliente = value; }
        }
        /// <summary>
        /// folio del concepto
        /// </summary>
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// The *Render properties always show two decimals with thousands separators. For example,
        /// 1234.567 shows "1,234.57".
        /// </summary>
        public string TasaRender
        {
            get
            {
                return Tasa.ToString("#,##0.00");
            }
        }
        
        public string ImporteRender
        {
            get
            {
                return Importe.ToString("#,##0.00");
            }
        }
        public string PrecioRender
        {
            get
            {
                return Precio.ToString("#,##0.00");
            }
        }

        public string CantidadRender
        {
            get
            {
                // Cantidad is an integer, but it is still shown with two decimals, so 3 shows
                // "3.00".
                return Cantidad.ToString("#,##0.00");
            }
        }

        public SuperNeto()
        {
            // Starts with an empty tax list, so callers can add to Impuestos without a null check
            // unless it is later set to null.
            Impuestos = new ListaVentaImpuesto();
        }
    }

    public class ListaSuperNeto : System.Collections.ObjectModel.ObservableCollection<SuperNeto>
    { }
}
