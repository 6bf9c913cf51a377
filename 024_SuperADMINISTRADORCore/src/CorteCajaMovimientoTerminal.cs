/*
 * Holds one payment movement within a cash cut: the terminal, bank, account, payment method, card
 * type, amount, batch number and reference, all as plain settable properties. Every property
 * marked DataMember goes through DataContractSerializer. CorteCaja, BancoNombre and ClaveUsuario
 * are not marked, so a deserialized instance has CorteCaja null. The two read-only properties
 * build display text from the linked Banco and CorteCaja objects.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class CorteCajaMovimientoTerminal
	{
		private bool _tieneComplemento;
		private bool _confirmado;
		private TipoComprobanteVentaDTO _tipoComprobante;
		private SerieFolioDocumentoDTO _serie;
		private long _folio;
		private int _id;
		private string _numeroLote;
		private string _referencia;
		private long idDatosTerminalVenta;
		private bool _automatico;
		private TerminalBancaria _terminal;
		private Banco _banco;
		private CuentaBancaria _cuentaBancaria;
		private MetodoPagoIngreso _metodoPago;
		private decimal _importe;
		private int _tipo;
		private CorteCajaGeneral _corteCaja;
		private TipoTarjeta _tipoTarjeta;

		[DataMember]
		public bool TieneComplemento
		{
			get
			{
				return this._tieneComplemento;
			}
			set
			{
				this._tieneComplemento = value;
			}
		}

		[DataMember]
		public virtual bool Confirmado
		{
			get
			{
				return this._confirmado;
			}
			set
			{
				this._confirmado = value;
			}
		}

		[DataMember]
		public virtual TipoComprobanteVentaDTO TipoComprobante
		{
			get
			{
				return this._tipoComprobante;
			}
			set
			{
				this._tipoComprobante = value;
			}
		}

		[DataMember]
		public virtual SerieFolioDocumentoDTO Serie
		{
			get
			{
				return this._serie;
			}
			set
			{
				this._serie = value;
			}
		}

		[DataMember]
		public virtual long Folio
		{
			get
			{
				return this._folio;
			}
			set
			{
				this._folio = value;
			}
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
		public string NumeroLote
		{
			get
			{
				return this._numeroLote;
			}
			set
			{
				this._numeroLote = value;
			}
		}

		[DataMember]
		public string Referencia
		{
			get
			{
				return this._referencia;
			}
			set
			{
				this._referencia = value;
			}
		}

		[DataMember]
		public long IdDatosTerminalVenta
		{
			get
			{
				return this.idDatosTerminalVenta;
			}
			set
			{
				this.idDatosTerminalVenta = value;
			}
		}

		[DataMember]
		public bool Automatico
		{
			get
			{
				return this._automatico;
			}
			set
			{
				this._automatico = value;
			}
		}

		[DataMember]
		public TerminalBancaria Terminal
		{
			get
			{
				return this._terminal;
			}
			set
			{
				this._terminal = value;
			}
		}

		[DataMember]
		public Banco Banco
		{
			get
			{
				return this._banco;
			}
			set
			{
				this._banco = value;
			}
		}

		[DataMember]
		public CuentaBancaria CuentaBancaria
		{
			get
			{
				return this._cuentaBancaria;
			}
			set
			{
				this._cuentaBancaria = value;
			}
		}

		[DataMember]
		public MetodoPagoIngreso MetodoPago
		{
			get
			{
				return this._metodoPago;
			}
			set
			{
				this._metodoPago = value;
			}
		}

		[DataMember]
		public decimal Importe
		{
			get
			{
				return this._importe;
			}
			set
			{
				this._importe = value;
			}
		}

		[DataMember]
		public int Tipo
		{
			get
			{
				return this._tipo;
			}
			set
			{
				this._tipo = value;
			}
		}

		/// <summary>
		/// Returns an empty string when Banco is null, so a missing bank never yields null here; a
		/// set Banco whose Nombre is null still yields null.
		/// </summary>
		public string BancoNombre
		{
			get
			{
				if (this.Banco != null)
					return this.Banco.Nombre;
				return "";
			}
		}

		/// <summary>
		/// Walks from CorteCaja to its Cajero to Clave with no null checks. It throws
		/// NullReferenceException unless both CorteCaja and Cajero are set, and after
		/// deserialization they are not.
		/// </summary>
		public string ClaveUsuario
		{
			get
			{
				return this.CorteCaja.Cajero.Clave.ToString();
			}
		}

		public CorteCajaGeneral CorteCaja
		{
			get
			{
				return this._corteCaja;
			}
			set
			{
				this._corteCaja = value;
			}
		}

		[DataMember]
		public TipoTarjeta TipoTarjeta
		{
			get
			{
				return this._tipoTarjeta;
			}
			set
			{
				this._tipoTarjeta = value;
			}
		}
	}
}
