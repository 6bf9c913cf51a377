/*
 * Holds a state catalog entry with an id, a numeric key, string state and country codes, and a
 * name. It raises no change notifications, and it comes with an observable list of entries.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class EstadoSAT
    {
        private int _id;
        private int _clave;
        /// <summary>
        /// These codes are strings kept apart from the numeric Clave.
        /// </summary>
        private string _claveEstado;
        private string _clavePais;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string ClaveEstado
        {
            get { return _claveEstado; }
            set { _claveEstado = value; }
        }

        public string ClavePais
        {
            get { return _clavePais; }
            set { _clavePais = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    public class ListaEstadoSAT : System.Collections.ObjectModel.ObservableCollection<EstadoSAT>
    {
    }
}
