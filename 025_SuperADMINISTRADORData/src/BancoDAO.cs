using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: BancoDAO 
	/// Descripción: Interfaz para las operaciones del Banco 
	/// </summary>
	public class BancoDAO : GenericNHibernateDAO<Banco, int>, IBancoDAO
	{
	
		/// <summary>
		/// Banks use only the inherited generic operations.
		/// </summary>
		public BancoDAO(string sf) : base(sf){ }
	}
}
