/*
 * Serializable link between a client and an article, scoped to a company and branch and carrying
 * its own Id and Clave. ListaArticuloCliente is an observable collection of these links for
 * change-notifying lists.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class ArticuloCliente
	{
		public ArticuloCliente()
		{ }

		private long _id;
		[DataMember]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Holds the whole Cliente object rather than an id, so serializing a link also serializes
		/// the client's data.
		/// </summary>
		private Cliente _cliente;
		[DataMember]
		public Cliente Cliente
		{
			get { return _cliente; }
			set { _cliente = value; }
		}

		private EmpresaDTO _empresa;
		[DataMember]
		public EmpresaDTO Empresa
		{
			get { return _empresa; }
			set { _empresa = value; }
		}

		private SucursalDTO _sucursal;
		[DataMember]
		public SucursalDTO Sucursal
		{
			get { return _sucursal; }
			set { _sucursal = value; }
		}

		/// <summary>
		/// The article is an ArticuloServicio object, so its data is serialized with each link.
		/// </summary>
		private ArticuloServicio _articulo;
		[DataMember]
		public ArticuloServicio Articulo
		{
			get { return _articulo; }
			set { _articulo = value; }
		}

		private string _clave;
		[DataMember]
		public string Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}
	}

	public class ListaArticuloCliente : ObservableCollection<ArticuloCliente>
	{
		public ListaArticuloCliente()
			: base()
		{ }
	}
}
