/*
 * Describes one user session: the user, the company and branch in session, client data such as Ip,
 * AppComputerId and VersionSAMovil, corporate and mobile flags, an online flag, times and a
 * message. It has no serialization attributes and no logic; every property stores exactly what is
 * assigned.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
	public class SesionUsuario
	{
		private long _id;
		private string _versionSAMovil;
		private bool _esCorporativo;
		/// <summary>
		/// EsCorporativo and EsMovil are independent flags, so both may be true at once.
		/// </summary>
		private bool _esMovil;
		private int _idUsuario;
		private string _nombreUsuario;
		private string _mensaje;
		private string _ip;
		private string _appComputerId;
		private string _claveAcceso;
		/// <summary>
		/// Hora is a DateTime while HoraInicioSesion is text; neither is derived from the other.
		/// </summary>
		private DateTime _hora;
		private string horaInicioSesion;
		/// <summary>
		/// EnLinea is stored independently of HoraFin, so setting HoraFin does not mark the session
		/// offline.
		/// </summary>
		private bool _enLinea;
		private EmpresaSesion _empresa;
		private SucursalSesion _sucursal;
		/// <summary>
		/// Nullable, so null means no end time has been recorded.
		/// </summary>
		private DateTime? _horaFin;

		public long Id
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

		public string VersionSAMovil
		{
			get
			{
				return this._versionSAMovil;
			}
			set
			{
				this._versionSAMovil = value;
			}
		}

		public bool EsCorporativo
		{
			get
			{
				return this._esCorporativo;
			}
			set
			{
				this._esCorporativo = value;
			}
		}

		public bool EsMovil
		{
			get
			{
				return this._esMovil;
			}
			set
			{
				this._esMovil = value;
			}
		}

		public int IdUsuario
		{
			get
			{
				return this._idUsuario;
			}
			set
			{
				this._idUsuario = value;
			}
		}

		public string NombreUsuario
		{
			get
			{
				return this._nombreUsuario;
			}
			set
			{
				this._nombreUsuario = value;
			}
		}

		public string Mensaje
		{
			get
			{
				return this._mensaje;
			}
			set
			{
				this._mensaje = value;
			}
		}

		public string Ip
		{
			get
			{
				return this._ip;
			}
			set
			{
				this._ip = value;
			}
		}

		public string AppComputerId
		{
			get
			{
				return this._appComputerId;
			}
			set
			{
				this._appComputerId = value;
			}
		}

		public string ClaveAcceso
		{
			get
			{
				return this._claveAcceso;
			}
			set
			{
				this._claveAcceso = value;
			}
		}

		public DateTime Hora
		{
			get
			{
				return this._hora;
			}
			set
			{
				this._hora = value;
			}
		}

		public string HoraInicioSesion
		{
			get
			{
				return this.horaInicioSesion;
			}
			set
			{
				this.horaInicioSesion = value;
			}
		}

		public bool EnLinea
		{
			get
			{
				return this._enLinea;
			}
			set
			{
				this._enLinea = value;
			}
		}

		public EmpresaSesion Empresa
		{
			get
			{
				return this._empresa;
			}
			set
			{
				this._empresa = value;
			}
		}

		public SucursalSesion Sucursal
		{
			get
			{
				return this._sucursal;
			}
			set
			{
				this._sucursal = value;
			}
		}

		public DateTime? HoraFin
		{
			get
			{
				return this._horaFin;
			}
			set
			{
				this._horaFin = value;
			}
		}
	}
}
