/*
 * Carries a set of export options as a data contract. Each of the twelve public properties is
 * marked DataMember, so DataContractSerializer writes and reads those properties, while the
 * unmarked backing fields take no direct part. The class only stores values and applies none of
 * the filters, groupings or limits its names describe.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// With DataContract, only members marked DataMember are serialized, so a new property needs
	/// the attribute to be carried.
	/// </summary>
	[DataContract()]
	public class VentasExcelUI
	{
		//Atributos
		private string _where;
		private bool _incluirExtras;
		/// <summary>
		/// Unset options default to false, 0 or null, and the three Agrupar flags are independent,
		/// so more than one may be true at once.
		/// </summary>
		private bool _agruparPorArticulo;
		private bool _agruparPorCliente;
		private bool _agruparPorComprobante;
		private bool _especial;
		private bool _esParaCSV;
		private bool _monedaNacional;
		/// <summary>
		/// No check keeps these counts positive; 0 or a negative value is simply stored.
		/// </summary>
		private int _topArticulos;
		private int _topClientes;
		private string _filtroLineas;
		private bool _restarNC;

		//Constructor
		public VentasExcelUI()
		{

		}

		//Propiedades
		[DataMember()]
		public string Where
		{
			get { return _where; }
			set { _where = value; }
		}

		[DataMember()]
		public bool IncluirExtras
		{
			get { return _incluirExtras; }
			set { _incluirExtras = value; }
		}

		[DataMember()]
		public bool AgruparPorArticulo
		{
			get { return _agruparPorArticulo; }
			set { _agruparPorArticulo = value; }
		}

		[DataMember()]
		public bool AgruparPorCliente
		{
			get { return _agruparPorCliente; }
			set { _agruparPorCliente = value; }
		}

		[DataMember()]
		public bool AgruparPorComprobante
		{
			get { return _agruparPorComprobante; }
			set { _agruparPorComprobante = value; }
		}

		[DataMember()]
		public bool Especial
		{
			get { return _especial; }
			set { _especial = value; }
		}

		[DataMember()]
		public bool EsParaCSV
		{
			get { return _esParaCSV; }
			set { _esParaCSV = value; }
		}

		[DataMember()]
		public bool MonedaNacional
		{
			get { return _monedaNacional; }
			set { _monedaNacional = value; }
		}

		[DataMember()]
		public int TopArticulos
		{
			get { return _topArticulos; }
			set { _topArticulos = value; }
		}

		[DataMember()]
		public int TopClientes
		{
			get { return _topClientes; }
			set { _topClientes = value; }
		}

		[DataMember()]
		public string FiltroLineas
		{
			get { return _filtroLineas; }
			set { _filtroLineas = value; }
		}

		[DataMember()]
		public bool RestarNC
		{
			get { return _restarNC; }
			set { _restarNC = value; }
		}
	}

	/// <summary>
	/// Raises CollectionChanged when items are added or removed, but VentasExcelUI does not
	/// implement INotifyPropertyChanged, so editing a property of an item already in the list
	/// raises no notification.
	/// </summary>
	public class ListaVentasExcelUI : ObservableCollection<VentasExcelUI>
	{
		public ListaVentasExcelUI()
		{
		}
	}
}
