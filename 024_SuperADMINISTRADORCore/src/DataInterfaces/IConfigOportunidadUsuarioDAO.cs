/*
 * Declares data access for ConfigOportunidadUsuario, adding a deletion of configuration by int
 * user id.
 */
namespace SuperADMINISTRADOR.Core.DataInterfaces
{
	using VelleLio.Infraestructure.Core.DataInterfaces;

	public interface IConfigOportunidadUsuarioDAO : IGenericDAO<ConfigOportunidadUsuario, int>
	{
		void BorrarConfiguracionPorUsuario(int idUsuario);
	}
}
