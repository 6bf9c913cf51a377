/*
 * Holds an operator's Id, Clave and Nombre as plain properties with no base class and no change
 * notification. ListaOperador keeps operators in an ObservableCollection, which reports only items
 * added or removed, not edits to an operator.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Operador
    {
        int _id;
        int _clave;
        string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
    #region Collection
    /// <summary>
    /// Clase para una lista de Operador
    /// </summary>
    public class ListaOperador : ObservableCollection<Operador>
    {
    }
    #endregion
}
