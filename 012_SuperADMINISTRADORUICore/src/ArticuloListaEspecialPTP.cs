/*
 * Defines a list entry with Id, Clave and Nombre, and an ObservableCollection that holds such
 * entries. The Clave and Nombre setters store the value and then call RaisePropertyChange with
 * their own name. The Id setter only stores the value and raises nothing.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// NombreBackup  : 24_enero_2013_1.0
	/// Description: Objeto que representa el objeto ArticuloListaEspecialPTP
	/// </summary>
	public class ArticuloListaEspecialPTP : PropertyChange
	{
		#region Variables locales
		private int _id; 
		private int _clave;
		private string _nombre;
		#endregion

		#region Propiedades

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;                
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
		#endregion
    }

    public class ListaArticuloListaEspecialPTP : ObservableCollection<ArticuloListaEspecialPTP>
    {
    }
}
