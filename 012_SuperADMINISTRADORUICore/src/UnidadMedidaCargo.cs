/*
 * Unit-of-measure entry with Id, Clave, Nombre, Abreviacion, a Decimales count and notes. Every
 * setter passes its own name to the inherited RaisePropertyChange, and an observable list type
 * holds several entries.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class UnidadMedidaCargo : PropertyChange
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
        private string _abreviacion;
        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; RaisePropertyChange("Abreviacion"); }
        }
        private int _decimales;
        public int Decimales
        {
            get { return _decimales; }
            // Stored as given; no range is checked, so a negative count passes through.
            set { _decimales = value; RaisePropertyChange("Decimales"); }
        }
        private string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }

        public UnidadMedidaCargo() : base() { }

        /// <summary>
        /// Sets only Id, through its setter, so a change is raised. The other fields keep their
        /// defaults of 0 or null.
        /// </summary>
        public UnidadMedidaCargo(int id)
        {
            this.Id = id;
        }
    }

    /// <summary>
    /// Observable list of units: adding or removing an item raises CollectionChanged.
    /// </summary>
    public class ListaUnidadMedidaCargo : System.Collections.ObjectModel.ObservableCollection<UnidadMedidaCargo>
    {
        public ListaUnidadMedidaCargo() : base() { }
    }
}
