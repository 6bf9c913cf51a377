/*
 * Holds one inventory movement detail line in the shape used for reports: quantities, unit costs,
 * charge and credit amounts, voucher references, kit data, and customs and lot information. It is
 * a DataContract, so DataContractSerializer writes only the members marked DataMember;
 * MovimientoInventario, Importe, ComprobanteVentaDetalle, ComprobanteCompraDetalle and
 * InformacionAduanera are left out. Several read-only properties build report strings by following
 * MovimientoInventario and CuentaInventario, so those references must be set before the strings
 * are read, and after deserialization MovimientoInventario is null. toDTO converts the line into a
 * MovimientoInventarioDetalleDTO.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{    
    [DataContract]
	public class MovimientoInventarioDetalleReportes
	{
		private long _id;
		/// <summary>
		/// Not serialized, yet every report string below except Cuenta and ArticuloFecha reads
		/// through it.
		/// </summary>
		private MovimientoInventario _movimientoInventario;
		private CuentaInventario _cuentaInventario;
		private ArticuloDTO _articuloServicio;
		private ConceptoEntradaSalida _conceptoEntradaSalida;
		private int _orden;
		private string _comprobanteSerie;
		private long _comprobanteFolio;
		private decimal _precioVentaBase;
		private decimal _precioVentaReal;
	    /// <summary>
	    /// Two separate voucher-type references, one typed for purchases and one for sales; toDTO
	    /// copies only the sales one.
	    /// </summary>
	    private TipoComprobanteCompra _tipoComprobanteAfectaCompra;
	    private TipoComprobanteVenta _tipoComprobanteAfecta;
		private string _comprobanteAfectaSerie;		
		private long _comprobanteAfectaFolio;
		private bool _movimientoAutomatico;
		/// <summary>
		/// CantidadCompra and CantidadVenta are kept alongside FactorConversion; this class stores
		/// all three and computes no conversion between them.
		/// </summary>
		private decimal _cantidadCompra;
		private decimal _cantidadVenta;
		private decimal _factorConversion;
		private decimal _costoUnitarioCompra;
		private decimal _costoUnitarioVenta;
		/// <summary>
		/// ImporteCargo, ImporteAbono and Importe are independent fields, and CargoAbono is a free
		/// string; nothing here picks one amount from another.
		/// </summary>
		private decimal _importeCargo;
		private decimal _importeAbono;
		private decimal _importe;
		private string _cargoAbono;
		private decimal _cantidadDos;
		private UsuarioDTO _usuario;
		/// <summary>
		/// Date and time live in two separate DateTime fields; both are serialized and both are
		/// copied by toDTO.
		/// </summary>
		private DateTime _fecha;
		private DateTime _hora;
        /// <summary>
        /// Each voucher detail is held both as an object and as a long id. Only the ids are
        /// serialized, and this class does not keep the object and the id in step.
        /// </summary>
        private VentaDetalleMovimientoInventario _comprobanteVentaDetalle;
        private long _idComprobanteVentaDetalle;
        private CompraDetalleMovimientoInventario _comprobanteCompraDetalle;
        private long _idComprobanteCompraDetalle;
		private bool _actualizado;
		private DateTime? _fechaCancelado;
        /// <summary>
        /// Kit data is a flag, the kit article id, the quantity inside the kit and a price
        /// proportion; all four are serialized, but toDTO copies none of them.
        /// </summary>
        private bool _esVentaKit;
        private long _idArticuloKit;
        private decimal _cantidadEnKit;
        private decimal _proporcionPrecioKit;
        private InformacionAduanera _informacionAduanera;
		private ListaArticuloIdentificado _listaArticulosIdentificados;
	    /// <summary>
	    /// Serialized with the line but not passed on by toDTO, unlike ListaArticulosIdentificados.
	    /// </summary>
	    private ListaLotesdeInventario _listaLotesdeInventario;

        #region Propiedades

		[DataMember]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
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

		/// <summary>
		/// Importe has no DataMember, so it is not serialized, and toDTO does not copy it.
		/// </summary>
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

        /// <summary>
        /// The lowercase idComprobanteCompraDetalle is the serialized member name, because a
        /// DataMember without a Name takes the property name.
        /// </summary>
        [DataMember]
		public long idComprobanteCompraDetalle
		{
			get { return _idComprobanteCompraDetalle; }
			set { _idComprobanteCompraDetalle = value; }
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
		/// Not serialized, yet toDTO copies it, so it survives conversion but not a serialization
		/// round trip.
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
		public ListaLotesdeInventario ListaLotesdeInventario
		{
			get { return _listaLotesdeInventario; }
			set { _listaLotesdeInventario = value; }
		}
        #endregion


        /// <summary>
        /// Pads each clave to at least three digits and joins the company key, then the branch key,
        /// e.g. company 7 and branch 12 give "007012"; a key above 999 keeps all its digits. It
        /// needs MovimientoInventario with its Empresa and Sucursal set.
        /// </summary>
        public string EmpresaSucusalClave
        {
            get { return this.MovimientoInventario.Empresa.Clave.ToString("000") + this.MovimientoInventario.Sucursal.Clave.ToString("000"); }
        }

        /// <summary>
        /// Converts the account clave with default formatting, so CuentaInventario must be set.
        /// </summary>
        public string Cuenta
        {
            get { return this.CuentaInventario.Clave.ToString(); }
        }

        /// <summary>
        /// The short date text follows the current culture, and the poliza type clave is appended
        /// with no separator, so the two parts run together.
        /// </summary>
        public string FechaPoliza
        {
            get { return this.MovimientoInventario.Fecha.ToShortDateString() + this.MovimientoInventario.TipoPoliza.Clave; }
        }

        /// <summary>
        /// Poliza and PolizaNumero return the poliza type clave and the movement's own clave as
        /// plain strings.
        /// </summary>
        public string Poliza
        {
            get { return this.MovimientoInventario.TipoPoliza.Clave.ToString(); }
        }

        public string PolizaNumero
        {
            get { return this.MovimientoInventario.Clave.ToString(); }
        }

        public string ArticuloFecha
        {
            get { return ""; }
        }

        /// <summary>
        /// Builds a new DTO with an object initializer from the backing fields. The prices, the
        /// purchase voucher type, Importe, both voucher detail objects and their ids, the kit data
        /// and ListaLotesdeInventario are not set by this method.
        /// </summary>
        public MovimientoInventarioDetalleDTO toDTO()
        {
            return new MovimientoInventarioDetalleDTO() {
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
                MovimientoAutomatico = _movimientoAutomatico,
                MovimientoInventario = _movimientoInventario,
                Orden = _orden,
                TipoComprobanteAfecta = _tipoComprobanteAfecta,
                Usuario = _usuario,
            };
        }
	}

    /// <summary>
    /// An ObservableCollection of these lines, which raises change notifications when lines are
    /// added or removed.
    /// </summary>
    public class ListaMovimientoInventarioDetalleReportes
        : System.Collections.ObjectModel.ObservableCollection<MovimientoInventarioDetalleReportes> { }
}
