/*
 * Defines four plain data holders. rptDiariodeCompra and rptVerificadorMovimientosCxP are flat
 * sets of strings, numbers, flags and nullable dates. RetencionEnajenaciondeAcciones adds a
 * constructor that presets its Version, and DispersiondeProduccionPorDestinoProporcion carries
 * nested DTOs along with flat copies of keys and names. The classes do not reference one another,
 * and nearly every property only stores and returns a field. The exceptions are the four Empresa
 * and Sucursal properties of the last class, which read through the nested objects and discard
 * anything assigned to them.
 */
#region
using System;
#endregion
namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// Flat record of one purchase document: company, branch and document keys with names, serie
	/// and folio, emission and cancellation dates and hours, provider, totals, several tax amounts,
	/// supplier invoice data and two Poliza strings. No property computes anything, so Total is not
	/// derived from Subtotal, IVA or the tax fields. Whoever fills the row must supply consistent
	/// figures.
	/// </summary>
	public class rptDiariodeCompra
	{
		#region Variables
		private long id;
		private Int32 _empresaClave;
		private string _empresaNombre;
		private Int32 _sucursalClave;
		private string _sucursalNombre;
		private Int32 _documentoClave;
		private string _documentoNombre;
		private string _serie;
		private Int32 _folio;
		/// <summary>
		/// Date and time of day are held in separate nullable DateTime fields. Each pair is filled
		/// independently, and either part can stay null.
		/// </summary>
		private DateTime? _fechaEmision;
		private DateTime? _horaEmision;
		/// <summary>
		/// The cancellation pair stays null on a new instance, and nothing here links it to Estado.
		/// </summary>
		private DateTime? _fechaCancelacion;
		private DateTime? _horaCancelacion;
		private bool _estado;
		private Int32 _proveedorClave;
		private string _proveedorNombre;
		private string _usuarioElabora;
		private decimal _subtotal;
		private decimal _iva;
		private decimal _total;
		/// <summary>
		/// Tax amounts are kept as separate decimals that default to 0; none is summed or checked
		/// against Total.
		/// </summary>
		private decimal _iEPSTrasladado;
		private decimal _impuestoLocal;
		private decimal _iSRRetenido;
		private decimal _iVARetenido;
		/// <summary>
		/// TipoIeps is text while SubTotalIeps is a decimal, and the two are not kept in step here.
		/// </summary>
		private string _tipoIeps;
		private decimal _subTotalIeps;
		private string _facturaProveedor;
		private DateTime? _fechaFacturaProveedor;
		/// <summary>
		/// NumImpuestos is an int stored as given; it is not counted from the tax fields above.
		/// </summary>
		private int _numImpuestos;
		private decimal _totalCantidadKilos;
		/// <summary>
		/// Two separate Poliza strings, each null until assigned.
		/// </summary>
		private string _poliza1;
		private string _poliza2;
		#endregion
		#region Propiedades
        public int NumImpuestos
        {
            get { return _numImpuestos; }
            set { _numImpuestos = value; }
        }

        public string Poliza1
        {
            get { return _poliza1; }
            set { _poliza1 = value; }
        }

        public string Poliza2
        {
            get { return _poliza2; }
            set { _poliza2 = value; }
        }

		public decimal TotalCantidadKilos
		{
            get { return _totalCantidadKilos; }
            set { _totalCantidadKilos = value; }
        }
		
		public DateTime? FechaFacturaProveedor
		{
            get { return _fechaFacturaProveedor; }
            set { _fechaFacturaProveedor = value; }
        }
		
		public String FacturaProveedor
		{
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }
		
		public decimal SubTotalIeps
		{
            get { return _subTotalIeps; }
            set { _subTotalIeps = value; }
        }
		
		public String TipoIeps
		{
            get { return _tipoIeps; }
            set { _tipoIeps = value; }
        }

        public decimal IVARetenido
        {
            get { return _iVARetenido; }
            set { _iVARetenido = value; }
        }

        public decimal ISRRetenido
        {
            get { return _iSRRetenido; }
            set { _iSRRetenido = value; }
        }

		public decimal ImpuestoLocal
		{
            get { return _impuestoLocal; }
            set { _impuestoLocal = value; }
        }

		public decimal IEPSTrasladado
		{
            get { return _iEPSTrasladado; }
            set { _iEPSTrasladado = value; }
        }
		
		/// <summary>
		/// Backed by the field id, the only field in this class without a leading underscore.
		/// </summary>
		public long Id
		{
            get { return id; }
            set { id = value; }
		}
		
		public Int32 EmpresaClave
		{
            get { return _empresaClave; }
            set { _empresaClave = value; }
		}
		
		public string EmpresaNombre
		{
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
		}
		
		public Int32 SucursalClave
		{
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
		}
		
		public string SucursalNombre
		{
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
		}
		
		public Int32 DocumentoClave
		{
            get { return _documentoClave; }
            set { _documentoClave = value; }
		}
		
		public string DocumentoNombre
		{
            get { return _documentoNombre; }
            set { _documentoNombre = value; }
		}
		
		public string Serie
		{
            get { return _serie; }
            set { _serie = value; }
		}
		
		public Int32 Folio
		{
            get { return _folio; }
            set { _folio = value; }
		}
		
		public DateTime? FechaEmision
		{
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
		}
		
		public DateTime? HoraEmision
		{
            get { return _horaEmision; }
            set { _horaEmision = value; }
		}
		
		public DateTime? FechaCancelacion
		{
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
		}
		
		public DateTime? HoraCancelacion
		{
            get { return _horaCancelacion; }
            set { _horaCancelacion = value; }
		}
		
		public bool Estado
		{
            get { return _estado; }
            set { _estado = value; }
		}
		
		public Int32 ProveedorClave
		{
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
		}
		
		public string ProveedorNombre
		{
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
		}
		
		public string UsuarioElabora
		{
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
		}
		
		public decimal Subtotal
		{
            get { return _subtotal; }
            set { _subtotal = value; }
		}
		
		public decimal IVA
		{
            get { return _iva; }
            set { _iva = value; }
		}
		
		public decimal Total
		{
            get { return _total; }
            set { _total = value; }
        }
		#endregion
	}

    /// <summary>
    /// Flat set of values: a NombreReporte, date and due-date ranges, integer codes for Contenido,
    /// three Ordenado levels, Estado, TipoPoliza and TipoMovimiento, three flags, and text for
    /// company, branch, account, provider and document fields. Every member is a plain pass-through
    /// property.
    /// </summary>
    public class rptVerificadorMovimientosCxP
    {
        /// <summary>
        /// The empty constructor leaves every field at its default: strings and nullable dates are
        /// null, ints are 0 and bools are false.
        /// </summary>
        public rptVerificadorMovimientosCxP()
        {

        }

        #region Campos
        string _nombreReporte;
        /// <summary>
        /// Both ends of each range are nullable and set independently. Nothing checks that
        /// FechaInicio comes before FechaFin or that VencimientoInicio comes before VencimientoFin.
        /// </summary>
        DateTime? _fechaInicio;
        DateTime? _fechaFin;
        /// <summary>
        /// Contenido and the three Ordenado fields are plain ints whose allowed values are not
        /// defined in this class. The public properties use Int32, which is the same type as int,
        /// so fields and properties match.
        /// </summary>
        int _contenido;
        int _ordenado1;
        int _ordenado2;
        int _ordenado3;
        /// <summary>
        /// Three independent bools, all false on a new instance.
        /// </summary>
        bool _noMostrarEmpleados;
        bool _saltoCuenta;
        bool _saltoEmpresaSucursal;
        /// <summary>
        /// Company, branch, account, provider and the document fields are strings, so a caller can
        /// pass any text; this class neither parses nor checks them.
        /// </summary>
        string _empresa;
        string _sucursal;
        int _tipoPoliza;
        string _cuenta;
        string _proveedor;
        string _poliza;
        string _concepto;
        string _serie;
        /// <summary>
        /// Folio is text here, unlike the Int32 Folio of rptDiariodeCompra.
        /// </summary>
        string _folio;
        /// <summary>
        /// Estado and TipoMovimiento are int codes that default to 0.
        /// </summary>
        int _estado;
        int _tipoMovimiento;
        string _comprobanteAfecta;
        /// <summary>
        /// Importe is held as a string rather than a decimal, so no numeric parsing happens here.
        /// </summary>
        string _importe;
        string _metodoPago;
        DateTime? _vencimientoInicio;
        DateTime? _vencimientoFin;
        string _facturaProveedor;
        #endregion

        #region Propiedades
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }
        public Int32 Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }
        public Int32 Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value; }
        }
        public Int32 Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value; }
        }
        public Int32 Ordenado3
        {
            get { return _ordenado3; }
            set { _ordenado3 = value; }
        }
        public bool NoMostrarEmpleados
        {
            get { return _noMostrarEmpleados; }
            set { _noMostrarEmpleados = value; }
        }
        public bool SaltoCuenta
        {
            get { return _saltoCuenta; }
            set { _saltoCuenta = value; }
        }
        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set { _saltoEmpresaSucursal = value; }
        }
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public int TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }
        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }
        public string ComprobanteAfecta
        {
            get { return _comprobanteAfecta; }
            set { _comprobanteAfecta = value; }
        }
        public string Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        public string MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }
        public DateTime? VencimientoInicio
        {
            get { return _vencimientoInicio; }
            set { _vencimientoInicio = value; }
        }
        public DateTime? VencimientoFin
        {
            get { return _vencimientoFin; }
            set { _vencimientoFin = value; }
        }
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        #endregion
    }

    /// <summary>
    /// Small record with an Id, a Version, a ContratoIntermediacion text and Ganancia and Perdida
    /// amounts; only Version gets a value at construction.
    /// </summary>
    public class RetencionEnajenaciondeAcciones
    {
        #region Variables
        private int _id;
        private string _version;
        private string _contratoIntermediacion;
        /// <summary>
        /// Ganancia and Perdida are separate decimals that start at 0. Nothing here keeps either
        /// one at 0 when the other is set.
        /// </summary>
        private decimal _ganancia;
        private decimal _perdida;
        #endregion
        #region Constructor
        /// <summary>
        /// Presets Version through its property, so every new instance starts with "1.0". The
        /// setter still lets a caller overwrite it, and object initializers run after this
        /// constructor, so an initializer value wins.
        /// </summary>
        public RetencionEnajenaciondeAcciones()
        {
            this.Version = "1.0";
        }
        #endregion
        #region Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string ContratoIntermediacion
        {
            get { return _contratoIntermediacion; }
            set { _contratoIntermediacion = value; }
        }

        public decimal Ganancia
        {
            get { return _ganancia; }
            set { _ganancia = value; }
        }

        public decimal Perdida
        {
            get { return _perdida; }
            set { _perdida = value; }
        }
        #endregion
    }

    /// <summary>
    /// Record holding nested EmpresaDTO, SucursalDTO, UsuarioDTO, Linea, OrigenDestino and
    /// ArticuloDTO objects, flat clave and nombre copies for line, ODA and article, three dates and
    /// three decimal figures. Most properties are pass-throughs marked DataMember. EmpresaClave,
    /// EmpresaNombre, SucursalClave and SucursalNombre are unmarked and computed from Empresa and
    /// Sucursal.
    /// </summary>
    public class DispersiondeProduccionPorDestinoProporcion
    {
        #region Variables
        private int _id;
        private int _clave;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private UsuarioDTO _usuarioElaboro;
        /// <summary>
        /// These are non-nullable DateTime fields, so an unset date reads as DateTime.MinValue
        /// rather than null. Nothing checks that FechaProduccion is not after FechaProduccionHasta.
        /// </summary>
        private DateTime _fechaProduccion;
        private DateTime _fechaProduccionHasta;
        private DateTime _fechaGenera;
        /// <summary>
        /// Linea is stored alongside LineaImpresion, NumeroNivelLinea, ClaveLinea and NombreLinea.
        /// These flat values are not read from Linea, so they can differ from it if set separately.
        /// </summary>
        private Linea _linea;
        private string _lineaImpresion;
        private int _numeroNivelLinea;
        private int _claveLinea;
        private string _nombreLinea;
        /// <summary>
        /// The alternate OrigenDestino follows the same pattern: ClaveODA and NombreODA are
        /// independent copies and are not derived from OrigenDestinoAlterno.
        /// </summary>
        private OrigenDestino _origenDestinoAlterno;
        private int _claveODA;
        private string _nombreODA;
        /// <summary>
        /// ClaveArticulo is a string while ClaveLinea and ClaveODA are ints. None of the three is
        /// read from its nested object.
        /// </summary>
        private ArticuloDTO _articulo;
        private string _claveArticulo;
        private string _nombreArticulo;
        /// <summary>
        /// The three decimals are only stored and each starts at 0; no proportion or total is
        /// computed in this class.
        /// </summary>
        private decimal _cantidadFacturacionRemision;
        private decimal _proporcionProduccionDestino;
        private decimal _totalProduccionDestino;
        #endregion

        #region Propiedades
        [System.Runtime.Serialization.DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        /// <summary>
        /// Derived from Empresa: returns 0 when Empresa is null, otherwise Empresa.Clave. The
        /// setter is empty, so an assignment such as EmpresaClave = 5 is discarded and the next
        /// read still returns Empresa's value or 0.
        /// </summary>
        public int EmpresaClave
        {
            get
            {
                if (this.Empresa == null)
                    return 0;
                return this.Empresa.Clave;
            }
            set { }
        }
        /// <summary>
        /// Returns an empty string rather than null when Empresa is null, and Empresa.Nombre
        /// otherwise. Assignments are ignored.
        /// </summary>
        public string EmpresaNombre
        {
            get
            {
                if (this.Empresa == null)
                    return "";
                return this.Empresa.Nombre;
            }
            set { }
        }
        [System.Runtime.Serialization.DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        /// <summary>
        /// Mirrors EmpresaClave for Sucursal: returns 0 when Sucursal is null, otherwise
        /// Sucursal.Clave. Assigned values are dropped.
        /// </summary>
        public int SucursalClave
        {
            get
            {
                if (this.Sucursal == null)
                    return 0;
                return this.Sucursal.Clave;
            }
            set { }
        }
        /// <summary>
        /// Returns an empty string when Sucursal is null, otherwise Sucursal.Nombre; the setter
        /// does nothing.
        /// </summary>
        public string SucursalNombre
        {
            get
            {
                if (this.Sucursal == null)
                    return "";
                return this.Sucursal.Nombre;
            }
            set { }
        }
        /// <summary>
        /// UsuarioElaboro has no flat clave or nombre companion, unlike Empresa and Sucursal.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public UsuarioDTO UsuarioElaboro
        {
            get { return _usuarioElaboro; }
            set { _usuarioElaboro = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public DateTime FechaProduccion
        {
            get { return _fechaProduccion; }
            set { _fechaProduccion = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public DateTime FechaProduccionHasta
        {
            get { return _fechaProduccionHasta; }
            set { _fechaProduccionHasta = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public DateTime FechaGenera
        {
            get { return _fechaGenera; }
            set { _fechaGenera = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public Linea Linea
        {
            get { return _linea; }
            set { _linea = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int NumeroNivelLinea
        {
            get { return _numeroNivelLinea; }
            set { _numeroNivelLinea = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int ClaveLinea
        {
            get { return _claveLinea; }
            set { _claveLinea = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public string NombreLinea
        {
            get { return _nombreLinea; }
            set { _nombreLinea = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public OrigenDestino OrigenDestinoAlterno
        {
            get { return _origenDestinoAlterno; }
            set { _origenDestinoAlterno = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int ClaveODA
        {
            get { return _claveODA; }
            set { _claveODA = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public string NombreODA
        {
            get { return _nombreODA; }
            set { _nombreODA = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public decimal CantidadFacturacionRemision
        {
            get { return _cantidadFacturacionRemision; }
            set { _cantidadFacturacionRemision = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public decimal ProporcionProduccionDestino
        {
            get { return _proporcionProduccionDestino; }
            set { _proporcionProduccionDestino = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public decimal TotalProduccionDestino
        {
            get { return _totalProduccionDestino; }
            set { _totalProduccionDestino = value; }
        }
        #endregion
    }
}
