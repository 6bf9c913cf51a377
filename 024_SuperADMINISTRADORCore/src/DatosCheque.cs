/*
 * Serializable cheque record: its issue date, whether it replaces another invoice and which one,
 * confirmation and reconciliation flags, cheque, authorization and account numbers, the bank,
 * amount and a date. Every member is a data member and a direct field pass-through.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DatosCheque
    {
        /// <summary>
        /// The backing field for Id is named without the underscore the other fields use; only the
        /// property name Id appears in the contract.
        /// </summary>
        private long id;
        private DateTime _fechaEmision;
        /// <summary>
        /// SustituyeOtraFactura and FacturaSustituye are set independently; the class does not
        /// clear or require FacturaSustituye based on the flag.
        /// </summary>
        private bool _sustituyeOtraFactura;
        private string _facturaSustituye;
        private bool _confirmado;
        private string _numeroCheque;
        /// <summary>
        /// Banco is serialized as a nested object; a null bank is written as null, not omitted.
        /// </summary>
        private Banco _banco;
        private decimal _importe;
        private string _numeroAutorizacion;
        private string _numeroCuentaProteccion ;
        private bool _conciliado;
        /// <summary>
        /// Fecha and FechaEmision are two separate dates; nothing here relates them, and either
        /// stays DateTime.MinValue when unset.
        /// </summary>
        private DateTime _fecha;

        [DataMember]
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMember]
        public bool SustituyeOtraFactura
        {
            get { return _sustituyeOtraFactura; }
            set { _sustituyeOtraFactura = value; }
        }

        [DataMember]
        public string FacturaSustituye
        {
            get { return _facturaSustituye; }
            set { _facturaSustituye = value; }
        }

        [DataMember]
        public bool Confirmado
        {
            get { return _confirmado; }
            set { _confirmado = value; }
        }

        [DataMember]
        public string NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }

        [DataMember]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public string NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set { _numeroAutorizacion = value; }
        }

        [DataMember]
        public string NumeroCuentaProteccion
        {
            get { return _numeroCuentaProteccion; }
            set { _numeroCuentaProteccion = value; }
        }

        [DataMember]
        public bool Conciliado
        {
            get { return _conciliado; }
            set { _conciliado = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
    }
}
