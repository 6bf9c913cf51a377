using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: ClienteZonaDAO 
	/// Descripción: Interfaz para las operaciones del ClienteZona 
	/// </summary>
	public class ClienteZonaDAO : GenericNHibernateDAO<ClienteZona, int>, IClienteZonaDAO
	{
	
		/// <summary>
		/// Customer zones use only the generic base operations.
		/// </summary>
		public ClienteZonaDAO(string sf) : base(sf){ }
	}
}
