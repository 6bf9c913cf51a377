/*
 * One row of a bank-transfer search result, serialized through data-contract attributes and also
 * carrying a grid-selection flag. It describes the source account, amount and currency, and the
 * payee with up to three sets of destination data (unsuffixed, 2 and 3). It also holds application
 * date and time, notification settings, company and branch, and per-kind totals and counts. All
 * members are plain get/set properties with no validation or derived values, so keeping related
 * fields consistent is up to the code that fills the row.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BusquedaTransferenciaResultado
    {
        /// <summary>
        /// SeleccionadoGrid is a DataMember, so the selection state travels with the object
        /// whenever it is serialized, not just in the local view.
        /// </summary>
        private bool _seleccionadoGrid;
        /// <summary>
        /// Id is a long, the only 64-bit identifier here; IdEmpresa and IdSucursal are ints.
        /// </summary>
        private long _id;
        private string _sucursalBanco;
        private string _cuentaBanco;
        /// <summary>
        /// Importe is a decimal, so amounts keep exact cents without binary rounding.
        /// </summary>
        private decimal _importe;
        /// <summary>
        /// Currency appears as text in Moneda, as an int in MonedaClave, and again as the ints
        /// Moneda1 to Moneda3 for the three destination sets. None of these is derived from
        /// another.
        /// </summary>
        private string _moneda;
        private int _monedaClave;
        private string _beneficiario;
        private string _clabe;
        private string _referenciaBancaria;
        /// <summary>
        /// Fecha is nullable, so null marks an absent date. FechaEmision is a plain DateTime and
        /// reads DateTime.MinValue when never set.
        /// </summary>
        private DateTime? _fecha;
        private DateTime _fechaEmision;
        private string _rFC;
        private string _rFCOrdenante;
        /// <summary>
        /// Layout, BancoSAT and TipoCuenta are raw ints rather than enums, so any integer is
        /// accepted.
        /// </summary>
        private int _layout;
        private int _bancoSAT;
        /// <summary>
        /// BancoSATNombre and BancoAbreviacion are text kept alongside the int BancoSAT; they are
        /// not looked up from it.
        /// </summary>
        private string _bancoSATNombre;
        private string _bancoAbreviacion;
        private int _tipoCuenta;
        private int _sucursalBancoDestino;
        private string _cuentaBancoDestino;
        /// <summary>
        /// FechaAplicacion and HoraAplicacion are strings, not DateTime, so their format is neither
        /// parsed nor checked here.
        /// </summary>
        private string _fechaAplicacion;
        private string _horaAplicacion;
        /// <summary>
        /// Correo, Correo2 and Correo3 are stored regardless of EnviarCorreo; the flag and the
        /// addresses are independent fields.
        /// </summary>
        private string _correo;
        private string _comentarioGlobal;
        private bool _enviarCorreo;
        private int _idEmpresa;
        private int _idSucursal;
        private string _empresaNombre;
        private string _cuentaTransferencia;
        private string _cuentaTransferenciaOrigen;
        /// <summary>
        /// Fields ending in 2 and 3 repeat the unsuffixed destination data (Clabe,
        /// ReferenciaBancaria, TipoCuenta, SucursalBancoDestino, CuentaBancoDestino, Correo) as
        /// fixed second and third slots. A fourth set cannot be held, and unused slots stay null
        /// for strings and 0 for ints.
        /// </summary>
        private string _clabe2;
        private string _clabe3;
        private string _referenciaBancaria2;
        private string _referenciaBancaria3;
        private int _tipoCuenta2;
        private int _tipoCuenta3;
        private int _sucursalBancoDestino2;
        private int _sucursalBancoDestino3;
        private string _cuentaBancoDestino2;
        private string _cuentaBancoDestino3;
        private string _correo2;
        private string _correo3;
        private int _moneda1;
        private int _moneda2;
        private int _moneda3;
        /// <summary>
        /// Alias is plain text with no uniqueness rule here, so two rows may carry the same alias.
        /// </summary>
        private string _alias;
        private decimal _maximoImporte;
        private int _noCliente;
        private string _cuentaDestino;
        /// <summary>
        /// TieneDatosBancarios is an independent flag; it is not computed from whether Clabe or
        /// CuentaBancoDestino are filled.
        /// </summary>
        private bool _tieneDatosBancarios;
        /// <summary>
        /// The per-kind amounts and their counts are four separate values. For example,
        /// PagoTerceroCount 2 with ImporteTerceros 0 is stored as given, so callers must keep them
        /// in step.
        /// </summary>
        private decimal _importeTerceros;
        private decimal _importeInterbancario;
        private int _pagoTerceroCount;
        private int _interbancarioCount;
        private bool _autorizado;

        [DataMember]
        public bool SeleccionadoGrid
        {
            get { return _seleccionadoGrid; }
            set { _seleccionadoGrid = value; }
        }

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string SucursalBanco
        {
            get { return _sucursalBanco; }
            set { _sucursalBanco = value; }
        }

        [DataMember]
        public string CuentaBanco
        {
            get { return _cuentaBanco; }
            set { _cuentaBanco = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public int MonedaClave
        {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }

        [DataMember]
        public string Beneficiario
        {
            get { return _beneficiario; }
            set { _beneficiario = value; }
        }

        [DataMember]
        public string Clabe
        {
            get { return _clabe; }
            set { _clabe = value; }
        }

        [DataMember]
        public string ReferenciaBancaria
        {
            get { return _referenciaBancaria; }
            set { _referenciaBancaria = value; }
        }

        [DataMember]
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        /// <summary>
        /// RFC and RFCOrdenante are separate strings with no format check, and either may be null.
        /// </summary>
        [DataMember]
        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }

        [DataMember]
        public string RFCOrdenante
        {
            get { return _rFCOrdenante; }
            set { _rFCOrdenante = value; }
        }

        [DataMember]
        public int Layout
        {
            get { return _layout; }
            set { _layout = value; }
        }

        [DataMember]
        public int BancoSAT
        {
            get { return _bancoSAT; }
            set { _bancoSAT = value; }
        }       

        [DataMember]
        public string BancoSATNombre
        {
            get { return _bancoSATNombre; }
            set { _bancoSATNombre = value; }
        }

        [DataMember]
        public string BancoAbreviacion
        {
            get { return _bancoAbreviacion; }
            set { _bancoAbreviacion = value; }
        }

        [DataMember]
        public int TipoCuenta
        {
            get { return _tipoCuenta; }
            set { _tipoCuenta = value; }
        }

        [DataMember]
        public int SucursalBancoDestino
        {
            get { return _sucursalBancoDestino; }
            set { _sucursalBancoDestino = value; }
        }

        [DataMember]
        public string CuentaBancoDestino
        {
            get { return _cuentaBancoDestino; }
            set { _cuentaBancoDestino = value; }
        }

        [DataMember]
        public string FechaAplicacion
        {
            get { return _fechaAplicacion; }
            set { _fechaAplicacion = value; }
        }

        [DataMember]
        public string HoraAplicacion
        {
            get { return _horaAplicacion; }
            set { _horaAplicacion = value; }
        }

        [DataMember]
        public string Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }

        [DataMember]
        public string ComentarioGlobal
        {
            get { return _comentarioGlobal; }
            set { _comentarioGlobal = value; }
        }

        /// <summary>
        /// EnviarCorreo defaults to false, so no mail is flagged for a row unless it is set.
        /// </summary>
        [DataMember]
        public bool EnviarCorreo
        {
            get { return _enviarCorreo; }
            set { _enviarCorreo = value; }
        }

        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        /// <summary>
        /// CuentaTransferencia and CuentaTransferenciaOrigen are stored apart from CuentaBanco;
        /// nothing here copies one into another.
        /// </summary>
        [DataMember]
        public string CuentaTransferencia
        {
            get { return _cuentaTransferencia; }
            set { _cuentaTransferencia = value; }
        }

        [DataMember]
        public string CuentaTransferenciaOrigen
        {
            get { return _cuentaTransferenciaOrigen; }
            set { _cuentaTransferenciaOrigen = value; }
        }

        [DataMember]
        public string Clabe2
        {
            get { return _clabe2; }
            set { _clabe2 = value; }
        }

        [DataMember]
        public string Clabe3
        {
            get { return _clabe3; }
            set { _clabe3 = value; }
        }

        [DataMember]
        public string ReferenciaBancaria2
        {
            get { return _referenciaBancaria2; }
            set { _referenciaBancaria2 = value; }
        }

        [DataMember]
        public string ReferenciaBancaria3
        {
            get { return _referenciaBancaria3; }
            set { _referenciaBancaria3 = value; }
        }

        [DataMember]
        public int TipoCuenta2
        {
            get { return _tipoCuenta2; }
            set { _tipoCuenta2 = value; }
        }

        [DataMember]
        public int TipoCuenta3
        {
            get { return _tipoCuenta3; }
            set { _tipoCuenta3 = value; }
        }

        [DataMember]
        public int SucursalBancoDestino2
        {
            get { return _sucursalBancoDestino2; }
            set { _sucursalBancoDestino2 = value; }
        }

        [DataMember]
        public int SucursalBancoDestino3
        {
            get { return _sucursalBancoDestino3; }
            set { _sucursalBancoDestino3 = value; }
        }

        [DataMember]
        public string CuentaBancoDestino2
        {
            get { return _cuentaBancoDestino2; }
            set { _cuentaBancoDestino2 = value; }
        }

        [DataMember]
        public string CuentaBancoDestino3
        {
            get { return _cuentaBancoDestino3; }
            set { _cuentaBancoDestino3 = value; }
        }

        [DataMember]
        public string Correo2
        {
            get { return _correo2; }
            set { _correo2 = value; }
        }

        [DataMember]
        public string Correo3
        {
            get { return _correo3; }
            set { _correo3 = value; }
        }

        /// <summary>
        /// Moneda1 to Moneda3 default to 0 like any unset int, so a 0 cannot be told apart from a
        /// currency never assigned.
        /// </summary>
        [DataMember]
        public int Moneda1
        {
            get { return _moneda1; }
            set { _moneda1 = value; }
        }

        [DataMember]
        public int Moneda2
        {
            get { return _moneda2; }
            set { _moneda2 = value; }
        }

        [DataMember]
        public int Moneda3
        {
            get { return _moneda3; }
            set { _moneda3 = value; }
        }

        [DataMember]
        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        /// <summary>
        /// MaximoImporte is only stored; nothing here enforces it as a limit. For example, Importe
        /// 1500 with MaximoImporte 1000 is accepted as set, and Importe is not checked against
        /// ImporteTerceros plus ImporteInterbancario either.
        /// </summary>
        [DataMember]
        public decimal MaximoImporte
        {
            get { return _maximoImporte; }
            set { _maximoImporte = value; }
        }

        /// <summary>
        /// NoCliente is an int, so leading zeros in a customer number are not preserved.
        /// </summary>
        [DataMember]
        public int NoCliente
        {
            get { return _noCliente; }
            set { _noCliente = value; }
        }

        /// <summary>
        /// CuentaDestino is separate from CuentaBancoDestino and CuentaBancoDestino2/3; nothing
        /// here links it to them or fills it from them.
        /// </summary>
        [DataMember]
        public string CuentaDestino
        {
            get { return _cuentaDestino; }
            set { _cuentaDestino = value; }
        }

        [DataMember]
        public bool TieneDatosBancarios
        {
            get { return _tieneDatosBancarios; }
            set { _tieneDatosBancarios = value; }
        }

        [DataMember]
        public decimal ImporteTerceros
        {
            get { return _importeTerceros; }
            set { _importeTerceros = value; }
        }

        [DataMember]
        public decimal ImporteInterbancario
        {
            get { return _importeInterbancario; }
            set { _importeInterbancario = value; }
        }

        [DataMember]
        public int PagoTerceroCount
        {
            get { return _pagoTerceroCount; }
            set { _pagoTerceroCount = value; }
        }

        [DataMember]
        public int InterbancarioCount
        {
            get { return _interbancarioCount; }
            set { _interbancarioCount = value; }
        }

        /// <summary>
        /// Autorizado defaults to false, so a newly built row counts as not authorized until it is
        /// set.
        /// </summary>
        [DataMember]
        public bool Autorizado
        {
            get { return _autorizado; }
            set { _autorizado = value; }
        }
    }
}
