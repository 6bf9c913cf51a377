/*
 * Carries one production booking as a serializable record. The client, seller, vehicle and pluma
 * each appear as an Id, Clave and Nombre triple. Beside them sit a time range, a date, a status, a
 * production series and folio, two free-text notes, a column number and a pumpable flag. Every
 * property passes straight through to its backing field with no checks. ListaApartadoProduccion
 * gathers bookings in an observable collection.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// With DataContract, only DataMember-marked members are serialized; all twenty-three
	/// properties here are marked, so any property added later needs DataMember too or it will not
	/// travel.
	/// </summary>
	[DataContract]
	public class ApartadoProduccion
	{
		private int _id;
		private int _clienteId;
		/// <summary>
		/// Each Id, Clave and Nombre triple is set independently; nothing here keeps the three
		/// values consistent with one another.
		/// </summary>
		private int _clienteClave;
		private string _clienteNombre;
		private int _vendedorId;
		private int _vendedorClave;
		private string _vendedorNombre;
		private int _vehiculoId;
		private int _vehiculoClave;
		private string _vehiculoNombre;
		/// <summary>
		/// The hours and the date are strings, so nothing here parses, orders or validates them; a
		/// HoraDesde later than HoraHasta is accepted.
		/// </summary>
		private string _horaDesde;
		private string _horaHasta;
		private string _fecha;
		/// <summary>
		/// Estatus is a bare integer with no mapping in this class; callers decide what each value
		/// means.
		/// </summary>
		private int _estatus;
		private string _serieProduccion;
		/// <summary>
		/// The folio is a long, unlike the int identifiers, so it can hold values beyond the int
		/// range.
		/// </summary>
		private long _folioProduccion;
		private string _detalleVendedor;
		private string _detalleEncargado;
		private int _numeroColumna;
		private int _plumaId;
		private int _plumaClave;
		private string _plumaNombre;
		private bool _esBombeable;

		[DataMember]
		public int PlumaId { get { return _plumaId; } set { _plumaId = value; } }

		[DataMember]
		public int PlumaClave { get { return _plumaClave; } set { _plumaClave = value; } }

		[DataMember]
		public string PlumaNombre { get { return _plumaNombre; } set { _plumaNombre = value; } }

		[DataMember]
		public bool EsBombeable { get { return _esBombeable; } set { _esBombeable = value; } }

		[DataMember]
		public int NumeroColumna { get { return _numeroColumna; } set { _numeroColumna = value; } }

		[DataMember]
		public string SerieProduccion { get { return _serieProduccion; } set { _serieProduccion = value; } }

		[DataMember]
		public long FolioProduccion { get { return _folioProduccion; } set { _folioProduccion = value; } }
		
		[DataMember]
		public string DetalleVendedor { get { return _detalleVendedor; } set { _detalleVendedor = value; } }

		[DataMember]
		public string DetalleEncargado { get { return _detalleEncargado; } set { _detalleEncargado = value; } }

		[DataMember]
		public int Id { get { return _id; } set { _id = value; } }

		[DataMember]
		public int ClienteId { get { return _clienteId; } set { _clienteId = value; } }

		[DataMember]
		public int ClienteClave { get { return _clienteClave; } set { _clienteClave = value; } }

		[DataMember]
		public string ClienteNombre { get { return _clienteNombre; } set { _clienteNombre = value; } }

		[DataMember]
		public int VendedorId { get { return _vendedorId; } set { _vendedorId = value; } }

		[DataMember]
		public int VendedorClave { get { return _vendedorClave; } set { _vendedorClave = value; } }

		[DataMember]
		public string VendedorNombre { get { return _vendedorNombre; } set { _vendedorNombre = value; } }

		[DataMember]
		public int VehiculoId { get { return _vehiculoId; } set { _vehiculoId = value; } }

		[DataMember]
		public int VehiculoClave { get { return _vehiculoClave; } set { _vehiculoClave = value; } }

		[DataMember]
		public string VehiculoNombre { get { return _vehiculoNombre; } set { _vehiculoNombre = value; } }

		[DataMember]
		public string HoraDesde { get { return _horaDesde; } set { _horaDesde = value; } }

		[DataMember]
		public string HoraHasta { get { return _horaHasta; } set { _horaHasta = value; } }

		[DataMember]
		public string Fecha { get { return _fecha; } set { _fecha = value; } }

		[DataMember]
		public int Estatus { get { return _estatus; } set { _estatus = value; } }
	}

	/// <summary>
	/// Subclasses ObservableCollection so bound views see additions and removals; it adds no
	/// members of its own.
	/// </summary>
	public class ListaApartadoProduccion : ObservableCollection<ApartadoProduccion>
	{
	}
}
