using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: AnticipoMigradoDAO 
	/// Descripción: Interfaz para las operaciones del AnticipoMigrado 
	/// </summary>
	public class AnticipoMigradoDAO : GenericNHibernateDAO<AnticipoMigrado, int>, IAnticipoMigradoDAO
	{
	
		/// <summary>
		/// Migrated advances are handled only by the generic base operations.
		/// </summary>
		public AnticipoMigradoDAO(string sf) : base(sf){ }
	}
}
