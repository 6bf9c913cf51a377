using System.Runtime.Serialization;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Entidad para el manejo de la información de acumulado por mes del SuperADMINISTRADOR de Centro de Costo
    /// </summary>
    [DataContract]
    public class AcumuladoMensualCentroCosto
    {
        #region Atributos
        /// <summary>
        /// The numbers are plain values with no computation here. Whoever fills them is expected to
        /// keep the opening balance plus Cargos minus Abonos equal to the closing balance. For
        /// example, a debit balance of 100, plus 50 charged, minus 30 credited, gives a closing
        /// debit of 120.
        /// </summary>
        private int _mes;
        private string _nombreMes;
        /// <summary>
        /// Debit and credit balances are held as separate non-computed fields. If both are filled
        /// for one month, the net is debit minus credit.
        /// </summary>
        private decimal _saldoAnteriorDeudor;
        private decimal _saldoAnteriorAcreedor;
        private decimal _cargos;
        private decimal _abonos;
        private decimal _saldoActualDeudor;
        private decimal _saldoActualAcreedor;
        #endregion

        #region Propiedades
        /// <summary>
        /// Mes
        /// </summary>
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        /// <summary>
        /// Nombre del Mes
        /// </summary>
        [DataMember]
        public string NombreMes
        {
            get { return _nombreMes; }
            set { _nombreMes = value; }
        }

        /// <summary>
        /// Saldo Anterior Deudor
        /// </summary>
        [DataMember]
        public decimal SaldoAnteriorDeudor
        {
            get { return _saldoAnteriorDeudor; }
            set { _saldoAnteriorDeudor = value; }
        }

        /// <summary>
        /// Saldo Anterior Acreedor
        /// </summary>
        [DataMember]
        public decimal SaldoAnteriorAcreedor
        {
            get { return _saldoAnteriorAcreedor; }
            set { _saldoAnteriorAcreedor = value; }
        }

        /// <summary>
        /// Cargos
        /// </summary>
        [DataMember]
        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }

        /// <summary>
        /// Abonos
        /// </summary>
        [DataMember]
        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }

        /// <summary>
        /// Saldo Actual Deudor
        /// </summary>
        [DataMember]
        public decimal SaldoActualDeudor
        {
            get { return _saldoActualDeudor; }
            set { _saldoActualDeudor = value; }
        }

        /// <summary>
        /// Saldo Actual Acreedor
        /// </summary>
        [DataMember]
        public decimal SaldoActualAcreedor
        {
            get { return _saldoActualAcreedor; }
            set { _saldoActualAcreedor = value; }
        }
        #endregion 
    }
}
