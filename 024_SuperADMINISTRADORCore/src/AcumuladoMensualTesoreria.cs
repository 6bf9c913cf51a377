
/*
 * Holds one month's treasury accumulation as plain stored values: a month name, the prior balance
 * with its record count, charge and credit totals with their counts, and the current balance with
 * its record count. No member derives one figure from another, so SaldoActual is never computed
 * from SaldoAnterior, Cargos and Abonos. Whoever fills the object must keep these figures
 * consistent.
 */
namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// AcumuladoMensualTesoreria
	/// </summary>
	public class AcumuladoMensualTesoreria
	{
        private string _nombreMes;
        private long _numeroRegistrosSaldoAnterior;
        private decimal _saldoAnterior;
        /// <summary>
        /// Movement counts are int, capped at 2,147,483,647, while the two balance record counts in
        /// _numeroRegistrosSaldoAnterior and _numeroRegistrosSaldoActual are long.
        /// </summary>
        private int _numeroCargos;
        private decimal _cargos;
        private int _numeroAbonos;
        private decimal _abonos;
        private long _numeroRegistrosSaldoActual;
        private decimal _saldoActual;

        public string NombreMes
        {
            get { return _nombreMes; }
            set { _nombreMes = value; }
        }

        public long NumeroRegistrosSaldoAnterior
        {
            get { return _numeroRegistrosSaldoAnterior; }
            set { _numeroRegistrosSaldoAnterior = value; }
        }

        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        public int NumeroCargos
        {
            get { return _numeroCargos; }
            set { _numeroCargos = value; }
        }

        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }

        public int NumeroAbonos
        {
            get { return _numeroAbonos; }
            set { _numeroAbonos = value; }
        }

        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }

        public long NumeroRegistrosSaldoActual
        {
            get { return _numeroRegistrosSaldoActual; }
            set { _numeroRegistrosSaldoActual = value; }
        }

        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }
	}
}
