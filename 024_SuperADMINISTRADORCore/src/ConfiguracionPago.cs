/*
 * Holds payment settings as a flat set of flags, amounts, account and concept references, and ids
 * and series for issued documents. IdEmpresa, IdSucursal, IdTipoComprobante and Serie form one
 * target, and the properties ending in Rep form a second, parallel target. The class applies none
 * of these settings itself; it only stores them. Most values sit in explicit backing fields, and
 * five later values use auto-properties.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;

    public class ConfiguracionPago
    {
        private int _id;
        /// <summary>
        /// Nothing here enforces a sign on this limit or compares it with ImporteFaltanteMaximo, so
        /// a negative value is kept as given.
        /// </summary>
        private decimal _maximoSobrante;
        private bool _noCargarClientes;
        private Boolean _generarAbonoRojoAlCancelarRep;
        private int _registros;
        private Boolean _mantenerCuentaBeneficiaria;
        private Boolean _mantenerCliente;
        /// <summary>
        /// This is a single string, not a list. No splitting or parsing happens here, so its
        /// separator format is whatever the reading code expects.
        /// </summary>
        private String _seriesExcluir;
        private Boolean _regenerarPagos;
        private Boolean _habilitarMoneda;
        private Boolean _afectaTesoreria;
        private Boolean _noModificarNotasCredito;
        private Boolean _habilitarImporte;
        private Boolean _noEliminarPagosAplicados;
        private Boolean _ajustarFaltante;
        /// <summary>
        /// This value is paired in name with AjustarFaltante, but the two are independent, so
        /// setting one does not change the other.
        /// </summary>
        private decimal _importeFaltanteMaximo;
        private Boolean _capturaFechaDeposito;
        private Boolean _noAplicarPagosCartera;
        private Boolean _bancoObligatoria;
        /// <summary>
        /// These references stay null until assigned, so code reading Cuenta, Concepto or
        /// ConceptoFaltante must handle null.
        /// </summary>
        private CuentaDeCuentaPorCobrar _cuenta;
        private ConceptoCargoAbonoCuentaPorCobrar _concepto;
        /// <summary>
        /// It has the same type as Concepto but is a separate reference, so the two can point at
        /// different concepts.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorCobrar _conceptoFaltante;
        private Boolean _mostrarTodasCuentas;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoComprobante;
        private String _serie;
        private bool _emitirComprobante;
        private int _idCuentaVenta;
        private String _claveArticulo;
        private bool _emitirRep;
        private bool _confirmarRep;
        private bool _noMostrarLiquidarSaldo;
        /// <summary>
        /// Like SeriesExcluir, this is held as one unparsed string.
        /// </summary>
        private string _formasPagoRep;
        /// <summary>
        /// These four values mirror IdEmpresa, IdSucursal, IdTipoComprobante and Serie but are
        /// stored separately, so changing one set leaves the other untouched.
        /// </summary>
        private int _idEmpresaRep;
        private int _idSucursalRep;
        private int _idTipoComprobanteRep;
        private String _serieRep;
        private bool _deshabilitarFechaPago;

        #region PROPIEDADES

        public int Id { get { return _id; } set { _id = value; } }

        public decimal MaximoSobrante { get { return _maximoSobrante; } set { _maximoSobrante = value; } }

        public bool NoCargarClientes { get { return _noCargarClientes; } set { _noCargarClientes = value; } }

        public Boolean GenerarAbonoRojoAlCancelarRep { get { return _generarAbonoRojoAlCancelarRep; } set { _generarAbonoRojoAlCancelarRep = value; } }

        public int Registros { get { return _registros; } set { _registros = value; } }

        public Boolean MantenerCuentaBeneficiaria { get { return _mantenerCuentaBeneficiaria; } set { _mantenerCuentaBeneficiaria = value; } }

        public Boolean MantenerCliente { get { return _mantenerCliente; } set { _mantenerCliente = value; } }

        public String SeriesExcluir { get { return _seriesExcluir; } set { _seriesExcluir = value; } }

        public Boolean RegenerarPagos { get { return _regenerarPagos; } set { _regenerarPagos = value; } }

        public Boolean HabilitarMoneda { get { return _habilitarMoneda; } set { _habilitarMoneda = value; } }

        public Boolean AfectaTesoreria { get { return _afectaTesoreria; } set { _afectaTesoreria = value; } }

        public Boolean NoModificarNotasCredito { get { return _noModificarNotasCredito; } set { _noModificarNotasCredito = value; } }

        public Boolean HabilitarImporte { get { return _habilitarImporte; } set { _habilitarImporte = value; } }

        public Boolean NoEliminarPagosAplicados { get { return _noEliminarPagosAplicados; } set { _noEliminarPagosAplicados = value; } }

        public Boolean AjustarFaltante { get { return _ajustarFaltante; } set { _ajustarFaltante = value; } }

        public decimal ImporteFaltanteMaximo { get { return _importeFaltanteMaximo; } set { _importeFaltanteMaximo = value; } }

        public Boolean CapturaFechaDeposito { get { return _capturaFechaDeposito; } set { _capturaFechaDeposito = value; } }

        public Boolean NoAplicarPagosCartera { get { return _noAplicarPagosCartera; } set { _noAplicarPagosCartera = value; } }

        public Boolean BancoObligatoria { get { return _bancoObligatoria; } set { _bancoObligatoria = value; } }

        public CuentaDeCuentaPorCobrar Cuenta { get { return _cuenta; } set { _cuenta = value; } }

        public ConceptoCargoAbonoCuentaPorCobrar Concepto { get { return _concepto; } set { _concepto = value; } }

        public ConceptoCargoAbonoCuentaPorCobrar ConceptoFaltante { get { return _conceptoFaltante; } set { _conceptoFaltante = value; } }

        public Boolean MostrarTodasCuentas { get { return _mostrarTodasCuentas; } set { _mostrarTodasCuentas = value; } }

        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }

        public int IdSucursal { get { return _idSucursal; } set { _idSucursal = value; } }

        public int IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }

        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public Boolean EmitirComprobante
        {
            get { return _emitirComprobante; }
            set { _emitirComprobante = value; }
        }

        public int IdCuentaVenta
        {
            get { return _idCuentaVenta; }
            set { _idCuentaVenta = value; }
        }

        public String ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }

        public Boolean EmitirRep
        {
            get { return _emitirRep; }
            set { _emitirRep = value; }
        }

        public Boolean ConfirmarRep
        {
            get { return _confirmarRep; }
            set { _confirmarRep = value; }
        }

        public Boolean NoMostrarLiquidarSaldo
        {
            get { return _noMostrarLiquidarSaldo; }
            set { _noMostrarLiquidarSaldo = value; }
        }

        public string FormasPagoRep
        {
            get { return _formasPagoRep; }
            set { _formasPagoRep = value; }
        }

        public int IdEmpresaRep
        {
            get { return _idEmpresaRep; }
            set { _idEmpresaRep = value; }
        }

        public int IdSucursalRep
        {
            get { return _idSucursalRep; }
            set { _idSucursalRep = value; }
        }

        public int IdTipoComprobanteRep
        {
            get { return _idTipoComprobanteRep; }
            set { _idTipoComprobanteRep = value; }
        }

        public String SerieRep
        {
            get { return _serieRep; }
            set { _serieRep = value; }
        }

        /// <summary>
        /// From here the values use auto-properties instead of the named fields above, with the
        /// same plain get and set behavior.
        /// </summary>
        public decimal PorcentajeSaldo { get; set; }
        /// <summary>
        /// The type is decimal, so a fractional count such as 1.5 is kept; no rounding happens
        /// here.
        /// </summary>
        public decimal NumeroDiasPagado { get; set; }

        public bool NoGuardarPagoErrorREP { get; set; }

        public bool ConsiderarFechaEntregaNC { get; set; }

        /// <summary>
        /// This int has no range check and defaults to 0 when unset.
        /// </summary>
        public int NumDiaEntrega { get; set; }

        /// <summary>
        /// This property returns to the explicit-field style and is backed by
        /// _deshabilitarFechaPago, which is declared with the other fields.
        /// </summary>
        public Boolean DeshabilitarFechaPago { get { return _deshabilitarFechaPago; } set { _deshabilitarFechaPago = value; } }

        #endregion
    }
}
