/*
 * Plain holder of an integer Id, an integer Clave and a Nombre string, with no data-contract
 * attributes.
 */
namespace SuperADMINISTRADOR.Core
{
	public class AgrupadorArticulo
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

	/// <summary>
	/// ObservableCollection raises change notifications on add and remove, so bound views refresh;
	/// this subclass adds no members.
	/// </summary>
	public class ListaAgrupadorArticulo : System.Collections.ObjectModel.ObservableCollection<AgrupadorArticulo>
	{
	}
}
