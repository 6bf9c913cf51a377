/*
 * Represents one node of a tree for showing balance and income statement figures. It adds a child
 * count and a parent link to what Nivel holds. NumeroHijos is stored as given rather than counted
 * from any collection, and a root node keeps Padre null.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    //Información para el presentarción del Balance y Resultado en Arboles

    public class BalanceResultadoNivel : Nivel
    {
        #region variables y propiedades

        private int _numeroHijos;
        [DataMember()]
        public int NumeroHijos
        {
            set { _numeroHijos = value; }
            get { return _numeroHijos; }
        }

        private BalanceResultadoNivel _padre;
        [DataMember()]
        public BalanceResultadoNivel Padre
        {
            set { _padre = value; }
            get { return _padre; }
        }
        #endregion

        #region constructores
        public BalanceResultadoNivel()
        {
        }
        #endregion
    }
}
