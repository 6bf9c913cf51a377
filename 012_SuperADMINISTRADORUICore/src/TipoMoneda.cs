/*
 * Bindable lookup entry with an id, a text key and a name, plus a combined label built from the
 * key and the name.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoMoneda : PropertyChange
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public string Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }

        /// <summary>
        /// Joins key and name with one space, e.g. "MXN" and "Peso" give "MXN Peso"; a null part
        /// becomes empty, and the Clave and Nombre setters announce only their own names, not this
        /// label.
        /// </summary>
        public string EtiquetaCombo
        {
            get
            {
                return string.Format("{0} {1}", _clave, _nombre);
            }
        }

        /// <summary>
        /// Constructor vacio
        /// </summary>
        public TipoMoneda()
        {
        }

        /// <summary>
        /// Constructor inicializador
        /// </summary>
        public TipoMoneda(int id, string clave, string nombre)
        {
            // Writes the fields directly, so construction raises no change notifications.
            _id = id;
            _clave = clave;
            _nombre= nombre;
        }
    }

    public class ListaTipoMoneda : ObservableCollection<TipoMoneda>
    {
    }
}
