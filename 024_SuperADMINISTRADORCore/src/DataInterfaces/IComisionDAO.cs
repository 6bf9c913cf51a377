/*
 * Declares data access for Comision, adding a detail deletion that takes only the int comision id.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
	public interface IComisionDAO : IGenericDAO<Comision, int>
	{
		void EliminarDetalles(int idComision);
	}
}
