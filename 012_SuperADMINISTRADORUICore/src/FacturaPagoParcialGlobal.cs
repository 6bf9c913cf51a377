/*
 * Holds the data for one global partial payment and the invoice lines it is applied to, and turns
 * several stored values into display text. A FacturaPagoParcialGlobal carries the payment header:
 * client, date, amount, currency, exchange rate, bank accounts and payment form. It owns a
 * ListaFacturaPagoParcialGlobalDetalle in Detalle, where each entry names the sale, document and
 * amount for one invoice. The Render, Sustituye and SerieFolio properties have no backing field
 * and recompute their text from the stored values on every read. Setters here only store the value
 * and raise no change notification, so a bound view sees an edit only when it rereads the property
 * or the object is replaced.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Payment header; Detalle starts null and must be assigned before lines are read from or added
    /// to it.
    /// </summary>
    public class FacturaPagoParcialGlobal
    {
        private long _idMovimientoPago;
        public long IdMovimientoPago
        {
            get { return _idMovimientoPago; }
            set { _idMovimientoPago = value; }
        }
        /// <summary>
        /// Its emptiness alone decides what Sustituye shows; its content is never parsed here.
        /// </summary>
        private string _uuidRelacionados;
        public string UuidRelacionados
        {
            get { return _uuidRelacionados; }
            set { _uuidRelacionados = value; }
        }
        private string _horaPago;
        public string HoraPago
        {
            get { return _horaPago; }
            set { _horaPago = value; }
        }
        private string _monedaPagoSat;
        public string MonedaPagoSat
        {
            get { return _monedaPagoSat; }
            set { _monedaPagoSat = value; }
        }
        /// <summary>
        /// Kept apart from ImporteAbonado; only ImporteAbonado feeds AbonadoRender, so this value
        /// has no display form in this class.
        /// </summary>
        private decimal _importeAbonadoOriginal;
        public decimal ImporteAbonadoOriginal
        {
            get { return _importeAbonadoOriginal; }
            set { _importeAbonadoOriginal = value; }
        }
        /// <summary>
        /// Builds the code in FormaPago followed by a space and its label, e.g. "03" gives "03
        /// Transferencia electrónica de fondos". Matching is exact and case-sensitive on the whole
        /// string, so "3", " 03", null or a code not listed, such as "07", all fall to the default
        /// and give an empty string rather than the bare code.
        /// </summary>
        public string FormaPagoRender
        {
            get
            {
                switch (FormaPago)
                {
                    case "01":
                        return (this.FormaPago + " Efectivo");
                    case "02":
                        return (this.FormaPago + " Cheque nominativo");
                    case "03":
                        return (this.FormaPago + " Transferencia electrónica de fondos");
                    case "04":
                        return (this.FormaPago + " Tarjeta de crédito");
                    case "05":
                        return (this.FormaPago + " Monedero electrónico");
                    case "06":
                        return (this.FormaPago + " Dinero electrónico");
                    case "08":
                        return (this.FormaPago + " Vales de despensa");
                    case "12":
                        return (this.FormaPago + " Dación en pago");
                    case "13":
                        return (this.FormaPago + " Pago por subrogación");
                    case "14":
                        return (this.FormaPago + " Pago por consignación");
                    case "15":
                        return (this.FormaPago + " Condonación");
                    case "17":
                        return (this.FormaPago + " Compensación");
                    case "23":
                        return (this.FormaPago + " Novación");
                    case "24":
                        return (this.FormaPago + " Confusión");
                    case "25":
                        return (this.FormaPago + " Remisión de deuda");
                    case "26":
                        return (this.FormaPago + " Prescripción o caducidad");
                    case "27":
                        return (this.FormaPago + " A satisfacción del acreedor");
                    case "28":
                        return (this.FormaPago + " Tarjeta de débito");
                    case "29":
                        return (this.FormaPago + " Tarjeta de servicios");
                    case "30":
                        return (this.FormaPago + " Aplicación de Anticipos");
                    case "31":
                        return (this.FormaPago + " Intermediario pagos");
                    case "99":
                        return (this.FormaPago + " Por definir");
                    default:
                        return "";
                }
            }
        }
        private string _rfcBancoEmpresa;
        public string RfcBancoEmpresa
        {
            get { return _rfcBancoEmpresa; }
            set { _rfcBancoEmpresa = value; }
        }
        /// <summary>
        /// Starts as an empty string, like CuentaBancariaCliente, so it reads as "" rather than
        /// null until set; the other string fields of this class start null.
        /// </summary>
        private string _nombreBancoCliente = "";
        public string NombreBancoCliente
        {
            get { return _nombreBancoCliente; }
            set { _nombreBancoCliente = value; }
        }
        private string _cuentaBancariaCliente = "";
        public string CuentaBancariaCliente
        {
            get { return _cuentaBancariaCliente; }
            set { _cuentaBancariaCliente = value; }
        }
        private string _rfcBancoCliente;
        public string RfcBancoCliente
        {
            get { return _rfcBancoCliente; }
            set { _rfcBancoCliente = value; }
        }
        private string _cuentaBancariaEmpresa;
        public string CuentaBancariaEmpresa
        {
            get { return _cuentaBancariaEmpresa; }
            set { _cuentaBancariaEmpresa = value; }
        }
        private string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        private string _nombreCliente;
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }
        /// <summary>
        /// Empresa and Sucursal hold references to shared DTO objects and start null; no
        /// constructor here creates them.
        /// </summary>
        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        private int _idCliente;
        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }
        private string _rfcReceptor;
        public string RfcReceptor
        {
            get { return _rfcReceptor; }
            set { _rfcReceptor = value; }
        }
        /// <summary>
        /// Raw code read by FormaPagoRender; it must keep its leading zero, e.g. "01", or the label
        /// lookup falls to the empty default.
        /// </summary>
        private string _formaPago;
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        private int _idMetodo;
        public int IdMetodo
        {
            get { return _idMetodo; }
            set { _idMetodo = value; }
        }
        private int _idCondicion;
        public int IdCondicion
        {
            get { return _idCondicion; }
            set { _idCondicion = value; }
        }
        private DateTime _fechaAbono;
        public DateTime FechaAbono
        {
            get { return _fechaAbono; }
            set { _fechaAbono = value; }
        }
        private decimal _importeAbonado;
        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }
        private int idMonedaPago;
        public int IdMonedaPago
        {
            get { return idMonedaPago; }
            set { idMonedaPago = value; }
        }
        private decimal _tipoCambioPago;
        public decimal TipoCambioPago
        {
            get { return _tipoCambioPago; }
            set { _tipoCambioPago = value; }
        }
        /// <summary>
        /// Null until assigned, since the constructor does not create the list.
        /// </summary>
        private ListaFacturaPagoParcialGlobalDetalle _detalle;
        public ListaFacturaPagoParcialGlobalDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        /// <summary>
        /// Fixed caption, identical for every instance and independent of what Detalle holds.
        /// </summary>
        public string VerFactura
        {
            get { return "Ver Facturas"; }
        }
        /// <summary>
        /// Gives "Si" when UuidRelacionados holds any text, even only spaces, and "¿Sustituye?"
        /// when it is null or empty.
        /// </summary>
        public string Sustituye
        {
            get
            {
                if (string.IsNullOrEmpty(this.UuidRelacionados))
                    return "¿Sustituye?";
                else
                    return "Si";
            }
        }
        /// <summary>
        /// Formats ImporteAbonado with group separators and exactly two decimals in the current
        /// culture; with comma grouping and a dot decimal point, 1234.567 becomes "1,234.57" and 0
        /// becomes "0.00".
        /// </summary>
        public string AbonadoRender
        {
            get { return ImporteAbonado.ToString("#,##0.00"); }
        }
        /// <summary>
        /// Leaves every field at its default: numbers at zero, FechaAbono at DateTime.MinValue, and
        /// Empresa, Sucursal and Detalle null.
        /// </summary>
        public FacturaPagoParcialGlobal()
        {
        }
    }

    /// <summary>
    /// One invoice line of a payment: the sale, account, document and currency an amount applies
    /// to, its prior balance, the invoice Serie, Folio and Uuid, and the PPD, complement and four
    /// CorteCaja flags, all false by default.
    /// </summary>
    public class FacturaPagoParcialGlobalDetalle
    {
        private bool _aplicarComplementoPago;
        public bool AplicarComplementoPago
        {
            get { return _aplicarComplementoPago; }
            set { _aplicarComplementoPago = value; }
        }
        private decimal _saldoAnterior;
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }
        private bool _esPPD;
        public bool EsPPD
        {
            get { return _esPPD; }
            set { _esPPD = value; }
        }
        private bool _esTarjetaCorteCaja;
        public bool EsTarjetaCorteCaja
        {
            get { return _esTarjetaCorteCaja; }
            set { _esTarjetaCorteCaja = value; }
        }
        private bool _esDepositoCorteCaja;
        public bool EsDepositoCorteCaja
        {
            get { return _esDepositoCorteCaja; }
            set { _esDepositoCorteCaja = value; }
        }
        private bool _esEfectivoCorteCaja;
        public bool EsEfectivoCorteCaja
        {
            get { return _esEfectivoCorteCaja; }
            set { _esEfectivoCorteCaja = value; }
        }
        private bool _esChequeCorteCaja;
        public bool EsChequeCorteCaja
        {
            get { return _esChequeCorteCaja; }
            set { _esChequeCorteCaja = value; }
        }
        /// <summary>
        /// Kept as a string, unlike the numeric ids of this class and the int IdCxcDetalle of
        /// FacturaPagoParcial, so moving it between them needs a conversion.
        /// </summary>
        private string _idMovimientoCxcDetalle;
        public string IdMovimientoCxcDetalle
        {
            get { return _idMovimientoCxcDetalle; }
            set { _idMovimientoCxcDetalle = value; }
        }
        private decimal _abonado;
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; }
        }
        private int _idSucursal;
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        private long _idVenta;
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }
        private int _idCuentaVenta;
        public int IdCuentaVenta
        {
            get { return _idCuentaVenta; }
            set { _idCuentaVenta = value; }
        }
        private int _idVendedor;
        public int IdVendedor
        {
            get { return _idVendedor; }
            set { _idVendedor = value; }
        }
        private int _idCobrador;
        public int IdCobrador
        {
            get { return _idCobrador; }
            set { _idCobrador = value; }
        }
        private int _idMoneda;
        public int IdMoneda
        {
            get { return _idMoneda; }
            set { _idMoneda = value; }
        }
        private decimal _tipoCambioFactura;
        public decimal TipoCambioFactura
        {
            get { return _tipoCambioFactura; }
            set { _tipoCambioFactura = value; }
        }
        private int _idDocumentoVenta;
        public int IdDocumentoVenta
        {
            get { return _idDocumentoVenta; }
            set { _idDocumentoVenta = value; }
        }
        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private string _uuid;
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        private string _monedaSATFactura;
        public string MonedaSATFactura
        {
            get { return _monedaSATFactura; }
            set { _monedaSATFactura = value; }
        }
        private ClienteDTO _cliente;
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        /// <summary>
        /// Joins Serie and Folio with no separator; a null or empty Serie leaves just the number,
        /// so Serie "A" with Folio 15 gives "A15" and no Serie gives "15".
        /// </summary>
        public string SerieFolio
        {
            get { return (string.IsNullOrEmpty(this.Serie) ? "" : Serie) + this.Folio; }
        }
        /// <summary>
        /// Same grouped two-decimal format as the header's AbonadoRender, applied to this line's
        /// Abonado.
        /// </summary>
        public string AbonadoRender
        {
            get { return Abonado.ToString("#,##0.00"); }
        }
        /// <summary>
        /// Leaves Cliente null, all flags false and all amounts zero.
        /// </summary>
        public FacturaPagoParcialGlobalDetalle()
        {
        }
    }

    /// <summary>
    /// Observable list of payment headers; adding, removing or replacing an item raises
    /// CollectionChanged, but edits to an item's own properties do not.
    /// </summary>
    public class ListaFacturaPagoParcialGlobal : ObservableCollection<FacturaPagoParcialGlobal>
    {
        public ListaFacturaPagoParcialGlobal()
        {
        }
    }
    /// <summary>
    /// Type of the Detalle property on both FacturaPagoParcialGlobal and FacturaPagoParcial.
    /// </summary>
    public class ListaFacturaPagoParcialGlobalDetalle : ObservableCollection<FacturaPagoParcialGlobalDetalle>
    {
        public ListaFacturaPagoParcialGlobalDetalle()
        {
        }
    }

    /// <summary>
    /// List of FacturaPagoParcial, the per-invoice payment record declared beside MovimientoCXC.
    /// </summary>
    public class ListaFacturaPagoParcial : ObservableCollection<FacturaPagoParcial>
    {
        public ListaFacturaPagoParcial()
        {
        }
    }
}
