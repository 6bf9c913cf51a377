/*
 * Carries one payment line for dispersal by destination: company, branch and customer objects,
 * document series, folio and dates, the item and its category, many account and cost-center
 * strings, main and alternate origin/destination, prices, amounts, five sale charges, currency,
 * two exchange rates and posting status. Each property setter stores its value and then calls
 * RaisePropertyChange with the property's name, with no equality, range or consistency check. No
 * member computes one stored value from another, so related fields stay consistent only if whoever
 * fills the object sets them together. The Render properties at the end turn selected amounts into
 * display text on each read and show zero as empty text.
 */
using System;
using System.Windows;

using SIE.Base.Log;
using SIE.Base.Exceptions;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DispersiondePagosPorDestino : PropertyChange
    {

        #region Members
        /// <summary>
        /// _id and _clave are int, while the folio and the posting and detail ids below are long,
        /// so those can go past int's limit of 2,147,483,647.
        /// </summary>
        private int _id;
        private int _clave;
        /// <summary>
        /// Reference-type members such as these objects start null; this class has no constructor
        /// that fills them.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ClienteDTO _cliente;
        private string _cuentaContableCliente;
        private string _centroCostosCliente;
        private UsuarioDTO _usuarioElaboro;
        private TipoDocumento _tipoDocumento;
        private string _serieDocumento;
        private long _folioDocumento;
        /// <summary>
        /// Non-nullable DateTime: a date that is never set reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime _fechaEmision;
        private DateTime _fechaMovimiento;
        /// <summary>
        /// The item object and the ClaveArticulo and NombreArticulo strings are stored separately;
        /// setting Articulo does not update the strings, and setting the strings does not touch
        /// Articulo.
        /// </summary>
        private ArticuloDTO _articulo;
        private string _claveArticulo;
        private string _nombreArticulo;
        /// <summary>
        /// Account numbers are strings, so no numeric check, padding or formatting is applied to
        /// them here.
        /// </summary>
        private string _cuentaContableVentas;
        private string _cuentaContableDescuentos;
        private string _cuentaContableGastoVta1;
        private string _cuentaContableGastoVta2;
        private string _cuentaContableGastoVta3;
        private string _cuentaContableGastoVta4;
        private string _cuentaContableGastoVta5;
        private string _cuentaContableDeOrdenParaVentas;
        private string _cuentaContableContraCuentaVentas;
        private string _cuentaContableGananciaCambiaria;
        private string _cuentaContablePerdidaCambiaria;
        /// <summary>
        /// The main and alternate origin/destination each have their own account and cost-center
        /// strings (OD and ODA); nothing links an OrigenDestino object to its strings.
        /// </summary>
        private OrigenDestino _origenDestino;
        private string _cuentaContableOD;
        private string _centroCostosOD;
        private OrigenDestino _origenDestinoAlterno;
        private string _cuentaContableODA;
        private string _centroCostosODA;
        private ActividadesPorMovimiento _actividad;
        /// <summary>
        /// Likewise, Categoria and its account and cost-center strings are set independently.
        /// </summary>
        private CategoriaArticulo _categoria;
        private string _cuentaContableCategoria;
        private string _centroCostosCategoria;
        /// <summary>
        /// Money values are decimal, so base-10 amounts such as 0.10 are held exactly, with no
        /// binary floating-point rounding.
        /// </summary>
        private decimal _precioFacturaRemision;
        private decimal _precioPagoRecibido;
        private decimal _importeOriginal;
        private decimal _importeVenta;
        private decimal _cargoPorVenta1;
        private decimal _cargoPorVenta2;
        private decimal _cargoPorVenta3;
        private decimal _cargoPorVenta4;
        private decimal _cargoPorVenta5;
        private decimal _importePagado;
        /// <summary>
        /// _importeDiferencia is stored as set; nothing in this class derives it from _importeVenta
        /// and _importePagado.
        /// </summary>
        private decimal _importeDiferencia;
        private decimal _sobrePrecioNotaCredito;
        /// <summary>
        /// _polizaGenerada and _idPolizaGenerada are independent; setting the flag leaves the id at
        /// 0 unless the id is set too.
        /// </summary>
        private bool _polizaGenerada;
        private bool _procesada;
        private long _idPolizaGenerada;
        private long _idMovimientoDetalleCxC;
        private Moneda _moneda;
        /// <summary>
        /// Two separate exchange rates are held; neither is applied to any amount inside this
        /// class.
        /// </summary>
        private decimal _tipodeCambio;
        private decimal _tipodeCambioDocumento;
        /// <summary>
        /// This string is kept apart from the _cuentaTesoreria object below, so the two can
        /// disagree.
        /// </summary>
        private string _cuentaBancosTesoreria;
        private CuentaTesoreria _cuentaTesoreria;
        private CuentaVenta _cuentaVenta;
        #endregion

        #region Properties
        /// <summary>
        /// Every property below follows one pattern: store the value, then pass the property's name
        /// as a string literal to RaisePropertyChange. Keep that literal equal to the property name
        /// when renaming, because the compiler does not check it.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }
        public string CuentaContableCliente
        {
            get { return _cuentaContableCliente; }
            set
            {
                _cuentaContableCliente = value;
                RaisePropertyChange("CuentaContableCliente");
            }
        }
        public string CentroCostosCliente
        {
            get { return _centroCostosCliente; }
            set
            {
                _centroCostosCliente = value;
                RaisePropertyChange("CentroCostosCliente");
            }
        }
        public UsuarioDTO UsuarioElaboro
        {
            get { return _usuarioElaboro; }
            set
            {
                _usuarioElaboro = value;
                RaisePropertyChange("UsuarioElaboro");
            }
        }
        public TipoDocumento TipoDocumento
        {
            get { return _tipoDocumento; }
            set
            {
                _tipoDocumento = value;
                RaisePropertyChange("TipoDocumento");
            }
        }
        public string SerieDocumento
        {
            get { return _serieDocumento; }
            set
            {
                _serieDocumento = value;
                RaisePropertyChange("SerieDocumento");
            }
        }
        public long FolioDocumento
        {
            get { return _folioDocumento; }
            set
            {
                _folioDocumento = value;
                RaisePropertyChange("FolioDocumento");
            }
        }
        /// <summary>
        /// Assigning the same date again still raises a change, since the setter does not compare
        /// the old and new values.
        /// </summary>
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set
            {
                _fechaEmision = value;
                RaisePropertyChange("FechaEmision");
            }
        }
        public DateTime FechaMovimiento
        {
            get { return _fechaMovimiento; }
            set
            {
                _fechaMovimiento = value;
                RaisePropertyChange("FechaMovimiento");
            }
        }
        /// <summary>
        /// Setting Articulo raises only "Articulo"; ClaveArticulo and NombreArticulo keep their old
        /// values and raise nothing.
        /// </summary>
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }
        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set
            {
                _claveArticulo = value;
                RaisePropertyChange("ClaveArticulo");
            }
        }
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set
            {
                _nombreArticulo = value;
                RaisePropertyChange("NombreArticulo");
            }
        }
        public string CuentaContableVentas
        {
            get { return _cuentaContableVentas; }
            set
            {
                _cuentaContableVentas = value;
                RaisePropertyChange("CuentaContableVentas");
            }
        }
        public string CuentaContableDescuentos
        {
            get { return _cuentaContableDescuentos; }
            set
            {
                _cuentaContableDescuentos = value;
                RaisePropertyChange("CuentaContableDescuentos");
            }
        }
        public string CuentaContableGastoVta1
        {
            get { return _cuentaContableGastoVta1; }
            set
            {
                _cuentaContableGastoVta1 = value;
                RaisePropertyChange("CuentaContableGastoVta1");
            }
        }
        public string CuentaContableGastoVta2
        {
            get { return _cuentaContableGastoVta2; }
            set
            {
                _cuentaContableGastoVta2 = value;
                RaisePropertyChange("CuentaContableGastoVta2");
            }
        }
        public string CuentaContableGastoVta3
        {
            get { return _cuentaContableGastoVta3; }
            set
            {
                _cuentaContableGastoVta3 = value;
                RaisePropertyChange("CuentaContableGastoVta3");
            }
        }
        public string CuentaContableGastoVta4
        {
            get { return _cuentaContableGastoVta4; }
            set
            {
                _cuentaContableGastoVta4 = value;
                RaisePropertyChange("CuentaContableGastoVta4");
            }
        }
        public string CuentaContableGastoVta5
        {
            get { return _cuentaContableGastoVta5; }
            set
            {
                _cuentaContableGastoVta5 = value;
                RaisePropertyChange("CuentaContableGastoVta5");
            }
        }
        public string CuentaContableDeOrdenParaVentas
        {
            get { return _cuentaContableDeOrdenParaVentas; }
            set
            {
                _cuentaContableDeOrdenParaVentas = value;
                RaisePropertyChange("CuentaContableDeOrdenParaVentas");
            }
        }
        public string CuentaContableContraCuentaVentas
        {
            get { return _cuentaContableContraCuentaVentas; }
            set
            {
                _cuentaContableContraCuentaVentas = value;
                RaisePropertyChange("CuentaContableContraCuentaVentas");
            }
        }
        public string CuentaContableGananciaCambiaria
        {
            get { return _cuentaContableGananciaCambiaria; }
            set
            {
                _cuentaContableGananciaCambiaria = value;
                RaisePropertyChange("CuentaContableGananciaCambiaria");
            }
        }
        public string CuentaContablePerdidaCambiaria
        {
            get { return _cuentaContablePerdidaCambiaria; }
            set
            {
                _cuentaContablePerdidaCambiaria = value;
                RaisePropertyChange("CuentaContablePerdidaCambiaria");
            }
        }
        /// <summary>
        /// Replacing OrigenDestino leaves CuentaContableOD and CentroCostosOD unchanged; they must
        /// be set separately.
        /// </summary>
        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set
            {
                _origenDestino = value;
                RaisePropertyChange("OrigenDestino");
            }
        }
        public string CuentaContableOD
        {
            get { return _cuentaContableOD; }
            set
            {
                _cuentaContableOD = value;
                RaisePropertyChange("CuentaContableOD");
            }
        }
        public string CentroCostosOD
        {
            get { return _centroCostosOD; }
            set
            {
                _centroCostosOD = value;
                RaisePropertyChange("CentroCostosOD");
            }
        }
        public OrigenDestino OrigenDestinoAlterno
        {
            get { return _origenDestinoAlterno; }
            set
            {
                _origenDestinoAlterno = value;
                RaisePropertyChange("OrigenDestinoAlterno");
            }
        }
        public string CuentaContableODA
        {
            get { return _cuentaContableODA; }
            set
            {
                _cuentaContableODA = value;
                RaisePropertyChange("CuentaContableODA");
            }
        }
        public string CentroCostosODA
        {
            get { return _centroCostosODA; }
            set
            {
                _centroCostosODA = value;
                RaisePropertyChange("CentroCostosODA");
            }
        }
        public ActividadesPorMovimiento Actividad
        {
            get { return _actividad; }
            set
            {
                _actividad = value;
                RaisePropertyChange("Actividad");
            }
        }
        public CategoriaArticulo Categoria
        {
            get { return _categoria; }
            set
            {
                _categoria = value;
                RaisePropertyChange("Categoria");
            }
        }
        public string CuentaContableCategoria
        {
            get { return _cuentaContableCategoria; }
            set
            {
                _cuentaContableCategoria = value;
                RaisePropertyChange("CuentaContableCategoria");
            }
        }
        public string CentroCostosCategoria
        {
            get { return _centroCostosCategoria; }
            set
            {
                _centroCostosCategoria = value;
                RaisePropertyChange("CentroCostosCategoria");
            }
        }
        /// <summary>
        /// Prices and amounts accept any decimal, including negatives; no setter clamps or rounds
        /// them.
        /// </summary>
        public decimal PrecioFacturaRemision
        {
            get { return _precioFacturaRemision; }
            set
            {
                _precioFacturaRemision = value;
                RaisePropertyChange("PrecioFacturaRemision");
            }
        }
        public decimal PrecioPagoRecibido
        {
            get { return _precioPagoRecibido; }
            set
            {
                _precioPagoRecibido = value;
                RaisePropertyChange("PrecioPagoRecibido");
            }
        }
        public decimal ImporteOriginal
        {
            get { return _importeOriginal; }
            set
            {
                _importeOriginal = value;
                RaisePropertyChange("ImporteOriginal");
            }
        }
        /// <summary>
        /// Only "ImporteVenta" is raised here; ImporteVentaRender reads the same field, but this
        /// setter does not name it, so a listener on the Render text gets no call.
        /// </summary>
        public decimal ImporteVenta
        {
            get { return _importeVenta; }
            set
            {
                _importeVenta = value;
                RaisePropertyChange("ImporteVenta");
            }
        }
        public decimal CargoPorVenta1
        {
            get { return _cargoPorVenta1; }
            set
            {
                _cargoPorVenta1 = value;
                RaisePropertyChange("CargoPorVenta1");
            }
        }
        public decimal CargoPorVenta2
        {
            get { return _cargoPorVenta2; }
            set
            {
                _cargoPorVenta2 = value;
                RaisePropertyChange("CargoPorVenta2");
            }
        }
        public decimal CargoPorVenta3
        {
            get { return _cargoPorVenta3; }
            set
            {
                _cargoPorVenta3 = value;
                RaisePropertyChange("CargoPorVenta3");
            }
        }
        public decimal CargoPorVenta4
        {
            get { return _cargoPorVenta4; }
            set
            {
                _cargoPorVenta4 = value;
                RaisePropertyChange("CargoPorVenta4");
            }
        }
        public decimal CargoPorVenta5
        {
            get { return _cargoPorVenta5; }
            set
            {
                _cargoPorVenta5 = value;
                RaisePropertyChange("CargoPorVenta5");
            }
        }
        public decimal ImportePagado
        {
            get { return _importePagado; }
            set
            {
                _importePagado = value;
                RaisePropertyChange("ImportePagado");
            }
        }
        /// <summary>
        /// Must be assigned explicitly; changing ImporteVenta or ImportePagado leaves this value as
        /// it was.
        /// </summary>
        public decimal ImporteDiferencia
        {
            get { return _importeDiferencia; }
            set
            {
                _importeDiferencia = value;
                RaisePropertyChange("ImporteDiferencia");
            }
        }
        public decimal SobrePrecioNotaCredito
        {
            get { return _sobrePrecioNotaCredito; }
            set
            {
                _sobrePrecioNotaCredito = value;
                RaisePropertyChange("SobrePrecioNotaCredito");
            }
        }
        /// <summary>
        /// PolizaGenerada and Procesada are separate flags, and no rule here ties one to the other
        /// or to IdPolizaGenerada.
        /// </summary>
        public bool PolizaGenerada
        {
            get { return _polizaGenerada; }
            set
            {
                _polizaGenerada = value;
                RaisePropertyChange("PolizaGenerada");
            }
        }
        public bool Procesada
        {
            get { return _procesada; }
            set
            {
                _procesada = value;
                RaisePropertyChange("Procesada");
            }
        }
        public long IdPolizaGenerada
        {
            get { return _idPolizaGenerada; }
            set
            {
                _idPolizaGenerada = value;
                RaisePropertyChange("IdPolizaGenerada");
            }
        }
        public long IdMovimientoDetalleCxC
        {
            get { return _idMovimientoDetalleCxC; }
            set
            {
                _idMovimientoDetalleCxC = value;
                RaisePropertyChange("IdMovimientoDetalleCxC");
            }
        }
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }
        /// <summary>
        /// Storing a rate changes no amount; any conversion with TipodeCambio or
        /// TipodeCambioDocumento happens outside this class.
        /// </summary>
        public decimal TipodeCambio
        {
            get { return _tipodeCambio; }
            set
            {
                _tipodeCambio = value;
                RaisePropertyChange("TipodeCambio");
            }
        }
        public decimal TipodeCambioDocumento
        {
            get { return _tipodeCambioDocumento; }
            set
            {
                _tipodeCambioDocumento = value;
                RaisePropertyChange("TipodeCambioDocumento");
            }
        }
        public string CuentaBancosTesoreria
        {
            get { return _cuentaBancosTesoreria; }
            set
            {
                _cuentaBancosTesoreria = value;
                RaisePropertyChange("CuentaBancosTesoreria");
            }
        }
        /// <summary>
        /// Setting CuentaTesoreria does not update CuentaBancosTesoreria, and setting that string
        /// does not touch this object.
        /// </summary>
        public CuentaTesoreria CuentaTesoreria
        {
            get { return _cuentaTesoreria; }
            set
            {
                _cuentaTesoreria = value;
                RaisePropertyChange("CuentaTesoreria");
            }
        }
        public CuentaVenta CuentaVenta
        {
            get { return _cuentaVenta; }
            set
            {
                _cuentaVenta = value;
                RaisePropertyChange("CuentaVenta");
            }
        }
        #endregion

        #region RenderProperties
        /// <summary>
        /// Each Render property is read-only and is rebuilt from its backing field on every read,
        /// with no caching. Zero yields empty text. Any other value is formatted with
        /// "#,###,##0.00##": grouped thousands, at least one integer digit, and at least two but at
        /// most four decimals.
        /// </summary>
        public string ImporteOriginalRender
        {
            get
            {
                // Starts empty; only a non-zero amount replaces it.
                var _ImporteOriginalRender = "";

                if (_importeOriginal != 0)
                {
                    // For example, 1234567.5 becomes "1,234,567.50", 0.123456 becomes "0.1235" and
                    // -42 becomes "-42.00". ToString without a provider uses the current culture,
                    // so the group and decimal separators follow it.
                    _ImporteOriginalRender = _importeOriginal.ToString("#,###,##0.00##");
                }

                return _ImporteOriginalRender;
            }
        }
        public string ImporteVentaRender
        {

            get
            {
                var _ImporteVentaRender = "";

                // Decimal compares by value, so 0m and 0.00m both count as zero here and render as
                // empty text.
                if (_importeVenta != 0)
                {
                    _ImporteVentaRender = _importeVenta.ToString("#,###,##0.00##");
                }

                return _ImporteVentaRender;
            }
        }
        public string ImportePagadoRender
        {

            get
            {
                var _ImportePagadoRender = "";

                // A tiny non-zero amount such as 0.00004 passes this test but rounds to four
                // decimals and shows as "0.00" rather than empty text.
                if (_importePagado != 0)
                {
                    _ImportePagadoRender = _importePagado.ToString("#,###,##0.00##");
                }

                return _ImportePagadoRender;
            }

        }
        public string ImporteDiferenciaRender
        {

            get
            {
                var _ImporteDiferenciaRender = "";

                // A negative difference keeps its minus sign; for example, -150.25 renders as
                // "-150.25".
                if (_importeDiferencia != 0)
                {
                    _ImporteDiferenciaRender = _importeDiferencia.ToString("#,###,##0.00##");
                }

                return _ImporteDiferenciaRender;
            }
        }
        /// <summary>
        /// The CargoVenta render names leave out "Por" but read the _cargoPorVenta field with the
        /// same number.
        /// </summary>
        public string CargoVenta1Render
        {
            get
            {
                var _cargoVenta1Render = "";

                // Same zero test and pattern as the amounts above.
                if (_cargoPorVenta1!=0)
                {
                    _cargoVenta1Render = _cargoPorVenta1.ToString("#,###,##0.00##");
                }

                return _cargoVenta1Render;
            }
        }
        public string CargoVenta2Render
        {
            get
            {
                var _cargoVenta2Render = "";

                if (_cargoPorVenta2 != 0)
                {
                    _cargoVenta2Render = _cargoPorVenta2.ToString("#,###,##0.00##");
                }

                return _cargoVenta2Render;
            }
        }
        public string CargoVenta3Render
        {
            get
            {
                var _cargoVenta3Render = "";

                if (_cargoPorVenta3 != 0)
                {
                    _cargoVenta3Render = _cargoPorVenta3.ToString("#,###,##0.00##");
                }

                return _cargoVenta3Render;
            }
        }
        public string CargoVenta4Render
        {
            get
            {
                var _cargoVenta4Render = "";

                if (_cargoPorVenta4 != 0)
                {
                    _cargoVenta4Render = _cargoPorVenta4.ToString("#,###,##0.00##");
                }

                return _cargoVenta4Render;
            }
        }
        /// <summary>
        /// Only the five sale charges and four of the amounts have Render variants; prices,
        /// exchange rates and SobrePrecioNotaCredito have none in this class.
        /// </summary>
        public string CargoVenta5Render
        {
            get
            {
                var _cargoVenta5Render = "";

                if (_cargoPorVenta5 != 0)
                {
                    _cargoVenta5Render = _cargoPorVenta5.ToString("#,###,##0.00##");
                }

                return _cargoVenta5Render;
            }
        }
        #endregion


    }
}
