using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
	/// Objeto de configuración de tipo de documento rel - con PAC
	/// Creado: 24-Ene-13
	/// </summary>
	public class TipoDocumento : PropertyChange
	{
        private int _id;
        private int _clave;
        private string _nombre;
		
		/// <summary>
		/// Id
		/// </summary>
		[DataMember()]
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
	}

	/// <summary>
	/// Lista de objetos TipoDocumento
	/// </summary>
    public class ListaTipoDocumento : System.Collections.ObjectModel.ObservableCollection<TipoDocumento>
	{}
}
