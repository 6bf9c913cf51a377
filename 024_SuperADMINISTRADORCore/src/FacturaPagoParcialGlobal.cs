/*
 * Models a single customer payment that can cover several invoices, as a serializable data
 * contract. The header records who paid and where (company, branch, client, receptor tax id), how
 * they paid (payment form, method, condition, payment currency and exchange rate, bank tax ids and
 * accounts on both sides), when (FechaAbono, HoraPago) and how much (original and applied
 * amounts). Detalle lists FacturaPagoParcialGlobalDetalle rows, each identifying an invoice by
 * series, folio and UUID, and UuidRelacionados carries the UUIDs as a single string. All members
 * are plain get/set properties with no validation or derived values.
 */
#region Includes
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System;
#endregion

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Field initializers below run only when the object is built with new. DataContractSerializer
    /// does not run them on deserialization, so CuentaBancariaCliente comes back null rather than
    /// empty if the serialized data lacks that member.
    /// </summary>
    [DataContract]
    public class FacturaPagoParcialGlobal
    {
        private long _idMovimientoPago;
        private string _horaPago;
        /// <summary>
        /// HoraPago and MonedaPagoSat are free strings with no format enforced here. Callers must
        /// supply the time and the currency code in whatever form the consumers of this object
        /// read.
        /// </summary>
        private string _monedaPagoSat;

        private string _rfcBancoEmpresa;
        private string _nombreBancoCliente;
        private string _rfcBancoCliente;
        /// <summary>
        /// The only string field given an initial value. The other strings start null, so code
        /// reading the bank data must still handle null for them.
        /// </summary>
        private string _cuentaBancariaCliente = "";
        private string _cuentaBancariaEmpresa;
        private string _observaciones;
        private int _idSucursal;
        private int _idEmpresa;
        private int _idCliente;
        private string _nombreCliente;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private string _formaPago;
        private int _idMetodo;
        private int _idCondicion;
        private DateTime _fechaAbono;
        /// <summary>
        /// Two amounts are kept, ImporteAbonadoOriginal and ImporteAbonado. Nothing here links them
        /// or converts one into the other using TipoCambioPago, so each is set independently.
        /// </summary>
        private decimal _importeAbonadoOriginal = 0;
        private decimal _importeAbonado = 0;
        /// <summary>
        /// Named without the leading underscore that the other fields use, but it is still the
        /// backing field of IdMonedaPago.
        /// </summary>
        private int idMonedaPago;
        /// <summary>
        /// Defaults to 0. Dividing a decimal by 0 throws, so a rate must be set before any
        /// conversion that divides by it.
        /// </summary>
        private decimal _tipoCambioPago = 0;
        private string _rfcReceptor;

        /// <summary>
        /// Because the UUIDs are held as one string, this value is not kept in step with Detalle
        /// automatically. Whoever fills Detalle must also rebuild this string.
        /// </summary>
        private string _uuidRelacionados;

        /// <summary>
        /// Declared as IList and not initialized, so Detalle is null until assigned. Callers must
        /// create the list before adding rows to it.
        /// </summary>
        private IList<FacturaPagoParcialGlobalDetalle> _detalle;

        /// <summary>
        /// En caso de querer actualizar una factura ya ex_istente, se indica en esta propiedad
        /// </summary>
        [DataMember]
        public long IdMovimientoPago
        {
            get { return _idMovimientoPago; }
            set { _idMovimientoPago = value; }
        }
        [DataMember]
        public string HoraPago
        {
            get { return _horaPago; }
            set { _horaPago = value; }
        }
        [DataMember]
        public string MonedaPagoSat
        {
            get { return _monedaPagoSat; }
            set { _monedaPagoSat = value; }
        }

        [DataMember]
        public string RfcBancoEmpresa
        {
            get { return _rfcBancoEmpresa; }
            set { _rfcBancoEmpresa = value; }
        }
        [DataMember]
        public string NombreBancoCliente
        {
            get { return _nombreBancoCliente; }
            set { _nombreBancoCliente = value; }
        }
        [DataMember]
        public string CuentaBancariaCliente
        {
            get { return _cuentaBancariaCliente; }
            set { _cuentaBancariaCliente = value; }
        }
        [DataMember]
        public string RfcBancoCliente
        {
            get { return _rfcBancoCliente; }
            set { _rfcBancoCliente = value; }
        }
        [DataMember]
        public string CuentaBancariaEmpresa
        {
            get { return _cuentaBancariaEmpresa; }
            set { _cuentaBancariaEmpresa = value; }
        }
        /// <summary>
        /// Registrar las observaciones capturadas por el usuario
        /// </summary>
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        /// <summary>
        /// Sucursal a la que pertenece el pago
        /// </summary>
        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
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
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        [DataMember]
        public int IdMetodo
        {
            get { return _idMetodo; }
            set { _idMetodo = value; }
        }
        /// <summary>
        /// Indica la forma de este movimiento (si es efectivo, cheque o tarjeta)
        /// </summary>
        [DataMember]
        public int IdCondicion
        {
            get { return _idCondicion; }
            set { _idCondicion = value; }
        }

        /// <summary>
        /// Fecha en la que se abona el movimiento
        /// </summary>
        [DataMember]
        public DateTime FechaAbono
        {
            get { return _fechaAbono; }
            set { _fechaAbono = value; }
        }

        [DataMember]
        public decimal ImporteAbonadoOriginal
        {
            get { return _importeAbonadoOriginal; }
            set { _importeAbonadoOriginal = value; }
        }
        [DataMember]
        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }
        [DataMember]
        public int IdMonedaPago
        {
            get { return idMonedaPago; }
            set { idMonedaPago = value; }
        }
        [DataMember]
        public decimal TipoCambioPago
        {
            get { return _tipoCambioPago; }
            set { _tipoCambioPago = value; }
        }
        [DataMember]
        public string RfcReceptor
        {
            get { return _rfcReceptor; }
            set { _rfcReceptor = value; }
        }

        /// <summary>
        /// son los UUIDs de las facturas separados con comas
        /// </summary>
        [DataMember]
        public string UuidRelacionados
        {
            get { return _uuidRelacionados; }
            set { _uuidRelacionados = value; }
        }
        [DataMember]
        public IList<FacturaPagoParcialGlobalDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
