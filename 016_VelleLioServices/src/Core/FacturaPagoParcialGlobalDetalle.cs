/*
 * Carries one document line of a payment: the sale and its invoice (series, folio, UUID, SAT
 * currency, exchange rate), who sold and collected it, the amount applied and which cash-count
 * bucket it falls into. The class has no DataContract attribute, so DataContractSerializer treats
 * it as a plain type. It writes each public read/write property under its own name, in the
 * contract namespace that the assembly attribute assigns to VelleLio.Services.Core. Renaming a
 * property, NombreClinte included, therefore changes the element the other side reads.
 */
using System;

// The WCF_Recibos proxy sends these details inside its FacturaPagoParcialGlobal: in the contract namespace of
// the server's SuperADMINISTRADOR.Core classes.
[assembly: System.Runtime.Serialization.ContractNamespace("http://schemas.datacontract.org/2004/07/SuperADMINISTRADOR.Core", ClrNamespace = "VelleLio.Services.Core")]

namespace VelleLio.Services.Core
{
    public class FacturaPagoParcialGlobalDetalle
    {
        /// <summary>
        /// The four corte-caja flags are independent booleans; nothing here stops more than one, or
        /// none, from being true.
        /// </summary>
        private bool _esTarjetaCorteCaja;
        private bool _esDepositoCorteCaja;
        private bool _esEfectivoCorteCaja;
        private bool _esChequeCorteCaja;
        /// <summary>
        /// Kept as a string, unlike the numeric ids around it, and null until set.
        /// </summary>
        private string _idMovimientoCxcDetalle;
        private int _idSucursal;
        private decimal _abonado;
        /// <summary>
        /// Int64 and the long of the IdVenta property are the same type, so no conversion happens
        /// on get or set.
        /// </summary>
        private Int64 _idVenta;
        private int _idVendedor;
        private int _idCuentaVenta;
        private int _idCobrador;
        private int _idMoneda;
        /// <summary>
        /// Per-document exchange rate, kept apart from the parent's TipoCambioPago; a decimal left
        /// unset reads as 0.
        /// </summary>
        private decimal _tipoCambioFactura;
        private int _idDocumentoVenta;
        private string _serie;
        private Int64 _folio;
        private string _uuid;
        private string _monedaSATFactura;
        private int _idCliente;
        /// <summary>
        /// An int kept apart from _idCliente; both are stored without any check that they match.
        /// </summary>
        private int _claveCliente;
        private string _nombreClinte;

        public bool EsTarjetaCorteCaja
        {
            get { return _esTarjetaCorteCaja; }
            set { _esTarjetaCorteCaja = value; }
        }

        public bool EsDepositoCorteCaja
        {
            get { return _esDepositoCorteCaja; }
            set { _esDepositoCorteCaja = value; }
        }

        public bool EsEfectivoCorteCaja
        {
            get { return _esEfectivoCorteCaja; }
            set { _esEfectivoCorteCaja = value; }
        }

        public bool EsChequeCorteCaja
        {
            get { return _esChequeCorteCaja; }
            set { _esChequeCorteCaja = value; }
        }

        public string IdMovimientoCxcDetalle
        {
            get { return _idMovimientoCxcDetalle; }
            set { _idMovimientoCxcDetalle = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        /// <summary>
        /// Amount of this payment applied to this document; nothing here ties it to SaldoAnterior
        /// or to the parent's ImporteAbonado.
        /// </summary>
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; }
        }

        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        public int IdVendedor
        {
            get { return _idVendedor; }
            set { _idVendedor = value; }
        }

        public int IdCuentaVenta
        {
            get { return _idCuentaVenta; }
            set { _idCuentaVenta = value; }
        }

        public int IdCobrador
        {
            get { return _idCobrador; }
            set { _idCobrador = value; }
        }

        public int IdMoneda
        {
            get { return _idMoneda; }
            set { _idMoneda = value; }
        }

        public decimal TipoCambioFactura
        {
            get { return _tipoCambioFactura; }
            set { _tipoCambioFactura = value; }
        }

        public int IdDocumentoVenta
        {
            get { return _idDocumentoVenta; }
            set { _idDocumentoVenta = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        public string MonedaSATFactura
        {
            get { return _monedaSATFactura; }
            set { _monedaSATFactura = value; }
        }

        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }

        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }

        public string NombreClinte
        {
            get { return _nombreClinte; }
            set { _nombreClinte = value; }
        }

        /// <summary>Whether the document is paid in instalments (PPD): the receipt covers only those.</summary>
        public bool EsPPD { get; set; }

        /// <summary>The document's balance before this payment (the receipt's ImpSaldoAnt).</summary>
        public decimal SaldoAnterior { get; set; }
    }
}
