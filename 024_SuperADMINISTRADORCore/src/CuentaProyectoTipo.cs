/*
 * Describes a project account type as Id, Clave and Nombre, each a DataMember, so all three are
 * written and read by DataContractSerializer; the empty constructor leaves them at 0, 0 and null.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class CuentaProyectoTipo
	{
		private int _id;
		private int _clave;
		private string _nombre;

		public CuentaProyectoTipo()
		{
		}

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
	}
}
