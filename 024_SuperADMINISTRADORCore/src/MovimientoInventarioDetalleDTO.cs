/*
 * Holds one line of an inventory movement as a serializable data carrier, plus a lighter variant
 * used when regenerating entries. Both classes are [DataContract] types: members marked
 * [DataMember] travel through DataContractSerializer, while unmarked properties such as the parent
 * MovimientoInventario, InformacionAduanera and the sale and purchase detail objects stay local
 * and arrive unset after deserialization. Almost every property is a plain getter and setter over
 * a private field, so nothing here validates or cross-checks quantities, costs, currency amounts
 * or kit proportions. The derived values are the origin/destination keys, read from their objects,
 * and the read-only text properties at the end of the first class, four of which walk
 * MovimientoInventario or CuentaInventario and need those objects populated first.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// DataContract makes serialization opt-in, so only properties carrying [DataMember] are
    /// written. With no Name or Order given, each member goes out under its property name in
    /// alphabetical order, so renaming a property changes the wire contract, and reordering
    /// declarations does not. A [DataMember] property needs both get and set, or
    /// DataContractSerializer rejects the type when building the contract.
    /// </summary>
    [DataContract]
    public class MovimientoInventarioDetalleDTO
    {
        #region Atributos Locales y miembros vinculados con la BD
        /// <summary>
        /// Backing fields for the public properties. They carry no [DataMember] themselves, so
        /// serialization reads and writes through the properties, and any logic a getter adds, such
        /// as the origin/destination keys, is what goes on the wire.
        /// </summary>
        private ActividadesPorMovimiento _actividad;
        private long _id;
        private MovimientoInventario _movimientoInventario;
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        private ConceptoEntradaSalida _conceptoEntradaSalida ;
        private int _orden;
        private string _comprobanteSerie;
        private long _comprobanteFolio;
        private decimal _precioVentaBase;
        private decimal _precioVentaReal;
        private TipoComprobanteCompra _tipoComprobanteAfectaCompra;
        private TipoComprobanteVenta _tipoComprobanteAfecta;
        private string _comprobanteAfectaSerie;
        private long _comprobanteAfectaFolio;
        private bool _movimientoAutomatico;
        private decimal _cantidadCompra;
        private decimal _cantidadVenta;
        /// <summary>
        /// Stored exactly as assigned; no property in this class multiplies or divides by it, so
        /// CantidadCompra and CantidadVenta are not kept in step automatically when either one
        /// changes.
        /// </summary>
        private decimal _factorConversion;
        private decimal _costoUnitarioCompra;
        private decimal _costoUnitarioVenta;
        /// <summary>
        /// Cargo and abono amounts and the CargoAbono text are three independent fields; setting
        /// one never adjusts the others, so the caller that fills the line must keep them
        /// consistent.
        /// </summary>
        private decimal _importeCargo;
        private decimal _importeAbono;
        private string _cargoAbono;
        private decimal _cantidadDos;
        private UsuarioDTO _usuario;
        /// <summary>
        /// Date and time are kept as two separate DateTime values, and nothing in this class
        /// combines them into a single instant.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        private bool _actualizado;
        /// <summary>
        /// Nullable, unlike Fecha and Hora, so a line can carry no cancellation date at all; the
        /// serializer writes that case as a nil element rather than a default DateTime.
        /// </summary>
        private DateTime? _fechaCancelado;
        /// <summary>
        /// Account and cost center each appear as a text code, an int id and, for the cost center,
        /// an object as well. These are separate fields, so assigning one leaves the others
        /// unchanged.
        /// </summary>
        private string _cuentaContable;
        private int _idCuentaContable;
        private string _centroCosto;
        private int _idCentroCosto;
        private CentroCosto _centrodeCosto;
        /// <summary>
        /// Kit data: the flag, the kit article id, the quantity inside the kit and the price
        /// proportion are stored without any check that they agree with each other or with
        /// EsVentaKit.
        /// </summary>
        private bool _esVentaKit;
        private long _idArticuloKit;
        private decimal _cantidadEnKit;
        private decimal _proporcionPrecioKit;
        private InformacionAduanera _informacionAduanera;
        private ListaArticuloIdentificado _listaArticulosIdentificados;
        private ListaLotesdeInventario _listaLotesdeInventario;
        /// <summary>
        /// Sale and purchase detail links are kept both as objects and as long ids; only the ids
        /// are serialized, so after a round trip the ids survive and the objects are null.
        /// </summary>
        private VentaDetalleMovimientoInventario _comprobanteVentaDetalle;
        private long _idComprobanteVentaDetalle;
        private CompraDetalleMovimientoInventario _comprobanteCompraDetalle;
        private long _idComprobanteCompraDetalle;
        private OrigenDestino _origenDestino;
        /// <summary>
        /// Written by the OrigenDestinoClave setter, while the getter computes its result from the
        /// OrigenDestino object instead.
        /// </summary>
        private int _origenDestinoClave;
        private string _observacionOrigenDestino;
        private OrigenDestino _origenDestinoAlterno;
        private int _origenDestinoAlternoClave;
        private string _observacionOrigenDestinoAlterno;
        private ProveedorDTO _proveedor;
        private string _referencia;
        private Moneda _moneda;
        /// <summary>
        /// Exchange rate and the OtraMoneda amounts below are stored, not calculated; no property
        /// converts a base amount by TipodeCambio, so both sets must be filled by the caller.
        /// </summary>
        private decimal _tipodeCambio;
        private decimal _costoUnitarioCompraOtraMoneda;
        private decimal _costoUnitarioVentaOtraMoneda;
        private decimal _importeCargoOtraMoneda;
        private decimal _importeAbonoOtraMoneda;
        private Vehiculo _vehiculo;
        private int _MovimientoInventarioClave;
        #endregion

        #region Publicos
        [DataMember()]
        public ActividadesPorMovimiento Actividad
        {
            get { return _actividad; }
            set { _actividad = value; }
        }
        /// <summary>
        /// A long with a default of 0 until assigned, so a freshly constructed or partially
        /// deserialized line reads as id 0.
        /// </summary>
        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Not marked [DataMember], so the parent movement is not serialized. On a deserialized
        /// instance it is null until assigned, and the text properties that walk it then throw
        /// NullReferenceException.
        /// </summary>
        public MovimientoInventario MovimientoInventario
        {
            get { return _movimientoInventario; }
            set { _movimientoInventario = value; }
        }
        [DataMember()]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember()]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }
        [DataMember()]
        public ConceptoEntradaSalida ConceptoEntradaSalida
        {
            get { return _conceptoEntradaSalida; }
            set { _conceptoEntradaSalida = value; }
        }
        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        [DataMember()]
        public string ComprobanteSerie
        {
            get { return _comprobanteSerie; }
            set { _comprobanteSerie = value; }
        }
        [DataMember()]
        public long ComprobanteFolio
        {
            get { return _comprobanteFolio; }
            set { _comprobanteFolio = value; }
        }
        [DataMember()]
        public decimal PrecioVentaBase
        {
            get { return _precioVentaBase; }
            set { _precioVentaBase = value; }
        }
        [DataMember()]
        public decimal PrecioVentaReal
        {
            get { return _precioVentaReal; }
            set { _precioVentaReal = value; }
        }
        [DataMember()]
        public TipoComprobanteCompra TipoComprobanteAfectaCompra
        {
            get { return _tipoComprobanteAfectaCompra; }
            set { _tipoComprobanteAfectaCompra = value; }
        }
        [DataMember()]
        public TipoComprobanteVenta TipoComprobanteAfecta
        {
            get { return _tipoComprobanteAfecta; }
            set { _tipoComprobanteAfecta = value; }
        }
        [DataMember()]
        public string ComprobanteAfectaSerie
        {
            get { return _comprobanteAfectaSerie; }
            set { _comprobanteAfectaSerie = value; }
        }
        [DataMember()]
        public long ComprobanteAfectaFolio
        {
            get { return _comprobanteAfectaFolio; }
            set { _comprobanteAfectaFolio = value; }
        }
        [DataMember()]
        public bool MovimientoAutomatico
        {
            get { return _movimientoAutomatico; }
            set { _movimientoAutomatico = value; }
        }
        [DataMember()]
        public decimal CantidadCompra
        {
            get { return _cantidadCompra; }
            set { _cantidadCompra = value; }
        }
        [DataMember()]
        public decimal CantidadVenta
        {
            get { return _cantidadVenta; }
            set { _cantidadVenta = value; }
        }
        [DataMember()]
        public decimal FactorConversion
        {
            get { return _factorConversion; }
            set { _factorConversion = value; }
        }
        [DataMember()]
        public decimal CostoUnitarioCompra
        {
            get { return _costoUnitarioCompra; }
            set { _costoUnitarioCompra = value; }
        }
        [DataMember()]
        public decimal CostoUnitarioVenta
        {
            get { return _costoUnitarioVenta; }
            set { _costoUnitarioVenta = value; }
        }
        [DataMember()]
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }
        [DataMember()]
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }
        [DataMember()]
        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }
        [DataMember()]
        public decimal CantidadDos
        {
            get { return _cantidadDos; }
            set { _cantidadDos = value; }
        }
        /// <summary>
        /// Serialized as a full UsuarioDTO object graph, not as a key.
        /// </summary>
        [DataMember()]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        [DataMember()]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember()]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }
        [DataMember()]
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }

        }
        [DataMember()]
        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }
        [DataMember()]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }
        [DataMember()]
        public int IdCuentaContable
        {
            get { return _idCuentaContable; }
            set { _idCuentaContable = value; }
        }
        [DataMember()]
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }
        [DataMember()]
        public int IdCentroCosto
        {
            get { return _idCentroCosto; }
            set { _idCentroCosto = value; }
        }
        [DataMember()]
        public CentroCosto CentrodeCosto
        {
            get { return _centrodeCosto; }
            set { _centrodeCosto = value; }
        }
        [DataMember()]
        public bool EsVentaKit
        {
            get { return _esVentaKit; }
            set { _esVentaKit = value; }
        }
        [DataMember()]
        public long IdArticuloKit
        {
            get { return _idArticuloKit; }
            set { _idArticuloKit = value; }
        }
        [DataMember()]
        public decimal CantidadEnKit
        {
            get { return _cantidadEnKit; }
            set { _cantidadEnKit = value; }
        }
        [DataMember()]
        public decimal ProporcionPrecioKit
        {
            get { return _proporcionPrecioKit; }
            set { _proporcionPrecioKit = value; }
        }
        /// <summary>
        /// No [DataMember], so customs information is lost across serialization even though the
        /// identified-article and lot lists next to it travel.
        /// </summary>
        public InformacionAduanera InformacionAduanera
        {
            get { return _informacionAduanera; }
            set { _informacionAduanera = value; }
        }
        [DataMember()]
        public ListaArticuloIdentificado ListaArticulosIdentificados
        {
            get { return _listaArticulosIdentificados; }
            set { _listaArticulosIdentificados = value; }
        }
        [DataMember()]
        public ListaLotesdeInventario ListaLotesdeInventario
        {
            get { return _listaLotesdeInventario; }
            set { _listaLotesdeInventario = value; }
        }
        /// <summary>
        /// Local-only object; the serializable link to the sale detail is
        /// IdComprobanteVentaDetalle.
        /// </summary>
        public VentaDetalleMovimientoInventario ComprobanteVentaDetalle
        {
            get { return _comprobanteVentaDetalle; }
            set { _comprobanteVentaDetalle = value; }
        }
        [DataMember()]
        public long IdComprobanteVentaDetalle
        {
            get { return _idComprobanteVentaDetalle; }
            set { _idComprobanteVentaDetalle = value; }
        }
        /// <summary>
        /// Local-only object; the serializable link to the purchase detail is
        /// IdComprobanteCompraDetalle.
        /// </summary>
        public CompraDetalleMovimientoInventario ComprobanteCompraDetalle
        {
            get { return _comprobanteCompraDetalle; }
            set { _comprobanteCompraDetalle = value; }
        }
        [DataMember()]
        public long IdComprobanteCompraDetalle
        {
            get { return _idComprobanteCompraDetalle; }
            set { _idComprobanteCompraDetalle = value; }
        }

        [DataMember()]
        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; }
        }
        /// <summary>
        /// The getter ignores the stored field and returns OrigenDestino.Clave, or 0 when
        /// OrigenDestino is null. With an OrigenDestino whose Clave is 7 it reads 7 whatever was
        /// last assigned here; with no OrigenDestino it reads 0. Because this value is serialized,
        /// the key on the wire always follows the object.
        /// </summary>
        [DataMember()]
        public int OrigenDestinoClave
        {
            get { return (OrigenDestino != null) ? _origenDestino.Clave : 0; }
            set { _origenDestinoClave = value; }
        }
        [DataMember()]
        public string ObservacionOrigenDestino
        {
            get { return _observacionOrigenDestino; }
            set { _observacionOrigenDestino = value; }
        }
        [DataMember()]
        public OrigenDestino OrigenDestinoAlterno
        {
            get { return _origenDestinoAlterno; }
            set { _origenDestinoAlterno = value; }
        }
        /// <summary>
        /// Same rule as OrigenDestinoClave, applied to the alternate origin/destination: its Clave
        /// when set, otherwise 0.
        /// </summary>
        [DataMember()]
        public int OrigenDestinoAlternoClave
        {
            get { return (OrigenDestinoAlterno != null) ? _origenDestinoAlterno.Clave : 0; }
            set { _origenDestinoAlternoClave = value; }
        }
        [DataMember()]
        public string ObservacionOrigenDestinoAlterno
        {
            get { return _observacionOrigenDestinoAlterno; }
            set { _observacionOrigenDestinoAlterno = value; }
        }
        [DataMember()]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        [DataMember()]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }
        [DataMember()]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        /// <summary>
        /// Held as a decimal like the amounts, so multiplying by it keeps decimal precision rather
        /// than binary floating point.
        /// </summary>
        [DataMember()]
        public decimal TipodeCambio
        {
            get { return _tipodeCambio; }
            set { _tipodeCambio = value; }
        }
        [DataMember()]
        public decimal CostoUnitarioCompraOtraMoneda
        {
            get { return _costoUnitarioCompraOtraMoneda; }
            set { _costoUnitarioCompraOtraMoneda = value; }
        }
        [DataMember()]
        public decimal CostoUnitarioVentaOtraMoneda
        {
            get { return _costoUnitarioVentaOtraMoneda; }
            set { _costoUnitarioVentaOtraMoneda = value; }
        }
        [DataMember()]
        public decimal ImporteCargoOtraMoneda
        {
            get { return _importeCargoOtraMoneda; }
            set { _importeCargoOtraMoneda = value; }
        }
        [DataMember()]
        public decimal ImporteAbonoOtraMoneda
        {
            get { return _importeAbonoOtraMoneda; }
            set { _importeAbonoOtraMoneda = value; }
        }
        [DataMember()]
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }
        /// <summary>
        /// A plain int kept apart from the MovimientoInventario object, so it still crosses the
        /// wire when that unserialized reference does not.
        /// </summary>
        [DataMember()]
        public int MovimientoInventarioClave
        {
            get { return _MovimientoInventarioClave; }
            set { _MovimientoInventarioClave = value; }
        }
        #endregion
        #region CAmpos CSV
        /// <summary>
        /// Get-only and without [DataMember], so these values are excluded from the contract and
        /// recomputed on every read. Their null requirements hold only on the sending side, where
        /// the object graph is loaded.
        /// </summary>
        public string EmpresaSucusalClave
        {
            // Each Clave is formatted with the "000" custom format, so values shorter than three
            // digits get leading zeros; company 5 and branch 12 give "005012". Values with more
            // than three digits are printed in full, which lengthens the result.
            get { return this.MovimientoInventario.Empresa.Clave.ToString("000")+this.MovimientoInventario.Sucursal.Clave.ToString("000"); }
        }

        public string Cuenta 
        {
            // Needs CuentaInventario to be set; with a null account this throws rather than
            // returning an empty string.
            get { return this.CuentaInventario.Clave.ToString(); }
        }
        public string FechaPoliza
        {
            // ToShortDateString follows the current thread culture, so the date part's order and
            // separators change with regional settings. The policy-type key is appended directly
            // with no separator, so a key of 3 adds a single 3 after the date text.
            get { return this.MovimientoInventario.Fecha.ToShortDateString()+this.MovimientoInventario.TipoPoliza.Clave.ToString(); }
        }
        public string Poliza 
        {
            // Requires MovimientoInventario and its TipoPoliza to be set, the same chain
            // FechaPoliza walks.
            get { return this.MovimientoInventario.TipoPoliza.Clave.ToString(); }
        }
        public string ArticuloFecha
        {
            get { return ""; }
        }
        #endregion
    }
    #region Datogrido en auxiliares
    /// <summary>
    /// Slimmer serializable line used for regeneration. It has no parent MovimientoInventario
    /// reference, so company, branch, key, policy type, year and month travel as plain ints, and
    /// the article is an ArticuloRegenerar instead of an ArticuloDTO.
    /// </summary>
    [DataContract]
    public class MovimientoInventarioDetalleRegenerar
    {
        #region Propiedades
        private long _id;
        private OrigenDestino _origenDestino;
        private int _origenDestinoClave;
        private string _observacionOrigenDestino;
        private OrigenDestino _origenDestinoAlterno;
        private int _origenDestinoAlternoClave;
        private string _observacionOrigenDestinoAlterno;
        private ActividadesPorMovimiento _actividad;
        /// <summary>
        /// Identifiers and totals copied from the parent movement as ints, so this type can be
        /// serialized and used without loading the movement object.
        /// </summary>
        private int _idMovimiento;
        private int _miEmpresaId;
        private int _miSucursalId;
        private int _miClave;
        private int _miTipoPolizaId;
        /// <summary>
        /// Backing fields for MiAnio and MiMes; the serialized member names come from the
        /// properties, not from these field names.
        /// </summary>
        private int _anio;
        private int _mes;
        /// <summary>
        /// A single decimal amount for the whole movement, stored separately from the per-line
        /// cargo and abono amounts below.
        /// </summary>
        private decimal _miImporte;
        private CuentaInventario _cuentaInventario;
        private ArticuloRegenerar _articuloServicio;
        private ConceptoEntradaSalida _conceptoEntradaSalida;
        private int _orden;
        private decimal _cantidadCompra;
        private decimal _cantidadVenta;
        private decimal _factorConversion;
        private decimal _costoUnitarioCompra;
        private decimal _costoUnitarioVenta;
        private decimal _importeCargo;
        private decimal _importeAbono;
        private string _cargoAbono;
        private DateTime _fecha;
        private DateTime _hora;
        private DateTime? _fechaCancelado;
        private bool _esVentaKit;
        private long _idArticuloKit;
        private decimal _cantidadEnKit;
        private decimal _proporcionPrecioKit;
        private string _comprobanteSerie;
        private long _comprobanteFolio;
        private decimal _precioVentaBase;
        private decimal _precioVentaReal;
        private InformacionAduanera _informacionAduanera;
        private ListaArticuloIdentificado _listaArticulosIdentificados;
        private ListaLotesdeInventario _listaLotesdeInventario;
        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember()]
        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; }
        }
        /// <summary>
        /// Same derivation as in the detail DTO: it returns the Clave of OrigenDestino or 0 when it
        /// is null, and the setter only writes the backing field.
        /// </summary>
        [DataMember()]
        public int OrigenDestinoClave
        {
            get { return (OrigenDestino != null) ? _origenDestino.Clave : 0; }
            set { _origenDestinoClave = value; }
        }
        [DataMember()]
        public string ObservacionOrigenDestino
        {
            get { return _observacionOrigenDestino; }
            set { _observacionOrigenDestino = value; }
        }
        [DataMember()]
        public OrigenDestino OrigenDestinoAlterno
        {
            get { return _origenDestinoAlterno; }
            set { _origenDestinoAlterno = value; }
        }
        /// <summary>
        /// Alternate origin/destination key, read from OrigenDestinoAlterno.Clave or 0 when that
        /// object is null.
        /// </summary>
        [DataMember()]
        public int OrigenDestinoAlternoClave
        {
            get { return (OrigenDestinoAlterno != null) ? _origenDestinoAlterno.Clave : 0; }
            set { _origenDestinoAlternoClave = value; }
        }
        [DataMember()]
        public string ObservacionOrigenDestinoAlterno
        {
            get { return _observacionOrigenDestinoAlterno; }
            set { _observacionOrigenDestinoAlterno = value; }
        }
        [DataMember()]
        public ActividadesPorMovimiento Actividad
        {
            get { return _actividad; }
            set { _actividad = value; }
        }
        [DataMember()]
        public int IdMovimiento
        {
            get { return _idMovimiento; }
            set { _idMovimiento = value; }
        }
        [DataMember()]
        public int MiEmpresaId
        {
            get { return _miEmpresaId; }
            set { _miEmpresaId = value; }
        }
        [DataMember()]
        public int MiSucursalId
        {
            get { return _miSucursalId; }
            set { _miSucursalId = value; }
        }
        [DataMember()]
        public int MiClave
        {
            get { return _miClave; }
            set { _miClave = value; }
        }
        [DataMember()]
        public int MiTipoPolizaId
        {
            get { return _miTipoPolizaId; }
            set { _miTipoPolizaId = value; }
        }
        /// <summary>
        /// Exposed as MiAnio and MiMes, so those are the names on the wire even though the fields
        /// are _anio and _mes.
        /// </summary>
        [DataMember()]
        public int MiAnio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember()]
        public int MiMes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember()]
        public decimal MiImporte
        {
            get { return _miImporte; }
            set { _miImporte = value; }
        }
        [DataMember()]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember()]
        public ArticuloRegenerar ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }
        [DataMember()]
        public ConceptoEntradaSalida ConceptoEntradaSalida
        {
            get { return _conceptoEntradaSalida; }
            set { _conceptoEntradaSalida = value; }
        }
        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        [DataMember()]
        public decimal CantidadCompra
        {
            get { return _cantidadCompra; }
            set { _cantidadCompra = value; }
        }
        [DataMember()]
        public decimal CantidadVenta
        {
            get { return _cantidadVenta; }
            set { _cantidadVenta = value; }
        }
        [DataMember()]
        public decimal FactorConversion
        {
            get { return _factorConversion; }
            set { _factorConversion = value; }
        }
        [DataMember()]
        public decimal CostoUnitarioCompra
        {
            get { return _costoUnitarioCompra; }
            set { _costoUnitarioCompra = value; }
        }
        [DataMember()]
        public decimal CostoUnitarioVenta
        {
            get { return _costoUnitarioVenta; }
            set { _costoUnitarioVenta = value; }
        }
        [DataMember()]
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }
        [DataMember()]
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }
        [DataMember()]
        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }
        [DataMember()]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        /// <summary>
        /// Named HoraFecha here but Hora in MovimientoInventarioDetalleDTO, so the serialized
        /// member names differ between the two types; mapping one to the other by name needs to
        /// account for this.
        /// </summary>
        [DataMember()]
        public DateTime HoraFecha
        {
            get { return _hora; }
            set { _hora = value; }
        }
        [DataMember()]
        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }
        [DataMember()]
        public bool EsVentaKit
        {
            get { return _esVentaKit; }
            set { _esVentaKit = value; }
        }
        [DataMember()]
        public long IdArticuloKit
        {
            get { return _idArticuloKit; }
            set { _idArticuloKit = value; }
        }
        [DataMember()]
        public decimal CantidadEnKit
        {
            get { return _cantidadEnKit; }
            set { _cantidadEnKit = value; }
        }
        [DataMember()]
        public decimal ProporcionPrecioKit
        {
            get { return _proporcionPrecioKit; }
            set { _proporcionPrecioKit = value; }
        }
        [DataMember()]
        public string ComprobanteSerie
        {
            get { return _comprobanteSerie; }
            set { _comprobanteSerie = value; }
        }
        [DataMember()]
        public long ComprobanteFolio
        {
            get { return _comprobanteFolio; }
            set { _comprobanteFolio = value; }
        }
        [DataMember()]
        public decimal PrecioVentaBase
        {
            get { return _precioVentaBase; }
            set { _precioVentaBase = value; }
        }
        [DataMember()]
        public decimal PrecioVentaReal
        {
            get { return _precioVentaReal; }
            set { _precioVentaReal = value; }
        }
        /// <summary>
        /// Like the detail DTO, customs information is not a [DataMember] and does not survive
        /// serialization of this type.
        /// </summary>
        public InformacionAduanera InformacionAduanera
        {
            get { return _informacionAduanera; }
            set { _informacionAduanera = value; }
        }
        [DataMember()]
        public ListaArticuloIdentificado ListaArticulosIdentificados
        {
            get { return _listaArticulosIdentificados; }
            set { _listaArticulosIdentificados = value; }
        }
        [DataMember()]
        public ListaLotesdeInventario ListaLotesdeInventario
        {
            get { return _listaLotesdeInventario; }
            set { _listaLotesdeInventario = value; }
        }
        #endregion
    }
    #endregion
}
