/*
 * Declares data access for DestinoForaneo, adding a lookup by company and branch and a detail
 * deletion that takes the entity.
 */
namespace SuperADMINISTRADOR.Core.DataInterfaces
{
	#region

	using VelleLio.Infraestructure.Core.DataInterfaces;

	#endregion

	public interface IDestinoForaneoDAO : IGenericDAO<DestinoForaneo, int>
	{
		DestinoForaneo BuscarDestinoForaneo(int idEmpresa, int idSucursal);
		void EliminarDetalles(DestinoForaneo entity);
	}
}
