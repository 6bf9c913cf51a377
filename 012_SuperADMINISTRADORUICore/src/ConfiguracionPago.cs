/*
 * Carries payment settings as a plain object: on/off flags, company, branch, receipt type and
 * series identifiers, a maximum shortfall amount, and references to an account and two concept
 * objects. Unlike the bindable classes beside it, it does not derive from PropertyChange, and its
 * setters only assign. Bound views are therefore not told when a value changes after binding.
 * Every value starts at its language default (false, 0, 0m or null) until a caller fills it.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionPago
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private bool _mantenerCuentaBeneficiaria;
        public bool MantenerCuentaBeneficiaria
        {
            get { return _mantenerCuentaBeneficiaria; }
            set { _mantenerCuentaBeneficiaria = value; }
        }
        private bool _noCargarClientes;
        public bool NoCargarClientes
        {
            get { return _noCargarClientes; }
            set { _noCargarClientes = value; }
        }
        private bool _generarAbonoRojoAlCancelarRep;
        public bool GenerarAbonoRojoAlCancelarRep
        {
            get { return _generarAbonoRojoAlCancelarRep; }
            set { _generarAbonoRojoAlCancelarRep = value; }
        }
        /// <summary>
        /// Registros is a plain count that the class never updates from any list, so it holds only
        /// what the caller assigned.
        /// </summary>
        private int _registros;
        public int Registros
        {
            get { return _registros; }
            set { _registros = value; }
        }
        /// <summary>
        /// ConceptoFaltante and Concepto are separate properties of the same type; both start as
        /// null, and nothing here keeps them distinct, so they may end up holding the same value.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorCobrar _conceptoFaltante;
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoFaltante
        {
            get { return _conceptoFaltante; }
            set { _conceptoFaltante = value; }
        }
        private bool _mantenerCliente;
        public bool MantenerCliente
        {
            get { return _mantenerCliente; }
            set { _mantenerCliente = value; }
        }
        /// <summary>
        /// Held as one string that the class neither splits nor parses; FormasPagoRep is handled
        /// the same way, so the format of both is set by the code that reads them.
        /// </summary>
        private string _seriesExcluir;
        public string SeriesExcluir
        {
            get { return _seriesExcluir; }
            set { _seriesExcluir = value; }
        }
        private bool _regenerarPagos;
        public bool RegenerarPagos
        {
            get { return _regenerarPagos; }
            set { _regenerarPagos = value; }
        }
        private bool _habilitarMoneda;
        public bool HabilitarMoneda
        {
            get { return _habilitarMoneda; }
            set { _habilitarMoneda = value; }
        }
        private bool _afectaTesoreria;
        public bool AfectaTesoreria
        {
            get { return _afectaTesoreria; }
            set { _afectaTesoreria = value; }
        }
        private bool _noModificarNotasCredito;
        public bool NoModificarNotasCredito
        {
            get { return _noModificarNotasCredito; }
            set { _noModificarNotasCredito = value; }
        }
        private bool _noEliminarPagosAplicados;
        public bool NoEliminarPagosAplicados
        {
            get { return _noEliminarPagosAplicados; }
            set { _noEliminarPagosAplicados = value; }
        }
        private bool _ajustarFaltante;
        public bool AjustarFaltante
        {
            get { return _ajustarFaltante; }
            set { _ajustarFaltante = value; }
        }
        /// <summary>
        /// Accepts any decimal, zero or negative included; AjustarFaltante and this limit are not
        /// linked here, so either can be set without the other.
        /// </summary>
        private decimal _importeFaltanteMaximo;
        public decimal ImporteFaltanteMaximo
        {
            get { return _importeFaltanteMaximo; }
            set { _importeFaltanteMaximo = value; }
        }
        private bool _habilitarImporte;
        public bool HabilitarImporte
        {
            get { return _habilitarImporte; }
            set { _habilitarImporte = value; }
        }
        private bool _noAplicarPagosCartera;
        public bool NoAplicarPagosCartera
        {
            get { return _noAplicarPagosCartera; }
            set { _noAplicarPagosCartera = value; }
        }
        private bool _bancoObligatoria;
        public bool BancoObligatoria
        {
            get { return _bancoObligatoria; }
            set { _bancoObligatoria = value; }
        }
        /// <summary>
        /// Null until assigned, like the two concept properties, so callers must check before
        /// reading through them.
        /// </summary>
        private CuentaDeCuentaPorCobrar _cuenta;
        public CuentaDeCuentaPorCobrar Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }
        private ConceptoCargoAbonoCuentaPorCobrar _concepto;
        public ConceptoCargoAbonoCuentaPorCobrar Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        private bool _mostrarTodasCuentas;
        public bool MostrarTodasCuentas
        {
            get { return _mostrarTodasCuentas; }
            set { _mostrarTodasCuentas = value; }
        }
        private bool _capturaFechaDeposito;
        public bool CapturaFechaDeposito
        {
            get { return _capturaFechaDeposito; }
            set { _capturaFechaDeposito = value; }
        }
        private bool _emitirComprobante;
        public bool EmitirComprobante
        {
            get { return _emitirComprobante; }
            set { _emitirComprobante = value; }
        }
        /// <summary>
        /// IdEmpresa, IdSucursal, IdTipoComprobante and Serie form one group, and the Rep-suffixed
        /// properties below form a second, separate group; setting one group never changes the
        /// other.
        /// </summary>
        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        private int _idSucursal;
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        private int _idTipoComprobante;
        public int IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }
        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private int _idCuentaVenta;
        public int IdCuentaVenta
        {
            get { return _idCuentaVenta; }
            set { _idCuentaVenta = value; }
        }
        private string _claveArticulo;
        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }
        private bool _emitirRep;
        public bool EmitirRep
        {
            get { return _emitirRep; }
            set { _emitirRep = value; }
        }
        private bool _confirmarRep;
        public bool ConfirmarRep
        {
            get { return _confirmarRep; }
            set { _confirmarRep = value; }
        }
        private string _formasPagoRep;
        public string FormasPagoRep
        {
            get { return _formasPagoRep; }
            set { _formasPagoRep = value; }
        }
        private int _idEmpresaRep;
        public int IdEmpresaRep
        {
            get { return _idEmpresaRep; }
            set { _idEmpresaRep = value; }
        }
        private int _idSucursalRep;
        public int IdSucursalRep
        {
            get { return _idSucursalRep; }
            set { _idSucursalRep = value; }
        }
        private int _idTipoComprobanteRep;
        public int IdTipoComprobanteRep
        {
            get { return _idTipoComprobanteRep; }
            set { _idTipoComprobanteRep = value; }
        }
        private string _serieRep;
        public string SerieRep
        {
            get { return _serieRep; }
            set { _serieRep = value; }
        }
        private bool _noMostrarLiquidarSaldo;
        public bool NoMostrarLiquidarSaldo
        {
            get { return _noMostrarLiquidarSaldo; }
            set { _noMostrarLiquidarSaldo = value; }
        }
        /// <summary>
        /// These two are the only auto-implemented properties in the class; like the rest, they
        /// store whatever decimal is assigned, with no range check.
        /// </summary>
        public decimal PorcentajeSaldo { get; set; }
        public decimal NumeroDiasPagado { get; set; }
    }
}
