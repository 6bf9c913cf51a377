/*
 * Defines a bindable catalog type with an Id, an integer Clave and a Nombre, and each setter
 * raises a change notification under its own property name. A second constructor presets only the
 * Id.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCajaChicaTipo : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public TipoCajaChicaTipo(){}
        /// <summary>
        /// Assigns through the Id property, not the field, so the change-notification path also
        /// runs during construction. Clave stays 0 and Nombre stays null.
        /// </summary>
        public TipoCajaChicaTipo(int id)
        {
            this.Id = id;
        }
    }
    public class ListaTipoCajaChicaTipo : System.Collections.ObjectModel.ObservableCollection<TipoCajaChica>
    {
    }
}
