using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Define un concepto de cargo y abono a una cuenta contable.
    /// </summary>
    [DataContract]
    public class MovimientoCXCDetalle
    {
        /// <summary>
        /// Propiedad que contiene el valor del miembro id.
        /// </summary>
        private long _id;
        /// <summary>
        /// Propiedad que contiene el valor del miembro CXC.
        /// </summary>
        private CuentaDeCuentaPorCobrar _CXC;
        /// <summary>
        /// Propiedad que contiene el valor del miembro cliente.
        /// </summary>
        private ClienteDTO _cliente;
        /// <summary>
        /// Propiedad que contiene el valor del miembro conceptoCargoAbono.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorCobrar _conceptoCargoAbono;
        /// <summary>
        /// Propiedad que contiene el valor del miembro docuSerie.
        /// </summary>
        private string _docuSerie;
        /// <summary>
        /// Propiedad que contiene el valor del miembro docuNumero.
        /// </summary>
        private long _docuNumero;
        /// <summary>
        /// Propiedad que contiene el valor del miembro movimientoAutomatico.
        /// </summary>
        private bool _movimientoAutomatico;
        /// <summary>
        /// Propiedad que contiene el valor del miembro docuAfectaSerie.
        /// </summary>
        private string _docuAfectaSerie;
        /// <summary>
        /// Propiedad que contiene el valor del miembro docuAfectaNumero.
        /// </summary>
        private long _docuAfectaNumero;
        /// <summary>
        /// Propiedad que contiene el valor del miembro importeCargo.
        /// </summary>
        private decimal _importeCargo;
        /// <summary>
        /// Propiedad que contiene el valor del miembro importeAbono.
        /// </summary>
        private decimal _importeAbono;
        /// <summary>
        /// Propiedad que contiene el valor del miembro importe.
        /// </summary>
        private decimal _importe;
        /// <summary>
        /// Propiedad que contiene el valor del miembro impMonedaExtranjera.
        /// </summary>
        private decimal _impMonedaExtranjera;
        /// <summary>
        /// Propiedad que contiene el valor del miembro idEmpresa.
        /// </summary>
        private int _idEmpresa;
        /// <summary>
        /// Propiedad que contiene el valor del miembro idSucursal.
        /// </summary>
        private int _idSucursal;
        /// <summary>
        /// Propiedad que contiene el valor del miembro moneda.
        /// </summary>
        private Moneda _moneda;
        /// <summary>
        /// Propiedad que contiene el valor del miembro numPagos.
        /// </summary>
        private int _numPagos;
        /// <summary>
        /// Propiedad que contiene el valor del miembro usuario.
        /// </summary>
        private UsuarioDTO _usuario;
        /// <summary>
        /// Propiedad que contiene el valor del miembro fechaVencimiento.
        /// </summary>
        private DateTime? _fechaVencimiento;
        /// <summary>
        /// Propiedad que contiene el valor del miembro fechaDeposito.
        /// </summary>
        private DateTime? _fechaDeposito;
        /// <summary>
        /// Propiedad que contiene el valor del miembro numeroGuia.
        /// </summary>
        private string _numeroGuia;
        /// <summary>
        /// Propiedad que contiene el valor del miembro importePagar.
        /// </summary>
        private decimal _importePagar;
        /// <summary>
        /// Propiedad que contiene el valor del miembro subTotal.
        /// </summary>
        private decimal _subTotal;
        /// <summary>
        /// Propiedad que contiene el valor del miembro iva.
        /// </summary>
        private decimal _iva;
        /// <summary>
        /// Propiedad que contiene el valor del miembro cargoAbono.
        /// </summary>
        private string _cargoAbono;
        /// <summary>
        /// Propiedad que contiene el valor del miembro movimientoCXC.
        /// </summary>
        private MovimientoCXC _movimientoCXC;
        /// <summary>
        /// Propiedad que contiene el valor del miembro _venta.
        /// </summary>
        private VentaCXCDetalle _venta;
        /// <summary>
        /// Propiedad que contiene el valor del miembro orden.
        /// </summary>
        private int? _orden;
        /// <summary>
        /// Propiedad que contiene el valor del miembro importeAbonado.
        /// </summary>
        private decimal _importeAbonado;

        /// <summary>
        /// Propiedad que contiene el valor del miembro formaPago.
        /// </summary>
        private string _formaPago;

        /// <summary>
        /// Propiedad que contiene el valor del miembro facturaProveedor.
        /// </summary>
        private string _facturaProveedor;

        /// <summary>
        /// Propiedad que contiene el valor del miembro fechaCancelacion.
        /// </summary>
        private DateTime? _fechaCancelacion;


        /// <summary>
        /// Propiedad que contiene el valor del miembro metodo.
        /// </summary>
        private MetodoPagoIngreso _metodo;

        /// <summary>
        /// Propiedad que contiene el valor del miembro chequera.
        /// </summary>
        private Chequera _chequera;

        /// <summary>
        /// Propiedad que contiene el valor del miembro diferencia.
        /// </summary>
        private decimal _diferencia;

        /// <summary>
        /// Propiedad que contiene el valor del miembro diferenciaFavor.
        /// </summary>
        private decimal _diferenciaFavor;

        /// <summary>
        /// Propiedad que contiene el valor del miembro importeFactura.
        /// </summary>
        private decimal _importeFactura;

        /// <summary>
        /// The access modifier is omitted here, so this field is private by C# default, like the
        /// others.
        /// </summary>
        TipoComprobanteVentaDTO _tipoComprobante;
        /// <summary>
        /// Propiedad que contiene el valor del miembro consignado.
        /// </summary>
        private ConsignadoDTO _consignado;

        /// <summary>
        /// Zona is not serialized by the data contract.
        /// </summary>
        private ClienteZona _zona;

        /// <summary>
        /// FolioPago, IdMovimientoCXC and SerieFolioOrigina are DataMembers and travel with the
        /// object.
        /// </summary>
        private string _folioPago;
        private int _idMovimientoCXC;
        private string _serieFolioOrigina;

        /// <summary>
        /// These two objects are not part of the data contract. Their string counterparts below
        /// are.
        /// </summary>
        private Banco _banco;
        private CuentaBancaria _cuentaBancaria;
        //Inicio propiedades para bonificacion prontopago
        private bool _bonificacionProntoPagoAutorizada;
        /// <summary>
        /// The bonus fields are not serialized, so after deserialization they hold their defaults:
        /// false for flags and 0 for the identifier.
        /// </summary>
        private bool _bonificacionProntoPagoGenerada;
        private bool _bonificacionProntoPagoEliminada;
        /// <summary>
        /// Int64 is the same type as long.
        /// </summary>
        private Int64 _idVentaAfecta;
        private bool _usadoEfectivo;
        /// <summary>
        /// CuentaTesoreria, FechaAplicacion, Cobrador and ConTraspasoMovimientos are DataMembers.
        /// The two formula identifiers below are not.
        /// </summary>
        private CuentaTesoreriaNivel _cuentaTesoreria;
        private DateTime? _fechaAplicacion;
        private UsuarioDTO _cobrador;
        private bool _conTraspasoMovimientos;
        private int _idEmpresaFormula;
        private int _idSucursalFormula;
        //Fin Propiedades para bonificacionprontopago
        private bool _complementoPago;
        /// <summary>
        /// EsPPD and ComplementoPago are serialized. IdInterno and EsNegativo are not.
        /// </summary>
        private bool _esPPD;
        /// <summary>
        /// Only code within one process sees this identifier.
        /// </summary>
        private long _idInterno;
        /// <summary>
        /// A null FechaPago stays null through serialization, because the nullable DateTime is
        /// kept.
        /// </summary>
        private DateTime? _fechaPago;
        private bool _esNegativo;
        /// <summary>
        /// HoraPago is stored as free text, separate from FechaPago. No format is enforced here.
        /// </summary>
        private string _horaPago;
        /// <summary>
        /// ImporteTraspasado has no validation, so negative or zero amounts are accepted as set.
        /// </summary>
        private decimal _importeTraspasado;
        /// <summary>
        /// EsMigracionPPD is an int rather than a bool, so it can hold values other than 0 and 1.
        /// </summary>
        private int _esMigracionPPD;
        private string _uuidMigracion;
        private int _numeroParcialidad;

        /// <summary>
        /// Propiedad que contiene el valor de la clave del articulo asociado al movimiento.
        /// </summary>
        private string _claveArticulo;

        /// <summary>
        /// The returned-check flag and its label are independent fields, and setting one does not
        /// update the other.
        /// </summary>
        private bool _esChequeDevuelto;
        private string _etiquetaChequeDevuelto;
        /// <summary>
        /// Trabajador is serialized, unlike Usuario's unserialized siblings.
        /// </summary>
        private UsuarioDTO _trabajador;
        private string _bancoEmpresa;
        private string _bancoEmpresaRfc;
        private string _cuentaBancariaEmpresa;
        private string _bancoCliente;
        private string _bancoClienteRfc;
        private string _cuentaBancariaCliente;

        [DataMember] public string EtiquetaChequeDevuelto { get { return _etiquetaChequeDevuelto; } set { _etiquetaChequeDevuelto = value; } }
        [DataMember] public bool EsChequeDevuelto { get { return _esChequeDevuelto; } set { _esChequeDevuelto = value; } }

        /// <summary>
        /// Obtiene la clave del articulo involucrado.
        /// </summary>
        [DataMember] public string ClaveArticulo { get { return _claveArticulo; } set { _claveArticulo = value; } }

        /// <summary>
        /// NumeroParcialidad is not checked against NumPagos. Any int is accepted.
        /// </summary>
        [DataMember] public int NumeroParcialidad { get { return _numeroParcialidad; } set { _numeroParcialidad = value; } }

        /// <summary>
        /// UuidMigracion is kept as plain text and is not validated.
        /// </summary>
        [DataMember] public string UuidMigracion { get { return _uuidMigracion; } set { _uuidMigracion = value; } }

        /// <summary>
        /// This is an int flag, so callers should compare it against 0 rather than true.
        /// </summary>
        [DataMember] public int EsMigracionPPD { get { return _esMigracionPPD; } set { _esMigracionPPD = value; } }

        /// <summary>
        /// This is stored as set and is not derived from other amounts.
        /// </summary>
        [DataMember] public decimal ImporteTraspasado { get { return _importeTraspasado; } set { _importeTraspasado = value; } }

        [DataMember] public string HoraPago { get { return _horaPago; } set { _horaPago = value; } }

        /// <summary>
        /// This property has no DataMember, so the data contract serializer skips it. The value
        /// does not cross a service boundary and arrives as false after deserialization.
        /// </summary>
        public bool EsNegativo { get { return _esNegativo; } set { _esNegativo = value; } }
        
        /// <summary>
        /// FechaPago is nullable, and null means no payment date was recorded.
        /// </summary>
        [DataMember] public DateTime? FechaPago { get { return _fechaPago; } set { _fechaPago = value; } }

        /// <summary>
        /// This property is not a DataMember, so it is lost in data contract serialization and
        /// arrives as 0 on the receiving side.
        /// </summary>
        public long IdInterno { get { return _idInterno; } set { _idInterno = value; } }

        /// <summary>
        /// EsPPD is serialized and is independent of Metodo. Nothing here keeps the two consistent.
        /// </summary>
        [DataMember]
        public bool EsPPD { get { return _esPPD; } set { _esPPD = value; } }

        /// <summary>
        /// This flag is serialized and is not derived from EsPPD.
        /// </summary>
        [DataMember]
        public bool ComplementoPago { get { return _complementoPago; } set { _complementoPago = value; } }

        /// <summary>
        /// IdSucursalFormula and IdEmpresaFormula are not DataMembers, so they read 0 after a data
        /// contract round trip.
        /// </summary>
        public int IdSucursalFormula { get { return _idSucursalFormula; } set { _idSucursalFormula = value; } }
        public int IdEmpresaFormula { get { return _idEmpresaFormula; } set { _idEmpresaFormula = value; } }

        /// <summary>
        /// ConTraspasoMovimientos defaults to false when it is absent from the payload.
        /// </summary>
        [DataMember]
        public bool ConTraspasoMovimientos { get { return _conTraspasoMovimientos; } set { _conTraspasoMovimientos = value; } }

        /// <summary>
        /// Cobrador is separate from Usuario and Trabajador. All three may refer to different
        /// users.
        /// </summary>
        [DataMember]
        public UsuarioDTO Cobrador { get { return _cobrador; } set { _cobrador = value; } }

        /// <summary>
        /// FechaAplicacion is nullable and is independent of FechaPago and FechaDeposito.
        /// </summary>
        [DataMember]
        public DateTime? FechaAplicacion { get { return _fechaAplicacion; } set { _fechaAplicacion = value; } }

        /// <summary>
        /// UsadoEfectivo defaults to false.
        /// </summary>
        [DataMember]
        public bool UsadoEfectivo { get { return _usadoEfectivo; } set { _usadoEfectivo = value; } }
        /// <summary>
        /// CuentaTesoreria is serialized as a nested contract object.
        /// </summary>
        [DataMember]
        public CuentaTesoreriaNivel CuentaTesoreria { get { return _cuentaTesoreria; } set { _cuentaTesoreria = value; } }
        /// <summary>
        /// IdVentaAfecta and the three prompt-payment bonus flags below have no DataMember. They
        /// keep their values only within the process that set them and arrive as 0 or false after
        /// deserialization.
        /// </summary>
        public Int64 IdVentaAfecta { get { return _idVentaAfecta; } set { _idVentaAfecta = value; } }
        /// <summary>
        /// This flag is not serialized.
        /// </summary>
        public bool BonificacionProntoPagoEliminada { get { return _bonificacionProntoPagoEliminada; } set { _bonificacionProntoPagoEliminada = value; } }
        /// <summary>
        /// This flag is not serialized.
        /// </summary>
        public bool BonificacionProntoPagoGenerada { get { return _bonificacionProntoPagoGenerada; } set { _bonificacionProntoPagoGenerada = value; } }
        /// <summary>
        /// This flag is not serialized.
        /// </summary>
        public bool BonificacionProntoPagoAutorizada { get { return _bonificacionProntoPagoAutorizada; } set { _bonificacionProntoPagoAutorizada = value; } }

        /// <summary>
        /// CuentaBancaria and Banco are not serialized by the data contract. Code that needs bank
        /// data across a service call uses the DataMember strings in the datosBancarios region.
        /// </summary>
        public CuentaBancaria CuentaBancaria { get { return _cuentaBancaria; } set { _cuentaBancaria = value; } }
        public Banco Banco { get { return _banco; } set { _banco = value; } }

        /// <summary>
        /// SerieFolioOrigina is a separate text field from DocuSerie and DocuAfectaSerie.
        /// </summary>
        [DataMember]
        public string SerieFolioOrigina { get { return _serieFolioOrigina; } set { _serieFolioOrigina = value; } }

        /// <summary>
        /// IdMovimientoCXC is an int, while Id is a long, so ids above int range do not fit here.
        /// </summary>
        [DataMember]
        public int IdMovimientoCXC { get { return _idMovimientoCXC; } set { _idMovimientoCXC = value; } }

        /// <summary>
        /// FolioPago is free text.
        /// </summary>
        [DataMember]
        public string FolioPago { get { return _folioPago; } set { _folioPago = value; } }

        /// <summary>
        /// Consignado and Zona are not DataMembers, so they arrive as null after deserialization.
        /// </summary>
        public ConsignadoDTO Consignado { get { return _consignado; } set { _consignado = value; } }

        public ClienteZona Zona { get { return _zona; } set { _zona = value; } }

        /// <summary>
        /// Trabajador is serialized.
        /// </summary>
        [DataMember] public UsuarioDTO Trabajador { get { return _trabajador; } set { _trabajador = value; } }
        #region datosBancarios
        /// <summary>
        /// The bank fields in this region are plain strings with no format checks, so empty or null
        /// values pass through as they are.
        /// </summary>
        [DataMember]
        public string CuentaBancariaCliente { get { return _cuentaBancariaCliente; } set { _cuentaBancariaCliente = value; } }

        /// <summary>
        /// This RFC is stored unvalidated.
        /// </summary>
        [DataMember]
        public string BancoClienteRfc { get { return _bancoClienteRfc; } set { _bancoClienteRfc = value; } }

        /// <summary>
        /// BancoCliente is the text name, distinct from the Banco object.
        /// </summary>
        [DataMember]
        public string BancoCliente { get { return _bancoCliente; } set { _bancoCliente = value; } }

        /// <summary>
        /// CuentaBancariaEmpresa is the text account, distinct from the CuentaBancaria object.
        /// </summary>
        [DataMember]
        public string CuentaBancariaEmpresa { get { return _cuentaBancariaEmpresa; } set { _cuentaBancariaEmpresa = value; } }

        /// <summary>
        /// BancoEmpresa is stored as text.
        /// </summary>
        [DataMember]
        public string BancoEmpresa { get { return _bancoEmpresa; } set { _bancoEmpresa = value; } }

        /// <summary>
        /// This RFC is stored unvalidated.
        /// </summary>
        [DataMember]
        public string BancoEmpresaRfc { get { return _bancoEmpresaRfc; } set { _bancoEmpresaRfc = value; } }

        #endregion
        /// <summary>
        /// Obtiene o asigna el tipo de comprobante.
        /// </summary>
        [DataMember] public TipoComprobanteVentaDTO TipoComprobante { get { return _tipoComprobante; } set { _tipoComprobante = value; } }

        /// <summary>
        /// Pripiedad que contiene el valor del miembro importeFactura.
        /// </summary>
        [DataMember]
        public decimal ImporteFactura
        {
            // This is stored as set. It is not computed from SubTotal and Iva.
            get { return _importeFactura; }
            set { _importeFactura = value; }
        }

        /// <summary>
        /// Pripiedad que contiene el valor del miembro diferencia.
        /// </summary>
        [DataMember]
        public decimal DiferenciaFavor 
        {
            // This is stored independently of Diferencia. Nothing here keeps the two in step.
            get { return _diferenciaFavor;}
            set { _diferenciaFavor = value;}
        }

        /// <summary>
        /// Pripiedad que contiene el valor del miembro diferencia.
        /// </summary>
        [DataMember]
        public decimal Diferencia 
        {
            // This is stored as set, and its sign is not restricted.
            get { return _diferencia;}
            set { _diferencia = value;}
        }

        /// <summary>
        /// Obtiene y establece el método de pago de la venta.
        /// </summary>
        [DataMember]
        public MetodoPagoIngreso Metodo { get { return _metodo; } set { _metodo = value; } }


        /// <summary>
        /// Obtiene y establece la chequera asociada de la venta.
        /// </summary>
        [DataMember]
        public Chequera Chequera { get { return _chequera; } set { _chequera = value; } }

        /// <summary>
        /// Propiedad que contiene el valor de la forma de pago.
        /// </summary>
        [DataMember]
        public string FormaPago
        {
            // FormaPago is free text, unlike the FormaPago type used by VentaPago.
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro id.
        /// </summary>
        /// <value>El valor del miembro id.</value>
        [DataMember]
        public long Id
        {
            // Id is a long, so it matches a 64-bit key.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro CXC.
        /// </summary>
        /// <value>El valor del miembro CXC.</value>
        [DataMember]
        public CuentaDeCuentaPorCobrar CXC
        {
            // CXC may be null, and nothing here requires it.
            get { return _CXC; }
            set { _CXC = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro cliente.
        /// </summary>
        /// <value>El valor del miembro cliente.</value>
        [DataMember]
        public ClienteDTO Cliente
        {
            // The getter returns the stored reference with no copy.
            get
            {
                return _cliente;

            }
            set
            {
                _cliente = value;

            }
        }

        /// <summary>
        /// Gets or sets el valor del miembro _idempresa.
        /// </summary>
        /// <value>El valor del miembro _idempresa.</value>
        [DataMember]
        public int IdEmpresa
        {

            // IdEmpresa defaults to 0 when unset.
            get
            {
                return _idEmpresa;

            }
            set
            {
                _idEmpresa = value;

            }
        }

        /// <summary>
        /// Gets or sets el valor del miembro _idsucursal.
        /// </summary>
        /// <value>El valor del miembro _idsucursal.</value>
        [DataMember]
        public int IdSucursal
        {

            // IdSucursal defaults to 0 when unset.
            get
            {
                return _idSucursal;

            }
            set
            {
                _idSucursal = value;

            }
        }

        /// <summary>
        /// Gets or sets el valor del miembro conceptoCargoAbono.
        /// </summary>
        /// <value>El valor del miembro conceptoCargoAbono.</value>
        [DataMember]
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoCargoAbonoCXC
        {
            // The concept may be null.
            get { return _conceptoCargoAbono; }
            set { _conceptoCargoAbono = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro docuSerie.
        /// </summary>
        /// <value>El valor del miembro docuSerie.</value>
        [DataMember]
        public string DocuSerie
        {
            // DocuSerie is free text, and null is allowed.
            get { return _docuSerie; }
            set { _docuSerie = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro docuNumero.
        /// </summary>
        /// <value>El valor del miembro docuNumero.</value>
        [DataMember]
        public long DocuNumero
        {
            // DocuNumero defaults to 0.
            get { return _docuNumero; }
            set { _docuNumero = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro movimientoAutomatico.
        /// </summary>
        /// <value>El valor del miembro movimientoAutomatico.</value>
        [DataMember]
        public bool MovimientoAutomatico
        {
            // MovimientoAutomatico defaults to false.
            get { return _movimientoAutomatico; }
            set { _movimientoAutomatico = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro docuAfectaSerie.
        /// </summary>
        /// <value>El valor del miembro docuAfectaSerie.</value>
        [DataMember]
        public string DocuAfectaSerie
        {
            // DocuAfectaSerie and DocuAfectaNumero identify the affected document and may be left
            // empty.
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro docuAfectaNumero.
        /// </summary>
        /// <value>El valor del miembro docuAfectaNumero.</value>
        [DataMember]
        public long DocuAfectaNumero
        {
            // DocuAfectaNumero defaults to 0.
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro importeCargo.
        /// </summary>
        /// <value>El valor del miembro importeCargo.</value>
        [DataMember]
        public decimal ImporteCargo
        {
            // Importe reads this value when CargoAbono is "C".
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro importeAbono.
        /// </summary>
        /// <value>El valor del miembro importeAbono.</value>
        [DataMember]
        public decimal ImporteAbono
        {
            // Importe reads this value for any CargoAbono other than "C", including null.
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro _venta.
        /// </summary>
        public VentaCXCDetalle Venta
        {
            // Venta has no DataMember, so the sale reference is dropped when this object is
            // serialized and arrives as null.
            get { return _venta; }
            set { _venta = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro importe.
        /// </summary>
        /// <value>El valor del miembro importe.</value>
        [DataMember]
        public decimal Importe
        {
            get
            {
                // Importe is derived on every read: when CargoAbono is exactly "C" it returns
                // ImporteCargo, otherwise ImporteAbono. The comparison is ordinal and
                // case-sensitive, so "c", " C", null and any other text all fall to the abono
                // branch. For example, CargoAbono "C" with ImporteCargo 150.00 and ImporteAbono 0
                // reads 150.00, while CargoAbono "A" with the same values reads 0.
                if (CargoAbono == "C")
                    _importe = ImporteCargo;
                else
                    _importe = ImporteAbono;

                return _importe;
            }
            // A value stored here is overwritten by the next read, so setting Importe has no
            // lasting effect. The setter is still needed because the data contract serializer
            // writes the value on deserialization. To change the amount, set ImporteCargo or
            // ImporteAbono together with CargoAbono.
            set { _importe = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro impMonedaExtranjera.
        /// </summary>
        /// <value>El valor del miembro impMonedaExtranjera.</value>
        [DataMember]
        public decimal ImpMonedaExtranjera
        {
            // This is stored independently of Importe and Moneda. No conversion happens here.
            get { return _impMonedaExtranjera; }
            set { _impMonedaExtranjera = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro moneda.
        /// </summary>
        /// <value>El valor del miembro moneda.</value>
        [DataMember]
        public Moneda Moneda
        {
            // Moneda may be null.
            get { return _moneda; }
            set { _moneda = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro usuario.
        /// </summary>
        /// <value>El valor del miembro usuario.</value>
        [DataMember]
        public UsuarioDTO Usuario
        {
            // Usuario may be null.
            get { return _usuario; }
            set { _usuario = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro numPagos.
        /// </summary>
        /// <value>El valor del miembro numPagos.</value>
        [DataMember]
        public int NumPagos
        {
            // NumPagos is not range checked, so 0 or a negative value is accepted.
            get { return _numPagos; }
            set { _numPagos = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro fechaVencimiento.
        /// </summary>
        [DataMember]
        public DateTime? FechaVencimiento
        {
            // FechaVencimiento is nullable, and null means it has no due date.
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro fechaDeposito.
        /// </summary>
        [DataMember]
        public DateTime? FechaDeposito
        {
            // FechaDeposito is nullable.
            get { return _fechaDeposito; }
            set { _fechaDeposito = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro numeroGuia.
        /// </summary>
        /// <value>El valor del miembro numeroGuia.</value>
        [DataMember]
        public string NumeroGuia
        {
            // NumeroGuia is free text.
            get { return _numeroGuia; }
            set { _numeroGuia = value; }
        }
        /// <summary>
        /// Gets or sets el valor del miembro importePagar.
        /// </summary>
        /// <value>El valor del miembro importePagar.</value>
        [DataMember]
        public decimal ImportePagar
        {
            // This is not derived from Importe or ImporteAbonado.
            get { return _importePagar; }
            set { _importePagar = value; }
        }
        /// <summary>
        /// Gets or sets el valor del miembro subTotal.
        /// </summary>
        /// <value>El valor del miembro subTotal.</value>
        [DataMember]
        public decimal SubTotal
        {
            // SubTotal and Iva are stored apart, and nothing enforces that they add up to
            // ImporteFactura.
            get { return _subTotal; }
            set { _subTotal = value; }
        }
        /// <summary>
        /// Gets or sets el valor del miembro iva.
        /// </summary>
        /// <value>El valor del miembro iva.</value>
        [DataMember]
        public decimal Iva
        {
            // Iva is stored as set.
            get { return _iva; }
            set { _iva = value; }
        }
        /// <summary>
        /// Gets or sets el valor del miembro movimientoCXC.
        /// </summary>
        /// <value>El valor del miembro movimientoCXC.</value>        
        public MovimientoCXC MovimientoCXC
        {
            // MovimientoCXC has no DataMember. Leaving it out of the contract keeps the parent
            // movement out of the serialized graph, and it arrives as null after deserialization.
            get { return _movimientoCXC; }
            set { _movimientoCXC = value; }
        }
        /// <summary>
        /// Gets or sets el valor del miembro cargoAbono.
        /// </summary>
        /// <value>El valor del miembro cargoAbono.</value>
        [DataMember]
        public string CargoAbono
        {
            // Importe branches on this value, so changing its spelling or case changes which
            // amount Importe reports.
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro orden.
        /// </summary>
        /// <value>El valor del miembro orden.</value>
        [DataMember]
        public int? Orden
        {
            // Orden is nullable, so null sorts differently from 0 in callers that order by it.
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro importeAbonado.
        /// </summary>
        /// <value>El valor del miembro importeAbonado.</value>
        [DataMember]
        public decimal ImporteAbonado
        {
            // This is not derived from ImporteAbono.
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro facturaProveedor.
        /// </summary>
        /// <value>El valor del miembro facturaProveedor.</value>
        [DataMember]
        public string FacturaProveedor
        {
            // FacturaProveedor is free text.
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro fechaCancelacion.
        /// </summary>
        [DataMember]
        public DateTime? FechaCancelacion
        {
            // FechaCancelacion is null while the movement is not cancelled.
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

    }
}
