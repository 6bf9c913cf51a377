/*
 * Defines two holders for an invoice pending payment. DatosFacturaPorPagar is a plain class
 * grouping DatosNotaCredito, a nullable FechaUltimoAbono and two UsuarioDTO references.
 * FacturaPorPagar is a data contract storing invoice identity (Serie, Folio, Uuid, IdVenta),
 * dates, amounts, currency, payment method and condition, client, company and branch. Almost every
 * property is a stored field; SaldoNeto is derived from Saldo and DescuentoFinanciero, and
 * SucursalNombre reads through Sucursal. Nothing keeps the stored fields in step, so changing one
 * value leaves related ones unchanged.
 */
using System;
using System.Runtime.Serialization;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Core
{
    public class DatosFacturaPorPagar
    {
        /// <summary>
        /// Starts as an empty string, so DatosNotaCredito reads as non-null until something assigns
        /// null to it.
        /// </summary>
        private string _datosNotaCredito = "";

        public string DatosNotaCredito
        {
            get { return _datosNotaCredito; }
            set { _datosNotaCredito = value; }
        }

        /// <summary>
        /// Nullable, so a row with no recorded date can hold null instead of a default DateTime.
        /// </summary>
        private DateTime? _fechaUltimoAbono;

        public DateTime? FechaUltimoAbono
        {
            get { return _fechaUltimoAbono; }
            set { _fechaUltimoAbono = value; }
        }

        private UsuarioDTO _trabajador;

        public UsuarioDTO Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; }
        }

        private UsuarioDTO _vendedor;

        public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
    }

[DataContract]
public class FacturaPorPagar
{
    #region Propiedades
    /// <summary>
    /// The payment method is held twice: as the flat MetodoId, MetodoClave and MetodoNombre values,
    /// and as the MetodoPago object further down. No code copies between them, so the two can
    /// disagree when only one is set.
    /// </summary>
    private int _metodoId;
    [DataMember]
    public int MetodoId
    {
        get { return _metodoId; }
        set { _metodoId = value; }
    }
    private int _metodoClave;
    [DataMember]
    public int MetodoClave
    {
        get { return _metodoClave; }
        set { _metodoClave = value; }
    }
    private string _metodoNombre;
    [DataMember]
    public string MetodoNombre
    {
        get { return _metodoNombre; }
        set { _metodoNombre = value; }
    }
    private DateTime? _fechaEntrega;
    [DataMember]
    public DateTime? FechaEntrega
    {
        get { return _fechaEntrega; }
        set { _fechaEntrega = value; }
    }
    private DateTime? _fechaEntregado;
    [DataMember]
    public DateTime? FechaEntregado
    {
        get { return _fechaEntregado; }
        set { _fechaEntregado = value; }
    }
    private decimal _descuentoFinanciero;
    [DataMember]
    public decimal DescuentoFinanciero
    {
        get { return _descuentoFinanciero; }
        set { _descuentoFinanciero = value; }
    }
    /// <summary>
    /// Derived on each read: Tools.ToDecimal receives Saldo minus DescuentoFinanciero, together
    /// with 2. For example, Saldo 150.00 and DescuentoFinanciero 20.00 pass 130.00. The empty
    /// setter lets serializers and callers assign without error, but the assignment has no effect
    /// and the getter keeps deriving the value.
    /// </summary>
    [DataMember]
    public decimal SaldoNeto
    {
        get { return Tools.ToDecimal(Saldo - DescuentoFinanciero, 2); }
        set { }
    }
    private bool _esPpd;
    [DataMember]
    public bool EsPpd
    {
        get { return _esPpd; }
        set { _esPpd = value; }
    }
    [DataMember]
    private string _sn = "";
    /// <summary>
    /// Reading requires a non-null Sucursal, because the getter returns Sucursal.Nombre and
    /// otherwise throws NullReferenceException.
    /// </summary>
    public string SucursalNombre
    {
        get { return this.Sucursal.Nombre; } set { _sn = value; }
    }
    private int _condicionId;
    [DataMember]
    public int CondicionId
    {
        get { return _condicionId; }
        set { _condicionId = value; }
    }
    private int _condicionClave;
    [DataMember]
    public int CondicionClave
    {
        get { return _condicionClave; }
        set { _condicionClave = value; }
    }
    private string _condicionNombre;
    [DataMember]
    public string CondicionNombre
    {
        get { return _condicionNombre; }
        set { _condicionNombre = value; }
    }
    private string _uuid;
    [DataMember]
    public string Uuid
    {
        get { return _uuid; }
        set { _uuid = value; }
    }
    private string _uuidMigracion;
    [DataMember]
    public string UuidMigracion
    {
        get { return _uuidMigracion; }
        set { _uuidMigracion = value; }
    }


