/*
 * Describes one invoice row inside a partial or global payment as a serializable data contract.
 * Each row names the invoice (sales document, series, folio, UUID, SAT currency, invoice exchange
 * rate) and its client (id, key, name and a full ClienteDTO). It also records the sale context
 * (seller, collector, sales account, branch), the balance before this payment and the amount
 * credited. Flags mark PPD invoices, whether the payment complement applies, and the four cash-cut
 * forms. ListaFacturaPagoParcialGlobalDetalle gives these rows an observable collection type, and
 * FacturaPagoParcial.Detalle uses that type.
 */
#region Includes
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml.Schema;
#endregion
namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// All properties are plain get/set with no validation. Bools default to false, numbers to 0
    /// and references to null, and DataContractSerializer does not run constructors when it
    /// deserializes an instance.
    /// </summary>
    [DataContract]
    public class FacturaPagoParcialGlobalDetalle
    {
        private  bool _aplicarComplementoPago;
        /// <summary>
        /// SaldoAnterior and Abonado are stored separately, and no remaining balance is derived
        /// here. A caller that needs the remaining balance computes SaldoAnterior minus Abonado
        /// itself, so 1000 before with 400 credited leaves 600.
        /// </summary>
        private  decimal _saldoAnterior;
        private  bool _esPPD;
        private  int _idCliente;
        /// <summary>
        /// Client data is held twice: as IdCliente, ClaveCliente and NombreClinte, and again in the
        /// Cliente object. Nothing keeps the two in step.
        /// </summary>
        private  int _claveCliente;
        private  string _nombreClinte;
        private  bool _esTarjetaCorteCaja;
        private  bool _esDepositoCorteCaja;
        private  bool _esEfectivoCorteCaja;
        /// <summary>
        /// The four cash-cut flags are independent, and the class does not stop several of them
        /// from being true at once.
        /// </summary>
        private  bool _esChequeCorteCaja;
        /// <summary>
        /// Stored as a string, while FacturaPagoParcial.IdCxcDetalle is a long, so copying a value
        /// between them needs a conversion.
        /// </summary>
        private  string _idMovimientoCxcDetalle;
        private  int _idSucursal;
        private  decimal _abonado;
        private  long _idVenta;
        private  int _idVendedor;
        private  int _idCuentaVenta;
        private  int _idCobrador;
        private  int _idMoneda;
        /// <summary>
        /// Defaults to 0. Dividing a decimal by zero throws, so set this rate before any code
        /// divides by it.
        /// </summary>
        private  decimal _tipoCambioFactura;
        private  int _idDocumentoVenta;
        private  string _serie;
        private  long _folio;
        private  string _uuid;
        /// <summary>
        /// Kept as a string separate from IdMoneda. Neither value is derived from the other here.
        /// </summary>
        private  string _monedaSATFactura;

        private ClienteDTO _cliente;

        /// <summary>
        /// Indica si debe aplicar Complemento de Pago
        /// </summary>
        [DataMember]
        public bool AplicarComplementoPago
        {
            get { return _aplicarComplementoPago; }
            set { _aplicarComplementoPago = value; }
        }
        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }
        /// <summary>
        /// Es el Método de Pago de la Fctura es PPD (Pago en Parcialidades)
        /// </summary>
        [DataMember]
        public bool EsPPD
        {
            get { return _esPPD; }
            set { _esPPD = value; }
        }
        [DataMember]
        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }
        [DataMember]
        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }
        [DataMember]
        public string NombreClinte
        {
            get { return _nombreClinte; }
            set { _nombreClinte = value; }
        }
        [DataMember]
        public bool EsTarjetaCorteCaja
        {
            get { return _esTarjetaCorteCaja; }
            set { _esTarjetaCorteCaja = value; }
        }
        [DataMember]
        public bool EsDepositoCorteCaja
        {
            get { return _esDepositoCorteCaja; }
            set { _esDepositoCorteCaja = value; }
        }
        [DataMember]
        public bool EsEfectivoCorteCaja
        {
            get { return _esEfectivoCorteCaja; }
            set { _esEfectivoCorteCaja = value; }
        }
        [DataMember]
        public bool EsChequeCorteCaja
        {
            get { return _esChequeCorteCaja; }
            set { _esChequeCorteCaja = value; }
        }
        [DataMember]
        public string IdMovimientoCxcDetalle
        {
            get { return _idMovimientoCxcDetalle; }
            set { _idMovimientoCxcDetalle = value; }
        }
        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        [DataMember]
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; }
        }
        [DataMember]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }
        [DataMember]
        public int IdVendedor
        {
            get { return _idVendedor; }
            set { _idVendedor = value; }
        }
        [DataMember]
        public int IdCuentaVenta
        {
            get { return _idCuentaVenta; }
            set { _idCuentaVenta = value; }
        }
        [DataMember]
        public int IdCobrador
        {
            get { return _idCobrador; }
            set { _idCobrador = value; }
        }
        [DataMember]
        public int IdMoneda
        {
            get { return _idMoneda; }
            set { _idMoneda = value; }
        }
        [DataMember]
        public decimal TipoCambioFactura
        {
            get { return _tipoCambioFactura; }
            set { _tipoCambioFactura = value; }
        }

        [DataMember]
        public int IdDocumentoVenta
        {
            get { return _idDocumentoVenta; }
            set { _idDocumentoVenta = value;}
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value;}
        }

        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        [DataMember]
        public string MonedaSATFactura
        {
            get { return _monedaSATFactura; }
            set { _monedaSATFactura = value; }
        }
        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

    }

    /// <summary>
    /// Adds no members. As an ObservableCollection it raises CollectionChanged on each add, remove
    /// or replace, so a view bound to it refreshes as rows change.
    /// </summary>
    public class ListaFacturaPagoParcialGlobalDetalle : System.Collections.ObjectModel.ObservableCollection<FacturaPagoParcialGlobalDetalle>
    {
    }
}
