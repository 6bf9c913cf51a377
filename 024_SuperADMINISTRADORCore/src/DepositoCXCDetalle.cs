/*
 * One line of a CXC deposit, holding bank, bank account, terminal, amount and remarks, plus a link
 * back to the DepositoCXC header that lists it in Detalle.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DepositoCXCDetalle
    {
        private long _id;
        private Banco _banco;
        private CuentaBancaria _cuentaBancaria;
        private TerminalBancaria _terminal;
        private decimal _importe;
        private string _observaciones;
        private DepositoCXC _deposito;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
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
        public TerminalBancaria Terminal
        {
            get { return _terminal; }
            set { _terminal = value; }
        }

        /// <summary>
        /// Amount of this line; the header stores no total of its own.
        /// </summary>
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        /// <summary>
        /// Left out of the data contract, so serializing a header does not loop through its lines
        /// back to itself. After deserialization the link is null and must be restored by the
        /// caller if it is needed.
        /// </summary>
        public DepositoCXC Deposito
        {
            get { return _deposito; }
            set { _deposito = value; }
        }
    }
}
