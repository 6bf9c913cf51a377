/*
 * Holds a flat set of extra point-of-sale values that XmlSerializer writes out as a single
 * InformacionAdicionalPuntoDeVenta element in the namespace given on the root attribute, and reads
 * back into the same shape. Every property is a plain get/set over a field or an auto-property.
 * None of them validates, converts, computes or cross-checks anything, so the XML carries exactly
 * what callers assigned. Most values become XML attributes. The members typed as other addenda
 * classes (t_Ubicacion, PersonaEmbarcar, Otros, OrdenesCompra, DocumentosFuente, Conceptos,
 * Moneda, Emisor, Receptor, CartaPorte) become child elements. Whether a value shows up depends on
 * its starting value: null strings and null objects are left out, strings that start as "" or a
 * default text are always written, and the three decimals are always written. Callers fill the
 * properties and then serialize; deserializing fills the same fields, and anything missing from
 * the input keeps its initial value.
 */
namespace VelleLio.CFD.Core.Addendas.VelleLio {
    using System.Xml.Serialization;

    /// <summary>
    /// Marks the type for runtime serializers that copy fields directly, which then take in every
    /// private field below, including the compiler-generated ones behind Campo51 to Campo70.
    /// XmlSerializer ignores this attribute. It works only from the public read/write properties
    /// and the Xml* attributes placed on them.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("InformacionAdicionalPuntoDeVenta", Namespace="http://www.addenda.example/CFD/Schemas")]
    public class InformacionAdicionalPuntoDeVenta : BaseEntity
    {
        /// <summary>
        /// String fields without an initializer start as null, and XmlSerializer writes no
        /// attribute for a null string, so a value that was never assigned is simply absent from
        /// the output. On deserialization each such field stays null unless its attribute appears
        /// in the input.
        /// </summary>
        private string _cajasCompletas;
        private string _totalTKL;
        private string _piezasSueltas;
        private string _totalPiezas;
        private string _regionCliente;
        /// <summary>
        /// _regionCliente, _motivoTraslado and _leyendaTipoCambio are free text. _leyendaTipoCambio
        /// is not tied to the Moneda child element or to any numeric value in this class, so
        /// changing the currency data does not update it.
        /// </summary>
        private string _motivoTraslado;
        private string _leyendaTipoCambio;
        /// <summary>
        /// The three *Vehiculo fields are independent strings. Nothing here checks that they belong
        /// together or that the odometer text is numeric; whatever is stored goes out verbatim.
        /// </summary>
        private string _codigoVehiculo;
        private string _nombreVehiculo;
        private string _odometroVehiculo;
        /// <summary>
        /// _serie, _folio and _fechaEmision are stored as text. The date format is whatever the
        /// caller supplies, and no parsing or culture conversion happens on write or read.
        /// </summary>
        private string _serie;
        private string _folio;
        private string _fechaEmision;
        /// <summary>
        /// Kept as a plain string with no length or pattern check. It lands in the rfcEmisor
        /// attribute exactly as assigned and is not compared with anything inside the Emisor child
        /// element.
        /// </summary>
        private string _rfcEmisor;
        /// <summary>
        /// _numeroOrdenCompra is one string attribute. It is separate from the OrdenCompra child
        /// element backed by _ordenesCompra and from _ordenDeCompra, and the class never reconciles
        /// the three.
        /// </summary>
        private string _numeroOrdenCompra;
        private string _numeroRequisicion;
        private string _departamento;
        /// <summary>
        /// One of the three decimal fields, together with _amortizadoGobierno and _totalCosto. A
        /// decimal cannot be null, so its attribute is written on every serialization, as 0 when
        /// never set. XmlSerializer formats it through XmlConvert with the invariant culture, so
        /// the separator is always '.' whatever the machine culture.
        /// </summary>
        private decimal _retencionGobierno;
        private decimal _amortizadoGobierno;
        /// <summary>
        /// These computed-looking totals are held as text, not numbers. The class does no
        /// arithmetic, so the caller must format subTotalCalculado, ivaCalculado and totalCalculado
        /// and keep them consistent with one another.
        /// </summary>
        private string _subTotalCalculado;
        private string _ivaCalculado;
        private string _totalCalculado;
        /// <summary>
        /// These back MetodoPagoCompra, FormaPagoCompra and UsoCfdiCompra, whose XML attribute
        /// names start with a capital letter, unlike most of their neighbours. XML attribute names
        /// are case-sensitive, so a reader looking for metodoPagoCompra would not find the value.
        /// </summary>
        private string _metodoPagoCompra;
        private string _formaPagoCompra;
        private string _usoCfdiCompra;
        private string _contactoUno;
        /// <summary>
        /// _expCalle through _expTelefono form a flat set of separate attributes sharing the exp
        /// prefix. They are independent of the structured _emisorDomicilio and _receptorDomicilio
        /// elements, and nothing copies values between the two forms.
        /// </summary>
        private string _expCalle;
        private string _expMpio;
        private string _expEdo;
        private string _expPais;
        private string _expCp;
        private string _expNoExt;
        private string _expNoInt;
        private string _expCol;
        private string _expCd;
        private string _expRef;
        private string _expTelefono;
        /// <summary>
        /// The three cargo* strings and four acum*Proveedor strings are written under attribute
        /// names equal to the field name without its underscore. Their properties appear later in
        /// reverse order, which has no effect on meaning because XML attribute order is not
        /// significant.
        /// </summary>
        private string _cargoSubtotal;
        private string _cargoIva;
        private string _cargoTotal;
        private string _acumNombreProveedor;
        private string _acumSubtotalProveedor;
        private string _acumIvaProveedor;
        private string _acumTotalProveedor;
        /// <summary>
        /// Generic slots. campoUno through campoVeinticinco use spelled-out Spanish numbers,
        /// _campo26 through _campo50 use digits, and Campo51 to Campo70 are auto-properties with no
        /// field here. Each attribute name is fixed by the string on its property, including
        /// spellings such as campoDiesiseis. Renaming a field or property leaves the XML unchanged,
        /// while editing that string changes it.
        /// </summary>
        private string _campoUno;
        private string _campoDos;
        private string _campoTres;
        private string _campoCuatro;
        private string _campoCinco;
        private string _campoSeis;
        private string _campoSiete;
        private string _campoOcho;
        private string _campoNueve;
        private string _campoDiez;
        private string _campoOnce;
        private string _campoDoce;
        private string _campoTrece;
        private string _campoCatorce;
        private string _campoQuince;
        private string _campoDiesiseis;
        private string _campoDiesisiete;
        private string _campoDiesiocho;
        private string _campoDiesinueve;
        private string _campoVeinte;
        private string _campoVeintiuno;
        private string _campoVeintidos;
        private string _campoVeintitres;
        private string _campoVeinticuatro;
        private string _campoVeinticinco;
        private string _campo26;
        private string _campo27;
        private string _campo28;
        private string _campo29;
        private string _campo30;
        private string _campo31;
        private string _campo32;
        private string _campo33;
        private string _campo34;
        private string _campo35;
        private string _campo36;
        private string _campo37;
        private string _campo38;
        private string _campo39;
        private string _campo40;
        private string _campo41;
        private string _campo42;
        private string _campo43;
        private string _campo44;
        private string _campo45;
        private string _campo46;
        private string _campo47;
        private string _campo48;
        private string _campo49;
        private string _campo50;
        private string _atencionA;
        /// <summary>
        /// Each of these contra-recibo values is a single string. If several folios or amounts are
        /// packed into one of them, the class never splits, joins or totals them.
        /// </summary>
        private string _facturasProveedor;
        private string _totalFacturaContraRecibo;
        private string _importesFacturasContraRecibo;
        private string _foliosContraRecibo;
        /// <summary>
        /// Structured addresses typed as t_Ubicacion. Their properties carry no Xml attribute, so
        /// XmlSerializer writes each as a child element named after the property and leaves it out
        /// while the reference is null.
        /// </summary>
        private t_Ubicacion _receptorDomicilio;
        private t_Ubicacion _emisorDomicilio;
        /// <summary>
        /// _comprobanteCopia, _otro1 and _otro2 are independent free-text attributes. _otro1 and
        /// _otro2 have no link to the Otro child element backed by _otros.
        /// </summary>
        private string _comprobanteCopia;
        private string _otro1;
        private string _usuarioElabora;
        private string _comprador;
        private string _tipoCompraVehiculo;
        private string _otro2;
        private string _referencia;
        /// <summary>
        /// _totalCosto and the later _totalCostoString are separate fields, and setting one does
        /// not update the other. Both attributes are written from whatever each last received:
        /// TotalCosto always, as 0 if unset, and TotalCostoString as "" if unset.
        /// </summary>
        private decimal _totalCosto;
        /// <summary>
        /// The discount and subtotal figures from here on are strings with no computed
        /// relationship. For example, setting porcentajeDescuentoGlobal to "10" changes neither
        /// totalDescuentos nor subTotalDespuesDescuentos.
        /// </summary>
        private string _subTotalDespuesDescuentos;
        private string _porcentajeDescuentoGlobal;
        private string _totalDescuentos;
        private string _codigoRuta;
        private string _estadoEntrega;
        private string _subtotalAntesDescuentosGlobal;
        private string _totalDescuentoPartidas;
        private string _descuentoGlobalCliente;
        private string _totalCantidad;
        private string _almacenGeneral;
        private string _totalDescuentoGlobalRenglones;
        private string _pagoA;
        private string _bonificacion;
        private string _ordenDeCompra;
        private string _sucursal;
        private string _comentarioGlobal;
        /// <summary>
        /// Like the other object-typed fields further down, _personaEmbarcar becomes a child
        /// element only when it is not null.
        /// </summary>
        private PersonaEmbarcar _personaEmbarcar;
        /// <summary>
        /// The due date is held as the _vencimientoDia/_vencimientoMes/_vencimientoAnio trio and as
        /// the single _vencimiento string, alongside a separate _dia/_mes/_anio trio. The class
        /// never derives one from another, so each must be filled on its own if a consumer reads
        /// more than one.
        /// </summary>
        private string _vencimientoDia;
        private string _vencimientoMes;
        private string _vencimientoAnio;
        private string _dia;
        private string _vencimiento;
        private string _mes;
        private string _anio;
        private string _nombreDocumento;
        private string _conductoDeEntrega;
        private string _elaboro;
        private string _trabajador;
        private string _internet;
        private string _atiende;
        private string _vendedor;
        private string _vendedorNombre;
        /// <summary>
        /// Object-typed members that map to child elements. Their XML names come from the
        /// XmlElement attributes on the properties (Otro, OrdenCompra, DocumentoFuente, Concepto,
        /// Moneda, Emisor, Receptor, CartaPorte), not from these field names.
        /// </summary>
        private Otros _otros;
        private OrdenesCompra _ordenesCompra;
        private DocumentosFuente _documentosFuente;
        private Conceptos _conceptos;
        /// <summary>
        /// Free-text attributes with no length limit in this class. XmlSerializer escapes
        /// characters such as &lt; and &amp; when writing, so callers store the raw text, not
        /// pre-escaped markup.
        /// </summary>
        private string _observaciones;
        private string _pagare;
        private Moneda _moneda;
        private Emisor _emisor;
        private Receptor _receptor;
        private string _fechaVencimientoCredito;
        private string _otrasCondiciones;
        private string _leyendaCBB;
        private CartaPorte _cartaPorte;
        /// <summary>
        /// From here down the fields start with a value instead of null. A string initialised to ""
        /// is still written, so a fresh instance emits tipoEntrega="" and its neighbours as empty
        /// attributes; assigning null is the way to drop one. XmlSerializer calls the parameterless
        /// constructor before reading, so an attribute missing from the input leaves the field at
        /// "" rather than null.
        /// </summary>
        private string _tipoEntrega = "";
        private string _facturaRelacionada = "";
        private string _fechaVencimientoContrato = "";
        private string _lugarEntregaRenta = "";
        private string _recibeRenta = "";
        private string _serieFolioDocumentoCopia = "";
        private string _textoCuentaVenta = "";
        private string _referenciaBancariaCliente = "";
        private string _facturasAfectadasNC = "";
        private string _jutificacionSolicitudNC = "";
        private string _saldoFacturaDespuesAplicarAnticipo = "";
        private string _totalCostoString = "";
        private string _metodoPagoImprimir = "";
        /// <summary>
        /// These three subtotals default to the text "0.00". A serialized instance therefore
        /// carries subtotalQueGravaIVA="0.00" and the other two even if no code sets them, and
        /// reading XML that lacks them also yields "0.00". They are strings, so the value is never
        /// parsed or reformatted.
        /// </summary>
        private string _subtotalQueGravaIVA = "0.00";
        private string _subtotalTasaCeroIVA = "0.00";
        private string _subtotalExentoIva = "0.00";
        /// <summary>
        /// Defaults to the string "false", not a bool. Any text may be stored and is written
        /// verbatim, and the class itself never reads this value to decide anything.
        /// </summary>
        private string _colocarPorcentajeDescuento = "false";
        
