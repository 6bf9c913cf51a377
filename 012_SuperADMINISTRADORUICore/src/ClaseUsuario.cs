/*
 * Holds an id, a numeric key and a name as a bindable model. Each setter stores the value and then
 * calls RaisePropertyChange with the property's own name. ListaClaseUsuario gives an observable
 * list of these objects.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ClaseUsuario: PropertyChange
    {
        #region Atributos
        int _id;
        int _clave;
        string _nombre;
        #endregion

        public ClaseUsuario()
        { }
        /// <summary>
        /// Assigns through the Id setter rather than the field, so RaisePropertyChange("Id")
        /// already fires while the object is still being built.
        /// </summary>
        public ClaseUsuario(int id)
        {
            Id = id;
        }
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                _id = value;
                this.RaisePropertyChange("Id");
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
                _clave = value;
                this.RaisePropertyChange("Clave");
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
                _nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }
    }

    public class ListaClaseUsuario : ObservableCollection<ClaseUsuario>
    { }
}
