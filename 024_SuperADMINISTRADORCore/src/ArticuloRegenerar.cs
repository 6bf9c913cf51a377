/*
 * Serializable article record used for regeneration, holding identity, its Linea and
 * CategoriaArticulo objects, and flags for identified cost and lot handling.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class ArticuloRegenerar
	{
		private long _id;

		[DataMember]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _clave;

		[DataMember]
		public string Clave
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

		private Linea _linea;

		[DataMember]
		public Linea Linea
		{
			get { return _linea; }
			set { _linea = value; }
		}

		private CategoriaArticulo _categoria;

		[DataMember]
		public CategoriaArticulo Categoria
		{
			get { return _categoria; }
			set { _categoria = value; }
		}

		/// <summary>
		/// Because this property has no [DataMember] inside a [DataContract] class, data-contract
		/// serialization skips it, and a deserialized instance reads false.
		/// </summary>
		private bool _manejoCostoIdentificado;

		public bool ManejoCostoIdentificado
		{
			get { return _manejoCostoIdentificado; }
			set { _manejoCostoIdentificado = value; }
		}

		private bool _manejoLotes;

		[DataMember]
		public bool ManejoLotes
		{
			get { return _manejoLotes; }
			set { _manejoLotes = value; }
		}
	}
}
