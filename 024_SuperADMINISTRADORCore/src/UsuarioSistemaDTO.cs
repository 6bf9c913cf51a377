/*
 * Serializable user record with an integer Id, a Nombre and an Ip string, each a plain DataMember
 * pass-through; Ip is stored as unchecked text.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract()]
	public class UsuarioSistemaDTO
	{
		private int _id;
		private string _nombre;
		private string _ip;

		[DataMember()]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		[DataMember()]
		public string Nombre
		{
			get { return _nombre; }
			set { _nombre = value; }
		}

		[DataMember()]
		public string Ip
		{
			get { return _ip; }
			set { _ip = value; }
		}
	}
}
