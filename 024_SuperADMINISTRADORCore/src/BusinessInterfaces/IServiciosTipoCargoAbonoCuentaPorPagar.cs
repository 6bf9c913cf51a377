using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCargoAbonoCuentaPorPagar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCargoAbonoCuentaPorPagar : IGenericServices<TipoCargoAbonoCuentaPorPagar, int>
    {
    }
}
