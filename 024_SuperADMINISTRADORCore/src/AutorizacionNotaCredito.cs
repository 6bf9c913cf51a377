/*
 * Records one authorization tied to a sale: the sale id, company and branch, series and folio,
 * issue and authorization dates, client key and name, amounts, an integer type and the authorizing
 * user. It is a plain class of get/set properties over private fields. It has no serialization
 * attributes, no constructor logic and no checks on any value.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class AutorizacionNotaCredito
    {
        #region Atributos
        private long _id;
        /// <summary>
        /// Id is this record's own key. IdVenta holds the sale's id as a bare number, not as a
        /// reference object like Empresa and Sucursal.
        /// </summary>
        private long _idVenta;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private string _serie;
        private long _folio;
        private DateTime _fechaEmisionFactura;
        private DateTime _fechaAutorizacion;
        private int _claveCliente;
        private string _nombreCliente;
        /// <summary>
        /// Subtotal, Iva and Total are stored independently. Nothing here computes Total or checks
        /// that it equals Subtotal plus Iva.
        /// </summary>
        private decimal _subtotal;
        private decimal _iva;
        private decimal _total;
        /// <summary>
        /// This is a plain int with no meaning enforced here, so any value, including 0 or a
        /// negative, is accepted.
        /// </summary>
        private int _tipo;
        private UsuarioDTO _usuarioAutoriza;
        
        #endregion
        #region Propiedades

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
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
        public DateTime FechaEmisionFactura
        {
            get { return _fechaEmisionFactura; }
            set { _fechaEmisionFactura = value; }
        }
        public DateTime FechaAutorizacion
        {
            get { return _fechaAutorizacion; }
            set { _fechaAutorizacion = value; }
        }
        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        public UsuarioDTO UsuarioAutoriza
        {
            get { return _usuarioAutoriza; }
            set { _usuarioAutoriza = value; }
        }
        #endregion
    }
}
