/*
 * Holds a recipient's Id, Clave, Nombre, Rfc and Direccion as plain get/set properties with no
 * validation, so an Rfc of any length or format, or null, is stored exactly as given.
 */
namespace SuperADMINISTRADOR.Core
{
	public class Destinatario
	{
		private int _id;
		private int _clave;
		private string _nombre;
		private string _rfc;
		private Direccion _direccion;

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

		public string Rfc
		{
			get
			{
				return this._rfc;
			}
			set
			{
				this._rfc = value;
			}
		}

		public Direccion Direccion
		{
			get
			{
				return this._direccion;
			}
			set
			{
				this._direccion = value;
			}
		}
	}
}
