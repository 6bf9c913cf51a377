using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// ListaCostodeProduccionPorMesAnualizado
    /// </summary>
    public class ListaCostodeProduccionPorMesAnualizado : ObservableCollection<CostodeProduccionPorMesAnualizado> {
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public ListaCostodeProduccionPorMesAnualizado() { }
    } // !class (ListaCostodeProduccionPorMesAnualizado)
} // !namespace (SuperADMINISTRADOR.Core)
