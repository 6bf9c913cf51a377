/*
 * Holds an id, a text key and a name for one periodicity entry, with a collection type for lists
 * of them. The class has no base type, so changes raise no notifications.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// c_Periodicidad para usar en el WS
    /// </summary>
    public class c_Periodicidad
    {
        private int _id;
        private string _clave;
        /// <summary>
        /// No constructor sets any field, so Clave and Nombre start null until assigned.
        /// </summary>
        private string _nombre;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                // The setters assign without any check.
                _id = value;
            }
        }

        public string Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }
    }

    /// <summary>
    /// Colección de c_Periodicidad para usar en el WS
    /// </summary>
    public class Listac_Periodicidad : ObservableCollection<c_Periodicidad>
    {

    }
}
