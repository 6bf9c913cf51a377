using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CalculoModeloAsignacionConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCalculoModeloAsignacionConfiguracion : IGenericServices<CalculoModeloAsignacionConfiguracion, int>
    {
    }
}
