/*
 * Holds one line of an inventory movement: the article, quantities, unit costs, charge and credit
 * amounts, linked purchase or sale documents, kit, customs, lot and foreign-currency data. Each
 * value sits behind a plain get/set property over a private field, with no validation and no
 * derived updates. The class is a data contract, so only properties marked DataMember are
 * serialized; the parent MovimientoInventario, the linked sale, purchase and post-production
 * detail objects and the single InformacionAduanera are not. A few read-only string properties
 * build report keys by walking into the parent movement and the inventory account, so those
 * references must be set before the keys are read. toDTO and toDTOLigero copy the line into a
 * MovimientoInventarioDetalleDTO, and the light variant leaves out the parent and the customs,
 * identified-article and lot data.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With DataContract applied, members without DataMember are skipped by the serializer. Each
    /// DataMember is named after its property exactly as written, so renaming a property such as
    /// idComprobanteCompraDetalle also changes the serialized name that the other side must match.
    /// </summary>
    [DataContract]
    public class MovimientoInventarioDetalle
    {
        private long _id;
        private MovimientoInventario _movimientoInventario;
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        private ConceptoEntradaSalida _conceptoEntradaSalida;
        private int _orden;
        private string _comprobanteSerie;
        private long _comprobanteFolio;
        private decimal _precioVentaBase;
        private decimal _precioVentaReal;
        private TipoComprobanteCompra _tipoComprobanteAfectaCompra;
        private TipoComprobanteVenta _tipoComprobanteAfecta;
        private OrigenDestino _origenDestino;
        private string _observacionOrigenDestino;
        private OrigenDestino _origenDestinoAlterno;
        private string _observacionOrigenDestinoAlterno;
        private string _referencia;
        private string _comprobanteAfectaSerie;
        private long _comprobanteAfectaFolio;
        private bool _movimientoAutomatico;
        private decimal _cantidadCompra;
        private decimal _cantidadVenta;
        /// <summary>
        /// Stored only: no quantity in this class is multiplied or divided by it, and a zero value
        /// is not rejected.
        /// </summary>
        private decimal _factorConversion;
        private decimal _costoUnitarioCompra;
        private decimal _costoUnitarioVenta;
        /// <summary>
        /// The charge amount, credit amount, total and CargoAbono marker are independent fields.
        /// Nothing here derives Importe from ImporteCargo or ImporteAbono, or from a quantity times
        /// a unit cost.
        /// </summary>
        private decimal _importeCargo;
        private decimal _importeAbono;
        private decimal _importe;
        private string _cargoAbono;
        private decimal _cantidadDos;
        private UsuarioDTO _usuario;
        /// <summary>
        /// Date and time are kept in two separate DateTime fields. Nothing here combines them or
        /// keeps the date part of _hora consistent with _fecha.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        /// <summary>
        /// The sale and purchase detail links are each stored twice, as an object and as a numeric
        /// id. Only the ids are data members, and nothing in this class keeps an id in step with
        /// its object, so code that changes one has to change the other.
        /// </summary>
        private VentaDetalleMovimientoInventario _comprobanteVentaDetalle;
        private long _idComprobanteVentaDetalle;
        private CompraDetalleMovimientoInventario _comprobanteCompraDetalle;
        private long _idComprobanteCompraDetalle;
        private PostProduccionDetalle _postProduccionDetalle;
        private ProveedorDTO _proveedor;
        private bool _actualizado;
        /// <summary>
        /// Nullable, so it stays null until a cancellation date is set, whereas the non-nullable
        /// DateTime fields default to DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaCancelado;
        /// <summary>
        /// The account and the cost centre each appear as text and as an integer id, and the cost
        /// centre also as a CentroCosto object. All of these are set independently, with no
        /// synchronisation between them.
        /// </summary>
        private string _cuentaContable;
        private int _idCuentaContable;
        private string _centroCosto;
        private int _idCentroCosto;
        private CentroCosto _centrodeCosto;
        /// <summary>
        /// Kit values are stored as given; this class neither checks CantidadEnKit nor applies
        /// ProporcionPrecioKit to any price or amount.
        /// </summary>
        private bool _esVentaKit;
        private long _idArticuloKit;
        private decimal _cantidadEnKit;
        private decimal _proporcionPrecioKit;
        private InformacionAduanera _informacionAduanera;
        private ListaArticuloIdentificado _listaArticulosIdentificados;
        private ListaInformacionAduanera _listaInformacionAduanera;
        private ListaLotesdeInventario _listaLotesdeInventario;
        /// <summary>
        /// A separately serialized number that no other member of this class reads; PolizaNumero
        /// takes the parent movement's Clave instead, so the two can differ.
        /// </summary>
        private int _MovimientoInventarioClave;
        /// <summary>
        /// Foreign-currency values sit next to the base-currency ones, but no member here converts
        /// between them with TipodeCambio. Whoever fills the object sets both sides.
        /// </summary>
        private Moneda _moneda;
        private decimal _tipodeCambio;
        private decimal _costoUnitarioCompraOtraMoneda;
        private decimal _costoUnitarioVentaOtraMoneda;
        private decimal _importeCargoOtraMoneda;
        private decimal _importeAbonoOtraMoneda;
        private Vehiculo _vehiculo;
        private ActividadesPorMovimiento _actividad;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Back-reference to the owning movement, kept out of the contract. After deserialization
        /// it is null until the caller sets it again, and EmpresaSucusalClave, FechaPoliza, Poliza
        /// and PolizaNumero then throw NullReferenceException.
        /// </summary>
        public MovimientoInventario MovimientoInventario
        {
            get { return _movimientoInventario; }
            set { _movimientoInventario = value; }
        }
        [DataMember]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }
        [DataMember]
        public ConceptoEntradaSalida ConceptoEntradaSalida
        {
            get { return _conceptoEntradaSalida; }
            set { _conceptoEntradaSalida = value; }
        }
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        [DataMember]
        public string ComprobanteSerie
        {
            get { return _comprobanteSerie; }
            set { _comprobanteSerie = value; }
        }
        [DataMember]
        public long ComprobanteFolio
        {
            get { return _comprobanteFolio; }
            set { _comprobanteFolio = value; }
        }
        [DataMember]
        public decimal PrecioVentaBase
        {
            get { return _precioVentaBase; }
            set { _precioVentaBase = value; }
        }
        [DataMember]
        public decimal PrecioVentaReal
        {
            get { return _precioVentaReal; }
            set { _precioVentaReal = value; }
        }
        [DataMember]
        public TipoComprobanteCompra TipoComprobanteAfectaCompra
        {
            get { return _tipoComprobanteAfectaCompra; }
            set { _tipoComprobanteAfectaCompra = value; }
        }
        [DataMember]
        public TipoComprobanteVenta TipoComprobanteAfecta
        {
            get { return _tipoComprobanteAfecta; }
            set { _tipoComprobanteAfecta = value; }
        }
        [DataMember]
        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; }
        }
        [DataMember]
        public string ObservacionOrigenDestino
        {
            get { return _observacionOrigenDestino; }
            set { _observacionOrigenDestino = value; }
        }
        [DataMember]
        public OrigenDestino OrigenDestinoAlterno
        {
            get { return _origenDestinoAlterno; }
            set { _origenDestinoAlterno = value; }
        }
        [DataMember]
        public string ObservacionOrigenDestinoAlterno 
        {
            get { return _observacionOrigenDestinoAlterno; }
            set { _observacionOrigenDestinoAlterno = value; }
        }
        [DataMember]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }
        [DataMember]
        public string ComprobanteAfectaSerie
        {
            get { return _comprobanteAfectaSerie; }
            set { _comprobanteAfectaSerie = value; }
        }
        [DataMember]
        public long ComprobanteAfectaFolio
        {
            get { return _comprobanteAfectaFolio; }
            set { _comprobanteAfectaFolio = value; }
        }
        [DataMember]
        public bool MovimientoAutomatico
        {
            get { return _movimientoAutomatico; }
            set { _movimientoAutomatico = value; }
        }
        [DataMember]
        public decimal CantidadCompra
        {
            get { return _cantidadCompra; }
            set { _cantidadCompra = value; }
        }
        [DataMember]
        public decimal CantidadVenta
        {
            get { return _cantidadVenta; }
            set { _cantidadVenta = value; }
        }
        [DataMember]
        public decimal FactorConversion
        {
            get { return _factorConversion; }
            set { _factorConversion = value; }
        }
        [DataMember]
        public decimal CostoUnitarioCompra
        {
            get { return _costoUnitarioCompra; }
            set { _costoUnitarioCompra = value; }
        }
        [DataMember]
        public decimal CostoUnitarioVenta
        {
            get { return _costoUnitarioVenta; }
            set { _costoUnitarioVenta = value; }
        }
        [DataMember]
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }
        [DataMember]
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }
        [DataMember]
        public decimal CantidadDos
        {
            get { return _cantidadDos; }
            set { _cantidadDos = value; }
        }
        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }
        /// <summary>
        /// Not a data member, so a deserialized instance has this null and keeps only
        /// IdComprobanteVentaDetalle.
        /// </summary>
        public VentaDetalleMovimientoInventario ComprobanteVentaDetalle
        {
            get { return _comprobanteVentaDetalle; }
            set { _comprobanteVentaDetalle = value; }
        }
        [DataMember]
        public long IdComprobanteVentaDetalle
        {
            get { return _idComprobanteVentaDetalle; }
            set { _idComprobanteVentaDetalle = value; }
        }
        public CompraDetalleMovimientoInventario ComprobanteCompraDetalle
        {
            get { return _comprobanteCompraDetalle; }
            set { _comprobanteCompraDetalle = value; }
        }
        [DataMember]
        public long idComprobanteCompraDetalle
        {
            get { return _idComprobanteCompraDetalle; }
            set { _idComprobanteCompraDetalle = value; }
        }
        /// <summary>
        /// Not a data member and has no id counterpart in this class, so nothing of it survives
        /// serialization.
        /// </summary>
        public PostProduccionDetalle PostProduccionDetalle
        {
            get { return _postProduccionDetalle; }
            set { _postProduccionDetalle = value; }
        }
        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        [DataMember]
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }
        [DataMember]
        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }
        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }
        [DataMember]
        public int IdCuentaContable
        {
            get { return _idCuentaContable; }
            set { _idCuentaContable = value; }
        }
        [DataMember]
        public string CentroCosto 
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }
        [DataMember]
        public int IdCentroCosto 
        {
            get { return _idCentroCosto; }
            set { _idCentroCosto = value; }
        }
        [DataMember]
        public CentroCosto CentrodeCosto
        {
            get { return _centrodeCosto; }
            set { _centrodeCosto = value; }
        }
        [DataMember]
        public bool EsVentaKit 
        {
            get { return _esVentaKit; }
            set { _esVentaKit = value; }
        }
        [DataMember]
        public long IdArticuloKit 
        {
            get { return _idArticuloKit; }
            set { _idArticuloKit = value; }
        }
        [DataMember]
        public decimal CantidadEnKit 
        {
            get { return _cantidadEnKit; }
            set { _cantidadEnKit = value; }
        }
        [DataMember]
        public decimal ProporcionPrecioKit 
        {
            get { return _proporcionPrecioKit; }
            set { _proporcionPrecioKit = value; }
        }
        /// <summary>
        /// The single customs record is outside the contract, while ListaInformacionAduanera is
        /// inside it. toDTO copies the single record but not the list.
        /// </summary>
        public InformacionAduanera InformacionAduanera 
        {
            get { return _informacionAduanera; }
            set { _informacionAduanera = value; }
        }
        [DataMember]
        public ListaArticuloIdentificado ListaArticulosIdentificados 
        {
            get { return _listaArticulosIdentificados; }
            set { _listaArticulosIdentificados = value; }
        }
        [DataMember]
        public ListaInformacionAduanera ListaInformacionAduanera 
        {
            get { return _listaInformacionAduanera; }
            set { _listaInformacionAduanera = value; }
        }
        [DataMember]
        public ListaLotesdeInventario ListaLotesdeInventario 
        {
            get { return _listaLotesdeInventario; }
            set { _listaLotesdeInventario = value; }
        }
        [DataMember]
        public int MovimientoInventarioClave 
        {
            get { return _MovimientoInventarioClave; }
            set { _MovimientoInventarioClave = value; }
        }
        [DataMember]
        public Moneda Moneda 
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public decimal TipodeCambio
        {
            get { return _tipodeCambio; }
            set { _tipodeCambio = value; }
        }
        [DataMember]
        public decimal CostoUnitarioCompraOtraMoneda 
        {
            get { return _costoUnitarioCompraOtraMoneda; }
            set { _costoUnitarioCompraOtraMoneda = value; }
        }
        [DataMember]
        public decimal CostoUnitarioVentaOtraMoneda 
        {
            get { return _costoUnitarioVentaOtraMoneda; }
            set { _costoUnitarioVentaOtraMoneda = value; }
        }
        [DataMember]
        public decimal ImporteCargoOtraMoneda 
        {
            get { return _importeCargoOtraMoneda; }
            set { _importeCargoOtraMoneda = value; }
        }
        [DataMember]
        public decimal ImporteAbonoOtraMoneda 
        {
            get { return _importeAbonoOtraMoneda; }
            set { _importeAbonoOtraMoneda = value; }
        }

        /// <summary>
        /// Concatenates the parent's company key and branch key, each formatted with the custom
        /// "000" pattern, which pads to at least three digits. Company 7 and branch 12 give
        /// "007012". A key above 999 prints all its digits (1234 gives "1234"), so the result is
        /// six characters only when both keys are under 1000. A null Empresa or Sucursal throws.
        /// </summary>
        public string EmpresaSucusalClave
        {
            get
            {
                Int32 iEmpresaClave = this.MovimientoInventario.Empresa.Clave;
                return iEmpresaClave.ToString("000") + this.MovimientoInventario.Sucursal.Clave.ToString("000");
            }
        }

        /// <summary>
        /// Default ToString of the inventory account key; throws if CuentaInventario is null.
        /// </summary>
        public String Cuenta 
        { 
            get { return this.CuentaInventario.Clave.ToString(); }
        }

        /// <summary>
        /// Appends the policy type key directly after the short date, with no separator. The date
        /// part follows the current culture's short-date pattern, so anything that splits this
        /// string must know that pattern.
        /// </summary>
        public String FechaPoliza 
        {
            get { return this.MovimientoInventario.Fecha.ToShortDateString() + this.MovimientoInventario.TipoPoliza.Clave.ToString(); }
        }

        /// <summary>
        /// The policy type key alone, the same value that FechaPoliza appends to the date.
        /// </summary>
        public String Poliza 
        {
            get { return this.MovimientoInventario.TipoPoliza.Clave.ToString(); }
        }

        /// <summary>
        /// Reads the parent movement's Clave, not the MovimientoInventarioClave stored on this
        /// line.
        /// </summary>
        public String PolizaNumero 
        {
            get { return this.MovimientoInventario.Clave.ToString(); }
        }
        public String ArticuloFecha
        {
            get { return ""; }
        }

        /// <summary>
        /// Assigns backing fields directly rather than going through the properties. Members not
        /// named here, such as prices, origin and destination, kit, currency, vehicle and
        /// cost-centre data, keep the DTO's defaults. Unlike serializing this class, the result
        /// carries the non-serialized MovimientoInventario and InformacionAduanera.
        /// </summary>
        public MovimientoInventarioDetalleDTO toDTO()
        {
            return new MovimientoInventarioDetalleDTO()
            {
                Actualizado = _actualizado,
                ArticuloServicio = _articuloServicio,
                CantidadCompra = _cantidadCompra,
                CantidadDos = _cantidadDos,
                CantidadVenta = _cantidadVenta,
                CargoAbono = _cargoAbono,
                ComprobanteAfectaFolio = _comprobanteAfectaFolio,
                ComprobanteAfectaSerie = _comprobanteAfectaSerie,
                ComprobanteFolio = _comprobanteFolio,
                ComprobanteSerie = _comprobanteSerie,
                ConceptoEntradaSalida = _conceptoEntradaSalida,
                CostoUnitarioCompra = _costoUnitarioCompra,
                CostoUnitarioVenta = _costoUnitarioVenta,
                CuentaInventario = _cuentaInventario,
                FactorConversion = _factorConversion,
                Fecha = _fecha,
                FechaCancelado = _fechaCancelado,
                Hora = _hora,
                Id = _id,
                ImporteAbono = _importeAbono,
                ImporteCargo = _importeCargo,
                InformacionAduanera = _informacionAduanera,
                ListaArticulosIdentificados = _listaArticulosIdentificados,
                ListaLotesdeInventario = _listaLotesdeInventario,
                MovimientoAutomatico = _movimientoAutomatico,
                MovimientoInventario = _movimientoInventario,
                Orden = _orden,
                TipoComprobanteAfecta = _tipoComprobanteAfecta,
                Usuario = _usuario
            };
        }

        /// <summary>
        /// The same projection as toDTO without MovimientoInventario, InformacionAduanera,
        /// ListaArticulosIdentificados and ListaLotesdeInventario, which stay at the DTO's
        /// defaults. It reads only fields and never dereferences the parent, so it works while
        /// MovimientoInventario is null.
        /// </summary>
        public MovimientoInventarioDetalleDTO toDTOLigero()
        {
            return new MovimientoInventarioDetalleDTO()
            {
                Actualizado = _actualizado,
                ArticuloServicio = _articuloServicio,
                CantidadCompra = _cantidadCompra,
                CantidadDos = _cantidadDos,
                CantidadVenta = _cantidadVenta,
                CargoAbono = _cargoAbono,
                ComprobanteAfectaFolio = _comprobanteAfectaFolio,
                ComprobanteAfectaSerie = _comprobanteAfectaSerie,
                ComprobanteFolio = _comprobanteFolio,
                ComprobanteSerie = _comprobanteSerie,
                ConceptoEntradaSalida = _conceptoEntradaSalida,
                CostoUnitarioCompra = _costoUnitarioCompra,
                CostoUnitarioVenta = _costoUnitarioVenta,
                CuentaInventario = _cuentaInventario,
                FactorConversion = _factorConversion,
                Fecha = _fecha,
                FechaCancelado = _fechaCancelado,
                Hora = _hora,
                Id = _id,
                ImporteAbono = _importeAbono,
                ImporteCargo = _importeCargo,
                MovimientoAutomatico = _movimientoAutomatico,
                Orden = _orden,
                TipoComprobanteAfecta = _tipoComprobanteAfecta,
                Usuario = _usuario
            };
        }

        /// <summary>
        /// Declared after the methods but still part of the contract. Without an Order setting,
        /// DataContractSerializer writes members alphabetically, so where a property sits in the
        /// file does not change the serialized layout.
        /// </summary>
        [DataMember]
        public Vehiculo Vehiculo 
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }

        [DataMember]
        public ActividadesPorMovimiento Actividad
        {
            get { return _actividad; }
            set { _actividad = value; }
        }

    }
}
