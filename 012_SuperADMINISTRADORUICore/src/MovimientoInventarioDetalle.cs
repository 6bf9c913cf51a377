/*
 * Models one line of an inventory movement for data-bound screens. MovimientoInventarioDetalle
 * holds the line's account, article, concept, document references, quantities, costs and amounts,
 * and most of its setters call RaisePropertyChange from PropertyChange so that bound views
 * refresh. Read-only Render properties turn those values into display text and print an empty
 * string for zeros and missing data. Equality and hashing rest on Id together with the parent
 * MovimientoInventario. ListaMovimientoInventarioDetalle is an observable collection of these
 * lines, and MovimientoInventarioDetalleDTO is a lighter copy whose setters mostly store silently
 * and whose Importe is chosen from the charge or credit amount by CargoAbono.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// A detail line whose setters store the value and, for most properties, raise a change under
    /// the property's own name. Properties with plain setters (TipoComprobanteAfectaCompra,
    /// TipoComprobanteAfecta, Proveedor, the PrecioVenta pair, the IdComprobante pair,
    /// PostProduccionDetalle, the aduana and lot lists, MovimientoInventarioClave) update without
    /// notification, so a bound view will not refresh when only those change. Both constructors
    /// create the reference objects that the Render and key properties read.
    /// </summary>
    public class MovimientoInventarioDetalle : PropertyChange
    {

        private long _id;
        private MovimientoInventario _movimientoInventario;
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        private ConceptoEntradaSalida _conceptoEntradaSalida;
        private int _orden;
        private string _comprobanteSerie;
        private Int64 _comprobanteFolio;
        private TipoComprobanteCompra _tipoComprobanteAfectaCompra;
        private TipoComprobanteVenta _tipoComprobanteAfecta;
        private OrigenDestino _origenDestino;
        private string _observacionOrigenDestino;
        private OrigenDestino _origenDestinoAlterno;
        /// <summary>
        /// Written by the OrigenDestinoAlternoClave setter; that property's getter computes its
        /// result from OrigenDestinoAlterno and does not read this field.
        /// </summary>
        private int _origenDestinoAlternoClave;
        private string _observacionOrigenDestinoAlterno;
        private ProveedorDTO _proveedor;
        private string _referencia;
        private string _comprobanteAfectaSerie;
        private Int64 _comprobanteAfectaFolio;
        private decimal _precioVentaBase;
        private decimal _precioVentaReal;
        private bool _movimientoAutomatico;
        private decimal _cantidadCompra;
        private decimal _cantidadVenta;
        private decimal _factorConversion;
        private decimal _costoUnitarioCompra;
        private decimal _costoUnitarioVenta;
        private decimal _importeCargo;
        private decimal _importeAbono;
        private decimal _importe;
        /// <summary>
        /// Latch for the amount: while it is false, the first nonzero value given to ImporteCargo
        /// or ImporteAbono is copied into _importe and the latch is set. Nothing in this class sets
        /// it back to false, including the Importe setter.
        /// </summary>
        private bool _cambioImporte;
        private string _cargoAbono;
        private decimal _cantidadDos;
        private UsuarioDTO _usuario;
        /// <summary>
        /// Date and time are kept in two separate DateTime fields; FechaRender shows only the date
        /// part of Fecha.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        private VentaDetalleMovimientoInventario _comprobanteVentaDetalle;
        private CompraDetalleDTO _comprobanteCompraDetalle;
        private long _idComprobanteVentaDetalle;
        private long _idComprobanteCompraDetalle;
        private PostProduccionDetalle _postProduccionDetalle;
        private bool _actualizado;
        /// <summary>
        /// Nullable, so a line with no cancellation date is told apart from one holding
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaCancelado;
        private string _cuentaContable;
        private int _idCuentaContable;
        private string _centroCosto;
        private int _idCentroCosto;
        private CentroCosto _centrodeCosto;

        private InformacionAduanera _informacionAduanera;
        private ListaArticuloIdentificado _listaArticulosIdentificados;
        private ListaInformacionAduanera _listaInformacionAduanera;
        private ListaLotesdeInventario _listaLotesdeInventario;
        private Moneda _moneda;
        private decimal _tipodeCambio;
        private decimal _costoUnitarioCompraOtraMoneda;
        private decimal _costoUnitarioVentaOtraMoneda;
        private decimal _importeCargoOtraMoneda;
        private decimal _importeAbonoOtraMoneda;
        private Vehiculo _vehiculo;
        private ActividadesPorMovimiento _actividad;
        /// <summary>
        /// Plain key with no change notification; ClaveRender shows it as text, blank when it is 0.
        /// </summary>
        private int _MovimientoInventarioClave;

        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                this.RaisePropertyChange("Id");

            }
        }
        public MovimientoInventario MovimientoInventario
        {
            get { return _movimientoInventario; }
            set
            {
                _movimientoInventario = value;
                this.RaisePropertyChange("MovimientoInventario");
            }
        }
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
                this.RaisePropertyChange("CuentaInventario");
            }
        }
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set
            {
                _articuloServicio = value;
                this.RaisePropertyChange("ArticuloServicio");
            }
        }
        public ConceptoEntradaSalida ConceptoEntradaSalida
        {
            get { return _conceptoEntradaSalida; }
            set
            {
                _conceptoEntradaSalida = value;
                this.RaisePropertyChange("ConceptoEntradaSalida");
            }
        }
        public Int32 Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                this.RaisePropertyChange("Orden");
            }
        }
        public String ComprobanteSerie
        {
            get { return _comprobanteSerie; }
            set
            {
                _comprobanteSerie = value;
                this.RaisePropertyChange("ComprobanteSerie");

            }
        }
        public Int64 ComprobanteFolio
        {
            get { return _comprobanteFolio; }
            set
            {
                _comprobanteFolio = value;
                this.RaisePropertyChange("ComprobanteFolio");

            }
        }
        /// <summary>
        /// Like the other plain setters in this class, assigning this raises no change
        /// notification.
        /// </summary>
        public TipoComprobanteCompra TipoComprobanteAfectaCompra
        {
            get { return _tipoComprobanteAfectaCompra; }
            set { _tipoComprobanteAfectaCompra = value; }
        }
        public TipoComprobanteVenta TipoComprobanteAfecta
        {
            get { return _tipoComprobanteAfecta; }
            set { _tipoComprobanteAfecta = value; }
        }
        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set
            {
                _origenDestino = value;
                this.RaisePropertyChange("OrigenDestino");
            }
        }
        public String ObservacionOrigenDestino
        {
            get { return _observacionOrigenDestino; }
            set
            {
                _observacionOrigenDestino = value;
                this.RaisePropertyChange("ObservacionOrigenDestino");
            }
        }
        public OrigenDestino OrigenDestinoAlterno
        {
            get { return _origenDestinoAlterno; }
            set
            {
                _origenDestinoAlterno = value;
                this.RaisePropertyChange("OrigenDestinoAlterno");
            }
        }
        /// <summary>
        /// The key is derived on every read: the Clave of OrigenDestinoAlterno when one is set,
        /// otherwise 0. For example, with OrigenDestinoAlterno null the getter returns 0 whatever
        /// value was last assigned through the setter.
        /// </summary>
        public Int32 OrigenDestinoAlternoClave
        {
            get
            {
                if (this.OrigenDestinoAlterno != null)
                {
                    return _origenDestinoAlterno.Clave;
                }
                else
                {
                    return 0;
                }
            }
            // Stores the value and raises the change, but later reads still come from
            // OrigenDestinoAlterno.
            set
            {
                _origenDestinoAlternoClave = value;
                this.RaisePropertyChange("OrigenDestinoAlternoClave");
            }
        }
        public String ObservacionOrigenDestinoAlterno
        {
            get { return _observacionOrigenDestinoAlterno; }
            set
            {
                _observacionOrigenDestinoAlterno = value;
                this.RaisePropertyChange("ObservacionOrigenDestinoAlterno");
            }
        }
        /// <summary>
        /// Silent setter: assigning a supplier raises no change, so views bound to Proveedor keep
        /// the old value until something else refreshes them.
        /// </summary>
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        public String Referencia
        {
            get { return _referencia; }
            set
            {
                _referencia = value;
                this.RaisePropertyChange("Referencia");
            }
        }
        public String ComprobanteAfectaSerie
        {
            get { return _comprobanteAfectaSerie; }
            set
            {
                _comprobanteAfectaSerie = value;
                this.RaisePropertyChange("ComprobanteAfectaSerie");

            }
        }
        public Int64 ComprobanteAfectaFolio
        {
            get { return _comprobanteAfectaFolio; }
            set
            {
                _comprobanteAfectaFolio = value;
                this.RaisePropertyChange("ComprobanteAfectaFolio");

            }
        }
        /// <summary>
        /// Both sale prices are stored without notification and are not used by any other member of
        /// this class.
        /// </summary>
        public decimal PrecioVentaBase
        {
            get { return _precioVentaBase; }
            set { _precioVentaBase = value; }
        }
        public decimal PrecioVentaReal
        {
            get { return _precioVentaReal; }
            set { _precioVentaReal = value; }
        }
        public bool MovimientoAutomatico
        {
            get { return _movimientoAutomatico; }
            set
            {
                _movimientoAutomatico = value;
                this.RaisePropertyChange("MovimientoAutomatico");
            }
        }
        public Decimal CantidadCompra
        {
            get { return _cantidadCompra; }
            set
            {
                _cantidadCompra = value;
                this.RaisePropertyChange("CantidadCompra");
            }
        }
        public Decimal CantidadVenta
        {
            get { return _cantidadVenta; }
            set
            {
                _cantidadVenta = value;
                this.RaisePropertyChange("CantidadVenta");
            }
        }
        public Decimal FactorConversion
        {
            get { return _factorConversion; }
            set
            {
                _factorConversion = value;
                this.RaisePropertyChange("FactorConversion");

            }
        }
        public Decimal CostoUnitarioCompra
        {
            get { return _costoUnitarioCompra; }
            set
            {
                _costoUnitarioCompra = value;
                this.RaisePropertyChange("CostoUnitarioCompra");
            }
        }
        public Decimal CostoUnitarioVenta
        {
            get { return _costoUnitarioVenta; }
            set
            {
                _costoUnitarioVenta = value;
                this.RaisePropertyChange("CostoUnitarioVenta");
            }
        }
        /// <summary>
        /// Besides storing the charge, copies it into Importe if no nonzero amount has been copied
        /// yet. Example: ImporteCargo = 0 leaves Importe untouched and the latch open; ImporteCargo
        /// = 150 then sets Importe to 150 and closes the latch, so a later ImporteCargo = 200
        /// changes only ImporteCargo. Only "ImporteCargo" is raised here, not "Importe".
        /// </summary>
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set
            {
                _importeCargo = value;
                if (!_cambioImporte && value != 0)
                {
                    _importe = value;
                    _cambioImporte = true;    
                }                
                this.RaisePropertyChange("ImporteCargo");
            }
        }
        /// <summary>
        /// Shares the same latch as ImporteCargo, so whichever of the two first receives a nonzero
        /// value decides Importe. Example: ImporteCargo = 80 then ImporteAbono = 80 leaves Importe
        /// at 80 from the charge; setting only ImporteAbono = 45 on a fresh line makes Importe 45.
        /// </summary>
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set
            {
                _importeAbono = value;
                if (!_cambioImporte && value != 0)
                {
                    _importe = value;
                    _cambioImporte = true;
                }
                
                this.RaisePropertyChange("ImporteAbono");
            }
        }
        
        /// <summary>
        /// Direct assignment overwrites the amount and raises "Importe", but leaves the latch as it
        /// is, so a later nonzero ImporteCargo or ImporteAbono will not replace this value once the
        /// latch is closed. ImporteRender reads the same field.
        /// </summary>
        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                this.RaisePropertyChange("Importe");
            }
        }
        /// <summary>
        /// Stored as free text; nothing in this class checks its value or uses it to choose between
        /// ImporteCargo and ImporteAbono.
        /// </summary>
        public string CargoAbono
        {
            get { return _cargoAbono; }
            set
            {
                _cargoAbono = value;
                this.RaisePropertyChange("CargoAbono");
            }
        }
        public Decimal CantidadDos
        {
            get { return _cantidadDos; }
            set
            {
                _cantidadDos = value;
                this.RaisePropertyChange("CantidadDos");
            }
        }
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                this.RaisePropertyChange("Usuario");
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                this.RaisePropertyChange("Fecha");
            }
        }
        public DateTime Hora
        {
            get { return _hora; }
            set
            {
                _hora = value;
                this.RaisePropertyChange("Hora");
            }
        }
        /// <summary>
        /// The sale-line object and IdComprobanteVentaDetalle are separate fields; setting one does
        /// not update the other, so callers that persist by id must keep both in step.
        /// </summary>
        public VentaDetalleMovimientoInventario ComprobanteVentaDetalle
        {
            get { return _comprobanteVentaDetalle; }
            set
            {
                _comprobanteVentaDetalle = value;

                this.RaisePropertyChange("ComprobanteVentaDetalle");
            }
        }
        /// <summary>
        /// Same as the sale side: ComprobanteCompraDetalle and IdComprobanteCompraDetalle are
        /// stored independently.
        /// </summary>
        public CompraDetalleDTO ComprobanteCompraDetalle
        {
            get { return _comprobanteCompraDetalle; }
            set
            {
                _comprobanteCompraDetalle = value;

                this.RaisePropertyChange("ComprobanteCompraDetalle");
            }
        }
        /// <summary>
        /// Plain long with no notification; defaults to 0 when never assigned.
        /// </summary>
        public Int64 IdComprobanteVentaDetalle
        {
            get { return _idComprobanteVentaDetalle; }
            set { _idComprobanteVentaDetalle = value; }
        }
        public Int64 IdComprobanteCompraDetalle
        {
            get { return _idComprobanteCompraDetalle; }
            set { _idComprobanteCompraDetalle = value; }
        }
        public PostProduccionDetalle PostProduccionDetalle
        {
            get { return _postProduccionDetalle; }
            set { _postProduccionDetalle = value; }
        }

        public bool Actualizado
        {
            get
            {
                return this._actualizado;
            }
            set
            {
                this._actualizado = value;
                this.RaisePropertyChange("Actualizado");
            }
        }

        public DateTime? FechaCancelado
        {
            get
            {
                return this._fechaCancelado;
            }
            set
            {
                this._fechaCancelado = value;
                this.RaisePropertyChange("FechaCancelado");
            }
        }

        public string CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                _cuentaContable = value;
                this.RaisePropertyChange("CuentaContable");
            }
        }
        public int IdCuentaContable
        {
            get
            {
                return _idCuentaContable;
            }
            set
            {
                _idCuentaContable = value;
                this.RaisePropertyChange("IdCuentaContable");
            }
        }


        public string CentroCosto
        {
            get { return _centroCosto; }
            set
            {
                _centroCosto = value;
                this.RaisePropertyChange("CentroCosto");
            }
        }
        public int IdCentroCosto
        {
            get
            {
                return _idCentroCosto;
            }
            set
            {
                _idCentroCosto = value;
                this.RaisePropertyChange("IdCentroCosto");
            }
        }
        public CentroCosto CentrodeCosto
        {
            get
            {
                return _centrodeCosto;
            }
            set
            {
                _centrodeCosto = value;
                this.RaisePropertyChange("CentrodeCosto");
            }
        }
        /// <summary>
        /// The customs data and the three lists are never created by the constructors, so they stay
        /// null until assigned, and their setters raise no change.
        /// </summary>
        public InformacionAduanera InformacionAduanera
        {
            get { return _informacionAduanera; }
            set { _informacionAduanera = value; }
        }
        public ListaArticuloIdentificado ListaArticulosIdentificados
        {
            get { return _listaArticulosIdentificados; }
            set { _listaArticulosIdentificados = value; }
        }
        public ListaInformacionAduanera ListaInformacionAduanera
        {
            get { return _listaInformacionAduanera; }
            set { _listaInformacionAduanera = value; }
        }
        public ListaLotesdeInventario ListaLotesdeInventario
        {
            get { return _listaLotesdeInventario; }
            set { _listaLotesdeInventario = value; }
        }

        public Moneda Moneda
        {
            get
            {
                return _moneda;
            }
            set
            {
                _moneda = value;
                this.RaisePropertyChange("Moneda");
            }
        }

        /// <summary>
        /// Stored only; none of the OtraMoneda amounts below are derived from it in this class, so
        /// callers must keep the rate and those amounts consistent themselves.
        /// </summary>
        public decimal TipodeCambio
        {
            get
            {
                return _tipodeCambio;
            }
            set
            {
                _tipodeCambio = value;
                this.RaisePropertyChange("TipodeCambio");
            }
        }

        /// <summary>
        /// The foreign-currency costs and amounts are independent fields with their own
        /// notifications; changing CostoUnitarioCompra does not touch them.
        /// </summary>
        public Decimal CostoUnitarioCompraOtraMoneda
        {
            get { return _costoUnitarioCompraOtraMoneda; }
            set
            {
                _costoUnitarioCompraOtraMoneda = value;
                this.RaisePropertyChange("CostoUnitarioCompraOtraMoneda");
            }
        }

        public Decimal CostoUnitarioVentaOtraMoneda
        {
            get { return _costoUnitarioVentaOtraMoneda; }
            set
            {
                _costoUnitarioVentaOtraMoneda = value;
                this.RaisePropertyChange("CostoUnitarioVentaOtraMoneda");
            }
        }

        public decimal ImporteCargoOtraMoneda
        {
            get { return _importeCargoOtraMoneda; }
            set
            {
                _importeCargoOtraMoneda = value;
                this.RaisePropertyChange("ImporteCargoOtraMoneda");
            }
        }

        public decimal ImporteAbonoOtraMoneda
        {
            get { return _importeAbonoOtraMoneda; }
            set
            {
                _importeAbonoOtraMoneda = value;
                this.RaisePropertyChange("ImporteAbonoOtraMoneda");
            }
        }

        public Vehiculo Vehiculo
        {
            get
            {
                return _vehiculo;
            }
            set
            {
                _vehiculo = value;
                this.RaisePropertyChange("Vehiculo");
            }
        }

        public ActividadesPorMovimiento Actividad
        {
            get { return _actividad; }
            set
            {
                _actividad = value;
                this.RaisePropertyChange("Actividad");
            }
        }

        /// <summary>
        /// Display marker: "*" when MovimientoAutomatico is true, an empty string otherwise. No
        /// change is raised for this name when MovimientoAutomatico changes.
        /// </summary>
        public String MovimientoAutomaticoRender
        {
            get
            {
                if (_movimientoAutomatico)
                {
                    return "*";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Formats Fecha with the current culture's short date pattern; a line whose Fecha was
        /// never set shows DateTime.MinValue in that pattern.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return this.Fecha.ToShortDateString();
            }
        }

        /// <summary>
        /// Blank for a zero amount, otherwise grouped with two decimals, e.g. 1234.5 becomes
        /// "1,234.50" in a culture using comma and point (the separators follow the current
        /// culture).
        /// </summary>
        public string ImporteRender
        {
            get
            {
                var importe = string.Empty;
                if (this._importe != 0)
                {
                    importe = this._importe.ToString("#,##0.00");
                }
                else
                {
                    importe = "";
                }

                return importe;
            }
        }

        /// <summary>
        /// Returns the concept's Clave as text only when a concept is set and the CuentaInventario
        /// key is nonzero; the second test reads the account's key, not the concept's. With the
        /// constructor defaults both objects exist, so an unassigned line yields "".
        /// </summary>
        public string ConceptoEntradaSalidaRender
        {
            get
            {
                var concepto = "";
                if (this.ConceptoEntradaSalida != null && this.CuentaInventario.Clave != 0)
                {
                    concepto = this.ConceptoEntradaSalida.Clave.ToString();
                }
                return concepto;
            }
        }

        /// <summary>
        /// Blank when there is no account or its key is zero (00000000 is the integer 0); otherwise
        /// the key as text.
        /// </summary>
        public string CuentaInventarioRender
        {
            get
            {
                var cuenta = "";
                if (this.CuentaInventario != null && this.CuentaInventario.Clave != 00000000)
                {
                    cuenta = this.CuentaInventario.Clave.ToString();
                }
                else
                {
                    cuenta = "";
                }
                return cuenta;
            }
        }

        /// <summary>
        /// Shows CantidadVenta, not CantidadCompra. The format keeps two required and up to six
        /// more decimals: 2.5 shows as "2.50", 0.123456789 as "0.12345679". A zero quantity shows
        /// as "".
        /// </summary>
        public string CantidadRender
        {
            get
            {
                var cantidad = "";
                if (cantidad != null && _cantidadVenta != 0)
                {
                    cantidad = this._cantidadVenta.ToString("###,##0.00######");
                }
                else
                {
                    cantidad = "";
                }

                return cantidad;
            }
        }

        /// <summary>
        /// Same idea for CantidadDos with up to nine decimals in total; 1.5 shows as "1.50" and 0
        /// as "".
        /// </summary>
        public string CantidadDosRender
        {
            get
            {
                var cantidadDos = "";
                if (CantidadDos != 0)
                {
                    cantidadDos = this.CantidadDos.ToString("###,##0.00#######");
                }
                else
                {
                    cantidadDos = "";
                }
                return cantidadDos;
            }
        }

        /// <summary>
        /// Shows CostoUnitarioVenta rounded to two decimals, e.g. 12.345 as "12.35"; a zero cost
        /// shows as "".
        /// </summary>
        public string CostoUntarioRender
        {
            get
            {
                var costo = "";
                if (_costoUnitarioVenta != 0)
                {
                    costo = this._costoUnitarioVenta.ToString("###,##0.00");
                }
                return costo;
            }
        }

        /// <summary>
        /// Upper-cases the series for display; null or empty gives "".
        /// </summary>
        public String ComprobanteSerieRender
        {
            get
            {
                if (String.IsNullOrEmpty(this.ComprobanteSerie))
                {
                    return "";
                }
                else
                {
                    return this.ComprobanteSerie.ToUpper();
                }
            }

        }

        /// <summary>
        /// Folio 0 means no document and shows as ""; any other value shows its digits.
        /// </summary>
        public String ComprobanteFolioRender
        {
            get
            {
                var folio = "";
                if (this._comprobanteFolio != 0)
                {
                    folio = this._comprobanteFolio.ToString();
                }
                return folio;
            }
        }

        /// <summary>
        /// With a nonzero folio the result is the upper-cased series glued to the folio, e.g.
        /// series "a" and folio 123 give "A123", or just "123" with no series. With folio 0 it
        /// falls back to the upper-cased Referencia, or "" when that is null or empty.
        /// </summary>
        public String ComprobanteSerieFolioRender
        {
            get
            {
                var serieFolio = "";
                if (this._comprobanteFolio != 0)
                {
                    serieFolio = (!string.IsNullOrEmpty(this.ComprobanteSerie) ? this.ComprobanteSerie.ToUpper() : "") + (this._comprobanteFolio.ToString());
                }
                else
                {
                    serieFolio = !string.IsNullOrEmpty(this.Referencia) ? this.Referencia.ToUpper() : "";
                }
                return serieFolio;
            }
        }

        /// <summary>
        /// Plain key with no change notification.
        /// </summary>
        public int MovimientoInventarioClave
        {
            get
            {
                return _MovimientoInventarioClave;
            }
            set
            {
                _MovimientoInventarioClave = value;
            }
        }

        /// <summary>
        /// Blank for 0, otherwise the key as text; the DTO repeats the same rule.
        /// </summary>
        public string ClaveRender
        {
            get
            {
                var clave = "";
                if (_MovimientoInventarioClave != 0)
                {
                    clave = _MovimientoInventarioClave.ToString();
                }
                return clave;
            }
        }
        
        /// <summary>
        /// The null checks always pass here because reference fields start null; going through the
        /// setters creates empty account, article and concept objects so the Render and key
        /// properties have something to read. No handler can be attached yet, so the raised changes
        /// reach nobody.
        /// </summary>
        public MovimientoInventarioDetalle()
        {
            if (this.CuentaInventario == null)
            {
                this.CuentaInventario = new CuentaInventario();
            }

            if (this.ArticuloServicio == null)
            {
                this.ArticuloServicio = new ArticuloDTO();
            }
            if (this.ConceptoEntradaSalida == null)
            {
                this.ConceptoEntradaSalida = new ConceptoEntradaSalida();
            }
            // Written to the field directly, so no "Actualizado" change is raised.
            this._actualizado = false;
        }
        /// <summary>
        /// Sets Id through its setter, creates an empty account and concept and sets
        /// ComprobanteSerie to string.Empty, but unlike the parameterless constructor it does not
        /// create ArticuloServicio, which stays null.
        /// </summary>
        public MovimientoInventarioDetalle(int id)
        {
            this.Id = id;
            if (this.CuentaInventario == null)
            {
                this.CuentaInventario = new CuentaInventario();
            }
            if (this.ConceptoEntradaSalida == null)
            {
                this.ConceptoEntradaSalida = new ConceptoEntradaSalida();
            }
            if (this.ComprobanteSerie == null)
            {
                this.ComprobanteSerie = string.Empty;
            }
            this._actualizado = false;
        }

        /// <summary>
        /// Each key is padded to three digits and the two are joined, e.g. Empresa 1 and Sucursal
        /// 12 give "001012". Needs MovimientoInventario, its Empresa and its Sucursal to be
        /// assigned, since neither constructor creates them.
        /// </summary>
        public string EmpresaSucusalClave { get { return (this.MovimientoInventario.Empresa.Clave).ToString("000") + (this.MovimientoInventario.Sucursal.Clave).ToString("000"); } }
        /// <summary>
        /// The account key as text; unlike CuentaInventarioRender, a zero key shows as "0".
        /// </summary>
        public string Cuenta { get { return (this.CuentaInventario.Clave).ToString(); } }
        /// <summary>
        /// The movement's short date followed directly by the policy type key with no separator, so
        /// the result ends with that key's digits.
        /// </summary>
        public string FechaPoliza { get { return (this.MovimientoInventario.Fecha.ToShortDateString() + (this.MovimientoInventario.TipoPoliza.Clave).ToString()); } }
        /// <summary>
        /// Both keys come from the parent movement, which must be assigned before these are read.
        /// </summary>
        public string Poliza { get { return (this.MovimientoInventario.TipoPoliza.Clave).ToString(); } }
        public string PolizaNumero { get { return (this.MovimientoInventario.Clave).ToString(); } }
        /// <summary>
        /// Always empty in this class; the DTO version joins the article key and the movement date.
        /// </summary>
        public string ArticuloFecha { get { return ""; } }

        /// <summary>
        /// Matches when other is this same object or has the same Id; unlike Equals(object), it
        /// does not compare MovimientoInventario, so two lines with equal Id under different
        /// movements are equal here and unequal through Equals(object).
        /// </summary>
        public bool Equals(MovimientoInventarioDetalle other)
        {

            if (Object.ReferenceEquals(other, this))
            {
                return true;
            }

            if (other.Id == Id)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Equal only for another MovimientoInventarioDetalle with the same Id and an equal parent
        /// movement; any other type or null gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }

            MovimientoInventarioDetalle other = obj as MovimientoInventarioDetalle;

            if (other == null)
            {
                return false;
            }

            // object.Equals treats two null parents as equal and one null as unequal, then defers
            // to the parent's own Equals.
            return Id == other.Id && object.Equals(this.MovimientoInventario, other.MovimientoInventario);
        }

        /// <summary>
        /// Combines Id with the parent's hash: Id 7 and a parent hash of 3 give 7 + 30 * 3 = 97.
        /// MovimientoInventario must be set, and Convert.ToInt32 throws OverflowException when the
        /// long sum falls outside the Int32 range.
        /// </summary>
        public override int GetHashCode()
        {
            var hc = Convert.ToInt32(Id + 30 * this.MovimientoInventario.GetHashCode());
            return hc;
        }

    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on add, remove and replace; changes inside a
    /// line come from that line's own notifications.
    /// </summary>
    public class ListaMovimientoInventarioDetalle : ObservableCollection<MovimientoInventarioDetalle>
    {
        public ListaMovimientoInventarioDetalle()
            : base()
        {
        }
    }

    /// <summary>
    /// Lighter copy of a detail line: most setters only store the value, and only Vehiculo,
    /// CentrodeCosto, CuentaContable, IdCuentaContable, CentroCosto, IdCentroCosto and Actividad
    /// raise a change. Its MovimientoInventario is a MovimientoInventarioDTO rather than the full
    /// movement type.
    /// </summary>
    public class MovimientoInventarioDetalleDTO : PropertyChange
    {
        private long _id;
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        private ConceptoEntradaSalida _conceptoEntradaSalida;

        /// <summary>
        /// The Documento and DocuAfecta pairs are separate fields from ComprobanteSerie and
        /// ComprobanteFolio; nothing in this class copies one pair into the other.
        /// </summary>
        private String _documentoSerie;
        private Int64 _documentoNumero;

        private String _docuAfectaSerie;
        private Int64 _docuAfectaNumero;

        private Decimal _cantidad;
        private Decimal _costoUnitario;
        private decimal _importeCargo;
        private decimal _importeAbono;
        private Int32 _numPagos;
        private Decimal _cantidadDos;
        private bool _tipoMovimientoAutomatico;
        private String _cargoAbono;
        private MovimientoInventarioDTO _movimientoInventario;
        private Vehiculo _vehiculo;
        private CentroCosto _centrodeCosto;
        private string _cuentaContable;
        private int _idCuentaContable;
        private string _centroCosto;
        private int _idCentroCosto;
        private String _comprobanteSerie;
        private Int64 _comprobanteFolio;
        private decimal _importe;
        private OrigenDestino _origenDestino;
        private ActividadesPorMovimiento _actividad;
        private string _observacionOrigenDestino;
        private string _referencia;
        private int _MovimientoInventarioClave;
        private long _idComprobanteVentaDetalle;
        private long _idComprobanteCompraDetalle;
        private decimal _precioVentaBase;
        private decimal _precioVentaReal;
        
        public Vehiculo Vehiculo
        {
            get
            {
                return _vehiculo;
            }
            set
            {
                _vehiculo = value;
                this.RaisePropertyChange("Vehiculo");
            }
        }
        public CentroCosto CentrodeCosto
        {
            get
            {
                return _centrodeCosto;
            }
            set
            {
                _centrodeCosto = value;
                this.RaisePropertyChange("CentrodeCosto");
            }
        }
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                _cuentaContable = value;
                this.RaisePropertyChange("CuentaContable");
            }
        }
        public int IdCuentaContable
        {
            get
            {
                return _idCuentaContable;
            }
            set
            {
                _idCuentaContable = value;
                this.RaisePropertyChange("IdCuentaContable");
            }
        }


        public string CentroCosto
        {
            get { return _centroCosto; }
            set
            {
                _centroCosto = value;
                this.RaisePropertyChange("CentroCosto");
            }
        }
        public int IdCentroCosto
        {
            get
            {
                return _idCentroCosto;
            }
            set
            {
                _idCentroCosto = value;
                this.RaisePropertyChange("IdCentroCosto");
            }
        }
        
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public MovimientoInventarioDTO MovimientoInventario
        {
            get { return _movimientoInventario; }
            set { _movimientoInventario = value; }
        }
        public String DocumentoSerie
        {
            get { return _documentoSerie; }
            set { _documentoSerie = value; }
        }
        public string ComprobanteSerie
        {
            get { return _comprobanteSerie; }
            set { _comprobanteSerie = value; }
        }
        public Int64 ComprobanteFolio
        {
            get { return _comprobanteFolio; }
            set { _comprobanteFolio = value; }
        }
        public Int64 DocumentoNumero
        {
            get { return _documentoNumero; }
            set { _documentoNumero = value; }
        }
        public String DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; }
        }
        public Int64 DocuAfectaNumero
        {
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; }
        }
        public Decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        public Decimal CostoUnitario
        {
            get { return _costoUnitario; }
            set { _costoUnitario = value; }
        }

        public decimal ImporteCargo
        {
            get
            {
                return _importeCargo;
            }
            set
            {
                _importeCargo = value;
            }
        }
        public Int32 NumPagos
        {
            get { return _numPagos; }
            set { _numPagos = value; }
        }

        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }

        /// <summary>
        /// The amount is recomputed on every read: "C" (exact, case-sensitive) picks ImporteCargo
        /// and any other value, including null or "c", picks ImporteAbono. Example: CargoAbono "C",
        /// charge 100 and credit 0 give 100; "A" with the same amounts gives 0.
        /// </summary>
        public decimal Importe
        {
            get {
               if(this.CargoAbono == "C"){
                    _importe=this.ImporteCargo;
                }
               else        
                {
                   _importe=this.ImporteAbono;
                }
               return _importe; }
            // The stored value is overwritten by the getter on the next read, so what is assigned
            // here is not what Importe returns.
            set
            {
                _importe = value;
            }
        }

        

        public Decimal CantidadDos
        {
            get { return _cantidadDos; }
            set { _cantidadDos = value; }
        }
        public bool TipoMovimientoAutomatico
        {
            get { return _tipoMovimientoAutomatico; }
            set { _tipoMovimientoAutomatico = value; }
        }
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }
        public ConceptoEntradaSalida ConceptoEntradaSalida
        {
            get { return _conceptoEntradaSalida; }
            set { _conceptoEntradaSalida = value; }
        }
        public String CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }

        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; }
        }

        public ActividadesPorMovimiento Actividad
        {
            get { return _actividad; }
            set
            {
                _actividad = value;
                this.RaisePropertyChange("Actividad");
            }
        }

        public String ObservacionOrigenDestino
        {
            get { return _observacionOrigenDestino; }
            set { _observacionOrigenDestino = value; }
        }

        public String Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }
        public int MovimientoInventarioClave
        {
            get
            {
                return _MovimientoInventarioClave;
            }
            set
            {
                _MovimientoInventarioClave = value;
            }
        }
        /// <summary>
        /// Blank for 0, otherwise the key as text.
        /// </summary>
        public string ClaveRender
        {
            get
            {
                var clave = "";
                if (_MovimientoInventarioClave != 0)
                {
                    clave = _MovimientoInventarioClave.ToString();
                }
                return clave;
            }
        }

        public Int64 IdComprobanteVentaDetalle
        {
            get { return _idComprobanteVentaDetalle; }
            set { _idComprobanteVentaDetalle = value; }
        }
        public Int64 IdComprobanteCompraDetalle
        {
            get { return _idComprobanteCompraDetalle; }
            set { _idComprobanteCompraDetalle = value; }
        }

        public decimal PrecioVentaBase
        {
            get { return _precioVentaBase; }
            set { _precioVentaBase = value; }
        }
        public decimal PrecioVentaReal
        {
            get { return _precioVentaReal; }
            set { _precioVentaReal = value; }
        }
      
        /// <summary>
        /// Creates nothing, so CuentaInventario, ArticuloServicio and MovimientoInventario stay
        /// null until assigned, and the key properties below need them set before they are read.
        /// </summary>
        public MovimientoInventarioDetalleDTO()
        {

        }  
        /// <summary>
        /// Same three-digit padding as the detail class, e.g. Empresa 2 and Sucursal 5 give
        /// "002005".
        /// </summary>
        public string EmpresaSucusalClave { get { return (this.MovimientoInventario.Empresa.Clave).ToString("000") + (this.MovimientoInventario.Sucursal.Clave).ToString("000"); } }
        public string Cuenta { get { return (this.CuentaInventario.Clave).ToString(); } }
        public string FechaPoliza { get { return (this.MovimientoInventario.Fecha.ToShortDateString() + (this.MovimientoInventario.TipoPoliza.Clave).ToString()); } }
        public string Poliza { get { return (this.MovimientoInventario.TipoPoliza.Clave).ToString(); } }
        /// <summary>
        /// The article key followed directly by the movement's short date, e.g. key 15 gives "15"
        /// plus the date text; needs both ArticuloServicio and MovimientoInventario assigned.
        /// </summary>
        public string ArticuloFecha { get { return (this.ArticuloServicio.Clave).ToString() + this.MovimientoInventario.Fecha.ToShortDateString(); } }

    }

}
