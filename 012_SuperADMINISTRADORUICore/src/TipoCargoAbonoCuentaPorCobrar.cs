namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Objeto de el tipo de movimiento cargo o abono a cuenta por cobrar 
    /// </summary>
    public class TipoCargoAbonoCuentaPorCobrar : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// The letter is set only through the four-argument constructor, and no property exposes
        /// it.
        /// </summary>
        private string _letra;

        /// <summary>
        /// id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// clave
        /// </summary>
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        /// <summary>
        /// nombre
        /// </summary>
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public TipoCargoAbonoCuentaPorCobrar() { }
        /// <summary>
        /// Assigns the backing fields directly, so no change notification is raised while the
        /// object is built.
        /// </summary>
        public TipoCargoAbonoCuentaPorCobrar(int id, int clave, string nombre,string letra) 
        { 
            _id = id;
            _clave = clave;
            _nombre = nombre;
            _letra = letra;
        }
        
    }

    /// <summary>
    /// Lista de objetos TipoCargoAbonoCuentaPorCobrar
    /// </summary>
    public class ListaTipoCargoAbonoCuentaPorCobrar : System.Collections.ObjectModel.ObservableCollection<TipoCargoAbonoCuentaPorCobrar>
    { }
}
