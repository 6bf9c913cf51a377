/*
 * Holds one record as a data contract: company, branch and client references, document type,
 * series, folio and dates, and the article. It also holds a set of accounting-account strings, two
 * OrigenDestino assignments, a category, prices and amounts, poliza status, currency and exchange
 * rates, and treasury and sales accounts. The class only stores values: it has no constructor
 * logic and computes nothing. Every relation between fields, such as amounts and their
 * differences, or objects and their copied codes, rests with whoever fills it. Every public
 * property is a DataMember, so all of them cross the contract.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// None of the members sets an Order value, so DataContractSerializer writes them in
    /// alphabetical order of name. Moving properties within this file changes nothing on the wire,
    /// while renaming one changes both its element name and its position.
    /// </summary>
    [DataContractAttribute()]
    public class DispersiondePagosPorDestino
    {
        #region Atributos

        /// <summary>
        /// Id is an int while the poliza and CxC identifiers further down are long; int tops out at
        /// 2,147,483,647, so larger long values don't fit here.
        /// </summary>
        [DataMemberAttribute()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _id;

        /// <summary>
        /// Clave is numeric, whereas ClaveArticulo below is a string; the two are independent and
        /// neither is filled from the other.
        /// </summary>
        [DataMemberAttribute()]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        private int _clave;

        [DataMemberAttribute()]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        private EmpresaDTO _empresa;

        [DataMemberAttribute()]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        private SucursalDTO _sucursal;

        [DataMemberAttribute()]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        private ClienteDTO _cliente;

        /// <summary>
        /// Stored apart from Cliente: assigning a new Cliente leaves CuentaContableCliente and
        /// CentroCostosCliente as they were.
        /// </summary>
        [DataMemberAttribute()]
        public string CuentaContableCliente
        {
            get { return _cuentaContableCliente; }
            set { _cuentaContableCliente = value; }
        }
        private string _cuentaContableCliente;
        [DataMemberAttribute()]
        public string CentroCostosCliente
        {
            get { return _centroCostosCliente; }
            set { _centroCostosCliente = value; }
        }
        private string _centroCostosCliente;
        [DataMemberAttribute()]
        public UsuarioDTO UsuarioElaboro
        {
            get { return _usuarioElaboro; }
            set { _usuarioElaboro = value; }
        }
        private UsuarioDTO _usuarioElaboro;
        [DataMemberAttribute()]
        public TipoDocumento TipoDocumento
        {
            get { return _tipoDocumento; }
            set { _tipoDocumento = value; }
        }
        private TipoDocumento _tipoDocumento;
        [DataMemberAttribute()]
        public string SerieDocumento
        {
            get { return _serieDocumento; }
            set { _serieDocumento = value; }
        }
        private string _serieDocumento;
        /// <summary>
        /// FolioDocumento is a long paired with the free-text SerieDocumento; the class does not
        /// check that a folio is positive or unique.
        /// </summary>
        [DataMemberAttribute()]
        public long FolioDocumento
        {
            get { return _folioDocumento; }
            set { _folioDocumento = value; }
        }
        private long _folioDocumento;
        /// <summary>
        /// Both dates are non-nullable, so an unset one reads as DateTime.MinValue and can't be
        /// told apart from a value explicitly set to that minimum.
        /// </summary>
        [DataMemberAttribute()]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
        private DateTime _fechaEmision;
        [DataMemberAttribute()]
        public DateTime FechaMovimiento
        {
            get { return _fechaMovimiento; }
            set { _fechaMovimiento = value; }
        }
        private DateTime _fechaMovimiento;
        /// <summary>
        /// ClaveArticulo and NombreArticulo are separate copies; changing Articulo does not refresh
        /// them, nor do they update Articulo.
        /// </summary>
        [DataMemberAttribute()]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        private ArticuloDTO _articulo;
        [DataMemberAttribute()]
        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }
        private string _claveArticulo;
        [DataMemberAttribute()]
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }
        private string _nombreArticulo;
        /// <summary>
        /// Account fields are plain strings with no format or length check; null and empty are both
        /// accepted and pass through serialization unchanged.
        /// </summary>
        [DataMemberAttribute()]
        public string CuentaContableVentas
        {
            get { return _cuentaContableVentas; }
            set { _cuentaContableVentas = value; }
        }
        private string _cuentaContableVentas;
        [DataMemberAttribute()]
        public string CuentaContableDescuentos
        {
            get { return _cuentaContableDescuentos; }
            set { _cuentaContableDescuentos = value; }
        }
        private string _cuentaContableDescuentos;
        /// <summary>
        /// The five numbered GastoVta accounts are independent strings, not a collection, so adding
        /// a sixth means a new property and a new contract member.
        /// </summary>
        [DataMemberAttribute()]
        public string CuentaContableGastoVta1
        {
            get { return _cuentaContableGastoVta1; }
            set { _cuentaContableGastoVta1 = value; }
        }
        private string _cuentaContableGastoVta1;
        [DataMemberAttribute()]
        public string CuentaContableGastoVta2
        {
            get { return _cuentaContableGastoVta2; }
            set { _cuentaContableGastoVta2 = value; }
        }
        private string _cuentaContableGastoVta2;
        [DataMemberAttribute()]
        public string CuentaContableGastoVta3
        {
            get { return _cuentaContableGastoVta3; }
            set { _cuentaContableGastoVta3 = value; }
        }
        private string _cuentaContableGastoVta3;
        [DataMemberAttribute()]
        public string CuentaContableGastoVta4
        {
            get { return _cuentaContableGastoVta4; }
            set { _cuentaContableGastoVta4 = value; }
        }
        private string _cuentaContableGastoVta4;
        [DataMemberAttribute()]
        public string CuentaContableGastoVta5
        {
            get { return _cuentaContableGastoVta5; }
            set { _cuentaContableGastoVta5 = value; }
        }
        private string _cuentaContableGastoVta5;
        [DataMemberAttribute()]
        public string CuentaContableDeOrdenParaVentas
        {
            get { return _cuentaContableDeOrdenParaVentas; }
            set { _cuentaContableDeOrdenParaVentas = value; }
        }
        private string _cuentaContableDeOrdenParaVentas;
        /// <summary>
        /// The gain and loss accounts are separate strings; the class never chooses between them
        /// from the sign of ImporteDiferencia or any other amount.
        /// </summary>
        [DataMemberAttribute()]
        public string CuentaContableContraCuentaVentas
        {
            get { return _cuentaContableContraCuentaVentas; }
            set { _cuentaContableContraCuentaVentas = value; }
        }
        private string _cuentaContableContraCuentaVentas;
        [DataMemberAttribute()]
        public string CuentaContableGananciaCambiaria
        {
            get { return _cuentaContableGananciaCambiaria; }
            set { _cuentaContableGananciaCambiaria = value; }
        }
        private string _cuentaContableGananciaCambiaria;
        [DataMemberAttribute()]
        public string CuentaContablePerdidaCambiaria
        {
            get { return _cuentaContablePerdidaCambiaria; }
            set { _cuentaContablePerdidaCambiaria = value; }
        }
        private string _cuentaContablePerdidaCambiaria;
        /// <summary>
        /// OrigenDestino and OrigenDestinoAlterno share a type but are separate members. Each is
        /// followed by its own CuentaContable and CentroCostos strings (OD and ODA), which nothing
        /// here ties to the chosen value.
        /// </summary>
        [DataMemberAttribute()]
        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; }
        }
        private OrigenDestino _origenDestino;
        [DataMemberAttribute()]
        public string CuentaContableOD
        {
            get { return _cuentaContableOD; }
            set { _cuentaContableOD = value; }
        }
        private string _cuentaContableOD;
        [DataMemberAttribute()]
        public string CentroCostosOD
        {
            get { return _centroCostosOD; }
            set { _centroCostosOD = value; }
        }
        private string _centroCostosOD;
        [DataMemberAttribute()]
        public OrigenDestino OrigenDestinoAlterno
        {
            get { return _origenDestinoAlterno; }
            set { _origenDestinoAlterno = value; }
        }
        private OrigenDestino _origenDestinoAlterno;
        [DataMemberAttribute()]
        public string CuentaContableODA
        {
            get { return _cuentaContableODA; }
            set { _cuentaContableODA = value; }
        }
        private string _cuentaContableODA;
        [DataMemberAttribute()]
        public string CentroCostosODA
        {
            get { return _centroCostosODA; }
            set { _centroCostosODA = value; }
        }
        private string _centroCostosODA;
        [DataMemberAttribute()]
        public ActividadesPorMovimiento Actividad
        {
            get { return _actividad; }
            set { _actividad = value; }
        }
        private ActividadesPorMovimiento _actividad;
        /// <summary>
        /// CuentaContableCategoria and CentroCostosCategoria sit beside Categoria but are set
        /// independently of it.
        /// </summary>
        [DataMemberAttribute()]
        public CategoriaArticulo Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }
        private CategoriaArticulo _categoria;
        [DataMemberAttribute()]
        public string CuentaContableCategoria
        {
            get { return _cuentaContableCategoria; }
            set { _cuentaContableCategoria = value; }
        }
        private string _cuentaContableCategoria;
        [DataMemberAttribute()]
        public string CentroCostosCategoria
        {
            get { return _centroCostosCategoria; }
            set { _centroCostosCategoria = value; }
        }
        private string _centroCostosCategoria;
        /// <summary>
        /// All money and price members are decimal, so they hold values like 0.1 exactly; the class
        /// applies no rounding, scale or sign rules.
        /// </summary>
        [DataMemberAttribute()]
        public decimal PrecioFacturaRemision
        {
            get { return _precioFacturaRemision; }
            set { _precioFacturaRemision = value; }
        }
        private decimal _precioFacturaRemision;
        [DataMemberAttribute()]
        public decimal PrecioPagoRecibido
        {
            get { return _precioPagoRecibido; }
            set { _precioPagoRecibido = value; }
        }
        private decimal _precioPagoRecibido;
        /// <summary>
        /// ImporteOriginal and ImporteVenta are distinct stored amounts. The class doesn't derive
        /// either from PrecioFacturaRemision, PrecioPagoRecibido or a quantity, and it has no
        /// quantity member.
        /// </summary>
        [DataMemberAttribute()]
        public decimal ImporteOriginal
        {
            get { return _importeOriginal; }
            set { _importeOriginal = value; }
        }
        private decimal _importeOriginal;
        [DataMemberAttribute()]
        public decimal ImporteVenta
        {
            get { return _importeVenta; }
            set { _importeVenta = value; }
        }
        private decimal _importeVenta;
        /// <summary>
        /// The five charges are plain decimals with no total. A caller summing them gets, for
        /// example, 10.50 + 2.25 + 0 + 0 + 0 = 12.75, and nothing stored here reflects that sum.
        /// </summary>
        [DataMemberAttribute()]
        public decimal CargoPorVenta1
        {
            get { return _cargoPorVenta1; }
            set { _cargoPorVenta1 = value; }
        }
        private decimal _cargoPorVenta1;
        [DataMemberAttribute()]
        public decimal CargoPorVenta2
        {
            get { return _cargoPorVenta2; }
            set { _cargoPorVenta2 = value; }
        }
        private decimal _cargoPorVenta2;
        [DataMemberAttribute()]
        public decimal CargoPorVenta3
        {
            get { return _cargoPorVenta3; }
            set { _cargoPorVenta3 = value; }
        }
        private decimal _cargoPorVenta3;
        [DataMemberAttribute()]
        public decimal CargoPorVenta4
        {
            get { return _cargoPorVenta4; }
            set { _cargoPorVenta4 = value; }
        }
        private decimal _cargoPorVenta4;
        [DataMemberAttribute()]
        public decimal CargoPorVenta5
        {
            get { return _cargoPorVenta5; }
            set { _cargoPorVenta5 = value; }
        }
        private decimal _cargoPorVenta5;
        /// <summary>
        /// ImportePagado is a plain decimal; a negative or overpaid value is stored exactly as
        /// given.
        /// </summary>
        [DataMemberAttribute()]
        public decimal ImportePagado
        {
            get { return _importePagado; }
            set { _importePagado = value; }
        }
        private decimal _importePagado;
        /// <summary>
        /// ImporteDiferencia is stored, not computed: with ImporteVenta 100 and ImportePagado 95 it
        /// still reads 0 until set, since no code links the three.
        /// </summary>
        [DataMemberAttribute()]
        public decimal ImporteDiferencia
        {
            get { return _importeDiferencia; }
            set { _importeDiferencia = value; }
        }
        private decimal _importeDiferencia;
        /// <summary>
        /// SobrePrecioNotaCredito is stored on its own and isn't subtracted from or added to any
        /// other amount here.
        /// </summary>
        [DataMemberAttribute()]
        public decimal SobrePrecioNotaCredito
        {
            get { return _sobrePrecioNotaCredito; }
            set { _sobrePrecioNotaCredito = value; }
        }
        private decimal _sobrePrecioNotaCredito;
        /// <summary>
        /// PolizaGenerada and Procesada are independent flags defaulting to false. Neither is tied
        /// to IdPolizaGenerada, which defaults to 0 and can be nonzero while the flag is false.
        /// </summary>
        [DataMemberAttribute()]
        public bool PolizaGenerada
        {
            get { return _polizaGenerada; }
            set { _polizaGenerada = value; }
        }
        private bool _polizaGenerada;
        [DataMemberAttribute()]
        public bool Procesada
        {
            get { return _procesada; }
            set { _procesada = value; }
        }
        private bool _procesada;
        /// <summary>
        /// Both identifiers are long; 0 is the value when never assigned.
        /// </summary>
        [DataMemberAttribute()]
        public long IdPolizaGenerada
        {
            get { return _idPolizaGenerada; }
            set { _idPolizaGenerada = value; }
        }
        private long _idPolizaGenerada;
        [DataMemberAttribute()]
        public long IdMovimientoDetalleCxC
        {
            get { return _idMovimientoDetalleCxC; }
            set { _idMovimientoDetalleCxC = value; }
        }
        private long _idMovimientoDetalleCxC;
        /// <summary>
        /// Moneda sits next to TipodeCambio, but the class does not enforce any rate for a given
        /// currency.
        /// </summary>
        [DataMemberAttribute()]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        private Moneda _moneda;
        /// <summary>
        /// Two exchange rates are held side by side, and nothing here converts amounts with either.
        /// Left at the default of 0, a caller's product such as 100 × 0 comes out 0.
        /// </summary>
        [DataMemberAttribute()]
        public decimal TipodeCambio
        {
            get { return _tipodeCambio; }
            set { _tipodeCambio = value; }
        }
        private decimal _tipodeCambio;

        [DataMemberAttribute()]
        public decimal TipodeCambioDocumento
        {
            get { return _tipodeCambioDocumento; }
            set { _tipodeCambioDocumento = value; }
        }
        private decimal _tipodeCambioDocumento;
        /// <summary>
        /// CuentaBancosTesoreria is a string kept apart from the CuentaTesoreria object below;
        /// setting one doesn't update the other.
        /// </summary>
        [DataMemberAttribute()]
        public string CuentaBancosTesoreria
        {
            get { return _cuentaBancosTesoreria; }
            set { _cuentaBancosTesoreria = value; }
        }
        private string _cuentaBancosTesoreria;
        [DataMemberAttribute()]
        public CuentaTesoreria CuentaTesoreria
        {
            get { return _cuentaTesoreria; }
            set { _cuentaTesoreria = value; }
        }
        private CuentaTesoreria _cuentaTesoreria;
        /// <summary>
        /// CuentaVenta is a separate object from the CuentaContableVentas string above, with no
        /// link between them.
        /// </summary>
        [DataMemberAttribute()]
        public CuentaVenta CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }
        private CuentaVenta _cuentaVenta;
        #endregion 
    }
}
