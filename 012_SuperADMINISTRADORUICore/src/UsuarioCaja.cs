namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// Objeto de configuracion de Usuario caja
    /// Creado: 10-02/2025
	/// </summary>
	public class UsuarioCaja : PropertyChange
	{
		/// <summary>
		/// Cashier user shown in lists. Every setter raises change notification under its own
		/// property name.
		/// </summary>
		private int _id;
		private int _clave;
		private string _nombre;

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
		/// Nombre
		/// </summary>
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }

        }

    }

    /// <summary>
    /// Lista de objetos UsuarioCaja
    /// </summary>
    public class ListaUsuarioCaja : System.Collections.ObjectModel.ObservableCollection<UsuarioCaja>
    { }
}
