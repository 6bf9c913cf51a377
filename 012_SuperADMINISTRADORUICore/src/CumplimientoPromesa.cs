/*
 * Holds an Id, an integer Clave and a Nombre; each setter stores the value first and then calls
 * RaisePropertyChange with that property's name as a string literal.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CumplimientoPromesa : PropertyChange
    {
        private int _id = 0;
        private int _clave = 0;
        private string _nombre;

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
    }
}
