using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseGasto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseGasto : IGenericServices<ClaseGasto, int>
    {
    }
}
