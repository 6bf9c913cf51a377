using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Detalles de la información de IVA.
    /// En esta clase se ven reflejadas y son de apoyo para el reporte de Pólizas de Diario, ya que muchas cosas que viene en esta información es de una sola Póliza
    /// pero varias facturas. Al momento de querer guardarse tiene que realizar cambios y unir facturas y aumentar importes para poder guardarse en una sola póliza.
    /// </summary>
    public class CapturaPolizaDetalleRecuperacionIVA
    {
        #region Atributo

        /// <summary>
        /// Proveedor para todas las facturas
        /// </summary>
        private ProveedorDTO _proveedor;

        /// <summary>
        /// Numero de Factura 
        /// </summary>
        private string _factura;

        /// <summary>
        /// Fecha que se solicitó la factura
        /// </summary>
        private DateTime? _fechaFactura;

        /// <summary>
        /// Subtotal con Impuesto.
        /// </summary>
        private decimal _subTotalGravado;

        /// <summary>
        /// IVA con Impuesto
        /// </summary>
        private decimal _iVAGravado;

        /// <summary>
        /// ISR Retenido
        /// </summary>
        private decimal _iSRRetenido;

        /// <summary>
        /// IVA Retenido
        /// </summary>
        private decimal _iVARetenido;

        /// <summary>
        /// SubTotal sin impuesto
        /// </summary>
        private decimal _subTotalExcento;

        /// <summary>
        /// Todos los Conceptos que no van grabados 
        /// </summary>
        private decimal _subTotalTasaCero;

        /// <summary>
        /// IEPS 
        /// </summary>
        private decimal _otro;

        /// <summary>
        /// Descuento de la factura
        /// </summary>
        private decimal _descuento;

        #endregion

        #region Constructores
        /// <summary>
        /// Constructor por Defecto
        /// </summary>
        public CapturaPolizaDetalleRecuperacionIVA()
        {

        }
        #endregion
        /// <summary>
        /// Obtener el proveedor
        /// </summary>
        [DataMember]
        public ProveedorDTO Proveedor
        {
            // Every member here is a DataMember, but the class has no DataContract attribute. A
            // maintainer adding one should check that the wire format still matches what callers
            // expect.
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        /// <summary>
        /// Obtener la Factura
        /// </summary>
        [DataMember]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }

        /// <summary>
        /// Obtener la fecha de la Factura.
        /// </summary>
        [DataMember]
        public DateTime? FechaFactura
        {
            // Null means the invoice date is unknown. Readers must check HasValue before using
            // Value.
            get { return _fechaFactura; }
            set { _fechaFactura = value; }
        }

        /// <summary>
        /// Obtener el SubTotal Grabado o Con mayor impuesto
        /// </summary>
        [DataMember]
        public decimal SubTotalGravado
        {
            get { return _subTotalGravado; }
            set { _subTotalGravado = value; }
        }

        /// <summary>
        /// Obtener el Importe de IVA Gravado o con mayor impuesto
        /// </summary>
        [DataMember]
        public decimal IVAGravado
        {
            get { return _iVAGravado; }
            set { _iVAGravado = value; }
        }

        /// <summary>
        /// Obtener el importe del ISR Retenido
        /// </summary>
        [DataMember]
        public decimal ISRRetenido
        {
            get { return _iSRRetenido; }
            set { _iSRRetenido = value; }
        }

        /// <summary>
        /// Obtener el Importe del Iva Retenido
        /// </summary>
        [DataMember]
        public decimal IVARetenido
        {
            get { return _iVARetenido; }
            set { _iVARetenido = value; }
        }

        /// <summary>
        /// Obtener el SubTotal Excento o sin impuesto.
        /// </summary>
        [DataMember]
        public decimal SubTotalExcento 
        {
            get { return _subTotalExcento; }
            set { _subTotalExcento = value; }
        }

        /// <summary>
        /// Obtener el subtotal de los conceptos que no tiene Impuesto.
        /// </summary>
        [DataMember]
        public decimal SubTotalTasaCero
        {
            get { return _subTotalTasaCero; }
            set { _subTotalTasaCero = value; }
        }

        /// <summary>
        /// Obtener el Importe del IEPS
        /// </summary>
        [DataMember]
        public decimal Otro
        {
            get { return _otro; }
            set { _otro = value; }
        }

        /// <summary>
        /// Obtener el Descuento de la Factura
        /// </summary>
        [DataMember]
        public decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; }
        }

        /// <summary>
        /// Total is computed on every read as SubTotalGravado + IVAGravado - IVARetenido -
        /// ISRRetenido, so it always follows the four fields it uses. Example: 1000 + 160 - 106.67
        /// - 100 = 953.33. SubTotalExcento, SubTotalTasaCero, Otro and Descuento never enter this
        /// sum.
        /// </summary>
        public decimal Total 
        {
            get { return SubTotalGravado + IVAGravado - IVARetenido - ISRRetenido; }
            // The setter discards any value, so assigning Total, or a serializer writing it back,
            // leaves the computed figure unchanged. Total carries no DataMember, so the serializer
            // never sends it.
            set { }
        }
    }
}
