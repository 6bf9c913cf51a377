/*
 * Plain holder for Id, Clave and Nombre with no serialization attributes or validation; Nombre is
 * backed by the field nombre, without the usual underscore.
 */
namespace SuperADMINISTRADOR.Core
{
	public class PolizaTomarCuentaDe
	{
		private int _id;
		private int _clave;
		private string nombre;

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
				return this.nombre;
			}
			set
			{
				this.nombre = value;
			}
		}
	}
}
