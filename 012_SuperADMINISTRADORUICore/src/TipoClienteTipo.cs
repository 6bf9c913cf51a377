/*
 * Holds an Id, integer Clave and Nombre catalogue entry with change notification, together with
 * its observable collection type.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoClienteTipo : PropertyChange
    {
        #region Propiedades
        int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        #endregion

        #region Constructores
        public TipoClienteTipo()
        { }

        /// <summary>
        /// Sets Id through the property, so creating an instance this way raises one "Id"
        /// notification. Clave and Nombre stay at their defaults.
        /// </summary>
        public TipoClienteTipo(int id)
        {
            Id = id;
        }
        #endregion
    }

    public class ListaTipoClienteTipo : ObservableCollection<TipoClienteTipo>
    {

    }
}
