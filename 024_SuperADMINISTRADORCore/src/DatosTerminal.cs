/*
 * Serializable record for a card-terminal payment: the invoice being searched for, the payment's
 * own Id and issue date, replacement details, confirmation and reconciliation flags, the bank,
 * bank account, payment method and terminal, the amount and a batch number. Each property is a
 * direct wrapper over its field, and all fourteen are data members.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DatosTerminal
    {
        /// <summary>
        /// IdFacturaBuscada and Id are distinct long values; the class never copies one into the
        /// other.
        /// </summary>
        private long _idFacturaBuscada;
        private long id;
        private DateTime _fechaEmision;
        private bool _sustituyeOtraFactura;
        /// <summary>
        /// The replaced invoice is held twice, as IdFacturasustituye and as the FacturaSustituye
        /// text; neither is derived from the other, so a change to one must be made to both by the
        /// caller.
        /// </summary>
        private long _idFacturasustituye;
        private string _facturaSustituye;
        private bool _confirmado;
        /// <summary>
        /// Banco, CuentaBancaria, Metodo and Terminal are nested contract objects serialized with
        /// this one; each may be null.
        /// </summary>
        private Banco _banco;
        private CuentaBancaria _cuentaBancaria;
        private MetodoPagoIngreso _metodo;
        private TerminalBancaria _terminal;
        private decimal _importe;
        /// <summary>
        /// NumeroLote is text, so leading zeros in a batch number are kept.
        /// </summary>
        private string _numeroLote;
        private bool _conciliado;

        [DataMember]
        public long IdFacturaBuscada
        {
            get { return _idFacturaBuscada; }
            set { _idFacturaBuscada = value; }
        }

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
        public long IdFacturasustituye
        {
            get { return _idFacturasustituye; }
            set { _idFacturasustituye = value; }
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
        public MetodoPagoIngreso Metodo
        {
            get { return _metodo; }
            set { _metodo = value; }
        }

        [DataMember]
        public TerminalBancaria Terminal
        {
            get { return _terminal; }
            set { _terminal = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public string NumeroLote
        {
            get { return _numeroLote; }
            set { _numeroLote = value; }
        }

        [DataMember]
        public bool Conciliado
        {
            get { return _conciliado; }
            set { _conciliado = value; }
        }
    }
}
