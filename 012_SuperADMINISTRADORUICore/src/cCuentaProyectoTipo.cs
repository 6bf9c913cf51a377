/*
 * Defines CuentaProyectoTipo, an Id, Clave and Nombre triple whose setters each assign the value
 * and then call RaisePropertyChange with the property name. Also defines ListaCuentaProyectoTipo,
 * an ObservableCollection of it with only a parameterless constructor.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CuentaProyectoTipo : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public CuentaProyectoTipo()
        {
        }
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // The name is a string literal that the compiler does not check, so renaming the
                // property means updating it here too.
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }

    public class ListaCuentaProyectoTipo : ObservableCollection<CuentaProyectoTipo>
    {
        public ListaCuentaProyectoTipo()
        { }
    }
}
