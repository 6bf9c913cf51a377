/*
 * Describes cash concepts, each with an id, a numeric key, a name, a type object and an accounting
 * code. It also defines the type records and a list class for each. Neither record class derives
 * from PropertyChange, so assigning a property stores the value and raises no change notice.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConceptoCaja
    {
        #region PROPIEDADES
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Tipo holds a whole TipoConceptoCaja object rather than its id, and it is null until set.
        /// Editing that object's fields changes what every concept sharing the same instance sees.
        /// </summary>
        private TipoConceptoCaja _tipo;
        private string _codigoContable;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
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

        public TipoConceptoCaja Tipo
        {
            get
            {
                return _tipo;
            }
            set
            {
                _tipo = value;
            }
        }

        public string CodigoContable
        {
            get
            {
                return _codigoContable;
            }
            set
            {
                _codigoContable = value;
            }
        }
        #endregion  
    }
    /// <summary>
    /// Has the same Id, Clave and Nombre shape as the concept itself, with no back reference to the
    /// concepts that use it.
    /// </summary>
    public class TipoConceptoCaja
    {
        #region PROPIEDADES
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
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
        #endregion  
    }
    /// <summary>
    /// Both list types add nothing to ObservableCollection and inherit its add and remove
    /// notifications unchanged.
    /// </summary>
    public class ListaConceptoCaja : ObservableCollection<ConceptoCaja>
    {
    }
    public class ListaTipoConceptoCaja : ObservableCollection<TipoConceptoCaja>
    {
    }
}