    private ClienteDTO _cliente;
    [DataMember]
    public ClienteDTO Cliente
    {
        get { return _cliente; }
        set { _cliente = value; }
    }
    private bool _pendienteAplicar;
    [DataMember]
    public bool PendienteAplicar
    {
        get { return _pendienteAplicar; }
        set { _pendienteAplicar = value; }
    }
    private decimal _diferenciaAjusteFaltante;
    [DataMember]
    public decimal DiferenciaAjusteFaltante
    {
        get { return _diferenciaAjusteFaltante; }
        set { _diferenciaAjusteFaltante = value; }
    }
    private bool _seleccionado;
    [DataMember]
    public bool Seleccionado
    {
        get { return _seleccionado; }
        set { _seleccionado = value; }
    }
    private EmpresaDTO _empresa;
    [DataMember]
    public EmpresaDTO Empresa
    {
        get { return _empresa; }
        set { _empresa = value; }
    }
    private SucursalDTO _sucursal;
    [DataMember]
    public SucursalDTO Sucursal
    {
        get { return _sucursal; }
        set { _sucursal = value; }
    }
    private CuentaDeCuentaPorCobrarDTO _cuenta;
    [DataMember]
    public CuentaDeCuentaPorCobrarDTO Cuenta
    {
        get { return _cuenta; }
        set { _cuenta = value; }
    }

    //SERIE
    private string _serie;
    [DataMember]
    public string Serie
    {
        get { return _serie; }
        set { _serie = value; }
    }

    //FOLIO
    private long _folio;
    [DataMember]
    public long Folio
    {
        get { return _folio; }
        set { _folio = value; }
    }

    //VENTA ID
    private long _idVenta;
    [DataMember]
    public long IdVenta
    {
        get { return _idVenta; }
        set { _idVenta = value; }
    }

    //FECHA EMISION
    private DateTime _fechaEmision;
    [DataMember]
    public DateTime FechaEmision
    {
        get { return _fechaEmision; }
        set { _fechaEmision = value; }
    }
    /// <summary>
    /// This string form is kept beside FechaEmision. Nothing here formats one from the other, so
    /// setting FechaEmision leaves FechaEmisionC as it was.
    /// </summary>
    private string _fechaEmisionC;
    [DataMember]
    public string FechaEmisionC
    {
        get { return _fechaEmisionC; }
        set { _fechaEmisionC = value; }
    }

    //DIAS PLAZO
    private int _diasPlazo;
    /// <summary>
    /// DiasPlazo and FechaVence are stored separately. FechaVence is not computed here as
    /// FechaEmision plus DiasPlazo, so changing either leaves the other as it was.
    /// </summary>
    [DataMember]
    public int DiasPlazo
    {
        get { return _diasPlazo; }
        set { _diasPlazo = value; }
    }


    //FECHA VENCE
    private DateTime _fechaVence;
    [DataMember]
    public DateTime FechaVence
    {
        get { return _fechaVence; }
        set { _fechaVence = value; }
    }



    //VENDEDOR
    private UsuarioDTO _vendedor;
    [DataMember]
    public UsuarioDTO Vendedor
    {
        get { return _vendedor; }
        set { _vendedor = value; }
    }

    //IMPORTE
    private decimal _importe;
    /// <summary>
    /// Importe, Saldo and Abono are independent stored decimals. Assigning an Abono does not reduce
    /// Saldo, and SaldoNeto follows Saldo alone.
    /// </summary>
    [DataMember]
    public decimal Importe
    {
        get { return _importe; }
        set { _importe = value; }
    }

    //SALDO
    private decimal _saldo;
    [DataMember]
    public decimal Saldo
    {
        get { return _saldo; }
        set { _saldo = value; }
    }

    //ABONO
    private decimal _abono;
    [DataMember]
    public decimal Abono
    {
        get { return _abono; }
        set { _abono = value; }
    }

    //CHEQUERA
    private Chequera _chequera;
    [DataMember]
    public Chequera Chequera
    {
        get { return _chequera; }
        set { _chequera = value; }
    }

    private MetodoPagoIngreso _metodoPago;
    [DataMember]
    public MetodoPagoIngreso MetodoPago
    {
        get { return _metodoPago; }
        set { _metodoPago = value; }
    }

    private string _observacion;

    [DataMember]
    public string Observacion
    {
        get { return _observacion; }
        set { _observacion = value; }
    }

    /// <summary>
    /// Not a DataMember, so the DataContract serializer drops it and it deserializes as 0.
    /// </summary>
    private int _diasTranscurridos;
    public int DiasTranscurridos
    {
        get { return _diasTranscurridos; }
        set { _diasTranscurridos = value; }
    }

    /// <summary>
    /// Moneda, TipoCambio and ComisionManejoDolar are stored as given. No amount in this class is
    /// converted with TipoCambio.
    /// </summary>
    private Moneda _moneda;
    [DataMember]
    public Moneda Moneda
    {
        get { return _moneda; }
        set { _moneda = value; }
    }

    private decimal _tipoCambio;
    [DataMember]
    public decimal TipoCambio
    {
        get { return _tipoCambio; }
        set { _tipoCambio = value; }
    }
    private decimal _comisionManejoDolar;
    [DataMember]
    public decimal ComisionManejoDolar
    {
        get { return _comisionManejoDolar; }
        set { _comisionManejoDolar = value; }
    }
    #endregion
}
}
