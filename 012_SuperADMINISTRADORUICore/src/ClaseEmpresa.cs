/*
 * Holds a company class as an id, a numeric key and a name; each setter stores the value and then
 * calls RaisePropertyChange with the property name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ClaseEmpresa : PropertyChange
    {
        public ClaseEmpresa() { }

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

    }
}
