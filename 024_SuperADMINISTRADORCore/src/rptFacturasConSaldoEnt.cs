/*
 * Holds one invoice row with its outstanding balance for a report: company, branch, customer,
 * payment and salesperson data. Most properties are plain get/set wrappers, and SerieFolio is the
 * only computed one, joining series and folio into one string. The class is a DataContract, so
 * only members marked DataMember pass through a DataContract serializer. IdEmpresa, the customer,
 * checkbook, payment-method and account fields, and SerieFolio are not marked and are left out.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class rptFacturasConSaldoEnt
    {
        private long _id;
        private int _idEmpresa;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private string _serie;
        private long _folio;
        private DateTime _fechaEmision;
        private int _clienteClave;
        private string _clienteNombre;
        private string _chequeraAbreviacion;
        private int _metodoPago;
        private string _metodoPagoAbrev;
        private int _cuentaClave;
        private decimal _importe;
        private decimal _saldo;
        private decimal _abono;
        private DateTime _fechaVence;
        private UsuarioDTO _vendedor;
        private string _observaciones;

        [System.Runtime.Serialization.DataMemberAttribute]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// No DataMember, so this and the other unmarked properties are dropped when serialized and
        /// come back with default values (0 or null).
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
        /// <summary>
        /// Get-only. A null or empty Serie becomes an empty prefix, so Serie "A" with Folio 1234
        /// gives "A1234", while a null Serie gives "1234". The folio is written with no padding and
        /// no separator.
        /// </summary>
        public string SerieFolio
        {
            get { return (string.IsNullOrEmpty(this.Serie) ? "" : this.Serie) + this.Folio.ToString(); }
        }
        public int ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }
        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }
        public string ChequeraAbreviacion
        {
            get { return _chequeraAbreviacion; }
            set { _chequeraAbreviacion = value; }
        }
        /// <summary>
        /// The numeric payment method and its abbreviation are stored independently; nothing keeps
        /// them in agreement.
        /// </summary>
        public int MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }
        public string MetodoPagoAbrev
        {
            get { return _metodoPagoAbrev; }
            set { _metodoPagoAbrev = value; }
        }
        public int CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }
        /// <summary>
        /// Amount, balance and payment are stored independently. Nothing here keeps Saldo equal to
        /// Importe minus Abono or stops it going negative.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public decimal Abono
        {
            get { return _abono; }
            set { _abono = value; }
        }
        /// <summary>
        /// If never assigned, FechaVence is DateTime.MinValue; nothing compares it with
        /// FechaEmision.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public DateTime FechaVence
        {
            get { return _fechaVence; }
            set { _fechaVence = value; }
        }
        /// <summary>
        /// Serialized as a nested object, so the serializer must be able to handle UsuarioDTO as
        /// well.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        /// <summary>
        /// An empty parameterless constructor, so every field starts at its default until set.
        /// </summary>
        public rptFacturasConSaldoEnt() { }
    }
}
