using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCargoAbonoCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCargoAbonoCuentaPorCobrar : IGenericServices<TipoCargoAbonoCuentaPorCobrar, int>
    {
    }
}
