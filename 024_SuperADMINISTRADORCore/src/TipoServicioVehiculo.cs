/*
 * Declares TipoServicioVehiculo, an unannotated holder of Id, Clave and Nombre. Also declares
 * ListaTipoServicioVehiculo, an empty ObservableCollection subclass that only names the list type.
 */
namespace SuperADMINISTRADOR.Core
{
    public class TipoServicioVehiculo
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    public class ListaTipoServicioVehiculo : System.Collections.ObjectModel.ObservableCollection<TipoServicioVehiculo>
    {

    }
}
