namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
	/// Objeto de configuracion de tipo de cuenta de terorería
	/// Creado: 07-Jun-2013
	/// </summary>
	public class TipoCuentaTesoreria : PropertyChange
	{
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Held as text exactly as received. This class applies no rule to the possible values.
        /// </summary>
        private string _importeTomar;
		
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
		/// nombre
		/// </summary>
		public string Nombre 
		{
			get { return _nombre; }
			set { _nombre = value; RaisePropertyChange("Nombre"); }
		}

        /// <summary>
        /// importe a tomar
        /// </summary>
        public string ImporteTomar
        {
            get { return _importeTomar; }
            set { _importeTomar = value; RaisePropertyChange("ImporteTomar"); }
        }
	}

	/// <summary>
	/// Lista de objetos TipoCuentaTesoreria
	/// </summary>
	public class ListaTipoCuentaTesoreria : System.Collections.ObjectModel.ObservableCollection<TipoCuentaTesoreria>
	{}
}
