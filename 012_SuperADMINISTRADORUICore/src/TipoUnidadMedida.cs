/*
 * Holds Id, Clave and Nombre for a TipoUnidadMedida. Each setter stores the value and then raises
 * a change notification carrying the property name, and ListaTipoUnidadMedida collects these
 * objects.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoUnidadMedida : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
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
}
