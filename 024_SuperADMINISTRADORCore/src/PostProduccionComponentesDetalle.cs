/*
 * Describes one component line of a post-production. It holds the article, inventory account,
 * entry/exit concept, quantity, unit cost, cost amount, order, observations, chosen lots,
 * identified articles and cancellation state. Every property except the PostProduccion owner is a
 * DataMember, so a deserialized line arrives without its owner. Nothing here computes one value
 * from another or keeps related fields in step.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class PostProduccionComponentesDetalle
	{
		private int _id;
		private int _folio;
		private PostProduccionDTO _postProduccion;
		/// <summary>
		/// Fecha and Hora are separate non-nullable DateTime values; both default to
		/// DateTime.MinValue, and the class never merges them.
		/// </summary>
		private DateTime _fecha;
		private DateTime _hora;
		private ArticuloDTO _articuloServicio;
		private CuentaInventario _cuentaInventario;
		private ConceptoEntradaSalida _conceptoEntradaSalida;
		private decimal _cantidad;
		private decimal _costoUnitario;
		/// <summary>
		/// ImporteCosto is stored, not computed: with Cantidad 3 and CostoUnitario 10 it still
		/// holds whatever was assigned, not necessarily 30.
		/// </summary>
		private decimal _importeCosto;
		private int _orden;
		/// <summary>
		/// CantidadEquivalente is a separate stored decimal; this class applies no conversion from
		/// Cantidad.
		/// </summary>
		private decimal _cantidadEquivalente;
		private string _observaciones;
		/// <summary>
		/// The two lot strings and ListaLotesdeInventario are independent: changing the list does
		/// not rewrite IdLotesSeleccionados or LotesSeleccionados, so callers must keep them
		/// consistent.
		/// </summary>
		private string _idLotesSeleccionados;
		private string _lotesSeleccionados;
		/// <summary>
		/// Nullable, so null means no cancellation date has been set; no other field in this class
		/// marks a line as cancelled.
		/// </summary>
		private DateTime? _fechaCancelada;
		/// <summary>
		/// Actualizado is a plain flag; no setter in this class sets or clears it.
		/// </summary>
		private bool _actualizado;
		private ListaLotesdeInventario _listaLotesdeInventario;
		private ListaArticuloIdentificado _listaArticulosIdentificados;

		public PostProduccionComponentesDetalle()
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
		public int Folio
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

		/// <summary>
		/// No DataMember here, so DataContractSerializer skips the owner link and it is null after
		/// deserialization.
		/// </summary>
		public PostProduccionDTO PostProduccion
		{
			get
			{
				return this._postProduccion;
			}
			set
			{
				this._postProduccion = value;
			}
		}

		[DataMember]
		public DateTime Fecha
		{
			get
			{
				return this._fecha;
			}
			set
			{
				this._fecha = value;
			}
		}

		[DataMember]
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

		[DataMember]
		public ArticuloDTO ArticuloServicio
		{
			get
			{
				return this._articuloServicio;
			}
			set
			{
				this._articuloServicio = value;
			}
		}

		[DataMember]
		public CuentaInventario CuentaInventario
		{
			get
			{
				return this._cuentaInventario;
			}
			set
			{
				this._cuentaInventario = value;
			}
		}

		[DataMember]
		public ConceptoEntradaSalida ConceptoEntradaSalida
		{
			get
			{
				return this._conceptoEntradaSalida;
			}
			set
			{
				this._conceptoEntradaSalida = value;
			}
		}

		[DataMember]
		public decimal Cantidad
		{
			get
			{
				return this._cantidad;
			}
			set
			{
				this._cantidad = value;
			}
		}

		[DataMember]
		public decimal CostoUnitario
		{
			get
			{
				return this._costoUnitario;
			}
			set
			{
				this._costoUnitario = value;
			}
		}

		[DataMember]
		public decimal ImporteCosto
		{
			get
			{
				return this._importeCosto;
			}
			set
			{
				this._importeCosto = value;
			}
		}

		[DataMember]
		public int Orden
		{
			get
			{
				return this._orden;
			}
			set
			{
				this._orden = value;
			}
		}

		[DataMember]
		public decimal CantidadEquivalente
		{
			get
			{
				return this._cantidadEquivalente;
			}
			set
			{
				this._cantidadEquivalente = value;
			}
		}

		[DataMember]
		public string Observaciones
		{
			get
			{
				return this._observaciones;
			}
			set
			{
				this._observaciones = value;
			}
		}

		[DataMember]
		public string IdLotesSeleccionados
		{
			get
			{
				return this._idLotesSeleccionados;
			}
			set
			{
				this._idLotesSeleccionados = value;
			}
		}

		[DataMember]
		public string LotesSeleccionados
		{
			get
			{
				return this._lotesSeleccionados;
			}
			set
			{
				this._lotesSeleccionados = value;
			}
		}

		[DataMember]
		public DateTime? FechaCancelada
		{
			get
			{
				return this._fechaCancelada;
			}
			set
			{
				this._fechaCancelada = value;
			}
		}

		[DataMember]
		public bool Actualizado
		{
			get
			{
				return this._actualizado;
			}
			set
			{
				this._actualizado = value;
			}
		}

		[DataMember]
		public ListaLotesdeInventario ListaLotesdeInventario
		{
			get
			{
				return this._listaLotesdeInventario;
			}
			set
			{
				this._listaLotesdeInventario = value;
			}
		}

		[DataMember]
		public ListaArticuloIdentificado ListaArticulosIdentificados
		{
			get
			{
				return this._listaArticulosIdentificados;
			}
			set
			{
				this._listaArticulosIdentificados = value;
			}
		}
	}
}
