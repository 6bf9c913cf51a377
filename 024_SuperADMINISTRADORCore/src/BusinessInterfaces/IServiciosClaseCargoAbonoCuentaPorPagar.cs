using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseCargoAbonoCuentaPorPagar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseCargoAbonoCuentaPorPagar : IGenericServices<ClaseCargoAbonoCuentaPorPagar, int>
    {
    }
}
