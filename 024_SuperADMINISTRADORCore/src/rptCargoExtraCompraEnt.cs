/*
 * Flat report row for charges linked to purchase documents. Each instance repeats the document
 * header: company, branch, voucher type, serie, folio, dates, state, supplier and user. It
 * combines that header with one charge line: charge key and name, the charge's own supplier,
 * amounts, currency, account and buyer. Every value is a private field behind a get/set property
 * with no logic. No total, tax or exchange conversion is computed here, so whatever fills the row
 * supplies the finished figures. The class carries no data-contract attributes.
 */
namespace SuperADMINISTRADOR.Core {

    public class rptCargoExtraCompraEnt
    {

        /// <summary>
        /// Id and IdDetalle are kept as separate long keys, so a row identifies both a document and
        /// one of its detail lines.
        /// </summary>
        private long id;
        private long idDetalle;
        /// <summary>
        /// Company, branch and voucher type are flattened into key/name pairs rather than DTO
        /// references, so the row holds no nested objects.
        /// </summary>
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _tipoComprobanteClave;
        private string _tipoComprobanteNombre;
        private string _serie;
        private int _folio;
        /// <summary>
        /// Nullable, so a document without an issue or cancellation date holds null instead of
        /// DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _fechaEmision;
        private System.Nullable<System.DateTime> _fechaCancelacion;
        private bool _estado;
        /// <summary>
        /// The document's supplier and the supplier of the charge are stored as two separate
        /// key/name pairs, so they can differ.
        /// </summary>
        private int _proveedorClave;
        private string _proveedorNombre;
        private int _proveedorCargoClave;
        private string _proveedorCargoNombre;
        /// <summary>
        /// The user is a plain string, not a UsuarioDTO as in the survey and inventory classes, so
        /// only the text travels with the row.
        /// </summary>
        private string _usuarioElabora;
        private int _claveCargo;
        private string _nombreCargo;
        /// <summary>
        /// Importe, Iva, IsrRetenido, IvaRetenido, Subtotal and Total are all assigned
        /// independently. Nothing here derives Total or Subtotal from the others, so the row is
        /// only as consistent as the values put into it.
        /// </summary>
        private decimal _importe;
        private decimal _iva;
        private decimal _isrRetenido;
        private decimal _ivaRetenido;
        private decimal _total;
        private string _facturaProveedor;
        /// <summary>
        /// The currency is held three ways: an integer key, a name and a standard code string, each
        /// set separately.
        /// </summary>
        private int _monedaClave;
        private string _monedaNombre;
        private string _claveEstandarMoneda;
        private decimal _subtotal;
        /// <summary>
        /// No amount in the class is converted with this rate; every figure stays in whatever
        /// currency it was assigned in.
        /// </summary>
        private decimal _tipoCambio;
        private int _claveCuenta;
        private string _nombreCuenta;
        private bool _generaCartera;
        /// <summary>
        /// Invoice dates are separate from FechaEmision, and FechaFacturaVence is not computed from
        /// FechaFactura.
        /// </summary>
        private System.Nullable<System.DateTime> _fechaFactura;
        private System.Nullable<System.DateTime> _fechaFacturaVence;
        private int _compradorClave;
        private string _compradorNombre;

        public System.Nullable<System.DateTime> FechaFactura
        {
            get { return _fechaFactura; }
            set { _fechaFactura = value; }
        }
        public System.Nullable<System.DateTime> FechaFacturaVence
        {
            get { return _fechaFacturaVence; }
            set { _fechaFacturaVence = value; }
        }
        public bool GeneraCartera
        {
            get { return _generaCartera; }
            set { _generaCartera = value; }
        }
        public int ClaveCuenta
        {
            get { return _claveCuenta; }
            set { _claveCuenta = value; }
        }
        public string NombreCuenta
        {
            get { return _nombreCuenta; }
            set { _nombreCuenta = value; }
        }
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        public int MonedaClave
        {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }
        public string MonedaNombre
        {
            get { return _monedaNombre; }
            set { _monedaNombre = value; }
        }
        public string ClaveEstandarMoneda
        {
            get { return _claveEstandarMoneda; }
            set { _claveEstandarMoneda = value; }
        }
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        
        /// <summary>
        /// Backed by fields without the underscore prefix used elsewhere; like the rest, a straight
        /// pass-through.
        /// </summary>
        public long Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public long IdDetalle
        {
            get
            {
                return idDetalle;
            }
            set
            {
                idDetalle = value;
            }
        }

