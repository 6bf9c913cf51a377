/*
 * Carries one sale's settlement record: sale and document ids, dates, a Status, amounts such as
 * Importe, Comision, Neto, NetoRecibir and Saldo, text references and notes, and bool flags for
 * authorization and payment. Every value is stored exactly as given, and no property computes one
 * amount from another. Neto, NetoRecibir and Saldo agree with the other amounts only if whoever
 * fills the object sets them that way. All properties are data members.
 * ListaMercadoPagoEstructuradoResp is an observable list that raises CollectionChanged when rows
 * are added or removed.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
    #region CLASE

    [DataContract]
    public class MercadoPagoEstructuradoResp
    {
        #region ATRIBUTOS
        /// <summary>
        /// The ids are long, so values above the int maximum of 2,147,483,647 fit without overflow.
        /// </summary>
        private long _id;
        private bool _autorizada;
        private long _idDocumentoVentaEmitido;
        private long _numVenta;
        /// <summary>
        /// FechaMercado and FechaRetiro are non-nullable DateTime values. When never set they hold
        /// DateTime.MinValue rather than null, so a missing date cannot be told apart from that
        /// minimum.
        /// </summary>
        private DateTime _fechaMercado;
        private string _status;
        private string _factura;
        /// <summary>
        /// Decimal amounts default to 0m, so an amount that was never set reads the same as a real
        /// zero.
        /// </summary>
        private decimal _importe;
        private decimal _comision;
        private decimal _envioATuCargo;
        private decimal _mercadoEnvios;
        private decimal _cargoEnvio;
        private decimal _neto;
        private decimal _pagoComision;
        private decimal _ad;
        private DateTime _fechaRetiro;
        private decimal _netoRecibir;
        private string _seConfirma;
        private decimal _saldo;
        private string _voBo;
        private string _refComercial;
        private string _facturaML;
        private string _clienteML;
        private string _notas;
        /// <summary>
        /// FechaCartera and FechaDeposito are nullable, so null can mark a date that is not yet
        /// known, unlike the two non-nullable dates above.
        /// </summary>
        private DateTime? _fechaCartera;
        private DateTime? _fechaDeposito;
        /// <summary>
        /// Unlike its neighbours, this field has no leading underscore. NumeroOperacion wraps it.
        /// </summary>
        private string numeroOperacion;
        private string _uuid;
        /// <summary>
        /// The three flags default to false. A new object therefore starts as not Pagado, not
        /// PagadoComision and not AplicaComision.
        /// </summary>
        private bool _pagado;
        private bool _pagadoComision;
        private bool _aplicaComision;
        #endregion
        #region CONSTRUCTORES
        /// <summary>
        /// Leaves every field at its default: 0, null, false or DateTime.MinValue.
        /// </summary>
        public MercadoPagoEstructuradoResp() { }
        #endregion
        #region PROPIEDADES
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public bool Autorizada
        {
            get { return _autorizada; }
            set { _autorizada = value; }
        }
        [DataMember]
        public long IdDocumentoVentaEmitido
        {
            get { return _idDocumentoVentaEmitido; }
            set { _idDocumentoVentaEmitido = value; }
        }
        [DataMember]
        public long NumVenta
        {
            get { return _numVenta; }
            set { _numVenta = value; }
        }
        /// <summary>
        /// The Kind of the stored DateTime (local, UTC or unspecified) affects how a
        /// DataContractSerializer writes the value.
        /// </summary>
        [DataMember]
        public DateTime FechaMercado
        {
            get { return _fechaMercado; }
            set { _fechaMercado = value; }
        }
        [DataMember]
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public decimal Comision
        {
            get { return _comision; }
            set { _comision = value; }
        }
        [DataMember]
        public decimal EnvioATuCargo
        {
            get { return _envioATuCargo; }
            set { _envioATuCargo = value; }
        }
        [DataMember]
        public decimal MercadoEnvios
        {
            get { return _mercadoEnvios; }
            set { _mercadoEnvios = value; }
        }
        [DataMember]
        public decimal CargoEnvio
        {
            get { return _cargoEnvio; }
            set { _cargoEnvio = value; }
        }
        /// <summary>
        /// Neto is stored apart from Importe and the charges. For example, Importe 100 with
        /// Comision 12 does not make Neto 88 unless the caller assigns 88.
        /// </summary>
        [DataMember]
        public decimal Neto
        {
            get { return _neto; }
            set { _neto = value; }
        }
        [DataMember]
        public decimal PagoComision
        {
            get { return _pagoComision; }
            set { _pagoComision = value; }
        }
        [DataMember]
        public decimal Ad
        {
            get { return _ad; }
            set { _ad = value; }
        }
        [DataMember]
        public DateTime FechaRetiro
        {
            get { return _fechaRetiro; }
            set { _fechaRetiro = value; }
        }
        [DataMember]
        public decimal NetoRecibir
        {
            get { return _netoRecibir; }
            set { _netoRecibir = value; }
        }
        [DataMember]
        public string SeConfirma
        {
            get { return _seConfirma; }
            set { _seConfirma = value; }
        }
        [DataMember]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }
        [DataMember]
        public string VoBo
        {
            get { return _voBo; }
            set { _voBo = value; }
        }
        [DataMember]
        public string RefComercial
        {
            get { return _refComercial; }
            set { _refComercial = value; }
        }
        [DataMember]
        public string FacturaML
        {
            get { return _facturaML; }
            set { _facturaML = value; }
        }
        [DataMember]
        public string ClienteML
        {
            get { return _clienteML; }
            set { _clienteML = value; }
        }
        [DataMember]
        public string Notas
        {
            get { return _notas; }
            set { _notas = value; }
        }
        /// <summary>
        /// When unset, this is serialized as null, whereas the non-nullable dates serialize their
        /// default value.
        /// </summary>
        [DataMember]
        public DateTime? FechaCartera
        {
            get { return _fechaCartera; }
            set { _fechaCartera = value; }
        }
        [DataMember]
        public DateTime? FechaDeposito
        {
            get { return _fechaDeposito; }
            set { _fechaDeposito = value; }
        }
        /// <summary>
        /// Kept as a string, so leading zeros or letters in an operation number are preserved.
        /// </summary>
        [DataMember]
        public string NumeroOperacion
        {
            get { return numeroOperacion; }
            set { numeroOperacion = value; }
        }
        [DataMember]
        public string UUID
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        [DataMember]
        public bool Pagado
        {
            get { return _pagado; }
            set { _pagado = value; }
        }
        [DataMember]
        public bool PagadoComision
        {
            get { return _pagadoComision; }
            set { _pagadoComision = value; }
        }
        /// <summary>
        /// AplicaComision and PagadoComision are independent. Nothing here stops PagadoComision
        /// from being true while AplicaComision is false.
        /// </summary>
        [DataMember]
        public bool AplicaComision
        {
            get { return _aplicaComision; }
            set { _aplicaComision = value; }
        }
        #endregion
    }
    #endregion
    #region COLECCION
    public class ListaMercadoPagoEstructuradoResp : ObservableCollection<MercadoPagoEstructuradoResp>
    {
        #region CONSTRUCTORES
        public ListaMercadoPagoEstructuradoResp()
        { }
        #endregion
    }
    #endregion
}
