namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Objeto usado para enviar los datos que forman una nota de credito
    /// </summary>
    [DataContract]
    public class VentaNotaCredito
    {
        private long _id;
        private string _serie;
        private long _folio;
        private DateTime _fechaEmision;
        /// <summary>
        /// Named Clave but documented as the client ID; it is an int key, not a text code.
        /// </summary>
        private int _claveCliente;
        private string _nombreCliente;
        /// <summary>
        /// Element type has no DataContract attribute, so its public read/write properties are
        /// serialized by default; renaming them changes the wire format.
        /// </summary>
        private IList<VentaNotaCreditoDetalle> detalle;
        private decimal _subtotal;
        private decimal _iva;
        private decimal _total;

        /// <summary>
        /// Obtiene o establece el ID de la venta (nota de credito)
        /// </summary>
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Obtiene o establece la serie de la venta (nota de credito)
        /// </summary>
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        /// <summary>
        /// Obtiene o establece el folio de la venta (nota de credito)
        /// </summary>
        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// Obtiene o establece la fecha de emision de la venta (nota de credito)
        /// </summary>
        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        /// <summary>
        /// Obtiene o establece el ID del cliente
        /// </summary>
        [DataMember]
        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }

        /// <summary>
        /// Obtiene o establece el nombre del cliente
        /// </summary>
        [DataMember]
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        /// <summary>
        /// Obtiene o establece los detalles de la nota de credito
        /// </summary>
        [DataMember]
        public IList<VentaNotaCreditoDetalle> Detalle
        {
            get { return detalle; }
            set { detalle = value; }
        }

        /// <summary>
        /// Obtiene o establece el total del subtotal de la nota de credito
        /// </summary>
        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        /// <summary>
        /// Obtiene o establece el total del iva de la nota de credito
        /// </summary>
        [DataMember]
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }

        /// <summary>
        /// Obtiene o establece el total de la nota de credito
        /// </summary>
        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
    }
}
