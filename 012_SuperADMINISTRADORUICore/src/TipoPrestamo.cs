/*
 * Stores a loan type's Id, key and name as bindable properties whose setters raise a notification
 * under their own name. ListaTipoPrestamo groups these objects in an observable collection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoPrestamo : PropertyChange
    {
        #region Campos
        int _id, _clave;
        string _nombre;
        #endregion Campos

        #region Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }


        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        #endregion Propiedades

        #region Inicio
        public TipoPrestamo()
        { }

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so building an object
        /// this way raises no notifications.
        /// </summary>
        public TipoPrestamo(int id, int clave, string nombre)
        {
            this._id = id;
            this._clave = clave;
            this._nombre = nombre;
        }
        #endregion Inicio

    }

    public class ListaTipoPrestamo : ObservableCollection<TipoPrestamo> { }
}
