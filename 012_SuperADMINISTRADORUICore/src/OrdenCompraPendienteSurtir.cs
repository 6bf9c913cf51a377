namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Flat grid row for one purchase order line still awaiting delivery. Although it derives from
    /// PropertyChange, its setters raise no change notification, so a bound grid only sees values
    /// present when the row is added or when the collection is replaced.
    /// </summary>
    public class OrdenCompraPendienteSurtir : PropertyChange
    {
        #region Propiedades
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _tipoComprobanteClave;
        private string _tipoComprobanteNombre;
        private string _serie;
        private int _folio;
        private DateTime _fechaEmision;
        private DateTime _horaEmision;
        private string _articuloClave;
        private string _articuloNombre;
        private bool _estado;
        private int _proveedorClave;
        private string _proveedorNombre;
        private decimal _cantidad;
        private string _unidadMedida;
        private decimal _cantidadPendiente;
        private decimal _precio;
        private long _idCompra;
        private long _idDetalle;
        private decimal _subTotal;
        private decimal _iva;
        private decimal _total;
        private string _estatusNombre;
        private string _aplicadaEnEC;
        private int _estadoCompraClave;
        private string _estadoCompraNombre;
        private string _comentarioTablero;
        private string _serieFolioCopia;
        #endregion

        #region Constructor

        public OrdenCompraPendienteSurtir()
        {
        }
        #endregion

        /// <summary>
        /// Only plain property with no accessor logic and no summary; it is stored as given and
        /// never combined with Serie or Folio here.
        /// </summary>
        public string SerieFolioCopia
        {
            get { return _serieFolioCopia; }
            set { _serieFolioCopia = value; }
        }

        /// <summary>
        /// Get and set para la empresa clave
        /// </summary>
        public int EmpresaClave
        {
            get { return this._empresaClave; }
            set { this._empresaClave = value; }
        }

        /// <summary>
        /// Get and set para el referente a la empresa nombre
        /// </summary>
        public string EmpresaNombre
        {
            get { return this._empresaNombre; }
            set { this._empresaNombre = value; }
        }

        /// <summary>
        /// Get and set para la sucursal clave
        /// </summary>
        public int SucursalClave
        {
            get { return this._sucursalClave; }
            set { this._sucursalClave = value; }
        }

        /// <summary>
        /// Get and set para la sucural nombre
        /// </summary>
        public string SucursalNombre
        {
            get { return this._sucursalNombre; }
            set { this._sucursalNombre = value; }
        }

        /// <summary>
        /// Get and set para la propiedad de la clave del tipo de comprobante 
        /// </summary>
        public int TipoComprobanteClave
        {
            get { return this._tipoComprobanteClave; }
            set { this._tipoComprobanteClave = value; }
        }

        /// <summary>
        /// Get and set para la propiedad del nombre del tipo de comprobante
        /// </summary>
        public string TipoComprobanteNombre
        {
            get { return this._tipoComprobanteNombre; }
            set { this._tipoComprobanteNombre = value; }
        }

        /// <summary>
        /// Get and set para la serie del comprobante
        /// </summary>
        public string Serie
        {
            get { return this._serie; }
            set { this._serie = value; }
        }

        /// <summary>
        /// Get and set del folio del comprobante
        /// </summary>
        public int Folio
        {
            get { return this._folio; }
            set { this._folio = value; }
        }

        /// <summary>
        /// Get and set de la propiedad de la fecha de emision 
        /// </summary>
        public DateTime FechaEmision
        {
            get { return this._fechaEmision; }
            set { this._fechaEmision = value; }
        }

        /// <summary>
        /// Get ande set de la propiedad Hora de Emison del comprobante
        /// </summary>
        public DateTime HoraEmision
        {
            // Held apart from FechaEmision; no derived property here reads it, so FechaRender
            // shows the date part only.
            get { return this._horaEmision; }
            set { this._horaEmision = value; }
        }

        /// <summary>
        /// Get and set para la propiedad de la clave del articulo
        /// </summary>
        public string ArticuloClave
        {
            get { return this._articuloClave; }
            set { this._articuloClave = value; }
        }

        /// <summary>
        /// Get and set para la propiedad del nombre del articulo
        /// </summary>
        public string ArticuloNombre
        {
            get { return this._articuloNombre; }
            set { this._articuloNombre = value; }
        }

        /// <summary>
        /// Get and set para la propiedad del Estado del Articulo
        /// </summary>
        public bool Estado
        {
            get { return this._estado; }
            set { this._estado = value; }
        }

        /// <summary>
        /// Get and set para la propiedad de la clave del Provedor
        /// </summary>
        public int ProveedorClave
        {
            get { return this._proveedorClave; }
            set { this._proveedorClave = value; }
        }

        /// <summary>
        /// Get and set para la propiedad del nombre del Proveedor
        /// </summary>
        public string ProveedorNombre
        {
            get { return this._proveedorNombre; }
            set { this._proveedorNombre = value; }
        }

        /// <summary>
        /// Get and set de la propiedad de Cantidad  
        /// </summary>
        public decimal Cantidad
        {
            get { return this._cantidad; }
            set { this._cantidad = value; }
        }

        /// <summary>
        /// Get and set para la propiedad de la Unidad de Medida
        /// </summary>
        public string UnidadMedida
        {
            get { return this._unidadMedida; }
            set { this._unidadMedida = value; }
        }

        /// <summary>
        /// Get and set de la propiedad de la Cantidad Pendiente
        /// </summary>
        public decimal CantidadPendiente
        {
            // Kept independently of Cantidad; nothing here checks that it stays at or below the
            // ordered quantity.
            get { return this._cantidadPendiente; }
            set { this._cantidadPendiente = value; }
        }

        /// <summary>
        /// Get and set de la propiedad del Precio 
        /// </summary>
        public decimal Precio
        {
            get { return this._precio; }
            set { this._precio = value; }
        }

        /// <summary>
        /// Get and set para la propiedad del ID Compra
        /// </summary>
        public long IdCompra
        {
            get { return this._idCompra; }
            set { this._idCompra = value; }
        }

        /// <summary>
        /// Get and set para la propiedad del Id Detall del detalle de la compra
        /// </summary>
        public long IdDetalle
        {
            get { return this._idDetalle; }
            set { this._idDetalle = value; }
        }

        /// <summary>
        /// Get and set para la propiedad del sub total del comprobante
        /// </summary>
        public decimal SubTotal
        {
            get { return this._subTotal; }
            set { this._subTotal = value; }
        }

        /// <summary>
        /// Get and set de la propiedad del IVA del comprbante
        /// </summary>
        public decimal Iva
        {
            get { return this._iva; }
            set { this._iva = value; }
        }

        /// <summary>
        /// Get and set de la propiedad del total  del comprobante 
        /// </summary>
        public decimal Total
        {
            // Stored as supplied; no getter here recomputes it from SubTotal and Iva, so the three
            // can disagree if set separately.
            get { return this._total; }
            set { this._total = value; }
        }

        /// <summary>
        /// Get and set de la propiedad del estatus del comprobante
        /// </summary>
        public string EstatusNombre
        {
            get { return this._estatusNombre; }
            set { this._estatusNombre = value; }
        }

        /// <summary>
        /// Get and set ded lapropiedad de si fue aplicad asi o no a un Estado de Combrobante 
        /// </summary>
        public string AplicadaEnEC
        {
            get { return this._aplicadaEnEC; }
            set { this._aplicadaEnEC = value; }
        }

        /// <summary>
        /// Get and set de la propiedad de la clave del Estado del Comprobante
        /// </summary>
        public int EstadoCompraClave
        {
            get { return this._estadoCompraClave; }
            set { this._estadoCompraClave = value; }
        }

        /// <summary>
        /// Get and set de la propiedad del nombre del Estado de Comprobante
        /// </summary>
        public string EstadoCompraNombre
        {
            get { return this._estadoCompraNombre; }
            set { this._estadoCompraNombre = value; }
        }

        /// <summary>
        /// Get and set de la propiedad de almacenar Commentario del Tablero
        /// </summary>
        public string ComentarioTablero
        {
            get { return this._comentarioTablero; }
            set { this._comentarioTablero = value; }
        }

        /// <summary>
        /// Zero-pads the company key to three digits for the grid, e.g. 7 becomes "007"; keys of
        /// 1000 or more print in full, and a negative key keeps its sign, e.g. -5 becomes "-005".
        /// </summary>
        public string EmpresaRender
        {
            get
            {
                return this.EmpresaClave.ToString("000");
            }
        }

        public string SucursalRender
        {
            get
            {
                return this.SucursalClave.ToString("000");
            }
        }

        /// <summary>
        /// Two-digit padding rather than three, e.g. 4 becomes "04".
        /// </summary>
        public string TCRender
        {
            get
            {
                return this.TipoComprobanteClave.ToString("00");
            }
        }

        /// <summary>
        /// Plain concatenation with no separator, so Serie "A" and Folio 123 give "A123"; a null
        /// Serie yields just the folio digits.
        /// </summary>
        public string SerieFolio
        {
            get
            {
                return this.Serie + this.Folio.ToString();
            }
        }

        /// <summary>
        /// Key and name separated by a space, e.g. 15 and "ACME" give "15 ACME"; a null name leaves
        /// a trailing space.
        /// </summary>
        public string proveedorRender
        {
            get
            {
                return this.ProveedorClave.ToString() + " " + this.ProveedorNombre;
            }
        }

        /// <summary>
        /// The slashes in the pattern are the culture's date separator under .NET formatting rules,
        /// so the output can differ from "dd/MM/yyyy" outside cultures that use '/'.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return this.FechaEmision.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Relative image paths returned for every row so each grid column can bind an icon without
        /// a converter; the value never depends on row data.
        /// </summary>
        public string PDFRender
        {
            get
            {
                return "Content/Imagenes/pdf.png";
            }
        }

        public string ImprimirRender
        {
            get
            {
                return "Content/Imagenes/BarraBotones/imprimir.png";
            }
        }

        public string SurtirRender
        {
            get
            {
                return "Content/Imagenes/accept.png";
            }
        }

        public string AgregarComentario
        {
            get
            {
                return "Content/Imagenes/comment_add.png";
            }
        }

    }

    /// <summary>
    /// Observable list so bound grids see rows added or removed, even though edits to an individual
    /// row raise no notification.
    /// </summary>
    public class ListaOrdenCompraPendienteSurtir : ObservableCollection<OrdenCompraPendienteSurtir>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ListaOrdenCompraPendienteSurtir() { }

    }
}
