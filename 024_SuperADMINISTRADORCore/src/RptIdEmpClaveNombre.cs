/*
 * Report row holding a company clave and name plus a record's clave and name. Description
 * attributes attach a text string to three properties, and NombreEmpresa has none.
 */
using System.ComponentModel;

namespace SuperADMINISTRADOR.Core
{
	public class RptIdEmpClaveNombre
	{
		private string _clave;

		[System.ComponentModel.Description("Emp@0@false@0@4|3")]
		public string ClaveEmpresa
		{
			get { return _claveEmpresa; }
			set { _claveEmpresa = value; }
		}

		private string _nombreEmpresa;

		public string NombreEmpresa
		{
			get { return _nombreEmpresa; }
			set { _nombreEmpresa = value; }
		}

		[System.ComponentModel.Description("Clave@0@true@2|3")]
		public string Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}

		private string _nombre;

		[System.ComponentModel.Description("Nombre@0@true@3|74")]
		public string Nombre
		{
			get { return _nombre; }
			set { _nombre = value; }
		}
		/// <summary>
		/// Backing field for ClaveEmpresa; declaring it after the properties does not change how it
		/// works.
		/// </summary>
		private string _claveEmpresa;
	}
}
