using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: TipoClaseIvaDAO 
	/// Descripción: Interfaz para las operaciones del TipoClaseIva 
	/// </summary>
	public class TipoClaseIvaDAO : GenericNHibernateDAO<TipoClaseIva, int>, ITipoClaseIvaDAO
	{
	
		/// <summary>
		/// VAT classes use only the generic base operations.
		/// </summary>
		public TipoClaseIvaDAO(string sf) : base(sf){ }
	}
}
