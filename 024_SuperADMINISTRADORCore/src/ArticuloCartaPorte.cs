/*
 * Holds an article as used on a transport document: its Id, Clave and Nombre, the owning company
 * and branch, whether it uses an additional description, its first unit of measure and its article
 * type. Every property is a DataMember, so data-contract serialization carries the nested company,
 * branch, unit and type objects along with the article itself.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class ArticuloCartaPorte
	{
		private long _id;
		
		[DataMember]
		public long Id{
			get{ return _id; }
			set{ _id = value; }
		}

		private string _clave;
		
		[DataMember]
		public string Clave{
			get{ return _clave; }
			set{ _clave = value; }
		}
		
		private string _nombre;
		
		[DataMember]
		public string Nombre{
			get{ return _nombre; }
			set{ _nombre = value; }
		}
		
		private EmpresaDTO _empresa;
		
		[DataMember]
		public EmpresaDTO Empresa{
			get{ return _empresa; }
			set{ _empresa = value; }
		}
		
		private SucursalDTO _sucursal;
		
		[DataMember]
		public SucursalDTO Sucursal{
			get{ return _sucursal; }
			set{ _sucursal = value; }
		}
		
		/// <summary>
		/// Defaults to false when it is never set or is absent from the serialized data.
		/// </summary>
		private bool _manejoDescripcionAdicional;
		
		[DataMember]
		public bool ManejoDescripcionAdicional{
			get{ return _manejoDescripcionAdicional; }
			set{ _manejoDescripcionAdicional = value; }
		}
		
		private UnidadMedida _unidadMedidaUno;
		
		[DataMember]
		public UnidadMedida UnidadMedidaUno{
			get{ return _unidadMedidaUno; }
			set{ _unidadMedidaUno = value; }
		}
		
		private TipoArticulo _tipoArticulo;
		
		[DataMember]
		public TipoArticulo TipoArticulo{
			get{ return _tipoArticulo; }
			set{ _tipoArticulo = value; }
		}
	}
}
