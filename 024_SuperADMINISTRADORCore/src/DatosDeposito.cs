/*
 * Holds one deposit record as a data contract. Every property only wraps its backing field and
 * carries DataMember, so a DataContractSerializer writes and reads all eleven values, including
 * the Banco and CuentaBancaria objects. Nothing links the fields to each other: Conciliado and
 * Confirmado are independent flags, and setting SustituyeOtraFactura does not require
 * FacturaSustituye to hold a value.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class DatosDeposito
    {
		private long id;
        /// <summary>
        /// DateTime is a value type, so an unassigned FechaEmision or Fecha reads as
        /// DateTime.MinValue rather than null. Code that needs to detect a missing date has to
        /// compare against that value.
        /// </summary>
        private DateTime _fechaEmision;
        private bool _sustituyeOtraFactura;
        private string _facturaSustituye;
        private bool _conciliado;
        private bool _confirmado;
        /// <summary>
        /// Banco and CuentaBancaria stay null until assigned, and the serializer writes them as
        /// null.
        /// </summary>
        private Banco _banco;
        private CuentaBancaria _cuentaBancaria;
        private string _referencia;
        private DateTime _fecha;
        /// <summary>
        /// The decimal type keeps the amount exact in base ten, so adding up Importe values does
        /// not introduce binary rounding.
        /// </summary>
        private decimal _importe;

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
        public bool Conciliado
        {
            get { return _conciliado; }
            set { _conciliado = value; }
        }

        [DataMember]
        public bool Confirmado
        {
            get { return _confirmado; }
            set { _confirmado = value; }
        }

        [DataMember]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        [DataMember]
        public CuentaBancaria CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set { _cuentaBancaria = value; }
        }

        [DataMember]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }
}
