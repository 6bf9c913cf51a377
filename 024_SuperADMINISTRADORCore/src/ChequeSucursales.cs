/*
 * Holds one branch line linked to a Cheque: a concept and amount, a separate credit-note concept
 * and amount, the supplier credit note's folio, date and UUID, an account category and an order,
 * all as a WCF data contract with an observable list type. Importe and ImporteNotaCredito are
 * stored side by side, and nothing here nets one against the other. Every property except Cheque
 * is a DataMember.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ChequeSucursales
    {
        private int _id;
        private SucursalDTO _sucursal;
        private string _concepto;
        private decimal _importe;
        private string _conceptoNotaCredito;
        private decimal _importeNotaCredito;
        private Cheque _cheque;
        private string _folioNotaCreditoProveedor;
        /// <summary>
        /// The date is nullable, so a row without a supplier credit note can leave it unset instead
        /// of holding DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaNotaCreditoProveedor;
        private string _uuidNotaCreditoProveedor;
        private string _cuentaCategoria;
        /// <summary>
        /// Orden starts at 0 and is not checked for uniqueness among the rows of a list.
        /// </summary>
        private int _orden;

      
        public ChequeSucursales() { }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public string ConceptoNotaCredito
        {
            get { return _conceptoNotaCredito; }
            set { _conceptoNotaCredito = value; }
        }
        [DataMember]
        public decimal ImporteNotaCredito
        {
            get { return _importeNotaCredito; }
            set { _importeNotaCredito = value; }
        }
        /// <summary>
        /// Cheque has no DataMember attribute, so it is left out of serialization. A deserialized
        /// instance has Cheque null until the caller sets it again.
        /// </summary>
        public Cheque Cheque
        {
            get { return _cheque; }
            set { _cheque = value; }
        }
        [DataMember]
        public string FolioNotaCreditoProveedor
        {
            get { return _folioNotaCreditoProveedor; }
            set { _folioNotaCreditoProveedor = value; }
        }
        [DataMember]
        public DateTime? FechaNotaCreditoProveedor
        {
            get { return _fechaNotaCreditoProveedor; }
            set { _fechaNotaCreditoProveedor = value; }
        }
        [DataMember]
        public string UuidNotaCreditoProveedor
        {
            get { return _uuidNotaCreditoProveedor; }
            set { _uuidNotaCreditoProveedor = value; }
        }
        [DataMember]
        public string CuentaCategoria
        {
            get { return _cuentaCategoria; }
            set { _cuentaCategoria = value; }
        }
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
    }
    public class ListaChequeSucursales : ObservableCollection<ChequeSucursales>
    {
        public ListaChequeSucursales()
            : base()
        { }
    }
}
