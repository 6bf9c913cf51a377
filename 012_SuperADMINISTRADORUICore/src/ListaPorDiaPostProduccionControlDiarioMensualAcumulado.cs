/*
 * Wraps a plain List of PostProduccionControlDiarioMensualAcumulado entries in an object.
 * ListaListaPorDiaPostProduccionControlDiarioMensualAcumulado holds several such wrappers in an
 * ObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPorDiaPostProduccionControlDiarioMensualAcumulado
    {
        /// <summary>
        /// Starts as an empty list, so ListaDias is non-null until a caller assigns null. Changes
        /// to the inner list raise no notifications.
        /// </summary>
        private List<PostProduccionControlDiarioMensualAcumulado> _listaDias = new List<PostProduccionControlDiarioMensualAcumulado>();

        public List<PostProduccionControlDiarioMensualAcumulado> ListaDias
        {
            get
            {
                return _listaDias;
            }
            set
            {
                _listaDias = value;
            }
        }

        public ListaPorDiaPostProduccionControlDiarioMensualAcumulado() : base() { }
    }

    public class ListaListaPorDiaPostProduccionControlDiarioMensualAcumulado : ObservableCollection<ListaPorDiaPostProduccionControlDiarioMensualAcumulado>
    {
        public ListaListaPorDiaPostProduccionControlDiarioMensualAcumulado() : base() { }
    }
}
