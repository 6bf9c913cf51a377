/*
 * Describes a named set of columns for a generic search, identified by Id and Clave, with the
 * columns kept as one Columnas string. All four setters store the value first and then call
 * RaisePropertyChange with the property's own name. ListaBusquedaGenericaColumnas is an
 * ObservableCollection of these entries.
 */
namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// NombreBackup : 05112012_1;
	/// Description: Objeto que representa el objeto BusquedaGenericaColumnas
	/// </summary>
	public class BusquedaGenericaColumnas : PropertyChange
	{
		#region Variables locales
		private int _id;
		private int _clave;
		private string _nombre;
		private string _columnas;
		#endregion

		#region Propiedades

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

        /// <summary>
        /// Columnas is a single string. Nothing here splits or validates it, so its format is set
        /// by the code that fills and reads it.
        /// </summary>
        public string Columnas
        {
            get { return _columnas; }
            set
            {
                _columnas = value;
                RaisePropertyChange("Columnas");
            }
        }
		#endregion
    }

    /// <summary>
    /// Class usada para serializar y deserializar del XML
    /// </summary>
    public class ListaBusquedaGenericaColumnas : System.Collections.ObjectModel.ObservableCollection<BusquedaGenericaColumnas>
    {

    }
}
