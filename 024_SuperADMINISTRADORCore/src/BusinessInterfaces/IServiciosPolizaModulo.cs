using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PolizaModulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPolizaModulo : IGenericServices<PolizaModulo, int>
    {
    }
}
