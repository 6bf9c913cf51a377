/*
 * Defines a serializable area or department record with numeric Id and Clave and a Nombre, plus a
 * list type that raises change notifications when items are added or removed.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
    public class AreaDepartamento
    {
		private int _id;

		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _clave;

		[DataMember]
		public int Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}

		private string _nombre;

		[DataMember]
		public string Nombre
		{
			get { return _nombre; }
			set { _nombre = value; }
		}

		/// <summary>
		/// Sets only Id; Clave stays 0 and Nombre stays null until assigned.
		/// </summary>
		public AreaDepartamento(int id)
		{
			this.Id = id;
		}

		public AreaDepartamento(){ }
	}

	public class ListaAreaDepartamento : ObservableCollection<AreaDepartamento>
	{
		public ListaAreaDepartamento()
			: base()
		{ }
	}
}
