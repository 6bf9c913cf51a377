namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
	/// Objeto para los tipos de proveedores
	/// Creado:26-JUN-12
	/// </summary>
    public class TipoProveedor : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Supplier class object. It may be null, and the render property returns "" in that case.
        /// </summary>
        private TipoProveedorClase _tipo;

        /// <summary>
        /// Id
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
        /// nombre del tipo de proveedor
        /// </summary>
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        /// <summary>
        /// tipo de clase de proveedor
        /// </summary>
        public TipoProveedorClase Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        /// <summary>
        /// Renderiza el tipo de proveedor
        /// </summary>
        public string TipoNombreRender
        {
            // Derived from Tipo, so replacing Tipo raises no notification for TipoNombreRender.
            get
            {
                if (Tipo != null)
                {
                    return Tipo.Nombre;
                }
                return "";
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public TipoProveedor()
        {        
        }
        /// <summary>
        /// constructor con id del tipo de proveedor
        /// </summary>
        public TipoProveedor(int id)
        {
            Id = id;
        }
 
    }
    /// <summary>
    /// Lista de la clase tipo proveedor
    /// </summary>
    public class ListaTipoProveedor : System.Collections.ObjectModel.ObservableCollection<TipoProveedor>
    { }
}
