/*
 * Holds one account's accumulated figures for a single month: the month number and its display
 * name, the opening balance, total charges, total credits and the closing balance. Every member is
 * a DataContract data member, so all six values travel when the object is serialized.
 */
namespace SuperADMINISTRADOR.Core
{
    [System.Runtime.Serialization.DataContract]
    public class AcumuladoMensualCuentaContable
    {
        /// <summary>
        /// Mes and NombreMes are set separately, so the name is never looked up from the number.
        /// </summary>
        private int _mes;
        private string _nombreMes;
        private decimal _saldoAnterior;
        private decimal _cargos;
        private decimal _abonos;
        /// <summary>
        /// Stored exactly as assigned; nothing in this class derives it from SaldoAnterior, Cargos
        /// and Abonos.
        /// </summary>
        private decimal _saldoActual;

        public AcumuladoMensualCuentaContable()
        {

        }

        [System.Runtime.Serialization.DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string NombreMes
        {
            get { return _nombreMes; }
            set { _nombreMes = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

    }
}
