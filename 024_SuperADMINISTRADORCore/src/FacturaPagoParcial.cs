/*
 * Describes one partial payment applied to a sales invoice as a serializable data contract. It
 * pairs payment-level data (payment currency and exchange rate, payment date, payment form, branch
 * and four cash-cut flags) with the data that identifies the invoice being paid (sales document,
 * series, folio, UUID, issue date, client, currency) and the amount credited. Detalle can hold
 * FacturaPagoParcialGlobalDetalle rows, the same row type that FacturaPagoParcialGlobal lists.
 * Every property is a plain get/set over its field, with no computed or checked values.
 */
#region Includes
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System;
#endregion

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// No constructor or initializer runs any logic, and DataContractSerializer skips constructors
    /// on deserialization. Reference members such as Detalle and Sucursal therefore stay null, and
    /// DateTime members stay DateTime.MinValue, until they are assigned.
    /// </summary>
    [DataContract]
    public class FacturaPagoParcial
    {
        /// <summary>
        /// Declared as the observable collection type, while FacturaPagoParcialGlobal.Detalle is
        /// declared as IList. Code that copies rows between the two must account for the different
        /// declared types.
        /// </summary>
        private ListaFacturaPagoParcialGlobalDetalle _detalle;
        private int _idMonedaPago;
        /// <summary>
        /// Two exchange rates are kept, one for the payment and one for the invoice. Both default
        /// to 0, and dividing a decimal by 0 throws DivideByZeroException, so any conversion that
        /// divides by them needs them set first.
        /// </summary>
        private decimal _tipoCambioPago;
        private decimal _tipoCambioFactura;
        /// <summary>
        /// The four cash-cut flags are independent booleans. This class does not make them mutually
        /// exclusive, so several may be true at once or all may be false.
        /// </summary>
        private bool _esTarjetaCorteCaja;
        private bool _esDepositoCorteCaja;
        private bool _esEfectivoCorteCaja;
        private bool _esChequeCorteCaja;
        private SucursalDTO _sucursal;
        private DateTime _fechaPago;
        /// <summary>
        /// Kept beside FormaPago, which is also a string. The two are separate fields, and neither
        /// is derived from the other.
        /// </summary>
        private string _strFormaPago;
        // campos adicionales nuevos
        private int _idDocumentoVenta;
        private int _idCondicion;
        private int _idMetodo;
        private int _idCuentaVenta;
        private int _idVendedor;
        private int _idCobrador;
        private int _idMoneda;
        private int _idCliente;
        private string _nombreCliente;
        /// <summary>
        /// IdVenta and Folio are declared long, while IdDocumentoVenta and the other ids are int.
        /// </summary>
        private long _idVenta;
        private string _serie;
        private long _folio;
        private DateTime _emision;
        private string _uuid;
        /// <summary>
        /// Starts at 0 and is a plain decimal. No rule here bounds it by any balance or by the
        /// invoice amount.
        /// </summary>
        private decimal _abonado;
        private string _moneda;
        private string _formaPago;
        /// <summary>
        /// Declared long, whereas FacturaPagoParcialGlobalDetalle stores IdMovimientoCxcDetalle as
        /// a string, so moving a value between them requires a conversion.
        /// </summary>
        private long _idCxcDetalle;

        [DataMember]
        public ListaFacturaPagoParcialGlobalDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        [DataMember]
        public int IdMonedaPago
        {
            get { return _idMonedaPago; }
            set { _idMonedaPago = value; }
        }
        [DataMember]
        public decimal TipoCambioPago
        {
            get { return _tipoCambioPago; }
            set { _tipoCambioPago = value; }
        }
        [DataMember]
        public decimal TipoCambioFactura
        {
            get { return _tipoCambioFactura; }
            set { _tipoCambioFactura = value; }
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
        /// <summary>
        /// Sucursal a la que pertenece la cuenta bancaria.
        /// </summary>
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        /// <summary>
        /// Indika la fecha en la cual se pago la factura.
        /// </summary>
        [DataMember]
        public DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }
        /// <summary>
        /// Registra algun record especial de la forma de pago aplicada.
        /// </summary>
        [DataMember]
        public string StrFormaPago
        {
            get { return _strFormaPago; }
            set { _strFormaPago = value; }
        }

        [DataMember]
        public int IdDocumentoVenta
        {
            get { return _idDocumentoVenta; }
            set { _idDocumentoVenta = value; }
        }

        [DataMember]
        public int IdCondicion
        {
            get { return _idCondicion; }
            set { _idCondicion = value; }
        }

        [DataMember]
        public int IdMetodo
        {
            get { return _idMetodo; }
            set { _idMetodo = value; }
        }

        [DataMember]
        public int IdCuentaVenta
        {
            get { return _idCuentaVenta; }
            set { _idCuentaVenta = value; }
        }

        [DataMember]
        public int IdVendedor
        {
            get { return _idVendedor; }
            set { _idVendedor = value; }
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
        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }

        [DataMember]
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        [DataMember]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }
        [DataMember]
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        [DataMember]
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; }
        }
        [DataMember]
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        [DataMember]
        public long IdCxcDetalle
        {
            get { return _idCxcDetalle; }
            set { _idCxcDetalle = value; }
        }
    }
}
