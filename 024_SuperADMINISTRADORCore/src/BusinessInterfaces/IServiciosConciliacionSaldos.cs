using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConciliacionSaldos
    /// </summary>
	public interface IServiciosConciliacionSaldos : IGenericServices<ConciliacionSaldos, int>
    {
        /// <summary>
        /// Takes an entity as the search criteria and returns the matching balances.
        /// </summary>
        ConciliacionSaldos BuscarSaldos(ConciliacionSaldos entity);
    }
}
