/*
 * Holds one movement row under a concept: its key and name, a repeated-record counter, a flag for
 * automatic movements, and the previous balance, charges, credits and current balance.
 * ControlGlobalCxcDTO keeps a list of these beside its own totals with the same names.
 */
namespace SuperADMINISTRADOR.Core
{
    public class MovimientoAuxiliarCXC
    {
        private int _conceptoClave;
        private string _conceptoNombre;
        private decimal _saldoAnterior;
        private decimal _cargos;
        /// <summary>
        /// MovimientoAutomatico is declared between Cargos and Abonos but is independent of them;
        /// it is a plain flag that defaults to false.
        /// </summary>
        private bool _movimientoAutomatico;
        private decimal _abonos;
        /// <summary>
        /// SaldoActual is stored as given, not computed from SaldoAnterior, Cargos and Abonos.
        /// </summary>
        private decimal _saldoActual;
        /// <summary>
        /// NumRegRepetidos is a plain counter; nothing here increments or resets it.
        /// </summary>
        private int _numRegRepetidos;

        #region Propiedades
        public int ConceptoClave
        {
            get { return _conceptoClave; }
            set { _conceptoClave = value; }
        }
        public string ConceptoNombre
        {
            get { return _conceptoNombre; }
            set { _conceptoNombre = value; }
        }
        public int NumRegRepetidos
        {
            get { return _numRegRepetidos; }
            set { _numRegRepetidos = value; }
        }
        #endregion
        #region Propiedades Generales
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }
        public bool MovimientoAutomatico
        {
            get { return _movimientoAutomatico; }
            set { _movimientoAutomatico = value; }
        }

        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }

        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }
        #endregion

    }
}