        public int EmpresaClave
        {
            get
            {
                return _empresaClave;
            }
            set
            {
                _empresaClave = value;
            }
        }

        public string EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }
            set
            {
                _empresaNombre = value;
            }
        }

        public int SucursalClave
        {
            get
            {
                return _sucursalClave;
            }
            set
            {
                _sucursalClave = value;
            }
        }

        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                _sucursalNombre = value;
            }
        }

        public int TipoComprobanteClave
        {
            get
            {
                return _tipoComprobanteClave;
            }
            set
            {
                _tipoComprobanteClave = value;
            }
        }

        public string TipoComprobanteNombre
        {
            get
            {
                return _tipoComprobanteNombre;
            }
            set
            {
                _tipoComprobanteNombre = value;
            }
        }

        /// <summary>
        /// Serie and Folio stay separate: unlike EncuestasSatisfaccionEntrega, this class offers no
        /// joined serie-folio property. Folio is an int, so it tops out at 2,147,483,647.
        /// </summary>
        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie = value;
            }
        }

        public int Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
            }
        }

        public System.Nullable<System.DateTime> FechaEmision
        {
            get
            {
                return _fechaEmision;
            }
            set
            {
                _fechaEmision = value;
            }
        }

        /// <summary>
        /// Kept apart from Estado; nothing here keeps the cancellation date and the bool in
        /// agreement.
        /// </summary>
        public System.Nullable<System.DateTime> FechaCancelacion
        {
            get
            {
                return _fechaCancelacion;
            }
            set
            {
                _fechaCancelacion = value;
            }
        }

        public bool Estado
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        public int ProveedorClave
        {
            get
            {
                return _proveedorClave;
            }
            set
            {
                _proveedorClave = value;
            }
        }

        public string ProveedorNombre
        {
            get
            {
                return _proveedorNombre;
            }
            set
            {
                _proveedorNombre = value;
            }
        }

        /// <summary>
        /// Pairs with ProveedorCargoNombre for the charge's supplier, as opposed to ProveedorClave
        /// and ProveedorNombre for the document's supplier.
        /// </summary>
        public int ProveedorCargoClave
        {
            get
            {
                return _proveedorCargoClave;
            }
            set
            {
                _proveedorCargoClave = value;
            }
        }

        public string ProveedorCargoNombre
        {
            get
            {
                return _proveedorCargoNombre;
            }
            set
            {
                _proveedorCargoNombre = value;
            }
        }

        public string UsuarioElabora
        {
            get
            {
                return _usuarioElabora;
            }
            set
            {
                _usuarioElabora = value;
            }
        }

        public int ClaveCargo
        {
            get
            {
                return _claveCargo;
            }
            set
            {
                _claveCargo = value;
            }
        }

        public string NombreCargo
        {
            get
            {
                return _nombreCargo;
            }
            set
            {
                _nombreCargo = value;
            }
        }

        public decimal Importe
        {
            get
            {
                return _importe;
            }
            set
            {
                _importe = value;
            }
        }

        /// <summary>
        /// Buyer key and name complete the same flat row; both default to 0 and null when not
        /// assigned.
        /// </summary>
        public int CompradorClave
        {
            get
            {
                return _compradorClave;
            }
            set
            {
                _compradorClave = value;
            }
        }

        public string CompradorNombre
        {
            get
            {
                return _compradorNombre;
            }
            set
            {
                _compradorNombre = value;
            }
        }
    }
}
