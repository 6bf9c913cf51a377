/*
 * Describes a month entry as Id, Clave and Nombre, all DataMembers.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class Mes
	{
		private int _id;
		private int _clave;
		private string _nombre;

		public Mes()
		{
		}

		/// <summary>
		/// Sets only Id; Clave stays 0 and Nombre null, so callers that need them must assign them
		/// afterward.
		/// </summary>
		public Mes(int id)
		{
			this.Id = id;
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
