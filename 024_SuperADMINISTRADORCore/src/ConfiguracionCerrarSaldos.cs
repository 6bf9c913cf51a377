/*
 * Holds the settings used to close balances: a LimiteAbono amount and the ConceptoCargo and
 * ConceptoAbono texts. Unlike the neighbouring types it has no data-contract attributes, and its
 * properties are plain field wrappers with no checks.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionCerrarSaldos
    {
        #region Atributos

        private int _id;
        private decimal _limiteAbono;
        private string _conceptoCargo;
        private string _conceptoAbono;

        #endregion Atributos

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public decimal LimiteAbono
        {
            get { return _limiteAbono; }
            set { _limiteAbono = value; }
        }
        public string ConceptoCargo
        {
            get { return _conceptoCargo; }
            set { _conceptoCargo = value; }
        }
        public string ConceptoAbono
        {
            get { return _conceptoAbono; }
            set { _conceptoAbono = value; }
        }

        #endregion Propiedades
    }
}
