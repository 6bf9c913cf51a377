/*
 * Carries one detail line of the RptMovimientoPagosCXP report. Each line holds company, branch,
 * comprador, preparing user and proveedor keys with names, the payment folio and date, document
 * serie and folio, amounts and currency data. Every property passes straight through to its own
 * private field with no validation or derived value. Totals, balances and conversions must
 * therefore already be computed by whoever fills the object. The properties carry DataMember
 * attributes, but unlike the other serialized entities here the class itself has no DataContract
 * attribute.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Runtime.Serialization;
    using System.Linq.Expressions;
    using VelleLio.Infraestructure;

    public class RptMovimientoPagosCXPEnt
    {
        #region Attributes
        /// <summary>
        /// IdDetalle is a long while every other key here is an int, so it can hold values beyond
        /// int.MaxValue (2,147,483,647).
        /// </summary>
        private long _idDetalle;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _compradorClave;
        private string _compradorNombre;
        private int _usuarioElaboraClave;
        private string _usuarioElaboraNombre;
        private int _proveedorClave;
        private string _proveedorNombre;
        private int _cuentaClave;
        private int _folioPago;
        /// <summary>
        /// A non-nullable DateTime, so an unset instance reports DateTime.MinValue rather than an
        /// empty date.
        /// </summary>
        private DateTime _fecha;
        private string _conceptoNombre;
        private string _serie;
        private int _folio;
        private string _observaciones;
        private string _chequeraAbreviacion;
        private string _metodoAbreviacion;
        /// <summary>
        /// Importe, Abono and Saldo are stored separately, and nothing here checks that Saldo
        /// equals Importe minus Abono. For Importe 1000 and Abono 400, a Saldo other than 600 is
        /// kept as given.
        /// </summary>
        private decimal _importe;
        private decimal _abono;
        private decimal _saldo;
        /// <summary>
        /// IdEmpresa and EmpresaClave are separate values that are both carried, and setting one
        /// does not update the other.
        /// </summary>
        private int _idEmpresa;
        /// <summary>
        /// FacturaProveedor is free text, separate from the Serie and Folio pair.
        /// </summary>
        private string _facturaProveedor;
        /// <summary>
        /// Subtotal and Iva are likewise independent of Importe; no sum is computed or checked.
        /// </summary>
        private decimal _subtotal;
        private decimal _iva;
        /// <summary>
        /// Moneda, MonedaClave and MonedaNombre form one set of fields, and TipoMonedaClave and
        /// TipoMonedaNombre another. TipoMonedaClave is a string while MonedaClave is an int, and
        /// nothing links the two sets.
        /// </summary>
        private int _moneda;
        private int _monedaClave;
        private string _monedaNombre;
        private string _tipoMonedaClave;
        private string _tipoMonedaNombre;
        /// <summary>
        /// TipoCambio defaults to 0m. A caller that multiplies amounts by it without checking gets
        /// 0 for any row where it was never set.
        /// </summary>
        private decimal _tipoCambio;
        #endregion

        #region Constructor

        public RptMovimientoPagosCXPEnt() { }

        #endregion

        #region Properties

        [DataMember]
        public long IdDetalle
        {
            get { return _idDetalle; }
            set { _idDetalle = value; }
        }
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public int CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }
        [DataMember]
        public int CompradorClave
        {
            get { return _compradorClave; }
            set { _compradorClave = value; }
        }
        [DataMember]
        public string CompradorNombre
        {
            get { return _compradorNombre; }
            set { _compradorNombre = value; }
        }
        [DataMember]
        public int UsuarioElaboraClave
        {
            get { return _usuarioElaboraClave; }
            set { _usuarioElaboraClave = value; }
        }
        [DataMember]
        public string UsuarioElaboraNombre
        {
            get { return _usuarioElaboraNombre; }
            set { _usuarioElaboraNombre = value; }
        }
        [DataMember]
        public int FolioPago
        {
            get { return _folioPago; }
            set { _folioPago = value; }
        }
        [DataMember]
        public string ConceptoNombre
        {
            get { return _conceptoNombre; }
            set { _conceptoNombre = value; }
        }
        [DataMember]
        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }
        [DataMember]
        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }
        [DataMember]
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember]
        public string ChequeraAbreviacion
        {
            get { return _chequeraAbreviacion; }
            set { _chequeraAbreviacion = value; }
        }
        [DataMember]
        public string MetodoAbreviacion
        {
            get { return _metodoAbreviacion; }
            set { _metodoAbreviacion = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public string TipoMonedaClave
        {
            get { return _tipoMonedaClave; }
            set { _tipoMonedaClave = value; }
        }
        [DataMember]
        public string TipoMonedaNombre
        {
            get { return _tipoMonedaNombre; }
            set { _tipoMonedaNombre = value; }
        }
        [DataMember]
        public decimal Abono
        {
            get { return _abono; }
            set { _abono = value; }
        }
        [DataMember]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        [DataMember]
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }

        [DataMember]
        public int Moneda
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
        public string MonedaNombre
        {
            get { return _monedaNombre; }
            set { _monedaNombre = value; }
        }
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        #endregion
    }
}
