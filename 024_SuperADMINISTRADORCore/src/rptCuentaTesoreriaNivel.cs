/*
 * Flattens a treasury account into one report row. Company, branch, account type, currency, bank
 * and user appear as separate Clave and Nombre values rather than object references, alongside a
 * print line, name, comment and dates. It has no logic or serialization attributes, so it only
 * carries values its caller assigns.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
	public class rptCuentaTesoreriaNivel
	{
		/// <summary>
		/// Id is a long while every other key here is an int, so Id accepts values above
		/// int.MaxValue but no Clave does.
		/// </summary>
		private long id;
		private int _empresaClave;
		private string _empresaNombre;
		private int _sucursalClave;
		private string _sucursalNombre;
		/// <summary>
		/// LineaImpresion is kept as a single text value; no formatting or padding happens here.
		/// </summary>
		private string _lineaImpresion;
		private string _nombre;
		private int _tipoCuentaClave;
		private string _tipoCuentaNombre;
		private int _monedaClave;
		private string _monedaNombre;
		/// <summary>
		/// A row with no bank can only show BancoClave 0 and a null BancoNombre, since an int
		/// cannot be null.
		/// </summary>
		private int _bancoClave;
		private string _bancoNombre;
		/// <summary>
		/// Alta, Cambio and Baja are nullable, so null means that event has no date; they are never
		/// ordered or checked against each other.
		/// </summary>
		private DateTime? alta;
		private DateTime? cambio;
		private DateTime? baja;
		private string _comentario;
		/// <summary>
		/// UsuarioClave and UsuarioNombre are independent; nothing checks that they describe the
		/// same user.
		/// </summary>
		private int _usuarioClave;
		private string _usuarioNombre;

		public long Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public int EmpresaClave
		{
			get
			{
				return this._empresaClave;
			}
			set
			{
				this._empresaClave = value;
			}
		}

		public string EmpresaNombre
		{
			get
			{
				return this._empresaNombre;
			}
			set
			{
				this._empresaNombre = value;
			}
		}

		public int SucursalClave
		{
			get
			{
				return this._sucursalClave;
			}
			set
			{
				this._sucursalClave = value;
			}
		}

		public string SucursalNombre
		{
			get
			{
				return this._sucursalNombre;
			}
			set
			{
				this._sucursalNombre = value;
			}
		}

		public string LineaImpresion
		{
			get
			{
				return this._lineaImpresion;
			}
			set
			{
				this._lineaImpresion = value;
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

		public int TipoCuentaClave
		{
			get
			{
				return this._tipoCuentaClave;
			}
			set
			{
				this._tipoCuentaClave = value;
			}
		}

		public string TipoCuentaNombre
		{
			get
			{
				return this._tipoCuentaNombre;
			}
			set
			{
				this._tipoCuentaNombre = value;
			}
		}

		public int MonedaClave
		{
			get
			{
				return this._monedaClave;
			}
			set
			{
				this._monedaClave = value;
			}
		}

		public string MonedaNombre
		{
			get
			{
				return this._monedaNombre;
			}
			set
			{
				this._monedaNombre = value;
			}
		}

		public int BancoClave
		{
			get
			{
				return this._bancoClave;
			}
			set
			{
				this._bancoClave = value;
			}
		}

		public string BancoNombre
		{
			get
			{
				return this._bancoNombre;
			}
			set
			{
				this._bancoNombre = value;
			}
		}

		public DateTime? Alta
		{
			get
			{
				return this.alta;
			}
			set
			{
				this.alta = value;
			}
		}

		public DateTime? Cambio
		{
			get
			{
				return this.cambio;
			}
			set
			{
				this.cambio = value;
			}
		}

		public DateTime? Baja
		{
			get
			{
				return this.baja;
			}
			set
			{
				this.baja = value;
			}
		}

		public string Comentario
		{
			get
			{
				return this._comentario;
			}
			set
			{
				this._comentario = value;
			}
		}

		public int UsuarioClave
		{
			get
			{
				return this._usuarioClave;
			}
			set
			{
				this._usuarioClave = value;
			}
		}

		public string UsuarioNombre
		{
			get
			{
				return this._usuarioNombre;
			}
			set
			{
				this._usuarioNombre = value;
			}
		}
	}
}
