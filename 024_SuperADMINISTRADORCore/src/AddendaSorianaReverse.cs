/*
 * Serializable set of header values for a delivery-note addenda: supplier, note number and
 * sequence, store, package and currency codes, amounts, order count, delivery date and
 * appointment. Every property simply reads or writes its private field, and all nineteen are
 * marked DataMember, so the whole object crosses the contract boundary unchanged. No member
 * computes anything; callers fill it and a serializer carries it.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// No Namespace or Name is given, so the contract name is the class name under the default
    /// namespace built from SuperADMINISTRADOR.Core; moving or renaming the class changes what
    /// existing clients must match.
    /// </summary>
    [DataContract]
    public class AddendaSorianaReverse
    {
        private string   _numeroProveedor;
        private string   _remision; 
        private string   _consecutivo;
        private DateTime _fechaRemision; 
        private string   _tienda;
        /// <summary>
        /// TipoBulto and TipoMoneda are raw integers; the class defines no enum or range for them,
        /// so any int, including zero when unset, is accepted.
        /// </summary>
        private int      _tipoBulto;
        private int      _tipoMoneda;
        private string   _entregaMercancia;
        /// <summary>
        /// CantidadBultos is decimal, not int, so fractional package counts pass through unchanged.
        /// </summary>
        private decimal  _cantidadBultos;
        /// <summary>
        /// Subtotal, Descuento, Ieps, Iva, OtrosImpuestos and Total are independent; Total is
        /// stored as given and never recomputed from the others, so a caller changing one amount
        /// must update Total itself.
        /// </summary>
        private decimal  _subtotal; 
        private decimal  _descuento;
        private decimal  _ieps;
        private decimal  _iva;
        private decimal  _otrosImpuestos;
        private decimal  _total;
        private int      _cantidadPedidos;
        /// <summary>
        /// FechaRemision and FechaEntrega are non-nullable, so an unset date serializes as
        /// DateTime.MinValue rather than being omitted.
        /// </summary>
        private DateTime _fechaEntrega;
        private string   _numeroCita;
        private string   _folioPedido;

        [DataMember]
        public string NumeroProveedor
        {
            get { return _numeroProveedor; }
            set { _numeroProveedor = value; }
        }

        [DataMember]
        public string Remision
        {
            get { return _remision; }
            set { _remision = value; }
        }

        [DataMember]
        public string Consecutivo
        {
            get { return _consecutivo; }
            set { _consecutivo = value; }
        }

        [DataMember]
        public DateTime FechaRemision
        {
            get { return _fechaRemision; }
            set { _fechaRemision = value; }
        }

        [DataMember]
        public string Tienda
        {
            get { return _tienda; }
            set { _tienda = value; }
        }

        [DataMember]
        public int TipoBulto
        {
            get { return _tipoBulto; }
            set { _tipoBulto = value; }
        }

        [DataMember]
        public int TipoMoneda
        {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; }
        }

        [DataMember]
        public string EntregaMercancia
        {
            get { return _entregaMercancia; }
            set { _entregaMercancia = value; }
        }

        [DataMember]
        public decimal CantidadBultos
        {
            get { return _cantidadBultos; }
            set { _cantidadBultos = value; }
        }

        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        [DataMember]
        public decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; }
        }

        [DataMember]
        public decimal Ieps
        {
            get { return _ieps; }
            set { _ieps = value; }
        }

        [DataMember]
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }

        [DataMember]
        public decimal OtrosImpuestos
        {
            get { return _otrosImpuestos; }
            set { _otrosImpuestos = value; }
        }

        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        [DataMember]
        public int CantidadPedidos
        {
            get { return _cantidadPedidos; }
            set { _cantidadPedidos = value; }
        }

        [DataMember]
        public DateTime FechaEntrega
        {
            get { return _fechaEntrega; }
            set { _fechaEntrega = value; }
        }

        [DataMember]
        public string NumeroCita
        {
            get { return _numeroCita; }
            set { _numeroCita = value; }
        }

        [DataMember]
        public string FolioPedido
        {
            get { return _folioPedido; }
            set { _folioPedido = value; }
        }
    }
}
