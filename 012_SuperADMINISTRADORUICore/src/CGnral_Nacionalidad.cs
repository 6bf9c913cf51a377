/*
 * A bindable record with an int id, an int Clave and two strings. Each setter raises a change
 * notification using the property's name. ListaNacionalidad holds these records in an
 * ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Nacionalidad : PropertyChange
    {
        #region Variables
        private int _id;
        /// <summary>
        /// Clave is an int in this class, unlike classes in this namespace that store Clave as a
        /// string. Comparisons and parsing have to follow that type.
        /// </summary>
        private int _clave;
        private string _nombre;
        private string _nombreCorto;                
        #endregion

        #region Propiedades
        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return _clave;
            }

            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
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
                RaisePropertyChange("Nombre");
            }
        }

        public string NombreCorto
        {
            get
            {
                return _nombreCorto;
            }
            set
            {
                // No length check ties NombreCorto to Nombre; the two strings are stored
                // independently.
                _nombreCorto = value;
                RaisePropertyChange("NombreCorto");
            }
        }        
        #endregion
        #region Constructores
        public Nacionalidad() { }
        #endregion
    }

    /// <summary>
    /// An empty ObservableCollection subclass used as a named list type for Nacionalidad items.
    /// </summary>
    public class ListaNacionalidad : ObservableCollection<Nacionalidad> { }
}
