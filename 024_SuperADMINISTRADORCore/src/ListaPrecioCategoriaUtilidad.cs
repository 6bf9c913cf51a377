/*
 * Links an article category to a price list, with a Utilidad value kept as text; no parsing
 * happens here.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class ListaPrecioCategoriaUtilidad
	{
		private int _id;
		private CategoriaArticulo _categoria;
		private string _utilidad;
		private ListaDePrecio _listaPrecio;

		[DataMember]
		public int Id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		[DataMember]
		public CategoriaArticulo Categoria
		{
			get
			{
				return this._categoria;
			}
			set
			{
				this._categoria = value;
			}
		}

		[DataMember]
		public string Utilidad
		{
			get
			{
				return this._utilidad;
			}
			set
			{
				this._utilidad = value;
			}
		}

		/// <summary>
		/// Not a DataMember, so DataContractSerializer drops the price-list link and it is null
		/// after deserialization.
		/// </summary>
		public ListaDePrecio ListaPrecio
		{
			get
			{
				return this._listaPrecio;
			}
			set
			{
				this._listaPrecio = value;
			}
		}
	}
}
