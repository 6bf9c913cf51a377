using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// ListaDepartamentoCliente
    /// </summary>
    public class ListaDepartamentoCliente : ObservableCollection<DepartamentoCliente> {
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public ListaDepartamentoCliente() { }
    } // !class (ListaDepartamentoCliente)
} // !namespace (SuperADMINISTRADOR.Core)
