using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PolizaGenerarContenido entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPolizaGenerarContenido : IGenericServices<PolizaGenerarContenido, int>
    {
    }
}
