/*
 * Represents an invoice with its keys, series, folio, total, saldo, count of applied payments and
 * issue date. The class is a data contract: every public property is tagged DataMember and goes
 * through DataContractSerializer. The private fields and the private SerieFolio are not
 * serialized. All values are stored as given, and nothing ties Saldo to Total or to
 * NumeroPagosAplicados.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class FacturaParcial
    {
        /// <summary>
        /// The backing fields carry no DataMember, so the serialized names are the property names.
        /// Renaming a property changes the contract, but renaming a field does not.
        /// </summary>
        private int _idSucursal;
        private int _idDocumentoVenta;
        private string _formaPago;
        private int _claveEmpresa;
        private int _claveSucursal;
        private int _claveComprobante;
        private string _serie;
        private long _folio;
        private decimal _total;
        /// <summary>
        /// Saldo is independent of Total: a Total of 500 and a Saldo of 200 are kept as given, with
        /// no check that Saldo stays within Total.
        /// </summary>
        private decimal _saldo;
        private int _numeroPagosAplicados;
        private DateTime _emision;

        [DataMember()]
        public long IdVenta { get; set; }

        [DataMember()]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        [DataMember()]
        public int IdDocumentoVenta
        {
            get { return _idDocumentoVenta; }
            set { _idDocumentoVenta = value; }
        }
        [DataMember()]
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        [DataMember()]
        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }
        [DataMember()]
        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }
        [DataMember()]
        public int ClaveComprobante
        {
            get { return _claveComprobante; }
            set { _claveComprobante = value; }
        }
        [DataMember()]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember()]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember()]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        [DataMember()]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        /// <summary>
        /// Private and untagged, so it does not appear in the contract and cannot be reached from
        /// outside. "A" with 15 gives "A15".
        /// </summary>
        private string SerieFolio
        {
            get
            {
                return this.Serie + this.Folio;
            }
        }
        [DataMember()]
        public int NumeroPagosAplicados
        {
            get { return _numeroPagosAplicados; }
            set { _numeroPagosAplicados = value; }
        }
        [DataMember()]
        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }
        
        
    }
}