        /// <summary>
        /// Passes _tipoEntrega through unchanged. On a new instance the getter returns "", not
        /// null, and only an explicit null assignment makes it return null and drop the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("tipoEntrega")]
        public string TipoEntrega {
            get {
                return this._tipoEntrega;
            }
            set {
                this._tipoEntrega = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("facturaRelacionada")]
        public string FacturaRelacionada {
            get {
                return this._facturaRelacionada;
            }
            set {
                this._facturaRelacionada = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fechaVencimientoContrato")]
        public string FechaVencimientoContrato {
            get {
                return this._fechaVencimientoContrato;
            }
            set {
                this._fechaVencimientoContrato = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lugarEntregaRenta")]
        public string LugarEntregaRenta {
            get {
                return this._lugarEntregaRenta;
            }
            set {
                this._lugarEntregaRenta = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("recibeRenta")]
        public string RecibeRenta {
            get {
                return this._recibeRenta;
            }
            set {
                this._recibeRenta = value;
            }
        }
        
        /// <summary>
        /// A single string. It is not split into serie and folio parts and has no link to the
        /// separate Serie and Folio properties, so setting those does not change this value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("serieFolioDocumentoCopia")]
        public string SerieFolioDocumentoCopia {
            get {
                return this._serieFolioDocumentoCopia;
            }
            set {
                this._serieFolioDocumentoCopia = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("textoCuentaVenta")]
        public string TextoCuentaVenta {
            get {
                return this._textoCuentaVenta;
            }
            set {
                this._textoCuentaVenta = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("referenciaBancariaCliente")]
        public string ReferenciaBancariaCliente {
            get {
                return this._referenciaBancariaCliente;
            }
            set {
                this._referenciaBancariaCliente = value;
            }
        }
        
        /// <summary>
        /// Stored as given. Nothing validates it against FacturaRelacionada or any other reference
        /// held in this class.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("facturasAfectadasNC")]
        public string FacturasAfectadasNC {
            get {
                return this._facturasAfectadasNC;
            }
            set {
                this._facturasAfectadasNC = value;
            }
        }
        
        /// <summary>
        /// The attribute name keeps the spelling jutificacionSolicitudNC, so anything that produces
        /// or reads this XML must use that exact name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("jutificacionSolicitudNC")]
        public string JutificacionSolicitudNC {
            get {
                return this._jutificacionSolicitudNC;
            }
            set {
                this._jutificacionSolicitudNC = value;
            }
        }
        
        /// <summary>
        /// A string, not a decimal, so a non-numeric value is serialized without complaint and read
        /// back as the same text. It starts as "" and is therefore always present as an attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("saldoFacturaDespuesAplicarAnticipo")]
        public string SaldoFacturaDespuesAplicarAnticipo {
            get {
                return this._saldoFacturaDespuesAplicarAnticipo;
            }
            set {
                this._saldoFacturaDespuesAplicarAnticipo = value;
            }
        }
        
        /// <summary>
        /// From here the string properties have no initializer, so they read null on a new instance
        /// and stay out of the XML until assigned. CajasCompletas, PiezasSueltas and TotalPiezas
        /// are independent, and TotalPiezas is not computed from the other two.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("cajasCompletas")]
        public string CajasCompletas {
            get {
                return this._cajasCompletas;
            }
            set {
                this._cajasCompletas = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("totalTKL")]
        public string TotalTKL {
            get {
                return this._totalTKL;
            }
            set {
                this._totalTKL = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("piezasSueltas")]
        public string PiezasSueltas {
            get {
                return this._piezasSueltas;
            }
            set {
                this._piezasSueltas = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("totalPiezas")]
        public string TotalPiezas {
            get {
                return this._totalPiezas;
            }
            set {
                this._totalPiezas = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("regionCliente")]
        public string RegionCliente {
            get {
                return this._regionCliente;
            }
            set {
                this._regionCliente = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("motivoTraslado")]
        public string MotivoTraslado {
            get {
                return this._motivoTraslado;
            }
            set {
                this._motivoTraslado = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("leyendaTipoCambio")]
        public string LeyendaTipoCambio {
            get {
                return this._leyendaTipoCambio;
            }
            set {
                this._leyendaTipoCambio = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("codigoVehiculo")]
        public string CodigoVehiculo {
            get {
                return this._codigoVehiculo;
            }
            set {
                this._codigoVehiculo = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nombreVehiculo")]
        public string NombreVehiculo {
            get {
                return this._nombreVehiculo;
            }
            set {
                this._nombreVehiculo = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("odometroVehiculo")]
        public string OdometroVehiculo {
            get {
                return this._odometroVehiculo;
            }
            set {
                this._odometroVehiculo = value;
            }
        }
        
        /// <summary>
        /// A plain pass-through to _serie. Assigning an empty string still produces serie="",
        /// whereas assigning null leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("serie")]
        public string Serie {
            get {
                return this._serie;
            }
            set {
                this._serie = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("folio")]
        public string Folio {
            get {
                return this._folio;
            }
            set {
                this._folio = value;
            }
        }
        
        /// <summary>
        /// A string, so XmlSerializer applies no date formatting. The attribute contains exactly
        /// the text assigned, in whatever format the caller chose, and reads back unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("fechaEmision")]
        public string FechaEmision {
            get {
                return this._fechaEmision;
            }
            set {
                this._fechaEmision = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("rfcEmisor")]
        public string RfcEmisor {
            get {
                return this._rfcEmisor;
            }
            set {
                this._rfcEmisor = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("numeroOrdenCompra")]
        public string NumeroOrdenCompra {
            get {
                return this._numeroOrdenCompra;
            }
            set {
                this._numeroOrdenCompra = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("numeroRequisicion")]
        public string NumeroRequisicion {
            get {
                return this._numeroRequisicion;
            }
            set {
                this._numeroRequisicion = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("departamento")]
        public string Departamento {
            get {
                return this._departamento;
            }
            set {
                this._departamento = value;
            }
        }
        
        /// <summary>
        /// Written on every serialization because a decimal has no null. On reading, the attribute
        /// text must parse as an invariant-culture decimal. Text such as "1,234.50" or an empty
        /// string makes Deserialize throw, while a missing attribute simply leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("retencionGobierno")]
        public decimal RetencionGobierno {
            get {
                return this._retencionGobierno;
            }
            set {
                this._retencionGobierno = value;
            }
        }
        
        /// <summary>
        /// Follows the same rules as RetencionGobierno. For example, 1500.25m is written as
        /// amortizadoGobierno="1500.25" on a machine of any culture. The class does not relate the
        /// two decimals to each other or to any total.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("amortizadoGobierno")]
        public decimal AmortizadoGobierno {
            get {
                return this._amortizadoGobierno;
            }
            set {
                this._amortizadoGobierno = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("subTotalCalculado")]
        public string SubTotalCalculado {
            get {
                return this._subTotalCalculado;
            }
            set {
                this._subTotalCalculado = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ivaCalculado")]
        public string IvaCalculado {
            get {
                return this._ivaCalculado;
            }
            set {
                this._ivaCalculado = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("totalCalculado")]
        public string TotalCalculado {
            get {
                return this._totalCalculado;
            }
            set {
                this._totalCalculado = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("MetodoPagoCompra")]
        public string MetodoPagoCompra {
            get {
                return this._metodoPagoCompra;
            }
            set {
                this._metodoPagoCompra = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("FormaPagoCompra")]
        public string FormaPagoCompra {
            get {
                return this._formaPagoCompra;
            }
            set {
                this._formaPagoCompra = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("UsoCfdiCompra")]
        public string UsoCfdiCompra {
            get {
                return this._usoCfdiCompra;
            }
            set {
                this._usoCfdiCompra = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("contactoUno")]
        public string ContactoUno {
            get {
                return this._contactoUno;
            }
            set {
                this._contactoUno = value;
            }
        }
        
        /// <summary>
        /// The first of the exp* attributes. Each maps one field to one attribute and none is
        /// required, so a partly filled address just leaves the unset parts out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("expCalle")]
        public string ExpCalle {
            get {
                return this._expCalle;
            }
            set {
                this._expCalle = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("expMpio")]
        public string ExpMpio {
            get {
                return this._expMpio;
            }
            set {
                this._expMpio = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("expEdo")]
        public string ExpEdo {
            get {
                return this._expEdo;
            }
            set {
                this._expEdo = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("expPais")]
        public string ExpPais {
            get {
                return this._expPais;
            }
            set {
                this._expPais = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("expCp")]
        public string ExpCp {
            get {
                return this._expCp;
            }
            set {
                this._expCp = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("expNoExt")]
        public string ExpNoExt {
            get {
                return this._expNoExt;
            }
            set {
                this._expNoExt = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("expNoInt")]
        public string ExpNoInt {
            get {
                return this._expNoInt;
            }
            set {
                this._expNoInt = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("expCol")]
        public string ExpCol {
            get {
                return this._expCol;
            }
            set {
                this._expCol = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("expCd")]
        public string ExpCd {
            get {
                return this._expCd;
            }
            set {
                this._expCd = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("expRef")]
        public string ExpRef {
            get {
                return this._expRef;
            }
            set {
                this._expRef = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("expTelefono")]
        public string ExpTelefono {
            get {
                return this._expTelefono;
            }
            set {
                this._expTelefono = value;
            }
        }
        
        /// <summary>
        /// Campo51 through Campo70 use compiler-generated backing fields that start null. On the
        /// wire they behave like the field-backed campo properties and appear only after a value is
        /// assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("campo51")]
        public string Campo51 { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo52")]
        public string Campo52 { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo53")]
        public string Campo53 { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo54")]
        public string Campo54 { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo55")]
        public string Campo55 { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo56")]
        public string Campo56 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo57")]
        public string Campo57 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo58")]
        public string Campo58 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo59")]
        public string Campo59 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo60")]
        public string Campo60 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo61")]
        public string Campo61 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo62")]
        public string Campo62 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo63")]
        public string Campo63 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo64")]
        public string Campo64 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo65")]
        public string Campo65 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo66")]
        public string Campo66 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo67")]
        public string Campo67 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo68")]
        public string Campo68 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo69")]
        public string Campo69 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("campo70")]
        public string Campo70 { get; set; }
 
        /// <summary>
        /// Campo46 through Campo50 are declared before the cargo and acum properties even though
        /// their fields come later. This order has no effect on the output's meaning, because XML
        /// attribute order is not significant.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("campo46")]
        public string Campo46 {
            get {
                return this._campo46;
            }
            set {
                this._campo46 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo47")]
        public string Campo47 {
            get {
                return this._campo47;
            }
            set {
                this._campo47 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo48")]
        public string Campo48 {
            get {
                return this._campo48;
            }
            set {
                this._campo48 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo49")]
        public string Campo49 {
            get {
                return this._campo49;
            }
            set {
                this._campo49 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo50")]
        public string Campo50 {
            get {
                return this._campo50;
            }
            set {
                this._campo50 = value;
            }
        }
        
        /// <summary>
        /// The getter and setter pass _acumTotalProveedor through untouched. The acum* values are
        /// not summed, and they are not checked against the cargo* values.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("acumTotalProveedor")]
        public string AcumTotalProveedor {
            get {
                return this._acumTotalProveedor;
            }
            set {
                this._acumTotalProveedor = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("acumIvaProveedor")]
        public string AcumIvaProveedor {
            get {
                return this._acumIvaProveedor;
            }
            set {
                this._acumIvaProveedor = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("acumSubtotalProveedor")]
        public string AcumSubtotalProveedor {
            get {
                return this._acumSubtotalProveedor;
            }
            set {
                this._acumSubtotalProveedor = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("acumNombreProveedor")]
        public string AcumNombreProveedor {
            get {
                return this._acumNombreProveedor;
            }
            set {
                this._acumNombreProveedor = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("cargoTotal")]
        public string CargoTotal {
            get {
                return this._cargoTotal;
            }
            set {
                this._cargoTotal = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("cargoIva")]
        public string CargoIva {
            get {
                return this._cargoIva;
            }
            set {
                this._cargoIva = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("cargoSubtotal")]
        public string CargoSubtotal {
            get {
                return this._cargoSubtotal;
            }
            set {
                this._cargoSubtotal = value;
            }
        }
        
        /// <summary>
        /// Campo31 through Campo45 map to lowercase attribute names with the same number, for
        /// example Campo33 to campo33. Each one is read and written independently of the others.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("campo31")]
        public string Campo31 {
            get {
                return this._campo31;
            }
            set {
                this._campo31 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo32")]
        public string Campo32 {
            get {
                return this._campo32;
            }
            set {
                this._campo32 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo33")]
        public string Campo33 {
            get {
                return this._campo33;
            }
            set {
                this._campo33 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo34")]
        public string Campo34 {
            get {
                return this._campo34;
            }
            set {
                this._campo34 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo35")]
        public string Campo35 {
            get {
                return this._campo35;
            }
            set {
                this._campo35 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo36")]
        public string Campo36 {
            get {
                return this._campo36;
            }
            set {
                this._campo36 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo37")]
        public string Campo37 {
            get {
                return this._campo37;
            }
            set {
                this._campo37 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo38")]
        public string Campo38 {
            get {
                return this._campo38;
            }
            set {
                this._campo38 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo39")]
        public string Campo39 {
            get {
                return this._campo39;
            }
            set {
                this._campo39 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo40")]
        public string Campo40 {
            get {
                return this._campo40;
            }
            set {
                this._campo40 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo41")]
        public string Campo41 {
            get {
                return this._campo41;
            }
            set {
                this._campo41 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo42")]
        public string Campo42 {
            get {
                return this._campo42;
            }
            set {
                this._campo42 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo43")]
        public string Campo43 {
            get {
                return this._campo43;
            }
            set {
                this._campo43 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo44")]
        public string Campo44 {
            get {
                return this._campo44;
            }
            set {
                this._campo44 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo45")]
        public string Campo45 {
            get {
                return this._campo45;
            }
            set {
                this._campo45 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("atencionA")]
        public string AtencionA {
            get {
                return this._atencionA;
            }
            set {
                this._atencionA = value;
            }
        }
        
        /// <summary>
        /// Campo30 down to Campo26 are declared in descending order. Each attribute name still
        /// matches its own number; for example, Campo28 reads and writes campo28.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("campo30")]
        public string Campo30 {
            get {
                return this._campo30;
            }
            set {
                this._campo30 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo29")]
        public string Campo29 {
            get {
                return this._campo29;
            }
            set {
                this._campo29 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo28")]
        public string Campo28 {
            get {
                return this._campo28;
            }
            set {
                this._campo28 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo27")]
        public string Campo27 {
            get {
                return this._campo27;
            }
            set {
                this._campo27 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campo26")]
        public string Campo26 {
            get {
                return this._campo26;
            }
            set {
                this._campo26 = value;
            }
        }
        
        /// <summary>
        /// The spelled-number slots map one-to-one, from CampoUno to campoUno up to
        /// CampoVeinticinco to campoVeinticinco. No digit-form attributes campo1 through campo25
        /// exist, so XML using those names would leave these properties null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("campoUno")]
        public string CampoUno {
            get {
                return this._campoUno;
            }
            set {
                this._campoUno = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoDos")]
        public string CampoDos {
            get {
                return this._campoDos;
            }
            set {
                this._campoDos = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoTres")]
        public string CampoTres {
            get {
                return this._campoTres;
            }
            set {
                this._campoTres = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoCuatro")]
        public string CampoCuatro {
            get {
                return this._campoCuatro;
            }
            set {
                this._campoCuatro = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoCinco")]
        public string CampoCinco {
            get {
                return this._campoCinco;
            }
            set {
                this._campoCinco = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoSeis")]
        public string CampoSeis {
            get {
                return this._campoSeis;
            }
            set {
                this._campoSeis = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoSiete")]
        public string CampoSiete {
            get {
                return this._campoSiete;
            }
            set {
                this._campoSiete = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoOcho")]
        public string CampoOcho {
            get {
                return this._campoOcho;
            }
            set {
                this._campoOcho = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoNueve")]
        public string CampoNueve {
            get {
                return this._campoNueve;
            }
            set {
                this._campoNueve = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoDiez")]
        public string CampoDiez {
            get {
                return this._campoDiez;
            }
            set {
                this._campoDiez = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoOnce")]
        public string CampoOnce {
            get {
                return this._campoOnce;
            }
            set {
                this._campoOnce = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoDoce")]
        public string CampoDoce {
            get {
                return this._campoDoce;
            }
            set {
                this._campoDoce = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoTrece")]
        public string CampoTrece {
            get {
                return this._campoTrece;
            }
            set {
                this._campoTrece = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoCatorce")]
        public string CampoCatorce {
            get {
                return this._campoCatorce;
            }
            set {
                this._campoCatorce = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoQuince")]
        public string CampoQuince {
            get {
                return this._campoQuince;
            }
            set {
                this._campoQuince = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoDiesiseis")]
        public string CampoDiesiseis {
            get {
                return this._campoDiesiseis;
            }
            set {
                this._campoDiesiseis = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoDiesisiete")]
        public string CampoDiesisiete {
            get {
                return this._campoDiesisiete;
            }
            set {
                this._campoDiesisiete = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoDiesiocho")]
        public string CampoDiesiocho {
            get {
                return this._campoDiesiocho;
            }
            set {
                this._campoDiesiocho = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoDiesinueve")]
        public string CampoDiesinueve {
            get {
                return this._campoDiesinueve;
            }
            set {
                this._campoDiesinueve = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoVeinte")]
        public string CampoVeinte {
            get {
                return this._campoVeinte;
            }
            set {
                this._campoVeinte = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoVeintiuno")]
        public string CampoVeintiuno {
            get {
                return this._campoVeintiuno;
            }
            set {
                this._campoVeintiuno = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoVeintidos")]
        public string CampoVeintidos {
            get {
                return this._campoVeintidos;
            }
            set {
                this._campoVeintidos = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoVeintitres")]
        public string CampoVeintitres {
            get {
                return this._campoVeintitres;
            }
            set {
                this._campoVeintitres = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoVeinticuatro")]
        public string CampoVeinticuatro {
            get {
                return this._campoVeinticuatro;
            }
            set {
                this._campoVeinticuatro = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("campoVeinticinco")]
        public string CampoVeinticinco {
            get {
                return this._campoVeinticinco;
            }
            set {
                this._campoVeinticinco = value;
            }
        }
        
        /// <summary>
        /// FacturasProveedor and the three contra-recibo properties that follow are independent
        /// strings. The class never totals the amounts or counts the folios.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("facturasProveedor")]
        public string FacturasProveedor {
            get {
                return this._facturasProveedor;
            }
            set {
                this._facturasProveedor = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("totalFacturaContraRecibo")]
        public string TotalFacturaContraRecibo {
            get {
                return this._totalFacturaContraRecibo;
            }
            set {
                this._totalFacturaContraRecibo = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("importesFacturasContraRecibo")]
        public string ImportesFacturasContraRecibo {
            get {
                return this._importesFacturasContraRecibo;
            }
            set {
                this._importesFacturasContraRecibo = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("foliosContraRecibo")]
        public string FoliosContraRecibo {
            get {
                return this._foliosContraRecibo;
            }
            set {
                this._foliosContraRecibo = value;
            }
        }
        
        /// <summary>
        /// With no Xml attribute, this property's element name is tied to the C# property name, so
        /// renaming ReceptorDomicilio changes the XML and breaks reading older documents.
        /// </summary>
        public t_Ubicacion ReceptorDomicilio {
            get {
                return this._receptorDomicilio;
            }
            set {
                this._receptorDomicilio = value;
            }
        }
        
        public t_Ubicacion EmisorDomicilio {
            get {
                return this._emisorDomicilio;
            }
            set {
                this._emisorDomicilio = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("comprobanteCopia")]
        public string ComprobanteCopia {
            get {
                return this._comprobanteCopia;
            }
            set {
                this._comprobanteCopia = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("otro1")]
        public string Otro1 {
            get {
                return this._otro1;
            }
            set {
                this._otro1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("usuarioElabora")]
        public string UsuarioElabora {
            get {
                return this._usuarioElabora;
            }
            set {
                this._usuarioElabora = value;
            }
        }
        
        /// <summary>
        /// The C# name Comprador is serialized as the attribute usuarioComprador, so searching the
        /// XML for comprador finds nothing. Input must use usuarioComprador to fill this property.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("usuarioComprador")]
        public string Comprador {
            get {
                return this._comprador;
            }
            set {
                this._comprador = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("tipoCompraVehiculo")]
        public string TipoCompraVehiculo {
            get {
                return this._tipoCompraVehiculo;
            }
            set {
                this._tipoCompraVehiculo = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("otro2")]
        public string Otro2 {
            get {
                return this._otro2;
            }
            set {
                this._otro2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("referencia")]
        public string Referencia {
            get {
                return this._referencia;
            }
            set {
                this._referencia = value;
            }
        }
        
        /// <summary>
        /// The attribute is named TotalCosto, with a capital T. It is always written as a decimal,
        /// 0 when never set, so the XML cannot tell an unset cost from a zero cost.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("TotalCosto")]
        public decimal TotalCosto {
            get {
                return this._totalCosto;
            }
            set {
                this._totalCosto = value;
            }
        }
        
        /// <summary>
        /// Starts as "", so it is written as an empty attribute until assigned. It is kept apart
        /// from the decimal TotalCosto, and neither updates the other.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("TotalCostoString")]
        public string TotalCostoString {
            get {
                return this._totalCostoString;
            }
            set {
                this._totalCostoString = value;
            }
        }
        
        /// <summary>
        /// Initialised to "" and separate from MetodoPagoCompra. Setting one leaves the other as it
        /// was, and both can appear in the same output.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("metodoPagoImprimir")]
        public string MetodoPagoImprimir {
            get {
                return this._metodoPagoImprimir;
            }
            set {
                this._metodoPagoImprimir = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("subtotalQueGravaIVA")]
        public string SubtotalQueGravaIVA {
            get {
                return this._subtotalQueGravaIVA;
            }
            set {
                this._subtotalQueGravaIVA = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("subtotalTasaCeroIVA")]
        public string SubtotalTasaCeroIVA {
            get {
                return this._subtotalTasaCeroIVA;
            }
            set {
                this._subtotalTasaCeroIVA = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("subtotalExentoIva")]
        public string SubtotalExentoIva {
            get {
                return this._subtotalExentoIva;
            }
            set {
                this._subtotalExentoIva = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("subTotalDespuesDescuentos")]
        public string SubTotalDespuesDescuentos {
            get {
                return this._subTotalDespuesDescuentos;
            }
            set {
                this._subTotalDespuesDescuentos = value;
            }
        }
        
        /// <summary>
        /// The stored text is returned unchanged, so case matters in any string comparison made on
        /// it: "False" is not equal to the default "false".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("colocarPorcentajeDescuento")]
        public string ColocarPorcentajeDescuento {
            get {
                return this._colocarPorcentajeDescuento;
            }
            set {
                this._colocarPorcentajeDescuento = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("porcentajeDescuentoGlobal")]
        public string PorcentajeDescuentoGlobal {
            get {
                return this._porcentajeDescuentoGlobal;
            }
            set {
                this._porcentajeDescuentoGlobal = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("totalDescuentos")]
        public string TotalDescuentos {
            get {
                return this._totalDescuentos;
            }
            set {
                this._totalDescuentos = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("codigoRuta")]
        public string CodigoRuta {
            get {
                return this._codigoRuta;
            }
            set {
                this._codigoRuta = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("estadoEntrega")]
        public string EstadoEntrega {
            get {
                return this._estadoEntrega;
            }
            set {
                this._estadoEntrega = value;
            }
        }
        
        /// <summary>
        /// One of several discount figures, along with totalDescuentoPartidas,
        /// descuentoGlobalCliente and totalDescuentoGlobalRenglones, that are all free strings. If
        /// a consumer expects them to add up, the caller must ensure that before serializing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("subtotalAntesDescuentosGlobal")]
        public string SubtotalAntesDescuentosGlobal {
            get {
                return this._subtotalAntesDescuentosGlobal;
            }
            set {
                this._subtotalAntesDescuentosGlobal = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("totalDescuentoPartidas")]
        public string TotalDescuentoPartidas {
            get {
                return this._totalDescuentoPartidas;
            }
            set {
                this._totalDescuentoPartidas = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("descuentoGlobalCliente")]
        public string DescuentoGlobalCliente {
            get {
                return this._descuentoGlobalCliente;
            }
            set {
                this._descuentoGlobalCliente = value;
            }
        }
        
        /// <summary>
        /// Text only. It is not summed from the Concepto element or from TotalPiezas, so a caller
        /// who changes the items must update it as well.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("totalCantidad")]
        public string TotalCantidad {
            get {
                return this._totalCantidad;
            }
            set {
                this._totalCantidad = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("almacenGeneral")]
        public string AlmacenGeneral {
            get {
                return this._almacenGeneral;
            }
            set {
                this._almacenGeneral = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("totalDescuentoGlobalRenglones")]
        public string TotalDescuentoGlobalRenglones {
            get {
                return this._totalDescuentoGlobalRenglones;
            }
            set {
                this._totalDescuentoGlobalRenglones = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("pagoA")]
        public string PagoA {
            get {
                return this._pagoA;
            }
            set {
                this._pagoA = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("bonificacion")]
        public string Bonificacion {
            get {
                return this._bonificacion;
            }
            set {
                this._bonificacion = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ordenDeCompra")]
        public string OrdenDeCompra {
            get {
                return this._ordenDeCompra;
            }
            set {
                this._ordenDeCompra = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("sucursal")]
        public string Sucursal {
            get {
                return this._sucursal;
            }
            set {
                this._sucursal = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("comentarioGlobal")]
        public string ComentarioGlobal {
            get {
                return this._comentarioGlobal;
            }
            set {
                this._comentarioGlobal = value;
            }
        }
        
        /// <summary>
        /// With no Xml attribute, this is written as a child element named PersonaEmbarcar, after
        /// the property, and it is omitted while null.
        /// </summary>
        public PersonaEmbarcar PersonaEmbarcar {
            get {
                return this._personaEmbarcar;
            }
            set {
                this._personaEmbarcar = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("vencimientoDia")]
        public string VencimientoDia {
            get {
                return this._vencimientoDia;
            }
            set {
                this._vencimientoDia = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("vencimientoMes")]
        public string VencimientoMes {
            get {
                return this._vencimientoMes;
            }
            set {
                this._vencimientoMes = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("vencimientoAnio")]
        public string VencimientoAnio {
            get {
                return this._vencimientoAnio;
            }
            set {
                this._vencimientoAnio = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("dia")]
        public string Dia {
            get {
                return this._dia;
            }
            set {
                this._dia = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("vencimiento")]
        public string Vencimiento {
            get {
                return this._vencimiento;
            }
            set {
                this._vencimiento = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("mes")]
        public string Mes {
            get {
                return this._mes;
            }
            set {
                this._mes = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("anio")]
        public string Anio {
            get {
                return this._anio;
            }
            set {
                this._anio = value;
            }
        }
        
        /// <summary>
        /// NombreDocumento and the ConductoDeEntrega to VendedorNombre attributes that follow are
        /// independent strings, each written only once assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("nombreDocumento")]
        public string NombreDocumento {
            get {
                return this._nombreDocumento;
            }
            set {
                this._nombreDocumento = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("conductoDeEntrega")]
        public string ConductoDeEntrega {
            get {
                return this._conductoDeEntrega;
            }
            set {
                this._conductoDeEntrega = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("elaboro")]
        public string Elaboro {
            get {
                return this._elaboro;
            }
            set {
                this._elaboro = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("trabajador")]
        public string Trabajador {
            get {
                return this._trabajador;
            }
            set {
                this._trabajador = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("internet")]
        public string Internet {
            get {
                return this._internet;
            }
            set {
                this._internet = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("atiende")]
        public string Atiende {
            get {
                return this._atiende;
            }
            set {
                this._atiende = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("vendedor")]
        public string Vendedor {
            get {
                return this._vendedor;
            }
            set {
                this._vendedor = value;
            }
        }
        
        /// <summary>
        /// Not derived from Vendedor. Both are stored and written separately, so a caller who
        /// changes one leaves the other as it was.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("vendedorNombre")]
        public string VendedorNombre {
            get {
                return this._vendedorNombre;
            }
            set {
                this._vendedorNombre = value;
            }
        }
        
        /// <summary>
        /// Serialized as the element Otro, in the singular, not Otros. Deserialization looks for
        /// Otro in the root's namespace, and XmlSerializer by default skips an element it does not
        /// recognise, so an element named Otros would leave this null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Otro")]
        public Otros Otros {
            get {
                return this._otros;
            }
            set {
                this._otros = value;
            }
        }
        
        /// <summary>
        /// Element name OrdenCompra, which differs from the property name OrdenesCompra. It is
        /// unrelated to the numeroOrdenCompra and ordenDeCompra attributes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OrdenCompra")]
        public OrdenesCompra OrdenesCompra {
            get {
                return this._ordenesCompra;
            }
            set {
                this._ordenesCompra = value;
            }
        }
        
        /// <summary>
        /// Element name DocumentoFuente, in the singular. It is omitted when null and left null
        /// after reading input that lacks it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DocumentoFuente")]
        public DocumentosFuente DocumentosFuente {
            get {
                return this._documentosFuente;
            }
            set {
                this._documentosFuente = value;
            }
        }
        
        /// <summary>
        /// Element name Concepto, in the singular. Nothing in this class derives totals such as
        /// TotalCantidad from its contents.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Concepto")]
        public Conceptos Conceptos {
            get {
                return this._conceptos;
            }
            set {
                this._conceptos = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("observaciones")]
        public string Observaciones {
            get {
                return this._observaciones;
            }
            set {
                this._observaciones = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("pagare")]
        public string Pagare {
            get {
                return this._pagare;
            }
            set {
                this._pagare = value;
            }
        }
        
        /// <summary>
        /// The element name Moneda matches both the property and its type. It is not linked to the
        /// leyendaTipoCambio attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Moneda")]
        public Moneda Moneda {
            get {
                return this._moneda;
            }
            set {
                this._moneda = value;
            }
        }
        
        /// <summary>
        /// The Emisor element is separate from the rfcEmisor attribute and from the exp*
        /// attributes, and nothing copies data between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Emisor")]
        public Emisor Emisor {
            get {
                return this._emisor;
            }
            set {
                this._emisor = value;
            }
        }
        
        /// <summary>
        /// Receptor is separate from ReceptorDomicilio. The two elements are filled and written
        /// independently, and either one can be null while the other is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Receptor")]
        public Receptor Receptor {
            get {
                return this._receptor;
            }
            set {
                this._receptor = value;
            }
        }
        
        /// <summary>
        /// Held as text, like the other dates here. No date check ties it to FechaEmision or to the
        /// vencimiento fields.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("fechaVencimientoCredito")]
        public string FechaVencimientoCredito {
            get {
                return this._fechaVencimientoCredito;
            }
            set {
                this._fechaVencimientoCredito = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("otrasCondiciones")]
        public string OtrasCondiciones {
            get {
                return this._otrasCondiciones;
            }
            set {
                this._otrasCondiciones = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("leyendaCBB")]
        public string LeyendaCBB {
            get {
                return this._leyendaCBB;
            }
            set {
                this._leyendaCBB = value;
            }
        }
        
        /// <summary>
        /// The last member. It is written as a CartaPorte child element when not null. Like the
        /// other child objects, XmlSerializer creates it only if the element appears in the input,
        /// and otherwise leaves it null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CartaPorte")]
        public CartaPorte CartaPorte {
            get {
                return this._cartaPorte;
            }
            set {
                this._cartaPorte = value;
            }
        }
    }
}
