/*
 * Stores an integer id, a name and two integers for type and ordering. Every setter calls
 * RaisePropertyChange under the property's name. ListaDisponible gathers such items in an
 * ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Disponible : PropertyChange
    {
        private int _id;
        private string _nombre;
        private int _tipo;
        private int _orden;

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Tipo and Orden are plain ints defaulting to 0; nothing here sorts by Orden or checks
        /// Tipo against a fixed set of values.
        /// </summary>
        public int Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        public Disponible() { }
        #endregion Propiedades
    }

    public class ListaDisponible : ObservableCollection<Disponible> { }
}
