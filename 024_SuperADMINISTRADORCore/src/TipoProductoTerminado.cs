/*
 * Describes a finished-product type as Id, Clave, Nombre and Descripcion, each a DataMember, so
 * all four are written and read by DataContractSerializer; nothing is validated, so empty or null
 * text is kept as given.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class TipoProductoTerminado
	{
		private int _id;
		private int _clave;
		private string _nombre;
		private string _descripcion;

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
		public int Clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				this._clave = value;
			}
		}

		[DataMember]
		public string Nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				this._nombre = value;
			}
		}

		[DataMember]
		public string Descripcion
		{
			get
			{
				return this._descripcion;
			}
			set
			{
				this._descripcion = value;
			}
		}
	}
}
