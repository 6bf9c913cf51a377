/*
 * Holds one payment line of a purchase as a serializable record: its condition and method, an
 * optional due date, two amounts, a digits string, a concept, a percentage and a back reference to
 * its Compra. Each property only stores and returns its backing field, with no validation or
 * derived values. Any consistency between Importe, ImporteAbono and PorcientoPPago must be kept by
 * whoever fills the object.
 */
using System;
using VelleLio.Infraestructure.Core;
using System.Runtime.Serialization;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CompraPago
    {
        #region variables
        private long _id;
        private FormaPago _condicion;
        private MetodoPago _metodo;
        /// <summary>
        /// Null when no due date has been set.
        /// </summary>
        private DateTime? _vencimiento;
        private decimal _importe;
        private decimal _importeAbono;
        private Compra _compra;
        private string _digitos;
        private ConceptoCargoAbonoCuentaPorPagar _concepto;
        #endregion variables

        #region get/set
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public FormaPago Condicion
        {
            get { return _condicion; }
            set { _condicion = value; }
        }
        [DataMember]
        public MetodoPago Metodo
        {
            get { return _metodo; }
            set { _metodo = value; }
        }
        [DataMember]
        public DateTime? Vencimiento
        {
            get { return _vencimiento; }
            set { _vencimiento = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }
        /// <summary>
        /// Compra is the only property without DataMember, so data contract serialization leaves it
        /// out. A deserialized CompraPago therefore has Compra null until a caller assigns it
        /// again.
        /// </summary>
        public Compra Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }
        [DataMember]
        public string Digitos
        {
            get { return _digitos; }
            set { _digitos = value; }
        }
        [DataMember]
        public ConceptoCargoAbonoCuentaPorPagar Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        private decimal porcientoPPago;
        [DataMember]
        public decimal PorcientoPPago
        {
            get { return porcientoPPago; }
            set { porcientoPPago = value; }
        }
        #endregion
    }
}
