/*
 * Tractor record with an Id, a Clave and a Nombre, plus ListaTractor, an observable collection of
 * tractors.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class Tractor
	{
		#region" Atributos "

		private int _id;
		private int _clave;
		private string _nombre;
		#endregion
 
		#region" Propiedades "

		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		[DataMember]
		public int Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}

		[DataMember]
		public string Nombre
		{
			get { return _nombre; }
			set { _nombre = value; }
		}
		#endregion

		/// <summary>
		/// Sets only the Id, leaving Clave at 0 and Nombre null.
		/// </summary>
		public Tractor(int id)
		{
			_id = id;
		}

		public Tractor() { }
	}


	public class ListaTractor : ObservableCollection<Tractor>
    {
		public ListaTractor() {}
	}

}
