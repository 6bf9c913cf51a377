/*
 * Holds a Paqueteria record with an id, a numeric key, full and short names and a Direccion
 * string, and ListaPaqueteria keeps such records in an ObservableCollection. Each setter stores
 * the value and then passes the property's name to RaisePropertyChange, without checking whether
 * the value changed.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class Paqueteria : PropertyChange
    {
        #region Atributos
        int _id;
        /// <summary>
        /// Clave is an integer kept apart from Id, and nothing here requires them to match or to be
        /// unique.
        /// </summary>
        int _clave;
        string _nombre;
        /// <summary>
        /// NombreCorto is set independently and is not derived from or shortened from Nombre here.
        /// </summary>
        string _nombreCorto;
        string _direccion;
        #endregion

        #region Constructores
        public Paqueteria()
        {}
        #endregion

        #region Propiedades
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }

        }    
    
        public string NombreCorto
        {
            get
            {
                return this._nombreCorto;
            }
            set
            {
                this._nombreCorto = value;
                RaisePropertyChange("NombreCorto");
            }

        }

        public string Direccion
        {
            get
            {
                return this._direccion;
            }
            set
            {
                this._direccion = value;
                RaisePropertyChange("Direccion");
            }

        }
        #endregion
    }
    #region Lista

    /// <summary>
    /// Raises CollectionChanged when records are added or removed; a change inside a record goes
    /// through that record's own RaisePropertyChange calls.
    /// </summary>
    public class ListaPaqueteria : ObservableCollection<Paqueteria>
    { 

    }

    #endregion
}
