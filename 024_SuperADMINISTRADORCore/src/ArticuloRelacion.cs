/*
 * Serializable article relation holding identity, the owning company and branch objects, and an
 * accounting-policy account string.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class ArticuloRelacion
	{
		private long _id;

		[DataMember]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _clave;

		[DataMember]
		public string Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}

		private string _nombre;

		[DataMember]
		public string Nombre
		{
			get { return _nombre; }
			set { _nombre = value; }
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
		/// Because this property has no [DataMember] inside a [DataContract] class, data-contract
		/// serialization leaves it out, and a deserialized instance reads null.
		/// </summary>
		private string _cuentaContablePoliza;

		public string CuentaContablePoliza
		{
			get { return _cuentaContablePoliza; }
			set { _cuentaContablePoliza = value; }
		}
	}
}
