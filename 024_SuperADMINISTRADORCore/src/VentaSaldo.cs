/*
 * Outstanding balance of one sale, sent as a data contract with every property marked DataMember.
 * It holds Id, Serie, Folio, customer, cancellation date, Saldo and a numeric payment-type code.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class VentaSaldo
    {
        private long _id;
        private string _serie;
        private long _folio;
        /// <summary>
        /// The cancellation date is nullable, so null stands for no date instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private ClienteDTO _cliente;
        /// <summary>
        /// Saldo is stored exactly as given; nothing here recalculates it from payments or totals.
        /// </summary>
        private decimal _saldo;
        /// <summary>
        /// TipoFormaPago is a raw int code, while VentaAgrupada keeps the payment form as text, so
        /// the two cannot be compared directly.
        /// </summary>
        private int _tipoFormaPago;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        [DataMember]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        [DataMember]
        public int TipoFormaPago
        {
            get { return _tipoFormaPago; }
            set { _tipoFormaPago = value; }
        }
    }
}
