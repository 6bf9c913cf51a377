using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Lista de Indicadores de operacion manuales
    /// </summary>
    public class ListaIndicadorAnualCapturaManual : ObservableCollection<IndicadorAnualCapturaManual>
    {

        #region Construstores
        /// <summary>
        /// Observable list of manual indicators, one entry per indicator and year.
        /// </summary>
        public ListaIndicadorAnualCapturaManual()
            : base()
        {
        }
        #endregion

    }
}
