/*
 * Defines a bindable commission line type with an integer id, a numeric code and a name, plus an
 * observable collection type for lists of them. Each setter stores its value and then calls
 * RaisePropertyChange with the property name, even when the value has not changed.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class LineaComisionTipo : PropertyChange
    {
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        private int _id;
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        private int _clave;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        private string _nombre;
    }
    public class ListaLineaComisionTipo : ObservableCollection<LineaComisionTipo>
    {
    }
}
