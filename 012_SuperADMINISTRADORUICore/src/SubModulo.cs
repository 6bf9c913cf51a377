/*
 * Stores an id, name, enabled flag and position, and each setter calls RaisePropertyChange with
 * the property's name on every assignment. ListaSubModulo gathers these items in an
 * ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class SubModulo : PropertyChange
    {
        private int _id;
        private string _nombre;
        private bool _habilitado;
        private int _posicion;

        public SubModulo() { }

        #region Propiedades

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
        /// Defaults to false, so a newly constructed item has Habilitado false until it is set.
        /// </summary>
        public bool Habilitado
        {
            get { return _habilitado; }
            set
            {
                _habilitado = value;
                RaisePropertyChange("Habilitado");
            }
        }
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        /// <summary>
        /// Defaults to 0 and is not kept unique or in sequence here; any ordering by it is done by
        /// the callers.
        /// </summary>
        public int Posicion
        {
            get { return _posicion; }
            set
            {
                _posicion = value;
                RaisePropertyChange("Posicion");
            }
        }
        #endregion Propiedades
    }

    public class ListaSubModulo : ObservableCollection<SubModulo> { }
}
