/*
 * Carries one customer payment movement: who recorded it and where, the receivable account and
 * concept it affects, amounts, currency and exchange rate, bank and deposit data, state flags such
 * as cancelled, applied or credit note, and its list of MovimientoPagoDetalle lines. Every member
 * is a plain field-backed or automatic property, so nothing here validates, computes or keeps
 * values consistent; callers set each value. Each detail line holds its own MovimientoPago
 * back-reference, and neither side's setter updates the other. The class has no
 * DataContractAttribute while some properties carry DataMemberAttribute, so what is written
 * depends on the serializer that consumes it.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    public class MovimientoPago
    {
        /// <summary>
        /// The parameterless constructor leaves every reference field null, including _detalle, and
        /// every number and flag at its default, so a fresh instance has no detail list to add to.
        /// </summary>
        public MovimientoPago() { }

        #region Attributes
        private long _id;
        private int _idCuentaCxcPrePago;
        /// <summary>
        /// Paired with _idCuentaCxcPrePago, but the two are independent fields: setting the flag
        /// does not set or clear the account id.
        /// </summary>
        private bool _esPreAplicacionPago;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private bool _generaMovimientoTesoria;
        private CuentaDeCuentaPorCobrar _cuenta;
        private Banco _bancoCliente;
        private string _numeroCuentaCliente;
        private ConceptoCargoAbonoCuentaPorCobrar _concepto;
        private string _fechaCadena;
        /// <summary>
        /// _fecha and _fechaCadena are stored separately and neither setter derives one from the
        /// other, so code that changes the date must update both if both are read.
        /// </summary>
        private DateTime _fecha;
        private Cliente _cliente;
        private long _folio;
        /// <summary>
        /// The abono amounts (_abonar, _abonado, _abonadoFormula and the automatic
        /// AbonadoRenderOtro) are separate stored decimals; none is computed from another or from
        /// the detail lines.
        /// </summary>
        private decimal _abonar;
        private decimal _abonado;
        private decimal _abonadoFormula;
        /// <summary>
        /// Decimal defaults to 0, so an exchange rate that was never set reads as 0, not 1.
        /// </summary>
        private decimal _tipoCambio;
        private decimal _disponible;
        private string _observaciones;
        private string _comentarios;
        private Banco _chequera;
        private Moneda _moneda;
        private CuentaTesoreriaNivel _ct;
        private bool _esAnticipoDeOtroDia;
        private CuentaBancaria _cuentaBancaria;
        private MetodoPagoIngreso _metodo;
        private UsuarioDTO _usuarioElabora;
        private DateTime _fechaElabora;
        /// <summary>
        /// Null until assigned, since no constructor or initializer creates the list; code that
        /// adds lines must assign a list first.
        /// </summary>
        private IList<MovimientoPagoDetalle> _detalle;
        private bool _cancelado;
        private bool _esNotaCredito;
        private bool _aplicado;
        private decimal _comisionManejoDolar;
        /// <summary>
        /// Nullable, unlike _fecha and _fechaElabora, so a missing application date is null rather
        /// than DateTime.MinValue; the same holds for _fechaDeposito.
        /// </summary>
        private DateTime? _fechaAplicado;
        private UsuarioDTO _usuarioAplicoCartera;
        private string _tipoMetodo;
        private DateTime? _fechaDeposito;
        private bool _esCancelacion;
        private ConceptoIngresoEgresoTesoreria _conceptoIET;
        /// <summary>
        /// This is the only field with an initializer, so FechaDepositoCadena returns an empty
        /// string on a new instance, while every other string property returns null until set.
        /// </summary>
        private string _fechaDepositoCadena = "";
        private bool _esPagoDeCorteCaja;
        private decimal _diferenciaFavor;
        private long _idConfirmacionDeposito;
        #endregion

        #region Properties
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int IdCuentaCxcPrePago
        {
            get { return _idCuentaCxcPrePago; }
            set { _idCuentaCxcPrePago = value; }
        }
        public bool EsPreAplicacionPago
        {
            get { return _esPreAplicacionPago; }
            set { _esPreAplicacionPago = value; }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public bool GeneraMovimientoTesoria
        {
            get { return _generaMovimientoTesoria; }
            set { _generaMovimientoTesoria = value; }
        }
        public CuentaDeCuentaPorCobrar Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }
        /// <summary>
        /// From here some properties carry DataMemberAttribute, while others such as Id, Empresa
        /// and Detalle do not; that split matters only to a serializer that reads these attributes.
        /// </summary>
        [DataMemberAttribute]
        public Banco BancoCliente
        {
            get { return _bancoCliente; }
            set { _bancoCliente = value; }
        }
        [DataMemberAttribute]
        public string NumeroCuentaCliente
        {
            get { return _numeroCuentaCliente; }
            set { _numeroCuentaCliente = value; }
        }
        public ConceptoCargoAbonoCuentaPorCobrar Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        public string FechaCadena
        {
            get { return _fechaCadena; }
            set { _fechaCadena = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public Cliente Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public decimal Abonar
        {
            get { return _abonar; }
            set { _abonar = value; }
        }
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; }
        }
        public decimal AbonadoFormula
        {
            get { return _abonadoFormula; }
            set { _abonadoFormula = value; }
        }
        /// <summary>
        /// An automatic property with no named backing field; it sits next to the Abonado amounts
        /// but is independent of them.
        /// </summary>
        public decimal AbonadoRenderOtro { get; set; }
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        public decimal Disponible
        {
            get { return _disponible; }
            set { _disponible = value; }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        public string Comentarios
        {
            get { return _comentarios; }
            set { _comentarios = value; }
        }
        public Banco Chequera
        {
            get { return _chequera; }
            set { _chequera = value; }
        }
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        public CuentaTesoreriaNivel CT
        {
            get { return _ct; }
            set { _ct = value; }
        }
        public bool EsAnticipoDeOtroDia
        {
            get { return _esAnticipoDeOtroDia; }
            set { _esAnticipoDeOtroDia = value; }
        }
        public CuentaBancaria CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set { _cuentaBancaria = value; }
        }
        public MetodoPagoIngreso Metodo
        {
            get { return _metodo; }
            set { _metodo = value; }
        }
        [DataMemberAttribute]
        public UsuarioDTO UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        [DataMemberAttribute]
        public DateTime FechaElabora
        {
            get { return _fechaElabora; }
            set { _fechaElabora = value; }
        }
        /// <summary>
        /// Returns the stored list reference itself, so callers that add or remove items change
        /// this movement's lines directly.
        /// </summary>
        public IList<MovimientoPagoDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        [DataMemberAttribute]
        public bool Cancelado
        {
            get { return _cancelado; }
            set { _cancelado = value; }
        }
        [DataMemberAttribute]
        public bool EsNotaCredito
        {
            get { return _esNotaCredito; }
            set { _esNotaCredito = value; }
        }
        [DataMemberAttribute]
        public bool Aplicado
        {
            get { return _aplicado; }
            set { _aplicado = value; }
        }
        [DataMemberAttribute]
        public decimal ComisionManejoDolar
        {
            get { return _comisionManejoDolar; }
            set { _comisionManejoDolar = value; }
        }
        [DataMemberAttribute]
        public DateTime? FechaAplicado
        {
            get { return _fechaAplicado; }
            set { _fechaAplicado = value; }
        }
        [DataMemberAttribute]
        public UsuarioDTO UsuarioAplicoCartera
        {
            get { return _usuarioAplicoCartera; }
            set { _usuarioAplicoCartera = value; }
        }
        [DataMemberAttribute]
        public string TipoMetodo
        {
            get { return _tipoMetodo; }
            set { _tipoMetodo = value; }
        }
        /// <summary>
        /// FechaDepositoCadena is a separate field and is not refreshed when this nullable date is
        /// set.
        /// </summary>
        public DateTime? FechaDeposito
        {
            get { return _fechaDeposito; }
            set { _fechaDeposito = value; }
        }
        public bool EsCancelacion
        {
            get { return _esCancelacion; }
            set { _esCancelacion = value; }
        }
        /// <summary>
        /// An automatic property like AbonadoRenderOtro, with no field in the Attributes region.
        /// </summary>
        public long IdReciboElectronico { get; set; }
        public ConceptoIngresoEgresoTesoreria ConceptoIET
        {
            get { return _conceptoIET; }
            set { _conceptoIET = value; }
        }
        [DataMemberAttribute]
        public bool EsPagoDeCorteCaja
        {
            get { return _esPagoDeCorteCaja; }
            set { _esPagoDeCorteCaja = value; }
        }
        [DataMemberAttribute]
        public decimal DiferenciaFavor
        {
            get { return _diferenciaFavor; }
            set { _diferenciaFavor = value; }
        }
        [DataMemberAttribute]
        public string FechaDepositoCadena
        {
            get { return _fechaDepositoCadena; }
            set { _fechaDepositoCadena = value; }
        }
        [DataMemberAttribute]
        public long IdConfirmacionDeposito
        {
            get { return _idConfirmacionDeposito; }
            set { _idConfirmacionDeposito = value; }
        }
        #endregion Properties
    }
}
